/*
 * Tests the screen-saver image window: one test drives the whole flow from the main form,
 * programming two pictures into chosen slots, reading them back and closing, and the other checks
 * how a picture becomes bytes and back. The first test answers each dialog from a callback given
 * to Aiuto.Apri, queuing its steps with BeginInvoke so they run once the dialog is on screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ProgJalsavo.Tests
{
    public class ScrFormTests
    {
        /// <summary>
        /// Writes a solid-colour PNG of the given size to a temp file and returns its path; the
        /// Guid keeps names unique across runs.
        /// </summary>
        static string Immagine(string nome, Color colore, int w, int h)
        {
            string file = Path.Combine(Path.GetTempPath(), nome + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(colore);
                b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void ProgrammaELeggiImmagini()
        {
            // 200x150 is not the 160x120 read back later, so the round trip also checks resizing.
            string rosso = Immagine("rosso", Color.FromArgb(248, 0, 0), 200, 150);
            string blu = Immagine("blu", Color.FromArgb(0, 0, 248), 90, 90);
            using (new Dispositivo("/dev/ttyUSB47"))
            {
                ScrForm scr = null;
                bool scelte = false;
                MainForm f = Aiuto.Apri("immagini", true, d =>
                {
                    // The null check and the scelte flag make each dialog get handled once, even
                    // if the callback fires again.
                    if (d is ScrForm && scr == null)
                    {
                        scr = (ScrForm)d;
                        d.BeginInvoke((Action)delegate
                        {
                            scr.CaricaImmagine(0, rosso);
                            scr.CaricaImmagine(2, blu);
                            Aiuto.Chiama(scr, "ButtonProgramma_Click", null, EventArgs.Empty);
                        });
                    }
                    else if (d is SelScrForm && !scelte)
                    {
                        // Set before queuing, so a second notification can't queue a second click.
                        scelte = true;
                        d.BeginInvoke((Action)delegate
                        {
                            ((CheckBox)Aiuto.Campo(d, "chkBtImage1")).Checked = true;
                            ((CheckBox)Aiuto.Campo(d, "chkBtImage3")).Checked = true;
                            // Boxes 1 and 3 correspond to slots 0 and 2 loaded above, leaving slot
                            // 1 empty.
                            Aiuto.Chiama(d, "ButtonProgramma_Click", null, EventArgs.Empty);
                        });
                    }
                });
                // Returns when ScrForm hides itself for the transfer.
                Aiuto.Chiama(f, "MnuScreenSaver_Click", Aiuto.Campo(f, "MnuScreenSaver"), EventArgs.Empty);
                // Waits for the transfer to finish before the message log is checked.
                Dispositivo.Attendi(f);
                Assert.Contains("Programmazione immagini completata.", Aiuto.Messaggi);
                Assert.True(scr.Visible);
                Assert.False(f.Visible);

                // Empty slots, then read: the two pictures come back at the device's size.
                scr.LoadImagesToForm(new byte[5][]);
                Aiuto.Chiama(scr, "ButtonLeggi_Click", null, EventArgs.Empty);
                Dispositivo.Attendi(f);
                Assert.Contains("Lettura immagini completata.", Aiuto.Messaggi);
                Image[] letti = (Image[])Aiuto.Campo(scr, "bImages");
                Assert.Equal(new Size(160, 120), letti[0].Size);
                // 248,0,0 survives RGB565 exactly because 248 has its low three bits zero.
                Assert.Equal(Color.FromArgb(248, 0, 0).ToArgb(), ((Bitmap)letti[0]).GetPixel(80, 60).ToArgb());
                Assert.Equal(Color.FromArgb(0, 0, 248).ToArgb(), ((Bitmap)letti[2]).GetPixel(5, 5).ToArgb());
                Assert.Null(letti[1]);

                // Closing brings back the plan window.
                Aiuto.Chiama(scr, "ButtonExit_Click", null, EventArgs.Empty);
                // Lets the queued window messages run so the main form is shown again before the
                // check.
                Application.DoEvents();
                Assert.True(f.Visible);
                f.Dispose();
            }
        }

        [Fact]
        public void FormaDeiByte()
        {
            using (Bitmap b = new Bitmap(320, 240))
            {
                b.SetPixel(0, 0, Color.FromArgb(248, 252, 8));
                b.SetPixel(2, 0, Color.White);
                byte[] dati = ScrForm.ImageToBytes(b);
                // The 320x240 input shrinks to 160x120 at two bytes per pixel: 38400 bytes.
                Assert.Equal(160 * 120 * 2, dati.Length);
                // RGB565, low byte first: 248,252,8 is 11111 111111 00001.
                Assert.Equal(new byte[] { 0xE1, 0xFF }, new[] { dati[0], dati[1] });
                Bitmap indietro = ScrForm.ImageFromBytes(dati);
                Assert.Equal(Color.FromArgb(248, 252, 8).ToArgb(), indietro.GetPixel(0, 0).ToArgb());
                // A 4-byte buffer still gives a bitmap, with zero ARGB at (100,100).
                Assert.Equal(0, ScrForm.ImageFromBytes(new byte[4]).GetPixel(100, 100).ToArgb());
            }
        }
    }
}
