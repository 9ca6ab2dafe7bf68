/*
 * Fills a sorted drop-down list with the serial port names present on the machine and selects the
 * port it is given, falling back to the first entry when that port is not listed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ProgJalsavo
{
    /// <summary>
    /// COM port chooser: lists the serial ports, preselects the current one; PortaSeriale is the
    /// port chosen when the dialog ends with OK.
    /// </summary>
    public class SettingsForm : Form
    {
        private ComboBox ComboBoxPort;
        private Label LblPort;
        private Button ButtonOk;
        private Button ButtonCancel;

        public SettingsForm(MainForm mainform, string port)
        {
            InitializeComponent();
            Text = mainform.GetLabel("MnuComSettings");
            LblPort.Text = mainform.GetLabel("LblPort");
            ButtonCancel.Text = mainform.GetLabel("btAnnullacheckedListBox1");
            ComboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            ComboBoxPort.SelectedItem = port;
            // If the given port is null or not in the list, the selection stays at -1. With no
            // ports at all nothing gets selected, and PortaSeriale then returns null.
            if (ComboBoxPort.SelectedIndex < 0 && ComboBoxPort.Items.Count > 0)
                ComboBoxPort.SelectedIndex = 0;
        }

        public string PortaSeriale { get { return (string)ComboBoxPort.SelectedItem; } }

        private void InitializeComponent()
        {
            this.LblPort = new System.Windows.Forms.Label();
            this.ComboBoxPort = new System.Windows.Forms.ComboBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.LblPort.Location = new System.Drawing.Point(12, 18);
            this.LblPort.Size = new System.Drawing.Size(80, 20);
            this.ComboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPort.Location = new System.Drawing.Point(95, 15);
            this.ComboBoxPort.Size = new System.Drawing.Size(160, 21);
            this.ComboBoxPort.Sorted = true;
            this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOk.Location = new System.Drawing.Point(55, 55);
            this.ButtonOk.Size = new System.Drawing.Size(90, 24);
            this.ButtonOk.Text = "OK";
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(155, 55);
            this.ButtonCancel.Size = new System.Drawing.Size(90, 24);
            this.AcceptButton = this.ButtonOk;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(300, 95);
            this.Controls.Add(this.LblPort);
            this.Controls.Add(this.ComboBoxPort);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
