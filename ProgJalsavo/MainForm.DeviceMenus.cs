/*
 * Menu, keyboard and mouse handlers of the main form that drive the connected device and the map
 * editor. Speech and language programming read a message file into the shared `programmer.Buffer`
 * before starting `programmer.MessageProgramming` on the background thread `tr`. The main form is
 * disabled just before that thread starts. Several handlers return early while `tr` is still
 * alive, which keeps a second transfer from starting over a running one. The serial port, language
 * and screen saver handlers save their choice or open their own dialogs, while arrow keys and
 * mouse drags move the selected object or the floating list panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Threading;
using System.IO;

namespace ProgJalsavo
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{		
		private void MnuProgramSpeech_Click(object sender, System.EventArgs e)
		{
			// A running transfer thread blocks opening the dialog, so a second transfer cannot
			// start while one is in progress.
			if (tr != null)
				if (tr.IsAlive)
					return;
			
			bProgramMessage = false;
			messageForm = new MessageForm(this);
			messageForm.ShowDialog();
			messageForm.Dispose();
			StatusLabelDescrizione.Visible = false;
		}

		/// <summary>
		/// The index selects the file: 0 Italian, 1 English, 2 French, 3 and 4 both Spanish, and
		/// any other value falls back to Italian. The missing-file branch reports through
		/// `messageForm`, so that form must already be set, as `MnuProgramSpeech_Click` does before
		/// showing it.
		/// </summary>
		public void ProgramMessage(int Language){
			string strMsg;
			byte[] bMsg;
			
			// For example, with `ApplicationStartup` "X" and Language 1 the path becomes
			// "X\Lang\Speech\MessaggiTotali_eng.bin".
			strMsg = string.Format("{0}\\Lang\\Speech\\",ApplicationStartup);
			switch (Language){
				case 0:				
					strMsg += "MessaggiTotali_ita.bin";
					break;
				case 1:					
					strMsg += "MessaggiTotali_eng.bin";
					break;
				case 2:					
					strMsg += "MessaggiTotali_fra.bin";
					break;
				case 3:					
					strMsg += "MessaggiTotali_esp.bin";
					break;
				case 4:					
					strMsg += "MessaggiTotali_esp.bin";
					break;
				default:					
					strMsg += "MessaggiTotali_ita.bin";
					break;
			}
				
			if (!File.Exists(strMsg)) {
				messageForm.FileError_Programming();
				return;
			}				
			
  			bMsg = LoadAudioFile(strMsg);

			StatusLabelDescrizione.Text = "";
			StatusLabelDescrizione.Width = 300;
			StatusLabelDescrizione.Visible = true;
			
			DisableMainForm();
			// The buffer is assigned before the thread is created, so `MessageProgramming` starts
			// with the file contents already in place.
			programmer.Buffer = bMsg;
			
			tr = new Thread(new ThreadStart(programmer.MessageProgramming));
			tr.Start();
		}
		
		/// <summary>
		/// Sizes the array from the stream length and fills it with a single Read, returning the
		/// whole file as one byte array.
		/// </summary>
		private byte[] LoadAudioFile(string strFileName){
			FileStream		fs;
			BinaryReader	br;
			long			numBytes;			
			byte[]	        buff = null;
		
			fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
			br = new BinaryReader(fs);
			numBytes = fs.Length;
			buff = new byte[numBytes];
			br.Read(buff, 0, (int)numBytes);
			br.Close();
			fs.Close();
			return buff;
		}
		
		/// <summary>
		/// Runs the same status-label and disable steps as programming, but starts
		/// `FullVerifyLanguage` with no buffer. Unlike the menu handlers, it does not check whether
		/// `tr` is still running.
		/// </summary>
		public void VerifyMessageLanguage(){
			StatusLabelDescrizione.Text = "";
			StatusLabelDescrizione.Width = 300;
			StatusLabelDescrizione.Visible = true;
			DisableMainForm();
			
			tr = new Thread(new ThreadStart(programmer.FullVerifyLanguage));
			tr.Start();
		}

		/// <summary>
		/// Picks the file from whichever language menu item is checked, testing Ita, Eng, Fra and
		/// Esp in that order, with Italian as the fallback. A missing file is reported with a
		/// MessageBox instead of through `messageForm`.
		/// </summary>
		public void ProgramLanguage(){
				string strMsg;
				byte[]	bMsg;
				strMsg = string.Format("{0}\\Lang\\Speech\\",ApplicationStartup);
				if (MnuIta.Checked)
					strMsg += "MessaggiTotali_ita.bin";
				else if (MnuEng.Checked)
					strMsg += "MessaggiTotali_eng.bin";
				else if (MnuFra.Checked)
					strMsg += "MessaggiTotali_fra.bin";
				else if (MnuEsp.Checked)
					strMsg +=  "MessaggiTotali_esp.bin";
				else
					strMsg += "MessaggiTotali_ita.bin";
				
				if (File.Exists(strMsg)) {
  					bMsg = LoadAudioFile(strMsg);
					StatusLabelDescrizione.Text = "";
					StatusLabelDescrizione.Width = 300;
					StatusLabelDescrizione.Visible = true;
					
					DisableMainForm();
					programmer.Buffer = bMsg;
					
					tr = new Thread(new ThreadStart(programmer.MessageProgramming));
					tr.Start();
					
				}else{
					// Panel redrawing is switched off while the modal box is shown and switched
					// back on afterwards; the same pattern wraps every MessageBox here.
					PnlJalsavo.RedrawEnable = false;
			       	MessageBox.Show(GetLabel("MsgFileSpeechErr"),GetLabel("MsgWarning"));
					PnlJalsavo.RedrawEnable = true;
					return;
				}
		}
		
		private void MnuComPort_Click(object sender, System.EventArgs e)
		{
			SettingsForm settingsForm;
			string strPortaSeriale;
			
			if (tr != null)
				if (tr.IsAlive)
					return;
			
			// With no serial ports on the machine, a warning is shown and the settings dialog is
			// never opened.
			if (SerialPort.GetPortNames().Length == 0){
				PnlJalsavo.RedrawEnable = false;
			    MessageBox.Show(GetLabel("MsgComSetNothing"),GetLabel("MsgWarning"));
			    PnlJalsavo.RedrawEnable = true;
			    return;				
			}
			
			settingsForm = new SettingsForm(this, m_PortaSeriale);
			settingsForm.ShowDialog();
			
			if (settingsForm.DialogResult == DialogResult.OK){
				try {
					strPortaSeriale = settingsForm.PortaSeriale;
					
					settingsForm.Dispose();
	
					// Returning here still runs the finally block, so the unchanged port is
					// written to the registry again.
					if (strPortaSeriale == m_PortaSeriale)
						return;
					
					// Verifica apertura porta seriale
					CommPort.PortName = strPortaSeriale;
					// Opening and then closing the port checks that it can be used before it is
					// stored. On an exception, `m_PortaSeriale` keeps the previous port.
					CommPort.Open();
					CommPort.Close();
					
					// Memorizzo la nuova porta seriale
					m_PortaSeriale = strPortaSeriale;
					StatusLabelPort.Text = string.Format(" {0} {1}",LabelCollection["LblPort"],m_PortaSeriale);
					
				} catch (System.IO.IOException) {
					
					string strCaption = string.Format("{0} {1}",GetLabel("MsgCapComSetErr"),SerialPort.PortName);
					string strMessage = GetLabel("MsgComSetNaErr");
					PnlJalsavo.RedrawEnable = false;
				    MessageBox.Show(strMessage,strCaption);
				    PnlJalsavo.RedrawEnable = true;
					
				} catch (System.Exception){
					
					string strCaption = string.Format("{0} {1}",GetLabel("MsgCapComSetErr"),SerialPort.PortName);
					string strMessage = GetLabel("MsgComSetErr");
					PnlJalsavo.RedrawEnable = false;
				    MessageBox.Show(strMessage,strCaption);
				    PnlJalsavo.RedrawEnable = true;
				    
				} finally {
					// Whether the new port worked, failed or was unchanged, `CommPort` is reset to
					// the stored port and that port is saved under "Serial Port".
					CommPort.PortName = string.Format("{0}",m_PortaSeriale);
			   					
					Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegistryKey, true);
					
					registryKey.SetValue("Serial Port", m_PortaSeriale);
					registryKey.Close();
				}
			} else {
				settingsForm.Dispose();
			}
		}
		
		void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete only deletes when Cancella is enabled and an object is selected.
			PointF p1, p2;
			
			switch(e.KeyValue){
					case (int)Keys.Delete: //Elimina
	 					if (Cancella.Enabled && PnlJalsavo.objSel >= 0)
	 						Cancella.PerformClick();
						break;
						
					case (int)Keys.Escape: //esc
						// Escape clears the pressed tool button, deselects every object and calls
						// `viewObjSel(false)`.
						checkButtonPressed(null);
						PnlJalsavo.DeSelObjs();
						viewObjSel(false);
						break;
						
					case (int)Keys.F1: //F1
						MnuHelp.PerformClick();
						break;
					default:
						
						// The arrow keys, Left to Down, move both corners by ZoomSetting.
						if (PnlJalsavo.objSel >= 0 && (e.KeyValue >= (int)Keys.Left && e.KeyValue <= (int)Keys.Down)){
							p1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
							p2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;
							switch (e.KeyValue){
								case (int)Keys.Left:
									p1.X -= PnlJalsavo.ZoomSetting;
									p2.X -= PnlJalsavo.ZoomSetting;
									break;
								case (int)Keys.Up:
									p1.Y -= PnlJalsavo.ZoomSetting;
									p2.Y -= PnlJalsavo.ZoomSetting;
									break;
								case (int)Keys.Right:
									p1.X += PnlJalsavo.ZoomSetting;
									p2.X += PnlJalsavo.ZoomSetting;
									break;
								case (int)Keys.Down:
									p1.Y += PnlJalsavo.ZoomSetting;
									p2.Y += PnlJalsavo.ZoomSetting;
									break;
							}
								
							// The move is dropped if either corner would leave the panel, with the
							// far limit set at size minus `ZoomSetting`. For example, with Width
							// 400 and ZoomSetting 4, p1.X 394 moved Right becomes 398, which is
							// over 396, so nothing moves.
							if (p1.X < 0 || p1.Y < 0)
								return;
							if (p1.X > (PnlJalsavo.Width - PnlJalsavo.ZoomSetting) || p1.Y > (PnlJalsavo.Height - PnlJalsavo.ZoomSetting))
								return;
							if (p2.X < 0 || p2.Y < 0)
								return;
							if (p2.X > (PnlJalsavo.Width - PnlJalsavo.ZoomSetting) || p2.Y > (PnlJalsavo.Height - PnlJalsavo.ZoomSetting))
								return;
							
							PnlJalsavo.MoveSelObjs(p1,p2);
							
							// The moved object is copied back into `dp` for the current drawing
							// type and map. That way the stored programming data matches the panel
							// before the change check runs.
							dp[PnlJalsavo.drawObj,iPiantina][PnlJalsavo.objSel].obj = PnlJalsavo[PnlJalsavo.objSel];
							
							CheckDataProgrammingChange();
							viewObjSel(true);
							
						}
						
						break;
			}
		}
		
		void StatusLabelPort_Click(object sender, System.EventArgs e)
		{
			MnuComPort.PerformClick();
		}
		
		/// <summary>
		/// Dragging adds the mouse offset from `m_startmove` to the panel location. The result is
		/// then clamped: left edge at 0, top at the main toolbar's bottom, right edge before
		/// `StripOggetti`, and bottom above `ToolBarStripMap`.
		/// </summary>
		void lblcheckedListBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PointF pnlLocation;
			Console.WriteLine(e.Button);
			if (e.Button == MouseButtons.Left){
				pnlLocation = PnlCheckedListBox1.Location;
				
				pnlLocation.X += e.X - m_startmove.X;
				pnlLocation.Y += e.Y - m_startmove.Y;
				
				if (pnlLocation.X < 0)
					pnlLocation.X = 0;
				if (pnlLocation.Y < ToolBarStripMain.Top + ToolBarStripMain.Height)
					pnlLocation.Y = ToolBarStripMain.Top + ToolBarStripMain.Height;
				
				if (pnlLocation.X > StripOggetti.Left - PnlCheckedListBox1.Width)
					pnlLocation.X = StripOggetti.Left - PnlCheckedListBox1.Width;
				
				if (pnlLocation.Y > ToolBarStripMap.Top - PnlCheckedListBox1.Height)
					pnlLocation.Y = ToolBarStripMap.Top - PnlCheckedListBox1.Height;
				
								
				PnlCheckedListBox1.Left = (int)pnlLocation.X;
				PnlCheckedListBox1.Top = (int)pnlLocation.Y;
			}
		}

		/// <summary>
		/// The drag start point is recorded only for a left press while an object is selected.
		/// Otherwise the move handler keeps using the previous `m_startmove`.
		/// </summary>
		void lblcheckedListBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (PnlJalsavo.objSel >= 0 && e.Button == MouseButtons.Left)
				m_startmove = e.Location;
		}
		
		private void MnuScreenSaver_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem mnuItem;
			if (tr != null)
				if (tr.IsAlive)
					return;
				
			mnuItem = (ToolStripMenuItem)sender;
			if (mnuItem == MnuScreenSaver){
				// The main form is hidden before the screen saver dialog opens, and this handler
				// does not show it again.
				this.Visible = false;
				ScrForm scrForm;
				scrForm = new ScrForm(this, m_PortaSeriale);

				scrForm.ShowDialog();
				// A form that hid itself for a transfer is still in use: it is shown again when
				// the transfer ends, and closing it then disposes it.
				if (!scrForm.Visible && scrForm != this.scrForm)
					scrForm.Dispose();
			}
		}
		
		void MnuLanguage_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem mnuItem;
			mnuItem = (ToolStripMenuItem)sender;
			// Clicking the already checked language does nothing. A sender that is none of the
			// four items leaves `Language` as it was.
			if (mnuItem.Checked)
				return;
			if (mnuItem == MnuIta)
				Language = 0;
			else if (mnuItem == MnuEng)
				Language = 1;
			else if (mnuItem == MnuFra)
				Language = 2;
			else if (mnuItem == MnuEsp)
				Language = 3;
			
			this.Cursor = Cursors.WaitCursor;
			
			// Labels are cleared and reloaded for the new index, and the index is saved as text
			// under "Language". The UI texts are then reapplied and the current map is reloaded,
			// all with the wait cursor shown.
			LabelCollection.Clear();
			LoadProfileSetting(Language);
			Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegistryKey, true);
			
			registryKey.SetValue("Language", Language.ToString());
			registryKey.Flush();
			registryKey.Close();
			SetLanguageSettings();
			CheckDataProgrammingChange();
			this.Cursor = Cursors.Default;
			loadObjPiantina(iPiantina);
		}
	}
}
