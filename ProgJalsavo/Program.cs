using System;
using System.Windows.Forms;

namespace ProgJalsavo
{
    static class Program
    {
        /// <summary>
        /// Started with three arguments; args[1] is the base name of the .ami file.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
