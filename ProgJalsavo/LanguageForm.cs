using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProgJalsavo
{
    /// <summary>
    /// Description of LanguageForm.
    /// </summary>
    public class LanguageForm : Form
    {
        private Form m_MainForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.ComboBox ComboBoxLanguage;

        public LanguageForm(Form mainform) {
            MainForm = mainform;
            InitializeComponent();
        }
        
        void LanguageForm_Load(object sender, EventArgs e)
        {
            // Load runs when the form is first shown and resets the choice to the first item, so a
            // Language value set before showing the form is replaced and the dialog always opens
            // on ITALIANO.
            ComboBoxLanguage.SelectedIndex = 0;
        }
        
        public Form MainForm {
            set {
                m_MainForm = value;
            }
            get {
                return m_MainForm;
            }
        }
        
        /// <summary>
        /// This is the combo box index, 0 ITALIANO to 4 ESPANOL, in the order the items are added.
        /// ComboBox throws for a value below -1 or at or above the item count.
        /// </summary>
        public int Language {
            set {
                ComboBoxLanguage.SelectedIndex = value;
            }
            get {
                return ComboBoxLanguage.SelectedIndex;
            }
        }
        
        void ButtonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ComboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(115, 68);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(114, 24);
            this.ButtonOk.TabIndex = 0;
            this.ButtonOk.Text = "Ok";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ComboBoxLanguage
            // 
            this.ComboBoxLanguage.FormattingEnabled = true;
            this.ComboBoxLanguage.Items.AddRange(new object[] {
                                    "ITALIANO",
                                    "ENGLISH",
                                    "FRANCAIS",
                                    "DEUTSCHLAND",
                                    "ESPANOL"});
            this.ComboBoxLanguage.Location = new System.Drawing.Point(81, 29);
            this.ComboBoxLanguage.Name = "ComboBoxLanguage";
            this.ComboBoxLanguage.Size = new System.Drawing.Size(189, 21);
            this.ComboBoxLanguage.TabIndex = 1;
            // 
            // LanguageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 116);
            this.Controls.Add(this.ComboBoxLanguage);
            this.Controls.Add(this.ButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please, select language";
            this.Load += new System.EventHandler(this.LanguageForm_Load);
            this.ResumeLayout(false);
        }
    }
}
