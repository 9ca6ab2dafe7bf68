namespace Embedded_Prog_AmicaWEB
{
	partial class frmSelect
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Embedded_Prog_AmicaWEB.frmSelect));
			this.pnlSearch = new System.Windows.Forms.Panel();
			this.cmdSearch = new System.Windows.Forms.Button();
			this.TxtSearchUDPout = new System.Windows.Forms.TextBox();
			this.TxtSearchUDPin = new System.Windows.Forms.TextBox();
			this.LblSearchUDPout = new System.Windows.Forms.Label();
			this.LblSearchUDPin = new System.Windows.Forms.Label();
			this.LblSearchTitle = new System.Windows.Forms.Label();
			this.pnlProgram = new System.Windows.Forms.Panel();
			this.LblProgTitle = new System.Windows.Forms.Label();
			this.ComboBoxPort = new System.Windows.Forms.ComboBox();
			this.LabelPortaSeriale = new System.Windows.Forms.Label();
			this.cmdProgDevice = new System.Windows.Forms.Button();
			this.pnlSearch.SuspendLayout();
			this.pnlProgram.SuspendLayout();
			this.SuspendLayout();
			
			// 
			// pnlSearch
			// 
			this.pnlSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSearch.Controls.Add(this.cmdSearch);
			this.pnlSearch.Controls.Add(this.TxtSearchUDPout);
			this.pnlSearch.Controls.Add(this.TxtSearchUDPin);
			this.pnlSearch.Controls.Add(this.LblSearchUDPout);
			this.pnlSearch.Controls.Add(this.LblSearchUDPin);
			this.pnlSearch.Controls.Add(this.LblSearchTitle);
			this.pnlSearch.Location = new System.Drawing.Point(12, 176);
			this.pnlSearch.Name = "pnlSearch";    
			this.pnlSearch.Size = new System.Drawing.Size(592, 153);
			this.pnlSearch.TabIndex = 7;

			// 
			// cmdSearch
			// 
			this.cmdSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSearch.Location = new System.Drawing.Point(214, 103);
			this.cmdSearch.Name = "cmdSearch";
			this.cmdSearch.Size = new System.Drawing.Size(143, 25);
			this.cmdSearch.TabIndex = 7;
			this.cmdSearch.Text = "&Avvia la ricerca";
			this.cmdSearch.UseVisualStyleBackColor = true;
			this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);

			//
			// TxtSearchUDPout
			//
			this.TxtSearchUDPout.Location = new System.Drawing.Point(192, 64);
			this.TxtSearchUDPout.MaxLength = 5;
			this.TxtSearchUDPout.Name = "TxtSearchUDPout";
			this.TxtSearchUDPout.Size = new System.Drawing.Size(73, 20);
			this.TxtSearchUDPout.TabIndex = 4;
			this.TxtSearchUDPout.Text = "5201";

			//
			// TxtSearchUDPin
			//
			this.TxtSearchUDPin.Location = new System.Drawing.Point(192, 28);
			this.TxtSearchUDPin.MaxLength = 5;
			this.TxtSearchUDPin.Name = "TxtSearchUDPin";
			this.TxtSearchUDPin.Size = new System.Drawing.Size(73, 20);
			this.TxtSearchUDPin.TabIndex = 3;
			this.TxtSearchUDPin.Text = "5200";

			// 
			// LblSearchUDPout
			// 
			this.LblSearchUDPout.AutoSize = true;
			this.LblSearchUDPout.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblSearchUDPout.Location = new System.Drawing.Point(3, 64);
			this.LblSearchUDPout.Name = "LblSearchUDPout";
			this.LblSearchUDPout.Size = new System.Drawing.Size(178, 17);
			this.LblSearchUDPout.TabIndex = 2;
			this.LblSearchUDPout.Text = "Inserire la porta UDP (out):";

			// 
			// LblSearchUDPin
			// 
			this.LblSearchUDPin.AutoSize = true;
			this.LblSearchUDPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblSearchUDPin.Location = new System.Drawing.Point(3, 29);
			this.LblSearchUDPin.Name = "LblSearchUDPin";
			this.LblSearchUDPin.Size = new System.Drawing.Size(169, 17);
			this.LblSearchUDPin.TabIndex = 1;
			this.LblSearchUDPin.Text = "Inserire la porta UDP (in):";
			
			//
			// LblSearchTitle
			// 
			this.LblSearchTitle.AutoSize = true;
			this.LblSearchTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblSearchTitle.Location = new System.Drawing.Point(3, 0);
			this.LblSearchTitle.Name = "LblSearchTitle";
			this.LblSearchTitle.Size = new System.Drawing.Size(410, 17);
			this.LblSearchTitle.TabIndex = 0;
			this.LblSearchTitle.Text = "Ricerca del dispositivo AmicaWEB sulla rete LAN locale";
			
			// 
			// pnlProgram
			// 
			this.pnlProgram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgram.Controls.Add(this.LblProgTitle);
			this.pnlProgram.Controls.Add(this.ComboBoxPort);
			this.pnlProgram.Controls.Add(this.LabelPortaSeriale);
			this.pnlProgram.Controls.Add(this.cmdProgDevice);
			this.pnlProgram.Location = new System.Drawing.Point(12, 12);
			this.pnlProgram.Name = "pnlProgram";
			this.pnlProgram.Size = new System.Drawing.Size(592, 153);
			this.pnlProgram.TabIndex = 12;

			// 
			// LblProgTitle
			// 
			this.LblProgTitle.AutoSize = true;
			this.LblProgTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblProgTitle.Location = new System.Drawing.Point(4, 12);
			this.LblProgTitle.Name = "LblProgTitle";
			this.LblProgTitle.Size = new System.Drawing.Size(90, 17);
			this.LblProgTitle.TabIndex = 17;
			this.LblProgTitle.Text = "Programma";

			// 
			// ComboBoxPort
			// 
			this.ComboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxPort.FormattingEnabled = true;
			this.ComboBoxPort.Location = new System.Drawing.Point(300, 52);
			this.ComboBoxPort.Name = "ComboBoxPort";
			this.ComboBoxPort.Size = new System.Drawing.Size(97, 21);
			this.ComboBoxPort.Sorted = true;
			this.ComboBoxPort.TabIndex = 16;
			this.ComboBoxPort.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPort_SelectedIndexChanged);

			// 
			// LabelPortaSeriale
			// 
			this.LabelPortaSeriale.AutoSize = true;
			this.LabelPortaSeriale.Location = new System.Drawing.Point(170, 56);
			this.LabelPortaSeriale.Name = "LabelPortaSeriale";
			this.LabelPortaSeriale.Size = new System.Drawing.Size(53, 13);
			this.LabelPortaSeriale.TabIndex = 13;
			this.LabelPortaSeriale.Text = "Seleziona";
			this.LabelPortaSeriale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// 
			// cmdProgDevice
			// 
			this.cmdProgDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmdProgDevice.Location = new System.Drawing.Point(215, 99);
			this.cmdProgDevice.Name = "cmdProgDevice";
			this.cmdProgDevice.Size = new System.Drawing.Size(141, 23);
			this.cmdProgDevice.TabIndex = 12;
			this.cmdProgDevice.Text = "&Programma il dispositivo";
			this.cmdProgDevice.UseVisualStyleBackColor = true;
			this.cmdProgDevice.Click += new System.EventHandler(this.cmdProgDevice_Click);

			// 
			// frmSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(616, 341);
			this.Controls.Add(this.pnlProgram);
			this.Controls.Add(this.pnlSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmSelect";
			this.Text = "Programmatore Dalvidor - AmicaWEB";
			this.Load += new System.EventHandler(this.frmSelect_Load);
			this.Activated += new System.EventHandler(this.frmSelect_Activated);
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			this.pnlProgram.ResumeLayout(false);
			this.pnlProgram.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlSearch;
		private System.Windows.Forms.Label LblSearchTitle;
		private System.Windows.Forms.Label LblSearchUDPout;
		private System.Windows.Forms.Label LblSearchUDPin;
		private System.Windows.Forms.TextBox TxtSearchUDPin;
		private System.Windows.Forms.TextBox TxtSearchUDPout;
		private System.Windows.Forms.Button cmdSearch;
		private System.Windows.Forms.Panel pnlProgram;
		private System.Windows.Forms.Label LblProgTitle;
		private System.Windows.Forms.ComboBox ComboBoxPort;
		private System.Windows.Forms.Label LabelPortaSeriale;
		private System.Windows.Forms.Button cmdProgDevice;
		/// <summary>
		/// Indice della lingua
		/// </summary>
		public int Language;
		
		/// <summary>
		/// Visibilita' form di domanda
		/// </summary>
		public bool ViewProgramErr;

		/// <summary>
		/// Path della cartella di installazione dell'applicazione
		/// </summary>
		public string m_ApplicationStartup = System.Windows.Forms.Application.StartupPath;
		/// <summary>
		/// Nome della porta seriale trovata nel registry
		/// </summary>
		string m_PortaSeriale;
		/// <summary>
		/// Raccolta delle Labels NameSpace
		/// </summary>
		System.Collections.Hashtable LabelCollection = new System.Collections.Hashtable();
		/// <summary>
		/// Percorso del registry
		/// </summary>
		string strRegistryKey = @"Software\AmicaWEB Programmer";
		/// <summary>
		/// Buffer di ricezione seriale
		/// </summary>
		private int iBufferRx;
		/// <summary>
		/// Buffer di trasmissione seriale
		/// </summary>
		private int iBufferTx;
	}
}
