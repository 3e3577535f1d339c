/*
 * Starts the application with InitForm as its main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace VeldaNix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new InitForm());
        }
    }
}
