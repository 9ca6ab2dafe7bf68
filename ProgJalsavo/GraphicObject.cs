using System.Drawing;
using System.Windows.Forms;

namespace ProgJalsavo
{
    /// <summary>
    /// AreaSensibile is the only negative value and Nessuno is zero, so a default-initialised value
    /// reads as no drawing type.
    /// </summary>
    public enum TIPO_DISEGNO { AreaSensibile = -1, Nessuno = 0, Muro = 1, Finestra = 2, Porta = 3, Sensore = 4, Luce = 5, Cancello = 6, Altro = 7 };
    public enum ID_DISEGNO { Nessuno = 0, Muro, Oggetto, OggettoSensibile, AreaSensibile, DescrizioneMappa };
    /// <summary>
    /// One drawn item. X1..Y2 are grid coordinates; DrawPoint1/DrawPoint2 the same points in
    /// pixels (grid x ZoomSetting). Zone, Command and AreaSensibile are 1-based links, 0 = none.
    /// </summary>
    public struct ObjType
    {
        public TIPO_DISEGNO Id;
        public short X1, Y1, X2, Y2;
        public PointF DrawPoint1, DrawPoint2;
        public short Rotation;
        public byte Zone, Command, AreaSensibile;
    }
}
