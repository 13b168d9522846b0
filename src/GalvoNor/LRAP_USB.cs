/*
 * Implements IUsbDriver by turning hex-ASCII request frames into LRAP read and write calls on an
 * LRAPUsbCommunicator, then building ASCII replies from the binary LRAP responses. Transaction
 * decodes the register, sub-command and hex values from the request and calls the communicator. It
 * then checks the error byte with parseErrorCode, and for reads it turns the payload into typed
 * values through parseToData, toDataObjects and makeReadData. The dataType field sets the width of
 * each value on both paths, two bytes by default. Open must connect the communicator before
 * Transaction does anything, and Open and Close attach and detach the handlers that log each
 * packet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.telvovo;
using System.IO.Ports;
using com.telvovo.LRAP;
using com.telvovo.LRAP.USB;

namespace GalvoNor
{
    #region LRAP_USB class

    [Serializable]
    class LRAP_USB : IUsbDriver
    {
        const byte ERR_OK = 0;
        const byte ERR_UNKNOW = 0xFF;

        /// <summary>
        /// Offsets in an LRAP packet: the command at 0, the axis at 1, a two-byte length at 2 and
        /// data from 4. The SIZE_ constants below give each field's width.
        /// </summary>
        public const int INDEX_CMD = 0;
        public const int INDEX_AXIS = INDEX_CMD + SIZE_CMD;
        public const int INDEX_LEN = INDEX_AXIS + SIZE_AXIS;
        public const int INDEX_DATA = INDEX_LEN + SIZE_LEN;

        public const int SIZE_CMD = 1;
        public const int SIZE_AXIS = 1;
        public const int SIZE_LEN = 2;
        public const int SIZE_ERR_CODE = 1;
        public const int SIZE_CHECKSUM = 1;

        /// <summary>
        /// Every request goes to axis 1. The LRAP_ offsets repeat the layout above, with the length
        /// field N at 2 and C at 4.
        /// </summary>
        const byte AXIS = 0x01;
        const byte LRAP_INDEX_CMD = 0;
        const byte LRAP_INDEX_AXIS = LRAP_INDEX_CMD + LRAP_LEN_CMD;
        const byte LRAP_INDEX_N = LRAP_INDEX_AXIS + LRAP_LEN_AXIS;
        const byte LRAP_INDEX_C = LRAP_INDEX_N + LRAP_LEN_N;

        const byte LRAP_LEN_CMD = 1;
        const byte LRAP_LEN_AXIS = 1;
        const byte LRAP_LEN_N = 2;
        const byte LRAP_LEN_C = 2;

        /// <summary>
        /// Reads the error code from the second-to-last byte of a response. Null or one-byte input,
        /// or any exception, gives ERR_UNKNOW (0xFF), so only an actual 0 in that byte counts as
        /// success.
        /// </summary>
        byte parseErrorCode(byte[] package)
        {
            byte result = ERR_UNKNOW;
            try
            {
                if (package != null && package.Length > 1)
                {
                    result = package[package.Length - 2];
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Extracts the payload from a response: the two bytes at offset 2 are read as a big-endian
        /// count N, and N minus one bytes are copied from offset 4. For example, length bytes 00 05
        /// give four data bytes, at offsets 4 to 7. Null or empty input yields an empty array.
        /// </summary>
        byte[] parseToData(byte[] package)
        {
            byte[] data = new byte[0];
            if (package == null || package.Length == 0)
            {
                return data;
            }

            byte[] bDataLen = new byte[2];
            Array.Copy(package, LRAP_INDEX_N, bDataLen, 0, bDataLen.Length);
            // Reversing on little-endian hosts makes BitConverter read the length with its most
            // significant byte first.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bDataLen);
            }

            short dataLen = (short)(BitConverter.ToInt16(bDataLen, 0) - 1);
            data = new byte[dataLen];
            Array.Copy(package, INDEX_DATA, data, 0, dataLen);
            return data;
        }

        /// <summary>
        /// Swaps two equal-length ranges of one array through a temporary buffer whose element type
        /// comes from the element at srcIndex. Negative arguments, or ranges that run past the end,
        /// return without changing anything, and any exception during the copies is swallowed.
        /// </summary>
        private void swapArrayItems(Array array, int srcIndex, int dstIndex, int length)
        {
            if (array == null || length < 0 || srcIndex < 0 || dstIndex < 0)
            {
                return;
            }
            if (srcIndex + length > array.Length || dstIndex + length > array.Length || length > array.Length)
            {
                return;
            }

            try
            {
                Array swapBuffer = Array.CreateInstance(array.GetValue(srcIndex).GetType(), length);
                Array.Copy(array, srcIndex, swapBuffer, 0, length);
                Array.Copy(array, dstIndex, array, srcIndex, length);
                Array.Copy(swapBuffer, 0, array, dstIndex, length);
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Sets the width of every value exchanged with the device and is changed through DataType.
        /// A short means two bytes per value and four hex characters in ASCII.
        /// </summary>
        Type dataType = typeof(short);

        /// <summary>
        /// Returns the byte width of a primitive numeric type; any other type, null included, falls
        /// back to 2.
        /// </summary>
        int dataSizeOf(Type dataType)
        {
            if (dataType == typeof(byte)) return sizeof(byte); //1
            if (dataType == typeof(sbyte)) return sizeof(sbyte); //1
            if (dataType == typeof(short)) return sizeof(short); //2
            if (dataType == typeof(ushort)) return sizeof(ushort); //2
            if (dataType == typeof(Int16)) return sizeof(Int16); //2
            if (dataType == typeof(UInt16)) return sizeof(UInt16); //2
            if (dataType == typeof(int)) return sizeof(int); //4
            if (dataType == typeof(uint)) return sizeof(uint); //4
            if (dataType == typeof(Int32)) return sizeof(Int32); //4
            if (dataType == typeof(UInt32)) return sizeof(UInt32); //4
            if (dataType == typeof(long)) return sizeof(long); //8
            if (dataType == typeof(ulong)) return sizeof(ulong); //8
            if (dataType == typeof(Int64)) return sizeof(Int64); //8
            if (dataType == typeof(UInt64)) return sizeof(UInt64); //8
            if (dataType == typeof(float)) return sizeof(float); //4
            if (dataType == typeof(Single)) return sizeof(Single); //4
            if (dataType == typeof(double)) return sizeof(double); //8
            if (dataType == typeof(Double)) return sizeof(Double); //8

            return sizeof(Int16); //default
        }

        /// <summary>
        /// Splits big-endian bytes into boxed numbers, stepping by the width of the dataType field
        /// and converting by the dataType parameter. It stops after dataLen values, or when fewer
        /// than one value's worth of bytes remain, so leftover bytes are ignored. For example,
        /// bytes 01 2C FF FF read as Int16 give 300 and -1. Types outside the chain below, such as
        /// byte, add no values.
        /// </summary>
        object[] toDataObjects(byte[] data, Type dataType, int dataLen)
        {
            if (data == null || dataType == null)
            {
                return null;
            }

            List<object> dataObjects = new List<object>();

            int size = dataSizeOf(this.dataType);
            byte[] dataBuf = new byte[size];
            for (int i = 0; i + size <= data.Length; i += size)
            {
                if (dataObjects.Count >= dataLen)
                {
                    break;
                }

                Array.Copy(data, i, dataBuf, 0, size);
                // Each chunk is reversed on little-endian hosts so the device's
                // most-significant-first order is read correctly; dataBuf is reused and fully
                // overwritten on each pass.
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(dataBuf);
                }

                if (dataType == typeof(short) || dataType == typeof(Int16)) dataObjects.Add(BitConverter.ToInt16(dataBuf, 0));
                else if (dataType == typeof(ushort) || dataType == typeof(UInt16)) dataObjects.Add(BitConverter.ToUInt16(dataBuf, 0));
                else if (dataType == typeof(int) || dataType == typeof(Int32)) dataObjects.Add(BitConverter.ToInt32(dataBuf, 0));
                else if (dataType == typeof(uint) || dataType == typeof(UInt32)) dataObjects.Add(BitConverter.ToUInt32(dataBuf, 0));
                else if (dataType == typeof(long) || dataType == typeof(Int64)) dataObjects.Add(BitConverter.ToInt64(dataBuf, 0));
                else if (dataType == typeof(ulong) || dataType == typeof(UInt64)) dataObjects.Add(BitConverter.ToUInt64(dataBuf, 0));
                else if (dataType == typeof(float) || dataType == typeof(Single)) dataObjects.Add(BitConverter.ToSingle(dataBuf, 0));
                else if (dataType == typeof(double) || dataType == typeof(Double)) dataObjects.Add(BitConverter.ToDouble(dataBuf, 0));
            }

            return dataObjects.ToArray();
        }

        /// <summary>
        /// Builds the ASCII read reply in readData. It holds the first five request bytes, the
        /// value count as two hex characters at 5 and 6, and each value as fixed-width hex from 7.
        /// GlobalVariable.LRC is then called at the end of the data, and the request's last two
        /// bytes are copied to the reply's last two. readData must already be long enough;
        /// otherwise a copy throws, the exception is swallowed and false is returned.
        /// </summary>
        bool makeReadData(byte[] writeData, byte[] data, ref byte[] readData)
        {
            if (writeData == null || data == null || data.Length == 0)
            {
                return false;
            }

            //size of data                  // 1byte data =>  2 chars
            int size = dataSizeOf(dataType); // 2byte data =>  4 chars
            //num of data                    // 4byte data =>  8 chars
            int num = data.Length / size;
            // Example: with two-byte values and four payload bytes, num is 2 and charNum is 4, so
            // values 300 and -1 are written as "02", then "012C" and "FFFF", ending at index 15.
            int charNum = size * 2;

            if (num > 0)
            {
                try
                {
                    Array.Copy(writeData, 0, readData, 0, 5); //00 ~ 04
                    string strNum = string.Format("{0:X2}", num);
                    readData[5] = (byte)strNum[0];
                    readData[6] = (byte)strNum[1];

                    object[] dataObjs = toDataObjects(data, dataType, num);

                    StringBuilder sbDataStr = new StringBuilder();
                    foreach (var item in dataObjs)
                    {
                        // The format string becomes "{0:X4}" for two-byte values, and Substring
                        // keeps exactly charNum characters, so every value takes the same width in
                        // the reply.
                        sbDataStr.Append(string.Format("{0:" + string.Format("X{0}", charNum) + "}", item).Substring(0, charNum));
                    }

                    strNum = sbDataStr.ToString();
                    int idx = 7;
                    for (int i = 0; i < strNum.Length; ++i)
                    {
                        readData[idx++] = (byte)strNum[i];
                    }

                    GlobalVariable.LRC(readData, idx);

                    Array.Copy(writeData, writeData.Length - 2, readData, readData.Length - 2, 2);

                    return true;
                }
                catch (Exception)
                {
                }
            }

            return false;
        }

        /// <summary>
        /// The field initializer sets communicator to null before this body runs, so each instance
        /// starts with a fresh, unconnected communicator.
        /// </summary>
        public LRAP_USB()
        {
            if (communicator == null)
            {
                communicator = new LRAPUsbCommunicator();
            }
        }

        int station;

        public int Station
        {
            get { return station; }
            set { station = value; }
        }

        bool isForcedClose = false;

        /// <summary>
        /// Reconnects from any state. A live connection is dropped first, then the handlers are
        /// removed before being added, so each is attached once however many times Open is called.
        /// </summary>
        public void Open()
        {
            if (communicator != null && communicator.IsConnected)
            {
                communicator.Disconnect();
                communicator.Requested -= new EventHandler<RequestEventArgs>(communicator_Requested);
                communicator.Responsed -= new EventHandler<ResponseEventArgs>(communicator_Responsed);
            }
            if (communicator == null)
            {
                communicator = new LRAPUsbCommunicator();
            }

            if (communicator != null)
            {
                communicator.Requested -= new EventHandler<RequestEventArgs>(communicator_Requested);
                communicator.Responsed -= new EventHandler<ResponseEventArgs>(communicator_Responsed);
                communicator.Requested += new EventHandler<RequestEventArgs>(communicator_Requested);
                communicator.Responsed += new EventHandler<ResponseEventArgs>(communicator_Responsed);
                communicator.Connect();
            }
            // If connecting failed, the communicator is released and a fresh one is built and
            // tried once more; its handlers are attached anew.
            if (communicator == null || !communicator.IsConnected)
            {
                if (communicator != null)
                {
                    communicator.Requested -= new EventHandler<RequestEventArgs>(communicator_Requested);
                    communicator.Responsed -= new EventHandler<ResponseEventArgs>(communicator_Responsed);
                    communicator.Disposed();
                }
                communicator = new LRAPUsbCommunicator();
                communicator.Requested += new EventHandler<RequestEventArgs>(communicator_Requested);
                communicator.Responsed += new EventHandler<ResponseEventArgs>(communicator_Responsed);
                communicator.Connect();
            }
        }

        /// <summary>
        /// Disconnects and detaches the logging handlers but keeps the communicator, so a later
        /// Open can reconnect it.
        /// </summary>
        public void Close()
        {
            if (communicator != null)
            {
                communicator.Disconnect();
                communicator.Requested -= new EventHandler<RequestEventArgs>(communicator_Requested);
                communicator.Responsed -= new EventHandler<ResponseEventArgs>(communicator_Responsed);
            }
        }

        bool isAvailable = false;

        /// <summary>
        /// IsOpen and IsAvailable both report only whether the communicator is currently connected.
        /// </summary>
        public bool IsOpen
        {
            get { return communicator != null && communicator.IsConnected; }
        }

        public bool IsAvailable
        {
            get { return communicator != null && communicator.IsConnected; }
        }

        public bool ForcedClose
        {
            get { return isForcedClose; }
        }

        LRAPUsbCommunicator communicator = null;

        /// <summary>
        /// Runs one hex-ASCII request: characters 5-6 give the register, 7-8 the sub-command, and
        /// the command code chooses a read (03, 04) or a write (06, 10). Returns false when closed,
        /// when the request has fewer than nine bytes, on an unknown command, on a nonzero device
        /// error code, or when any parse or copy throws. readData is filled only on success.
        /// </summary>
        public bool Transaction(byte[] writeData, byte[] readData, bool autoReTransaction)
        {
            if (!IsOpen)
            {
                return false;
            }

            if (writeData == null || writeData.Length < 9)
            {
                return false;
            }

            bool isSuccess = false;
            if (communicator != null)
            {
                // Bytes per value, taken from DataType. It is passed to the device and sets the
                // size of the hex fields parsed below.
                byte dataLenUnit = (byte)dataSizeOf(dataType);
                byte[] data = new byte[0];
                try
                {
                    short register = short.Parse(Encoding.ASCII.GetString(writeData, 5, 2), System.Globalization.NumberStyles.HexNumber);
                    short subCmd = short.Parse(Encoding.ASCII.GetString(writeData, 7, 2), System.Globalization.NumberStyles.HexNumber);
                    string cmd = GlobalVariable.GetModbusCmdAscii(writeData);
                    switch (cmd)
                    {
                        // Single read: the reply payload goes through parseToData and then
                        // makeReadData.
                        case "04":
                            data = communicator.Read(AXIS, dataLenUnit, new Parameter((byte)register, (byte)subCmd));
                            isSuccess = parseErrorCode(data) == ERR_OK;
                            if (!isSuccess) { break; }

                            isSuccess = makeReadData(writeData, parseToData(data), ref readData);

                            break;

                        case "03":
                            // The multi-read count comes from four hex characters at 9 to 12; for
                            // example, "0003" asks for three values.
                            short count = short.Parse(Encoding.ASCII.GetString(writeData, 9, 4), System.Globalization.NumberStyles.HexNumber);

                            data = communicator.Read(AXIS, dataLenUnit, count, new Parameter((byte)register, (byte)subCmd));
                            isSuccess = parseErrorCode(data) == ERR_OK;
                            if (!isSuccess) { break; }

                            isSuccess = makeReadData(writeData, parseToData(data), ref readData);
                            
                            break;

                        case "06":
                            // The 13 characters that are not values are the nine before them,
                            // since values start at index 9, and four after them. Each value takes
                            // twice the unit width in hex characters.
                            int writeDataLen = writeData.Length - 13;
                            if (writeDataLen <= 0)
                            {
                                break;
                            }
                            int dataLen = dataLenUnit * 2;
                            int dataIndex = INDEX_DATA + 5;
                            List<byte> subData = new List<byte>();
                            for (int i = 0; i < writeDataLen / dataLen; ++i)
                            {
                                UInt32 val = UInt32.Parse(Encoding.ASCII.GetString(writeData, dataIndex, dataLen), System.Globalization.NumberStyles.HexNumber);
                                // Two-byte units send only the low 16 bits, and any other unit
                                // sends all four bytes of the UInt32. For example, "012C" parses
                                // to 300 and becomes bytes 01 2C after the reversal.
                                if (dataLenUnit == 2)
                                {
                                    data = BitConverter.GetBytes((UInt16)val);
                                }
                                else
                                {
                                    data = BitConverter.GetBytes(val);
                                }
                                if (BitConverter.IsLittleEndian)
                                {
                                    Array.Reverse(data);
                                }
                                subData.AddRange(data);

                                dataIndex += dataLen;
                            }

                            data = communicator.Write(AXIS, dataLenUnit, new Parameter((byte)register, (byte)subCmd, subData.ToArray()));
                            isSuccess = parseErrorCode(data) == ERR_OK;
                            if (!isSuccess) { break; }

                            // A successful single write replies with an exact copy of the request.
                            Array.Copy(writeData, readData, writeData.Length);

                            break;

                        case "10":
                            int writeDataLen2 = writeData.Length - 13;
                            if (writeDataLen2 <= 0)
                            {
                                break;
                            }

                            int dataLen2 = dataLenUnit * 2;
                            // Values start at 15 here, six characters later than in 06, so those
                            // six are also taken off the payload length.
                            int dataIndex2 = 15;

                            writeDataLen2 -= 6;

                            List<uint> vals = new List<uint>();
                            List<byte> subData2 = new List<byte>();
                            for (int i = 0; i < writeDataLen2 / dataLen2; ++i)
                            {
                                UInt32 val = UInt32.Parse(Encoding.ASCII.GetString(writeData, dataIndex2, dataLen2), System.Globalization.NumberStyles.HexNumber);
                                vals.Add(val);

                                if (dataLenUnit == 2)
                                {
                                    data = BitConverter.GetBytes((UInt16)val);
                                }
                                else
                                {
                                    data = BitConverter.GetBytes(val);
                                }
                                if (BitConverter.IsLittleEndian)
                                {
                                    Array.Reverse(data);
                                }
                                subData2.AddRange(data);

                                dataIndex2 += dataLen2;
                            }

                            // The number of parsed values is sent as the element count along with
                            // the packed bytes.
                            data = communicator.Write(AXIS, dataLenUnit, (Int16)vals.Count, new Parameter((byte)register, (byte)subCmd, subData2.ToArray()));
                            isSuccess = parseErrorCode(data) == ERR_OK;
                            if (isSuccess)
                            {
                                // The reply keeps the first 13 request characters, calls
                                // GlobalVariable.LRC at that position, and copies the request's
                                // final two bytes to the end of readData.
                                int len = 13;
                                Array.Copy(writeData, 0, readData, 0, len);
                                GlobalVariable.LRC(readData, len);
                                Array.Copy(writeData, writeData.Length - 2, readData, readData.Length - 2, 2);
                            }

                            break;
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// A lost connection is reported as removal of the device.
        /// </summary>
        public bool IsUSBDeviceRemoved()
        {
            return !IsOpen;
        }

        public void ForceAvailable(bool isAvailable)
        {
            this.isAvailable = isAvailable;
        }

        public Type DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Releases the communicator but keeps the reference. Open calls Connect on it first and
        /// builds a new one only if connecting fails.
        /// </summary>
        public void Dispose()
        {
            if (communicator != null)
            {
                communicator.Disposed();
            }
        }

        #region events

        /// <summary>
        /// Logs each outgoing packet as hex with a &gt;&gt; prefix; the response handler below uses
        /// &lt;&lt; for incoming packets.
        /// </summary>
        void communicator_Requested(object sender, RequestEventArgs e)
        {
            CommunicationUtility.ToConsole("    >> {0}", CommunicationUtility.ToHex(e.Packet, true));
        }

        void communicator_Responsed(object sender, ResponseEventArgs e)
        {
            CommunicationUtility.ToConsole("    << {0}", CommunicationUtility.ToHex(e.Packet, true));
        }

        #endregion
    }

    #endregion
}
