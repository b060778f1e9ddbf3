/*
 * Starts the Windows Forms application on an STA thread and runs Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace LV3319
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
