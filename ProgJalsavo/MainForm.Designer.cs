namespace ProgJalsavo
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Resources;
	
	partial class MainForm
	{
    	
     	private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.MnuMain = new System.Windows.Forms.MenuStrip();
			this.MnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.apriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.MnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.salvaconnomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.MnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.anteprimadistampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.MnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuModify = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuAnnulla = new System.Windows.Forms.ToolStripMenuItem();
			this.ripristinaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tagliaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.incollaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.selezionatuttoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuProgram = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.MnuScreenSaver = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.MnuProgramSpeech = new System.Windows.Forms.ToolStripMenuItem();
			this.tSSProgramSpeech = new System.Windows.Forms.ToolStripSeparator();
			this.MnuComPort = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuIta = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuEng = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuFra = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuEsp = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuLegend = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolBarStripMain = new System.Windows.Forms.ToolStrip();
			this.TSButtonNew = new System.Windows.Forms.ToolStripButton();
			this.apriToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.TSButtonUndo = new System.Windows.Forms.ToolStripButton();
			this.TSButtonSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tagliaToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.copiaToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.incollaToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.TSSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TSButtonLoad = new System.Windows.Forms.ToolStripButton();
			this.TSButtonProgram = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.TSButtonPrint = new System.Windows.Forms.ToolStripButton();
			this.TSSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.TSButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.TSButtonInfo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TSButtonExit = new System.Windows.Forms.ToolStripButton();
			this.CommPort = new System.IO.Ports.SerialPort(this.components);
			this.Piantina = new System.Windows.Forms.Panel();
			this.ToolBarStripMap = new System.Windows.Forms.ToolStrip();
			this.ToolComboBoxStripLbl = new System.Windows.Forms.ToolStripLabel();
			this.ToolComboBoxStripMap = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolTextBoxStripLblMap = new System.Windows.Forms.ToolStripLabel();
			this.ToolTextBoxStripMap = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolComboBoxStripBt1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolComboBoxStripBt5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolComboBoxStripBt6 = new System.Windows.Forms.ToolStripButton();
			this.ToolBarStripDraw = new System.Windows.Forms.ToolStrip();
			this.ToolComboBoxStripBt4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolComboBoxStripBt2 = new System.Windows.Forms.ToolStripButton();
			this.StripOggetti = new System.Windows.Forms.ToolStrip();
			this.MouseAnnulla = new System.Windows.Forms.ToolStripButton();
			this.Muro = new System.Windows.Forms.ToolStripButton();
			this.Finestra = new System.Windows.Forms.ToolStripButton();
			this.Porta = new System.Windows.Forms.ToolStripButton();
			this.Sensore = new System.Windows.Forms.ToolStripButton();
			this.Luce = new System.Windows.Forms.ToolStripButton();
			this.Cancello = new System.Windows.Forms.ToolStripButton();
			this.Altro = new System.Windows.Forms.ToolStripButton();
			this.StripAreeS = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.AddAreaS = new System.Windows.Forms.ToolStripButton();
			this.PnlCheckedListBox1 = new System.Windows.Forms.Panel();
			this.lblcheckedListBox1 = new System.Windows.Forms.Label();
			this.btAnnullacheckedListBox1 = new System.Windows.Forms.Button();
			this.btOKcheckedListBox1 = new System.Windows.Forms.Button();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.StripControlli = new System.Windows.Forms.ToolStrip();
			this.Cancella = new System.Windows.Forms.ToolStripButton();
			this.Rotate = new System.Windows.Forms.ToolStripButton();
			this.MirrorO = new System.Windows.Forms.ToolStripButton();
			this.MirrorV = new System.Windows.Forms.ToolStripButton();
			this.Zona = new System.Windows.Forms.ToolStripButton();
			this.Comando = new System.Windows.Forms.ToolStripButton();
			this.AreaSensibile = new System.Windows.Forms.ToolStripButton();
			this.AddAreaI = new System.Windows.Forms.ToolStripButton();
			this.StatusStripMain = new System.Windows.Forms.StatusStrip();
			this.StatusLabelDescrizione = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.StatusLabelSeparator = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabelDevice = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabelPort = new System.Windows.Forms.ToolStripStatusLabel();
			this.PnlJalsavo = new ProgJalsavo.JalsavoBox();
			this.MnuMain.SuspendLayout();
			this.ToolBarStripMain.SuspendLayout();
			this.Piantina.SuspendLayout();
			this.ToolBarStripMap.SuspendLayout();
			this.ToolBarStripDraw.SuspendLayout();
			this.StripOggetti.SuspendLayout();
			this.StripAreeS.SuspendLayout();
			this.PnlCheckedListBox1.SuspendLayout();
			this.StripControlli.SuspendLayout();
			this.StatusStripMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PnlJalsavo)).BeginInit();
			this.SuspendLayout();
			// 
			// MnuMain
			// 
			this.MnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuFile,
            this.MnuModify,
            this.MnuOptions,
            this.MnuLanguage,
            this.MnuSelect,
            this.ToolStripMenuItem,
            this.MenuLegend});
			this.MnuMain.Location = new System.Drawing.Point(0, 0);
			this.MnuMain.Name = "MnuMain";
			this.MnuMain.Size = new System.Drawing.Size(786, 24);
			this.MnuMain.TabIndex = 5;
			this.MnuMain.Text = "menuStrip1";
			this.MnuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MnuMain_ItemClicked);
			// 
			// MnuFile
			// 
			this.MnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuNew,
            this.apriToolStripMenuItem,
            this.toolStripSeparator4,
            this.MnuSave,
            this.salvaconnomeToolStripMenuItem,
            this.toolStripSeparator5,
            this.MnuPrint,
            this.anteprimadistampaToolStripMenuItem,
            this.toolStripSeparator6,
            this.MnuExit});
			this.MnuFile.Name = "MnuFile";
			this.MnuFile.Size = new System.Drawing.Size(35, 20);
			this.MnuFile.Text = "&File";
			// 
			// MnuNew
			// 
			this.MnuNew.Image = ((System.Drawing.Image)(resources.GetObject("MnuNew.Image")));
			this.MnuNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.MnuNew.Name = "MnuNew";
			this.MnuNew.Size = new System.Drawing.Size(183, 22);
			this.MnuNew.Text = "&Nuovo";
			this.MnuNew.Click += new System.EventHandler(this.MnuNew_Click);
			// 
			// apriToolStripMenuItem
			// 
			this.apriToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("apriToolStripMenuItem.Image")));
			this.apriToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.apriToolStripMenuItem.Name = "apriToolStripMenuItem";
			this.apriToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.apriToolStripMenuItem.Text = "&Apri";
			this.apriToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(180, 6);
			this.toolStripSeparator4.Visible = false;
			// 
			// MnuSave
			// 
			this.MnuSave.Image = ((System.Drawing.Image)(resources.GetObject("MnuSave.Image")));
			this.MnuSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.MnuSave.Name = "MnuSave";
			this.MnuSave.Size = new System.Drawing.Size(183, 22);
			this.MnuSave.Text = "&Salva";
			this.MnuSave.Click += new System.EventHandler(this.MnuSave_Click);
			// 
			// salvaconnomeToolStripMenuItem
			// 
			this.salvaconnomeToolStripMenuItem.Name = "salvaconnomeToolStripMenuItem";
			this.salvaconnomeToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.salvaconnomeToolStripMenuItem.Text = "Salva &con nome";
			this.salvaconnomeToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(180, 6);
			this.toolStripSeparator5.Visible = false;
			// 
			// MnuPrint
			// 
			this.MnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("MnuPrint.Image")));
			this.MnuPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.MnuPrint.Name = "MnuPrint";
			this.MnuPrint.Size = new System.Drawing.Size(183, 22);
			this.MnuPrint.Text = "&Stampa";
			this.MnuPrint.Click += new System.EventHandler(this.MnuPrint_Click);
			// 
			// anteprimadistampaToolStripMenuItem
			// 
			this.anteprimadistampaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anteprimadistampaToolStripMenuItem.Image")));
			this.anteprimadistampaToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.anteprimadistampaToolStripMenuItem.Name = "anteprimadistampaToolStripMenuItem";
			this.anteprimadistampaToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.anteprimadistampaToolStripMenuItem.Text = "&Anteprima di stampa";
			this.anteprimadistampaToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(180, 6);
			// 
			// MnuExit
			// 
			this.MnuExit.Image = ((System.Drawing.Image)(resources.GetObject("MnuExit.Image")));
			this.MnuExit.Name = "MnuExit";
			this.MnuExit.Size = new System.Drawing.Size(183, 22);
			this.MnuExit.Text = "&Esci";
			this.MnuExit.Click += new System.EventHandler(this.MnuExit_Click);
			// 
			// MnuModify
			// 
			this.MnuModify.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuAnnulla,
            this.ripristinaToolStripMenuItem,
            this.toolStripSeparator7,
            this.tagliaToolStripMenuItem,
            this.copiaToolStripMenuItem,
            this.incollaToolStripMenuItem,
            this.toolStripSeparator8,
            this.selezionatuttoToolStripMenuItem});
			this.MnuModify.Name = "MnuModify";
			this.MnuModify.Size = new System.Drawing.Size(58, 20);
			this.MnuModify.Text = "&Modifica";
			// 
			// MnuAnnulla
			// 
			this.MnuAnnulla.Image = ((System.Drawing.Image)(resources.GetObject("MnuAnnulla.Image")));
			this.MnuAnnulla.Name = "MnuAnnulla";
			this.MnuAnnulla.Size = new System.Drawing.Size(157, 22);
			this.MnuAnnulla.Text = "&Annulla";
			this.MnuAnnulla.Click += new System.EventHandler(this.MnuAnnulla_Click);
			// 
			// ripristinaToolStripMenuItem
			// 
			this.ripristinaToolStripMenuItem.Name = "ripristinaToolStripMenuItem";
			this.ripristinaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.ripristinaToolStripMenuItem.Text = "&Ripristina";
			this.ripristinaToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(154, 6);
			this.toolStripSeparator7.Visible = false;
			// 
			// tagliaToolStripMenuItem
			// 
			this.tagliaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tagliaToolStripMenuItem.Image")));
			this.tagliaToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tagliaToolStripMenuItem.Name = "tagliaToolStripMenuItem";
			this.tagliaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.tagliaToolStripMenuItem.Text = "&Taglia";
			this.tagliaToolStripMenuItem.Visible = false;
			// 
			// copiaToolStripMenuItem
			// 
			this.copiaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copiaToolStripMenuItem.Image")));
			this.copiaToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copiaToolStripMenuItem.Name = "copiaToolStripMenuItem";
			this.copiaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.copiaToolStripMenuItem.Text = "&Copia";
			this.copiaToolStripMenuItem.Visible = false;
			// 
			// incollaToolStripMenuItem
			// 
			this.incollaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("incollaToolStripMenuItem.Image")));
			this.incollaToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.incollaToolStripMenuItem.Name = "incollaToolStripMenuItem";
			this.incollaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.incollaToolStripMenuItem.Text = "&Incolla";
			this.incollaToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(154, 6);
			this.toolStripSeparator8.Visible = false;
			// 
			// selezionatuttoToolStripMenuItem
			// 
			this.selezionatuttoToolStripMenuItem.Name = "selezionatuttoToolStripMenuItem";
			this.selezionatuttoToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.selezionatuttoToolStripMenuItem.Text = "Seleziona &tutto";
			this.selezionatuttoToolStripMenuItem.Visible = false;
			// 
			// MnuOptions
			// 
			this.MnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuLoad,
            this.MnuProgram,
            this.toolStripSeparator3,
            this.MnuScreenSaver,
            this.toolStripSeparator15,
            this.MnuProgramSpeech,
            this.tSSProgramSpeech,
            this.MnuComPort});
			this.MnuOptions.Name = "MnuOptions";
			this.MnuOptions.Size = new System.Drawing.Size(54, 20);
			this.MnuOptions.Text = "Opzioni";
			// 
			// MnuLoad
			// 
			this.MnuLoad.Image = ((System.Drawing.Image)(resources.GetObject("MnuLoad.Image")));
			this.MnuLoad.Name = "MnuLoad";
			this.MnuLoad.Size = new System.Drawing.Size(234, 22);
			this.MnuLoad.Text = "Leggi";
			this.MnuLoad.Click += new System.EventHandler(this.MnuLoad_Click);
			// 
			// MnuProgram
			// 
			this.MnuProgram.Image = ((System.Drawing.Image)(resources.GetObject("MnuProgram.Image")));
			this.MnuProgram.Name = "MnuProgram";
			this.MnuProgram.Size = new System.Drawing.Size(234, 22);
			this.MnuProgram.Text = "Programma";
			this.MnuProgram.Click += new System.EventHandler(this.MnuProgram_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
			// 
			// MnuScreenSaver
			// 
			this.MnuScreenSaver.Name = "MnuScreenSaver";
			this.MnuScreenSaver.Size = new System.Drawing.Size(234, 22);
			this.MnuScreenSaver.Text = "Programma nuovo screensaver";
			this.MnuScreenSaver.Click += new System.EventHandler(this.MnuScreenSaver_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(231, 6);
			// 
			// MnuProgramSpeech
			// 
			this.MnuProgramSpeech.Name = "MnuProgramSpeech";
			this.MnuProgramSpeech.Size = new System.Drawing.Size(234, 22);
			this.MnuProgramSpeech.Text = "Programma mess.voc.";
			this.MnuProgramSpeech.Click += new System.EventHandler(this.MnuProgramSpeech_Click);
			// 
			// tSSProgramSpeech
			// 
			this.tSSProgramSpeech.Name = "tSSProgramSpeech";
			this.tSSProgramSpeech.Size = new System.Drawing.Size(231, 6);
			// 
			// MnuComPort
			// 
			this.MnuComPort.Name = "MnuComPort";
			this.MnuComPort.Size = new System.Drawing.Size(234, 22);
			this.MnuComPort.Text = "Configura Porta Seriale";
			this.MnuComPort.Click += new System.EventHandler(this.MnuComPort_Click);
			// 
			// MnuLanguage
			// 
			this.MnuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuIta,
            this.MnuEng,
            this.MnuFra,
            this.MnuEsp});
			this.MnuLanguage.Name = "MnuLanguage";
			this.MnuLanguage.Size = new System.Drawing.Size(50, 20);
			this.MnuLanguage.Text = "Lingua";
			// 
			// MnuIta
			// 
			this.MnuIta.Name = "MnuIta";
			this.MnuIta.Size = new System.Drawing.Size(129, 22);
			this.MnuIta.Text = "Italiano";
			this.MnuIta.Click += new System.EventHandler(this.MnuLanguage_Click);
			// 
			// MnuEng
			// 
			this.MnuEng.Name = "MnuEng";
			this.MnuEng.Size = new System.Drawing.Size(129, 22);
			this.MnuEng.Text = "Inglese";
			this.MnuEng.Click += new System.EventHandler(this.MnuLanguage_Click);
			// 
			// MnuFra
			// 
			this.MnuFra.Name = "MnuFra";
			this.MnuFra.Size = new System.Drawing.Size(129, 22);
			this.MnuFra.Text = "Francese";
			this.MnuFra.Click += new System.EventHandler(this.MnuLanguage_Click);
			// 
			// MnuEsp
			// 
			this.MnuEsp.Name = "MnuEsp";
			this.MnuEsp.Size = new System.Drawing.Size(129, 22);
			this.MnuEsp.Text = "Spagnolo";
			this.MnuEsp.Click += new System.EventHandler(this.MnuLanguage_Click);
			// 
			// MnuSelect
			// 
			this.MnuSelect.Name = "MnuSelect";
			this.MnuSelect.Size = new System.Drawing.Size(64, 20);
			this.MnuSelect.Text = "Seleziona";
			// 
			// ToolStripMenuItem
			// 
			this.ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuHelp,
            this.MnuInfo});
			this.ToolStripMenuItem.Name = "ToolStripMenuItem";
			this.ToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
			this.ToolStripMenuItem.Text = "&?";
			// 
			// MnuHelp
			// 
			this.MnuHelp.Image = ((System.Drawing.Image)(resources.GetObject("MnuHelp.Image")));
			this.MnuHelp.Name = "MnuHelp";
			this.MnuHelp.Size = new System.Drawing.Size(170, 22);
			this.MnuHelp.Text = "Manuale";
			this.MnuHelp.Click += new System.EventHandler(this.MnuHelp_Click);
			// 
			// MnuInfo
			// 
			this.MnuInfo.Image = ((System.Drawing.Image)(resources.GetObject("MnuInfo.Image")));
			this.MnuInfo.Name = "MnuInfo";
			this.MnuInfo.Size = new System.Drawing.Size(170, 22);
			this.MnuInfo.Text = "&Informazioni su...";
			this.MnuInfo.Click += new System.EventHandler(this.MnuInfo_Click);
			// 
			// MenuLegend
			// 
			this.MenuLegend.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.MenuLegend.Name = "MenuLegend";
			this.MenuLegend.Size = new System.Drawing.Size(479, 20);
			this.MenuLegend.Text = "    Legenda: Zxx = numero della zona; Fxx = numero comando fonia; Sxx numero comando " +
				"SMS";
			// 
			// ToolBarStripMain
			// 
			this.ToolBarStripMain.Dock = System.Windows.Forms.DockStyle.None;
			this.ToolBarStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.ToolBarStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSButtonNew,
            this.apriToolStripButton,
            this.TSButtonUndo,
            this.TSButtonSave,
            this.toolStripSeparator,
            this.tagliaToolStripButton,
            this.copiaToolStripButton,
            this.incollaToolStripButton,
            this.TSSeparator1,
            this.TSButtonLoad,
            this.TSButtonProgram,
            this.toolStripSeparator2,
            this.TSButtonPrint,
            this.TSSeparator4,
            this.TSButtonHelp,
            this.TSButtonInfo,
            this.toolStripSeparator1,
            this.TSButtonExit});
			this.ToolBarStripMain.Location = new System.Drawing.Point(0, 0);
			this.ToolBarStripMain.Name = "ToolBarStripMain";
			this.ToolBarStripMain.Size = new System.Drawing.Size(505, 50);
			this.ToolBarStripMain.TabIndex = 6;
			this.ToolBarStripMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolBarStripMain_ItemClicked);
			// 
			// TSButtonNew
			// 
			this.TSButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonNew.Image")));
			this.TSButtonNew.Margin = new System.Windows.Forms.Padding(6, 6, 4, 6);
			this.TSButtonNew.Name = "TSButtonNew";
			this.TSButtonNew.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonNew.Size = new System.Drawing.Size(48, 38);
			this.TSButtonNew.Text = "Nuovo";
			this.TSButtonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonNew.Click += new System.EventHandler(this.TSButtonNew_Click);
			// 
			// apriToolStripButton
			// 
			this.apriToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.apriToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("apriToolStripButton.Image")));
			this.apriToolStripButton.Name = "apriToolStripButton";
			this.apriToolStripButton.Size = new System.Drawing.Size(23, 47);
			this.apriToolStripButton.Text = "&Apri";
			this.apriToolStripButton.Visible = false;
			// 
			// TSButtonUndo
			// 
			this.TSButtonUndo.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonUndo.Image")));
			this.TSButtonUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSButtonUndo.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonUndo.Name = "TSButtonUndo";
			this.TSButtonUndo.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonUndo.Size = new System.Drawing.Size(52, 38);
			this.TSButtonUndo.Text = "Annulla";
			this.TSButtonUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonUndo.Click += new System.EventHandler(this.TSButtonUndo_Click);
			// 
			// TSButtonSave
			// 
			this.TSButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonSave.Image")));
			this.TSButtonSave.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonSave.Name = "TSButtonSave";
			this.TSButtonSave.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonSave.Size = new System.Drawing.Size(43, 38);
			this.TSButtonSave.Text = "Salva";
			this.TSButtonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonSave.Click += new System.EventHandler(this.TSButtonSave_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(6, 38);
			this.toolStripSeparator.Visible = false;
			// 
			// tagliaToolStripButton
			// 
			this.tagliaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tagliaToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("tagliaToolStripButton.Image")));
			this.tagliaToolStripButton.Name = "tagliaToolStripButton";
			this.tagliaToolStripButton.Size = new System.Drawing.Size(23, 47);
			this.tagliaToolStripButton.Text = "&Taglia";
			this.tagliaToolStripButton.Visible = false;
			// 
			// copiaToolStripButton
			// 
			this.copiaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copiaToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copiaToolStripButton.Image")));
			this.copiaToolStripButton.Name = "copiaToolStripButton";
			this.copiaToolStripButton.Size = new System.Drawing.Size(23, 47);
			this.copiaToolStripButton.Text = "&Copia";
			this.copiaToolStripButton.Visible = false;
			// 
			// incollaToolStripButton
			// 
			this.incollaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.incollaToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("incollaToolStripButton.Image")));
			this.incollaToolStripButton.Name = "incollaToolStripButton";
			this.incollaToolStripButton.Size = new System.Drawing.Size(23, 47);
			this.incollaToolStripButton.Text = "&Incolla";
			this.incollaToolStripButton.Visible = false;
			// 
			// TSSeparator1
			// 
			this.TSSeparator1.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.TSSeparator1.Name = "TSSeparator1";
			this.TSSeparator1.Size = new System.Drawing.Size(6, 38);
			// 
			// TSButtonLoad
			// 
			this.TSButtonLoad.AutoSize = false;
			this.TSButtonLoad.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonLoad.Image")));
			this.TSButtonLoad.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonLoad.Name = "TSButtonLoad";
			this.TSButtonLoad.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonLoad.Size = new System.Drawing.Size(42, 38);
			this.TSButtonLoad.Text = "Leggi";
			this.TSButtonLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonLoad.ToolTipText = "Carica dati dal target";
			this.TSButtonLoad.Click += new System.EventHandler(this.TSButtonLoad_Click);
			// 
			// TSButtonProgram
			// 
			this.TSButtonProgram.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonProgram.Image")));
			this.TSButtonProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSButtonProgram.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonProgram.Name = "TSButtonProgram";
			this.TSButtonProgram.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonProgram.Size = new System.Drawing.Size(71, 38);
			this.TSButtonProgram.Text = "Programma";
			this.TSButtonProgram.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonProgram.ToolTipText = "Programma target";
			this.TSButtonProgram.Click += new System.EventHandler(this.TSButtonProgram_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
			this.toolStripSeparator2.Visible = false;
			// 
			// TSButtonPrint
			// 
			this.TSButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonPrint.Image")));
			this.TSButtonPrint.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonPrint.Name = "TSButtonPrint";
			this.TSButtonPrint.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonPrint.Size = new System.Drawing.Size(53, 38);
			this.TSButtonPrint.Text = "Stampa";
			this.TSButtonPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonPrint.Visible = false;
			this.TSButtonPrint.Click += new System.EventHandler(this.TSButtonPrint_Click);
			// 
			// TSSeparator4
			// 
			this.TSSeparator4.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.TSSeparator4.Name = "TSSeparator4";
			this.TSSeparator4.Size = new System.Drawing.Size(6, 38);
			// 
			// TSButtonHelp
			// 
			this.TSButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonHelp.Image")));
			this.TSButtonHelp.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonHelp.Name = "TSButtonHelp";
			this.TSButtonHelp.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonHelp.Size = new System.Drawing.Size(57, 38);
			this.TSButtonHelp.Text = "Manuale";
			this.TSButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonHelp.Click += new System.EventHandler(this.TSButtonHelp_Click);
			// 
			// TSButtonInfo
			// 
			this.TSButtonInfo.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonInfo.Image")));
			this.TSButtonInfo.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonInfo.Name = "TSButtonInfo";
			this.TSButtonInfo.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonInfo.Size = new System.Drawing.Size(49, 38);
			this.TSButtonInfo.Text = "  Info  ";
			this.TSButtonInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonInfo.Click += new System.EventHandler(this.TSButtonInfo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
			// 
			// TSButtonExit
			// 
			this.TSButtonExit.AutoSize = false;
			this.TSButtonExit.Image = ((System.Drawing.Image)(resources.GetObject("TSButtonExit.Image")));
			this.TSButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSButtonExit.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.TSButtonExit.Name = "TSButtonExit";
			this.TSButtonExit.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.TSButtonExit.Size = new System.Drawing.Size(56, 38);
			this.TSButtonExit.Text = "Esci";
			this.TSButtonExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TSButtonExit.ToolTipText = "Esci dal programma";
			this.TSButtonExit.Click += new System.EventHandler(this.TSButtonExit_Click);
			// 
			// CommPort
			// 
			this.CommPort.BaudRate = 115200;
			// 
			// Piantina
			// 
			this.Piantina.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Piantina.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Piantina.Controls.Add(this.ToolBarStripMap);
			this.Piantina.Controls.Add(this.ToolBarStripDraw);
			this.Piantina.Controls.Add(this.StripOggetti);
			this.Piantina.Controls.Add(this.StripAreeS);
			this.Piantina.Controls.Add(this.PnlCheckedListBox1);
			this.Piantina.Controls.Add(this.ToolBarStripMain);
			this.Piantina.Controls.Add(this.StripControlli);
			this.Piantina.Controls.Add(this.PnlJalsavo);
			this.Piantina.Location = new System.Drawing.Point(0, 24);
			this.Piantina.Name = "Piantina";
			this.Piantina.Size = new System.Drawing.Size(786, 506);
			this.Piantina.TabIndex = 17;
			// 
			// ToolBarStripMap
			// 
			this.ToolBarStripMap.AutoSize = false;
			this.ToolBarStripMap.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ToolBarStripMap.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.ToolBarStripMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolComboBoxStripLbl,
            this.ToolComboBoxStripMap,
            this.toolStripSeparator9,
            this.ToolTextBoxStripLblMap,
            this.ToolTextBoxStripMap,
            this.toolStripSeparator10,
            this.ToolComboBoxStripBt1,
            this.toolStripSeparator12,
            this.ToolComboBoxStripBt5,
            this.toolStripSeparator13,
            this.ToolComboBoxStripBt6});
			this.ToolBarStripMap.Location = new System.Drawing.Point(0, 467);
			this.ToolBarStripMap.Name = "ToolBarStripMap";
			this.ToolBarStripMap.Size = new System.Drawing.Size(782, 35);
			this.ToolBarStripMap.TabIndex = 26;
			this.ToolBarStripMap.Text = "Seleziona piantina";
			// 
			// ToolComboBoxStripLbl
			// 
			this.ToolComboBoxStripLbl.Name = "ToolComboBoxStripLbl";
			this.ToolComboBoxStripLbl.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.ToolComboBoxStripLbl.Size = new System.Drawing.Size(100, 32);
			this.ToolComboBoxStripLbl.Text = "Seleziona piantina: ";
			// 
			// ToolComboBoxStripMap
			// 
			this.ToolComboBoxStripMap.AutoSize = false;
			this.ToolComboBoxStripMap.MaxDropDownItems = 4;
			this.ToolComboBoxStripMap.Name = "ToolComboBoxStripMap";
			this.ToolComboBoxStripMap.Size = new System.Drawing.Size(30, 21);
			this.ToolComboBoxStripMap.Tag = "1";
			this.ToolComboBoxStripMap.SelectedIndexChanged += new System.EventHandler(this.ToolComboBoxStripMap_SelectedIndexChanged);
			this.ToolComboBoxStripMap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ToolComboBoxStripMap_KeyDown);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 35);
			// 
			// ToolTextBoxStripLblMap
			// 
			this.ToolTextBoxStripLblMap.Name = "ToolTextBoxStripLblMap";
			this.ToolTextBoxStripLblMap.Size = new System.Drawing.Size(79, 32);
			this.ToolTextBoxStripLblMap.Text = "Nome piantina:";
			// 
			// ToolTextBoxStripMap
			// 
			this.ToolTextBoxStripMap.AutoSize = false;
			this.ToolTextBoxStripMap.MaxLength = 32;
			this.ToolTextBoxStripMap.Name = "ToolTextBoxStripMap";
			this.ToolTextBoxStripMap.ShortcutsEnabled = false;
			this.ToolTextBoxStripMap.Size = new System.Drawing.Size(200, 28);
			this.ToolTextBoxStripMap.TextChanged += new System.EventHandler(this.ToolTextBoxStripMap_TextChanged);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 35);
			// 
			// ToolComboBoxStripBt1
			// 
			this.ToolComboBoxStripBt1.AutoSize = false;
			this.ToolComboBoxStripBt1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolComboBoxStripBt1.Image = ((System.Drawing.Image)(resources.GetObject("ToolComboBoxStripBt1.Image")));
			this.ToolComboBoxStripBt1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolComboBoxStripBt1.Margin = new System.Windows.Forms.Padding(0);
			this.ToolComboBoxStripBt1.Name = "ToolComboBoxStripBt1";
			this.ToolComboBoxStripBt1.Size = new System.Drawing.Size(80, 32);
			this.ToolComboBoxStripBt1.Text = "Visualizza";
			this.ToolComboBoxStripBt1.Click += new System.EventHandler(this.ToolComboBoxStripBt1_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 35);
			// 
			// ToolComboBoxStripBt5
			// 
			this.ToolComboBoxStripBt5.AutoSize = false;
			this.ToolComboBoxStripBt5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolComboBoxStripBt5.Image = ((System.Drawing.Image)(resources.GetObject("ToolComboBoxStripBt5.Image")));
			this.ToolComboBoxStripBt5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolComboBoxStripBt5.Margin = new System.Windows.Forms.Padding(0);
			this.ToolComboBoxStripBt5.Name = "ToolComboBoxStripBt5";
			this.ToolComboBoxStripBt5.Size = new System.Drawing.Size(80, 32);
			this.ToolComboBoxStripBt5.Text = "canc";
			this.ToolComboBoxStripBt5.Click += new System.EventHandler(this.ToolComboBoxStripBt5_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(6, 35);
			// 
			// ToolComboBoxStripBt6
			// 
			this.ToolComboBoxStripBt6.AutoSize = false;
			this.ToolComboBoxStripBt6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolComboBoxStripBt6.Image = ((System.Drawing.Image)(resources.GetObject("ToolComboBoxStripBt6.Image")));
			this.ToolComboBoxStripBt6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolComboBoxStripBt6.Margin = new System.Windows.Forms.Padding(0);
			this.ToolComboBoxStripBt6.Name = "ToolComboBoxStripBt6";
			this.ToolComboBoxStripBt6.Size = new System.Drawing.Size(80, 32);
			this.ToolComboBoxStripBt6.Text = "canc";
			this.ToolComboBoxStripBt6.Click += new System.EventHandler(this.ToolComboBoxStripBt6_Click);
			// 
			// ToolBarStripDraw
			// 
			this.ToolBarStripDraw.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ToolBarStripDraw.AutoSize = false;
			this.ToolBarStripDraw.Dock = System.Windows.Forms.DockStyle.None;
			this.ToolBarStripDraw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolComboBoxStripBt4,
            this.toolStripSeparator11,
            this.ToolComboBoxStripBt2});
			this.ToolBarStripDraw.Location = new System.Drawing.Point(511, 0);
			this.ToolBarStripDraw.Name = "ToolBarStripDraw";
			this.ToolBarStripDraw.Size = new System.Drawing.Size(215, 50);
			this.ToolBarStripDraw.TabIndex = 24;
			this.ToolBarStripDraw.Text = "toolStrip1";
			// 
			// ToolComboBoxStripBt4
			// 
			this.ToolComboBoxStripBt4.AutoSize = false;
			this.ToolComboBoxStripBt4.Checked = true;
			this.ToolComboBoxStripBt4.CheckOnClick = true;
			this.ToolComboBoxStripBt4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ToolComboBoxStripBt4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolComboBoxStripBt4.Image = ((System.Drawing.Image)(resources.GetObject("ToolComboBoxStripBt4.Image")));
			this.ToolComboBoxStripBt4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolComboBoxStripBt4.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.ToolComboBoxStripBt4.Name = "ToolComboBoxStripBt4";
			this.ToolComboBoxStripBt4.Size = new System.Drawing.Size(80, 47);
			this.ToolComboBoxStripBt4.Text = "Disegna1";
			this.ToolComboBoxStripBt4.Click += new System.EventHandler(this.ToolComboBoxStripBt4_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
			// 
			// ToolComboBoxStripBt2
			// 
			this.ToolComboBoxStripBt2.AutoSize = false;
			this.ToolComboBoxStripBt2.CheckOnClick = true;
			this.ToolComboBoxStripBt2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolComboBoxStripBt2.Image = ((System.Drawing.Image)(resources.GetObject("ToolComboBoxStripBt2.Image")));
			this.ToolComboBoxStripBt2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolComboBoxStripBt2.Margin = new System.Windows.Forms.Padding(0);
			this.ToolComboBoxStripBt2.Name = "ToolComboBoxStripBt2";
			this.ToolComboBoxStripBt2.Size = new System.Drawing.Size(80, 47);
			this.ToolComboBoxStripBt2.Text = "Disegna1";
			this.ToolComboBoxStripBt2.Click += new System.EventHandler(this.ToolComboBoxStripBt2_Click);
			// 
			// StripOggetti
			// 
			this.StripOggetti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.StripOggetti.Dock = System.Windows.Forms.DockStyle.None;
			this.StripOggetti.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MouseAnnulla,
            this.Muro,
            this.Finestra,
            this.Porta,
            this.Sensore,
            this.Luce,
            this.Cancello,
            this.Altro});
			this.StripOggetti.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.StripOggetti.Location = new System.Drawing.Point(726, 0);
			this.StripOggetti.Name = "StripOggetti";
			this.StripOggetti.Size = new System.Drawing.Size(56, 182);
			this.StripOggetti.TabIndex = 17;
			this.StripOggetti.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.StripOggetti_ItemClicked);
			// 
			// MouseAnnulla
			// 
			this.MouseAnnulla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.MouseAnnulla.Image = ((System.Drawing.Image)(resources.GetObject("MouseAnnulla.Image")));
			this.MouseAnnulla.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.MouseAnnulla.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.MouseAnnulla.Name = "MouseAnnulla";
			this.MouseAnnulla.Size = new System.Drawing.Size(54, 28);
			// 
			// Muro
			// 
			this.Muro.AutoSize = false;
			this.Muro.CheckOnClick = true;
			this.Muro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Muro.Image = ((System.Drawing.Image)(resources.GetObject("Muro.Image")));
			this.Muro.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Muro.Name = "Muro";
			this.Muro.RightToLeftAutoMirrorImage = true;
			this.Muro.Size = new System.Drawing.Size(55, 17);
			this.Muro.Text = "Muro";
			this.Muro.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// Finestra
			// 
			this.Finestra.AutoSize = false;
			this.Finestra.CheckOnClick = true;
			this.Finestra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Finestra.Image = ((System.Drawing.Image)(resources.GetObject("Finestra.Image")));
			this.Finestra.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Finestra.Name = "Finestra";
			this.Finestra.Size = new System.Drawing.Size(55, 17);
			this.Finestra.Text = "Finestra";
			this.Finestra.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// Porta
			// 
			this.Porta.AutoSize = false;
			this.Porta.CheckOnClick = true;
			this.Porta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Porta.Image = ((System.Drawing.Image)(resources.GetObject("Porta.Image")));
			this.Porta.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Porta.Name = "Porta";
			this.Porta.Size = new System.Drawing.Size(55, 17);
			this.Porta.Text = "Porta";
			this.Porta.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// Sensore
			// 
			this.Sensore.AutoSize = false;
			this.Sensore.CheckOnClick = true;
			this.Sensore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Sensore.Image = ((System.Drawing.Image)(resources.GetObject("Sensore.Image")));
			this.Sensore.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Sensore.Name = "Sensore";
			this.Sensore.Size = new System.Drawing.Size(55, 17);
			this.Sensore.Text = "Sensore";
			this.Sensore.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// Luce
			// 
			this.Luce.AutoSize = false;
			this.Luce.CheckOnClick = true;
			this.Luce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Luce.Image = ((System.Drawing.Image)(resources.GetObject("Luce.Image")));
			this.Luce.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Luce.Name = "Luce";
			this.Luce.Size = new System.Drawing.Size(55, 17);
			this.Luce.Text = "Luce";
			this.Luce.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// Cancello
			// 
			this.Cancello.AutoSize = false;
			this.Cancello.CheckOnClick = true;
			this.Cancello.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Cancello.Image = ((System.Drawing.Image)(resources.GetObject("Cancello.Image")));
			this.Cancello.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Cancello.Name = "Cancello";
			this.Cancello.Size = new System.Drawing.Size(55, 17);
			this.Cancello.Text = "Cancello";
			this.Cancello.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// Altro
			// 
			this.Altro.AutoSize = false;
			this.Altro.CheckOnClick = true;
			this.Altro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Altro.Image = ((System.Drawing.Image)(resources.GetObject("Altro.Image")));
			this.Altro.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Altro.Name = "Altro";
			this.Altro.Size = new System.Drawing.Size(55, 17);
			this.Altro.Text = "Altro";
			this.Altro.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// StripAreeS
			// 
			this.StripAreeS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.StripAreeS.AutoSize = false;
			this.StripAreeS.Dock = System.Windows.Forms.DockStyle.None;
			this.StripAreeS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.AddAreaS});
			this.StripAreeS.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.StripAreeS.Location = new System.Drawing.Point(682, 50);
			this.StripAreeS.Name = "StripAreeS";
			this.StripAreeS.Size = new System.Drawing.Size(50, 170);
			this.StripAreeS.TabIndex = 23;
			this.StripAreeS.Visible = false;
			this.StripAreeS.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.StripAreeS_ItemClicked);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(48, 28);
			// 
			// AddAreaS
			// 
			this.AddAreaS.CheckOnClick = true;
			this.AddAreaS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.AddAreaS.Image = ((System.Drawing.Image)(resources.GetObject("AddAreaS.Image")));
			this.AddAreaS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.AddAreaS.Name = "AddAreaS";
			this.AddAreaS.RightToLeftAutoMirrorImage = true;
			this.AddAreaS.Size = new System.Drawing.Size(48, 17);
			this.AddAreaS.Text = "Aggiungi";
			this.AddAreaS.CheckStateChanged += new System.EventHandler(this.StripOggettiAreeS_CheckStateChanged);
			// 
			// PnlCheckedListBox1
			// 
			this.PnlCheckedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PnlCheckedListBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.PnlCheckedListBox1.Controls.Add(this.lblcheckedListBox1);
			this.PnlCheckedListBox1.Controls.Add(this.btAnnullacheckedListBox1);
			this.PnlCheckedListBox1.Controls.Add(this.btOKcheckedListBox1);
			this.PnlCheckedListBox1.Controls.Add(this.checkedListBox1);
			this.PnlCheckedListBox1.Location = new System.Drawing.Point(466, 102);
			this.PnlCheckedListBox1.Name = "PnlCheckedListBox1";
			this.PnlCheckedListBox1.Size = new System.Drawing.Size(192, 313);
			this.PnlCheckedListBox1.TabIndex = 22;
			this.PnlCheckedListBox1.Visible = false;
			// 
			// lblcheckedListBox1
			// 
			this.lblcheckedListBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblcheckedListBox1.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.lblcheckedListBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblcheckedListBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcheckedListBox1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblcheckedListBox1.Location = new System.Drawing.Point(0, 0);
			this.lblcheckedListBox1.Name = "lblcheckedListBox1";
			this.lblcheckedListBox1.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
			this.lblcheckedListBox1.Size = new System.Drawing.Size(192, 32);
			this.lblcheckedListBox1.TabIndex = 25;
			this.lblcheckedListBox1.Text = "SELEZIONA";
			this.lblcheckedListBox1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblcheckedListBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblcheckedListBox1_MouseMove);
			this.lblcheckedListBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblcheckedListBox1_MouseDown);
			// 
			// btAnnullacheckedListBox1
			// 
			this.btAnnullacheckedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btAnnullacheckedListBox1.Location = new System.Drawing.Point(115, 289);
			this.btAnnullacheckedListBox1.Name = "btAnnullacheckedListBox1";
			this.btAnnullacheckedListBox1.Size = new System.Drawing.Size(75, 23);
			this.btAnnullacheckedListBox1.TabIndex = 24;
			this.btAnnullacheckedListBox1.Text = "Annulla";
			this.btAnnullacheckedListBox1.UseVisualStyleBackColor = true;
			this.btAnnullacheckedListBox1.Click += new System.EventHandler(this.btAnnullacheckedListBox1_Click);
			// 
			// btOKcheckedListBox1
			// 
			this.btOKcheckedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btOKcheckedListBox1.Location = new System.Drawing.Point(0, 289);
			this.btOKcheckedListBox1.Name = "btOKcheckedListBox1";
			this.btOKcheckedListBox1.Size = new System.Drawing.Size(75, 23);
			this.btOKcheckedListBox1.TabIndex = 23;
			this.btOKcheckedListBox1.Text = "OK";
			this.btOKcheckedListBox1.UseVisualStyleBackColor = true;
			this.btOKcheckedListBox1.Click += new System.EventHandler(this.btOKcheckedListBox1_Click);
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.HorizontalScrollbar = true;
			this.checkedListBox1.Items.AddRange(new object[] {
            "ggggggg",
            "ggggggggg"});
			this.checkedListBox1.Location = new System.Drawing.Point(0, 32);
			this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(192, 256);
            this.checkedListBox1.TabIndex = 22;
            this.checkedListBox1.UseCompatibleTextRendering = true;
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            this.checkedListBox1.DoubleClick += new System.EventHandler(this.checkedListBox1_DoubleClick);
            // 
            // StripControlli
            // 
            this.StripControlli.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StripControlli.AutoSize = false;
            this.StripControlli.Dock = System.Windows.Forms.DockStyle.None;
            this.StripControlli.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cancella,
            this.Rotate,
            this.MirrorO,
            this.MirrorV,
            this.Zona,
            this.Comando,
            this.AreaSensibile,
            this.AddAreaI});
            this.StripControlli.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.StripControlli.Location = new System.Drawing.Point(726, 182);
            this.StripControlli.Name = "StripControlli";
            this.StripControlli.Size = new System.Drawing.Size(56, 285);
            this.StripControlli.TabIndex = 19;
            this.StripControlli.Text = "toolStrip1";
            this.StripControlli.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.StripControlli_ItemClicked);
            // 
            // Cancella
            // 
            this.Cancella.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Cancella.Image = ((System.Drawing.Image)(resources.GetObject("Cancella.Image")));
            this.Cancella.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Cancella.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(147)))), ((int)(((byte)(195)))));
            this.Cancella.Name = "Cancella";
            this.Cancella.Size = new System.Drawing.Size(54, 29);
            this.Cancella.ToolTipText = "Elimina oggetto";
            this.Cancella.Click += new System.EventHandler(this.Cancella_Click);
            // 
            // Rotate
            // 
            this.Rotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Rotate.Image = ((System.Drawing.Image)(resources.GetObject("Rotate.Image")));
            this.Rotate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Rotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Rotate.Name = "Rotate";
            this.Rotate.Size = new System.Drawing.Size(54, 29);
            this.Rotate.ToolTipText = "Ruota oggetto";
            this.Rotate.Click += new System.EventHandler(this.Rotate_Click);
            // 
            // MirrorO
            // 
            this.MirrorO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MirrorO.Image = ((System.Drawing.Image)(resources.GetObject("MirrorO.Image")));
            this.MirrorO.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MirrorO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MirrorO.Name = "MirrorO";
            this.MirrorO.Size = new System.Drawing.Size(54, 29);
            this.MirrorO.ToolTipText = "Rifletti verticalmente";
            this.MirrorO.Click += new System.EventHandler(this.MirrorO_Click);
            // 
            // MirrorV
            // 
            this.MirrorV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MirrorV.Image = ((System.Drawing.Image)(resources.GetObject("MirrorV.Image")));
            this.MirrorV.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MirrorV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MirrorV.Name = "MirrorV";
            this.MirrorV.Size = new System.Drawing.Size(54, 29);
            this.MirrorV.ToolTipText = "Rifletti orizzontalmente";
            this.MirrorV.Click += new System.EventHandler(this.MirrorV_Click);
            // 
            // Zona
            // 
            this.Zona.AutoToolTip = false;
            this.Zona.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Zona.Image = ((System.Drawing.Image)(resources.GetObject("Zona.Image")));
            this.Zona.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Zona.Name = "Zona";
            this.Zona.Size = new System.Drawing.Size(54, 17);
            this.Zona.Text = "Zona";
            this.Zona.Click += new System.EventHandler(this.Zona_Click);
            // 
            // Comando
            // 
            this.Comando.AutoToolTip = false;
            this.Comando.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Comando.Image = ((System.Drawing.Image)(resources.GetObject("Comando.Image")));
            this.Comando.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Comando.Name = "Comando";
            this.Comando.Size = new System.Drawing.Size(54, 17);
            this.Comando.Text = "Comando";
            this.Comando.Click += new System.EventHandler(this.Comando_Click);
            // 
            // AreaSensibile
            // 
            this.AreaSensibile.AutoToolTip = false;
            this.AreaSensibile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AreaSensibile.Image = ((System.Drawing.Image)(resources.GetObject("AreaSensibile.Image")));
            this.AreaSensibile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AreaSensibile.Name = "AreaSensibile";
            this.AreaSensibile.Size = new System.Drawing.Size(54, 17);
            this.AreaSensibile.Text = "Area S.";
            this.AreaSensibile.Click += new System.EventHandler(this.AreaSensibile_Click);
            // 
            // AddAreaI
            // 
            this.AddAreaI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddAreaI.Image = ((System.Drawing.Image)(resources.GetObject("AddAreaI.Image")));
            this.AddAreaI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddAreaI.Name = "AddAreaI";
            this.AddAreaI.RightToLeftAutoMirrorImage = true;
            this.AddAreaI.Size = new System.Drawing.Size(54, 17);
            this.AddAreaI.Text = "Associa";
            this.AddAreaI.Visible = false;
            // 
            // StatusStripMain
            // 
            this.StatusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelDescrizione,
            this.StatusProgressBar,
            this.StatusLabelSeparator,
            this.StatusLabelDevice,
            this.StatusLabelPort});
            this.StatusStripMain.Location = new System.Drawing.Point(0, 533);
            this.StatusStripMain.Name = "StatusStripMain";
            this.StatusStripMain.Size = new System.Drawing.Size(786, 27);
            this.StatusStripMain.TabIndex = 26;
            this.StatusStripMain.Text = "statusStrip1";
            // 
            // StatusLabelDescrizione
            // 
            this.StatusLabelDescrizione.Name = "StatusLabelDescrizione";
            this.StatusLabelDescrizione.Size = new System.Drawing.Size(61, 22);
            this.StatusLabelDescrizione.Text = "Descrizione";
            this.StatusLabelDescrizione.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusProgressBar
            // 
            this.StatusProgressBar.AutoSize = false;
            this.StatusProgressBar.Name = "StatusProgressBar";
            this.StatusProgressBar.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.StatusProgressBar.Size = new System.Drawing.Size(220, 21);
            // 
            // StatusLabelSeparator
            // 
            this.StatusLabelSeparator.Name = "StatusLabelSeparator";
            this.StatusLabelSeparator.Size = new System.Drawing.Size(355, 22);
            this.StatusLabelSeparator.Spring = true;
            // 
            // StatusLabelDevice
            // 
            this.StatusLabelDevice.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.StatusLabelDevice.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.StatusLabelDevice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabelDevice.Name = "StatusLabelDevice";
            this.StatusLabelDevice.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.StatusLabelDevice.Size = new System.Drawing.Size(24, 22);
            // 
            // StatusLabelPort
            // 
            this.StatusLabelPort.AutoSize = false;
            this.StatusLabelPort.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.StatusLabelPort.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.StatusLabelPort.Name = "StatusLabelPort";
            this.StatusLabelPort.Size = new System.Drawing.Size(109, 22);
            this.StatusLabelPort.Text = " Porta COM1";
            this.StatusLabelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusLabelPort.Click += new System.EventHandler(this.StatusLabelPort_Click);
            // 
            // PnlJalsavo
            // 
            this.PnlJalsavo.areaSel = -1;
            this.PnlJalsavo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(150)))), ((int)(((byte)(200)))));
            this.PnlJalsavo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlJalsavo.charSmsCommand = "S";
            this.PnlJalsavo.charSpeecCommand = "F";
            this.PnlJalsavo.charZone = "Z";
            this.PnlJalsavo.drawObj = 0;
            this.PnlJalsavo.Location = new System.Drawing.Point(3, 53);
            this.PnlJalsavo.Name = "PnlJalsavo";
            this.PnlJalsavo.objSel = -1;
            this.PnlJalsavo.Size = new System.Drawing.Size(524, 232);
            this.PnlJalsavo.TabIndex = 18;
            this.PnlJalsavo.TabStop = false;
            this.PnlJalsavo.ZoomSetting = 0F;
            this.PnlJalsavo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlJalsavo_MouseMove);
            this.PnlJalsavo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PnlJalsavo_MouseClick);
            this.PnlJalsavo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlJalsavo_MouseDown);
            this.PnlJalsavo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlJalsavo_MouseUp);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(786, 560);
            this.Controls.Add(this.StatusStripMain);
            this.Controls.Add(this.Piantina);
            this.Controls.Add(this.MnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(790, 592);
            this.Name = "MainForm";
            this.Text = "Jalsavo CAD Amica 64 PLUS / Amica 64 PLUS 2009";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.MnuMain.ResumeLayout(false);
            this.MnuMain.PerformLayout();
            this.ToolBarStripMain.ResumeLayout(false);
            this.ToolBarStripMain.PerformLayout();
            this.Piantina.ResumeLayout(false);
            this.Piantina.PerformLayout();
            this.ToolBarStripMap.ResumeLayout(false);
            this.ToolBarStripMap.PerformLayout();
            this.ToolBarStripDraw.ResumeLayout(false);
            this.ToolBarStripDraw.PerformLayout();
            this.StripOggetti.ResumeLayout(false);
            this.StripOggetti.PerformLayout();
            this.StripAreeS.ResumeLayout(false);
            this.StripAreeS.PerformLayout();
            this.PnlCheckedListBox1.ResumeLayout(false);
            this.StripControlli.ResumeLayout(false);
            this.StripControlli.PerformLayout();
            this.StatusStripMain.ResumeLayout(false);
            this.StatusStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PnlJalsavo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip MnuMain;
		private System.Windows.Forms.ToolStripMenuItem MnuFile;
		private System.Windows.Forms.ToolStripMenuItem MnuNew;
		private System.Windows.Forms.ToolStripMenuItem apriToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem MnuSave;
		private System.Windows.Forms.ToolStripMenuItem salvaconnomeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem MnuPrint;
		private System.Windows.Forms.ToolStripMenuItem anteprimadistampaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem MnuExit;
		private System.Windows.Forms.ToolStripMenuItem MnuModify;
		private System.Windows.Forms.ToolStripMenuItem MnuAnnulla;
		private System.Windows.Forms.ToolStripMenuItem ripristinaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem tagliaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copiaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem incollaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem selezionatuttoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MnuOptions;
		private System.Windows.Forms.ToolStripMenuItem MnuLoad;
		private System.Windows.Forms.ToolStripMenuItem MnuProgram;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem MnuScreenSaver;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem MnuProgramSpeech;
		private System.Windows.Forms.ToolStripSeparator tSSProgramSpeech;
		private System.Windows.Forms.ToolStripMenuItem MnuComPort;
		private System.Windows.Forms.ToolStripMenuItem MnuLanguage;
		private System.Windows.Forms.ToolStripMenuItem MnuIta;
		private System.Windows.Forms.ToolStripMenuItem MnuEng;
		private System.Windows.Forms.ToolStripMenuItem MnuFra;
		private System.Windows.Forms.ToolStripMenuItem MnuEsp;
		private System.Windows.Forms.ToolStripMenuItem MnuSelect;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MnuHelp;
		private System.Windows.Forms.ToolStripMenuItem MnuInfo;
		private System.Windows.Forms.ToolStripMenuItem MenuLegend;
		private System.Windows.Forms.ToolStrip ToolBarStripMain;
		private System.Windows.Forms.ToolStripButton TSButtonNew;
		private System.Windows.Forms.ToolStripButton apriToolStripButton;
		private System.Windows.Forms.ToolStripButton TSButtonUndo;
		private System.Windows.Forms.ToolStripButton TSButtonSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripButton tagliaToolStripButton;
		private System.Windows.Forms.ToolStripButton copiaToolStripButton;
		private System.Windows.Forms.ToolStripButton incollaToolStripButton;
		private System.Windows.Forms.ToolStripSeparator TSSeparator1;
		private System.Windows.Forms.ToolStripButton TSButtonLoad;
		private System.Windows.Forms.ToolStripButton TSButtonProgram;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton TSButtonPrint;
		private System.Windows.Forms.ToolStripSeparator TSSeparator4;
		private System.Windows.Forms.ToolStripButton TSButtonHelp;
		private System.Windows.Forms.ToolStripButton TSButtonInfo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton TSButtonExit;
		private System.IO.Ports.SerialPort CommPort;
		private System.Windows.Forms.Panel Piantina;
		private System.Windows.Forms.ToolStrip ToolBarStripMap;
		private System.Windows.Forms.ToolStripLabel ToolComboBoxStripLbl;
		private System.Windows.Forms.ToolStripComboBox ToolComboBoxStripMap;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripLabel ToolTextBoxStripLblMap;
		private System.Windows.Forms.ToolStripTextBox ToolTextBoxStripMap;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton ToolComboBoxStripBt1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton ToolComboBoxStripBt5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripButton ToolComboBoxStripBt6;
		private System.Windows.Forms.ToolStrip ToolBarStripDraw;
		private System.Windows.Forms.ToolStripButton ToolComboBoxStripBt4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton ToolComboBoxStripBt2;
		private System.Windows.Forms.ToolStrip StripOggetti;
		private System.Windows.Forms.ToolStripButton MouseAnnulla;
		private System.Windows.Forms.ToolStripButton Muro;
		private System.Windows.Forms.ToolStripButton Finestra;
		private System.Windows.Forms.ToolStripButton Porta;
		private System.Windows.Forms.ToolStripButton Sensore;
		private System.Windows.Forms.ToolStripButton Luce;
		private System.Windows.Forms.ToolStripButton Cancello;
		private System.Windows.Forms.ToolStripButton Altro;
		private System.Windows.Forms.ToolStrip StripAreeS;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton AddAreaS;
		private System.Windows.Forms.Panel PnlCheckedListBox1;
		private System.Windows.Forms.Label lblcheckedListBox1;
		private System.Windows.Forms.Button btAnnullacheckedListBox1;
		private System.Windows.Forms.Button btOKcheckedListBox1;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.ToolStrip StripControlli;
		private System.Windows.Forms.ToolStripButton Cancella;
		private System.Windows.Forms.ToolStripButton Rotate;
		private System.Windows.Forms.ToolStripButton MirrorO;
		private System.Windows.Forms.ToolStripButton MirrorV;
		private System.Windows.Forms.ToolStripButton Zona;
		private System.Windows.Forms.ToolStripButton Comando;
		private System.Windows.Forms.ToolStripButton AreaSensibile;
		private System.Windows.Forms.ToolStripButton AddAreaI;
		private System.Windows.Forms.StatusStrip StatusStripMain;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelDescrizione;
		private System.Windows.Forms.ToolStripProgressBar StatusProgressBar;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelSeparator;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelDevice;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelPort;
		private ProgJalsavo.JalsavoBox PnlJalsavo;
   }
} 
