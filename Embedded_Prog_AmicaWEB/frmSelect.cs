using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using Microsoft.Win32;
using ProgJalsavo;


namespace Embedded_Prog_AmicaWEB {
	public partial class frmSelect : System.Windows.Forms.Form {
		
		/// <summary>
		/// Versione programma
		/// </summary>
		public string FileVersion {
			get {return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();}
		}
		/// <summary>
		/// Buffer di ricezione seriale
		/// </summary>
		public int BufferRx {
			get { return iBufferRx;}
		}
		/// <summary>
		/// Buffer di trasmissione seriale
		/// </summary>
		public int BufferTx {
			get { return iBufferTx;}
		}
		/// <summary>
		/// Proprietà master
		/// </summary>
		public string PortaSeriale {
			get{return m_PortaSeriale;}
			set{m_PortaSeriale = value;}
		}
		/// <summary>
		/// Proprietà master
		/// </summary>
		public string RegistryKey {
			get{return strRegistryKey;}
		}
		/// <summary>
		/// Proprietà master
		/// </summary>
		public string ApplicationStartup {
			get{return m_ApplicationStartup;}
			set{m_ApplicationStartup = value;}
		}
		/// <summary>
		/// Reperisce il testo dell'intestazione
		/// </summary>
		public string GetLabel ( string key)
		{
			string lbString;
			// A key that was never loaded gives null, because the Hashtable indexer returns null
			// for a missing key.
			lbString = (string)LabelCollection[key];
			if ( lbString != null )
			{
				if ( lbString.Length > 6 )
				{
					// Only strings longer than six characters have the escaped "\r\n" text turned
					// into a real line break; shorter values are returned exactly as stored.
					lbString = lbString.Replace(@"\r\n", "\r\n");
				}		
			}
			return lbString;
		}
		/// <summary>
		/// Costruttore
		/// </summary>
		public frmSelect () {
			
			InitializeComponent();
		}

