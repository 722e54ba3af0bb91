using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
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
        private Process device;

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

        /// <summary>
        /// Starts the device stand-in here on a file with these contents, or, with null, a port
        /// that never answers.
        /// </summary>
        public void StartDevice(string contents)
        {
            string arguments = "-c \"import os, pty, time; m, s = pty.openpty(); os.symlink(os.ttyname(s), 'ELTRAPRG'); os.symlink('ELTRAPRG', 'COM7'); time.sleep(60)\"";
            if (contents != null)
            {
                File.WriteAllText(Path.Combine(Dir, "encoder.txt"), contents);
                string repo = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(repo, "stubs", "device.py")))
                    repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
                arguments = "\"" + Path.Combine(repo, "stubs", "device.py") + "\" encoder.txt";
            }
            device = Process.Start(new ProcessStartInfo("python3", arguments) { WorkingDirectory = Dir, UseShellExecute = false });
            Ui.WaitFor(() => Directory.GetFileSystemEntries(Dir, "COM7").Length == 1);
        }

        [DllImport("libc")]
        private static extern int symlink(string target, string link);

        /// <summary>
        /// Closes the window. A search still running is first ended by a port link for it to
        /// find: Mono on this machine can crash when the Thread.Abort in FormClosed ends it.
        /// </summary>
        public void Close()
        {
            Thread search = Ui.Field<Thread>(Form, "searchthread");
            if (search != null && search.IsAlive)
            {
                symlink("ELTRAPRG", Path.Combine(Dir, "COM8"));
                Ui.WaitFor(() => !search.IsAlive);
            }
            Form.Close();
        }

        public void Dispose()
        {
            if (Form != null)
                Close();
            device?.Kill();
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

        /// <summary>Clicks the control, which must be enabled, as the mouse does.</summary>
        public static void Click(Control control)
        {
            Assert.True(control.Enabled);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action, which opens modal dialogs, and hands each dialog's form to the next
        /// answer as it shows, the way a user answers it.
        /// </summary>
        public static void Answer(Action action, params Action<Form>[] answers)
        {
            int answered = 0;
            Form last = null;
            Stopwatch watch = Stopwatch.StartNew();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => !(form is FormMainPage) && form.Visible);
                    if (dialog != null && watch.ElapsedMilliseconds > 20000)
                        dialog.Close(); // a dialog no answer expected: close it, so the test fails rather than hangs
                    if (dialog == null || dialog == last || answered == answers.Length)
                        return;
                    // Answered outside the tick: Mono fires no tick while one runs, and what the
                    // answer closes may go on to open the next dialog inside it.
                    Action<Form> answer = answers[answered++];
                    last = dialog;
                    dialog.BeginInvoke(new MethodInvoker(() => answer(dialog)));
                };
                timer.Start();
                action();
            }
            Assert.Equal(answers.Length, answered);
        }

        /// <summary>
        /// Opens the path's folder in a file dialog, picks the filter, types the file name and
        /// presses the OK button.
        /// </summary>
        public static void ChooseFile(Form dialog, string path, int filterIndex = 1)
        {
            object fileDialog = Field<object>(dialog, "owner"), view = Field<object>(fileDialog, "mwfFileView");
            view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
            Field<ComboBox>(fileDialog, "fileTypeComboBox").SelectedIndex = filterIndex - 1;
            Field<ComboBox>(fileDialog, "fileNameComboBox").Text = Path.GetFileName(path);
            Field<Button>(fileDialog, "openSaveButton").PerformClick();
        }

        /// <summary>Reads a message box's text and closes it.</summary>
        public static Action<Form> ReadMessage(Action<string> read)
        {
            return box =>
            {
                read(Field<string>(box, "msgbox_text"));
                box.Close();
            };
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
