/*
 * Runs the main window as the application's single-threaded message loop.
 */
using System;
using System.Windows.Forms;

namespace Q_search
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new main());
        }
    }
}
