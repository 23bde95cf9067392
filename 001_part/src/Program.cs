/*
 * Turns on visual styles and GDI text rendering, then runs the message loop on what OEditor.Start
 * returns.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    internal static void Main()
    {
        Application.EnableVisualStyles();
        // Must run before any window exists, or it throws InvalidOperationException.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(OEditor.Start());
    }
}
