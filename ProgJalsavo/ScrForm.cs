/*
 * Keeps five screen-saver pictures and converts each between a Bitmap and the device's RGB565 byte
 * form. A picture enters a slot from a file through that slot's button, or all at once from
 * buffers read off the device through LoadImagesToForm. bImages holds the bitmaps, and the picture
 * boxes show those same objects. Programming first opens SelScrForm, which is given this form and
 * the images, and sends only if bImgConv has been set by the time that dialog closes; slots that
 * are not ticked or are empty go out as null buffers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgJalsavo
{
    /// <summary>
    /// The device's screen-saver images: five slots, each with a picture loaded from a file or
    /// none. Programma sends the images ticked in SelScrForm, Leggi reads them back; the form hides
    /// itself while the transfer runs and MainForm shows it again when it ends.
    /// </summary>
    /// <remarks>
    /// Byte form of an image on the device: Larghezza x Altezza (160 x 120) pixels, row by row from
    /// the top left, each pixel RGB565 in two bytes, low byte first (38400 bytes). A picture of any
    /// other size is stretched to that size.
    /// </remarks>
    public class ScrForm : Form
    {
        /// <summary>
        /// The layout uses these values too: each picture box is two pixels larger than the image,
        /// to leave room for its border.
        /// </summary>
        public const int Larghezza = 160, Altezza = 120;

        MainForm m_MainForm;
        Image[] bImages = new Image[5];
        /// <summary>
        /// Public and reset to null before each programming run, then read index for index against
        /// bImages once the selection dialog has closed.
        /// </summary>
        public bool[] bImgConv;

        private PictureBox[] Immagini = new PictureBox[5];
        private Button[] ButtonApri = new Button[5];
        private Button ButtonProgramma;
        private Button ButtonLeggi;
        private Button ButtonExit;
        private OpenFileDialog DialogApri;

        public ScrForm(MainForm mainform, string port)
        {
            m_MainForm = mainform;
            InitializeComponent();
            Text = String.Format("Jalsavo CAD - {0}", mainform.GetLabel("LblCapImageForm"));
            ButtonProgramma.Text = mainform.GetLabel("LblProgram");
            ButtonLeggi.Text = mainform.GetLabel("LblRead");
            ButtonExit.Text = mainform.GetLabel("LblClose");
            for (int i = 0; i < 5; i++)
                ButtonApri[i].Text = string.Format("{0} {1}...", mainform.GetLabel("radioBtImage"), i + 1);
        }

        /// <summary>Shows a picture file in a slot, as the slot's button does.</summary>
        public void CaricaImmagine(int slot, string file)
        {
            // The file's image is copied into a new Bitmap and then disposed, so the slot does not
            // keep the file open.
            using (Image img = Image.FromFile(file))
                bImages[slot] = new Bitmap(img);
            Immagini[slot].Image = bImages[slot];
        }

        /// <summary>The images read from the device (null where a slot is empty).</summary>
        public void LoadImagesToForm(byte[][] images)
        {
            for (int i = 0; i < bImages.Length; i++)
            {
                // A null array, a shorter array or a null entry each clear the slot, so a read
                // replaces all five pictures.
                bImages[i] = (images != null && i < images.Length && images[i] != null) ? ImageFromBytes(images[i]) : null;
                Immagini[i].Image = bImages[i];
            }
        }

        public static byte[] ImageToBytes(Image img)
        {
            byte[] b = new byte[Larghezza * Altezza * 2];
            // Drawing onto a new bitmap of the device size does the stretching; the pixels are
            // then read back one at a time.
            using (Bitmap bmp = new Bitmap(Larghezza, Altezza))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.DrawImage(img, 0, 0, Larghezza, Altezza);
                for (int y = 0; y < Altezza; y++)
                    for (int x = 0; x < Larghezza; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Keeps the top 5, 6 and 5 bits of red, green and blue: pure red (255, 0,
                        // 0) gives 0xF800, which is stored as 0x00 and then 0xF8.
                        int v = ((c.R >> 3) << 11) | ((c.G >> 2) << 5) | (c.B >> 3);
                        b[(y * Larghezza + x) * 2] = (byte)v;
                        b[(y * Larghezza + x) * 2 + 1] = (byte)(v >> 8);
                    }
            }
            return b;
        }

        /// <summary>A short buffer leaves the missing pixels empty (transparent).</summary>
        public static Bitmap ImageFromBytes(byte[] b)
        {
            Bitmap bmp = new Bitmap(Larghezza, Altezza);
            // The loop also stops at the last whole pixel in the buffer, so an odd trailing byte
            // is ignored.
            for (int p = 0; p < Larghezza * Altezza && p * 2 + 1 < b.Length; p++)
            {
                int v = b[p * 2] | (b[p * 2 + 1] << 8);
                // Each field is shifted back up with its low bits left at zero, so 0xF800 decodes
                // to (248, 0, 0) rather than 255. Pixel index 161 lands at x = 1, y = 1.
                bmp.SetPixel(p % Larghezza, p / Larghezza, Color.FromArgb((v >> 11) << 3, ((v >> 5) & 0x3F) << 2, (v & 0x1F) << 3));
            }
            return bmp;
        }

        private void ButtonApri_Click(object sender, EventArgs e)
        {
            if (DialogApri.ShowDialog(this) == DialogResult.OK)
                CaricaImmagine(Array.IndexOf(ButtonApri, sender), DialogApri.FileName);
        }

        private void ButtonProgramma_Click(object sender, EventArgs e)
        {
            // The reset stops a value left from an earlier run from starting a send. If the field
            // is still null after the selection dialog closes, nothing is sent.
            bImgConv = null;
            using (SelScrForm sel = new SelScrForm(this, m_MainForm, bImages))
                sel.ShowDialog(this);
            if (bImgConv == null)
                return;
            byte[][] buffers = new byte[bImages.Length][];
            for (int i = 0; i < buffers.Length; i++)
                if (i < bImgConv.Length && bImgConv[i] && bImages[i] != null)
                    buffers[i] = ImageToBytes(bImages[i]);
            // Hidden before the transfer; shown again here only when ImageProgram returns false,
            // otherwise it stays hidden.
            Visible = false;
            if (!m_MainForm.ImageProgram(this, buffers))
                Visible = true;
        }

        private void ButtonLeggi_Click(object sender, EventArgs e)
        {
            Visible = false;
            // Passes an empty array with one entry per slot.
            if (!m_MainForm.ImageLoad(this, new byte[bImages.Length][]))
                Visible = true;
        }

        private void ButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ScrForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // However the form closes, MainForm is made visible again.
            m_MainForm.Visible = true;
        }

        /// <summary>
        /// Slots sit 172 pixels apart (a 162-pixel box plus a 10-pixel gap), so the fifth box runs
        /// from x = 700 to 862, inside the 870-pixel client area.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrForm));
            this.ButtonProgramma = new System.Windows.Forms.Button();
            this.ButtonLeggi = new System.Windows.Forms.Button();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.DialogApri = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            for (int i = 0; i < 5; i++)
            {
                this.Immagini[i] = new System.Windows.Forms.PictureBox();
                this.Immagini[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.Immagini[i].Location = new System.Drawing.Point(12 + i * 172, 12);
                this.Immagini[i].Size = new System.Drawing.Size(Larghezza + 2, Altezza + 2);
                this.Immagini[i].SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.ButtonApri[i] = new System.Windows.Forms.Button();
                this.ButtonApri[i].Location = new System.Drawing.Point(12 + i * 172, 140);
                this.ButtonApri[i].Size = new System.Drawing.Size(Larghezza + 2, 24);
                this.ButtonApri[i].Click += new System.EventHandler(this.ButtonApri_Click);
                this.Controls.Add(this.Immagini[i]);
                this.Controls.Add(this.ButtonApri[i]);
            }
            this.ButtonProgramma.Location = new System.Drawing.Point(12, 180);
            this.ButtonProgramma.Size = new System.Drawing.Size(120, 26);
            this.ButtonProgramma.Click += new System.EventHandler(this.ButtonProgramma_Click);
            this.ButtonLeggi.Location = new System.Drawing.Point(140, 180);
            this.ButtonLeggi.Size = new System.Drawing.Size(120, 26);
            this.ButtonLeggi.Click += new System.EventHandler(this.ButtonLeggi_Click);
            this.ButtonExit.Location = new System.Drawing.Point(736, 180);
            this.ButtonExit.Size = new System.Drawing.Size(120, 26);
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            this.DialogApri.Filter = "*.bmp;*.jpg;*.jpeg;*.png;*.gif|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
            this.ClientSize = new System.Drawing.Size(870, 218);
            this.Controls.Add(this.ButtonProgramma);
            this.Controls.Add(this.ButtonLeggi);
            this.Controls.Add(this.ButtonExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScrForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
