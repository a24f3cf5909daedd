/*
 * Starts the application on a single-threaded apartment thread and runs the main rentaLio form
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace rentaLio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new rentaLio());
        }
    }
}
