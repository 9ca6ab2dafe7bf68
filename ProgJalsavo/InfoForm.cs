/*
 * An about dialog that takes its texts from the MainForm passed to the constructor and its version
 * from that form's FileVersion, filling them in when the form loads. The load handler then centres
 * the controls inside their groups and in the window. It loads two bitmap resources, makes their
 * background transparent and sizes each picture box to its image. Ok closes the dialog, and
 * Dispose releases the two images.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProgJalsavo {
	/// <summary>
	/// Description of InfoForm.
	/// </summary>
	public partial class InfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by the constructor and read only in the load handler.
		/// </summary>
		MainForm MainForm;

		public InfoForm(MainForm mainForm)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			this.MainForm = mainForm;
			InitializeComponent();
		}
		void InfoForm_Load(object sender, EventArgs e)
		{
			this.SuspendLayout();
			
			// Sistema i testi
			LabelDescription.Text = this.MainForm.GetLabel("LblDescription");
			LabelFrom.Text = this.MainForm.GetLabel("LblFrom");
			
			// Versione
			GroupVersion.SuspendLayout();
			// Font.Size is in points, cast to int, so a bold 8.25 font counts as 8; for a client
			// height of 20 the label's top becomes (20 - 8) / 2 = 6.
			LabelVersionL.Top = (GroupVersion.ClientSize.Height - (int)LabelVersionL.Font.Size) / 2;
			LabelVersion.Top = (GroupVersion.ClientSize.Height - (int)LabelVersion.Font.Size) / 2;
			GroupVersion.ResumeLayout(true);
			
			// Informazioni azienda
			GroupInfoCompany.SuspendLayout();
			// For a client width of 274 and a label width of 260, Left = (274 - 260) / 2 = 7.
			LabelCompany.Left = (GroupInfoCompany.ClientSize.Width - LabelCompany.Width) / 2;
			LabelAddress.Left = (GroupInfoCompany.ClientSize.Width - LabelAddress.Width) / 2;
			LabelTelephone.Left = (GroupInfoCompany.ClientSize.Width - LabelTelephone.Width) / 2;
			LabelAssistance.Left = (GroupInfoCompany.ClientSize.Width - LabelAssistance.Width) / 2;
			LabelWeb.Left = (GroupInfoCompany.ClientSize.Width - LabelWeb.Width) / 2;
			LabelEmail.Left = (GroupInfoCompany.ClientSize.Width - LabelEmail.Width) / 2;
			GroupInfoCompany.ResumeLayout(true);

			// Allineamento alcuni componenti
			GroupVersion.Left = (ClientSize.Width - GroupVersion.Width) / 2;
			LabelFrom.Left = (ClientSize.Width - LabelFrom.Width) / 2;

			// Versione
			LabelVersionL.Text = this.MainForm.GetLabel("LblVersionL");
			LabelVersion.Text  = this.MainForm.FileVersion;
			// LabelVersionL is AutoSize, so its width is read only after its text is set above.
			LabelVersion.Left = LabelVersionL.Left + LabelVersionL.Width;
			
			// Immagine
			Bitmap Immagine = ProgJalsavo.Properties.Resources.LogoDalvidor;
			// The pixel at (2,2) is taken as the background colour, so the bitmap must be at least
			// 3 by 3 pixels.
			Color Trasparente = Immagine.GetPixel(2,2);
			Immagine.MakeTransparent(Trasparente);
			
			PictureLogo.Size = Immagine.Size;
			PictureLogo.Image = Immagine;
			
			// Allineamento alcuni componenti
			PictureLogo.Left = (ClientSize.Width - PictureLogo.Width) / 2;
			ButtonOk.Left = (ClientSize.Width - ButtonOk.Width) / 2;
			GroupInfoCompany.Left = (ClientSize.Width - GroupInfoCompany.Width) / 2;
	

			Bitmap Immagine1 = ProgJalsavo.Properties.Resources.LogoJalsavoCad;
			Color Trasparente1 = Immagine1.GetPixel(2,2);
			Immagine1.MakeTransparent(Trasparente1);
			
			PictureSymplyaCAD.Size = Immagine1.Size;
			PictureSymplyaCAD.Image = Immagine1;
			
			PictureSymplyaCAD.Left = 20;

			// Centres the description in the space to the right of the picture: with a client
			// width of 324, a picture width of 152 and a description width of 142, Left = 172 +
			// (324 - 142 - 172) / 2 = 177.
			LabelDescription.Left = PictureSymplyaCAD.Left + PictureSymplyaCAD.Width + ((ClientSize.Width - LabelDescription.Width - PictureSymplyaCAD.Left - PictureSymplyaCAD.Width) / 2);
			
			this.ResumeLayout(true);
		}
		void ButtonOk_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				// The two logos are made anew at each load.
				if (PictureLogo.Image != null) PictureLogo.Image.Dispose();
				if (PictureSymplyaCAD.Image != null) PictureSymplyaCAD.Image.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
