using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ProgJalsavo.Tests;
using Xunit;

namespace Embedded_Prog_AmicaWEB.Tests
{
    public class Form1Tests
    {
        const string Chiave = @"Software\AmicaWEB Programmer";

        /// <summary>Runs a search from frmSelect and returns the rows listed when it ends.</summary>
        static string[] Cerca(frmSelect sel, string udpIn, string udpOut)
        {
            ((TextBox)Aiuto.Campo(sel, "TxtSearchUDPin")).Text = udpIn;
            ((TextBox)Aiuto.Campo(sel, "TxtSearchUDPout")).Text = udpOut;
            string[] righe = null;
            Aiuto.Prepara(d =>
            {
                // Waits for the search to end, or for its port message to be answered.
                if (Aiuto.Campo(d, "client") != null || righe != null)
                    return;
                if ((DateTime)Aiuto.Campo(d, "fine") == default(DateTime) && Aiuto.Messaggi.Count == 0)
                    return;
                righe = ((ListView)Aiuto.Campo(d, "ListDevices")).Items.Cast<ListViewItem>().Select(r => r.Text + " " + r.SubItems[1].Text).ToArray();
                d.Close();
            });
            Aiuto.Chiama(sel, "cmdSearch_Click", null, EventArgs.Empty);
            // The selection form stays open after the search dialog has closed.
            Assert.True(sel.Visible);
            return righe;
        }

        [Fact]
        public void Ricerca()
        {
            Registry.CurrentUser.CreateSubKey(Chiave).SetValue("Search Address", "127.0.0.1");
            using (new Dispositivo("/dev/ttyUSB54", "--nome AMICAWEB --udp 5200", Chiave))
            {
                frmSelect sel = new frmSelect();
                string cartella = Aiuto.Cartella;
                sel.Show();
                Assert.Equal(new[] { "AMICAWEB 192.168.1.25" }, Cerca(sel, "5200", "5201"));

                // New settings programmed in frmProgram show in the next search.
                frmProgram f = new frmProgram(sel);
                f.Show();
                Application.DoEvents();
                ((TextBox)Aiuto.Campo(f, "TxtHostName")).Text = "SALA";
                ((TextBox)Aiuto.Campo(f, "TxtAddrIP")).Text = "10.1.2.3";
                Aiuto.Chiama(f, "BtnProgramma_Click", null, EventArgs.Empty);
                // Attendi waits for the transfer thread of frmProgram, so the device holds the new
                // settings before the next search starts.
                Dispositivo.Attendi(f);
                f.Dispose();
                Assert.Equal(new[] { "SALA 10.1.2.3" }, Cerca(sel, "5200", "5201"));

                // A port that is not a number: the message, no search.
                Assert.Empty(Cerca(sel, "abc", "5201"));
                Assert.Equal("La porta UDP deve essere un numero da 1 a 65535.", Aiuto.Messaggi.Single());
                sel.Dispose();
            }
        }

        [Fact]
        public void NessunaRisposta()
        {
            Registry.CurrentUser.CreateSubKey(Chiave).SetValue("Search Address", "127.0.0.1");
            using (new Dispositivo("/dev/ttyUSB55", "--nome AMICAWEB", Chiave))
            {
                frmSelect sel = new frmSelect();
                string cartella = Aiuto.Cartella;
                sel.Show();
                Assert.Empty(Cerca(sel, "5200", "5201"));
                Assert.Empty(Aiuto.Messaggi);
                sel.Dispose();
            }
        }
    }
}
