/*
 * Lets the user pick which of up to five supplied images should be converted. Each image is shown
 * as a thumbnail on a toggle-style check box. The bImgConv flags run parallel to the bImages
 * array, and buttonChecked counts the ticked boxes so that Programma is enabled only when at least
 * one image is chosen. Programma hands the flags to ScrForm and closes; Chiudi closes without
 * handing anything over. Thumbnails are built in Load and disposed with the form.
 */
#region "Define/Using"
using System;
using System.Drawing;
using System.Windows.Forms;


#endregion

namespace ProgJalsavo
{
    public class SelScrForm : Form
    {
        #region "Static"

        #endregion

        #region "Attributes"

        /// <summary>
        /// Source images indexed 0..4, matching the check box tags 1..5 minus one. Entries may be
        /// null.
        /// </summary>
        Image[] m_bImages = null;

        MainForm m_MainForm = null;
        ScrForm m_ScrForm = null;

        /// <summary>
        /// Number of currently ticked boxes that map to an image; it drives whether Programma is
        /// enabled.
        /// </summary>
        byte buttonChecked = 0;
        /// <summary>
        /// One flag per image, true when that image is selected for conversion.
        /// </summary>
        bool[] m_bImgConv;

        #endregion

        #region "", " Default"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            } 
            // The thumbnails are made anew at each load.
            if (disposing)
            {
                // Only the thumbnails assigned to check boxes are disposed here; the source images
                // passed in are left untouched.
                foreach (Control ctr in Controls)
                {
                    if (ctr is CheckBox && ((CheckBox)ctr).Image != null)
                        ((CheckBox)ctr).Image.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelScrForm));
            this.ButtonExit = new System.Windows.Forms.Button();
            this.ButtonProgramma = new System.Windows.Forms.Button();
            this.LblTitle = new System.Windows.Forms.Label();
            this.chkBtImage1 = new System.Windows.Forms.CheckBox();
            this.chkBtImage2 = new System.Windows.Forms.CheckBox();
            this.chkBtImage4 = new System.Windows.Forms.CheckBox();
            this.chkBtImage3 = new System.Windows.Forms.CheckBox();
            this.chkBtImage5 = new System.Windows.Forms.CheckBox();
            this.btnSelAll = new System.Windows.Forms.Button();

            this.SuspendLayout();

            //
            // ButtonExit
            //
            this.ButtonExit.Location = new System.Drawing.Point(379, 216);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(125, 27);
            this.ButtonExit.TabIndex = 6;
            this.ButtonExit.Text = "Chiudi";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            //
            // ButtonProgramma
            //
            this.ButtonProgramma.Location = new System.Drawing.Point(43, 216);
            this.ButtonProgramma.Name = "ButtonProgramma";
            this.ButtonProgramma.Size = new System.Drawing.Size(125, 27);
            this.ButtonProgramma.TabIndex = 5;
            this.ButtonProgramma.Text = "Programma";
            this.ButtonProgramma.UseVisualStyleBackColor = true;
            this.ButtonProgramma.Click += new System.EventHandler(this.ButtonProgramma_Click);

