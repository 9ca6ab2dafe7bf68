/*
 * Runs one device search at a time on the UI thread. Cerca checks both ports, binds a UdpClient to
 * the outbound port, sends the request and starts a 100 ms timer. Each tick then drains the
 * replies and, once the deadline passes, closes the client. A non-null client marks a search in
 * progress. Both showing the form and pressing the search button start a search.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Embedded_Prog_AmicaWEB
{
    /// <summary>
    /// Searches the LAN for devices: sends Richiesta by UDP to the inbound port at the address of
    /// the registry value "Search Address" (default the broadcast address), listens on the outbound
    /// port for Attesa ms and lists each device that answers with its settings (the 132-byte image
    /// of DataProgramming): host name and IP address. Closing it shows frmSelect again.
    /// </summary>
    public class Form1 : Form
    {
        public static readonly byte[] Richiesta = Encoding.ASCII.GetBytes("AMICAWEB?");
        public const int Attesa = 3000;

        private frmSelect FrmSelect;
        private string udpIn, udpOut;
        private UdpClient client;
        /// <summary>
        /// Deadline set by Cerca and checked on every tick.
        /// </summary>
        private DateTime fine;

        private ListView ListDevices;
        private Button cmdSearch;
        private Button BtnExit;
        private Label LblStatus;
        private Timer TimerRicerca;

        public Form1(frmSelect frmselect, string udpIn, string udpOut)
        {
            FrmSelect = frmselect;
            this.udpIn = udpIn;
            this.udpOut = udpOut;
            InitializeComponent();
            Text = frmselect.GetLabel("LblSearchTitle");
            cmdSearch.Text = frmselect.GetLabel("cmdSearch");
            BtnExit.Text = frmselect.GetLabel("BtnExit");
            ListDevices.Columns.Add(frmselect.GetLabel("LblHostName"), 200);
            ListDevices.Columns.Add(frmselect.GetLabel("LblAddrIP"), 200);
        }

        /// <summary>A port number from 1 to 65535, or 0.</summary>
        private static int Porta(string testo)
        {
            ushort porta;
            // Text that is not a number, or is out of range such as "70000", gives 0, which Cerca
            // rejects.
            return ushort.TryParse(testo, out porta) ? porta : 0;
        }

        private void Cerca()
        {
            int portIn = Porta(udpIn), portOut = Porta(udpOut);
            if (portIn == 0 || portOut == 0)
            {
                MessageBox.Show(FrmSelect.GetLabel("MsgUdpPortErr"), FrmSelect.GetLabel("MsgWarning"));
                return;
            }
            // A press while a search is still running does nothing.
            if (client != null)
                return;
            string indirizzo = "255.255.255.255";
            RegistryKey chiave = Registry.CurrentUser.OpenSubKey(FrmSelect.RegistryKey);
            // The registry value, if present, replaces the broadcast address and must be an
            // address that IPAddress.Parse accepts.
            if (chiave != null && chiave.GetValue("Search Address") != null)
                indirizzo = (string)chiave.GetValue("Search Address");

            ListDevices.Items.Clear();
            // Bound to the outbound port so the devices' answers to that port are received;
            // broadcast has to be enabled to send to the broadcast address.
            client = new UdpClient(portOut);
            client.EnableBroadcast = true;
            client.Send(Richiesta, Richiesta.Length, new IPEndPoint(IPAddress.Parse(indirizzo), portIn));
            // With Attesa at 3000 and a 100 ms interval, the timer polls about 30 times.
            fine = DateTime.Now.AddMilliseconds(Attesa);
            LblStatus.Text = FrmSelect.GetLabel("LblWait");
            TimerRicerca.Start();
        }

        private void TimerRicerca_Tick(object sender, EventArgs e)
        {
            // Receive does not block here because a datagram is already queued.
            while (client.Available > 0)
            {
                IPEndPoint da = new IPEndPoint(IPAddress.Any, 0);
                DataProgramming dp = new DataProgramming();
                // Answers that are not exactly 132 bytes are skipped, since Deserialize returns
                // false for them.
                if (dp.Deserialize(client.Receive(ref da)))
                    ListDevices.Items.Add(new ListViewItem(new string[] { dp.NetBIOSName, new IPAddress(dp.MyIPAddr).ToString() }));
            }
            if (DateTime.Now >= fine)
            {
                TimerRicerca.Stop();
                client.Close();
                // Clearing client lets the next Cerca start a new search.
                client = null;
                LblStatus.Text = "";
            }
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            Cerca();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            Cerca();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            TimerRicerca.Stop();
            if (client != null)
                client.Close();
            FrmSelect.Visible = true;
        }

        private void InitializeComponent()
        {
            this.ListDevices = new System.Windows.Forms.ListView();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.BtnExit = new System.Windows.Forms.Button();
            this.LblStatus = new System.Windows.Forms.Label();
            this.TimerRicerca = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            this.ListDevices.FullRowSelect = true;
            this.ListDevices.Location = new System.Drawing.Point(12, 12);
            this.ListDevices.Size = new System.Drawing.Size(420, 180);
            this.ListDevices.View = System.Windows.Forms.View.Details;
            this.LblStatus.Location = new System.Drawing.Point(12, 200);
            this.LblStatus.Size = new System.Drawing.Size(420, 18);
            this.cmdSearch.Location = new System.Drawing.Point(12, 225);
            this.cmdSearch.Size = new System.Drawing.Size(143, 29);
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            this.BtnExit.Location = new System.Drawing.Point(289, 225);
            this.BtnExit.Size = new System.Drawing.Size(143, 29);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            this.TimerRicerca.Interval = 100;
            this.TimerRicerca.Tick += new System.EventHandler(this.TimerRicerca_Tick);
            this.ClientSize = new System.Drawing.Size(444, 266);
            this.Controls.Add(this.ListDevices);
            this.Controls.Add(this.LblStatus);
            this.Controls.Add(this.cmdSearch);
            this.Controls.Add(this.BtnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
