// Stand-in for the TRC servo USB driver wrapper (System.IO.USB), which is not on this machine.
// It has only the members TRC_USB calls. A "device" is the stand-in drive's TRC USB line, a
// pseudo-terminal whose path the environment variable TRC_USB_LINE names; without it no device
// is found. Frames pass through unchanged: an ASCII request goes out and the reply is read up
// to its LF.
using System;
using System.IO;

namespace System.IO.USB
{
    public interface ITrcServoUsbDriver
    {
        bool TrcUsb_Initialize();
        bool TrcUsb_Connect();
        bool TrcUsb_Disconnect();
        bool TrcUsb_Disposed();
        bool TrcUsb_ReadData(int address, out UInt64 data);
        bool TrcUsb_WriteData(int address, UInt64 data);
        bool TrcUsb_IsAvailable();
        int TrcUsb_ReadFrame(byte[] request, byte[] response);
        int TrcUsb_WriteFrame(byte[] request, byte[] response);
    }

    public static class TrcServoUsbDriverFactory
    {
        public static string[] EnumTrcServoUsbLocations()
        {
            string line = Environment.GetEnvironmentVariable("TRC_USB_LINE");
            return !string.IsNullOrEmpty(line) && File.Exists(line) ? new string[] { line } : new string[0];
        }

        public static ITrcServoUsbDriver CreateTrcServoUsbDriver(string location)
        {
            return new TrcServoUsbDriver(location);
        }

        public static bool DestoryTrcServoUsbDriver(ITrcServoUsbDriver driver)
        {
            return driver != null && driver.TrcUsb_Disposed();
        }
    }

    class TrcServoUsbDriver : ITrcServoUsbDriver
    {
        readonly string location;
        FileStream line;

        public TrcServoUsbDriver(string location)
        {
            this.location = location;
        }

        public bool TrcUsb_Initialize()
        {
            return File.Exists(location);
        }

        public bool TrcUsb_Connect()
        {
            try
            {
                if (line == null)
                    line = new FileStream(location, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public bool TrcUsb_Disconnect()
        {
            if (line != null)
                line.Dispose();
            line = null;
            return true;
        }

        public bool TrcUsb_Disposed()
        {
            return TrcUsb_Disconnect();
        }

        // Single register access by address, on the same line as the frames.
        public bool TrcUsb_ReadData(int address, out UInt64 data)
        {
            data = 0;
            byte[] response = new byte[64];
            int n = TrcUsb_ReadFrame(Frame(string.Format("0003{0:X4}0001", address)), response);
            return n == 15 && UInt64.TryParse(Text.Encoding.ASCII.GetString(response, 7, 4), Globalization.NumberStyles.HexNumber, null, out data);
        }

        public bool TrcUsb_WriteData(int address, UInt64 data)
        {
            byte[] response = new byte[64];
            return TrcUsb_WriteFrame(Frame(string.Format("0006{0:X4}{1:X4}", address, data & 0xFFFF)), response) == 17;
        }

        public bool TrcUsb_IsAvailable()
        {
            return line != null;
        }

        public int TrcUsb_ReadFrame(byte[] request, byte[] response)
        {
            return Exchange(request, response);
        }

        public int TrcUsb_WriteFrame(byte[] request, byte[] response)
        {
            return Exchange(request, response);
        }

        // Returns the reply's byte count, 0 when the line is closed or the drive is gone.
        int Exchange(byte[] request, byte[] response)
        {
            if (line == null || request == null)
                return 0;
            try
            {
                line.Write(request, 0, request.Length);
                line.Flush();
                int count = 0;
                while (count < response.Length)
                {
                    int b = line.ReadByte();
                    if (b < 0)
                        return 0;
                    response[count++] = (byte)b;
                    if (b == '\n')
                        return count;
                }
                return count;
            }
            catch (IOException) { return 0; }
        }

        static byte[] Frame(string body)
        {
            int sum = 0;
            for (int i = 0; i < body.Length; i += 2)
                sum += Convert.ToByte(body.Substring(i, 2), 16);
            return Text.Encoding.ASCII.GetBytes(string.Format(":{0}{1:X2}\r\n", body, (byte)-sum));
        }
    }
}
