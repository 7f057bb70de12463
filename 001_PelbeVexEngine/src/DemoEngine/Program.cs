using System;
using System.Windows.Forms;

namespace DemoEngine
{
    /// <summary>
    /// Windows Forms entry point; the demo runs inside Form1's message loop.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
