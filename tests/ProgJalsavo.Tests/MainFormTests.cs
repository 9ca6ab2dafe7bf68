using System;
using System.Windows.Forms;
using Xunit;

namespace ProgJalsavo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Avvio()
        {
            Aiuto.CancellaRegistro();
            MainForm f = Aiuto.Apri("avvio");
            Assert.Equal("&Opzioni", ((ToolStripItem)Aiuto.Campo(f, "MnuOptions")).Text);
            DataProgramming dp = (DataProgramming)Aiuto.Campo(f, "dp");
            Assert.Equal("Piano terra", dp.NomePiantina[0]);
            Assert.Equal(9, dp.get_objs_lenght(0));
            Assert.Empty(Aiuto.Messaggi);
            f.Dispose();
        }
    }
}
