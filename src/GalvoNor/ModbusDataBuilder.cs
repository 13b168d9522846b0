/*
 * Builds Modbus ASCII request frames as byte arrays: a ':' start byte, slave address "01", a
 * two-character command code, fields written as uppercase ASCII hex, a two-character LRC, then CR
 * LF. Each public builder appends the fixed header and its fields to a list. It then passes
 * everything gathered so far to getLrc, and only after that appends the checksum and line ending.
 * getLrc skips the leading ':', parses each pair of ASCII hex characters as one byte, adds them
 * modulo 256 and takes the two's complement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.USB;

namespace GalvoNor
{
    [Serializable]
    internal static class ModbusDataBuilder
    {
        /// <summary>
        /// STX is the ASCII ':' that opens every frame, and CR LF closes it.
        /// </summary>
        const byte STX = 0x3A;
        const byte CR = 0x0D;
        const byte LF = 0x0A;
        const string ADR = "01";
        const string CMD_READ_N_WORD = "03";
        const string CMD_READ_ONLY = "04";
        const string CMD_WRITE_1_WORD = "06";
        const string CMD_WRITE_N_WORD = "10";

        const int INDEX_STX = 0;
        const int INDEX_CMD = 3;
        const int INDEX_DATA = 5;

        const int LENGTH_STX = 1;
        const int LENGTH_ADR = 2;
        const int LENGTH_CMD = 2;
        const int LENGTH_LRC = 2;
        const int LENGTH_CRLF = 2;
        const int LENGTH_ADDRESS = 4;
        const int LENGTH_DATA_COUNT = 4;
        const int LENGTH_DATA_BYTES = 4;
        const int LENGTH_DATA_COUNT_WORDS = 4;
        const int LENGTH_DATA_COUNT_BYTES = 2;

        /// <summary>
        /// Smallest frame is 1 + 2 + 2 + 2 + 2 = 9 bytes: the colon, address, command, LRC and CR
        /// LF, with no data fields.
        /// </summary>
        const int MIN_LENGTH_OF_PACKAGE =
            LENGTH_STX +
            LENGTH_ADR +
            LENGTH_CMD +
            LENGTH_LRC +
            LENGTH_CRLF;

        static byte[] getLrc(byte[] package)
        {
            // A null package yields a two-byte array of zeros rather than an exception.
            if (package == null) return new byte[2];
            return getLrc(package, package[INDEX_STX] == STX ? LENGTH_STX : 0, package.Length);
        }

        static byte[] getLrc(byte[] package, int startIndex, int length)
        {
            byte[] lrc = new byte[2];

            // Packages of two bytes or fewer also get the zero-filled result.
            if (package != null && package.Length > 2)
            {
                bool withStx = package[INDEX_STX] == STX;
                byte sum = 0;
                byte b = 0;
                string str;

                // Here length is an exclusive end index, not a count. When the caller passes 0 and
                // the frame starts with ':', the loop starts at 1 so the colon is never parsed as
                // hex.
                for (int i = (startIndex == 0 && withStx) ? LENGTH_STX : startIndex; i < length; i += 2)
                {
                    // A pair that does not parse as hex is skipped and leaves the sum unchanged.
                    if (byte.TryParse(
                        Encoding.ASCII.GetString(package, i, 2),
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture,
                        out b))
                        sum += b;
                }

                // Two's complement of the byte sum. For ":01030000000A", the pairs
                // 01+03+00+00+00+0A give 0x0E, ~0x0E is 0xF1, and adding 1 gives 0xF2, written as
                // "F2".
                sum = (byte)(~sum);
                sum += 1;
                // The format string is "X2", giving exactly two uppercase hex digits.
                str = "X" + LENGTH_DATA_COUNT_BYTES.ToString();
                lrc = Encoding.ASCII.GetBytes(((byte)(sum & 0xFF)).ToString(str).ToCharArray(), 0, 2);
            }

            return lrc;
        }

        /// <summary>
        /// Reading 10 words from address 0 yields ":01030000000AF2" plus CR LF, which is 17 bytes.
        /// Both address and count must fit in four hex digits, since only the first four formatted
        /// characters are taken.
        /// </summary>
        public static byte[] ToReadNWordPackage(int address, int wordsCount)
        {
            List<byte> data = new List<byte>() { STX, (byte)ADR[0], (byte)ADR[1], (byte)CMD_READ_N_WORD[0], (byte)CMD_READ_N_WORD[1] };
            byte[] addr = Encoding.ASCII.GetBytes(address.ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
            data.AddRange(addr);
            addr = Encoding.ASCII.GetBytes(wordsCount.ToString("X" + LENGTH_DATA_COUNT.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
            data.AddRange(addr);
            addr = getLrc(data.ToArray());
            data.AddRange(addr);
            data.Add(CR);
            data.Add(LF);

            return data.ToArray();
        }

        public static byte[] ToWrite1WordPackage(int address, short wordValue)
        {
            List<byte> data = new List<byte>() { STX, (byte)ADR[0], (byte)ADR[1], (byte)CMD_WRITE_1_WORD[0], (byte)CMD_WRITE_1_WORD[1] };
            byte[] addr = Encoding.ASCII.GetBytes(address.ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
            data.AddRange(addr);
            // A short formatted with X4 uses its 16-bit two's complement, so -1 becomes "FFFF".
            addr = Encoding.ASCII.GetBytes(wordValue.ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
            data.AddRange(addr);
            addr = getLrc(data.ToArray());
            data.AddRange(addr);
            data.Add(CR);
            data.Add(LF);

            return data.ToArray();
        }

        public static byte[] ToWrite2WordPackage(int address, short[] words)
        {
            List<byte> data = new List<byte>();
            data.Add(STX);
            data.Add((byte)ADR[0]);
            data.Add((byte)ADR[1]);
            data.Add((byte)CMD_WRITE_1_WORD[0]);
            data.Add((byte)CMD_WRITE_1_WORD[1]);
            byte[] addr = Encoding.ASCII.GetBytes(address.ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
            data.AddRange(addr);

            // Array.Resize replaces only the local reference, so the caller's array is untouched.
            // Shorter input is padded with zero words and longer input is cut to the first two.
            if (words.Length != 2) Array.Resize(ref words, 2);

            for (int i = 0; i < words.Length; i++)
            {
                addr = Encoding.ASCII.GetBytes(words[i].ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
                data.AddRange(addr);
            }

            addr = getLrc(data.ToArray());
            data.AddRange(addr);
            data.Add(CR);
            data.Add(LF);

            return data.ToArray();
        }

        public static byte[] ToWriteNWordPackage(int address, short[] words)
        {
            List<byte> data = new List<byte>();
            data.Add(STX);
            data.Add((byte)ADR[0]);
            data.Add((byte)ADR[1]);
            data.Add((byte)CMD_WRITE_N_WORD[0]);
            data.Add((byte)CMD_WRITE_N_WORD[1]);
            byte[] addr = Encoding.ASCII.GetBytes(address.ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
            data.AddRange(addr);
            int length = words.Length;
            // The word count is sent as four hex digits and the byte count as two. For 3 words
            // this gives "0003" then "06", and two digits hold byte counts only up to 0xFF, that
            // is at most 127 words.
            addr = Encoding.ASCII.GetBytes(length.ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
            data.AddRange(addr);
            length *= 2;
            addr = Encoding.ASCII.GetBytes(length.ToString("X" + LENGTH_DATA_COUNT_BYTES.ToString()).ToCharArray(), 0, LENGTH_DATA_COUNT_BYTES);
            data.AddRange(addr);

            for (int i = 0; i < words.Length; i++)
            {
                addr = Encoding.ASCII.GetBytes(words[i].ToString("X" + LENGTH_ADDRESS.ToString()).ToCharArray(), 0, LENGTH_ADDRESS);
                data.AddRange(addr);
            }

            addr = getLrc(data.ToArray());
            data.AddRange(addr);
            data.Add(CR);
            data.Add(LF);

            return data.ToArray();
        }

        /// <summary>
        /// Public wrapper so callers can compute an LRC over a chosen span; as in getLrc, length is
        /// the end index.
        /// </summary>
        public static byte[] GetLrc(byte[] package, int startIndex, int length)
        {
            return getLrc(package, startIndex, length);
        }
    }
}
