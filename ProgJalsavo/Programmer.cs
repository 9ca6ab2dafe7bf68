using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace ProgJalsavo
{
    /// <summary>
    /// What Programmer needs of the form that owns the serial port (MainForm, frmProgram).
    /// ProductName names the device the program is for; Invoke runs the calls on the UI thread.
    /// </summary>
    public interface IProgrammerForm
    {
        SerialPort SerialPort { get; }
        int BufferRx { get; }
        int BufferTx { get; }
        string ProductName { get; }
        string GetLabel(string key);
        void SetText(string text);
        void SetVisible(bool visible);
        void SetMaxValue(int max_value);
        void IncValue();
        void SetValue(int value);
        void SetDevice();
        object Invoke(Delegate method, params object[] args);
    }

    /// <summary>
    /// Talks to the device on the form's serial port. Each public operation runs on its own
    /// worker thread and ends by raising OnProgramming once with its TYPE_EVENT and TYPE_RESULT.
    /// </summary>
    /// <remarks>
    /// Protocol. Every frame, both ways: STX (0x02), CMD, LEN, DATA[LEN], CHK, where CHK is the XOR
    /// of CMD, LEN and every DATA byte. The device answers each host frame with a frame of the
    /// same CMD, or with the single byte NAK (0x15) when it refuses the command. A reply that does
    /// not start within ReplyTimeout ms (or stops in the middle) is a timeout.
    ///   'I'  identify: no data. Reply: device name, 0x00, version (ASCII). The name must equal
    ///        the form's ProductName, or the operation ends with DeviceError.
    ///   'S'  start writing an area: AREA, total length (4 bytes LE). The area is emptied.
    ///   'W'  write: AREA, offset (4 bytes LE), at most BufferTx bytes of data.
    ///   'L'  length of an area: AREA. Reply: 4 bytes LE.
    ///   'R'  read: AREA, offset (4 bytes LE), count (1 byte, at most BufferRx). Reply: the bytes.
    /// Areas: 'P' programming (Buffer), 'M' voice messages (Buffer; its first three bytes are
    /// the language code, ITA/ENG/FRA/DEU/ESP), '1'..'5' screen-saver images (Buffer2[0..4]).
    /// A write reply carries no data; an empty read area comes back as a zero length.
    /// Results: the port does not open: PortError; no reply in time: TimeoutError; NAK or another
    /// device's name: DeviceError; a bad frame or a short reply: Error; else Ok.
    /// </remarks>
    public class Programmer
    {
        public const byte STX = 0x02, NAK = 0x15;
        public int ReplyTimeout = 2000;

        public event ProgEventHandler OnProgramming;
        public string Device = "";
        public string Version = "";
        public byte[] Buffer;
        public byte[][] Buffer2;

        private IProgrammerForm form;

        private class ResultException : Exception
        {
            public TYPE_RESULT Result;
            public ResultException(TYPE_RESULT result) { Result = result; }
        }

        public Programmer(IProgrammerForm form)
        {
            this.form = form;
        }

        public void FullProgramming()
        {
            Run(TYPE_EVENT.Programming, delegate { WriteArea((byte)'P', Buffer); });
        }

        public void FullReading()
        {
            Run(TYPE_EVENT.Reading, delegate { Buffer = ReadArea((byte)'P', int.MaxValue); });
        }

        public void MessageProgramming()
        {
            Run(TYPE_EVENT.MessageProgramming, delegate { WriteArea((byte)'M', Buffer); });
        }

        public void FullVerifyLanguage()
        {
            Run(TYPE_EVENT.LanguageVerify, delegate { Buffer = ReadArea((byte)'M', 3); });
        }

        public void ImageProgramming()
        {
            Run(TYPE_EVENT.ImageProgramming, delegate
            {
                for (int i = 0; i < Buffer2.Length; i++)
                    if (Buffer2[i] != null)
                        WriteArea((byte)('1' + i), Buffer2[i]);
            });
        }

        public void ImageReading()
        {
            Run(TYPE_EVENT.ImageReading, delegate
            {
                byte[][] images = new byte[5][];
                for (int i = 0; i < images.Length; i++)
                {
                    images[i] = ReadArea((byte)('1' + i), int.MaxValue);
                    if (images[i].Length == 0)
                        images[i] = null;
                }
                Buffer2 = images;
            });
        }

        /// <summary>Opens the port, checks the device, runs the transfer, raises OnProgramming.</summary>
        private void Run(TYPE_EVENT typeEvent, Action transfer)
        {
            TYPE_RESULT result = TYPE_RESULT.Ok;
            SerialPort port = form.SerialPort;
            try
            {
                try
                {
                    port.ReadTimeout = ReplyTimeout;
                    port.Open();
                    port.DiscardInBuffer();
                }
                catch (Exception)
                {
                    throw new ResultException(TYPE_RESULT.PortError);
                }
                form.Invoke(new DelegateStringParameter(form.SetText), form.GetLabel("LblWait"));
                string[] id = Encoding.ASCII.GetString(Exchange((byte)'I', new byte[0])).Split('\0');
                if (id.Length != 2 || id[0] != form.ProductName)
                    throw new ResultException(TYPE_RESULT.DeviceError);
                Device = id[0];
                Version = id[1];
                form.Invoke(new DelegateVoidParameter(form.SetDevice));
                transfer();
            }
            catch (ResultException ex)
            {
                result = ex.Result;
            }
            catch (TimeoutException)
            {
                result = TYPE_RESULT.TimeoutError;
            }
            catch (Exception)
            {
                result = TYPE_RESULT.Error;
            }
            finally
            {
                try { if (port.IsOpen) port.Close(); } catch (Exception) { }
            }
            if (OnProgramming != null)
                OnProgramming(this, new ProgEventArgs(typeEvent, result));
        }

        private void WriteArea(byte area, byte[] data)
        {
            int chunk = Math.Max(1, Math.Min(form.BufferTx, 255 - 5));
            StartProgress((data.Length + chunk - 1) / chunk);
            Exchange((byte)'S', Concat(new byte[] { area }, BitConverter.GetBytes(data.Length)));
            for (int offset = 0; offset < data.Length; offset += chunk)
            {
                byte[] part = new byte[Math.Min(chunk, data.Length - offset)];
                Array.Copy(data, offset, part, 0, part.Length);
                Exchange((byte)'W', Concat(new byte[] { area }, BitConverter.GetBytes(offset), part));
                form.Invoke(new DelegateVoidParameter(form.IncValue));
            }
        }

        /// <summary>Reads at most max bytes of an area.</summary>
        private byte[] ReadArea(byte area, int max)
        {
            byte[] len = Exchange((byte)'L', new byte[] { area });
            if (len.Length != 4)
                throw new ResultException(TYPE_RESULT.Error);
            byte[] data = new byte[Math.Min(max, BitConverter.ToInt32(len, 0))];
            int chunk = Math.Max(1, Math.Min(form.BufferRx, 255));
            StartProgress((data.Length + chunk - 1) / chunk);
            for (int offset = 0; offset < data.Length; offset += chunk)
            {
                int count = Math.Min(chunk, data.Length - offset);
                byte[] part = Exchange((byte)'R', Concat(new byte[] { area }, BitConverter.GetBytes(offset), new byte[] { (byte)count }));
                if (part.Length != count)
                    throw new ResultException(TYPE_RESULT.Error);
                Array.Copy(part, 0, data, offset, count);
                form.Invoke(new DelegateVoidParameter(form.IncValue));
            }
            return data;
        }

        private void StartProgress(int steps)
        {
            form.Invoke(new DelegateIntParameter(form.SetValue), 0);
            form.Invoke(new DelegateIntParameter(form.SetMaxValue), Math.Max(steps, 1));
            form.Invoke(new DelegateBoolParameter(form.SetVisible), true);
        }

        /// <summary>Sends one frame and returns the data of the device's reply frame.</summary>
        private byte[] Exchange(byte cmd, byte[] data)
        {
            SerialPort port = form.SerialPort;
            byte[] frame = new byte[data.Length + 4];
            frame[0] = STX;
            frame[1] = cmd;
            frame[2] = (byte)data.Length;
            data.CopyTo(frame, 3);
            frame[frame.Length - 1] = Checksum(frame, 1, data.Length + 2);
            port.Write(frame, 0, frame.Length);

            byte first = ReadByte(port);
            if (first == NAK)
                throw new ResultException(TYPE_RESULT.DeviceError);
            byte[] head = new byte[] { first, ReadByte(port), ReadByte(port) };
            byte[] reply = new byte[head[2] + 3];
            head.CopyTo(reply, 0);
            for (int i = 3; i < reply.Length; i++)
                reply[i] = ReadByte(port);
            byte chk = ReadByte(port);
            if (head[0] != STX || head[1] != cmd || chk != Checksum(reply, 1, reply.Length - 1))
                throw new ResultException(TYPE_RESULT.Error);
            byte[] answer = new byte[head[2]];
            Array.Copy(reply, 3, answer, 0, answer.Length);
            return answer;
        }

        private static byte ReadByte(SerialPort port)
        {
            int b = port.ReadByte();
            if (b < 0)
                throw new ResultException(TYPE_RESULT.Error);
            return (byte)b;
        }

        public static byte Checksum(byte[] b, int start, int count)
        {
            byte chk = 0;
            for (int i = start; i < start + count; i++)
                chk ^= b[i];
            return chk;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            foreach (byte[] p in parts)
                ms.Write(p, 0, p.Length);
            return ms.ToArray();
        }
    }
}
