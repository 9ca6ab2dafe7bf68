using System.Windows.Forms;

namespace ProgJalsavo
{
    /// <summary>
    /// AreaSensibile is the only negative value and Nessuno is zero, so a default-initialised value
    /// reads as no drawing type.
    /// </summary>
    public enum TIPO_DISEGNO { AreaSensibile = -1, Nessuno = 0, Muro = 1, Finestra = 2, Porta = 3, Sensore = 4, Luce = 5, Cancello = 6, Altro = 7 };
    public enum ID_DISEGNO { Nessuno = 0, Muro, Oggetto, OggettoSensibile, AreaSensibile, DescrizioneMappa };
}
