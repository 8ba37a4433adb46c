using System;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI.Example
{
    /// <summary>
    /// Example program: one window with the controls and dialogs of CALSANEX.Windows.UI that the
    /// client does not host.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ExampleForm());
        }
    }
}
