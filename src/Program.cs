using System;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// Start of GridCodeStats.exe
    /// </summary>
    static class Program
    {
        /// <summary>
        /// runs the main form
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormGridCodeStats_2012());
        }
    }
}
