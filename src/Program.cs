/*
 * Sets visual styles and GDI text rendering before any window exists, then runs WebcamForm's
 * message loop until it closes.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// アプリケーションの開始
/// </summary>
internal static class Program
{
    /// <summary>
    /// メインのウィンドウを開く
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new WebcamForm());
    }
}