            //
            // LblTitle
            //
            this.LblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitle.Location = new System.Drawing.Point(11, 26);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(524, 23);
            this.LblTitle.TabIndex = 8;
            this.LblTitle.Text = "label1";
            this.LblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // btImage1
            // 
            this.chkBtImage1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBtImage1.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBtImage1.Checked = true;
            this.chkBtImage1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtImage1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkBtImage1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBtImage1.Location = new System.Drawing.Point(11, 79);
            this.chkBtImage1.Name = "chkBtImage1";
            this.chkBtImage1.Size = new System.Drawing.Size(100, 100);
            this.chkBtImage1.TabIndex = 9;
            this.chkBtImage1.Tag = "1";
            this.chkBtImage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBtImage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkBtImage1.UseCompatibleTextRendering = true;
            this.chkBtImage1.UseVisualStyleBackColor = true;
            // 
            // chkBtImage2
            // 
            this.chkBtImage2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBtImage2.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBtImage2.Checked = true;
            this.chkBtImage2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtImage2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkBtImage2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBtImage2.Location = new System.Drawing.Point(117, 79);
            this.chkBtImage2.Name = "chkBtImage2";
            this.chkBtImage2.Size = new System.Drawing.Size(100, 100);
            this.chkBtImage2.TabIndex = 10;
            this.chkBtImage2.Tag = "1";
            this.chkBtImage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBtImage2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkBtImage2.UseCompatibleTextRendering = true;
            this.chkBtImage2.UseVisualStyleBackColor = true;
            // 
            // chkBtImage4
            // 
            this.chkBtImage4.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBtImage4.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBtImage4.Checked = true;
            this.chkBtImage4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtImage4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkBtImage4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBtImage4.Location = new System.Drawing.Point(329, 79);
            this.chkBtImage4.Name = "chkBtImage4";
            this.chkBtImage4.Size = new System.Drawing.Size(100, 100);
            this.chkBtImage4.TabIndex = 12;
            this.chkBtImage4.Tag = "1";
            this.chkBtImage4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBtImage4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkBtImage4.UseCompatibleTextRendering = true;
            this.chkBtImage4.UseVisualStyleBackColor = true;
            // 
            // chkBtImage3
            // 
            this.chkBtImage3.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBtImage3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBtImage3.Checked = true;
            this.chkBtImage3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtImage3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkBtImage3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBtImage3.Location = new System.Drawing.Point(223, 79);
            this.chkBtImage3.Name = "chkBtImage3";
            this.chkBtImage3.Size = new System.Drawing.Size(100, 100);
            this.chkBtImage3.TabIndex = 11;
            this.chkBtImage3.Tag = "1";
            this.chkBtImage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBtImage3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkBtImage3.UseCompatibleTextRendering = true;
            this.chkBtImage3.UseVisualStyleBackColor = true;
            // 
            // chkBtImage5
            // 
            this.chkBtImage5.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBtImage5.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBtImage5.Checked = true;
            this.chkBtImage5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtImage5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkBtImage5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBtImage5.Location = new System.Drawing.Point(435, 79);
            this.chkBtImage5.Name = "chkBtImage5";
            this.chkBtImage5.Size = new System.Drawing.Size(100, 100);
            this.chkBtImage5.TabIndex = 13;
            this.chkBtImage5.Tag = "1";
            this.chkBtImage5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBtImage5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkBtImage5.UseCompatibleTextRendering = true;
            this.chkBtImage5.UseVisualStyleBackColor = true;
            // 
            // btnSelAll
            // 
            this.btnSelAll.Location = new System.Drawing.Point(174, 216);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(199, 27);
            this.btnSelAll.TabIndex = 14;
            this.btnSelAll.Text = "button1";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            //
            // SelScrForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 267);
            this.Controls.Add(this.btnSelAll);
            this.Controls.Add(this.chkBtImage5);
            this.Controls.Add(this.chkBtImage4);
            this.Controls.Add(this.chkBtImage3);
            this.Controls.Add(this.chkBtImage2);
            this.Controls.Add(this.chkBtImage1);
            this.Controls.Add(this.LblTitle);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.ButtonProgramma);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelScrForm";
            this.Text = "SelScrForm";
            this.Load += new System.EventHandler(this.SelScrForm_Load);

