/*
 * Builds ASCII frames and sends them through GlobalVariable.USB.Transaction, trying up to three
 * times. A frame is ':', "01", a two-char function code, hex group and command, optional counts,
 * hex data, a two-char LRC and CR LF. USB_PCToDSP writes with "06" for one value or "10" for
 * several, and USB_DSPtoPC reads with "03" and copies the reply's hex text into the caller's
 * buffer. Both refuse when USB is not open, set ReadyCommunicationFlag to 1 during the exchange
 * and back to 0 on their success and failure returns, and call ForceAvailable(false) after
 * failing.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using GalvoNor;
using COMClass_MELVERIX;

namespace UsbConnect_DD
{
    class Communication
    {
        const byte STX = 0x3A;                  // :
        const byte LF = 0x0A;                   // LF
        const byte CR = 0x0D;                   // NL

        const byte ETX = 0x03;
        const byte ENQ = 0x05;
        const byte ACK = 0x06;

        const byte NAK = 0x15;

        /// <summary>
        /// Shared by every caller. Int32 makes each written value 8 hex chars, and anything else
        /// makes it 4.
        /// </summary>
        public static System.Type DataType = typeof(System.Int16);

        // 設定此Class要傳輸的 Data Type, data Type 預設為Int16
        public static void DataTypeSwitch(dataType dt)
        {
            // Any value other than dataType.Int32 selects Int16.
            if (dt == dataType.Int32)
            { DataType = typeof(System.Int32); }
            else
            { DataType = typeof(System.Int16); }
        }

        /// <summary>
        /// 透過USB對DSP發送指令 (USB Ver.1.1) ^^
        /// </summary>
        /// <param name="groupAddress">群組位址</param>
        /// <param name="commandAddress">指令位址</param>
        /// <param name="wrtieBuf">寫入的Byte陣列</param>
        /// <param name="offset">起始點</param>
        /// <param name="count">長度</param>
        /// <param name="errMsg">Out傳回錯誤訊息</param>
        /// <returns>Error Code = 0為成功</returns>
        public static bool USB_PCToDSP(int group, int command, ref byte[] write_data, int offset, int count, out string errMsg)
        {

            // 檢查是否可以進行交易
            if (GlobalVariable.USB.IsOpen == false)
            {
                if (GlobalVariable.USB.ForcedClose) { errMsg = GlobalVariable.MessageString[0]; } // 強制關閉
                else { errMsg = GlobalVariable.MessageString[1]; } // 連線未建立

                return false;
            }

            // Works on a copy so the caller's array is only read.
            byte[] write_temp = new List<byte>(write_data).ToArray();

            System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 1);

            // Busy-waits, with no pause, until another thread clears HandleUSBRemovedMessageFlag.
            do { } while (GlobalVariable.HandleUSBRemovedMessageFlag == 1);


            errMsg = "";

            string tempStr;

            bool flag;
            // Hex chars per value, not bytes; count and offset also index the ASCII chars of
            // write_data.
            int dataBytes = (Communication.DataType == typeof(System.Int32)) ? 8 : 4;

            int dataCount = count / dataBytes;

            // For example, with Int16, count 8 gives 2 values and function "10"; count 4 gives one
            // value and "06".
            bool useTransaction = dataCount > 1;

            // 13 = ':' + "01" + function code + 2-char group + 2-char command + 2-char LRC + CR
            // LF. "10" adds a 4-char value count and a 2-char byte size, so two Int16 values need
            // 19 + 8 = 27 bytes.
            byte[] writeBuffer = new byte[(useTransaction ? 19 : 13) + (dataCount * dataBytes)];

            writeBuffer[0] = STX;
            tempStr = "01";
            writeBuffer[1] = (byte)tempStr[0];  // 1
            writeBuffer[2] = (byte)tempStr[1];  // 1
            writeBuffer[3] = (byte)(useTransaction ? '1' : '0');
            writeBuffer[4] = (byte)(useTransaction ? '0' : '6');

            // From 0x100 up, group and command take four hex chars each, which is more than the base
            // size allows for. The resize below makes room.
            bool useWVal = (group > 0xFF || command > 0xFF);

            int index = 5;

            tempStr = useWVal ? group.ToString("X4") : group.ToString("X2");
            for (int i = 0; i < tempStr.Length; i++)
            {
                // 群組位址 (H)
                writeBuffer[index++] = (byte)tempStr[i];
            }

            tempStr = useWVal ? command.ToString("X4") : command.ToString("X2");
            for (int i = 0; i < tempStr.Length; i++)
            {
                // 指令位址 (H)
                writeBuffer[index++] = (byte)tempStr[i];
            }

            if (useTransaction)
            {
                tempStr = dataCount.ToString("X4");
                for (int i = 0; i < tempStr.Length; i++)
                {
                    // 指令筆數 (H)
                    writeBuffer[index++] = (byte)tempStr[i];
                }

                // Chars divided by two gives bytes; 8 chars give "04".
                int byteSize = count / 2;
                tempStr = byteSize.ToString("X2");
                for (int i = 0; i < tempStr.Length; i++)
                {
                    // 整體資料位元組大小 (H)
                    writeBuffer[index++] = (byte)tempStr[i];
                }
            }

            for (int i = 0; i < dataCount; i++)
            {
                try
                {
                    // If write_data is too short, the exception is swallowed and that value's slot
                    // stays zero bytes.
                    var str = System.Text.Encoding.ASCII.GetString(write_temp, offset + (i * dataBytes), dataBytes);

                    for (int j = 0; j < str.Length; j++)
                    {
                        writeBuffer[index++] = (byte)str[j];
                    }
                }
                catch (Exception ex) { ex.ToString(); }
            }

            // The buffer is grown so four bytes follow index for the LRC and CR LF. For example,
            // one Int16 value with group 0x123 fills index to 17 in a 17-byte buffer, so it grows
            // to 21.
            if ((writeBuffer.Length - index) < 4) System.Array.Resize(ref writeBuffer, writeBuffer.Length + (4 - (writeBuffer.Length - index)));

            // 在LRC檢查碼全加起來然後取後兩位是GalvoNor的CheckSum，windows計算器不行，還是得用反而+1的方法計算CheckSum
            LRC(writeBuffer, index);

            // Because the buffer ends four bytes after index, CR and LF land right after the two
            // LRC chars.
            writeBuffer[writeBuffer.Length - 2] = CR;
            writeBuffer[writeBuffer.Length - 1] = LF;

            byte[] readBuffer = null;

            readBuffer = new byte[writeBuffer.Length];

            GalvoNor.CommunicationUtility.SetDebugMode(true);
            Console.WriteLine(GalvoNor.CommunicationUtility.BytesToHex(writeBuffer, true));

            try
            {
                for (int i = 0; i < 3; i++) // 如果不成功多做幾次
                {
                    try
                    {
                        // The return value is not used; success is judged only from the bytes
                        // written into readBuffer.
                        GlobalVariable.USB.Transaction(writeBuffer, readBuffer, true);

                        // 比較傳送的與回應的Header與送出去的Header是否一致..
                        flag = false;
                        // The first 13 reply chars must match the request; with no reply the zero
                        // byte at offset 0 never equals ':' and the attempt is retried.
                        for (int j = 0; j < 13; j++)
                        {
                            if (writeBuffer[j] != readBuffer[j]) { flag = true; break;}
                        }

                        if (flag == false)
                        {
                            // 解析回應的命令與檢查回應命令是否有Receive Error..
                            string result = System.Text.Encoding.ASCII.GetString(readBuffer);
                            int gby = result.IndexOf("\r\n", System.StringComparison.Ordinal);

                            if (gby != -1)
                                result = result.Substring(0, gby);

                            // Drops the leading ':' and the two checksum chars, leaving hex pairs
                            // to sum.
                            string data = result.Substring(1, result.Length - 3);
                            string checkSum = result.Substring(result.Length - 2, 2);

                            // 1，取資料
                            byte[] byteBytes = new byte[data.Length / 2];

                            for (int i2 = 0; i2 < byteBytes.Length; i2++)
                                byteBytes[i2] = System.Convert.ToByte(data.Substring((i2 * 2), 2), 16);

                            byte lrcTemp = 0;
                            foreach (byte byteByte in byteBytes)
                                lrcTemp += byteByte;

                            // The expected check is the two's complement of the byte sum, the same
                            // rule LRC uses, so a matching reply sums to zero with it.
                            byte lrc = (byte)((0 - lrcTemp) & 0x000000FF);

                            flag = (System.Convert.ToByte(checkSum.Substring(0, 2), 16) != lrc);
                        }

                        if (flag == false)
                        {
                            System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);
                            return true; // 成功離開
                        }
                    }
                    catch (System.TimeoutException) { }
                    catch (System.FormatException) { }
                    catch (System.ArgumentOutOfRangeException) { }
                }

                // 嘗試失敗
                errMsg = GlobalVariable.MessageString[2]; // 無返徊
            }
            catch (System.InvalidOperationException ioex)
            {
                errMsg = ioex.Message; //連線未建立
            }
            catch (System.IO.IOException ioex)
            {
                errMsg = ioex.Message; //連線未建立
            }

            GlobalVariable.USB.ForceAvailable(false);

            System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);

            return false; // 失敗離開
        }

        /// <summary>
        /// 透過USB對DSP發送指令 (USB Ver.1.1) ^^
        /// </summary>
        /// <param name="groupAddress">群組位址</param>
        /// <param name="commandAddress">指令位址</param>
        /// <param name="saveBuf">傳回讀取的值</param>
        /// <param name="offset">起始點</param>
        /// <param name="count">長度</param>
        /// <param name="errMsg">Out傳回錯誤訊息</param>
        /// <returns>Error Code = 0為成功</returns>
        public static bool USB_DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, out string errMsg)
        {

            // 檢查是否可以進行交易
            if (GlobalVariable.USB.IsOpen == false)
            {
                if (GlobalVariable.USB.ForcedClose) { errMsg = GlobalVariable.MessageString[0]; } // 強制關閉
                else { errMsg = GlobalVariable.MessageString[1]; } // 連線未建立

                return false;
            }

            System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 1);

            do { } while (GlobalVariable.HandleUSBRemovedMessageFlag == 1);


            errMsg = "";

            
            // Four hex chars per value regardless of DataType; count 8 asks for "0002".
            int datacount = (int)(count / 4);

            string strTemp;

            bool useWVal = (group > 0xFF || command > 0xFF);
            // 17 = ':' + "01" + "03" + group(2) + command(2) + value count(4) + LRC(2) + CR LF;
            // four-char addresses make it 21.
            byte[] writeBuf = new byte[useWVal ? 21 : 17];
            // Reply layout: ':' + "01" + "03" + 2-char value count + count data chars + 2-char LRC
            // + CR LF.
            byte[] readBuf = new byte[11 + (count)];

            writeBuf[0] = STX;
            strTemp = "01";
            writeBuf[1] = (byte)strTemp[0];  // 1
            writeBuf[2] = (byte)strTemp[1];  // 1
            writeBuf[3] = (byte)0x30; // "0"
            writeBuf[4] = (byte)0x33; // "3"

            int index = 5;

            // 群組位址 (H)
            strTemp = useWVal ? group.ToString("X4") : group.ToString("X2");
            for (int i = 0; i < strTemp.Length; i++)
                writeBuf[index++] = (byte)strTemp[i];

            // 指令位址 (H)
            strTemp = useWVal ? command.ToString("X4") : command.ToString("X2");
            for (int i = 0; i < strTemp.Length; i++)
                writeBuf[index++] = (byte)strTemp[i];

            // 指令筆數 (H)
            strTemp = datacount.ToString("X4");
            for (int i = 0; i < strTemp.Length; i++)
                writeBuf[index++] = (byte)strTemp[i];
            
            LRC(writeBuf, index);
            writeBuf[index + 2] = CR;
            writeBuf[index + 3] = LF;

            try
            {
                for (int i = 0; i < 3; i++) // 如果不成功多做幾次
                {
                    try
                    {
                        GlobalVariable.USB.Transaction(writeBuf, readBuf, true);

                        // The received check chars are saved first, because LRC below overwrites
                        // those two bytes with the check it computes.
                        byte lrcA = readBuf[readBuf.Length - 4];
                        byte lrcB = readBuf[readBuf.Length - 3];
                        byte resCode;

                        // Recomputes the check over chars 1 through length−5; the comparisons with
                        // lrcA and lrcB then pass only when the received check matches. Non-hex
                        // chars make LRC return false and the attempt is retried.
                        if (LRC(readBuf, readBuf.Length - 4))
                        {
                            // The value count at offsets 5–6 is only checked to be hex; its number
                            // is not compared with datacount.
                            if (byte.TryParse(System.Text.Encoding.ASCII.GetString(readBuf, 5, 2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out resCode) &&
                                readBuf[0] == STX &&
                                readBuf[1] == writeBuf[1] &&
                                readBuf[2] == writeBuf[2] &&
                                readBuf[3] == writeBuf[3] &&
                                readBuf[4] == writeBuf[4] &&
                                readBuf[readBuf.Length - 4] == lrcA &&
                                readBuf[readBuf.Length - 3] == lrcB &&
                                readBuf[readBuf.Length - 2] == CR &&
                                readBuf[readBuf.Length - 1] == LF)
                            {
                                // Copies the hex text itself, count chars from offset 7, not
                                // decoded numbers; saveBuf needs offset + count bytes.
                                Array.Copy(readBuf, 7, saveBuf, offset, count);
                                System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);

                                return true; // 成功離開
                            }
                        }
                    }
                    catch (System.TimeoutException) { }
                }

                // 嘗試失敗
                errMsg = GlobalVariable.MessageString[2]; // 無返徊
            }
            catch (System.InvalidOperationException ioex)
            {
                errMsg = ioex.Message; //連線未建立
            }
            catch (System.IO.IOException ioex)
            {
                errMsg = ioex.Message; //連線未建立
            }

            GlobalVariable.USB.ForceAvailable(false);

            System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);

            return false; // 失敗離開
        }

        /// <summary>
        /// 和USB V1.1的方式，算檢查碼
        /// </summary>
        /// <param name="packet"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private static bool LRC(byte[] packet, int length)
        {
            // Sums each pair of hex chars from offset 1 up to length as a byte, wrapping at 256.
            // It writes the two's complement as two hex chars at length and length+1, and returns
            // false without writing if any pair is not hex.
            byte WtToLRC = 0x00;
            string strTemp;

            for (int i = 1; i < length; i += 2)
            {
                if (byte.TryParse(System.Text.Encoding.ASCII.GetString(packet, i, 2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out byte WtLRC)) { WtToLRC += WtLRC; }
                else { return false; }
            }

            // For example, pairs 01 06 01 02 00 05 sum to 0x0F; inverting gives 0xF0, plus 1 gives
            // 0xF1, written as "F1".
            WtToLRC = (byte)~WtToLRC;
            WtToLRC++;

            strTemp = ((int)WtToLRC & 0xFF).ToString("X2");
            packet[length] = (byte)strTemp[0];
            packet[length + 1] = (byte)strTemp[1];

            return true;
        }

        /// <summary>
        /// 和USB V1.3的方式
        /// </summary>
        /// <param name="packet"></param>
        /// <param name="length"></param>
        private static void CRC(byte[] packet, int length)
        {
            // Modbus-style CRC-16 (start 0xFFFF, reflected polynomial 0xA001) over raw bytes. It
            // writes the result as two binary bytes, low byte first, at length and length+1,
            // unlike LRC's hex chars.
            int result, LSB;

            result = 0xFFFF;

            for (int i = 0; i < length; i++)
            {
                //exclusive OR byte
                result = result ^ packet[i];

                for (int j = 0; j < 8; j++)
                {
                    LSB = (int)(result & 0x01);
                    result = result >> 1;

                    if (LSB == 1) result = result ^ 0xA001;
                }
            }
            
            packet[length] = (byte)(result & 0xFF);
            packet[length + 1] = (byte)((result & 0xFF00) >> 8);
        }
    }
}
