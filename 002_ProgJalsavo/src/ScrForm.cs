using System;
using System.Windows.Forms;

namespace ProgJalsavo
{
    /// <summary>
    /// Screen-saver images of the device (completed in a later step).
    /// </summary>
    public class ScrForm : Form
    {
        public bool[] bImgConv = new bool[5];

        public ScrForm(MainForm mainform, string port)
        {
        }

        public void LoadImagesToForm(byte[][] images)
        {
        }
    }
}
