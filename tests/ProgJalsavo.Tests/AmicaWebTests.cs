/*
 * Tests the AmicaWEB programmer windows frmSelect and frmProgram, reaching their private members
 * through Aiuto. Most tests create a Dispositivo from a port name, an option string and the
 * program's registry key, and dispose it at the end. After starting a read or a program, a test
 * calls Dispositivo.Attendi before it checks anything. Aiuto answers every message box with Yes
 * and records its text, so the assertions compare against Aiuto.Messaggi.
 */
using System;
using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ProgJalsavo.Tests;
using Xunit;

namespace Embedded_Prog_AmicaWEB.Tests
{
    public class AmicaWebTests
    {
        /// <summary>
        /// The program's registry key; Avvio deletes it at the start and at the end so a stored
        /// language does not carry over into other tests.
        /// </summary>
        const string Chiave = @"Software\AmicaWEB Programmer";

        static frmSelect ApriSelect(Action<Form> dialogo = null)
        {
            // Reading Cartella copies the language files next to the executable. Prepara has to
            // run before Show so that dialogs opened while the form loads are answered.
            string cartella = Aiuto.Cartella;
            Aiuto.Prepara(dialogo);
            frmSelect f = new frmSelect();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static frmProgram ApriProgram(frmSelect sel)
        {
            // The window is built from sel, so settings changed on sel before this call, such as
            // PortaSeriale in Errori, apply to it.
            frmProgram f = new frmProgram(sel);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Sets the text of a private control field, found by name through reflection; the overload
        /// below reads it.
        /// </summary>
        static void Testo(Form f, string campo, string testo)
        {
            ((Control)Aiuto.Campo(f, campo)).Text = testo;
        }

        static string Testo(Form f, string campo)
        {
            return ((Control)Aiuto.Campo(f, campo)).Text;
        }

        [Fact]
        public void Avvio()
        {
            // With no stored settings, the form opens with the Italian texts.
            Registry.CurrentUser.DeleteSubKeyTree(Chiave, false);
            using (new Dispositivo("/dev/ttyUSB50", "--nome AMICAWEB", Chiave))
            {
                frmSelect f = ApriSelect();
                Assert.Equal("Programma il dispositivo", Testo(f, "cmdProgDevice"));
                Assert.Contains("/dev/ttyUSB50", ((ComboBox)Aiuto.Campo(f, "ComboBoxPort")).Items.Cast<string>());
                f.Dispose();
                // A section the program does not know is skipped.
                Aiuto.SezioneIgnota("GUI/AmicaWEB/locale_ita.xml", () =>
                {
                    // Opened inside SezioneIgnota, so this form reads the file with the extra
                    // section, which is restored afterwards.
                    f = ApriSelect();
                    Assert.Equal("Programma il dispositivo", Testo(f, "cmdProgDevice"));
                    Assert.Equal("Porta seriale:", Testo(f, "LabelPortaSeriale"));
                    f.Dispose();
                });

                // Languages enabled and none stored: the LanguageForm asks once.
                Registry.CurrentUser.CreateSubKey(Chiave).SetValue("LanguageEnable", "1");
                // volte counts how many times the LanguageForm appears. The first handler picks
                // language 1, whose texts are the English ones checked below.
                int volte = 0;
                f = ApriSelect(d => { volte++; ((ProgJalsavo.LanguageForm)d).Language = 1; d.Close(); });
                Assert.Equal("Program the device", Testo(f, "cmdProgDevice"));
                f.Dispose();
                // This handler only counts and never closes the dialog, so a count of 1 proves the
                // stored choice was used without asking again.
                f = ApriSelect(d => volte++);
                Assert.Equal(1, volte);
                Assert.Equal("Program the device", Testo(f, "cmdProgDevice"));
                f.Dispose();
                Registry.CurrentUser.DeleteSubKeyTree(Chiave, false);
            }
        }

        [Fact]
        public void ApriEdEsci()
        {
            using (new Dispositivo("/dev/ttyUSB56", "--nome AMICAWEB", Chiave))
            {
                frmProgram prog = null;
                bool bloccato = false;
                // The handler receives the frmProgram that cmdProgDevice_Click opens as a modal
                // window; it records the DHCP effect and then closes the window with its own exit
                // button.
                frmSelect f = ApriSelect(d =>
                {
                    prog = (frmProgram)d;
                    // DHCP locks the address fields.
                    ((CheckBox)Aiuto.Campo(d, "ckBDHCP")).Checked = true;
                    bloccato = !((Control)Aiuto.Campo(d, "TxtAddrIP")).Enabled;
                    Aiuto.Chiama(d, "BtnExit_Click", null, EventArgs.Empty);
                });
                Aiuto.Chiama(f, "cmdProgDevice_Click", null, EventArgs.Empty);
                // These run after the modal window has closed. The fields hold their defaults
                // because nothing was read, and the select window is visible again.
                Assert.True(bloccato);
                Assert.Equal("192.168.1.25", Testo(prog, "TxtAddrIP"));
                Assert.Equal("AMICAWEB", Testo(prog, "TxtHostName"));
                Assert.True(f.Visible);
                f.Dispose();
            }
        }

        [Fact]
        public void ProgrammaELeggi()
        {
            using (new Dispositivo("/dev/ttyUSB51", "--nome AMICAWEB", Chiave))
            {
                frmSelect sel = ApriSelect();
                frmProgram f = ApriProgram(sel);
                Testo(f, "TxtHostName", "CASA");
                Testo(f, "TxtAddrIP", "10.0.0.7");
                Testo(f, "TxtPortUdpout", "6001");
                Aiuto.Chiama(f, "BtnProgramma_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Programmazione completata.", Aiuto.Messaggi);
                Assert.Equal("AMICAWEB ver. 1.0", ((ToolStripItem)Aiuto.Campo(f, "StatusLabelDevice")).Text);

                // A bad field: nothing is sent.
                Testo(f, "TxtHostName", "ALTRO");
                // 79 is below the port range, so validation fails.
                Testo(f, "TxtPort", "79");
                Aiuto.Messaggi.Clear();
                // tr is still the same object after the click, which shows that no new transfer
                // thread was started.
                object primo = Aiuto.Campo(f, "tr");
                Aiuto.Chiama(f, "BtnProgramma_Click", null, EventArgs.Empty);
                Assert.Same(primo, Aiuto.Campo(f, "tr"));
                // The validation text is the second message box recorded since the list was
                // cleared.
                Assert.Equal("Alcune impostazioni non sono valide: controllare indirizzi e porte (da 80 a 65535).", Aiuto.Messaggi[1]);
                f.Dispose();

                // Read into a new window: the programmed settings come back.
                f = ApriProgram(sel);
                // A new window starts from the defaults until it reads from the device.
                Assert.Equal("AMICAWEB", Testo(f, "TxtHostName"));
                Aiuto.Chiama(f, "BtnLeggi_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Lettura completata.", Aiuto.Messaggi);
                Assert.Equal("CASA", Testo(f, "TxtHostName"));
                Assert.Equal("10.0.0.7", Testo(f, "TxtAddrIP"));
                Assert.Equal("6001", Testo(f, "TxtPortUdpout"));
                f.Dispose();
                sel.Dispose();
            }
        }
            [Fact]
        public void Errori()
        {
            // With the --muto option the device never answers. PnlMain is disabled while the read
            // runs and enabled again after the failure.
            using (new Dispositivo("/dev/ttyUSB52", "--muto", Chiave))
            {
                frmSelect sel = ApriSelect();
                frmProgram f = ApriProgram(sel);
                Aiuto.Chiama(f, "BtnLeggi_Click", null, EventArgs.Empty);
                Assert.False(((Control)Aiuto.Campo(f, "PnlMain")).Enabled);
                Dispositivo.Attendi(f);
                Assert.Contains("Il dispositivo non risponde.\r\nControllare il collegamento.", Aiuto.Messaggi);
                Assert.True(((Control)Aiuto.Campo(f, "PnlMain")).Enabled);

                // A port other than the one this Dispositivo was created on, so opening it fails.
                sel.PortaSeriale = "/dev/ttyUSB59";
                f.Dispose();
                f = ApriProgram(sel);
                Aiuto.Chiama(f, "BtnProgramma_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Impossibile aprire la porta seriale.", Aiuto.Messaggi);
                Assert.True(((Control)Aiuto.Campo(f, "PnlMain")).Enabled);
                f.Dispose();
                sel.Dispose();
            }
        }

        [Fact]
        public void DispositivoDiverso()
        {
            // The device reports the name JALSAVO, so this window warns that it is not compatible,
            // hides the status label and keeps its default fields.
            using (new Dispositivo("/dev/ttyUSB57", "--nome JALSAVO", Chiave))
            {
                frmSelect sel = ApriSelect();
                frmProgram f = ApriProgram(sel);
                Aiuto.Messaggi.Clear();
                // Filo(f) is compared with the id of the test's own thread.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, Dispositivo.Filo(f));
                Assert.Contains("Il dispositivo collegato non è compatibile.", Aiuto.Messaggi);
                Assert.False(((ToolStripItem)Aiuto.Campo(f, "StatusLabelDevice")).Visible);
                Assert.Equal("AMICAWEB", Testo(f, "TxtHostName"));
                f.Dispose();
                sel.Dispose();
            }
        }

        [Fact]
        public void MessaggiVocali()
        {
            using (new Dispositivo("/dev/ttyUSB53", "--nome AMICAWEB", Chiave))
            {
                frmSelect sel = ApriSelect();
                // The temporary folder holds a speech file whose contents start with ENG. The new
                // window finds it because ApplicationStartup is set on sel before the window is
                // created.
                string cartella = Aiuto.CartellaVoce("eng");
                sel.ApplicationStartup = cartella;
                frmProgram f = ApriProgram(sel);
                // Programs the language at index 1, then verifies, then closes the speech dialog.
                // The five expected texts below are the message boxes in the order they appear.
                Aiuto.Dialogo = Aiuto.Voce(f, 1, -1);
                Aiuto.Chiama(f, "BtnProgSpeech_Click", null, EventArgs.Empty);
                Assert.Equal(new[] {
                    "Lingua dei messaggi non riconosciuta.", "Programmare i messaggi vocali nella lingua scelta?",
                    "I messaggi presenti nel dispositivo saranno cancellati. Continuare?", "Programmazione messaggi completata.",
                    "I messaggi del dispositivo sono in inglese." }, Aiuto.Messaggi.ToArray());
                Assert.Equal("Messaggi vocali", Testo(f, "BtnProgSpeech"));
                f.Dispose();
                sel.Dispose();
                // Removes the temporary folder made by CartellaVoce.
                Directory.Delete(cartella, true);
            }
        }
            [Fact]
        public void IndirizziEPorte()
        {
            // Opened without a Dispositivo, since these checks only convert and validate values.
            frmSelect sel = ApriSelect();
            frmProgram f = ApriProgram(sel);
            // The first octet goes in the lowest byte: 192 = 0xC0, 168 = 0xA8, 1 = 0x01 and 25 =
            // 0x19 give 0x1901A8C0. A malformed address gives 0.
            Assert.Equal(0x1901A8C0u, Aiuto.Chiama(f, "HTTPIPtoUint32", "192.168.1.25"));
            Assert.Equal("192.168.1.25", Aiuto.Chiama(f, "HTTPPrintIP", 0x1901A8C0u));
            foreach (string ip in new[] { "1.2.3", "1.2.3.x", "" })
                Assert.Equal(0u, Aiuto.Chiama(f, "HTTPIPtoUint32", ip));

            // true means a field is wrong; dp changes only when every field is right.
            DataProgramming dp = (DataProgramming)Aiuto.Campo(f, "dp");
            // For each port field, 79, an empty field, 65536 and -80 are rejected and 80 is
            // accepted; the previous value is then put back so the other fields stay valid.
            foreach (string campo in new[] { "TxtPort", "TxtPortTCP", "TxtPortUdpout", "TxtCtrlPortTCP", "TxtRemCtrlPortTCP" })
            {
                string prima = Testo(f, campo);
                foreach (string errato in new[] { "79", "", "65536", "-80" })
                {
                    Testo(f, campo, errato);
                    Assert.True((bool)Aiuto.Chiama(f, "SaveDataProgramming"), campo + " " + errato);
                }
                Testo(f, campo, "80");
                Assert.False((bool)Aiuto.Chiama(f, "SaveDataProgramming"), campo);
                Testo(f, campo, prima);
            }
            // The incoming UDP port accepts 0 and stores it; an empty field is rejected, and with
            // an error present the new host name is not stored either.
            Testo(f, "TxtPortUdpin", "0");
            Assert.False((bool)Aiuto.Chiama(f, "SaveDataProgramming"));
            Assert.Equal(0, dp.MyUDPiPort);
            Testo(f, "TxtPortUdpin", "");
            Testo(f, "TxtHostName", "NUOVO");
            Assert.True((bool)Aiuto.Chiama(f, "SaveDataProgramming"));
            Assert.Equal("AMICAWEB", dp.NetBIOSName);
            f.Dispose();
            sel.Dispose();
        }

        [Fact]
        public void ImmagineDispositivo()
        {
            // Builds settings by hand, including a 50-character remote address, and checks that
            // serializing gives Lunghezza bytes and that reading them back gives the same bytes
            // again.
            DataProgramming dp = new DataProgramming();
            dp.NetBIOSName = "UFFICIO";
            dp.MyIPAddr = 0x0A00000A;
            dp.MyUDPoPort = 6001;
            dp.bIsDHCPEnabled = true;
            dp.ctrlRemAddress = new string('x', 50);
            dp.ctrlPassword = "segreta";
            byte[] b = dp.Serialize();
            Assert.Equal(DataProgramming.Lunghezza, b.Length);
            DataProgramming letto = new DataProgramming();
            Assert.True(letto.Deserialize(b));
            Assert.Equal(b, letto.Serialize());
            Assert.Equal("UFFICIO", letto.NetBIOSName);
            Assert.True(letto.bIsDHCPEnabled);
            Assert.False(letto.bIsADSLDectEnabled);
            Assert.Equal(new string('x', 50), letto.ctrlRemAddress);
            // A 10-byte buffer is refused, and the object keeps the values it already had.
            Assert.False(letto.Deserialize(new byte[10]));
            Assert.Equal("UFFICIO", letto.NetBIOSName);
            DataProgramming copia = new DataProgramming();
            // A copy made with CopyFrom serializes to the same bytes as the original.
            copia.CopyFrom(dp);
            Assert.Equal(b, copia.Serialize());
        }
    }
}