            this.ResumeLayout(false);
        }

        private Button ButtonExit;
        private Button ButtonProgramma;
        private System.ComponentModel.IContainer components;
        private Label LblTitle;
        private CheckBox chkBtImage1;
        private CheckBox chkBtImage2;
        private CheckBox chkBtImage4;
        private CheckBox chkBtImage3;
        private CheckBox chkBtImage5;
        private Button btnSelAll;
        #endregion

        #region "Creation, Load, Dispose"
        public SelScrForm(ScrForm scrform, MainForm mainform, Image[] bimages)
        {
            ScrForm = scrform;
            MainForm = mainform;
            bImages = bimages;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}

        private void SelScrForm_Load(object sender, EventArgs e)
        {
            // A fresh array is built on each load, with every flag false.
            bImgConv = new bool[bImages.Length];
            for (int i = 0; i < bImages.Length; i++)
            {
                bImgConv[i] = false;
            }

            // The designer gives every box the tag "1", so the real positions 1..5 are set here;
            // the handler and the thumbnail loop both derive the image index from these tags.
            chkBtImage1.Tag = "1";
            chkBtImage2.Tag = "2";
            chkBtImage3.Tag = "3";
            chkBtImage4.Tag = "4";
            chkBtImage5.Tag = "5";

            // The handlers are attached before the boxes are unticked, so each designer-checked
            // box raises CheckedChanged once. Because buttonChecked is 0 at that point, the guard
            // in the handler skips the decrement.
            chkBtImage1.CheckedChanged += new EventHandler(chkBtImage_CheckedChanged);
            chkBtImage2.CheckedChanged += new EventHandler(chkBtImage_CheckedChanged);
            chkBtImage3.CheckedChanged += new EventHandler(chkBtImage_CheckedChanged);
            chkBtImage4.CheckedChanged += new EventHandler(chkBtImage_CheckedChanged);
            chkBtImage5.CheckedChanged += new EventHandler(chkBtImage_CheckedChanged);

            chkBtImage1.Checked = false;
            chkBtImage2.Checked = false;
            chkBtImage3.Checked = false;
            chkBtImage4.Checked = false;
            chkBtImage5.Checked = false;
            ButtonProgramma.Enabled = false;

            // Restarts the count after the unticking events.
            buttonChecked = 0;


            SetLanguageSettings();

            if (bImages != null)
            {
                Image.GetThumbnailImageAbort 
                    myCallback = new Image.GetThumbnailImageAbort(this.subThumbnailImageAbort);

                foreach (Control ctr in Controls)
                {
                    // Matches the exact CheckBox type only, so Buttons and the label are skipped.
                    if (ctr.GetType() == typeof(CheckBox))
                    {
                        byte i = 255;
                        try
                        {
                            // If the tag does not parse, i stays 255 and the length check that
                            // follows skips the box.
                            i = (byte)(byte.Parse(ctr.Tag.ToString()) - 1);
                        }
                        catch
                        {
                        }

                        /* solo thumbnails presenti */
                        if (i < bImages.Length)
                        {
                            CheckBox ck = (CheckBox)ctr;
                            if (bImages[i] != null)
                            {
                                // An 88x66 thumbnail fits inside the 100x100 box above the
                                // caption.
                                ck.Image = bImages[i].GetThumbnailImage(88, 66, myCallback, IntPtr.Zero);
                                // Adds the line-break prefix only once, so the caption stays below
                                // the image.
                                if (ck.Text.IndexOf("\n\r", 0) != 0)
                                {
                                    ck.Text = string.Format("\n\r{0}", ck.Text);
                                }
                            }
                            else
                            {
                                // A missing image gets the localized text for that case put in
                                // front of its caption instead of a thumbnail.
                                ck.Text = string.Format("{0}\n\r{1}", MainForm.GetLabel("radioBtImageCanc"), ck.Text);
                            }
                        }

                    }
                }
            }
        }
        #endregion

        #region "Methods"
        private void SetLanguageSettings()
        {
            ButtonProgramma.Text = MainForm.GetLabel("LblProgram");
            ButtonExit.Text = MainForm.GetLabel("LblClose");
            LblTitle.Text = MainForm.GetLabel("LblImageSelect");
            btnSelAll.Text = MainForm.GetLabel("LblSelAll");
            chkBtImage1.Text = string.Format("{0} 1", MainForm.GetLabel("radioBtImage"));
            chkBtImage2.Text = string.Format("{0} 2", MainForm.GetLabel("radioBtImage"));
            chkBtImage3.Text = string.Format("{0} 3", MainForm.GetLabel("radioBtImage"));
            chkBtImage4.Text = string.Format("{0} 4", MainForm.GetLabel("radioBtImage"));
            chkBtImage5.Text = string.Format("{0} 5", MainForm.GetLabel("radioBtImage"));
            Text = String.Format("Jalsavo CAD - {0}", MainForm.GetLabel("LblCapImageForm"));
        }
       
        /// <summary>
        /// The thumbnail call needs this callback; returning false means generation is never
        /// aborted.
        /// </summary>
        private bool subThumbnailImageAbort()
        {
            return false;
        }
        #endregion

        #region "Properties"
        public MainForm MainForm
        {
            get
            {
                return m_MainForm;
            }
            set
            {
                m_MainForm = value;
            }
        }

        public ScrForm ScrForm
        {
            get
            {
                return m_ScrForm;
            }
            set
            {
                m_ScrForm = value;
            }
        }

        public Image[] bImages
        {
            get
            {
                return m_bImages;
            }
            set
            {
                m_bImages = value;
            }
        }

        public bool[] bImgConv
        {
            get
            {
                return m_bImgConv;
            }
            set
            {
                m_bImgConv = value;
            }
        }
        #endregion

        #region "Events"
        private void chkBtImage_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ck = (CheckBox)sender;
            byte i;

            try
            {
                // A tag that does not parse makes the event a no-op.
                i = (byte)(byte.Parse(ck.Tag.ToString()) - 1);
            }
            catch
            {
                return;
            }

            // Boxes beyond the number of supplied images are ignored, so ticking them never
            // enables Programma.
            if (i < bImages.Length)
            {
                if (ck.Checked)
                {
                    bImgConv[i] = true;
                    buttonChecked++;
                }
                else
                {
                    // Keeps the byte counter from wrapping below zero. Example: tick boxes 1 and 3
                    // to get 2, untick box 3 to get 1, and Programma stays enabled.
                    if (buttonChecked > 0)
                    {
                        bImgConv[i] = false;
                        buttonChecked--;
                    }
                }
                if (buttonChecked <= 0)
                {
                    ButtonProgramma.Enabled = false;
                }
                else
                {
                    ButtonProgramma.Enabled = true;
                }
            }
        }

        private void ButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonProgramma_Click(object sender, EventArgs e)
        {
            // Passes the selection flags to ScrForm just before closing; closing with Chiudi skips
            // this step.
            ScrForm.bImgConv = bImgConv;
            Close();
		}

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged only for boxes not already ticked. With two
            // boxes ticked, the count goes from 2 to 5 and is not counted twice.
            chkBtImage1.Checked = true;
            chkBtImage2.Checked = true;
            chkBtImage3.Checked = true;
            chkBtImage4.Checked = true;
            chkBtImage5.Checked = true;
        }
        #endregion
    }
}
