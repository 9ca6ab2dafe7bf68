using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ProgJalsavo.Tests
{
    public class ProgrammerTests
    {
        [Fact]
        public void ProgrammaELeggi()
        {
            using (new Dispositivo("/dev/ttyUSB40"))
            {
                // Odd chunk sizes: 7 bytes a write, 5 a read.
                RegistryKey chiave = Registry.CurrentUser.CreateSubKey(@"Software\Jalsavo Programmer");
                // Sizes that do not divide the data evenly make records straddle chunk borders.
                // Both values are deleted at the end, so other tests use the default sizes.
                chiave.SetValue("Tx Buffer", "7");
                chiave.SetValue("Rx Buffer", "5");
                MainForm f = Aiuto.Apri("programma");
                Aiuto.Chiama(f, "MnuProgram_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Programmazione completata.", Aiuto.Messaggi);
                Assert.Equal("JALSAVO ver. 1.0", ((ToolStripItem)Aiuto.Campo(f, "StatusLabelDevice")).Text);
                // The main menu, disabled during the transfer, is enabled again once the transfer
                // ends.
                Assert.True(((MenuStrip)Aiuto.Campo(f, "MnuMain")).Enabled);

                // Clear map 1, read: the drawings programmed before come back.
                Aiuto.Chiama(f, "ToolComboBoxStripBt6_Click", null, EventArgs.Empty);
                Assert.Equal(0, Aiuto.Dp(f).get_objs_lenght(0));
                Aiuto.Chiama(f, "MnuLoad_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Lettura completata.", Aiuto.Messaggi);
                // The read restores the 9 entries of map 0 in both the data and the panel. The
                // title is unmarked because the content matches what was loaded.
                Assert.Equal(9, Aiuto.Dp(f).get_objs_lenght(0));
                Assert.Equal(9, ((System.Collections.IList)Aiuto.Campo(Aiuto.Campo(f, "PnlJalsavo"), "objs")).Count);
                Assert.EndsWith(" ", f.Text);
                f.Dispose();
                chiave.DeleteValue("Tx Buffer");
                chiave.DeleteValue("Rx Buffer");
            }
        }

        [Fact]
        public void RispostaCorta()
        {
            using (new Dispositivo("/dev/ttyUSB44", "--corto"))
            {
                MainForm f = Aiuto.Apri("corto");
                Aiuto.Chiama(f, "MnuProgram_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Aiuto.Chiama(f, "MnuLoad_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Equal("Lettura non riuscita.", Aiuto.Messaggi[Aiuto.Messaggi.Count - 1]);
                // The failed read leaves the 9 programmed entries in place.
                Assert.Equal(9, Aiuto.Dp(f).get_objs_lenght(0));
                f.Dispose();
            }
        }

        [Fact]
        public void PortaCom()
        {
            using (new Dispositivo("/dev/ttyUSB45"))
            {
                RegistryKey chiave = Registry.CurrentUser.CreateSubKey(@"Software\Jalsavo Programmer");
                chiave.SetValue("Serial Port", "/dev/ttyUSB46");
                MainForm f = Aiuto.Apri("porta", true, d =>
                {
                    ((ComboBox)Aiuto.Campo(d, "ComboBoxPort")).SelectedItem = "/dev/ttyUSB45";
                    d.DialogResult = DialogResult.OK;
                });
                Aiuto.Chiama(f, "MnuComPort_Click", null, EventArgs.Empty);
                // Mono's registry drops every open handle of a key when one is closed: read it anew.
                Assert.Equal("/dev/ttyUSB45", Registry.CurrentUser.OpenSubKey(@"Software\Jalsavo Programmer").GetValue("Serial Port"));
                Assert.Equal(" Porta: /dev/ttyUSB45", ((ToolStripItem)Aiuto.Campo(f, "StatusLabelPort")).Text);
                f.Dispose();
            }
        }

        [Fact]
        public void Errori()
        {
            using (new Dispositivo("/dev/ttyUSB41", "--muto"))
            {
                // A port that is not there.
                Registry.CurrentUser.CreateSubKey(@"Software\Jalsavo Programmer").SetValue("Serial Port", "/dev/ttyUSB49");
                MainForm f = Aiuto.Apri("errori");
                Aiuto.Chiama(f, "MnuLoad_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Impossibile aprire la porta seriale.", Aiuto.Messaggi);
                Assert.True(((MenuStrip)Aiuto.Campo(f, "MnuMain")).Enabled);
                f.Dispose();

                // A device that never answers: the form refuses to close while it waits.
                Registry.CurrentUser.CreateSubKey(@"Software\Jalsavo Programmer").SetValue("Serial Port", "/dev/ttyUSB41");
                f = Aiuto.Apri("errori");
                Aiuto.Chiama(f, "MnuProgram_Click", null, EventArgs.Empty);
                // While the program waits for the silent device, the menu is disabled and closing
                // is refused.
                Assert.False(((MenuStrip)Aiuto.Campo(f, "MnuMain")).Enabled);
                FormClosingEventArgs chiudi = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Aiuto.Chiama(f, "MainForm_FormClosing", f, chiudi);
                Assert.True(chiudi.Cancel);
                Dispositivo.Attendi(f);
                Assert.Contains("Il dispositivo non risponde.\r\nControllare il collegamento.", Aiuto.Messaggi);
                Assert.True(((MenuStrip)Aiuto.Campo(f, "MnuMain")).Enabled);
                f.Dispose();
            }
        }

        [Fact]
        public void DispositivoDiverso()
        {
            using (new Dispositivo("/dev/ttyUSB42", "--nome AMICAWEB"))
            {
                MainForm f = Aiuto.Apri("diverso");
                Aiuto.Chiama(f, "MnuProgram_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Il dispositivo collegato non è compatibile.", Aiuto.Messaggi);

                // The result comes on the transfer's thread: the device label is hidden on the form's.
                Aiuto.Messaggi.Clear();
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, Dispositivo.Filo(f));
                Assert.Contains("Il dispositivo collegato non è compatibile.", Aiuto.Messaggi);
                // After the reading fails, the device label is hidden again.
                Assert.False(((ToolStripItem)Aiuto.Campo(f, "StatusLabelDevice")).Visible);
                f.Dispose();
            }
        }

        [Fact]
        public void MessaggiVocali()
        {
            // MaintenanceEnable makes the voice-message menu item available; the value is removed
            // at the end.
            Registry.CurrentUser.CreateSubKey(@"Software\Jalsavo Programmer").SetValue("MaintenanceEnable", "1");
            using (new Dispositivo("/dev/ttyUSB43"))
            {
                // The folder from CartellaVoce becomes ApplicationStartup below, where the message
                // files are looked up, and it is deleted at the end.
                string cartella = Aiuto.CartellaVoce("esp");
                MainForm f = Aiuto.Apri("voce");
                // Spanish, verify, then French (whose file is missing).
                Aiuto.Dialogo = Aiuto.Voce(f, 3, -1, 2);
                Assert.True(((ToolStripItem)Aiuto.Campo(f, "MnuProgramSpeech")).Available);
                f.ApplicationStartup = cartella;
                Aiuto.Chiama(f, "MnuProgramSpeech_Click", null, EventArgs.Empty);
                // In the first round the device language is not recognised and Spanish is
                // programmed. In the second round the device reports Spanish, and the run stops
                // when the French file is missing.
                Assert.Equal(new[] {
                    "Lingua dei messaggi non riconosciuta.", "Programmare i messaggi vocali nella lingua scelta?",
                    "I messaggi presenti nel dispositivo saranno cancellati. Continuare?", "Programmazione messaggi completata.",
                    "I messaggi del dispositivo sono in spagnolo.", "Programmare i messaggi vocali nella lingua scelta?",
                    "I messaggi presenti nel dispositivo saranno cancellati. Continuare?", "File dei messaggi vocali non trovato." },
                    Aiuto.Messaggi.ToArray());
                // Titoli holds the message box titles; the second one names the language found on
                // the device.
                Assert.Equal("Messaggi in spagnolo", Aiuto.Titoli[1]);
                f.Dispose();
                Directory.Delete(cartella, true);
            }
            Registry.CurrentUser.CreateSubKey(@"Software\Jalsavo Programmer").DeleteValue("MaintenanceEnable");
        }
    }
}
