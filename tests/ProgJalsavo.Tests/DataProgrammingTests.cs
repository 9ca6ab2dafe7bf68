/*
 * Checks DataProgramming, which stores the drawn objects of each map, both on its own and inside
 * an open MainForm. The tests cover the fixed text of single records, loading a file that holds
 * bad records, the round trip through the binary image, deep copy and equality, the modified
 * marker in the title and the size limit of each map. Voce builds a bare ObjPiantina for the
 * record tests. The form tests go through Aiuto, which opens a form on a sample file and reaches
 * its private fields and handlers. Several checks rely on the second map of the sample holding 3
 * entries.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace ProgJalsavo.Tests
{
    public class DataProgrammingTests
    {
        /// <summary>
        /// Builds an entry with only its stored fields set, so Serialize sees exactly the given
        /// corners, rotation, zone, command and area flag. The defaults of 0 let the wall and area
        /// cases name only their corners.
        /// </summary>
        static ObjPiantina Voce(TIPO_DISEGNO id, short x1, short y1, short x2, short y2, short rot = 0, byte zona = 0, byte cmd = 0, byte area = 0)
        {
            ObjPiantina o = new ObjPiantina();
            o.obj.Id = id; o.obj.X1 = x1; o.obj.Y1 = y1; o.obj.X2 = x2; o.obj.Y2 = y2;
            o.obj.Rotation = rot; o.obj.Zone = zona; o.obj.Command = cmd; o.obj.AreaSensibile = area;
            return o;
        }

        [Fact]
        public void RecordSezione73()
        {
            // Each expected string is the full record text that Serialize must give for that entry
            // and those arguments, compared character for character. Any change to the width or
            // order of the fields breaks these lines first.
            Assert.Equal("100100000020000300020000150", Voce(TIPO_DISEGNO.Muro, 20, 30, 200, 150).Serialize(1));
            Assert.Equal("20020060008000160001300016000004", Voce(TIPO_DISEGNO.Cancello, 80, 160, 130, 160, 4).Serialize(2));
            Assert.Equal("10030040004000040000400004000000001000001", Voce(TIPO_DISEGNO.Sensore, 40, 40, 40, 40, 0, 1, 0, 1).Serialize(1));
            Assert.Equal("300400300025000250010000100", Voce(TIPO_DISEGNO.AreaSensibile, 25, 25, 100, 100).Serialize(3, 2));
        }

        [Fact]
        public void RecordNonValidoScartato()
        {
            // A record with an unknown code (009) or drawing type (009) is dropped, the rest loads.
            string ami = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esempio.ami"))
                .Replace("2005Primo piano\r\n", "2005Primo piano\r\n200900000010000100001000010.\r\n20020090001000010000100001000000.\r\n");
            // The text with the two extra records is written under a new name, so the shared
            // sample stays as it is.
            File.WriteAllText(Path.Combine(Aiuto.Cartella, "scarto.ami"), ami);
            MainForm f = Aiuto.Apri("scarto", false);
            // Map index 1 keeps the 3 entries of the sample, so neither added record was counted.
            Assert.Equal(3, Aiuto.Dp(f).get_objs_lenght(1));

            // So is a record of map 0 or 9; loading goes on (on a thread, in case it would not).
            File.WriteAllText(Path.Combine(Aiuto.Cartella, "scarto.ami"), ami.Replace("2005Primo piano\r\n",
                "2005Primo piano\r\n900100000010000100001000010.\r\n000100000010000100001000010.\r\n"));
            DataProgramming letto = null;
            // LoadProgrammingFile runs on a separate background thread. If a bad map number made
            // loading loop, Join would give up after 20 seconds and fail the test instead of
            // hanging the run.
            System.Threading.Thread t = new System.Threading.Thread(() => letto = (DataProgramming)Aiuto.Chiama(f, "LoadProgrammingFile"));
            t.IsBackground = true;
            t.Start();
            Assert.True(t.Join(20000));
            Assert.Equal(3, letto.get_objs_lenght(1));
            f.Dispose();
        }

        [Fact]
        public void ImmagineDispositivo()
        {
            DataProgramming dp = new DataProgramming();
            dp.NomePiantina[2] = "Cantina";
            dp.AddObjsOrgSize(2, 0, TIPO_DISEGNO.Muro, new PointF(1, 2), new PointF(3, 4));
            dp.AddObjsOrgSize(2, 0, TIPO_DISEGNO.Porta, new PointF(5, 6), new PointF(5, 6));
            dp.AddObjsOrgSize(2, 1, TIPO_DISEGNO.AreaSensibile, new PointF(7, 8), new PointF(90, 100));
            // objsp is indexed by layer, map and entry, so this is the door. It gets a rotation,
            // zone and area flag other than the defaults, so the round trip must carry them.
            dp.objsp[0][2][1].obj.Rotation = 8;
            dp.objsp[0][2][1].obj.Zone = 3;
            dp.objsp[0][2][1].obj.AreaSensibile = 1;
            byte[] b = dp.Serialize();
            // After Serialize, sizeMapSerialized holds one count per map. Each of the seven empty
            // maps counts 1, and map 2 counts the sum written out for its three entries.
            Assert.Equal(new[] { 1, 1, 8 + 5 + 9 + 5, 1, 1, 1, 1, 1 }, dp.sizeMapSerialized);

            DataProgramming letto = new DataProgramming();
            Assert.True(letto.Deserialize(b));
            // Equals compares content, so passing here means every map, name and entry field came
            // back from the byte image.
            Assert.True(letto.Equals(dp));
            Assert.Equal(TIPO_DISEGNO.Porta, letto[0, 2][1].obj.Id);
            Assert.Equal(3, letto[0, 2][1].obj.Zone);

            // A short image changes nothing.
            Array.Resize(ref b, b.Length - 3);
            letto.NomePiantina[0] = "Resta";
            // Deserialize reports failure on a truncated image and leaves the receiving object as
            // it was, as the map name set just before shows.
            Assert.False(letto.Deserialize(b));
            Assert.Equal("Resta", letto.NomePiantina[0]);
        }

        [Fact]
        public void CopiaEConfronto()
        {
            DataProgramming dp = new DataProgramming();
            dp.AddObjsOrgSize(0, 0, TIPO_DISEGNO.Luce, new PointF(5, 6), new PointF(5, 6));
            DataProgramming copia = new DataProgramming();
            // A fresh DataProgramming has no entries, so it differs from one that holds the light.
            Assert.False(copia.Equals(dp));
            copia.CopyFrom(dp);
            Assert.True(copia.Equals(dp));

            // The copy is deep: later edits of dp leave it as it was.
            dp.objsp[0][0][0].obj.X1 = 50;
            dp.NomePiantina[0] = "Nuovo";
            // The X1 of the copy is still 5 although the X1 of dp is now 50.
            Assert.Equal(5, copia[0, 0][0].obj.X1);
            Assert.False(copia.Equals(dp));

            // Screen points are not content; an emptied map equals a null one.
            dp.CopyFrom(copia);
            dp.objsp[0][0][0].obj.DrawPoint1 = new PointF(1, 1);
            Assert.True(dp.Equals(copia));
            // Deleting the only entry on layer 0 of map 0 leaves that slot null, while
            // DeleteAllObjs empties the same slot of the copy. Equals then treats the two as
            // equal.
            dp.DeleteObjs(0, 0, 0);
            copia.DeleteAllObjs(0, 0);
            Assert.Null(dp[0, 0]);
            Assert.True(dp.Equals(copia));
        }

        [Fact]
        public void MarcatoreModifiche()
        {
            MainForm f = Aiuto.Apri("marcatore");
            Aiuto.Arma(f, "Porta");
            Aiuto.Clic(f, 70, 70);
            // Drawing a door adds a trailing asterisk to the title. Deleting the door brings the
            // content back to its loaded state and the title back to its unmarked ending.
            Assert.EndsWith("*", f.Text);
            Aiuto.Tasto(f, System.Windows.Forms.Keys.Delete);
            Assert.EndsWith(")  Test ", f.Text);
            f.Dispose();
        }

        [Fact]
        public void LimiteDellaPiantina()
        {
            MainForm f = Aiuto.Apri("limite");
            DataProgramming dp = Aiuto.Dp(f);
            dp.AddObjsOrgSize(0, 0, TIPO_DISEGNO.Luce, new PointF(1, 1), new PointF(1, 1));
            // Areas are added to layer 1 of map 0 one at a time until the serialized size of map 0
            // reaches 1018. The next assertion checks that the loop did not overshoot.
            while (dp.sizeMapSerialized[0] < 1018)
                dp.AddObjsOrgSize(0, 1, TIPO_DISEGNO.AreaSensibile, new PointF(1, 1), new PointF(2, 2));
            Assert.Equal(1018, dp.sizeMapSerialized[0]);
            // 1018 leaves room for a wall (limit 1020) but not for an object (limit 1018).
            Aiuto.Arma(f, "Muro");
            Assert.Equal(TIPO_DISEGNO.Muro, Aiuto.Campo(f, "idObj"));
            Aiuto.Tasto(f, System.Windows.Forms.Keys.Escape);
            Aiuto.Arma(f, "Luce");
            // The light tool is refused: no tool stays armed and the out-of-space message is
            // shown.
            Assert.Equal(TIPO_DISEGNO.Nessuno, Aiuto.Campo(f, "idObj"));
            Assert.Equal("Spazio esaurito: non si possono aggiungere altri oggetti.", Aiuto.Messaggi[0]);
            f.Dispose();
        }
    }
}
