/*
 * The entry point turns on visual styles, makes GDI text rendering the default and then runs
 * MainForm on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GalvoNor.Tests")]

namespace GalvoNor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
