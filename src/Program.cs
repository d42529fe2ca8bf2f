/*
 * Starts the program with visual styles on and runs Form1 until that window closes.
 */
using System;
using System.Windows.Forms;

namespace SMTP_Diag_Tool
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
