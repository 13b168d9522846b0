// Stand-in for the servo drive, which is not on this machine. A console program holding the
// drive's 16-bit holding registers (address = group * 256 + command), answering on
// pseudo-terminals linked at the paths given:
//   --serial PATH  Modbus ASCII (':' ... LRC CR LF) and RTU (binary, CRC-16 low byte first),
//                  functions 03/04 (read), 06 (write one), 10 (write many)
//   --trc PATH     the TRC USB line: the same ASCII frames
//   --si PATH      the SI USB line: SI_USB's envelope [01 len] frame [00 FF FF], answered with
//                  [status len] and the ASCII reply
//   --lrap PATH    the LRAP USB line: the packets of stubs/LRAPUsb
// Other options: --model CODE (model code at 0x0071, 4 hex digits, default 0000), --station N
// (at 0x0231, default 1; the series at 0x0251 follows the model), --preset FILE (lines "0xADDR=VALUE", hex; '#' starts a comment),
// --log FILE (default: standard output). Every frame in and out is logged.
// Command registers it acts on at once, as a drive would: 0x0542 (FFT capture start, then
// 0x0430 reports done), 0x0553 (motor-response capture start, then 0x0252 reports done) and
// 0x0980 (write ROM: 5757, then it reads 4F4B, "OK"), 0x0901 (jog mode: 0003 servo on at
// 0x0200, 0000 off);
// the capture blocks (0x0441+n, 0x04A1+n, 0x0260+n) read the capture memory below; the E-CAM
// table's data register 0x05BA (PC94, 32 bit) reads or writes table entry [0x05B8] (PC93) and
// steps that index.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace VirtualDrive
{
    static class Program
    {
        static readonly Dictionary<int, ushort> registers = new Dictionary<int, ushort>();
        static TextWriter log = Console.Out;
        // The capture memory (preset it to capture a waveform): FFT current sample i at
        // CurrentSamples + i and speed at SpeedSamples + i (16 bit), the motor-response channel
        // c sample i at ChannelSamples + 0x800·c + 2i (low word) and + 1 (high word).
        const int CurrentSamples = 0x10000, SpeedSamples = 0x10400, ChannelSamples = 0x11000;
        // The E-CAM table: entry i at TableEntries + 2i (low word) and + 1 (high word).
        const int TableEntries = 0x12000;

        static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i]] = args[i + 1];
            string value;
            registers[0x0071] = ushort.Parse(options.TryGetValue("--model", out value) ? value : "0000", NumberStyles.HexNumber);
            registers[0x0231] = ushort.Parse(options.TryGetValue("--station", out value) ? value : "1");
            // The drive's series at 0x0251: its 1-based number in the program's series list
            // (Properties.Settings ServoSeries), one series of the model.
            ushort[] series = { 1, 46, 47, 1, 4, 48, 49, 50, 51, 52, 53, 54, 55, 56 };
            registers[0x0251] = registers[0x0071] < series.Length ? series[registers[0x0071]] : (ushort)1;
            if (options.TryGetValue("--preset", out value))
                foreach (string line in File.ReadAllLines(value).Select(l => l.Split('#')[0].Trim()).Where(l => l.Contains("=")))
                    registers[ParseNumber(line.Split('=')[0])] = (ushort)ParseNumber(line.Split('=')[1]);
            if (options.TryGetValue("--log", out value))
                log = TextWriter.Synchronized(new StreamWriter(value, true) { AutoFlush = true });
            else
                log = TextWriter.Synchronized(Console.Out);

            var lines = new List<Thread>();
            foreach (var kind in new[] { "--serial", "--trc", "--si", "--lrap" })
            {
                if (!options.TryGetValue(kind, out value))
                    continue;
                Line line = new Line(kind.Substring(2), value);
                lines.Add(new Thread(line.Run) { IsBackground = true });
            }
            if (lines.Count == 0)
            {
                Console.Error.WriteLine("usage: VirtualDrive [--serial PATH] [--trc PATH] [--si PATH] [--lrap PATH] [--model CODE] [--station N] [--preset FILE] [--log FILE]");
                return 2;
            }
            lines.ForEach(t => t.Start());
            lines.ForEach(t => t.Join());
            return 0;
        }

        static int ParseNumber(string text)
        {
            text = text.Trim();
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.Parse(text.Substring(2), NumberStyles.HexNumber) : int.Parse(text, NumberStyles.HexNumber);
        }

        public static void Log(string line, string direction, byte[] frame, bool text)
        {
            log.WriteLine("{0} {1} {2}", line, direction, text
                ? Encoding.ASCII.GetString(frame).TrimEnd('\r', '\n')
                : BitConverter.ToString(frame).Replace("-", " "));
        }

        public static ushort[] Read(int address, int count)
        {
            lock (registers)
            {
                // Capture blocks read from the capture memory: FFT blocks of 28 samples, the
                // motor-response blocks of 14 samples (two registers each) of the chosen channel.
                int memory = address;
                if (address >= 0x0441 && address < 0x0441 + 37)
                    memory = CurrentSamples + 28 * (address - 0x0441);
                else if (address >= 0x04A1 && address < 0x04A1 + 37)
                    memory = SpeedSamples + 28 * (address - 0x04A1);
                else if (address >= 0x0260 && address < 0x0260 + 74)
                {
                    ushort channel;
                    registers.TryGetValue(0x0554, out channel);
                    memory = ChannelSamples + 0x800 * (channel & 0xF) + 28 * (address - 0x0260);
                }
                else if (address == 0x05BA)
                    memory = NextTableEntry();
                ushort[] values = new ushort[count];
                for (int i = 0; i < count; i++)
                    registers.TryGetValue(memory + i, out values[i]);
                return values;
            }
        }

        public static void Write(int address, ushort[] values)
        {
            lock (registers)
            {
                int memory = address == 0x05BA ? NextTableEntry() : address;
                for (int i = 0; i < values.Length; i++)
                    registers[memory + i] = values[i];
                // A capture completes at once: FFT's start (0x0542 = 5757) marks current and speed
                // done at 0x0430, the motor-response start (0x0553 = 1) marks 0x0252.
                if (address == 0x0542 && values[0] == 0x5757)
                    registers[0x0430] = 0x0011;
                if (address == 0x0553 && values[0] == 1)
                    registers[0x0252] = 1;
                // Writing ROM (0x0980 = 5757) is done at once: the register then reads "OK".
                if (address == 0x0980 && values[0] == 0x5757)
                    registers[0x0980] = 0x4F4B;
                // Jog mode (0x0901) 0003 puts the servo on under the PC's control, 0000 off.
                if (address == 0x0901)
                    registers[0x0200] = (ushort)(values[0] == 3 ? 1 : 0);
            }
        }

        static int NextTableEntry()
        {
            ushort index;
            registers.TryGetValue(0x05B8, out index);
            registers[0x05B8] = (ushort)(index + 1);
            return TableEntries + 2 * index;
        }

        /// <summary>
        /// Answers one Modbus request (station, function, address, data; no checksum); null when
        /// the function is unknown.
        /// </summary>
        public static byte[] Modbus(byte[] request)
        {
            int address = request[2] << 8 | request[3];
            int count = request.Length >= 6 ? request[4] << 8 | request[5] : 0;
            switch (request[1])
            {
                case 0x03:
                case 0x04:
                    var reply = new List<byte> { request[0], request[1], (byte)(2 * count) };
                    foreach (ushort v in Read(address, count))
                        reply.AddRange(new[] { (byte)(v >> 8), (byte)v });
                    return reply.ToArray();
                case 0x06:
                    Write(address, new[] { (ushort)count });
                    return request;
                case 0x10:
                    Write(address, Enumerable.Range(0, count).Select(i => (ushort)(request[7 + 2 * i] << 8 | request[8 + 2 * i])).ToArray());
                    return request.Take(6).ToArray();
            }
            return null;
        }
    }

    /// <summary>
    /// One pseudo-terminal line and the protocol it speaks.
    /// </summary>
    class Line
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, StringBuilder buf, int size);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buf, int count);
        [DllImport("libc")] static extern int write(int fd, byte[] buf, int count);
        [DllImport("libc")] static extern int symlink(string target, string path);

        const int O_RDWR = 2, O_NOCTTY = 0x100;
        readonly string kind;
        readonly int master;
        readonly List<byte> input = new List<byte>();

        public Line(string kind, string path)
        {
            this.kind = kind;
            master = posix_openpt(O_RDWR | O_NOCTTY);
            grantpt(master);
            unlockpt(master);
            StringBuilder name = new StringBuilder(128);
            ptsname_r(master, name, name.Capacity);
            // The slave stays open here, so the line lives while clients come and go; raw mode
            // passes every byte as it is.
            int slave = open(name.ToString(), O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            File.Delete(path);
            symlink(name.ToString(), path);
            Console.Error.WriteLine("{0} line at {1} ({2})", kind, path, name);
        }

        public void Run()
        {
            byte[] buffer = new byte[4096];
            while (true)
            {
                int n = read(master, buffer, buffer.Length);
                if (n <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                input.AddRange(buffer.Take(n));
                byte[] reply;
                while ((reply = Next()) != null)
                {
                    if (reply.Length > 0)
                        write(master, reply, reply.Length);
                }
            }
        }

        /// <summary>
        /// Takes one whole request off the input and returns the reply (empty when none is
        /// due), or null when no whole request is in yet.
        /// </summary>
        byte[] Next()
        {
            switch (kind)
            {
                case "lrap":
                    return NextLrap();
                case "si":
                    return NextSi();
                default:
                    if (input.Count > 0 && input[0] == ':')
                        return NextAscii();
                    if (input.Count > 0 && kind == "trc")
                    {
                        input.Clear();
                        return new byte[0];
                    }
                    return NextRtu();
            }
        }

        byte[] NextAscii()
        {
            int end = input.IndexOf((byte)'\n');
            if (end < 0)
                return null;
            byte[] frame = Take(end + 1);
            Program.Log(kind, "<<", frame, true);
            byte[] reply = AnswerAscii(frame);
            if (reply.Length > 0)
                Program.Log(kind, ">>", reply, true);
            return reply;
        }

        static byte[] AnswerAscii(byte[] frame)
        {
            string text = Encoding.ASCII.GetString(frame).TrimEnd('\r', '\n');
            byte[] bytes;
            try
            {
                bytes = Enumerable.Range(0, (text.Length - 1) / 2).Select(i => Convert.ToByte(text.Substring(1 + 2 * i, 2), 16)).ToArray();
            }
            catch (FormatException)
            {
                return new byte[0];
            }
            if (bytes.Length < 5 || bytes.Aggregate(0, (sum, b) => sum + b) % 256 != 0)
                return new byte[0];
            byte[] reply = Program.Modbus(bytes.Take(bytes.Length - 1).ToArray());
            if (reply == null)
                return new byte[0];
            byte lrc = (byte)-reply.Aggregate(0, (sum, b) => sum + b);
            return Encoding.ASCII.GetBytes(":" + BitConverter.ToString(reply).Replace("-", "") + lrc.ToString("X2") + "\r\n");
        }

        byte[] NextRtu()
        {
            if (input.Count < 8)
                return null;
            // A function-10 frame's length follows its register count: the one-byte byte count
            // cannot hold a long table (the error map writes up to 1000 registers at once).
            int length = input[1] == 0x10 ? 9 + 2 * (input[4] << 8 | input[5]) : 8;
            if (input[1] != 0x03 && input[1] != 0x04 && input[1] != 0x06 && input[1] != 0x10)
            {
                input.Clear();
                return new byte[0];
            }
            if (input.Count < length)
                return null;
            byte[] frame = Take(length);
            Program.Log(kind, "<<", frame, false);
            if (Crc(frame, length - 2) != (frame[length - 2] | frame[length - 1] << 8))
                return new byte[0];
            byte[] reply = Program.Modbus(frame.Take(length - 2).ToArray());
            int crc = Crc(reply, reply.Length);
            reply = reply.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
            Program.Log(kind, ">>", reply, false);
            return reply;
        }

        static int Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }

        byte[] NextSi()
        {
            if (input.Count < 3)
                return null;
            int length = input[1] | input[2] << 8;
            if (input[0] != 0x01 || input.Count < 3 + length + 3)
                return input[0] == 0x01 ? null : Discard();
            Take(3);
            byte[] frame = Take(length);
            Take(3);
            Program.Log(kind, "<<", frame, true);
            byte[] reply = AnswerAscii(frame);
            Program.Log(kind, ">>", reply, true);
            return new byte[] { 0x00, (byte)reply.Length, (byte)(reply.Length >> 8) }.Concat(reply).ToArray();
        }

        byte[] NextLrap()
        {
            if (input.Count < 4)
                return null;
            int length = 4 + (input[2] << 8 | input[3]) + 1;
            if (input.Count < length)
                return null;
            byte[] packet = Take(length);
            Program.Log(kind, "<<", packet, false);
            int unit = packet[4], count = packet[5] << 8 | packet[6];
            int address = packet[7] << 8 | packet[8];
            int words = unit == 4 ? 2 : 1;
            var data = new List<byte>();
            if (packet[0] == 0x03 || packet[0] == 0x04)
            {
                ushort[] values = Program.Read(address, count * words);
                for (int i = 0; i < count; i++)
                {
                    uint value = words == 2 ? (uint)(values[2 * i] | values[2 * i + 1] << 16) : values[i];
                    data.AddRange(BitConverter.GetBytes(value).Take(unit).Reverse());
                }
            }
            else
            {
                var values = new List<ushort>();
                for (int i = 9; i + unit <= packet.Length - 1; i += unit)
                {
                    uint value = packet.Skip(i).Take(unit).Aggregate(0u, (v, b) => v << 8 | b);
                    values.Add((ushort)value);
                    if (words == 2)
                        values.Add((ushort)(value >> 16));
                }
                Program.Write(address, values.ToArray());
            }
            var reply = new List<byte> { packet[0], packet[1], (byte)((data.Count + 1) >> 8), (byte)(data.Count + 1) };
            reply.AddRange(data);
            reply.Add(0x00);
            reply.Add((byte)reply.Aggregate(0, (sum, b) => sum + b));
            byte[] answer = reply.ToArray();
            Program.Log(kind, ">>", answer, false);
            return answer;
        }

        byte[] Take(int count)
        {
            byte[] taken = input.Take(count).ToArray();
            input.RemoveRange(0, count);
            return taken;
        }

        byte[] Discard()
        {
            input.Clear();
            return new byte[0];
        }
    }
}
