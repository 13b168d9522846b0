/*
 * Builds, sends and checks register read and write frames for a drive, either over the shared
 * serial port in Modbus ASCII or RTU framing, or over a USB link that carries ASCII frames. The
 * *_PCtoDSP and USB_PCToDSP methods write register values that the caller supplies as hex text.
 * The *_DSPtoPC methods request registers and store the values in the caller's buffer as ASCII hex
 * characters, so both directions use the same text form whatever the wire format. The serial
 * methods use GlobalVariable.RS232 and GlobalVariable.CurrentStation. The USB methods use
 * GlobalVariable.USB, set GlobalVariable.ReadyCommunicationFlag to 1 while they work and set it
 * back to 0 before returning a result. Frames are sealed with LRC (ASCII and USB) or CRC (RTU),
 * and the same two routines check replies by recomputing the checksum and comparing. Failures
 * return false and put a message in errMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using ConsoleRaiser;

namespace GalvoNor
{
    /// <summary>
    /// All port, station and device state comes from GlobalVariable, so every instance of this
    /// class talks through the same port and USB device; an instance holds only a servo type string
    /// and the data type that sets the USB value width.
    /// </summary>
    class CommunicationActivator : ICommunication
    {
        /// <summary>
        /// Start byte written at index 0 of every ASCII and USB frame and required at index 0 of
        /// ASCII replies; CR and LF close each such frame after its two LRC characters.
        /// </summary>
        const byte STX = 58;
        const byte LF = 10;
        const byte CR = 13;
        const byte ETX = 3;
        const byte ENQ = 5;
        const byte ACK = 6;
        const byte NAK = 21;

        /// <summary>
        /// The servo type given here replaces the default from CommunicationUtility and is exposed
        /// read-only through ServoType.
        /// </summary>
        public CommunicationActivator(string servoType)
        {
            this.servoType = servoType;
        }

        #region ASCII Protocol
        /// <summary>
        /// Writes registers over the serial port in Modbus ASCII, with group and command as the
        /// high and low halves of the register address. The frame is the start byte, two station
        /// characters, two function characters, four address characters, the data field, two LRC
        /// characters and CR LF, which gives the 13 + count length used below. Returns true only
        /// when a matching reply arrives; every other path returns false.
        /// </summary>
        public bool ASCII_PCtoDSP(int group, int command, ref byte[] write_data, int offset, int count, out string errMsg)
        {
            // A closed port ends the call before anything is built or sent.
            if (GlobalVariable.RS232.IsOpen == false)
            {
                errMsg = GlobalVariable.MessageString[2];
                return false;
            }

            // FrameData turns the caller's slice into the data field; from here on, offset and
            // count describe that field, not write_data. Example: count 8 gives 14 characters,
            // "0002" + "04" + the 8 value characters, so the frame is 27 bytes.
            byte[] data = FrameData(write_data, offset, count);
            offset = 0;
            count = data.Length;


            // Because write_data is passed by ref, this resize replaces the caller's own array
            // with one holding its first 4 bytes.
            if(count == 4 && write_data.Length == 8)  //write_data.Length == 8이면 Sub_index까지 붙은 친구인데 count == 4는 Sub_index를 뺀 패킷 size를 보낼 경우 올바른 패킷을 만들 수 없으므로 뺌...
            {
                Array.Resize(ref write_data, count);
            }

            byte[] packet = new byte[13 + count];
            bool isError = false;
            errMsg = "";
            string buf_str;
            packet[0] = STX;
            buf_str = GlobalVariable.CurrentStation.ToString("X2");
            packet[1] = (byte)buf_str[0];
            packet[2] = (byte)buf_str[1];
            packet[3] = (byte)'1';
            packet[4] = (byte)'0';

            // A 4-character data field is one register, so the function becomes 06 (write single
            // register); longer fields keep 10 (write multiple registers).
            if (count == 4)
            {
                packet[3] = (byte)'0';
                packet[4] = (byte)'6';
            }

            buf_str = group.ToString("X2");
            packet[5] = (byte)buf_str[0];
            packet[6] = (byte)buf_str[1];

            buf_str = command.ToString("X2");
            packet[7] = (byte)buf_str[0];
            packet[8] = (byte)buf_str[1];

            // The data field starts at index 9, after start, station, function and address; the
            // LRC then goes at 9 + count and 10 + count.
            for (int i = 0; i < count; i++)
            {
                packet[9 + i] = data[offset + i];
            }

            // The LRC is written right after the data.
            LRC(packet, 9 + count);


            // add CR/LF
            packet[packet.Length - 2] = CR;
            packet[packet.Length - 1] = LF;

            // A function 06 reply echoes the whole request, so its buffer has the request's
            // length. A function 10 reply repeats only start, station, function, address and
            // register quantity, then LRC and CR LF: 17 bytes.
            byte[] buf = null;

            //수신 메시지 버퍼 사이즈 확인 (count는 RAM 데이터 크기를 의미하므로 메시지 사이즈는 4바이트로 고정됨)
            if (count == 4)
                buf = new byte[packet.Length];                  // 10 00 00 03 72 00 00 00 00 2C 0012
            else
                buf = new byte[17];                             // 10 01 30 04 90 00 00 00 00 00 00 00 00 00 00 ED 0012

            // Records which timeout branch ran last (null before any timeout); when the branch
            // switches, tryCnt goes back to 0, so the count of tries restarts.
            bool? isPacketLoss = null;

            try
            {
                // Stale input is dropped once before the first send so the reply is read from
                // buf[0]; later tries do not clear the input again.
                GlobalVariable.RS232.DiscardInBuffer();
                CommunicationUtility.ToConsole(">> Modbus : {0}", CommunicationUtility.ToHex(packet, true));
                // At most four sends; the timeout handler can end the call sooner or reset tryCnt
                // and extend the loop.
                for (int tryCnt = 0; tryCnt < 4; tryCnt++)
                {
                    int pos = 0;

                    GlobalVariable.RS232.Write(packet, 0, packet.Length);

                    // The first reply byte may take up to 1000 ms. Once it arrives, the timeout
                    // drops to 50 ms, so a pause that long inside a reply ends the read with a
                    // TimeoutException.
                    GlobalVariable.RS232.ReadTimeout = 1000;

                    try
                    {
                        // This loop body runs once and exists only to read the first byte under
                        // the long timeout.
                        while (true)
                        {
                            buf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                            GlobalVariable.RS232.ReadTimeout = 50;
                            break;
                        }

                        while (pos < buf.Length)
                        {
                            buf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                        }

                        // Function 06: the reply must equal the request byte for byte.
                        if (count == 4)
                        {
                            for (int i = 0; i < buf.Length; i++)
                            {
                                if (packet[i] != buf[i])
                                {
                                    // On a mismatch the remaining input is read and dropped until
                                    // the port stays silent for 50 ms; the TimeoutException that
                                    // follows reaches the catch below, and the loop sends again.
                                    while (true)
                                    {
                                        GlobalVariable.RS232.ReadByte();
                                    }
                                }
                            }
                        }

                        // Function 10: the first 13 reply bytes must match the request's start,
                        // station, function, address and quantity. LRC is then recomputed over
                        // those bytes into a copy, and the last four reply bytes must equal that
                        // LRC followed by CR LF.
                        if (count > 4)
                        {
                            for (int i = 0; i < buf.Length - 4; i++)
                            {
                                if (packet[i] != buf[i])
                                {
                                    while (true)
                                    {
                                        GlobalVariable.RS232.ReadByte();
                                    }
                                }
                            }
                            byte[] crcCompare = new byte[buf.Length];
                            Array.Copy(buf, crcCompare, buf.Length - 4);
                            LRC(crcCompare, buf.Length - 4);
                            crcCompare[crcCompare.Length - 2] = 13;
                            crcCompare[crcCompare.Length - 1] = 10;
                            for (int i = buf.Length - 4; i < buf.Length; i++)
                            {
                                if (crcCompare[i] != buf[i])
                                {
                                    while (true)
                                    {
                                        GlobalVariable.RS232.ReadByte();
                                    }
                                }
                            }
                        }
                        CommunicationUtility.ToConsole("<< Modbus : {0}", CommunicationUtility.ToHex(buf, true));
                        CommunicationUtility.ToConsole("");
                        return true;
                    }
                    catch (TimeoutException te)
                    {
                        // Only the branch below that tests tryCnt == 2 can end the call on a
                        // timeout, returning the exception's message; the other branch just
                        // records its kind and lets the loop send again.
                        if (pos == 0)
                        {
                            if (isPacketLoss != null && (bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }

                            isPacketLoss = false;

                            if (tryCnt == 2) //failure
                            {
                                errMsg = te.Message;
                                return false;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            if (isPacketLoss != null && !(bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }
                            isPacketLoss = true;
                        }
                        // continue
                    }
                } // for -- retry
                // The loop ran out of tries without a matching reply.
                errMsg = GlobalVariable.MessageString[3];
            }
            catch (InvalidOperationException ioe)
            {
                errMsg = ioe.Message;
            }
            catch (System.IO.IOException ie)
            {
                errMsg = ie.Message;
            }

            // isError stays false, so every path that reaches this point returns false.
            return isError;
        }

        /// <summary>
        /// The same write as ASCII_PCtoDSP in Modbus RTU framing. The hex text from FrameData is
        /// packed into raw bytes, two characters per byte, and the frame is station, function (6 or
        /// 16), group, command, data bytes and a two-byte CRC. Example: count 4 gives 2 data bytes
        /// and an 8-byte frame; count 8 gives 7 data bytes (quantity 2, byte count 4, four value
        /// bytes) and a 13-byte frame.
        /// </summary>
        public bool RTU_PCtoDSP(int group, int command, ref byte[] write_data, int offset, int count, out string errMsg)
        {
            if (GlobalVariable.RS232.IsOpen == false)
            {
                errMsg = GlobalVariable.MessageString[2];
                return false;
            }

            byte[] data = FrameData(write_data, offset, count);
            offset = 0;
            count = data.Length;

            if (count == 4 && write_data.Length == 8)  //write_data.Length == 8이면 Sub_index까지 붙은 친구인데 count == 4는 Sub_index를 뺀 패킷 size를 보낼 경우 올바른 패킷을 만들 수 없으므로 뺌...
            {
                Array.Resize(ref write_data, count);
            }

            // Two text characters become one wire byte, so count is expected to be even.
            int dataSize = count / 2; // write_data[] byte or byte[]->bytes
            byte[] packet = new byte[6 + dataSize];
            bool isError = false;
            errMsg = "";
            packet[0] = (byte)GlobalVariable.CurrentStation;
            packet[1] = 16;

            if (count == 4)
            {
                packet[1] = 6;
            }

            packet[2] = (byte)group;
            packet[3] = (byte)command;

            int j = 0;

            // byte.Parse throws FormatException on a pair that is not hex; this loop sits outside
            // the try block, so that exception leaves the method.
            for (int i = 0; i < count;)
            {
                packet[4 + j] = byte.Parse(
                    Encoding.ASCII.GetString(data, offset + i, 2),
                    System.Globalization.NumberStyles.HexNumber);
                i += 2; j++;
            }

            //CRC 채우기
            CRC(packet, 4 + dataSize);

            byte[] buf = null;

            //수신 메시지 버퍼 사이즈 확인 (count는 RAM 데이터 크기를 의미하므로 메시지 사이즈는 4바이트로 고정됨)
            if (count == 4)
                buf = new byte[packet.Length];      // SB + Station(1byte) + Type(0x06) + Group(1byte) + Cmd(1byte) + Data(4byte) + CRC(2byte)
            else
                buf = new byte[8];                  // SB + Station (1byte) + Type (0x06) + Group (1byte) + Cmd (1byte) + CRC(2byte)



            // Same retry bookkeeping as in ASCII_PCtoDSP: a switch between the two timeout
            // branches resets tryCnt.
            bool? isPacketLoss = null;

            //ECHO답장에 대한 예상 메시지
            byte[] echoCompare = new byte[8];
            // echoCompare is the expected function 16 reply: the first six request bytes (station,
            // function, address, register quantity) followed by their CRC at indexes 6 and 7.
            for (int i = 0; i < 6; i++)
            {
                echoCompare[i] = packet[i];
            }
            CRC(echoCompare, 6);

            try
            {
                GlobalVariable.RS232.DiscardInBuffer();
                CommunicationUtility.ToConsole(">> Modbus : {0}", CommunicationUtility.ToHex(packet, true));
                for (int tryCnt = 0; tryCnt < 4; tryCnt++)
                {
                    int pos = 0;

                    GlobalVariable.RS232.Write(packet, 0, packet.Length);

                    // RTU replies get 300 ms for the first byte and then 50 ms between bytes.
                    GlobalVariable.RS232.ReadTimeout = 300;

                    try
                    {
                        while (true)
                        {
                            buf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                            GlobalVariable.RS232.ReadTimeout = 50;
                            break;
                        }

                        while (pos < buf.Length)
                        {
                            buf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                        }
                        
                        // Function 6: the reply must repeat the whole request, CRC included.
                        if(count == 4)
                        {
                            for(int i=0; i<buf.Length; i++)
                            {
                                if(packet[i] != buf[i])
                                {
                                    while (true)
                                    {
                                        GlobalVariable.RS232.ReadByte();
                                    }
                                }
                            }
                        }

                        // Function 16: all 8 reply bytes are compared with echoCompare; any
                        // difference drains the input and leads to a resend.
                        if (count > 4)
                        {                            
                            for (int i = 0; i < buf.Length; i++)
                            {
                                if (echoCompare[i] != buf[i])
                                {
                                    while (true)
                                    {
                                        GlobalVariable.RS232.ReadByte();
                                    }
                                }
                            }
                        }
                        CommunicationUtility.ToConsole("<< Modbus : {0}", CommunicationUtility.ToHex(buf, true));
                        CommunicationUtility.ToConsole("");
                        return true;
                    }
                    catch (TimeoutException te)
                    {
                        if (pos == 0)
                        {
                            if (isPacketLoss != null && (bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }

                            isPacketLoss = false;

                            if (tryCnt == 2) //failure
                            {
                                errMsg = te.Message;
                                return false;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            if (isPacketLoss != null && !(bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }
                            isPacketLoss = true;
                        }
                        // continue
                    }
                } // for -- retry
                // All tries used up without an accepted reply.
                errMsg = GlobalVariable.MessageString[3];
            }
            catch (InvalidOperationException ioe)
            {
                errMsg = ioe.Message;
            }
            catch (System.IO.IOException ie)
            {
                errMsg = ie.Message;
            }

            // Reaching this point returns false, as in ASCII_PCtoDSP.
            return isError;
        }

        /// <summary>
        /// Writes values through GlobalVariable.USB in ASCII frames whose station field is "00".
        /// Each value takes 8 characters when DataType is int and 4 otherwise. One value gives a
        /// function 06 frame; more values give function 10, with a 4-character value count and a
        /// 2-character byte count after the address. A reply is accepted when bytes 3 up to four
        /// before its end equal the request's; after a failure the USB device is forced
        /// unavailable.
        /// </summary>
        public bool USB_PCToDSP(int group, int command, ref byte[] write_data, int offset, int count, out string errMsg)
        {
            if (GlobalVariable.USB.IsOpen == false)
            {
                // ForcedClose chooses which of two messages is returned for a closed device.
                if (GlobalVariable.USB.ForcedClose)
                {
                    errMsg = GlobalVariable.MessageString[67];
                }
                else
                {
                    errMsg = GlobalVariable.MessageString[69];
                }
                return false;
            }
            
            // Works on a copy, so the prefix trim below leaves the caller's array untouched.
            byte[] buf = (new System.Collections.Generic.List<byte>(write_data)).ToArray();

            // Same prefix rule as FrameData: with offset 0, a buffer longer than 8 and not equal
            // in length to count starts with 6 prefix characters, which are dropped. Example: a
            // 14-byte buffer with count 8 keeps bytes 6 to 13.
            if (offset == 0 && write_data.Length > 8 && write_data.Length != count)
            {
                byte[] temp = new byte[write_data.Length - 6];
                Array.Copy(write_data, offset + 6, temp, 0, temp.Length);
                buf = temp;
            }

            // 1 marks a USB exchange in progress; each return after this point that gives a result
            // sets it back to 0.
            Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 1);

            while (GlobalVariable.HandleUSBRemovedMessageFlag == 1) { } //USB 케이블이 Remove 되었을 때 예외처리를 해주지 않으면 이곳에서 무한루프가 걸림... 예외처리 완료될 때까지 대기...

            errMsg = "";

            // Example: DataType int with count 16 gives dataSize 8 and datas 2, a multiple-value
            // frame; any other type with count 4 gives datas 1 and a single-value frame.
            int dataSize = ((DataType == typeof(int)) ? 8 : 4);
            int datas = count / dataSize;

            bool isMultipleData = (datas > 1);

            // 13 covers start, station, function, group, command, LRC and CR LF; 19 also covers
            // the 4-character value count and the 2-character byte count.
            byte[] packet = new byte[(isMultipleData ? 19 : 13) + (datas * dataSize)];
            string buf_string;

            packet[0] = STX;
            buf_string = GlobalVariable.CurrentStation.ToString("X2");
            // The station written into USB frames is "00" whatever CurrentStation holds.
            buf_string = "00";
            packet[1] = (byte)buf_string[0];
            packet[2] = (byte)buf_string[1];
            packet[3] = (byte)'1';
            packet[4] = (byte)'0';

            if (!isMultipleData)
            {
                packet[3] = (byte)'0';
                packet[4] = (byte)'6';
            }

            // Group or command values above 255 are written as 4 hex digits instead of 2, which
            // shifts every later field by the extra characters.
            bool hex4 = (group > 255 || command > 255);

            int j = 5;

            buf_string = (hex4 ? group.ToString("X4") : group.ToString("X2"));
            for(int i=0; i<buf_string.Length; i++)
            {
                packet[j++] = (byte)buf_string[i];
            }

            buf_string = (hex4 ? command.ToString("X4") : command.ToString("X2"));
            for (int i = 0; i < buf_string.Length; i++)
            {
                packet[j++] = (byte)buf_string[i];
            }

            if (isMultipleData)
            {
                // Value count in four characters, then count/2 cut to one byte in two characters;
                // example: count 16 with int values gives "0002" and "08".
                buf_string = datas.ToString("X4");
                for(int i=0; i<buf_string.Length; i++)
                {
                    packet[j++] = (byte)buf_string[i];
                }
                buf_string = ((count / 2 & 0xFF).ToString("X2"));
                for(int i=0; i<buf_string.Length; i++)
                {
                    packet[j++] = (byte)buf_string[i];
                }
            }

            // Each value's slice of buf is copied character by character. A slice that falls
            // outside buf makes GetString throw, the value is skipped, and its positions stay
            // zero.
            for (int i = 0; i < datas; i++)
            {
                try
                {
                    string s = Encoding.ASCII.GetString(buf, offset + i * dataSize, dataSize);
                    for(int a=0; a<s.Length; a++)
                    {
                        packet[j++] = (byte)s[a];
                    }
                }
                catch(Exception)
                {
                }
            }

            // Makes room for two LRC characters and CR LF after j. Example: one 4-character value
            // with group 0x1234 starts with a 17-byte packet; j reaches 17 after the 4 + 4 address
            // characters and the value, so the packet grows to 21. With two-character group and
            // command, j ends at 13 and no resize happens.
            if(packet.Length - j < 4)
            {
                Array.Resize(ref packet, packet.Length + (4 - (packet.Length - j)));
            }

            LRC(packet, j);

            // add CR/LF
            packet[packet.Length - 2] = CR;
            packet[packet.Length - 1] = LF;

            // count 4 expects a full echo and count 14 expects a 17-byte write reply. For other
            // counts, a multiple-value frame expects 17 bytes and a single-value frame expects the
            // request's size before any resize.
            byte[] response = null;

            //수신 메시지 버퍼 사이즈 확인 (count는 RAM 데이터 크기를 의미하므로 메시지 사이즈는 4바이트로 고정됨)
            if (count == 4)
                response = new byte[packet.Length];             // 10 00 00 03 72 00 00 00 00 2C 0012
            else if (count == 14)
                response = new byte[17];                        // 17 bytes -> 10 01 30 04 90 00 00 00 00 00 00 00 00 00 00 ED 0012
                                                                // 10 01 30 04 90 00 00 00 00 00 00 00 00 00 04 ED 0012

            if(response == null)
            {
                if (isMultipleData)
                {
                    response = new byte[17];
                }
                else
                {
                    response = new byte[13 + (datas * dataSize)];
                }
            }


            CommunicationUtility.ToConsole(">> Modbus : {0}", CommunicationUtility.ToHex(packet, true));

            try
            {
                // Three tries. A timeout and a reply that differs both move straight to the next
                // try, with no pause and no message until the loop ends.
                for (int tryCnt = 0; tryCnt < 3; tryCnt++)
                {
                    try
                    {
                        GlobalVariable.USB.Transaction(packet, response, true);
                        // Becomes true as soon as one compared byte differs, so false after the
                        // loop means the reply matched.
                        bool isSameOrder = false;
                        for(int i=3; i<response.Length-4; i++) //결과 중 불변 데이터를 제외한 데이터의 일치 여부
                        {                            
                            if(packet[i] != response[i])
                            {
                                isSameOrder = true;
                                break;
                            }
                        }

                        if (isSameOrder == false)
                        {
                            CommunicationUtility.ToConsole("<< Modbus : {0}", CommunicationUtility.ToHex(response, true));
                            CommunicationUtility.ToConsole("");
                            Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);
                            return true;
                        }
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                } // for -- retry

                // Three tries ended without a matching reply.
                errMsg = GlobalVariable.MessageString[70];
            }
            catch (InvalidOperationException ioe)
            {
                errMsg = ioe.Message;
            }
            catch (System.IO.IOException ie)
            {
                errMsg = ie.Message;
            }
            catch(SI_USB.PowerOffException pe)
            {
                errMsg = pe.Message;
            }

            // Used-up tries and the three caught exception types all end here: the USB device is
            // forced unavailable and the busy flag is cleared before returning false.
            GlobalVariable.USB.ForceAvailable(false);
            Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);
            return false;
        }
        #endregion

        #region Modbus Protocol
        /// <summary>
        /// Reads count/4 registers over the serial port with Modbus ASCII function 03 and copies
        /// the count data characters of the reply into saveBuf at offset. The request is 17 bytes:
        /// start, station, "03", group and command as the start address, the register quantity in
        /// four characters, LRC, CR LF. Example: count 8 asks for 2 registers and expects 19 reply
        /// bytes.
        /// </summary>
        public bool ASCII_DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, out string errMsg)
        {
            if (GlobalVariable.RS232.IsOpen == false)
            {
                errMsg = GlobalVariable.MessageString[2];
                return false;
            }

            byte[] sendBuf = new byte[17];
            bool isError = false;
            errMsg = "";

            string buf_str;

            // Four text characters per register, so count 8 means 2 registers and an expected byte
            // count of 4.
            int dataSize = count / 4;

            sendBuf[0] = STX;
            buf_str = GlobalVariable.CurrentStation.ToString("X2");
            sendBuf[1] = (byte)buf_str[0];
            sendBuf[2] = (byte)buf_str[1];
            sendBuf[3] = (byte)'0';
            sendBuf[4] = (byte)'3';

            buf_str = group.ToString("X2");
            sendBuf[5] = (byte)buf_str[0];
            sendBuf[6] = (byte)buf_str[1];

            buf_str = command.ToString("X2");
            sendBuf[7] = (byte)buf_str[0];
            sendBuf[8] = (byte)buf_str[1];

            buf_str = dataSize.ToString("X4");
            sendBuf[9] = (byte)buf_str[0];
            sendBuf[10] = (byte)buf_str[1];
            sendBuf[11] = (byte)buf_str[2];
            sendBuf[12] = (byte)buf_str[3];

            LRC(sendBuf, 13);

            sendBuf[15] = CR;
            sendBuf[16] = LF;

            // The reply is start, station, function and byte count (two characters each after the
            // start), count data characters, LRC and CR LF: 11 + count bytes.
            byte[] revBuf = new byte[11 + count];   //FFFFFFFF CRC 2Byte
   
            
            bool? isPacketLoss = null;

            CommunicationUtility.ToConsole(">> Modbus : {0}", CommunicationUtility.ToHex(sendBuf, true));
            
            try
            {
                GlobalVariable.RS232.DiscardInBuffer();
                for (int tryCnt = 0; tryCnt < 4; tryCnt++)
                {
                    int pos = 0;

                    GlobalVariable.RS232.Write(sendBuf, 0, sendBuf.Length);

                    GlobalVariable.RS232.ReadTimeout = 1000;
                    byte lrc1, lrc2, lrcCmp2;

                    try
                    {
                        while (true)
                        {
                            revBuf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                            GlobalVariable.RS232.ReadTimeout = 50;
                            break;
                        }

                        while (pos < revBuf.Length)
                        {
                            revBuf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                        }

                        // The received LRC characters are saved first, because LRC() overwrites
                        // those two positions with the value computed from the reply; the checks
                        // below then compare the received value against the computed one.
                        lrc1 = revBuf[revBuf.Length - 4];
                        lrc2 = revBuf[revBuf.Length - 3];

                        // Checks that the frame is well formed, that the station and function
                        // match the request, and that the byte count equals 2 per register (its low byte: a
                        // one-byte field, and the error map reads up to 1000 registers at once).
                        if ((LRC(revBuf, revBuf.Length - 4))
                            && (byte.TryParse(Encoding.ASCII.GetString(revBuf, 5, 2), System.Globalization.NumberStyles.HexNumber, null, out lrcCmp2))
                            && (revBuf[0] == STX)
                            && (revBuf[1] == sendBuf[1])
                            && (revBuf[2] == sendBuf[2])
                            && (revBuf[3] == sendBuf[3])
                            && (revBuf[4] == sendBuf[4])
                            && (lrcCmp2 == (byte)(dataSize * 2)) 
                            && (revBuf[revBuf.Length - 4] == lrc1)
                            && (revBuf[revBuf.Length - 3] == lrc2)
                            && (revBuf[revBuf.Length - 2] == CR)
                            && (revBuf[revBuf.Length - 1] == LF))
                        {
                            // Data characters begin after start, station, function and byte count,
                            // at index 7.
                            Array.Copy(revBuf, 7, saveBuf, offset, count);
                            CommunicationUtility.ToConsole("<< Modbus : {0}", CommunicationUtility.ToHex(revBuf, true));
                            CommunicationUtility.ToConsole("");
                            return true;
                        }
                        else
                        {
                            // A failed check drains the input until 50 ms of silence, and the
                            // resulting TimeoutException leads to another try.
                            while (true)
                            {
                                GlobalVariable.RS232.ReadByte();
                            }
                        }
                    }
                    catch (TimeoutException te)
                    {
                        if (pos == 0)
                        {
                            if (isPacketLoss != null && (bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }

                            isPacketLoss = false;

                            if (tryCnt == 2) //failure
                            {
                                errMsg = te.Message;
                                return false;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            if (isPacketLoss != null && !(bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }
                            isPacketLoss = true;
                        }
                    }
                    // continue
                } // for -- retry
                // All tries used up without a valid reply.
                errMsg = GlobalVariable.MessageString[3];
            }
            catch (InvalidOperationException ioe)
            {
                errMsg = ioe.Message;
            }
            catch (System.IO.IOException ie)
            {
                errMsg = ie.Message;
            }

            return isError;
        }

        /// <summary>
        /// Reads count/4 registers with Modbus RTU function 3 and writes each received data byte
        /// into saveBuf as two uppercase hex characters, so the caller gets the same text form as
        /// from ASCII_DSPtoPC. Example: count 8 asks for 2 registers; the 9-byte reply (station,
        /// function, byte count 4, four data bytes, CRC) yields 8 characters.
        /// </summary>
        public bool RTU_DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, out string errMsg)
        {
            byte[] sendBuf = new byte[8];
            bool isError = false;
            errMsg = "";

            int dataSize = count / 4;

            sendBuf[0] = (byte)GlobalVariable.CurrentStation;
            sendBuf[1] = 3;

            sendBuf[2] = (byte)group;
            sendBuf[3] = (byte)command;

            // Register quantity goes high byte first; only its low byte is checked against the
            // reply's byte count below.
            sendBuf[4] = (byte)((dataSize & 0xFF00) >> 8);
            sendBuf[5] = (byte)(dataSize & 0x00FF);

            CRC(sendBuf, 6);

            // Station, function and byte count, then two bytes per register, then the CRC.
            byte[] revBuf = new byte[5 + (dataSize * 2)];

            bool? isPacketLoss = null;
            
            CommunicationUtility.ToConsole(">> Modbus : {0}", CommunicationUtility.ToHex(sendBuf, true));

            try
            {
                GlobalVariable.RS232.DiscardInBuffer();


                for (int tryCnt = 0; tryCnt < 4; tryCnt++)
                {
                    int pos = 0;

                    GlobalVariable.RS232.Write(sendBuf, 0, sendBuf.Length);

                    GlobalVariable.RS232.ReadTimeout = 300;
                    byte crcHigh, crcLow;

                    try
                    {
                        while (true)
                        {
                            revBuf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                            GlobalVariable.RS232.ReadTimeout = 50;
                            break;
                        }

                        while (pos < revBuf.Length)
                        {
                            revBuf[pos++] = (byte)GlobalVariable.RS232.ReadByte();
                        }

                        // The received CRC is saved (low byte first on the wire), then CRC()
                        // overwrites the last two bytes with the value computed over the reply, so
                        // the comparison below tests received against computed.
                        crcLow = revBuf[revBuf.Length - 2];
                        crcHigh = revBuf[revBuf.Length - 1];

                        CRC(revBuf, revBuf.Length - 2);

                        if ((revBuf[0] == sendBuf[0])
                            && (revBuf[1] == sendBuf[1])
                            && (revBuf[2] == (byte)(dataSize * 2))
                            && (revBuf[revBuf.Length - 2] == crcLow)
                            && (revBuf[revBuf.Length - 1] == crcHigh))
                        {
                            string buf_str;
                            int index = 0;
                            int i = 3;
                            // Starts at index 3, the first data byte, and advances two characters
                            // in saveBuf per reply byte until count characters are stored.
                            while (index < count)
                            {
                                buf_str = revBuf[i].ToString("X2");
                                saveBuf[offset + index] = (byte)buf_str[0];
                                saveBuf[offset + index + 1] = (byte)buf_str[1];
                                index += 2;
                                i++;
                            }

                            CommunicationUtility.ToConsole("<< Modbus : {0}", CommunicationUtility.ToHex(revBuf, true));
                            CommunicationUtility.ToConsole("");
                            return true;
                        }
                        else
                        {
                            // A failed check drains the input until 50 ms of silence, and the
                            // resulting TimeoutException leads to another try.
                            while (true)
                            {
                                GlobalVariable.RS232.ReadByte();
                            }
                        }
                    }
                    catch (TimeoutException te)
                    {
                        if (pos == 0)
                        {
                            if (isPacketLoss != null && (bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }
                            
                            isPacketLoss = false;

                            if (tryCnt == 2) //failure
                            {
                                errMsg = te.Message;
                                return false;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            if (isPacketLoss != null && !(bool)isPacketLoss)
                            {
                                tryCnt = 0;
                            }
                            isPacketLoss = true;
                        }
                    }
                    // continue
                } // for -- retry
                errMsg = GlobalVariable.MessageString[3];
            }
            catch (InvalidOperationException ioe)
            {
                errMsg = ioe.Message;
            }
            catch (System.IO.IOException ie)
            {
                errMsg = ie.Message;
            }

            return isError;
        }

        /// <summary>
        /// Reads values through GlobalVariable.USB with an ASCII function 03 frame whose station
        /// field is "00". It asks for count / dataSize values, where dataSize is 8 characters for
        /// an int DataType and 4 otherwise. The reply is expected to be 11 + values × dataSize
        /// bytes, and count data characters from index 7 are copied into saveBuf at offset.
        /// </summary>
        public bool USB_DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, out string errMsg)
        {
            if (GlobalVariable.USB.IsOpen == false)
            {
                if (GlobalVariable.USB.ForcedClose)
                {
                    errMsg = GlobalVariable.MessageString[67];
                }
                else
                {
                    errMsg = GlobalVariable.MessageString[69];
                }
                return false;
            }

            // Same busy-flag protocol as USB_PCToDSP: set here, and cleared on the success return
            // and on the shared failure path.
            Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 1);

            while (GlobalVariable.HandleUSBRemovedMessageFlag == 1) { } //USB 케이블이 Remove 되었을 때 예외처리를 해주지 않으면 이곳에서 무한루프가 걸림... 예외처리 완료될 때까지 대기...
            errMsg = "";

            int dataSize = ((DataType == typeof(int)) ? 8 : 4);

            int recvDataCount = count / dataSize;

            byte[] sendBuf = new byte[17];
            // Start, station, function and byte count, the data characters, then LRC and CR LF.
            byte[] revBuf = new byte[11 + (recvDataCount * dataSize)];
            string buf_str; 

            sendBuf[0] = STX;
            buf_str = GlobalVariable.CurrentStation.ToString("X2");
            buf_str = "00";
            sendBuf[1] = (byte)buf_str[0];
            sendBuf[2] = (byte)buf_str[1];
            sendBuf[3] = (byte)'0';
            sendBuf[4] = (byte)'3';

            int j = 5;
            buf_str = group.ToString("X2");
            for(int i=0; i<buf_str.Length; i++)
            {
                sendBuf[j++] = (byte)buf_str[i];
            }

            buf_str = command.ToString("X2");
            for (int i = 0; i < buf_str.Length; i++)
            {
                sendBuf[j++] = (byte)buf_str[i];
            }

            buf_str = recvDataCount.ToString("X4");
            for (int i = 0; i < buf_str.Length; i++)
            {
                sendBuf[j++] = (byte)buf_str[i];
            }

            // With two-character group and command, j is 13 here and no resize happens. A group
            // such as 0x100 prints three characters, so j becomes 14 and the request grows to 18
            // bytes.
            if (sendBuf.Length - j < 4)
            {
                Array.Resize(ref sendBuf, sendBuf.Length + (4 - (sendBuf.Length - j)));
            }

            LRC(sendBuf, j);

            sendBuf[sendBuf.Length - 2] = CR;
            sendBuf[sendBuf.Length - 1] = LF;

            CommunicationUtility.ToConsole(">> Modbus : {0}", CommunicationUtility.ToHex(sendBuf, true));

            try
            {
                // Hold the received LRC characters, because LRC() below overwrites them with the
                // computed value before the comparison.
                byte lrc1 = 0, lrc2 = 0;
                // Three tries. A reply that fails the checks, or a timeout, moves to the next try
                // without a message.
                for (int tryCnt = 0; tryCnt < 3; tryCnt++)
                {
                    try
                    {
                        GlobalVariable.USB.Transaction(sendBuf, revBuf, true);

                        lrc1 = revBuf[revBuf.Length - 4];
                        lrc2 = revBuf[revBuf.Length - 3];

                        if ((LRC(revBuf, revBuf.Length - 4))
                            && revBuf[0] == STX
                            && revBuf[3] == sendBuf[3] //slave_ID를 x1으로 보내면 x10에서 오는 response를 검사할 수 없어서 변경
                            && revBuf[4] == sendBuf[4]
                            && revBuf[revBuf.Length - 4] == lrc1
                            && revBuf[revBuf.Length - 3] == lrc2
                            && revBuf[revBuf.Length - 2] == CR
                            && revBuf[revBuf.Length - 1] == LF)
                        {
                            Array.Copy(revBuf, 7, saveBuf, offset, count);
                            CommunicationUtility.ToConsole("<< Modbus : {0}", CommunicationUtility.ToHex(revBuf, true));
                            CommunicationUtility.ToConsole("");
                            Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);
                            return true;
                        }
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                } // for -- retry
                // Three tries ended without an accepted reply.
                errMsg = GlobalVariable.MessageString[70];
            }
            catch (InvalidOperationException ioe)
            {
                errMsg = ioe.Message;
            }
            catch (System.IO.IOException ie)
            {
                errMsg = ie.Message;
            }
            catch (SI_USB.PowerOffException pe)
            {
                errMsg = pe.Message;
            }

            // As for a failed write, the device is marked unavailable and the busy flag reset.
            GlobalVariable.USB.ForceAvailable(false);
            Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);
            return false;
        }
        #endregion

        /// <summary>
        /// Passes a prepared request straight to the USB device. For RS232 it returns false with an
        /// empty errMsg, and any other device value is treated as USB. The response array is handed
        /// to USB.Transaction and never replaced.
        /// </summary>
        public bool Transaction(byte[] request, ref byte[] response, out string errMsg)
        {
            errMsg = string.Empty;
            switch (GlobalVariable.CurrentCommunicationDevice)
            {
                case Communication.Device.RS232:
                    {
                        return false;
                    }
                default:     // USB
                    {
                        if (GlobalVariable.USB.IsOpen == false)
                        {
                            if (GlobalVariable.USB.ForcedClose)
                            {
                                errMsg = GlobalVariable.MessageString[67];
                            }
                            else
                            {
                                errMsg = GlobalVariable.MessageString[69];
                            }
                            return false;
                        }
                        return GlobalVariable.USB.Transaction(request, response, true);
                    }
            }
        }

        /// <summary>
        /// The ASCII data of a serial write: the count characters of the values, after the
        /// 6-character prefix ("000204") a caller may put in front of them, which the USB write
        /// drops by the same rule. A write of more than one register (count over 4) is a
        /// function-10 frame, so its register count and byte count go in front.
        /// </summary>
        static byte[] FrameData(byte[] write_data, int offset, int count)
        {
            // Example: offset 0, a 14-byte buffer and count 8 skip 6; a buffer whose length equals
            // count, or any non-zero offset, skips nothing.
            int skip = (offset == 0 && write_data.Length > 8 && write_data.Length != count) ? 6 : 0;
            string data = Encoding.ASCII.GetString(write_data, offset + skip, count);
            if (count > 4)
                data = (count / 4).ToString("X4") + (count / 2 & 0xFF).ToString("X2") + data;
            return Encoding.ASCII.GetBytes(data);
        }

        #region Checksum calculation
        /// <summary>
        /// Reads the characters from index 1 as two-character hex numbers and adds them in a byte,
        /// takes the two's complement of that sum, and writes it as two uppercase hex characters at
        /// length and length+1. If a pair is not hex it returns false and writes nothing. With an
        /// odd length the pairs cover indexes 1 to length-1. Example: start byte then "0103" gives
        /// 0x01 + 0x03 = 4, ~4 = 0xFB, plus 1 = 0xFC, written "FC".
        /// </summary>
        internal static bool LRC(byte[] packet, int length)
        {
            byte chksum = 0;

            byte num;
            for (int i = 1; i < length; i += 2)
            {
                if(!(bool)byte.TryParse(Encoding.ASCII.GetString(packet, i, 2), System.Globalization.NumberStyles.HexNumber, null, out num))
                {
                    return false;
                }
                chksum += num;
            }

            // Negating the 8-bit sum makes the sum of all pairs plus the LRC come to zero modulo
            // 256.
            chksum = (byte)~chksum;
            chksum++;

            string buf_str;
            buf_str = (chksum & 0xFF).ToString("X2");
            packet[length] = (byte)buf_str[0];
            packet[length + 1] = (byte)buf_str[1];

            return true;
        }

        /// <summary>
        /// Modbus RTU CRC-16. It starts at 0xFFFF, XORs each byte into the low bits, then shifts
        /// right eight times per byte, XORing 0xA001 whenever the bit shifted out is 1. The result
        /// is stored low byte first at length and length+1, which callers reserve.
        /// </summary>
        internal static void CRC(byte[] packet, int length)
        {
            int crc = 0xFFFF;

            for (int pos = 0; pos < length; pos++)
            {
                crc ^= packet[pos];

                for (int i = 0; i < 8; i++)
                {
                    int LSB = crc & 1;
                    crc >>= 1;
                    if (LSB == 1)
                    {
                        crc ^= 0xA001;
                    }
                }
            }

            packet[length] = (byte)(crc & 255);
            packet[length + 1] = (byte)((crc & 0xFF00) >> 8);
        }
        #endregion Checksum calculation


        /// <summary>
        /// Holds the CommunicationUtility default until the constructor replaces it with its
        /// argument.
        /// </summary>
        string servoType = CommunicationUtility.DEFAULT_SERVO_TYPE;
        /// <summary>
        /// Read by both USB methods: int selects 8 characters per value, any other type selects 4.
        /// </summary>
        Type dataType = CommunicationUtility.DEFAULT_DATA_TYPE;
        public string ServoType
        {
            get
            {
                return servoType;
            }
        }

        public Type DataType
        {
            set
            {
                dataType = value;
            }
            get
            {
                return dataType;
            }
        }
    }

}
