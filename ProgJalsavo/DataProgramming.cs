using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace ProgJalsavo
{
    /// <summary>
    /// One entry of a map layer: the drawn item, written to the .ami file (section 73) as one
    /// record line. Columns: 0 map 1-8, 1-3 ID_DISEGNO code, 4-6 TIPO_DISEGNO code (objects) or
    /// area number (areas), then 5-digit X1 at 7, Y1 at 12, X2 at 17, Y2 at 22, Rotation at 27
    /// (objects), and for sensitive objects 3-digit Zone at 32, Command at 35, AreaSensibile at 38.
    /// </summary>
    public struct ObjPiantina
    {
        public ObjType obj;

        /// <summary>Record of an object or a wall.</summary>
        public string Serialize(byte map1)
        {
            if (obj.Id == TIPO_DISEGNO.Muro)
                return string.Format("{0:d1}{1:d3}000{2:d5}{3:d5}{4:d5}{5:d5}", map1, (int)ID_DISEGNO.Muro, obj.X1, obj.Y1, obj.X2, obj.Y2);
            string riga = string.Format("{0:d1}{1:d3}{2:d3}{3:d5}{4:d5}{5:d5}{6:d5}{7:d5}", map1,
                (int)(IsSensibile ? ID_DISEGNO.OggettoSensibile : ID_DISEGNO.Oggetto), (int)obj.Id,
                obj.X1, obj.Y1, obj.X2, obj.Y2, obj.Rotation);
            if (IsSensibile)
                riga += string.Format("{0:d3}{1:d3}{2:d3}", obj.Zone, obj.Command, obj.AreaSensibile);
            return riga;
        }

        /// <summary>Record of the area at position index of its map.</summary>
        public string Serialize(byte map1, byte index)
        {
            return string.Format("{0:d1}{1:d3}{2:d3}{3:d5}{4:d5}{5:d5}{6:d5}", map1, (int)ID_DISEGNO.AreaSensibile, index + 1,
                obj.X1, obj.Y1, obj.X2, obj.Y2);
        }

        /// <summary>An object tied to a zone, a command or an area.</summary>
        public bool IsSensibile { get { return obj.Zone > 0 || obj.Command > 0 || obj.AreaSensibile > 0; } }
    }

    public static class GlobalVar
    {
        /// <summary>True when value is a defined member of the int-based enumType.</summary>
        public static bool isInEnum(Type enumType, short value)
        {
            return Enum.IsDefined(enumType, (int)value);
        }
    }

    /// <summary>
    /// All plan and panel data of one programming: what the .ami file holds and the drawings.
    /// </summary>
    /// <remarks>
    /// Byte image that the device stores (Serialize/Deserialize): the 8 maps in order, each as a
    /// 2-byte little-endian length L and L bytes (at most 1024, the device's block for one map):
    ///   name: 1 byte n, n bytes ISO-8859-1;
    ///   records, each led by a byte (ID_DISEGNO &lt;&lt; 4) | TIPO_DISEGNO, coordinates one byte each:
    ///     Muro             X1 Y1 X2 Y2                                  5 bytes
    ///     Oggetto          Rotation X1 Y1 X2 Y2                         6 bytes
    ///     OggettoSensibile Rotation X1 Y1 X2 Y2 Zone Command Area       9 bytes
    ///     AreaSensibile    X1 Y1 X2 Y2                                  5 bytes
    /// Objects come first, then areas, each in list order.
    /// </remarks>
    public class DataProgramming
    {
        public enum FileType { isAmica2008, isAmica2009 }

        /// <summary>One RF receiver module: zones zona1..zona2, prog[k] for zone zona1+k.</summary>
        public struct zoneRF
        {
            public byte zona1;
            public byte zona2;
            public bool[] prog;
        }

        public FileType file_type = FileType.isAmica2009;
        public bool[] ModuliEspansione = new bool[7];
        public bool[] ModuliUscite = new bool[4];
        public bool[] ZoneTastiera = new bool[7];
        public bool[] Alimentatori = new bool[4];
        public bool[] ZoneProg = new bool[64];
        public string[] ZoneDescr = new string[64];
        public bool[] ZoneTripl = new bool[8];
        public bool[] ComandiProg = new bool[48];
        public string[] ComandiDescr = new string[48];
        public zoneRF[] ModuliRF = new zoneRF[4];
        public bool[] AttuatoriProg = new bool[64];
        public string[] AttuatoriDescr = new string[64];
        public string[] NomePiantina = new string[] { "", "", "", "", "", "", "", "" };
        /// <summary>[layer 0 = objects, 1 = areas][map 0..7][entry]; a map with no entry may be null.</summary>
        public ObjPiantina[][][] objsp = new ObjPiantina[][][] { new ObjPiantina[8][], new ObjPiantina[8][] };

        public ObjPiantina[] this[int layer, int map]
        {
            get { return objsp[layer][map]; }
            set { objsp[layer][map] = value; }
        }

        public int get_objs_lenght(int map)
        {
            return (objsp[0][map] == null) ? 0 : objsp[0][map].Length;
        }

        public int get_areas_lenght(int map)
        {
            return (objsp[1][map] == null) ? 0 : objsp[1][map].Length;
        }

        /// <summary>Entries and map names that section 73 has to hold.</summary>
        public int get_lenght()
        {
            int n = 0;
            for (int m = 0; m < 8; m++)
                n += get_objs_lenght(m) + get_areas_lenght(m) + (string.IsNullOrEmpty(NomePiantina[m]) ? 0 : 1);
            return n;
        }

        public void AddObjsOrgSize(int map, int layer, TIPO_DISEGNO id, PointF p1, PointF p2)
        {
            ObjPiantina o = new ObjPiantina();
            o.obj.Id = id;
            o.obj.X1 = (short)p1.X;
            o.obj.Y1 = (short)p1.Y;
            o.obj.X2 = (short)p2.X;
            o.obj.Y2 = (short)p2.Y;
            Accoda(objsp, layer, map, o);
        }

        /// <summary>Appends o to layer, map of maps (a null map becomes a one-entry array).</summary>
        private static void Accoda(ObjPiantina[][][] maps, int layer, int map, ObjPiantina o)
        {
            ObjPiantina[] list = maps[layer][map] ?? new ObjPiantina[0];
            Array.Resize(ref list, list.Length + 1);
            list[list.Length - 1] = o;
            maps[layer][map] = list;
        }

        public void DeleteObjs(int map, int layer, int index)
        {
            ObjPiantina[] list = objsp[layer][map];
            if (list == null || index < 0 || index >= list.Length)
                return;
            ObjPiantina[] rest = new ObjPiantina[list.Length - 1];
            Array.Copy(list, 0, rest, 0, index);
            Array.Copy(list, index + 1, rest, index, rest.Length - index);
            objsp[layer][map] = (rest.Length > 0) ? rest : null;
        }

        public void DeleteAllObjs(int map, int layer)
        {
            objsp[layer][map] = null;
        }

        /// <summary>Bytes each map takes in the device image (without its length prefix).</summary>
        public int[] sizeMapSerialized
        {
            get
            {
                int[] size = new int[8];
                for (int m = 0; m < 8; m++)
                    size[m] = SerializeMap(m).Length;
                return size;
            }
        }

        private byte[] SerializeMap(int map)
        {
            MemoryStream ms = new MemoryStream();
            byte[] name = Encoding.GetEncoding("iso-8859-1").GetBytes(NomePiantina[map] ?? "");
            ms.WriteByte((byte)Math.Min(name.Length, 255));
            ms.Write(name, 0, Math.Min(name.Length, 255));
            for (int layer = 0; layer < 2; layer++)
            {
                if (objsp[layer][map] == null)
                    continue;
                foreach (ObjPiantina o in objsp[layer][map])
                {
                    ObjType t = o.obj;
                    if (layer == 1)
                        ms.WriteByte((int)ID_DISEGNO.AreaSensibile << 4);
                    else if (t.Id == TIPO_DISEGNO.Muro)
                        ms.WriteByte((int)ID_DISEGNO.Muro << 4);
                    else
                    {
                        ms.WriteByte((byte)(((int)(o.IsSensibile ? ID_DISEGNO.OggettoSensibile : ID_DISEGNO.Oggetto) << 4) | (int)t.Id));
                        ms.WriteByte((byte)t.Rotation);
                    }
                    ms.Write(new byte[] { (byte)t.X1, (byte)t.Y1, (byte)t.X2, (byte)t.Y2 }, 0, 4);
                    if (layer == 0 && t.Id != TIPO_DISEGNO.Muro && o.IsSensibile)
                        ms.Write(new byte[] { t.Zone, t.Command, t.AreaSensibile }, 0, 3);
                }
            }
            return ms.ToArray();
        }

        public byte[] Serialize()
        {
            MemoryStream ms = new MemoryStream();
            for (int m = 0; m < 8; m++)
            {
                byte[] b = SerializeMap(m);
                ms.WriteByte((byte)(b.Length & 0xFF));
                ms.WriteByte((byte)(b.Length >> 8));
                ms.Write(b, 0, b.Length);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Loads the maps of a device image. A short or malformed image changes nothing and
        /// returns false.
        /// </summary>
        public bool Deserialize(byte[] buffer)
        {
            string[] nomi = new string[8];
            ObjPiantina[][][] maps = new ObjPiantina[][][] { new ObjPiantina[8][], new ObjPiantina[8][] };
            int p = 0;
            try
            {
                for (int m = 0; m < 8; m++)
                {
                    int end = p + 2 + (buffer[p] | (buffer[p + 1] << 8));
                    p += 2;
                    if (end > buffer.Length)
                        return false;
                    int n = buffer[p++];
                    nomi[m] = Encoding.GetEncoding("iso-8859-1").GetString(buffer, p, n);
                    p += n;
                    while (p < end)
                    {
                        ObjPiantina o = new ObjPiantina();
                        ID_DISEGNO id = (ID_DISEGNO)(buffer[p] >> 4);
                        o.obj.Id = (TIPO_DISEGNO)(buffer[p++] & 0x0F);
                        int layer = 0;
                        if (id == ID_DISEGNO.AreaSensibile) { o.obj.Id = TIPO_DISEGNO.AreaSensibile; layer = 1; }
                        else if (id == ID_DISEGNO.Muro) o.obj.Id = TIPO_DISEGNO.Muro;
                        else if (id == ID_DISEGNO.Oggetto || id == ID_DISEGNO.OggettoSensibile) o.obj.Rotation = buffer[p++];
                        else return false;
                        o.obj.X1 = buffer[p++];
                        o.obj.Y1 = buffer[p++];
                        o.obj.X2 = buffer[p++];
                        o.obj.Y2 = buffer[p++];
                        if (id == ID_DISEGNO.OggettoSensibile)
                        {
                            o.obj.Zone = buffer[p++];
                            o.obj.Command = buffer[p++];
                            o.obj.AreaSensibile = buffer[p++];
                        }
                        if (p > end)
                            return false;
                        Accoda(maps, layer, m, o);
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            NomePiantina = nomi;
            objsp = maps;
            return true;
        }

        /// <summary>Copies source into this object (the receiver becomes equal to source).</summary>
        public void CopyFrom(DataProgramming source)
        {
            file_type = source.file_type;
            ModuliEspansione = (bool[])source.ModuliEspansione.Clone();
            ModuliUscite = (bool[])source.ModuliUscite.Clone();
            ZoneTastiera = (bool[])source.ZoneTastiera.Clone();
            Alimentatori = (bool[])source.Alimentatori.Clone();
            ZoneProg = (bool[])source.ZoneProg.Clone();
            ZoneDescr = (string[])source.ZoneDescr.Clone();
            ZoneTripl = (bool[])source.ZoneTripl.Clone();
            ComandiProg = (bool[])source.ComandiProg.Clone();
            ComandiDescr = (string[])source.ComandiDescr.Clone();
            ModuliRF = (zoneRF[])source.ModuliRF.Clone();
            AttuatoriProg = (bool[])source.AttuatoriProg.Clone();
            AttuatoriDescr = (string[])source.AttuatoriDescr.Clone();
            NomePiantina = (string[])source.NomePiantina.Clone();
            for (int layer = 0; layer < 2; layer++)
                for (int m = 0; m < 8; m++)
                    objsp[layer][m] = (source.objsp[layer][m] == null) ? null : (ObjPiantina[])source.objsp[layer][m].Clone();
        }

        /// <summary>Same map names and drawings (an empty map equals a null one).</summary>
        public override bool Equals(object other)
        {
            DataProgramming dp = other as DataProgramming;
            if (dp == null)
                return false;
            for (int m = 0; m < 8; m++)
            {
                if ((NomePiantina[m] ?? "") != (dp.NomePiantina[m] ?? ""))
                    return false;
                for (int layer = 0; layer < 2; layer++)
                {
                    ObjPiantina[] a = objsp[layer][m] ?? new ObjPiantina[0];
                    ObjPiantina[] b = dp.objsp[layer][m] ?? new ObjPiantina[0];
                    if (a.Length != b.Length)
                        return false;
                    for (int i = 0; i < a.Length; i++)
                    {
                        ObjType x = a[i].obj, y = b[i].obj;
                        if (x.Id != y.Id || x.X1 != y.X1 || x.Y1 != y.Y1 || x.X2 != y.X2 || x.Y2 != y.Y2 || x.Rotation != y.Rotation
                            || x.Zone != y.Zone || x.Command != y.Command || x.AreaSensibile != y.AreaSensibile)
                            return false;
                    }
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return get_lenght();
        }
    }
}
