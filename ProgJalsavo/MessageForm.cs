/*
 * Shows a dialog for choosing the language of the spoken messages and hands the actual work to
 * MainForm. On load it puts localized text on every control and then starts a language check at
 * once. The Verifica and Programma clicks set ProgrammingLock, show a wait cursor and the status
 * label, and call MainForm. The public End_, Error_ and Cancel_ methods undo that busy state and
 * report the result. While the lock is set, further clicks are ignored and the form cannot be
 * closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProgJalsavo
{
    public class MessageForm : Form
    {
		#region "Define/Using"

		#endregion

		#region "Static"

		#endregion

		#region "Attributes"

		MainForm m_MainForm = null;
		/// <summary>
		/// Busy flag shared by both click handlers and FormClosing; each public completion method
		/// sets it back to false.
		/// </summary>
		bool ProgrammingLock = false;

		#endregion

        #region "", " Default"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
			this.ComboBoxMessaggi = new System.Windows.Forms.ComboBox();
			this.LabelMessaggi = new System.Windows.Forms.Label();
			this.ButtonProgramma = new System.Windows.Forms.Button();
			this.LabelStatus = new System.Windows.Forms.Label();
			this.ButtonExit = new System.Windows.Forms.Button();
			this.ButtonVerifica = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ComboBoxMessaggi
			// 
			this.ComboBoxMessaggi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxMessaggi.FormattingEnabled = true;
			this.ComboBoxMessaggi.Items.AddRange(new object[] {
            "ITALIANO",
            "INGLESE",
            "FRANCESE",
            "SPAGNOLO"});
			this.ComboBoxMessaggi.Location = new System.Drawing.Point(237, 36);
			this.ComboBoxMessaggi.Name = "ComboBoxMessaggi";
			this.ComboBoxMessaggi.Size = new System.Drawing.Size(172, 21);
			this.ComboBoxMessaggi.TabIndex = 0;
			// 
			// LabelMessaggi
			// 
			this.LabelMessaggi.AutoSize = true;
			this.LabelMessaggi.Location = new System.Drawing.Point(29, 39);
			this.LabelMessaggi.Name = "LabelMessaggi";
			this.LabelMessaggi.Size = new System.Drawing.Size(202, 13);
			this.LabelMessaggi.TabIndex = 1;
			this.LabelMessaggi.Text = "Selezionare la lingua dei messaggi vocali:";
			this.LabelMessaggi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonProgramma
			// 
			this.ButtonProgramma.Location = new System.Drawing.Point(12, 135);
			this.ButtonProgramma.Name = "ButtonProgramma";
			this.ButtonProgramma.Size = new System.Drawing.Size(125, 27);
			this.ButtonProgramma.TabIndex = 2;
			this.ButtonProgramma.Text = "Programma";
			this.ButtonProgramma.UseVisualStyleBackColor = true;
			this.ButtonProgramma.Click += new System.EventHandler(this.ButtonProgramma_Click);
			// 
			// LabelStatus
			// 
			this.LabelStatus.AutoSize = true;
			this.LabelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelStatus.Location = new System.Drawing.Point(161, 85);
			this.LabelStatus.Name = "LabelStatus";
			this.LabelStatus.Size = new System.Drawing.Size(135, 25);
			this.LabelStatus.TabIndex = 3;
			this.LabelStatus.Text = "Attendere...";
			// 
			// ButtonExit
			// 
			this.ButtonExit.Location = new System.Drawing.Point(348, 135);
			this.ButtonExit.Name = "ButtonExit";
			this.ButtonExit.Size = new System.Drawing.Size(95, 27);
			this.ButtonExit.TabIndex = 4;
			this.ButtonExit.Text = "Chiudi";
			this.ButtonExit.UseVisualStyleBackColor = true;
			this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
			// 
			// ButtonVerifica
			// 
			this.ButtonVerifica.Location = new System.Drawing.Point(143, 135);
			this.ButtonVerifica.Name = "ButtonVerifica";
			this.ButtonVerifica.Size = new System.Drawing.Size(199, 27);
			this.ButtonVerifica.TabIndex = 5;
			this.ButtonVerifica.Text = "Verifica lingua messaggi";
			this.ButtonVerifica.UseVisualStyleBackColor = true;
			this.ButtonVerifica.Click += new System.EventHandler(this.ButtonVerifica_Click);
			// 
			// MessageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 174);
			this.Controls.Add(this.ButtonVerifica);
			this.Controls.Add(this.ButtonExit);
			this.Controls.Add(this.LabelStatus);
			this.Controls.Add(this.ButtonProgramma);
			this.Controls.Add(this.LabelMessaggi);
			this.Controls.Add(this.ComboBoxMessaggi);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Programmazione messaggi vocali";
			this.Load += new System.EventHandler(this.MessageForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		private Label LabelMessaggi;
		private Label LabelStatus;

		private Button ButtonExit;
		private ComboBox ComboBoxMessaggi;
        private Button ButtonProgramma;
        private Button ButtonVerifica;
        private System.ComponentModel.IContainer components;
		#endregion

		#region "Creation, Load, Dispose"
		public MessageForm(MainForm mainForm)
        {
			// Assigned before InitializeComponent because the Load handler reads every label
			// through this reference.
			MainForm = mainForm;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}

		private void MessageForm_Load(object sender, EventArgs e)
		{
            Text = MainForm.GetLabel("MnuProgSpeech");
			ButtonExit.Text = MainForm.GetLabel("LblClose");
			ButtonProgramma.Text = MainForm.GetLabel("LblProgram");
            ButtonVerifica.Text = MainForm.GetLabel("LblVerLang");
			// Item order ITA, ENG, FRA, ESP must match the index mapping in End_Verify and
			// ButtonProgramma_Click, since the index itself goes to ProgramMessage.
			ComboBoxMessaggi.Items[0] = MainForm.GetLabel("LblIta");
			ComboBoxMessaggi.Items[1] = MainForm.GetLabel("LblEng");
			ComboBoxMessaggi.Items[2] = MainForm.GetLabel("LblFra");
			ComboBoxMessaggi.Items[3] = MainForm.GetLabel("LblEsp");
			ComboBoxMessaggi.SelectedIndex = 0;
			LabelMessaggi.Text = MainForm.GetLabel("LblLangSelect");
			// Centers label and combo as a pair. With the designer widths (202 + 172) in a 455 px
			// client area, the label starts at (455 - 374) / 2 = 40 and the combo at 40 + 202 + 5
			// = 247.
			LabelMessaggi.Left = (ClientSize.Width - (LabelMessaggi.Width + ComboBoxMessaggi.Width)) / 2;
			ComboBoxMessaggi.Left = LabelMessaggi.Left + LabelMessaggi.Width + 5;

            // Programming stays off until a verification result arrives through End_Verify or
            // EnableProgam.
            ButtonProgramma.Enabled = false;

			LabelStatus.Text = MainForm.GetLabel("LblWait");
			LabelStatus.Left = (ClientSize.Width - LabelStatus.Width) / 2;
			LabelStatus.Visible = false;
            LabelStatus.Left = (ClientSize.Width - LabelStatus.Width) / 2;
            // PerformClick raises Click only when the button can be selected, which needs a
            // visible form, so the form is shown before the check starts.
            Show();

			ButtonVerifica.PerformClick();
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// Clears the busy state without a message. The same four reset steps open every result
		/// method below.
		/// </summary>
		public void Cancel_Programming()
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ProgrammingLock = false;
		}

		public void FileError_Programming()
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ProgrammingLock = false;
			
			MessageBox.Show(MainForm.GetLabel("MsgFileSpeechErr"), MainForm.GetLabel("MsgWarning"));
		}

		public void End_Programming()
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ProgrammingLock = false;

			MessageBox.Show(MainForm.GetLabel("MsgPrgSpeechOk"));
		}

		/// <summary>
		/// Maps the language code to a combo index and a localized message, so the combo shows the
		/// language that was found.
		/// </summary>
		public void End_Verify(string lang)
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ProgrammingLock = false;

			string tmp2String = "";
			switch (lang)
			{
				case "ITA":
					tmp2String = MainForm.GetLabel("MsgLangVerIta");
					ComboBoxMessaggi.SelectedIndex = 0;
					break;
				case "ENG":
					tmp2String = MainForm.GetLabel("MsgLangVerEng");
					ComboBoxMessaggi.SelectedIndex = 1;
					break;
				case "FRA":
					tmp2String = MainForm.GetLabel("MsgLangVerFra");
					ComboBoxMessaggi.SelectedIndex = 2;
					break;
				case "ESP":
					tmp2String = MainForm.GetLabel("MsgLangVerEsp");
					ComboBoxMessaggi.SelectedIndex = 3;
					break;
				// An unrecognized code falls back to index 0 but shows its own message.
				default:
					ComboBoxMessaggi.SelectedIndex = 0;
					tmp2String = MainForm.GetLabel("MsgLangVerNa");
					break;
			}
			MessageBox.Show(tmp2String, MainForm.GetLabel("MsgCapLangVer"));

			// Any verification outcome here, including the fallback, makes programming available.
			ButtonProgramma.Enabled = true;
		}

		public void TimeoutError_Programming()
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ProgrammingLock = false;

			string DataString = MainForm.GetLabel("MsgTimeErr");
			string DataCaption = MainForm.GetLabel("MsgCapTimeErr");
			MessageBox.Show(DataString, DataCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public void PortError_Programming()
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ProgrammingLock = false;

			string DataString = MainForm.GetLabel("MsgPortErr");
			string DataCaption = MainForm.GetLabel("MsgCapPortErr");
			MessageBox.Show(DataString, DataCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public void Error_Programming()
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ProgrammingLock = false;
			MessageBox.Show(MainForm.GetLabel("MsgPrgSpeechErr"));
		}

		/// <summary>
		/// Unlike the other result methods, this one leaves programming disabled, because no
		/// language is known.
		/// </summary>
		public void Error_Verify()
		{
			LabelStatus.Visible = false;
			this.Cursor = Cursors.Default;
            this.Enabled = true;
			ButtonProgramma.Enabled = false;
			ProgrammingLock = false;

			MessageBox.Show(MainForm.GetLabel("MsgVerSpeechErr"));
		}

		/// <summary>
		/// Lets the caller switch programming off and on outside the verify flow.
		/// </summary>
		public void DisableProgam()
		{
			ButtonProgramma.Enabled = false;
		}

		public void EnableProgam()
		{
			ButtonProgramma.Enabled = true;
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
        #endregion

		#region "Events"
		private void ButtonProgramma_Click(object sender, EventArgs e)
		{
			if (ProgrammingLock)
				return;

			string strTemp = "";
			// Picks the dialog caption for the selected language. With no selection (-1), the
			// default gives the Italian caption.
			switch (ComboBoxMessaggi.SelectedIndex)
			{
				case 0:
					strTemp = MainForm.GetLabel("MsgCapProgIta");
					break;
				case 1:
					strTemp = MainForm.GetLabel("MsgCapProgEng");
					break;
				case 2:
					strTemp = MainForm.GetLabel("MsgCapProgFra");
					break;
				case 3:
					strTemp = MainForm.GetLabel("MsgCapProgEsp");
					break;
				case 4:
					strTemp = MainForm.GetLabel("MsgCapProgEsp");
					break;
				default:
					strTemp = MainForm.GetLabel("MsgCapProgIta");
					break;
			}

			string DataString = MainForm.GetLabel("MsgProgSpeechReq");
			DialogResult ris = MessageBox.Show(DataString, strTemp, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (ris == DialogResult.No)
				return;

            // A second confirmation about erasing existing messages; answering No to either dialog
            // leaves the lock unset.
            DataString = MainForm.GetLabel("MsgWarnMessErase");
            ris = MessageBox.Show(DataString,
                                  MainForm.GetLabel("MsgWarning"),
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Warning,
                                  MessageBoxDefaultButton.Button1);
            if (ris == DialogResult.No)
                return;

			// The lock is set before calling MainForm, so repeated clicks and closing are blocked
			// until a completion method clears it.
			Cursor = Cursors.WaitCursor;
			ProgrammingLock = true;
			LabelStatus.Visible = true;

            MainForm.ProgramMessage(ComboBoxMessaggi.SelectedIndex);
		}

		private void ButtonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void MessageForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancels every close attempt, whether from the Chiudi button or the window frame,
			// while an operation is pending.
			if (ProgrammingLock)
			{
				e.Cancel = true;
			}
		}

		private void ButtonVerifica_Click(object sender, EventArgs e)
		{
			if (ProgrammingLock)
				return;

			Cursor = Cursors.WaitCursor;
			ProgrammingLock = true;
			// Programming is disabled again, so it cannot start before this verification reports
			// back.
			ButtonProgramma.Enabled = false;
			LabelStatus.Visible = true;

			MainForm.VerifyMessageLanguage();
		}
		#endregion
	}
}
