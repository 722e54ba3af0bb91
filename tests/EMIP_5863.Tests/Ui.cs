using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EMIP_5863.Tests
{
    /// <summary>
    /// One run of the program's main window in a new, empty working directory, the directory where
    /// the WMI stand-in looks for ports.
    /// </summary>
    internal sealed class FormRun : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "emip-" + Guid.NewGuid().ToString("N"));
        public FormMainPage Form;

        public FormRun()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            Properties.Settings.Default.LangIndex = 0;
        }

        public FormMainPage Open()
        {
            Form = new FormMainPage();
            Form.Show();
            Ui.Pump();
            return Form;
        }

        public T Get<T>(string field) => Ui.Field<T>(Form, field);

        public void Dispose()
        {
            Form?.Close();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Dir, true);
        }
    }

    internal static class Ui
    {
        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the window's messages until the condition holds; fails after the time given.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out waiting");
                Pump();
            }
        }
    }
}
