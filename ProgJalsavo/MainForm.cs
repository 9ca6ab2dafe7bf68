/*
 * Main window of a floor-plan editor that also reads and writes a connected device over a serial
 * port. On load it reads its settings from a key under HKEY_CURRENT_USER and writes defaults for
 * any value that is missing. It then loads localized strings from an XML file into LabelCollection
 * and applies them to menus, toolbars and status labels through GetLabel. Toolbar buttons forward
 * to their matching menu items with PerformClick, so each action's logic lives in the menu
 * handler. Device reads and writes run on the single worker thread tr; while tr is alive, almost
 * every action returns early and closing the form is cancelled.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace ProgJalsavo
{
    public partial class MainForm : Form, IProgrammerForm
    {
        public DataProgramming dataProgramming { get { return dp; } } 
		/// <summary>
		/// Version.ToString() gives all four parts of the assembly version, for example 1.0.0.0.
		/// </summary>
		public string FileVersion { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }  }
		public int BufferRx { get { return iBufferRx; } }
		public int BufferTx { get { return iBufferTx; } }
        public string CommPortName { get { return CommPort.PortName; } }
		public string RegistryKey { get { return strRegistryKey; } }
        public string ApplicationStartup { get { return m_ApplicationStartup; } set { m_ApplicationStartup = value; } }
        /// <summary>
        /// Public field behind ApplicationStartup, initialized to the startup folder; the
        /// constructor reads it for the first .ami candidate path, so a value set after
        /// construction does not change that search.
        /// </summary>
        public string m_ApplicationStartup = Application.StartupPath;
         
        /// <summary>
        /// Maps each XML element name to its localized text; the Load* readers fill it and GetLabel
        /// reads it; MainForm_Load creates a new table before any language file is read.
        /// </summary>
        Hashtable LabelCollection = new Hashtable();
        string strRegistryKey = @"Software\Jalsavo Programmer";
        int idObjMove = -1;
        int idObjResize = -1;
		/// <summary>
		/// Single-letter defaults; SetLanguageSettings replaces them from the label table and
		/// copies them into PnlJalsavo, and a missing key sets them to null.
		/// </summary>
		string charZone = "Z";
	string charSpeecCommand = "F";
	string charSmsCommand = "S";
        string file_prog;
        /// <summary>
        /// The one background worker for device reading and programming; handlers check IsAlive so
        /// a second operation cannot start while one is running.
        /// </summary>
        Thread tr;
        DataProgramming dp;
        DataProgramming dp_backup;
        Programmer programmer;
        MessageForm messageForm;
        ScrForm scrForm;
        int Language;
        int iBufferRx;
        int iBufferTx;
        string m_PortaSeriale;
        bool fileamiloaded;
        /// <summary>
        /// When false, PerformProgrammingChange and PerformSave return at once without any prompt.
        /// </summary>
        bool bParamChanged;
        /// <summary>
        /// Loaded from the "ViewProgramErr" registry value; msglog shows error boxes only while
        /// this is true.
        /// </summary>
        bool ViewProgramErr;
        bool drawObject;
        bool viewObject;
        bool administratorTool;
        bool bProgramMessage;
        int iPiantina;
        TIPO_DISEGNO idObj;
        bool x2y2Obj;
        bool m_Drawing;
        PointF m_point1;
        PointF m_point2;
        Point m_startmove;
        Point m_nextmove;

		/// <summary>
		/// Only the three-argument form sets a window title and a .ami path; with any other count
		/// file_prog stays null.
		/// </summary>
		public MainForm(string[] args)
        {
            // Must run before the hosted TextBox is touched, because InitializeComponent creates
            // the strip controls.
            InitializeComponent();
            // Mono lays the map-name box out at its hosted TextBox's size: keep that at the designer's.
            ToolTextBoxStripMap.TextBox.MinimumSize = ToolTextBoxStripMap.Size;
 
            if (args.Length == 3)
            {
                // Title shows all three arguments; it ends with a space, which msglog later strips
                // with Text.Remove when it uses the title as a caption.
                this.Text = string.Format("Jalsavo CAD - {0}  ({1})  {2} ", args[0], args[1], args[2]);
                // Candidate paths are tried in order: startup folder, local user app-data, roaming
                // user app-data, then the VirtualStore folder; the first existing file wins.
                file_prog = String.Format("{0}\\{1}.ami", ApplicationStartup, args[1]);
                if ( !File.Exists(file_prog) ) {
                    file_prog = String.Format("{0}\\{1}.ami", Application.LocalUserAppDataPath, args[1]);
                }
                if (!File.Exists(file_prog))
                {
                    file_prog = String.Format("{0}\\{1}.ami", Application.UserAppDataPath, args[1]);
                }
                if (!File.Exists(file_prog))
                {
                    // Drops the first three characters (a drive root such as "C:\"), so
                    // "C:\Apps\Cad" becomes "Apps\Cad" inside VirtualStore.
                    string appdir = ApplicationStartup.Substring(3);
                    string LocalUserAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                    // This last candidate is kept even if the file is absent at that path.
                    file_prog = String.Format("{0}\\VirtualStore\\{1}\\{2}.ami", LocalUserAppData, appdir, args[1]);
                } 
            }
		}

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the worker thread runs, so the form never closes under an
            // active serial transfer.
            if (tr != null)
                if (tr.IsAlive)
                {
                    e.Cancel = true;
                    return;
                }


            if (fileamiloaded)
            {
                // Yes saves and No discards, and both let the close go on; only Cancel returned
                // from the save prompt stops it.
                if (PerformProgrammingChange() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                // Redraw of the map panel is switched off while a modal box is up and switched
                // back on after; the same bracket wraps every MessageBox in this form.
                PnlJalsavo.RedrawEnable = false;
                // Exit confirmation defaults to the second button (No), so pressing Enter keeps
                // the window open.
                if (MessageBox.Show(GetLabel("MsgEndProg"), MnuExit.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
	                  e.Cancel = true;
                PnlJalsavo.RedrawEnable = true;
            }

        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            int h, w;

            // Free area for the map panel: the Piantina client minus both horizontal toolbars, the
            // StripOggetti width and a 6-pixel margin.
            h = Piantina.Size.Height - ToolBarStripMain.Height - ToolBarStripMap.Height - 6;
            w = Piantina.Size.Width - StripOggetti.Width - 6;
            // Shrinks one side to keep a 4:3 ratio (height = 0.75 × width). Example: w=800, h=700
            // gives 600 < 700, so h becomes 600; w=800, h=500 gives 600 > 500, so w becomes
            // (int)(500/0.75) = 666.
            if ((float)h / w != (float)0.75)
            {
                if (w * 0.75 > h)
                    w = (int)(h/0.75); 
                else
                    h = (int)((w*0.75));
            } 

            PnlJalsavo.Size = new System.Drawing.Size(w, h);
            // Centres the panel in the free width; the top offset adds the main toolbar height and
            // subtracts the map toolbar height before halving.
            PnlJalsavo.Left = (Piantina.Size.Width - StripOggetti.Width - PnlJalsavo.Size.Width - 6)/2+1;
            PnlJalsavo.Top = (Piantina.Size.Height - PnlJalsavo.Size.Height + ToolBarStripMain.Height - ToolBarStripMap.Height - 6)/2+1;

            // Zoom scales with panel height against a base of 180: a 540-pixel-high panel gives a
            // zoom of 3.
            PnlJalsavo.ZoomSetting = (float)h / 180;

        }

        /// <summary>
        /// Shows the exception only when ViewProgramErr is set; otherwise the error is dropped
        /// without a trace.
        /// </summary>
        public void msglog(Exception ex)
        {
            if (ViewProgramErr)
            {
                 PnlJalsavo.RedrawEnable = false;
                 // Caption is the window title without its last character.
                 MessageBox.Show(string.Format("{0}\r\n{1}", GetLabel("MsgErr"), ex.Message),
                     Text.Remove(Text.Length - 1));
                 PnlJalsavo.RedrawEnable = true;
            }

        }

        public void SetDevice()
        {
            if (!StatusLabelDevice.Visible)
                StatusLabelDevice.Visible = true;
            // Reads Device and Version from programmer, so it needs programmer to be created
            // first, which MainForm_Load does.
            StatusLabelDevice.Text = String.Format("{0} ver. {1}", programmer.Device, programmer.Version);

        }

        public void setCOMport()
        {
            // Runs the COM-settings menu handler as if the user had clicked it.
            MnuComPort.PerformClick();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {

                drawObject = true;
                viewObject = true;
                // Opened writable because missing values below are written back as defaults;
                // created on first run.
                RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(strRegistryKey, true);
                if (masterKey == null)
	                masterKey = Registry.CurrentUser.CreateSubKey(strRegistryKey);

                #region Routine init visual program error
                string RegKeyName = "ViewProgramErr";
                string RegKeyValue = (string)masterKey.GetValue(RegKeyName);
                // Errors are shown when the stored value is "1". A missing value is seeded as "1".
                if (RegKeyValue == "1")
                    ViewProgramErr = true;
                else
                {
                    // Any stored value other than "1" (for example "0") turns errors off. Only a
                    // missing value is seeded, with "1".
                    ViewProgramErr = (RegKeyValue == null);
                    if (RegKeyValue == null)
                        masterKey.SetValue(RegKeyName, "1");
                }
                #endregion Routine init visual program error

	            StatusLabelDescrizione.Visible=false;
	            StatusProgressBar.Visible=false;

                StatusLabelSeparator.Text = "";
                StatusLabelSeparator.Visible = true;

                // imposta le dimensioni degli oggetti dello StripOggetti
	            for (int i = 0; i < StripOggetti.Items.Count; i++)
	            {
		            // Every object-strip button gets a fixed 55×25 size.
		            StripOggetti.Items[i].Width=55;
		            StripOggetti.Items[i].Height=25;
	            }

                // Creates exactly eight map entries in the combo box and in the select menu;
                // SetLanguageSettings later indexes 0..7 into both, so this loop must run first.
                for (int i = 0; i < 8; i++)
                {
                    ToolComboBoxStripMap.Items.Add("Item");
                    MnuSelect.DropDownItems.Add(new ToolStripMenuItem());
                    // All eight items share one handler, and Tag carries the zero-based map index.
                    MnuSelect.DropDownItems[i].Click += new EventHandler(selezionaToolStripMenuItem_Click);
                    ((ToolStripMenuItem)MnuSelect.DropDownItems[i]).CheckOnClick = true;
                    ((ToolStripMenuItem)MnuSelect.DropDownItems[i]).Checked = false;
                    ((ToolStripMenuItem)MnuSelect.DropDownItems[i]).Tag = i; 
                }

                // New table, so labels from any earlier load are dropped before LoadProfileSetting
                // fills it again.
                LabelCollection = new Hashtable();

                bool labelValue = false;
                RegKeyName = "MaintenanceEnable";
                RegKeyValue = (string)masterKey.GetValue(RegKeyName);
                // On first run "0" is written and the speech entries stay hidden.
                if (RegKeyValue == null)
                    masterKey.SetValue(RegKeyName, (labelValue == true) ? "1" : "0");
                else
                {
                    try
                    {
                        // Only a value that parses to 1 enables; "2" gives false, and "abc" throws
                        // and is caught as false.
                        labelValue = (Int32.Parse(RegKeyValue) == 1) ? true : false;
                    }
                    catch (Exception)
                    {
                        labelValue = false;
                    }
                }
                MnuProgramSpeech.Visible = labelValue;
                tSSProgramSpeech.Visible = labelValue;

                labelValue = false;
                RegKeyName = "LanguageEnable";
                RegKeyValue = (string)masterKey.GetValue(RegKeyName);
                if (RegKeyValue == null)
                    masterKey.SetValue(RegKeyName, (labelValue == true) ? "1" : "0");
                else
                {
                    try
                    {
                        labelValue = (Int32.Parse(RegKeyValue) == 1) ? true : false;
                    }
                    catch (Exception)
                    {
                        labelValue = false;
                    }
                }

                // With language selection off, Italian (0) is forced and the language menu is
                // hidden whatever "Language" holds.
                if (labelValue)
                {
                    RegKeyName = "Language";
                    RegKeyValue = (string)(masterKey.GetValue(RegKeyName));
                    Language = 0;
                    if (RegKeyValue == null)
                    {
                        // No stored language yet: the user picks one in a modal dialog, and the
                        // choice is saved so the dialog appears only once.
                        LanguageForm lf = new LanguageForm(this);
                        lf.ShowDialog();
                        Language = lf.Language;
                        masterKey.SetValue(RegKeyName, Language.ToString());
                        LoadProfileSetting(Language);
                        lf.Dispose();
                    }
                    else
                    {
                        try
                        {
                            // A stored value that does not parse falls back to 0.
                            Language = Int32.Parse(RegKeyValue);
                        }
                        catch (Exception)
                        {
                            Language = 0;
                        }
                        LoadProfileSetting(Language);
                    }
                    MnuLanguage.Visible = true;
                }
                else
                {
                    Language = 0;
                    MnuLanguage.Visible = false;
                    LoadProfileSetting(Language);
                }  


                //Routine di gestione della seriale
                RegKeyName = "Serial Port";
                RegKeyValue = (string)masterKey.GetValue(RegKeyName);
                if (RegKeyValue == null)
                {
                    // With no serial ports present, "COM1" is stored; otherwise the first port the
                    // system lists is used.
                    string[] PorteSeriali = SerialPort.GetPortNames();
                    if (PorteSeriali.Length == 0)
                        RegKeyValue = "COM1";
                    else
                        RegKeyValue = PorteSeriali[0];
                    masterKey.SetValue(RegKeyName, RegKeyValue);
                }
                m_PortaSeriale = RegKeyValue;
                // Only sets the name; nothing here opens the port.
                CommPort.PortName = m_PortaSeriale;

                RegKeyName = "Rx Buffer";
                RegKeyValue = (string)masterKey.GetValue(RegKeyName);
                if (RegKeyValue == null)
                {
                    // Default receive buffer setting is 32; a stored value that does not parse
                    // also becomes 32.
                    RegKeyValue = "32";
                    masterKey.SetValue(RegKeyName, RegKeyValue);
                }
                try
                {
                    iBufferRx = Int32.Parse(RegKeyValue);
                }
                catch (Exception)
                {
                    iBufferRx = 32;
                }

                RegKeyName = "Tx Buffer";
                RegKeyValue = (string)masterKey.GetValue(RegKeyName);
                if (RegKeyValue == null)
                {
                    // Default transmit buffer setting is 64, with the same fallback on a bad
                    // value.
                    RegKeyValue = "64";
                    masterKey.SetValue(RegKeyName, RegKeyValue);
                }
                try
                {
                    iBufferTx = Int32.Parse(RegKeyValue);
                }
                catch (Exception)
                {
                    iBufferTx = 64;
                }

                // Needs LabelCollection filled by LoadProfileSetting above; on an empty table
                // every GetLabel returns null and texts are set to null.
                SetLanguageSettings();

                //(Nuova Routine) inizializza programmatore e associa l'evento (delegate) OnProgramming all'oggetto programmer 
                programmer = new Programmer(this);
                // Hooks the programmer's progress event before any worker thread can start.
                programmer.OnProgramming += new ProgEventHandler(programmer_OnProgramming);

                // Lays out the map panel once with the loaded controls; the handler ignores both
                // arguments.
                MainForm_Resize(null, null);

                #region Routine apertura file di default
                // Only a successful load selects map 0 and marks a file as loaded, which later
                // turns on the save and exit prompts in MainForm_FormClosing.
                if (LoadFileAMI())
                {
                    iPiantina = 0;
                    loadObjPiantina(iPiantina);
                    ToolComboBoxStripMap.SelectedIndex = 0;
                    fileamiloaded = true;
                } 
                #endregion Routine apertura file di default

                viewObjSel(false);
            }
            catch (Exception ex)
            {
                // Any failure during start-up ends the rest of initialization at that point and is
                // shown only if ViewProgramErr was already set.
                msglog(ex);
            }
        }

        /// <summary>Set Menu text by <see cref="Language"/></summary>
        private void SetLanguageSettings()
        {
			charZone = GetLabel("charZone");
			charSpeecCommand = GetLabel("charSpeecCommand");
			charSmsCommand = GetLabel("charSmsCommand");
			PnlJalsavo.charZone = charZone;
			PnlJalsavo.charSpeecCommand = charSpeecCommand;
			PnlJalsavo.charSmsCommand = charSmsCommand;

            MnuFile.Text = GetLabel("MnuFile");
            MnuNew.Text = GetLabel("MnuNew");
            TSButtonNew.Text = MnuNew.Text;
            MnuSave.Text = GetLabel("MnuSave");
            TSButtonSave.Text = MnuSave.Text;
            MnuPrint.Text = GetLabel("MnuPrint");
            TSButtonPrint.Text = MnuPrint.Text;
            MnuExit.Text = GetLabel("MnuExit");
            TSButtonExit.Text = MnuExit.Text;

            MnuOptions.Text = GetLabel("MnuOptions");
            MnuLoad.Text = GetLabel("MnuLoad");
            TSButtonLoad.Text = MnuLoad.Text;
            MnuProgram.Text = GetLabel("MnuProgram");
            MnuScreenSaver.Text = GetLabel("MnuScreenSaver");
            MnuSelect.Text = GetLabel("MnuSelect");
            TSButtonProgram.Text = MnuProgram.Text;

            MnuComPort.Text = GetLabel("MnuComSettings");

            MnuAnnulla.Text = GetLabel("MnuUndo");
            TSButtonUndo.Text = MnuAnnulla.Text;
            MnuModify.Text = GetLabel("MnuModify");

            MnuInfo.Text = GetLabel("MnuInfo"); 
            TSButtonInfo.Text = MnuInfo.Text;
            MenuLegend.Text = GetLabel("MnuLegend");
            MnuHelp.Text = GetLabel("MnuHelp");
            TSButtonHelp.Text = MnuHelp.Text;
            MnuLanguage.Text = GetLabel("MnuLang");
            MnuIta.Text = GetLabel("LblIta");
            MnuEng.Text = GetLabel("LblEng");
            MnuFra.Text = GetLabel("LblFra");
            MnuEsp.Text = GetLabel("LblEsp");
            MnuProgramSpeech.Text = GetLabel("MnuProgSpeech");

            Zona.Text = GetLabel("BStripControlli5");
            Comando.Text = GetLabel("BStripControlli6");
            AreaSensibile.Text = GetLabel("BStripControlli7");
            AddAreaS.Text = GetLabel("StripAreeS1");
            AddAreaI.Text = GetLabel("StripAreeS2");
            
            TSButtonNew.ToolTipText = GetLabel("TltNew");
            TSButtonSave.ToolTipText = GetLabel("TltSave");
            TSButtonLoad.ToolTipText = GetLabel("TltLoad");
            TSButtonProgram.ToolTipText = GetLabel("TltProgram");
            TSButtonExit.ToolTipText = GetLabel("TltExit");
            TSButtonUndo.ToolTipText = GetLabel("TltUndo");
            TSButtonInfo.ToolTipText = GetLabel("TltInfo");
            TSButtonHelp.ToolTipText = GetLabel("TltHelp");

            Cancella.ToolTipText = GetLabel("TltStripControlli1");
            Rotate.ToolTipText = GetLabel("TltStripControlli2");
            MirrorO.ToolTipText = GetLabel("TltStripControlli3"); 
            MirrorV.ToolTipText = GetLabel("TltStripControlli4");
            Zona.ToolTipText = GetLabel("TltStripControlli5");
            Comando.ToolTipText = GetLabel("TltStripControlli6");
            AreaSensibile.ToolTipText = GetLabel("TltStripControlli7");
            AddAreaS.ToolTipText = GetLabel("TltStripAreeS1");
            AddAreaI.ToolTipText = GetLabel("TltStripAreeS2");

            Muro.Text = GetLabel("Strip1");
            Finestra.Text = GetLabel("Strip2");
            Porta.Text = GetLabel("Strip3");
            Sensore.Text = GetLabel("Strip4");
            Luce.Text = GetLabel("Strip5");
            Cancello.Text = GetLabel("Strip6");
            Altro.Text = GetLabel("Strip7");

            ToolComboBoxStripLbl.Text = GetLabel("ToolComboBoxStripLbl");
            ToolTextBoxStripLblMap.Text = GetLabel("ToolTextBoxStripLblMap");
            // Combo entries read 1 to 8, and menu entries pair the localized map label with the
            // same number.
            for (int i = 0; i < 8; i++)
            {
                ToolComboBoxStripMap.Items[i] = String.Format("{0}", i+1);
                MnuSelect.DropDownItems[i].Text = String.Format("{0} {1}", GetLabel("ToolComboBoxStripMap"), (i + 1));
            }

            btOKcheckedListBox1.Text = GetLabel("btOKcheckedListBox1");
            btAnnullacheckedListBox1.Text = GetLabel("btAnnullacheckedListBox1");

            StatusLabelPort.Text = String.Format(" {0} {1}", GetLabel("LblPort"), CommPort.PortName);

            // Layout is resumed here before the strips are measured and placed below.
            this.ResumeLayout(true);

            // Places the control strip right under the object strip and stretches it to the bottom
            // of the form.
            StripControlli.Top = StripOggetti.Top + StripOggetti.Height;
            StripControlli.Height = this.Height - StripControlli.Top;

            // The drawing toolbar fills the gap between the main toolbar and the control strip.
            ToolBarStripDraw.Left = ToolBarStripMain.Left + ToolBarStripMain.Width;
            ToolBarStripDraw.Width = StripControlli.Left - ToolBarStripDraw.Left; 
          
            StatusLabelDevice.Visible = false;
            
            // imposta le dimensioni degli oggetti dello StripControlli
            for (int i = 0; i < StripControlli.Items.Count; i++)
            {
                // First pass lets each control-strip item measure its own size from the new
                // localized text.
                StripControlli.Items[i].AutoSize = true;
            }
            for (int i = 0; i < StripControlli.Items.Count; i++)
            {
                // Second pass fixes the width at 55 and keeps the measured height, but never below
                // 25.
                StripControlli.Items[i].AutoSize = false;
                StripControlli.Items[i].Width = 55;
                if (StripControlli.Items[i].Height < 25)
                    StripControlli.Items[i].Height = 25;
            }

        }

        #region LoadLabels and Messages text Routine

        private void LoadProfileSetting(int lang)
        {
            string GuiXml;
            GuiXml = String.Format("{0}\\Lang\\GUI\\", Application.StartupPath);
            // Index 0 and any unknown index pick the Italian file; indexes 1 to 4 all pick the
            // English file.
            switch (lang)
            {
                case 0: GuiXml += "locale_ita.xml";
                    break;
                case 1: GuiXml += "locale_eng.xml";
                    break;
                case 2: GuiXml += "locale_eng.xml";
                    break;
                case 3: GuiXml += "locale_eng.xml";
                    break;
                case 4: GuiXml += "locale_eng.xml";
                    break;
                default: GuiXml += "locale_ita.xml";
                    break;
            }
 
            // A missing file leaves LabelCollection unchanged, so every label lookup returns null.
            if (!File.Exists(GuiXml))
                return;            
 
            // lettura parametri
            XmlTextReader xmlr = new XmlTextReader(GuiXml);
            try
            {
                // No resolver, so external entities and DTDs named in the file are not fetched.
                xmlr.XmlResolver = null;
                xmlr.WhitespaceHandling = WhitespaceHandling.None; //ignora gli a capo prima dell'inizio degli elementi
                xmlr.MoveToContent();
                // Throws if the root is not "Gui"; nothing here catches it, so the exception
                // reaches MainForm_Load's handler.
                xmlr.ReadStartElement("Gui");
                // Top-level loop: known sections go to a loader, unknown elements are skipped
                // whole, and non-element nodes are stepped over one at a time.
                while (!xmlr.EOF)
                    if (xmlr.IsStartElement())
                        switch (xmlr.Name)
                        {
                            case "Menus":
                                // Each section is read through a subtree reader; closing it leaves
                                // the outer reader on the section's end tag, which ReadEndElement
                                // then consumes.
                                XmlReader menusT = xmlr.ReadSubtree();
                                LoadMenusText(menusT);
                                menusT.Close();
                                xmlr.ReadEndElement();
                                break;

                            case "StripOggetti":
                                XmlReader StripOggetti = xmlr.ReadSubtree();
                                LoadStripOggetti(StripOggetti);
                                StripOggetti.Close();
                                xmlr.ReadEndElement();
                                break;

                            case "ToolBarStripMapArea":
                                XmlReader StripMapArea = xmlr.ReadSubtree();
                                LoadStripMap(StripMapArea);
                                StripMapArea.Close();
                                xmlr.ReadEndElement();
                                break;

                            case "PnlCheckedListBox1":
                                XmlReader CheckedListBox1 = xmlr.ReadSubtree();
                                LoadCheckedListBox1(CheckedListBox1);
                                CheckedListBox1.Close();
                                xmlr.ReadEndElement();
                                break;
                            
                            case "Labels":
                                XmlReader labels = xmlr.ReadSubtree();
                                LoadLabelsText(labels);
                                labels.Close();
                                xmlr.ReadEndElement();
                                break;
  
                            case "Messages":
                                XmlReader stringsM = xmlr.ReadSubtree();
                                // Messages, ProgMessages, Tooltips and DefaultName share one
                                // loader; the section name is passed so that its own start and end
                                // tags are skipped.
                                LoadMessagesString("Messages", stringsM);
                                stringsM.Close();
                                xmlr.ReadEndElement();
                                break;

                            case "ProgMessages":
                                XmlReader stringsPM = xmlr.ReadSubtree();
                                LoadMessagesString("ProgMessages", stringsPM);
                                stringsPM.Close();
                                xmlr.ReadEndElement();
                                break;

                            case "Tooltips":
                                XmlReader tooltips = xmlr.ReadSubtree();
                                LoadMessagesString("Tooltips", tooltips);
                                tooltips.Close();
                                xmlr.ReadEndElement();
                                break;

                            case "DefaultName":
                                XmlReader defaultname = xmlr.ReadSubtree();
                                LoadMessagesString("DefaultName", defaultname);
                                defaultname.Close();
                                xmlr.ReadEndElement();
                                break;

                            default:
                                // Skip passes the whole unknown element with its children, keeping
                                // the loop at the same depth.
                                xmlr.Skip();
                                break;
                        }
                    else
                        xmlr.Read();
            }
            finally
            {
                // Closing the outer reader also releases the file.
                xmlr.Close();
            }
        }

        /// <summary>
        /// Adds each child element's text under the element name; the loop reads past the section's
        /// own start and end tags by name.
        /// </summary>
        private void LoadStripOggetti(XmlReader xmlr)
        {
            try
            {
                while (xmlr.Read())
                {
                    if (xmlr.Name.Equals("StripOggetti"))
                        continue;
                    if (xmlr.IsStartElement())
                        LabelCollection.Add(xmlr.Name, xmlr.ReadString());
                }

            }
            catch (XmlException) { }
        }
        private void LoadStripMap(XmlReader xmlr)
        {
            try
            {
                // The first Read lands on the section's start tag; the loop then starts from its
                // first child.
                if (xmlr.Read())
                    while (xmlr.Read())
                    {
                        if (xmlr.Name.Equals("ToolBarStripMapArea"))
                            continue;
                        if (xmlr.IsStartElement())
                            LabelCollection.Add(xmlr.Name, xmlr.ReadString());
                    }

            }
            catch (XmlException) { }
        }

        private void LoadCheckedListBox1(XmlReader xmlr)
        {
            try
            {
                if (xmlr.Read())
                    while (xmlr.Read())
                    {
                        if (xmlr.Name.Equals("PnlCheckedListBox1"))
                            continue;
                        if (xmlr.IsStartElement())
                            LabelCollection.Add(xmlr.Name, xmlr.ReadString());
                    }

            }
            catch (XmlException) { }
        }

        /// <summary>
        /// Same pattern as the other loaders, for the "Menus" section.
        /// </summary>
        private void LoadMenusText(XmlReader xmlr)
        {
            try
            {
                while (xmlr.Read())
                {
                    if (xmlr.Name.Equals("Menus"))
                        continue;
                    if (xmlr.IsStartElement())
                        LabelCollection.Add(xmlr.Name, xmlr.ReadString());
               }

            }
            catch (XmlException) { }
            
        }

        /// <summary>
        /// Same pattern, for the "Labels" section.
        /// </summary>
        private void LoadLabelsText(XmlReader xmlr)
        {
            try
            {
                while (xmlr.Read())
                {
                    if (xmlr.Name.Equals("Labels"))
                        continue;
                    if (xmlr.IsStartElement())
                        LabelCollection.Add(xmlr.Name, xmlr.ReadString());
                }
            }
            catch (XmlException) { }
        }

        // load string (anche tooltips) 
        private void LoadMessagesString(string xmlHeader, XmlReader xmlr)
        {
            try
            {
                while (xmlr.Read())
                {
                    if (xmlr.Name.Equals(xmlHeader))
                        continue;
                    if (xmlr.IsStartElement())
                        LabelCollection.Add(xmlr.Name, xmlr.ReadString());
                }
            }
            catch (XmlException) { }
        }

        // get string by Key
        public string GetLabel(string key)
        {
            // Unknown keys give null, not an exception.
            string value = (string)LabelCollection[key];
            if (value != null)
                if (value.Length > 6)
                    value = value.Replace("\\r\\n", "\r\n");
            return value;
        }

        #endregion LoadLabels and Messages text Routine

        /// <summary>
        /// Toolbar buttons forward to their menu items, so the thread check and prompts live only
        /// in the menu handlers.
        /// </summary>
        private void TSButtonExit_Click(object sender, EventArgs e)
        {
            MnuExit.PerformClick();
        }

        private void TSButtonSave_Click(object sender, EventArgs e)
        {
            MnuSave.PerformClick();
        }

        private void TSButtonLoad_Click(object sender, EventArgs e)
        {
            MnuLoad.PerformClick();
        }

        private void TSButtonPrint_Click(object sender, EventArgs e)
        {
            MnuPrint.PerformClick();
        }

        private void TSButtonNew_Click(object sender, EventArgs e)
        {
            MnuNew.PerformClick();
        }

        private void TSButtonProgram_Click(object sender, EventArgs e)
        {
            MnuProgram.PerformClick();
        }

        private void TSButtonInfo_Click(object sender, EventArgs e)
        {
            MnuInfo.PerformClick();
        }

        private void TSButtonHelp_Click(object sender, EventArgs e)
        {
            MnuHelp.PerformClick();
        }

        private void MnuNew_Click(object sender, EventArgs e)
        {
            // Ignored while a device transfer is running.
            if (tr != null)
                if (tr.IsAlive)
                    return;

            PnlJalsavo.RedrawEnable = false;
            DialogResult result = MessageBox.Show(GetLabel("MsgCancNew"), MnuNew.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;

            if (result == DialogResult.Yes)
            {
                // Clears both first-index slots for each of the eight map indexes, then shows map
                // 0 again.
                for (int i = 0; i < 8; i++)
                {
                    dp[0, i] = null;
                    dp[1, i] = null;
                }
                iPiantina = 0;
                loadObjPiantina(iPiantina);
                ToolComboBoxStripMap.SelectedIndex = 0;
                CheckDataProgrammingChange();
            }
        }

        private void MnuSave_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return;
            }

            // PerformSave itself does nothing when nothing has changed.
            PerformSave();
        }

        private void MnuPrint_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return;
            }
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return;
            }

            // Close raises MainForm_FormClosing, which runs the save and exit prompts.
            Close();
        }

        private void MnuLoad_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return;
            }

            // With no serial port on the system, a warning is shown and no thread is started.
            if (SerialPort.GetPortNames().Length == 0) { 
                PnlJalsavo.RedrawEnable = false;
                MessageBox.Show(GetLabel("MsgComSetNothing"), GetLabel("MsgWarning")); 
                PnlJalsavo.RedrawEnable = true;
                return; 
            }

            PnlJalsavo.RedrawEnable = false;
            DialogResult result = MessageBox.Show(GetLabel("MsgLoad"), MnuLoad.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (result == DialogResult.No)
                return;

            // Releases the pressed tool and deselects objects, so no edit is left half done while
            // the form is disabled.
            checkButtonPressed(null);
            PnlJalsavo.DeSelObjs();
            viewObjSel(false);
            
            StatusLabelDescrizione.Text = "";
            // Status label width 170 for reading; programming uses 210.
            StatusLabelDescrizione.Width = 170;
            StatusLabelDescrizione.Visible=true;
            
            // The form stays disabled until EnableMainForm runs; nothing in this method turns it
            // back on.
            DisableMainForm();
            
            // The current data is serialized into the programmer's buffer before the reading
            // thread starts.
            byte[] buffer = dp.Serialize();
            
            programmer.Buffer = buffer;
            // FullReading runs off the UI thread; the method returns at once and tr stays alive
            // until the transfer ends.
            tr = new Thread(new ThreadStart(programmer.FullReading));
            tr.Start();
        }

        /// <summary>
        /// Returns false when a transfer is running, no serial port exists or the user declines,
        /// and true once the image-reading thread has started.
        /// </summary>
        public bool ImageLoad(ScrForm scrform, byte[][] buffer_prog)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return false;
            }

            if (SerialPort.GetPortNames().Length == 0)
            {
                PnlJalsavo.RedrawEnable = false;
                MessageBox.Show(GetLabel("MsgComSetNothing"), GetLabel("MsgWarning"));
                PnlJalsavo.RedrawEnable = true;
                return false;
            }

            PnlJalsavo.RedrawEnable = false;
            DialogResult result = MessageBox.Show(GetLabel("MsgLoadImage"), MnuLoad.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (result == DialogResult.No)
                return false;

            // The calling screen form is kept in scrForm before the transfer starts.
            scrForm = scrform;
            StatusLabelDescrizione.Text = "";
            StatusLabelDescrizione.Width = 170;
            StatusLabelDescrizione.Visible = true;
            
            DisableMainForm();

            // Image transfers use the jagged Buffer2 array instead of the serialized data.
            programmer.Buffer2 = buffer_prog;
            tr = new Thread(new ThreadStart(programmer.ImageReading));
            tr.Start();

            return true;
        }

        private void MnuProgram_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return;
            }

            if (SerialPort.GetPortNames().Length == 0) { 
                PnlJalsavo.RedrawEnable = false;
                MessageBox.Show(GetLabel("MsgComSetNothing"), GetLabel("MsgWarning"));
                PnlJalsavo.RedrawEnable = true;
                return; 
            }

            PnlJalsavo.RedrawEnable = false;
            DialogResult result = MessageBox.Show(GetLabel("MsgProg"), MnuProgram.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (result == DialogResult.No)
                return;
            
            checkButtonPressed(null);
            PnlJalsavo.DeSelObjs();
            viewObjSel(false);
            
            StatusLabelDescrizione.Text = "";
            StatusLabelDescrizione.Width = 210;
            StatusLabelDescrizione.Visible = true;
            
            DisableMainForm();
            byte[] buffer = dp.Serialize();
            programmer.Buffer = buffer;
            tr = new Thread(new ThreadStart(programmer.FullProgramming));
            tr.Start();
        }

        /// <summary>
        /// Same checks and return values as ImageLoad, but starts ImageProgramming with the
        /// programming prompt.
        /// </summary>
        public bool ImageProgram(ScrForm scrform, byte[][] buffer_prog)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return false;
            }

            if (SerialPort.GetPortNames().Length == 0)
            {
                PnlJalsavo.RedrawEnable = false;
                MessageBox.Show(GetLabel("MsgComSetNothing"), GetLabel("MsgWarning"));
                PnlJalsavo.RedrawEnable = true;
                return false;
            }

            PnlJalsavo.RedrawEnable = false;
            DialogResult result = MessageBox.Show(GetLabel("MsgProgImage"), MnuProgram.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (result == DialogResult.No)
                return false;

            scrForm = scrform;
            StatusLabelDescrizione.Text = "";
            StatusLabelDescrizione.Width = 210;
            StatusLabelDescrizione.Visible = true;
            
            DisableMainForm();
            programmer.Buffer2 = buffer_prog;
            tr = new Thread(new ThreadStart(programmer.ImageProgramming));
            tr.Start();

            return true;
        }

        private void MnuInfo_Click(object sender, EventArgs e)
        {
            if (tr != null)
            {
                if (tr.IsAlive)
                    return; 
            }
		
            // The cast assumes a menu item sender; the toolbar button still works because
            // PerformClick raises this handler with MnuInfo as sender.
            ToolStripMenuItem ctrl = (ToolStripMenuItem)sender;
            if (ctrl == MnuInfo)
            {
                InfoForm f = new InfoForm(this);
                f.ShowDialog();
                f.Dispose();
            }
 
        }

        private void MnuHelp_Click(object sender, EventArgs e)
        {   
            try
            {
                // Files of type isAmica2008 open the older manual; every other type opens the
                // newer one. Both open at the "piantine" keyword.
                if (dp.file_type == DataProgramming.FileType.isAmica2008)
                    System.Windows.Forms.Help.ShowHelp(this, String.Format("{0}//{1}", Application.StartupPath, "ManualeAmica64.chm"),
                        HelpNavigator.KeywordIndex, "piantine");
                else
                    System.Windows.Forms.Help.ShowHelp(this, String.Format("{0}//{1}", Application.StartupPath, "ManualeAmica64_2009.chm"),
                        HelpNavigator.KeywordIndex, "piantine");
                
            }
            catch (Exception ex)
            {
                msglog(ex);
            }
		 
        }    
        
        #region SaveProgrammingFile

        /// <summary>
        /// Returns OK when there is nothing to save or the user picks Yes or No, and Cancel only
        /// when the user cancels.
        /// </summary>
        private DialogResult PerformProgrammingChange()
        {
            if (!bParamChanged)
                return DialogResult.OK;
        
            PnlJalsavo.RedrawEnable = false;
            DialogResult result = MessageBox.Show(GetLabel("MsgSaveMod"), GetLabel("MsgAdvice"),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (result == DialogResult.Yes)
            {
                // Yes here leads to a second confirmation inside PerformSave before
                // SaveProgrammingFile runs.
                PerformSave();
                return DialogResult.OK;
            } 
       
            if (result == DialogResult.No)
                return DialogResult.OK;

            return result;

        }
        
        private void PerformSave()
        {
            // Nothing is asked or written when bParamChanged is false.
            if (!bParamChanged)
                return;

            PnlJalsavo.RedrawEnable = false;
            DialogResult result = MessageBox.Show(GetLabel("MsgSave"), MnuSave.Text,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (result == DialogResult.Yes)
                SaveProgrammingFile();

        }
        #endregion SaveProgrammingFile 

        // ===================================  Animazioni controlli
        
        #region Animazione visualizzazione

        public void SetText(string text)
        {
            // Status strip setters; SetText replaces the description text, while AddText appends
            // to it.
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
            StatusProgressBar.Visible=visible;
        }

        public void SetMaxValue(int max_value)
        {
            // Maximum is taken as given; Value is not adjusted here.
            StatusProgressBar.Maximum=max_value;
        }

        public void IncValue()
        {
           // Raising Value past Maximum makes ProgressBar throw ArgumentOutOfRangeException, so
           // callers must keep increments within SetMaxValue.
           StatusProgressBar.Value+=1;
        }

        public void SetValue(int value)
        {
           StatusProgressBar.Value = value;
        }

        /// <summary>
        /// Exposes the designer's CommPort, the same port whose name MainForm_Load set from the
        /// registry.
        /// </summary>
        public SerialPort SerialPort { get { return CommPort; } }
        
        #endregion Animazione visualizzazione
	 
        private void EnableMainForm()
        {
            // Matches only direct child controls whose type is exactly Panel; subclasses of Panel
            // and nested controls are not enabled here.
            foreach (System.Windows.Forms.Control ctrl in Controls)
                if (ctrl.GetType() == typeof(System.Windows.Forms.Panel))
                    ctrl.Enabled = true;

            MnuMain.Enabled = true;
            StatusLabelPort.Enabled = true;

            // Restores the normal cursor once the controls are enabled again.
            this.Cursor = Cursors.Default;
        } 

    }
}
