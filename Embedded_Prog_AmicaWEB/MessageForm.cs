using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;


namespace Embedded_Prog_AmicaWEB
{
    /// <summary>
    /// Description of MessageForm.
    /// </summary>
    public class MessageForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox ComboBoxMessaggi;
        private System.Windows.Forms.Label LabelMessaggi;
        private System.Windows.Forms.Button ButtonProgramma;
        private System.Windows.Forms.Label LabelStatus;
        private System.Windows.Forms.Button ButtonExit;
        private System.Windows.Forms.Button ButtonVerifica;
        private frmProgram m_MainForm;
        private Boolean ProgrammingLock;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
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
        
        public MessageForm(frmProgram mainForm) {
            MainForm = mainForm;
            InitializeComponent();
        }
        
        void MessageForm_Load(object sender, EventArgs e)
        {
            Text  = MainForm.GetLabel("MnuProgSpeech");
            ButtonExit.Text = MainForm.GetLabel("LblClose");
            ButtonProgramma.Text = MainForm.GetLabel("LblProgram");
            ButtonVerifica.Text = MainForm.GetLabel("LblVerLang");
            ComboBoxMessaggi.Items[0] = MainForm.GetLabel("LblIta");
            ComboBoxMessaggi.Items[1] = MainForm.GetLabel("LblEng");
            ComboBoxMessaggi.Items[2] = MainForm.GetLabel("LblFra");
            ComboBoxMessaggi.Items[3] = MainForm.GetLabel("LblEsp");
                        
            ComboBoxMessaggi.SelectedIndex = 0;
            LabelMessaggi.Text = MainForm.GetLabel("LblLangSelect");
            LabelMessaggi.Left = (ClientSize.Width - (LabelMessaggi.Width + ComboBoxMessaggi.Width))/2;
            ComboBoxMessaggi.Left = LabelMessaggi.Left + LabelMessaggi.Width + 5;
			ButtonProgramma.Enabled = false;
            
            LabelStatus.Text = MainForm.GetLabel("LblWait");
            LabelStatus.Left = (ClientSize.Width - LabelStatus.Width)/2;
			LabelStatus.Visible = false;
			LabelStatus.Left = (ClientSize.Width - LabelStatus.Width)/2;
			
			Show();
			ButtonVerifica.PerformClick();            
        }

		public void Cancel_Programming()
		{
			LabelStatus.Visible = false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ProgrammingLock = false;
		}
		
   		public void FileError_Programming()
		{
			LabelStatus.Visible =  false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ProgrammingLock = false;	
			MessageBox.Show(MainForm.GetLabel("MsgFileSpeechErr"), MainForm.GetLabel("MsgWarning"));
		}
		        
		public void End_Programming()
		{
			LabelStatus.Visible =  false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ProgrammingLock = false;
			
			MessageBox.Show(MainForm.GetLabel("MsgPrgSpeechOk"));
        }
		
		public void End_Verify(String lang)
		{
			LabelStatus.Visible =  false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ProgrammingLock = false;
			
			String str = "";
			switch(lang)
			{
				case "ITA": 
					str = MainForm.GetLabel("MsgLangVerIta");
					ComboBoxMessaggi.SelectedIndex = 0; 
					break;
				case "ENG": 
					str = MainForm.GetLabel("MsgLangVerEng");
					ComboBoxMessaggi.SelectedIndex = 1; 
					break;
				case "FRA": 
					str = MainForm.GetLabel("MsgLangVerFra");
					ComboBoxMessaggi.SelectedIndex = 2; 
					break;
				case "ESP": 
					str = MainForm.GetLabel("MsgLangVerEsp");
					ComboBoxMessaggi.SelectedIndex = 3; 
					break;
				default: 
					ComboBoxMessaggi.SelectedIndex = 0; 
					str = MainForm.GetLabel("MsgLangVerNa");
					break;						
			}
			MessageBox.Show(str, MainForm.GetLabel("MsgCapLangVer"));	
			ButtonProgramma.Enabled = true;		
       }
		
		public void TimeoutError_Programming()
		{ 
		
			LabelStatus.Visible  = false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ProgrammingLock = false;
			String msg = MainForm.GetLabel("MsgTimeErr");
			String caption = MainForm.GetLabel("MsgCapTimeErr");
			MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

  		public void PortError_Programming()
		{ 

			LabelStatus.Visible  = false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ProgrammingLock = false;
			String msg = MainForm.GetLabel("MsgPortErr");
			String caption = MainForm.GetLabel("MsgCapPortErr");
			MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
        public void Error_Programming()
		{
			LabelStatus.Visible = false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ProgrammingLock = false;
			MessageBox.Show(MainForm.GetLabel("MsgPrgSpeechErr"));
		}
		
		public void Error_Verify()
		{
			LabelStatus.Visible = false;
			Cursor = Cursors.Default;
			Enabled=true;	
			ButtonProgramma.Enabled = false;
			ProgrammingLock = false;
			MessageBox.Show(MainForm.GetLabel("MsgVerSpeechErr"));
		}
		
		public frmProgram MainForm {
			set {
				m_MainForm = value;
			}
			get {
				return m_MainForm;
			}
		}
		
		public void DisableProgam()
		{
			ButtonProgramma.Enabled = false;
		}
		
		public void EnableProgam()
		{
			ButtonProgramma.Enabled = true;
		}
		
		
		void ButtonExit_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void MessageForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(ProgrammingLock) {
				e.Cancel = true; // Per bloccare la chiusura
			}
		}
		
		void ButtonVerifica_Click(object sender, EventArgs e)
		{
			if(ProgrammingLock) {
				return;
			}
			Cursor = Cursors.WaitCursor;
			ProgrammingLock = true;			
			ButtonProgramma.Enabled = false;
            LabelStatus.Visible = true;		
			MainForm.VerifyMessageLanguage();			
		}
		
        void ButtonProgramma_Click(object sender, EventArgs e)
		{			
			if(ProgrammingLock) {
				return;
			}
			DialogResult result;
			string msgCaption="";
		
			switch(ComboBoxMessaggi.SelectedIndex) 
			{
                case 0:
                    msgCaption = MainForm.GetLabel("MsgCapProgIta");
                    break;
				case 1:
                    msgCaption = MainForm.GetLabel("MsgCapProgEng");
					break;
				case 2:
                    msgCaption = MainForm.GetLabel("MsgCapProgFra");
					break;
				case 3:
                    msgCaption = MainForm.GetLabel("MsgCapProgEsp");
					break;
                case 4:
                    msgCaption = MainForm.GetLabel("MsgCapProgEsp");
                    break;
                default:
                    msgCaption = MainForm.GetLabel("MsgCapProgIta");
                    break;				
			}

            result = MessageBox.Show(MainForm.GetLabel("MsgProgSpeechReq"),
					msgCaption, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					
			if(result == DialogResult.No)
				return;
				
			String msg = MainForm.GetLabel("MsgWarnMessErase");
            result = MessageBox.Show(msg, MainForm.GetLabel("MsgWarning"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					
			if(result == DialogResult.No) {
				return;
			}
			
			
			Cursor = Cursors.WaitCursor;
			ProgrammingLock = true;			
            LabelStatus.Visible = true;
			MainForm.ProgramMessage(ComboBoxMessaggi.SelectedIndex);
		}      
    }
}
