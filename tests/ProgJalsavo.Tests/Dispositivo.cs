using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ProgJalsavo.Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/dispositivo.py) on a pseudo-terminal linked at Porta, and
    /// points the program's registry "Serial Port" at it.
    /// </summary>
    public class Dispositivo : IDisposable
    {
        public readonly string Porta;
        Process p;

        public Dispositivo(string porta, string opzioni = "", string chiave = @"Software\Jalsavo Programmer")
        {
            Porta = porta;
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/dispositivo.py"));
            ProcessStartInfo psi = new ProcessStartInfo("python3", string.Format("{0} --porta {1} {2}", script, porta, opzioni));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            p = Process.Start(psi);
            if (p.StandardOutput.ReadLine() != "pronto")
                throw new InvalidOperationException("stand-in not started");
            Registry.CurrentUser.CreateSubKey(chiave).SetValue("Serial Port", porta);
        }

        public void Dispose()
        {
            p.Kill();
            p.WaitForExit();
            File.Delete(Porta);
        }

        /// <summary>Pumps the UI thread until the form's transfer thread has ended.</summary>
        public static void Attendi(Form f)
        {
            DateTime limite = DateTime.Now.AddSeconds(60);
            Thread tr;
            while ((tr = (Thread)Aiuto.Campo(f, "tr")) != null && tr.IsAlive && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the form's device label, runs its programmer's reading as the form's tr, and
        /// returns the id of the thread that hid the label again (0 for none).
        /// </summary>
        public static int Filo(Form f)
        {
            int filo = 0;
            ToolStripItem voce = (ToolStripItem)Aiuto.Campo(f, "StatusLabelDevice");
            voce.Visible = true;
            voce.VisibleChanged += (o, e) => filo = Thread.CurrentThread.ManagedThreadId;
            Thread tr = new Thread(((ProgJalsavo.Programmer)Aiuto.Campo(f, "programmer")).FullReading);
            Aiuto.Imposta(f, "tr", tr);
            tr.Start();
            Attendi(f);
            return filo;
        }
    }
}
