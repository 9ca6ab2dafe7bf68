using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ProgJalsavo.Tests
{
    /// <summary>
    /// Opens MainForm the way Program.Main does, reaches its private members, and answers the
    /// modal dialogs it shows (recording their texts) so that no test waits on a person.
    /// </summary>
    public static class Aiuto
    {
        public static List<string> Messaggi = new List<string>();
        public static List<string> Titoli = new List<string>();
        public static DialogResult Risposta = DialogResult.Yes;
        public static Action<Form> Dialogo;
        static System.Windows.Forms.Timer timer;
        const BindingFlags Tutti = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The program reads its files next to the running executable: under a test that is the
        /// test host's folder, so the language files and the example go there.
        /// </summary>
        public static string Cartella
        {
            get
            {
                string bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");
                foreach (string f in Directory.GetFiles(bin, "*.xml", SearchOption.AllDirectories))
                {
                    string copia = Path.Combine(Application.StartupPath, "Lang", f.Substring(bin.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(copia));
                    File.Copy(f, copia, true);
                }
                return Application.StartupPath;
            }
        }

        public static MainForm Apri(string nome, bool copia = true, Action<Form> dialogo = null)
        {
            string cartella = Cartella;
            if (copia)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esempio.ami"), Path.Combine(cartella, nome + ".ami"), true);
            Prepara(dialogo);
            MainForm f = new MainForm(new[] { "Prova", nome, "Test" });
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Clears the recorded texts and starts answering the dialogs.</summary>
        public static void Prepara(Action<Form> dialogo)
        {
            Messaggi.Clear();
            Titoli.Clear();
            Risposta = DialogResult.Yes;
            Dialogo = dialogo;
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += Rispondi;
                timer.Start();
            }
        }

        static void Rispondi(object sender, EventArgs e)
        {
            foreach (Form f in new List<Form>(EnumForms()))
            {
                if (!f.Modal || !f.Visible)
                    continue;
                FieldInfo testo = f.GetType().GetField("msgbox_text", Tutti);
                if (testo == null)
                {
                    if (Dialogo != null)
                        Dialogo(f);
                    continue;
                }
                Messaggi.Add((string)testo.GetValue(f));
                Titoli.Add(f.Text);
                f.DialogResult = Risposta;
            }
        }

        static IEnumerable<Form> EnumForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        /// <summary>A folder with Lang/Speech/MessaggiTotali_(lingua).bin, opening with its code.</summary>
        public static string CartellaVoce(string lingua)
        {
            string cartella = Path.Combine(Path.GetTempPath(), "voce" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(cartella, "Lang", "Speech"));
            byte[] dati = new byte[500];
            System.Text.Encoding.ASCII.GetBytes(lingua.ToUpper()).CopyTo(dati, 0);
            File.WriteAllBytes(Path.Combine(cartella, "Lang", "Speech", "MessaggiTotali_" + lingua + ".bin"), dati);
            return cartella;
        }

        /// <summary>
        /// Drives the open MessageForm once its opening check has ended: for each step, programs
        /// the language at that index, or verifies (-1); then closes it. Each step runs outside
        /// the timer tick, so that the tick answers the boxes it opens.
        /// </summary>
        public static Action<Form> Voce(Form f, params int[] passi)
        {
            int passo = 0;
            bool occupato = false;
            return d =>
            {
                Thread tr = (Thread)Campo(f, "tr");
                if (occupato || (tr != null && tr.IsAlive) || (bool)Campo(d, "ProgrammingLock"))
                    return;
                occupato = true;
                int ora = passo++;
                d.BeginInvoke((Action)delegate
                {
                    if (ora >= passi.Length)
                        d.Close();
                    else if (passi[ora] < 0)
                        Chiama(d, "ButtonVerifica_Click", null, EventArgs.Empty);
                    else
                    {
                        ((ComboBox)Campo(d, "ComboBoxMessaggi")).SelectedIndex = passi[ora];
                        Chiama(d, "ButtonProgramma_Click", null, EventArgs.Empty);
                    }
                    occupato = false;
                });
            };
        }

        /// <summary>Runs azione with an unknown section at the top of a language file under Lang.</summary>
        public static void SezioneIgnota(string file, Action azione)
        {
            string bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", file);
            string testo = File.ReadAllText(bin);
            File.WriteAllText(bin, testo.Replace("<Gui>", "<Gui>\n  <Altro>\n    <Voce>x</Voce>\n  </Altro>"));
            try
            {
                azione();
            }
            finally
            {
                File.WriteAllText(bin, testo);
            }
        }

        public static void CancellaRegistro()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Jalsavo Programmer", false);
        }

        public static object Campo(object o, string nome)
        {
            return o.GetType().GetField(nome, Tutti).GetValue(o);
        }

        public static void Imposta(object o, string nome, object valore)
        {
            o.GetType().GetField(nome, Tutti).SetValue(o, valore);
        }

        public static object Chiama(object o, string nome, params object[] args)
        {
            return o.GetType().GetMethod(nome, Tutti).Invoke(o, args);
        }

        /// <summary>A left click on the plan at grid cell (x, y).</summary>
        public static void Clic(MainForm f, int x, int y)
        {
            JalsavoBox p = (JalsavoBox)Campo(f, "PnlJalsavo");
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)(x * p.ZoomSetting), (int)(y * p.ZoomSetting), 0);
            Chiama(f, "PnlJalsavo_MouseClick", p, e);
        }

        public static void Muovi(MainForm f, int x, int y)
        {
            JalsavoBox p = (JalsavoBox)Campo(f, "PnlJalsavo");
            MouseEventArgs e = new MouseEventArgs(MouseButtons.None, 0, (int)(x * p.ZoomSetting), (int)(y * p.ZoomSetting), 0);
            Chiama(f, "PnlJalsavo_MouseMove", p, e);
        }

        /// <summary>Clicks a strip button: ItemClicked first, then CheckOnClick, as a mouse click does.</summary>
        public static void Arma(MainForm f, string pulsante)
        {
            ToolStripItem item = (ToolStripItem)Campo(f, pulsante);
            Chiama(f, item.Owner.Name + "_ItemClicked", item.Owner, new ToolStripItemClickedEventArgs(item));
            ToolStripButton b = item as ToolStripButton;
            if (b != null && b.CheckOnClick)
                b.Checked = !b.Checked;
        }

        public static void Tasto(MainForm f, Keys k)
        {
            Chiama(f, "MainForm_KeyDown", f, new KeyEventArgs(k));
        }

        public static DataProgramming Dp(MainForm f)
        {
            return (DataProgramming)Campo(f, "dp");
        }

        public static ObjType Ultimo(MainForm f, int layer)
        {
            ObjPiantina[] l = Dp(f)[layer, (int)Campo(f, "iPiantina")];
            return l[l.Length - 1].obj;
        }

        public static void Premi(object o, string campo)
        {
            ((ToolStripItem)Campo(o, campo)).PerformClick();
            Application.DoEvents();
        }
    }
}
