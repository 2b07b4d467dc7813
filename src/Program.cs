/*
 * Enables visual styles and GDI text rendering, then runs the message loop on a new MainForm until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace MapUpdater
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