		private void cmdSearch_Click(object sender, EventArgs e)
		{
			Visible = false;
			// The UDP port fields are passed on as raw text; MaxLength limits only their length.
			Form1 search = new Form1(this, TxtSearchUDPin.Text, TxtSearchUDPout.Text);
			search.ShowDialog();
		}
	
	
		/// <summary>
		/// Gestione della lingua e del formato dei numeri
		/// </summary>
		private void SetLanguageSettings() {
			//
			// start section program
			//
			LblProgTitle.Text = GetLabel("LblProgTitle");
			LabelPortaSeriale.Text = GetLabel("LblSelPort");
			Text = GetLabel("LblComTitle"); 
			cmdProgDevice.Text = GetLabel("cmdProgDevice"); 
			//
			// start section search
			//
			cmdSearch.Text = GetLabel("cmdSearch"); 
			LblSearchTitle.Text = GetLabel("LblSearchTitle"); 
			LblSearchUDPin.Text = GetLabel("LblSearchUDPin"); 
			LblSearchUDPout.Text = GetLabel("LblSearchUDPout"); 
			//
			// send new settings to all controls
			//
			ResumeLayout(true);
		}
		/// <summary>
		/// Carica i messaggi nella collection
		/// </summary>
		private void LoadLabelsText(XmlReader xmlr) {
			try {
				// A malformed file stops loading at the error, and the entries read before it are
				// kept.
				while(xmlr.Read()) {
					if( (xmlr.Name.Equals("Labels")  == false) && xmlr.IsStartElement()) {
						// Element names must be unique across Labels, Messages, ProgMessages and
						// Tooltips: Add throws ArgumentException on a duplicate, and only
						// XmlException is caught here.
						LabelCollection.Add(xmlr.Name,xmlr.ReadString());
					}
				}
			}
			catch( XmlException) {
			}
		}
		/// <summary>
		/// Carica i messaggi nella collection
		/// </summary>
		private void LoadMessagesString(string xmlHeader, XmlReader xmlr) {
			try {
				while(xmlr.Read()) {
					if( (xmlr.Name.Equals(xmlHeader) == false) && xmlr.IsStartElement()) {
						LabelCollection.Add(xmlr.Name,xmlr.ReadString());
					}
				}
			}
			catch( XmlException) {
			}
		}
		/// <summary>
		/// Leggo la configurazione
		/// </summary>
		private void frmSelect_Load(object sender, EventArgs e) {
			string strValue;
			int i;
			//
			// sezione con le impostazioni generali
			//
			RegistryKey oRegistryKey = Registry.CurrentUser.OpenSubKey(strRegistryKey,true);
			if(oRegistryKey == null) {
		        // Create a registry key for the device 
				oRegistryKey = Registry.CurrentUser.CreateSubKey(strRegistryKey);
			}
			string RegKeyName;
			//
			// Check if exist Program configuration
			//
			RegKeyName = "ViewProgramErr";
			strValue = (string)oRegistryKey.GetValue(RegKeyName);
			if(strValue == "1") {
				//
				// Check Program
				//
				ViewProgramErr = true;
			}
			else {
				ViewProgramErr = (strValue == null);
				if(strValue == null) {
					oRegistryKey.SetValue(RegKeyName,"1");
				}
			}
			// Cleared before LoadProfileSetting so that the collection holds only the entries from
			// the chosen file.
			LabelCollection = new Hashtable();
			//
			// Reperimento lingua di default
			//
			bool Language_Enable = false;
			RegKeyName = "LanguageEnable";
			strValue = (string)oRegistryKey.GetValue(RegKeyName);
			if(strValue == null) {
				// A missing value is stored as "0", so language selection stays off and index 0 is
				// used.
				oRegistryKey.SetValue(RegKeyName,Language_Enable?"1":"0");
			}
			else {
				try {
					// Only the value 1 enables language selection; any other number, or text that
					// is not a number, disables it.
					Language_Enable = int.Parse(strValue) == 1?true:false;
				}
				catch(Exception) {
					Language_Enable = false;
				}
			}
			//
			// Reperisco la lingua selezionata
			//
			if(Language_Enable == true) {
				RegKeyName = "Language";
				strValue = (string)oRegistryKey.GetValue(RegKeyName);
				Language = 0;
				if(strValue == null) {
					// The language dialog appears only when no Language value is stored, and the
					// choice is saved so it is not asked again.
					LanguageForm oLanguage = new LanguageForm(this);
					oLanguage.ShowDialog();
					Language = oLanguage.Language;
					oRegistryKey.SetValue(RegKeyName, Language.ToString());
					LoadProfileSetting(Language);
					oLanguage.Dispose();
				}
				else {
					try {
						Language = int.Parse(strValue);
					}
					catch(Exception) {
						Language = 0;
					}
					LoadProfileSetting(Language);
				}
			}
			else {
				Language = 0;
				LoadProfileSetting(Language);
			}
			
			//
			// Nome della porta seriale 
			//
			RegKeyName = "Serial Port";
			strValue = (string)oRegistryKey.GetValue(RegKeyName);
			//
			// reperisco le porte seriali del PC
			//
			string[] ports;
			ports = SerialPort.GetPortNames();
			if(strValue == null) {
				if(ports.Length == 0) {
					strValue = "COM1";
				}
				else {
					strValue = ports[0];
				}
				oRegistryKey.SetValue(RegKeyName, strValue);
			}
			m_PortaSeriale = strValue;
			//
			// buffer di ricezione
			//
			RegKeyName = "Rx Buffer";
			strValue = (string)oRegistryKey.GetValue(RegKeyName);
			if(strValue == null) {
				strValue = "32";
				oRegistryKey.SetValue(RegKeyName, strValue);
			}
			try {
				// A value that is not a number falls back to 32, but the stored registry value is
				// left unchanged.
				iBufferRx = int.Parse(strValue);
			}
			catch(Exception) {iBufferRx = 32;}

			//
			// buffer di trasmissione
			//
			RegKeyName = "Tx Buffer";
			strValue = (string)oRegistryKey.GetValue(RegKeyName);
			if(strValue == null) {
				strValue = "64";
				oRegistryKey.SetValue(RegKeyName, strValue);
			}
			try {
				iBufferTx = int.Parse(strValue);
			}
			catch(Exception) {iBufferTx = 64;}
			oRegistryKey.Close();
			//
			// Gestione impostazioni lingua e formato
			//
			SetLanguageSettings();
			// This must run after SetLanguageSettings, because it replaces the title set there
			// from LblComTitle.
			Text = string.Format("{0} {1}", GetLabel("TitleSelect"), FileVersion);
			// With no ports, the form closes before the list is filled, although "COM1" may
			// already have been saved to the registry.
			if(ports.Length == 0) {
				//
				// Nessuna Porta Seriale
				//
				MessageBox.Show( GetLabel("MsgComSetNothing"), GetLabel("MsgWarning") );
				Close();
				return;
			}
			
			//
			// possibili porte da utilizzare
			//
			for(i=0;i<ports.Length;i++) {
				ComboBoxPort.Items.Add(ports[i]);
			}
			//
			// controllo se la porta salvata nel PC e' esistente o no
			//
			bool blCheckPort = false;
			for(int cont = 0; cont < ComboBoxPort.Items.Count; cont ++) {
				if(PortaSeriale.Equals(ComboBoxPort.Items[cont])) {
					blCheckPort = true;
					break;
				}
			}
			// ComboBoxPort is sorted, so Items[0] is the first name in sort order, not ports[0].
			// For example, "COM10" sorts before "COM2".
			if(blCheckPort == false) {
				//
				// Pick up the First Port
				//
				PortaSeriale = (string)ComboBoxPort.Items[0];
			}
			// Setting SelectedItem raises SelectedIndexChanged, which writes the same name back to
			// PortaSeriale.
			ComboBoxPort.SelectedItem = PortaSeriale;
		}
		/// <summary>
		/// Gestione delle Impostazioni di Profilo
		/// </summary>
		private void LoadProfileSetting(int lang) {
			string strLanguage =  System.Windows.Forms.Application.StartupPath + @"\Lang\GUI\AmicaWEB\";
			
			//
			// Scelta del file della lingua selezionata
			//
			switch( lang ) {
				// Indexes 1 to 4 all load the English file; any index outside 0 to 4 falls back to
				// the Italian file.
				case 0 :
					strLanguage+=  @"locale_ita.xml";
					break;

				case 1 :
					strLanguage+=  @"locale_eng.xml";
					break;

				case 2 :
					strLanguage+=  @"locale_eng.xml";
					break;

				case 3 :
					strLanguage+=  @"locale_eng.xml";
					break;

				case 4 :
					strLanguage+=  @"locale_eng.xml";
					break;

				default:
					strLanguage+=  @"locale_ita.xml";
					break;
			}
			// When the file is missing, the collection stays empty and every GetLabel call returns
			// null.
			if(File.Exists(strLanguage) == false) {
				return;
			}
			// Create a new instance of the XmlReader class.
			XmlTextReader xmltxtr = new XmlTextReader(strLanguage);
			try {
				// With no resolver, external DTDs and entities in the language file are not fetched.
				xmltxtr.XmlResolver = null;
				//
				// Parse the file and read each node.
				// no gestione degli spazi
				//
				xmltxtr.WhitespaceHandling = WhitespaceHandling.None;
				xmltxtr.MoveToContent();
				// The root element must be "Gui"; otherwise ReadStartElement throws XmlException, and
				// it is not caught here.
				xmltxtr.ReadStartElement("Gui");
				while(xmltxtr.EOF == false) {
					if (xmltxtr.IsStartElement()) {
						switch(xmltxtr.Name) {
							//
							// Store LabelCollection in Profile
							//
							case "Labels":
								{
									XmlReader ReadSub = xmltxtr.ReadSubtree();
									LoadLabelsText(ReadSub);
									ReadSub.Close();
								}
								// After the subtree reader is closed, the main reader sits on the
								// section's end tag, which this call consumes.
								xmltxtr.ReadEndElement();
								break;
							//
							// Store Messages in Profile
							//
							case "Messages":
								{
									XmlReader ReadSub = xmltxtr.ReadSubtree();
									LoadMessagesString("Messages",ReadSub);
									ReadSub.Close();
								}
								xmltxtr.ReadEndElement();
								break;
							case "ProgMessages":
								{
									XmlReader ReadSub = xmltxtr.ReadSubtree();
									LoadMessagesString("ProgMessages",ReadSub);
									ReadSub.Close();
								}
								xmltxtr.ReadEndElement();
								break;
							case "Tooltips":
								{
									XmlReader ReadSub = xmltxtr.ReadSubtree();
									LoadMessagesString("Tooltips",ReadSub);
									ReadSub.Close();
								}
								xmltxtr.ReadEndElement();
								break;
							default:
								//
								// Elemento non gestito
								//
								xmltxtr.Skip();
								break;
						} // switch
					} else {
						// Moves past non-element nodes so the loop keeps advancing.
						xmltxtr.Read();
					}
				}
			}
			finally {
				//
				// IMPORTANT: always close the reader when you're finished.
				//
				xmltxtr.Close();
			}
		}
		/// <summary>
		/// Avvia la programmazione
		/// </summary>
		private void cmdProgDevice_Click(object sender, EventArgs e) {
			Visible = false;
			frmProgram fProg = new frmProgram(this);
			fProg.ShowDialog();
		}
		/// <summary>
		/// viene selezionata la porta seriale dall'utente
		/// </summary>
		private void ComboBoxPort_SelectedIndexChanged(object sender, EventArgs e) {
			PortaSeriale = (string)ComboBoxPort.SelectedItem;
		}
		/// <summary>
		/// Ripristina le dimensioni del form
		/// </summary>
		private void frmSelect_Activated(object sender, EventArgs e) {
			Width = 632; Height = 379;
		}
	}
}
