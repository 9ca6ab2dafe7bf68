namespace Embedded_Prog_AmicaWEB
{
    partial class frmProgram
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
            if (disposing && (components != null))
            {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgram));
            this.CommPort = new System.IO.Ports.SerialPort(this.components);
            this.StatusStripMain = new System.Windows.Forms.StatusStrip();
            this.StatusLabelDescrizione = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusLabelSeparator = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDevice = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.ckBADSL = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TxtRemCtrlAddrIP = new System.Windows.Forms.TextBox();
            this.LblRemCtrlPortTCP = new System.Windows.Forms.Label();
            this.TxtRemCtrlPortTCP = new System.Windows.Forms.TextBox();
            this.LblRemCtrlAddrIP = new System.Windows.Forms.Label();
            this.LblServerReceiver = new System.Windows.Forms.Label();
            this.TxtCtrlPortTCP = new System.Windows.Forms.TextBox();
            this.TxtCtrlUsername = new System.Windows.Forms.TextBox();
            this.TxtCtrlPassword = new System.Windows.Forms.TextBox();
            this.LblCtrlPassword = new System.Windows.Forms.Label();
            this.LblCtrlUsername = new System.Windows.Forms.Label();
            this.LblCtrlPortTCP = new System.Windows.Forms.Label();
            this.BtnExit = new System.Windows.Forms.Button();
            this.BtnProgSpeech = new System.Windows.Forms.Button();
            this.BtnProgramma = new System.Windows.Forms.Button();
            this.BtnLeggi = new System.Windows.Forms.Button();
            this.TxtPortUdpout = new System.Windows.Forms.TextBox();
            this.TxtAddrIP = new System.Windows.Forms.TextBox();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.TxtGateway = new System.Windows.Forms.TextBox();
            this.TxtSubnet = new System.Windows.Forms.TextBox();
            this.TxtDNSprimario = new System.Windows.Forms.TextBox();
            this.TxtDNSsecondario = new System.Windows.Forms.TextBox();
            this.TxtPortTCP = new System.Windows.Forms.TextBox();
            this.TxtPortUdpin = new System.Windows.Forms.TextBox();
            this.TxtHostName = new System.Windows.Forms.TextBox();
            this.LblPortUdpout = new System.Windows.Forms.Label();
            this.LblPortUdpin = new System.Windows.Forms.Label();
            this.LblPortTCP = new System.Windows.Forms.Label();
            this.LblTitle2 = new System.Windows.Forms.Label();
            this.LblDNSsecondario = new System.Windows.Forms.Label();
            this.LblDNSprimario = new System.Windows.Forms.Label();
            this.LblSubnet = new System.Windows.Forms.Label();
            this.LblGateway = new System.Windows.Forms.Label();
            this.LblPort = new System.Windows.Forms.Label();
            this.ckBDHCP = new System.Windows.Forms.CheckBox();
            this.LblAddrIP = new System.Windows.Forms.Label();
            this.LblHostName = new System.Windows.Forms.Label();
            this.LblTitle = new System.Windows.Forms.Label();
            this.StatusStripMain.SuspendLayout();
            this.PnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommPort
            // 
            this.CommPort.BaudRate = 115200;
            // 
            // StatusStripMain
            // 
            this.StatusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelDescrizione,
            this.StatusProgressBar,
            this.StatusLabelSeparator,
            this.StatusLabelDevice,
            this.StatusLabelPort});
            this.StatusStripMain.Location = new System.Drawing.Point(0, 499);
            this.StatusStripMain.Name = "StatusStripMain";
            this.StatusStripMain.Size = new System.Drawing.Size(779, 27);
            this.StatusStripMain.TabIndex = 27;
            this.StatusStripMain.Text = "statusStrip1";
            // 
            // StatusLabelDescrizione
            // 
            this.StatusLabelDescrizione.Name = "StatusLabelDescrizione";
            this.StatusLabelDescrizione.Size = new System.Drawing.Size(67, 22);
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
            this.StatusLabelSeparator.Size = new System.Drawing.Size(342, 22);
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
            // PnlMain
            // 
            this.PnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlMain.Controls.Add(this.ckBADSL);
            this.PnlMain.Controls.Add(this.panel1);
            this.PnlMain.Controls.Add(this.BtnExit);
            this.PnlMain.Controls.Add(this.BtnProgSpeech);
            this.PnlMain.Controls.Add(this.BtnProgramma);
            this.PnlMain.Controls.Add(this.BtnLeggi);
            this.PnlMain.Controls.Add(this.TxtPortUdpout);
            this.PnlMain.Controls.Add(this.TxtAddrIP);
            this.PnlMain.Controls.Add(this.TxtPort);
            this.PnlMain.Controls.Add(this.TxtGateway);
            this.PnlMain.Controls.Add(this.TxtSubnet);
            this.PnlMain.Controls.Add(this.TxtDNSprimario);
            this.PnlMain.Controls.Add(this.TxtDNSsecondario);
            this.PnlMain.Controls.Add(this.TxtPortTCP);
            this.PnlMain.Controls.Add(this.TxtPortUdpin);
            this.PnlMain.Controls.Add(this.TxtHostName);
            this.PnlMain.Controls.Add(this.LblPortUdpout);
            this.PnlMain.Controls.Add(this.LblPortUdpin);
            this.PnlMain.Controls.Add(this.LblPortTCP);
            this.PnlMain.Controls.Add(this.LblTitle2);
            this.PnlMain.Controls.Add(this.LblDNSsecondario);
            this.PnlMain.Controls.Add(this.LblDNSprimario);
            this.PnlMain.Controls.Add(this.LblSubnet);
            this.PnlMain.Controls.Add(this.LblGateway);
            this.PnlMain.Controls.Add(this.LblPort);
            this.PnlMain.Controls.Add(this.ckBDHCP);
            this.PnlMain.Controls.Add(this.LblAddrIP);
            this.PnlMain.Controls.Add(this.LblHostName);
            this.PnlMain.Controls.Add(this.LblTitle);
            this.PnlMain.Location = new System.Drawing.Point(0, 0);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(772, 492);
            this.PnlMain.TabIndex = 28;
            // 
            // ckBADSL
            // 
            this.ckBADSL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckBADSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBADSL.Location = new System.Drawing.Point(403, 79);
            this.ckBADSL.Name = "ckBADSL";
            this.ckBADSL.Size = new System.Drawing.Size(342, 24);
            this.ckBADSL.TabIndex = 80;
            this.ckBADSL.Text = "Abilita il controllo connessione internet";
            this.ckBADSL.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.TxtRemCtrlAddrIP);
            this.panel1.Controls.Add(this.LblRemCtrlPortTCP);
            this.panel1.Controls.Add(this.TxtRemCtrlPortTCP);
            this.panel1.Controls.Add(this.LblRemCtrlAddrIP);
            this.panel1.Controls.Add(this.LblServerReceiver);
            this.panel1.Controls.Add(this.TxtCtrlPortTCP);
            this.panel1.Controls.Add(this.TxtCtrlUsername);
            this.panel1.Controls.Add(this.TxtCtrlPassword);
            this.panel1.Controls.Add(this.LblCtrlPassword);
            this.panel1.Controls.Add(this.LblCtrlUsername);
            this.panel1.Controls.Add(this.LblCtrlPortTCP);
            this.panel1.Location = new System.Drawing.Point(-1, 321);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 126);
            this.panel1.TabIndex = 79;
            // 
            // TxtRemCtrlAddrIP
            // 
            this.TxtRemCtrlAddrIP.Location = new System.Drawing.Point(158, 98);
            this.TxtRemCtrlAddrIP.MaxLength = 50;
            this.TxtRemCtrlAddrIP.Name = "TxtRemCtrlAddrIP";
            this.TxtRemCtrlAddrIP.Size = new System.Drawing.Size(187, 20);
            this.TxtRemCtrlAddrIP.TabIndex = 84;
            // 
            // LblRemCtrlPortTCP
            // 
            this.LblRemCtrlPortTCP.AutoSize = true;
            this.LblRemCtrlPortTCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRemCtrlPortTCP.Location = new System.Drawing.Point(406, 97);
            this.LblRemCtrlPortTCP.Name = "LblRemCtrlPortTCP";
            this.LblRemCtrlPortTCP.Size = new System.Drawing.Size(146, 17);
            this.LblRemCtrlPortTCP.TabIndex = 83;
            this.LblRemCtrlPortTCP.Text = "Porta TCP del Server:";
            // 
            // TxtRemCtrlPortTCP
            // 
            this.TxtRemCtrlPortTCP.Location = new System.Drawing.Point(559, 96);
            this.TxtRemCtrlPortTCP.MaxLength = 5;
            this.TxtRemCtrlPortTCP.Name = "TxtRemCtrlPortTCP";
            this.TxtRemCtrlPortTCP.Size = new System.Drawing.Size(187, 20);
            this.TxtRemCtrlPortTCP.TabIndex = 82;
            this.TxtRemCtrlPortTCP.Text = "5002";
            // 
            // LblRemCtrlAddrIP
            // 
            this.LblRemCtrlAddrIP.AutoSize = true;
            this.LblRemCtrlAddrIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRemCtrlAddrIP.Location = new System.Drawing.Point(5, 99);
            this.LblRemCtrlAddrIP.Name = "LblRemCtrlAddrIP";
            this.LblRemCtrlAddrIP.Size = new System.Drawing.Size(149, 17);
            this.LblRemCtrlAddrIP.TabIndex = 81;
            this.LblRemCtrlAddrIP.Text = "Indirizzo IP del Server:";
            // 
            // LblServerReceiver
            // 
            this.LblServerReceiver.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblServerReceiver.Location = new System.Drawing.Point(5, 9);
            this.LblServerReceiver.Name = "LblServerReceiver";
            this.LblServerReceiver.Size = new System.Drawing.Size(758, 26);
            this.LblServerReceiver.TabIndex = 80;
            this.LblServerReceiver.Text = "Se utilizzato, inserire i dati relativi alla comunicazione con il Server di ricezi" +
                "one segnalazioni Dalvidor";
            // 
            // TxtCtrlPortTCP
            // 
            this.TxtCtrlPortTCP.Location = new System.Drawing.Point(159, 34);
            this.TxtCtrlPortTCP.MaxLength = 5;
            this.TxtCtrlPortTCP.Name = "TxtCtrlPortTCP";
            this.TxtCtrlPortTCP.Size = new System.Drawing.Size(187, 20);
            this.TxtCtrlPortTCP.TabIndex = 79;
            this.TxtCtrlPortTCP.Text = "5001";
            // 
            // TxtCtrlUsername
            // 
            this.TxtCtrlUsername.Location = new System.Drawing.Point(158, 67);
            this.TxtCtrlUsername.MaxLength = 15;
            this.TxtCtrlUsername.Name = "TxtCtrlUsername";
            this.TxtCtrlUsername.Size = new System.Drawing.Size(187, 20);
            this.TxtCtrlUsername.TabIndex = 78;
            // 
            // TxtCtrlPassword
            // 
            this.TxtCtrlPassword.Location = new System.Drawing.Point(559, 66);
            this.TxtCtrlPassword.MaxLength = 15;
            this.TxtCtrlPassword.Name = "TxtCtrlPassword";
            this.TxtCtrlPassword.Size = new System.Drawing.Size(187, 20);
            this.TxtCtrlPassword.TabIndex = 77;
            // 
            // LblCtrlPassword
            // 
            this.LblCtrlPassword.AutoSize = true;
            this.LblCtrlPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCtrlPassword.Location = new System.Drawing.Point(406, 66);
            this.LblCtrlPassword.Name = "LblCtrlPassword";
            this.LblCtrlPassword.Size = new System.Drawing.Size(73, 17);
            this.LblCtrlPassword.TabIndex = 76;
            this.LblCtrlPassword.Text = "Password:";
            // 
            // LblCtrlUsername
            // 
            this.LblCtrlUsername.AutoSize = true;
            this.LblCtrlUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCtrlUsername.Location = new System.Drawing.Point(5, 67);
            this.LblCtrlUsername.Name = "LblCtrlUsername";
            this.LblCtrlUsername.Size = new System.Drawing.Size(77, 17);
            this.LblCtrlUsername.TabIndex = 75;
            this.LblCtrlUsername.Text = "Username:";
            // 
            // LblCtrlPortTCP
            // 
            this.LblCtrlPortTCP.AutoSize = true;
            this.LblCtrlPortTCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCtrlPortTCP.Location = new System.Drawing.Point(5, 35);
            this.LblCtrlPortTCP.Name = "LblCtrlPortTCP";
            this.LblCtrlPortTCP.Size = new System.Drawing.Size(77, 17);
            this.LblCtrlPortTCP.TabIndex = 74;
            this.LblCtrlPortTCP.Text = "Porta TCP:";
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(602, 453);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(143, 29);
            this.BtnExit.TabIndex = 78;
            this.BtnExit.Text = "Esci";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // BtnProgSpeech
            // 
            this.BtnProgSpeech.Location = new System.Drawing.Point(12, 453);
            this.BtnProgSpeech.Name = "BtnProgSpeech";
            this.BtnProgSpeech.Size = new System.Drawing.Size(110, 29);
            this.BtnProgSpeech.UseVisualStyleBackColor = true;
            this.BtnProgSpeech.Click += new System.EventHandler(this.BtnProgSpeech_Click);
            // 
            // BtnProgramma
            // 
            this.BtnProgramma.Location = new System.Drawing.Point(364, 453);
            this.BtnProgramma.Name = "BtnProgramma";
            this.BtnProgramma.Size = new System.Drawing.Size(143, 29);
            this.BtnProgramma.TabIndex = 77;
            this.BtnProgramma.Text = "Programma";
            this.BtnProgramma.UseVisualStyleBackColor = true;
            this.BtnProgramma.Click += new System.EventHandler(this.BtnProgramma_Click);
            // 
            // BtnLeggi
            // 
            this.BtnLeggi.Location = new System.Drawing.Point(133, 453);
            this.BtnLeggi.Name = "BtnLeggi";
            this.BtnLeggi.Size = new System.Drawing.Size(143, 29);
            this.BtnLeggi.TabIndex = 76;
            this.BtnLeggi.Text = "Leggi";
            this.BtnLeggi.UseVisualStyleBackColor = true;
            this.BtnLeggi.Click += new System.EventHandler(this.BtnLeggi_Click);
            // 
            // TxtPortUdpout
            // 
            this.TxtPortUdpout.Location = new System.Drawing.Point(558, 292);
            this.TxtPortUdpout.MaxLength = 5;
            this.TxtPortUdpout.Name = "TxtPortUdpout";
            this.TxtPortUdpout.Size = new System.Drawing.Size(187, 20);
            this.TxtPortUdpout.TabIndex = 75;
            this.TxtPortUdpout.Text = "5201";
            // 
            // TxtAddrIP
            // 
            this.TxtAddrIP.Location = new System.Drawing.Point(158, 110);
            this.TxtAddrIP.MaxLength = 15;
            this.TxtAddrIP.Name = "TxtAddrIP";
            this.TxtAddrIP.Size = new System.Drawing.Size(187, 20);
            this.TxtAddrIP.TabIndex = 74;
            this.TxtAddrIP.Text = "192.168.1.25";
            // 
            // TxtPort
            // 
            this.TxtPort.Location = new System.Drawing.Point(558, 111);
            this.TxtPort.MaxLength = 5;
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(187, 20);
            this.TxtPort.TabIndex = 73;
            this.TxtPort.Text = "80";
            // 
            // TxtGateway
            // 
            this.TxtGateway.Location = new System.Drawing.Point(558, 143);
            this.TxtGateway.MaxLength = 15;
            this.TxtGateway.Name = "TxtGateway";
            this.TxtGateway.Size = new System.Drawing.Size(187, 20);
            this.TxtGateway.TabIndex = 72;
            this.TxtGateway.Text = "192.168.1.1";
            // 
            // TxtSubnet
            // 
            this.TxtSubnet.Location = new System.Drawing.Point(158, 144);
            this.TxtSubnet.MaxLength = 15;
            this.TxtSubnet.Name = "TxtSubnet";
            this.TxtSubnet.Size = new System.Drawing.Size(187, 20);
            this.TxtSubnet.TabIndex = 71;
            this.TxtSubnet.Text = "255.255.255.0";
            // 
            // TxtDNSprimario
            // 
            this.TxtDNSprimario.Location = new System.Drawing.Point(158, 177);
            this.TxtDNSprimario.MaxLength = 15;
            this.TxtDNSprimario.Name = "TxtDNSprimario";
            this.TxtDNSprimario.Size = new System.Drawing.Size(187, 20);
            this.TxtDNSprimario.TabIndex = 70;
            this.TxtDNSprimario.Text = "192.168.1.1";
            // 
            // TxtDNSsecondario
            // 
            this.TxtDNSsecondario.Location = new System.Drawing.Point(558, 175);
            this.TxtDNSsecondario.MaxLength = 15;
            this.TxtDNSsecondario.Name = "TxtDNSsecondario";
            this.TxtDNSsecondario.Size = new System.Drawing.Size(187, 20);
            this.TxtDNSsecondario.TabIndex = 69;
            this.TxtDNSsecondario.Text = "0.0.0.0";
            // 
            // TxtPortTCP
            // 
            this.TxtPortTCP.Location = new System.Drawing.Point(158, 259);
            this.TxtPortTCP.MaxLength = 5;
            this.TxtPortTCP.Name = "TxtPortTCP";
            this.TxtPortTCP.Size = new System.Drawing.Size(187, 20);
            this.TxtPortTCP.TabIndex = 68;
            this.TxtPortTCP.Text = "5000";
            // 
            // TxtPortUdpin
            // 
            this.TxtPortUdpin.Location = new System.Drawing.Point(157, 291);
            this.TxtPortUdpin.MaxLength = 5;
            this.TxtPortUdpin.Name = "TxtPortUdpin";
            this.TxtPortUdpin.Size = new System.Drawing.Size(187, 20);
            this.TxtPortUdpin.TabIndex = 67;
            this.TxtPortUdpin.Text = "5200";
            // 
            // TxtHostName
            // 
            this.TxtHostName.Location = new System.Drawing.Point(158, 51);
            this.TxtHostName.MaxLength = 15;
            this.TxtHostName.Name = "TxtHostName";
            this.TxtHostName.Size = new System.Drawing.Size(187, 20);
            this.TxtHostName.TabIndex = 66;
            this.TxtHostName.Text = "AMICAWEB";
            // 
            // LblPortUdpout
            // 
            this.LblPortUdpout.AutoSize = true;
            this.LblPortUdpout.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPortUdpout.Location = new System.Drawing.Point(405, 293);
            this.LblPortUdpout.Name = "LblPortUdpout";
            this.LblPortUdpout.Size = new System.Drawing.Size(113, 17);
            this.LblPortUdpout.TabIndex = 65;
            this.LblPortUdpout.Text = "Porta UDP (out):";
            // 
            // LblPortUdpin
            // 
            this.LblPortUdpin.AutoSize = true;
            this.LblPortUdpin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPortUdpin.Location = new System.Drawing.Point(3, 292);
            this.LblPortUdpin.Name = "LblPortUdpin";
            this.LblPortUdpin.Size = new System.Drawing.Size(104, 17);
            this.LblPortUdpin.TabIndex = 64;
            this.LblPortUdpin.Text = "Porta UDP (in):";
            // 
            // LblPortTCP
            // 
            this.LblPortTCP.AutoSize = true;
            this.LblPortTCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPortTCP.Location = new System.Drawing.Point(4, 260);
            this.LblPortTCP.Name = "LblPortTCP";
            this.LblPortTCP.Size = new System.Drawing.Size(77, 17);
            this.LblPortTCP.TabIndex = 63;
            this.LblPortTCP.Text = "Porta TCP:";
            // 
            // LblTitle2
            // 
            this.LblTitle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitle2.Location = new System.Drawing.Point(4, 213);
            this.LblTitle2.Name = "LblTitle2";
            this.LblTitle2.Size = new System.Drawing.Size(758, 45);
            this.LblTitle2.TabIndex = 62;
            this.LblTitle2.Text = "E\' consigliabile non modificare questi parametri se non strettamente necessario " +
                "(nel caso in cui tali porte sono utilizzate da altri dispositivi presenti sulla r" +
                "ete)";
            // 
            // LblDNSsecondario
            // 
            this.LblDNSsecondario.AutoSize = true;
            this.LblDNSsecondario.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDNSsecondario.Location = new System.Drawing.Point(404, 176);
            this.LblDNSsecondario.Name = "LblDNSsecondario";
            this.LblDNSsecondario.Size = new System.Drawing.Size(117, 17);
            this.LblDNSsecondario.TabIndex = 61;
            this.LblDNSsecondario.Text = "DNS Secondario:";
            // 
            // LblDNSprimario
            // 
            this.LblDNSprimario.AutoSize = true;
            this.LblDNSprimario.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDNSprimario.Location = new System.Drawing.Point(4, 178);
            this.LblDNSprimario.Name = "LblDNSprimario";
            this.LblDNSprimario.Size = new System.Drawing.Size(97, 17);
            this.LblDNSprimario.TabIndex = 60;
            this.LblDNSprimario.Text = "DNS Primario:";
            // 
            // LblSubnet
            // 
            this.LblSubnet.AutoSize = true;
            this.LblSubnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSubnet.Location = new System.Drawing.Point(4, 145);
            this.LblSubnet.Name = "LblSubnet";
            this.LblSubnet.Size = new System.Drawing.Size(94, 17);
            this.LblSubnet.TabIndex = 59;
            this.LblSubnet.Text = "Subnet Mask:";
            // 
            // LblGateway
            // 
            this.LblGateway.AutoSize = true;
            this.LblGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGateway.Location = new System.Drawing.Point(404, 144);
            this.LblGateway.Name = "LblGateway";
            this.LblGateway.Size = new System.Drawing.Size(67, 17);
            this.LblGateway.TabIndex = 58;
            this.LblGateway.Text = "Gateway:";
            // 
            // LblPort
            // 
            this.LblPort.AutoSize = true;
            this.LblPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPort.Location = new System.Drawing.Point(404, 114);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(46, 17);
            this.LblPort.TabIndex = 57;
            this.LblPort.Text = "Porta:";
            // 
            // ckBDHCP
            // 
            this.ckBDHCP.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckBDHCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckBDHCP.Location = new System.Drawing.Point(3, 79);
            this.ckBDHCP.Name = "ckBDHCP";
            this.ckBDHCP.Size = new System.Drawing.Size(168, 24);
            this.ckBDHCP.TabIndex = 56;
            this.ckBDHCP.Text = "Abilita il DHCP";
            this.ckBDHCP.UseVisualStyleBackColor = false;
            this.ckBDHCP.CheckedChanged += new System.EventHandler(this.ckBDHCP_CheckedChanged);
            // 
            // LblAddrIP
            // 
            this.LblAddrIP.AutoSize = true;
            this.LblAddrIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAddrIP.Location = new System.Drawing.Point(4, 111);
            this.LblAddrIP.Name = "LblAddrIP";
            this.LblAddrIP.Size = new System.Drawing.Size(80, 17);
            this.LblAddrIP.TabIndex = 55;
            this.LblAddrIP.Text = "Indirizzo IP:";
            // 
            // LblHostName
            // 
            this.LblHostName.AutoSize = true;
            this.LblHostName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHostName.Location = new System.Drawing.Point(4, 53);
            this.LblHostName.Name = "LblHostName";
            this.LblHostName.Size = new System.Drawing.Size(82, 17);
            this.LblHostName.TabIndex = 54;
            this.LblHostName.Text = "Host Name:";
            // 
            // LblTitle
            // 
            this.LblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitle.Location = new System.Drawing.Point(3, 9);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(759, 66);
            this.LblTitle.TabIndex = 53;
            this.LblTitle.Text = "Modificare le seguenti impostazioni per configurare l\'accesso del dispositivo sul" +
                "la propria rete LAN ed in internet:";
            // 
            // frmProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(779, 526);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.StatusStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProgram";
            this.Text = "Programmatore AmicaWEB";
            this.Load += new System.EventHandler(this.frmProgram_Load);
            this.Activated += new System.EventHandler(this.frmProgram_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProgram_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgram_FormClosing);
            this.StatusStripMain.ResumeLayout(false);
            this.StatusStripMain.PerformLayout();
            this.PnlMain.ResumeLayout(false);
            this.PnlMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort CommPort;
        private System.Windows.Forms.StatusStrip StatusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelDescrizione;
        private System.Windows.Forms.ToolStripProgressBar StatusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelSeparator;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelDevice;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelPort;
        private System.Windows.Forms.Panel PnlMain;
        private System.Windows.Forms.Button BtnLeggi;
        private System.Windows.Forms.TextBox TxtPortUdpout;
        private System.Windows.Forms.TextBox TxtAddrIP;
        private System.Windows.Forms.TextBox TxtPort;
        private System.Windows.Forms.TextBox TxtGateway;
        private System.Windows.Forms.TextBox TxtSubnet;
        private System.Windows.Forms.TextBox TxtDNSprimario;
        private System.Windows.Forms.TextBox TxtDNSsecondario;
        private System.Windows.Forms.TextBox TxtPortTCP;
        private System.Windows.Forms.TextBox TxtPortUdpin;
        private System.Windows.Forms.TextBox TxtHostName;
        private System.Windows.Forms.Label LblPortUdpout;
        private System.Windows.Forms.Label LblPortUdpin;
        private System.Windows.Forms.Label LblPortTCP;
        private System.Windows.Forms.Label LblTitle2;
        private System.Windows.Forms.Label LblDNSsecondario;
        private System.Windows.Forms.Label LblDNSprimario;
        private System.Windows.Forms.Label LblSubnet;
        private System.Windows.Forms.Label LblGateway;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.CheckBox ckBDHCP;
        private System.Windows.Forms.Label LblAddrIP;
        private System.Windows.Forms.Label LblHostName;
        private System.Windows.Forms.Label LblTitle;
        private System.Windows.Forms.Button BtnExit;
        private System.Windows.Forms.Button BtnProgSpeech;
        private System.Windows.Forms.Button BtnProgramma;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox TxtCtrlPortTCP;
        private System.Windows.Forms.TextBox TxtCtrlUsername;
        private System.Windows.Forms.TextBox TxtCtrlPassword;
        private System.Windows.Forms.Label LblCtrlPassword;
        private System.Windows.Forms.Label LblCtrlUsername;
        private System.Windows.Forms.Label LblCtrlPortTCP;
        private System.Windows.Forms.Label LblServerReceiver;
        private System.Windows.Forms.TextBox TxtRemCtrlAddrIP;
        private System.Windows.Forms.Label LblRemCtrlPortTCP;
        private System.Windows.Forms.TextBox TxtRemCtrlPortTCP;
        private System.Windows.Forms.Label LblRemCtrlAddrIP;
        private System.Windows.Forms.CheckBox ckBADSL;
    }
}
