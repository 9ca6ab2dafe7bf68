/*
 * Edits a device's network and server settings, reads them from and writes them to the device over
 * a serial port, and uploads speech message files. The text boxes and the DataProgramming object
 * dp are kept in step by LoadDataProgramming and SaveDataProgramming, with IP addresses converted
 * between dotted text and a packed uint. Each button handler prepares programmer.Buffer and starts
 * one background thread on a Programmer method, and the tr field holds that thread so new
 * operations and form closing are refused while it runs. The Programmer reports its result through
 * OnProgramming, whose handler re-enables the form, marshals UI updates with Invoke and sends the
 * outcome to message boxes or to messageForm. Visible texts come from the selection form through
 * GetLabel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text;
using ProgJalsavo;

namespace Embedded_Prog_AmicaWEB
{
    public partial class frmProgram : Form, IProgrammerForm
    {
        /// <summary>
        /// Owner form that opened this one: it supplies the serial port name, buffer sizes,
        /// localized labels and the application start folder, and it is made visible again when
        /// this form closes.
        /// </summary>
        private frmSelect FrmSelect;
        /// <summary>
        /// dp holds the settings shown in the text boxes and sent to the device; dp_backup receives
        /// a copy of the initial dp at load time.
        /// </summary>
        private DataProgramming dp, dp_backup;

        /// <summary>
        /// Created in frmProgram_Load with this form, so any call before Load has run would find it
        /// null.
        /// </summary>
        Programmer programmer;

        /// <summary>
        /// Chooses where speech results go: when false, the result is passed to messageForm; when
        /// true, it is shown in a message box on this form. BtnProgSpeech_Click sets it to false
        /// before opening the dialog.
        /// </summary>
        bool bProgramMessage = false;

        /// <summary>
        /// Dialog opened by BtnProgSpeech_Click; the result handler checks IsDisposed before
        /// calling it, because the dialog is disposed as soon as ShowDialog returns.
        /// </summary>
        MessageForm messageForm;

        /// <summary>
        /// Worker thread of the current device operation; while IsAlive is true, the buttons return
        /// at once and FormClosing cancels the close.
        /// </summary>
        System.Threading.Thread tr;

        /// <summary>
        /// Buffer sizes are read from the selection form on every access, so they follow its
        /// current values rather than a copy taken at load.
        /// </summary>
        public int BufferRx
        {
            get
            {
                return FrmSelect.BufferRx;
            }
        }

        public int BufferTx
        {
            get
            {
                return FrmSelect.BufferTx;
            }
        }

        /// <summary>
        /// Name of the port in use, which frmProgram_Load copies from the selection form's
        /// PortaSeriale.
        /// </summary>
        public string CommPortName
        {
            get
            {
                return CommPort.PortName;
            }
        }

        /// <summary>
        /// Exposes the same dp instance, not a copy, so changes made through it show up in this
        /// form.
        /// </summary>
        public DataProgramming dataProgramming
        {
            get { return dp; }
        }

        public string GetLabel(string key)
        {
            return FrmSelect.GetLabel(key);
        }

        /// <summary>
        /// Shows the device name and version the Programmer reports, e.g. "X ver. 2"; the label
        /// becomes visible the first time, and a DeviceError result hides and clears it again.
        /// </summary>
        public void SetDevice()
        {
            if (!StatusLabelDevice.Visible)
            {
                StatusLabelDevice.Visible = true;
            }
            StatusLabelDevice.Text = string.Format("{0} ver. {1}", programmer.Device, programmer.Version);
        }

        /// <summary>
        /// The selection form must be stored before InitializeComponent, because event handlers
        /// wired there use FrmSelect.
        /// </summary>
        public frmProgram(frmSelect frmselect)
        {
            FrmSelect = frmselect;
            InitializeComponent();
        }

        /// <summary>
        /// Turning the main panel back on re-enables every input and button inside it at once; the
        /// port label is enabled separately because it sits in the status strip, outside the panel.
        /// </summary>
        private void EnableMainForm()
        {
            PnlMain.Enabled = true;
            StatusLabelPort.Enabled = true;

            this.Cursor = Cursors.Default;
        }

        private void DisableMainForm()
        {
            PnlMain.Enabled = false;
            StatusLabelPort.Enabled = false;

            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Replaces the designer's Italian texts with localized ones. The label beside TxtPort
        /// takes key LblRs232, while key LblPort is used for the status-bar port text.
        /// </summary>
        private void SetLanguageSettings()
        {
            LblTitle.Text = GetLabel("LblTitle");
            LblTitle2.Text = GetLabel("LblTitle2");
            LblHostName.Text = GetLabel("LblHostName");
            LblAddrIP.Text = GetLabel("LblAddrIP");
            LblPort.Text = GetLabel("LblRs232");
            LblSubnet.Text = GetLabel("LblSubnet");
            LblGateway.Text = GetLabel("LblGateway");
            LblDNSprimario.Text = GetLabel("LblDNSprimario");
            LblDNSsecondario.Text = GetLabel("LblDNSsecondario");
            LblPortTCP.Text = GetLabel("LblPortTCP");
            LblPortUdpin.Text = GetLabel("LblPortUdpin");
            LblPortUdpout.Text = GetLabel("LblPortUdpout");
            ckBDHCP.Text = GetLabel("ckBDHCP");
            BtnLeggi.Text = GetLabel("BtnLeggi");
            BtnProgramma.Text = GetLabel("BtnProgramma");
            BtnExit.Text = GetLabel("BtnExit");
            BtnProgSpeech.Text = GetLabel("MnuProgSpeech");

            // Shows the port name after its localized caption, e.g. " Porta COM3"; PortName must
            // already be set by frmProgram_Load for this to be current.
            StatusLabelPort.Text = string.Format(" {0} {1}", GetLabel("LblPort"), CommPort.PortName);
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Order matters here: the port name is set before the Programmer is created, the labels
        /// need FrmSelect, and dp must exist before LoadDataProgramming fills the boxes.
        /// </summary>
        private void frmProgram_Load(object sender, EventArgs e)
        {
            StatusLabelDescrizione.Visible = false;
            StatusProgressBar.Visible = false;
            StatusLabelSeparator.Text = "";
            StatusLabelSeparator.Visible = true;

            CommPort.PortName = FrmSelect.PortaSeriale;

            programmer = new Programmer(this);
            programmer.OnProgramming += new ProgEventHandler(programmer_OnProgramming);

            Text = GetLabel("TitleProgrammer");

            SetLanguageSettings();

            dp = new DataProgramming();
            dp_backup = new DataProgramming();
            // Keeps a copy of the default settings as they were before any read or edit.
            dp_backup.CopyFrom(dp);
            // Overwrites the designer's default text box values with the values of a new
            // DataProgramming.
            LoadDataProgramming();
        }

        private string HTTPPrintIP(uint ip)
        {
            string strIP;
            byte offset_B;

            offset_B = (byte)ip;
            strIP = offset_B.ToString() + ".";

            offset_B = (byte)(ip >> 8);
            strIP += offset_B.ToString() + ".";

            offset_B = (byte)(ip >> 16);
            strIP += offset_B.ToString() + ".";

            offset_B = (byte)(ip >> 24);
            strIP += offset_B.ToString();
            return strIP;
        }

        private uint HTTPIPtoUint32(string ip)
        {
            string[] iplist = ip.Split('.');
            uint res = 0;
            bool error = false;

            // Exactly four parts are required, so "192.168.1" and "1.2.3.4.5" both fail.
            if(iplist.Length == 4)
            {                
                for (int x = 0; x < 4; ++x)
                {
                    try
                    {
                        // byte.Parse throws on empty text, non-digits or values above 255, which
                        // ends the loop as an error.
                        res += (uint)byte.Parse(iplist[x]) << (x * 8);
                    }
                    catch
                    {
                        error = true;
                        break;
                    }
                }                
            }
            else
            {
                error = true;
            }
            
            if(error)
            {
                res = 0;
            }
            
            return res;
        }

        /// <summary>
        /// Copies dp into the controls; setting ckBDHCP.Checked to a new value also runs
        /// ckBDHCP_CheckedChanged, which enables or disables the address boxes to match.
        /// </summary>
        private void LoadDataProgramming()
        {
            TxtHostName.Text = dp.NetBIOSName;
            TxtAddrIP.Text = HTTPPrintIP(dp.MyIPAddr);
            TxtPort.Text = dp.MyIPPort.ToString();
            TxtSubnet.Text = HTTPPrintIP(dp.MyMask);
            TxtGateway.Text = HTTPPrintIP(dp.MyGateway);
            TxtDNSprimario.Text = HTTPPrintIP(dp.PrimaryDNSServer);
            TxtDNSsecondario.Text = HTTPPrintIP(dp.SecondaryDNSServer);
            TxtPortTCP.Text = dp.MyTCPPort.ToString();
            TxtPortUdpin.Text = dp.MyUDPiPort.ToString();
            TxtPortUdpout.Text = dp.MyUDPoPort.ToString();
            ckBDHCP.Checked = dp.bIsDHCPEnabled;
            ckBADSL.Checked = dp.bIsADSLDectEnabled;            

            TxtCtrlPortTCP.Text = dp.ctrlTCPPort.ToString();
            TxtCtrlUsername.Text = dp.ctrlUsername;
            TxtCtrlPassword.Text = dp.ctrlPassword;
            TxtRemCtrlAddrIP.Text = dp.ctrlRemAddress;
            TxtRemCtrlPortTCP.Text = dp.ctrlRemTCPPort.ToString();
        }

        /// <summary>
        /// Returns true when any field is invalid, not when the save succeeds. All values are
        /// parsed into a temporary object, and dp is updated only when every check passes, so a
        /// failed save leaves dp unchanged.
        /// </summary>
        private bool SaveDataProgramming()
        {             
            DataProgramming temp = new DataProgramming();
            bool error = false;
            
            temp.NetBIOSName = TxtHostName.Text;

            temp.MyIPAddr = HTTPIPtoUint32(TxtAddrIP.Text);
            // The device address is the only address field where 0 counts as an error; mask,
            // gateway and DNS values are stored even when they fail to parse and become 0.
            if (temp.MyIPAddr == 0)
            {
                error = true;
            }                               

            try
            {
                // ushort.Parse throws on empty text, non-digits or numbers above 65535, and the
                // catch turns each of these into an error.
                temp.MyIPPort = ushort.Parse(TxtPort.Text);
                // Ports below 80 are rejected, so "79" fails and "80" passes.
                if (temp.MyIPPort < 80 || temp.MyIPPort > ushort.MaxValue)
                {                    
                    error = true;
                }
            }
            catch
            {
                error = true;
            }            

            temp.MyMask = HTTPIPtoUint32(TxtSubnet.Text);
            temp.MyGateway = HTTPIPtoUint32(TxtGateway.Text);
            temp.PrimaryDNSServer = HTTPIPtoUint32(TxtDNSprimario.Text);
            temp.SecondaryDNSServer = HTTPIPtoUint32(TxtDNSsecondario.Text);

            try
            {
                temp.MyTCPPort = ushort.Parse(TxtPortTCP.Text);
                if (temp.MyTCPPort < 80 || temp.MyTCPPort > ushort.MaxValue)
                {
                    error = true;
                }
            }
            catch
            {
                error = true;
            }           

            try
            {
                // The incoming UDP port is only parsed, so any value from 0 to 65535 is accepted.
                temp.MyUDPiPort = ushort.Parse(TxtPortUdpin.Text);                
            }
            catch
            {
                error = true;
            }                       

            try
            {
                temp.MyUDPoPort = ushort.Parse(TxtPortUdpout.Text);
                if (temp.MyUDPoPort < 80 || temp.MyUDPoPort > ushort.MaxValue)
                {
                    error = true;
                }
            }
            catch
            {
                error = true;
            }
            // Checkbox values are copied as they are, with no validation.
            temp.bIsADSLDectEnabled = ckBADSL.Checked;
            temp.bIsDHCPEnabled = ckBDHCP.Checked;           
            try
            {
                temp.ctrlTCPPort = ushort.Parse(TxtCtrlPortTCP.Text);
                if (temp.ctrlTCPPort < 80 || temp.ctrlTCPPort > ushort.MaxValue)
                {
                    error = true;
                }
            }
            catch
            {
                error = true;
            }

            // Username, password and remote address are stored as entered; the text boxes limit
            // their length to 15, 15 and 50 characters.
            temp.ctrlUsername = TxtCtrlUsername.Text;
            temp.ctrlPassword = TxtCtrlPassword.Text;
            temp.ctrlRemAddress = TxtRemCtrlAddrIP.Text;
            try
            {
                temp.ctrlRemTCPPort = ushort.Parse(TxtRemCtrlPortTCP.Text);
                if (temp.ctrlRemTCPPort < 80 || temp.ctrlRemTCPPort > ushort.MaxValue)
                {
                    error = true;
                }
            }
            catch
            {
                error = true;
            }

            if(!error)
            {
                // Copies the validated values into the existing dp, so references to dp held
                // elsewhere see the new settings.
                dp.CopyFrom(temp);                
            }
            return error;
        }

        delegate void DelegateProgrammingParameter(DataProgramming dp);

        /// <summary>
        /// Its parameter is not used: the fields are refilled from the dp field, which in the
        /// reading path is the same object passed in.
        /// </summary>
        private void SetFields(DataProgramming dp)
        {
            LoadDataProgramming();
        }

        private void CheckDataProgrammingChange()
        {
        }

        private void CheckDataProgrammingChangeAfterReading()
        {
            CheckDataProgrammingChange();
        }

        /// <summary>
        /// Chooses the speech file by language index, with 3 and 4 and any unknown index mapped to
        /// files as listed below, e.g. index 1 gives "&lt;start
        /// folder&gt;\Lang\Speech\MessaggiTotali_eng.bin".
        /// </summary>
        public void ProgramMessage(int Language)
        {
            string filename = string.Format("{0}\\Lang\\Speech\\",FrmSelect.ApplicationStartup);                                                
            byte[] audio_buffer;
            
            switch (Language)
            {
                case 0: //italiano
                    filename += "MessaggiTotali_ita.bin";
                    break;
                
                case 1: //inglese
                    filename += "MessaggiTotali_eng.bin";
                    break;

                case 2: //francese
                    filename += "MessaggiTotali_fra.bin";
                    break;

                case 3: //spagnolo
                    filename += "MessaggiTotali_esp.bin";
                    break;

                case 4: //spagnolo
                    filename += "MessaggiTotali_esp.bin";
                    break;

                default: //default italiano
                    filename += "MessaggiTotali_ita.bin";
                    break;
            }

            // A missing file is reported to messageForm and the method returns before the form is
            // disabled or a thread is started.
            if (!File.Exists(filename))
            {                
                messageForm.FileError_Programming();
                return;
            }
            
            audio_buffer = LoadAudioFile(filename);

            StatusLabelDescrizione.Text = "";
            StatusLabelDescrizione.Width = 300;
            StatusLabelDescrizione.Visible = true;

            DisableMainForm();
            // The whole file is handed to the Programmer before its thread starts, so
            // MessageProgramming reads a complete buffer.
            programmer.Buffer = audio_buffer;
            tr = new System.Threading.Thread(programmer.MessageProgramming);
            tr.Start();
        }

        /// <summary>
        /// Starts a language check on the device in the background; the result comes back through
        /// OnProgramming as a LanguageVerify event.
        /// </summary>
        public void VerifyMessageLanguage()
        {
            StatusLabelDescrizione.Text = "";
            StatusLabelDescrizione.Width = 300;
            StatusLabelDescrizione.Visible = true;

            DisableMainForm();
            tr = new System.Threading.Thread(programmer.FullVerifyLanguage);
            tr.Start();
        }

        /// <summary>
        /// Reads the whole file into one array sized from the file length; reading the file once
        /// into memory means it must fit in a single byte array.
        /// </summary>
        private byte[] LoadAudioFile(string strFileName)
        {            
            FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);

            byte[] buffer = new byte[fs.Length];
            r.Read(buffer, 0, buffer.Length);

            r.Close();
            fs.Close();

            return buffer;
        }

        /// <summary>
        /// Runs when the Programmer finishes an operation; UI changes go through Invoke so they run
        /// on the form's thread. The form is re-enabled first, whatever the result.
        /// </summary>
        void programmer_OnProgramming(object sender, ProgEventArgs e)
        {
            this.Invoke(new DelegateVoidParameter(EnableMainForm));

            if (e.TypeResult == TYPE_RESULT.Ok)
            {
                switch (e.TypeEvent)
                {
                    case TYPE_EVENT.Reading:
                        // After a successful read the Programmer's buffer holds the device data,
                        // which replaces the contents of dp before the text boxes are refilled.
                        byte[] buffer = programmer.Buffer;
                        
                        dp.Deserialize(buffer);

                        this.Invoke(new DelegateProgrammingParameter(SetFields), dp);
                        this.Invoke(new DelegateVoidParameter(CheckDataProgrammingChangeAfterReading));

                        // Shown before the progress bar and status text are hidden, so they stay
                        // on screen until the user closes the message.
                        MessageBox.Show(GetLabel("MsgLoadOk"));

                        this.Invoke(new DelegateBoolParameter(SetVisible), false);
                        this.Invoke(new DelegateBoolParameter(SetTextVisible), false);
                        
                        return;

                    case TYPE_EVENT.Programming:
                        MessageBox.Show(GetLabel("MsgProgOk"));

                        this.Invoke(new DelegateBoolParameter(SetVisible), false);
                        this.Invoke(new DelegateBoolParameter(SetTextVisible), false);
                        
                        return;

                    // In the speech dialog case, the dialog is told the upload ended only if it
                    // has not been disposed yet.
                    case TYPE_EVENT.MessageProgramming:
                        
                        this.Invoke(new DelegateBoolParameter(SetVisible), false);
                        if (bProgramMessage)
                        {
                            MessageBox.Show(GetLabel("MsgProgOk"));
                        }
                        else
                        {
                            if (!messageForm.IsDisposed)
                            {
                                this.Invoke(new DelegateVoidParameter(messageForm.End_Programming));
                            }
                        }

                        this.Invoke(new DelegateBoolParameter(SetTextVisible), false);
                        return;

                    case TYPE_EVENT.LanguageVerify:
                        
                        this.Invoke(new DelegateBoolParameter(SetVisible), false);

                        if (!messageForm.IsDisposed)
                        {
                            // The verification reply is read as ASCII text and passed to the
                            // dialog.
                            string verify = Encoding.ASCII.GetString(programmer.Buffer);

                            this.Invoke(new DelegateStringParameter(messageForm.End_Verify), verify);                            
                        }

                        this.Invoke(new DelegateBoolParameter(SetTextVisible), false);
                        return;
                }
                // Reached only for a successful result whose event type matches no case above.
                return;
            }

            switch (e.TypeResult)
            {
                // A device error hides the device label, so SetDevice must run again to show it.
                case TYPE_RESULT.DeviceError:
                    this.Invoke(new DelegateVoidParameter(delegate
                    {
                        StatusLabelDevice.Text = "";
                        StatusLabelDevice.Visible = false;
                    }));
                    MessageBox.Show(GetLabel("MsgWarnDevice"), GetLabel("MsgWarning"));

                    // For speech operations started from the dialog, the dialog is also told to
                    // cancel.
                    if (e.TypeEvent == TYPE_EVENT.LanguageVerify || e.TypeEvent == TYPE_EVENT.MessageProgramming)
                    {
                        if (!bProgramMessage)
                        {
                            if (!messageForm.IsDisposed)
                            {
                                this.Invoke(new DelegateVoidParameter(messageForm.Cancel_Programming));
                            }
                        }
                    }
                    this.Invoke(new DelegateBoolParameter(SetVisible), false);
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), false);
                    return;
     
                case TYPE_RESULT.PortError:
                    
                    // The status text is set here but hidden again at the end of this case.
                    this.Invoke(new DelegateStringParameter(SetText), GetLabel("LblPortErr"));
                    if (e.TypeEvent == TYPE_EVENT.MessageProgramming || e.TypeEvent == TYPE_EVENT.LanguageVerify)
                    {
                        if (bProgramMessage)
                        {
                            string msg = GetLabel("MsgPortErr");
                            string caption = GetLabel("MsgCapPortErr");
                            MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (!messageForm.IsDisposed)
                            {
                                this.Invoke(new DelegateVoidParameter(messageForm.PortError_Programming));

                                // After a failed verification the dialog's programming action is
                                // also disabled.
                                if (e.TypeEvent == TYPE_EVENT.LanguageVerify)
                                {
                                    this.Invoke(new DelegateVoidParameter(messageForm.DisableProgam));
                                }                                
                            }
                        }
                    }
                    else
                    {
                        string msg = GetLabel("MsgPortErr");
                        MessageBox.Show(msg, GetLabel("MsgCapPortErr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    this.Invoke(new DelegateBoolParameter(SetVisible), false);
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), false);                    
                    return;

                case TYPE_RESULT.TimeoutError:
                    this.Invoke(new DelegateStringParameter(SetText), GetLabel("LblTimeErr"));
                    if (e.TypeEvent == TYPE_EVENT.MessageProgramming || e.TypeEvent == TYPE_EVENT.LanguageVerify)
                    {
                        if (bProgramMessage)
                        {
                            string msg = GetLabel("MsgTimeErr");
                            string caption = GetLabel("MsgCapTimeErr");
                            MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (!messageForm.IsDisposed)
                            {
                                this.Invoke(new DelegateVoidParameter(messageForm.TimeoutError_Programming));

                                if (e.TypeEvent == TYPE_EVENT.LanguageVerify)
                                {
                                    this.Invoke(new DelegateVoidParameter(messageForm.DisableProgam));
                                }                                
                            }
                        }
                    }
                    else
                    {
                        string msg = GetLabel("MsgTimeErr");
                        MessageBox.Show(msg, GetLabel("MsgCapTimeErr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    this.Invoke(new DelegateBoolParameter(SetVisible), false);
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), false);                   
                    return;
                
                // Any other failed result is reported according to the operation that produced it.
                default:
                    switch (e.TypeEvent)
                    {
                        case TYPE_EVENT.Programming:
                            this.Invoke(new DelegateStringParameter(SetText), GetLabel("LblProgErr"));
                            MessageBox.Show(GetLabel("MsgProgErr"));
                            break;

                        case TYPE_EVENT.Reading:
                            this.Invoke(new DelegateStringParameter(SetText), GetLabel("LblLoadErr"));
                            MessageBox.Show(GetLabel("MsgLoadErr"));
                            break;

                        case TYPE_EVENT.MessageProgramming:
                            this.Invoke(new DelegateStringParameter(SetText), GetLabel("LblPrgSpeechErr"));
                            if (bProgramMessage)
                            {
                                MessageBox.Show(GetLabel("MsgPrgSpeechErr"));
                            }
                            else
                            {
                                if (!messageForm.IsDisposed)
                                {
                                    this.Invoke(new DelegateVoidParameter(messageForm.Error_Programming));
                                }
                            }
                            break;

                        case TYPE_EVENT.LanguageVerify:
                            this.Invoke(new DelegateStringParameter(SetText), GetLabel("LblVerSpeechErr"));

                            if (!messageForm.IsDisposed)
                            {
                                this.Invoke(new DelegateVoidParameter(messageForm.Error_Verify));
                                this.Invoke(new DelegateVoidParameter(messageForm.DisableProgam));
                            }
                            break;
                    }

                    this.Invoke(new DelegateBoolParameter(SetVisible), false);
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), false);                   
                    return;
            }
        }

        /// <summary>
        /// These public methods let the Programmer update the status bar; a caller on another
        /// thread needs to marshal them to the form's thread.
        /// </summary>
        public void SetText(string text)
        {
            StatusLabelDescrizione.Text = text;
        }

        public void AddText(string text)
        {
            StatusLabelDescrizione.Text += text;
        }

        public void SetTextVisible(bool visible)
        {
            StatusLabelDescrizione.Visible = visible;
        }

        public void SetVisible(bool visible)
        {
            StatusProgressBar.Visible = visible;
        }

        public void SetMaxValue(int max_value)
        {
            StatusProgressBar.Maximum = max_value;
        }

        /// <summary>
        /// Callers must keep the value within the Maximum set by SetMaxValue, since ProgressBar
        /// rejects values beyond Maximum.
        /// </summary>
        public void IncValue()
        {
            StatusProgressBar.Value ++;
        }

        public void SetValue(int value)
        {
            StatusProgressBar.Value = value;
        }

        /// <summary>
        /// Gives the Programmer the port object created by the designer, with its name taken from
        /// the selection form and 115200 baud.
        /// </summary>
        public SerialPort SerialPort
        {
            get
            {
                return CommPort;
            }
        }

        /// <summary>
        /// Refuses to close while a worker thread is running, so the form stays open until the
        /// operation reports its result.
        /// </summary>
        private void frmProgram_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                {
                    e.Cancel = true;
                }
            }
        }

        private void StatusLabelPort_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                {

                }
            }
        }

        /// <summary>
        /// Brings the selection form back when this form closes.
        /// </summary>
        private void frmProgram_FormClosed(object sender, FormClosedEventArgs e)
        {
            FrmSelect.Visible = true;
        }

        /// <summary>
        /// With DHCP on, the static address, port, mask, gateway and DNS boxes are disabled; their
        /// values are still read and checked by SaveDataProgramming.
        /// </summary>
        private void ckBDHCP_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if(chk.Checked)
            {
                TxtAddrIP.Enabled = false;
                TxtPort.Enabled = false;
                TxtSubnet.Enabled = false;
                TxtGateway.Enabled = false;
                TxtDNSprimario.Enabled = false;
                TxtDNSsecondario.Enabled = false;
            }
            else
            {
                TxtAddrIP.Enabled = true;
                TxtPort.Enabled = true;
                TxtSubnet.Enabled = true;
                TxtGateway.Enabled = true;
                TxtDNSprimario.Enabled = true;
                TxtDNSsecondario.Enabled = true;
            }
        }

        /// <summary>
        /// Refuses to start while another operation runs, and also when the system lists no serial
        /// ports at all.
        /// </summary>
        private void BtnLeggi_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                {
                    return;
                }
            }

            if(SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show(GetLabel("MsgComSetNothing"), GetLabel("MsgWarning"));
                return;
            }               

            DialogResult res = MessageBox.Show(GetLabel("MsgLoad"), GetLabel("BtnLeggi"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if(res == DialogResult.No)
            {
                return;
            }
            
            // The status label is cleared and widened before the worker starts, so the
            // Programmer's SetText calls appear in it.
            StatusLabelDescrizione.Text = "";
            StatusLabelDescrizione.Width = 170;
            StatusLabelDescrizione.Visible = true;
            
            DisableMainForm();
            // The current settings are serialized into the Programmer's buffer before the reading
            // thread starts.
            byte[] b = dp.Serialize();
            programmer.Buffer = b;
            tr = new System.Threading.Thread(programmer.FullReading);
            tr.Start();
        }

        private void BtnProgramma_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                {
                    return;
                }
            }

            if (SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show(GetLabel("MsgComSetNothing"), GetLabel("MsgWarning"));
                return;
            }  

            DialogResult res = MessageBox.Show(GetLabel("MsgProg"), GetLabel("BtnProgramma"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (res == DialogResult.No)
            {
                return;
            }

            // SaveDataProgramming returns true on invalid input, so this branch stops before
            // anything is sent and dp keeps its previous values.
            if(SaveDataProgramming())
            {
                MessageBox.Show(GetLabel("MsgProgProgErr"), GetLabel("MsgAdvice"));
                return;
            }
            
            StatusLabelDescrizione.Text = "";
            StatusLabelDescrizione.Width = 210;
            StatusLabelDescrizione.Visible = true;

            DisableMainForm();

            // dp now holds the validated form values, so the serialized buffer carries exactly
            // what the user entered.
            byte[] b = dp.Serialize();
            programmer.Buffer = b;                
            tr = new System.Threading.Thread(programmer.FullProgramming);
            tr.Start();
        }

        private void BtnProgSpeech_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive)
                return;

            bProgramMessage = false;
            // The dialog is modal and receives this form, through which it can call ProgramMessage
            // and VerifyMessageLanguage; it is disposed as soon as it closes.
            messageForm = new MessageForm(this);
            messageForm.ShowDialog();
            messageForm.Dispose();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets a fixed 795 by 564 size every time the form becomes active, so any resizing is
        /// undone when the form is activated again.
        /// </summary>
        private void frmProgram_Activated(object sender, EventArgs e)
        {
            this.Width = 795;
            this.Height = 564;
        }
    }
}
