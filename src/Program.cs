using System;
using System.Threading;
using System.Windows.Forms;

namespace IxvoDex
{
    internal static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += ShowThreadException;
            Application.Run(new MainForm());
        }

        /// <summary>
        /// As on .NET Framework: an unhandled exception of the window's thread shows the exception
        /// dialog, whose Abort ends the program and whose Ignore goes on.
        /// </summary>
        private static void ShowThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
            {
                Environment.Exit(0);
            }
        }
    }
}
