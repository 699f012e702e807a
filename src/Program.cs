/*
 * Sets up WinForms visual styles and GDI text rendering, then runs the welmeTra window on this STA
 * thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace WelmeTra
{
    static class Program
    {
        /// <summary>The start: runs the patcher's main window.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new welmeTra());
        }
    }
}
