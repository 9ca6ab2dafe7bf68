/*
 * Entry point: sets up Windows Forms rendering and runs frmSelect as the main form.
 */
using System;
using System.Windows.Forms;

namespace Embedded_Prog_AmicaWEB
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmSelect());
        }
    }
}
