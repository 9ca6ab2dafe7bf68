using System;
using System.IO;
using System.Text;

namespace Embedded_Prog_AmicaWEB
{
    /// <summary>
    /// The network settings of the device. IP addresses are held with their first dotted octet in
    /// the low byte. A new one holds the values the device comes with.
    /// </summary>
    /// <remarks>
    /// Byte image that the device stores (Serialize/Deserialize), 132 bytes, numbers little-endian:
    /// NetBIOSName (16, ASCII, zero-padded), MyIPAddr (4), MyIPPort (2), MyMask (4), MyGateway (4),
    /// PrimaryDNSServer (4), SecondaryDNSServer (4), MyTCPPort (2), MyUDPiPort (2), MyUDPoPort (2),
    /// flags (1: bit 0 DHCP, bit 1 ADSL check), ctrlTCPPort (2), ctrlUsername (16),
    /// ctrlPassword (16), ctrlRemAddress (51), ctrlRemTCPPort (2).
    /// </remarks>
    public class DataProgramming
    {
        public const int Lunghezza = 132;

        public string NetBIOSName = "AMICAWEB";
        public uint MyIPAddr = 0x1901A8C0;
        public ushort MyIPPort = 80;
        public uint MyMask = 0x00FFFFFF;
        public uint MyGateway = 0x0101A8C0;
        public uint PrimaryDNSServer = 0x0101A8C0;
        public uint SecondaryDNSServer = 0;
        public ushort MyTCPPort = 5000;
        public ushort MyUDPiPort = 5200;
        public ushort MyUDPoPort = 5201;
        public bool bIsDHCPEnabled = false;
        public bool bIsADSLDectEnabled = false;
        public ushort ctrlTCPPort = 5001;
        public string ctrlUsername = "";
        public string ctrlPassword = "";
        public string ctrlRemAddress = "";
        public ushort ctrlRemTCPPort = 5002;

        public byte[] Serialize()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            Testo(w, NetBIOSName, 16);
            w.Write(MyIPAddr);
            w.Write(MyIPPort);
            w.Write(MyMask);
            w.Write(MyGateway);
            w.Write(PrimaryDNSServer);
            w.Write(SecondaryDNSServer);
            w.Write(MyTCPPort);
            w.Write(MyUDPiPort);
            w.Write(MyUDPoPort);
            w.Write((byte)((bIsDHCPEnabled ? 1 : 0) | (bIsADSLDectEnabled ? 2 : 0)));
            w.Write(ctrlTCPPort);
            Testo(w, ctrlUsername, 16);
            Testo(w, ctrlPassword, 16);
            Testo(w, ctrlRemAddress, 51);
            w.Write(ctrlRemTCPPort);
            return ms.ToArray();
        }

        /// <summary>Loads an image; one of another length changes nothing and returns false.</summary>
        public bool Deserialize(byte[] buffer)
        {
            if (buffer == null || buffer.Length != Lunghezza)
                return false;
            BinaryReader r = new BinaryReader(new MemoryStream(buffer));
            NetBIOSName = Testo(r, 16);
            MyIPAddr = r.ReadUInt32();
            MyIPPort = r.ReadUInt16();
            MyMask = r.ReadUInt32();
            MyGateway = r.ReadUInt32();
            PrimaryDNSServer = r.ReadUInt32();
            SecondaryDNSServer = r.ReadUInt32();
            MyTCPPort = r.ReadUInt16();
            MyUDPiPort = r.ReadUInt16();
            MyUDPoPort = r.ReadUInt16();
            byte flags = r.ReadByte();
            bIsDHCPEnabled = (flags & 1) != 0;
            bIsADSLDectEnabled = (flags & 2) != 0;
            ctrlTCPPort = r.ReadUInt16();
            ctrlUsername = Testo(r, 16);
            ctrlPassword = Testo(r, 16);
            ctrlRemAddress = Testo(r, 51);
            ctrlRemTCPPort = r.ReadUInt16();
            return true;
        }

        /// <summary>Copies source into this object.</summary>
        public void CopyFrom(DataProgramming source)
        {
            Deserialize(source.Serialize());
        }

        private static void Testo(BinaryWriter w, string s, int n)
        {
            byte[] b = new byte[n];
            Encoding.ASCII.GetBytes(s ?? "", 0, Math.Min((s ?? "").Length, n - 1), b, 0);
            w.Write(b);
        }

        private static string Testo(BinaryReader r, int n)
        {
            string s = Encoding.ASCII.GetString(r.ReadBytes(n));
            int fine = s.IndexOf('\0');
            return fine < 0 ? s : s.Substring(0, fine);
        }
    }
}
