/*
 * Starts the Windows Forms app and shows one Config_2019 window, which gets the command-line
 * arguments when any are given.
 */
using System;
using System.Windows.Forms;

namespace pfn2019
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no arguments, the parameterless constructor is used instead.
            if (args.Length > 0)
            {
                Application.Run(new Config_2019(args));
            }
            else
            {
                Application.Run(new Config_2019());
            }
        }
    }
}
