// Stand-in for the LRAP USB library (com.telvovo.LRAP.USB), which is not on this machine. It has
// only the members LRAP_USB calls. The "device" is the stand-in drive's LRAP USB line, a
// pseudo-terminal whose path the environment variable LRAP_USB_LINE names; without it Connect
// finds no device. Packets, all numbers big-endian:
//   request [cmd][axis][N:2][unit][count:2][register][sub][data...][chk]  N = bytes from unit to data
//   reply   [cmd][axis][N:2][data: N-1 bytes][err][chk]
// cmd is 0x04 (read one), 0x03 (read count), 0x06 (write one) or 0x10 (write count); chk is the
// low byte of the sum of the bytes before it.
using System;
using System.Collections.Generic;
using System.IO;

namespace com.telvovo.LRAP.USB
{
    public class Parameter
    {
        public Parameter(byte register, byte subCmd) : this(register, subCmd, new byte[0]) { }

        public Parameter(byte register, byte subCmd, byte[] data)
        {
            Register = register;
            SubCmd = subCmd;
            Data = data;
        }

        public byte Register { get; private set; }
        public byte SubCmd { get; private set; }
        public byte[] Data { get; private set; }
    }

    public class RequestEventArgs : EventArgs
    {
        public RequestEventArgs(byte[] packet) { Packet = packet; }
        public byte[] Packet { get; private set; }
    }

    public class ResponseEventArgs : EventArgs
    {
        public ResponseEventArgs(byte[] packet) { Packet = packet; }
        public byte[] Packet { get; private set; }
    }

    public class LRAPUsbCommunicator
    {
        FileStream line;

        public event EventHandler<RequestEventArgs> Requested;
        public event EventHandler<ResponseEventArgs> Responsed;

        public bool IsConnected
        {
            get { return line != null; }
        }

        public void Connect()
        {
            string path = Environment.GetEnvironmentVariable("LRAP_USB_LINE");
            try
            {
                if (line == null && !string.IsNullOrEmpty(path) && File.Exists(path))
                    line = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        public void Disconnect()
        {
            if (line != null)
                line.Dispose();
            line = null;
        }

        public void Disposed()
        {
            Disconnect();
        }

        public byte[] Read(byte axis, byte dataBytes, params Parameter[] p)
        {
            return Send(0x04, axis, dataBytes, 1, p);
        }

        public byte[] Read(byte axis, byte dataBytes, short count, params Parameter[] p)
        {
            return Send(0x03, axis, dataBytes, count, p);
        }

        public byte[] Write(byte axis, byte dataBytes, params Parameter[] p)
        {
            return Send(0x06, axis, dataBytes, 1, p);
        }

        public byte[] Write(byte axis, byte dataBytes, short count, params Parameter[] p)
        {
            return Send(0x10, axis, dataBytes, count, p);
        }

        // Returns the reply packet, or null when there is no line or the drive is gone.
        byte[] Send(byte cmd, byte axis, byte dataBytes, short count, Parameter[] p)
        {
            if (line == null || p == null || p.Length == 0)
                return null;
            List<byte> body = new List<byte> { dataBytes, (byte)(count >> 8), (byte)count, p[0].Register, p[0].SubCmd };
            body.AddRange(p[0].Data);
            List<byte> packet = new List<byte> { cmd, axis, (byte)(body.Count >> 8), (byte)body.Count };
            packet.AddRange(body);
            packet.Add(CheckSum(packet, packet.Count));
            byte[] request = packet.ToArray();
            if (Requested != null)
                Requested(this, new RequestEventArgs(request));
            try
            {
                line.Write(request, 0, request.Length);
                line.Flush();
                byte[] head = ReadBytes(4);
                if (head == null)
                    return null;
                byte[] rest = ReadBytes(((head[2] << 8) | head[3]) + 1);
                if (rest == null)
                    return null;
                byte[] reply = new byte[4 + rest.Length];
                head.CopyTo(reply, 0);
                rest.CopyTo(reply, 4);
                if (Responsed != null)
                    Responsed(this, new ResponseEventArgs(reply));
                return reply;
            }
            catch (IOException) { return null; }
        }

        byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            for (int i = 0; i < count; i++)
            {
                int b = line.ReadByte();
                if (b < 0)
                    return null;
                buffer[i] = (byte)b;
            }
            return buffer;
        }

        static byte CheckSum(IList<byte> packet, int length)
        {
            int sum = 0;
            for (int i = 0; i < length; i++)
                sum += packet[i];
            return (byte)sum;
        }
    }
}
