/*
 * Starts the application on an STA thread, turns on visual styles and sets the text-rendering
 * default. It then runs FormMainPage's message loop until that form closes.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace EMIP_5863
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMainPage());
        }
    }
}
