/*
 * Translates the ASCII request frames built by callers into binary read and write calls on an
 * LRAPUsbCommunicator, then rebuilds ASCII replies from its binary answers. Open creates the
 * communicator, or reconnects it, and hooks its request and response events to console logging.
 * Open and available both come only from the communicator's connection. Transaction takes the
 * fields it calls station and address from hex characters 5–8 of the request and picks Read or
 * Write by function code. The reply's error byte and data are then unpacked, and for reads they
 * are re-encoded as hex text whose width follows DataType.
 */
using System;
using com.telvovo.LRAP.USB;
using System.Collections.Generic;
using UsbConnect_DD;

namespace GalvoNor
{
    /// <summary>
    /// Thunder LRAP
    /// </summary>
    [Serializable()]
    internal class LRAP_USB : IUsbDriver, IDisposable
    {
        /// <summary>
        /// parseErrorCode returns ERR_UNKNOW when a package is too short to hold an error byte.
        /// Transaction treats any value other than ERR_OK as a failed exchange.
        /// </summary>
        private const byte ERR_OK = 0x00;
        private const byte ERR_UNKNOW = 0xFF;

        /// <summary>
        /// Byte offsets inside a binary LRAP package: command at 0, axis at 1, a two-byte
        /// big-endian count at 2, and data from 4. parseToData reads the count at LRAP_INDEX_N and
        /// the data at INDEX_DATA.
        /// </summary>
        public const int INDEX_CMD = 0x00;
        public const int INDEX_AXIS = 0x01;
        public const int INDEX_LEN = 0x02;
        public const int INDEX_DATA = 0x04;

        public const int SIZE_CMD = 0x01;
        public const int SIZE_AXIS = 0x01;
        public const int SIZE_LEN = 0x02;
        public const int SIZE_ERR_CODE = 0x01;
        public const int SIZE_CHECKSUM = 0x01;

        /// <summary>
        /// Axis byte passed as the first argument of every communicator Read and Write in
        /// Transaction.
        /// </summary>
        private const byte AXIS = 0x01;
        private const byte LRAP_INDEX_CMD = 0x00;
        private const byte LRAP_INDEX_AXIS = 0x01;
        private const byte LRAP_INDEX_N = 0x02;
        private const byte LRAP_INDEX_C = 0x04;

        private const byte LRAP_LEN_CMD = 0x01;
        private const byte LRAP_LEN_AXIS = 0x01;
        private const byte LRAP_LEN_N = 0x02;
        private const byte LRAP_LEN_C = 0x02;

        // USB的站號
        private int station = 0x01;
        
        /// <summary>
        /// USB站號。
        /// </summary>
        public int Station
        {
            get { return station; }
            set { station = value; }
        }
        
        /// <summary>
        /// USB是否已開啟聯機
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return (communicator != null && communicator.IsConnected);
            }
        }

        /// <summary>
        /// USB是否可以使用。
        /// USB裝置有可能對冊但可能是不穩狀態。
        /// USB裝置有可能在對冊開啟但可能是不穩狀態，甚至可能不可使用。
        /// </summary>
        public bool IsAvailable
        {
            get 
            {
                // Computed from the communicator, like IsOpen; it does not read the isAvailable
                // field that ForceAvailable sets.
                return (communicator != null && communicator.IsConnected);
            }
        }

        // USB是否被強迫中斷
        private bool isForcedClose = false;

        /// <summary>
        /// USB是否已經被強迫中斷聯機
        /// </summary>
        public bool ForcedClose
        {
            get { return isForcedClose; }
        }

        // USB可不可以使用
        private bool isAvailable = false;

        private Type dataType = typeof(Int16);

        /// <summary>
        /// 要做通訊所有的資料型態，如果每次都要例外的變化，易容易錯。
        /// </summary>
        public Type DataType
        {
            get { return dataType; }
            // The value feeds dataSizeOf, so Int32 gives 4-byte values and the default Int16 gives
            // 2-byte values. The console line prints 32 only for Int32 and 16 for every other
            // type.
            set 
            { 
                dataType = value;
                CommunicationUtility.ToConsole("DataType : {0}", dataType == typeof(Int32) ? 32 : 16);
            }
        }

        /// <summary>
        /// Created on the first Open and replaced with a fresh instance when Connect fails. Close
        /// and Dispose keep the reference, so a later Open reuses or replaces it.
        /// </summary>
        private com.telvovo.LRAP.USB.LRAPUsbCommunicator communicator;

        /// <summary>
        /// Takes the byte just before the last byte of the package as the device's error code. A
        /// null package or one with fewer than two bytes yields ERR_UNKNOW.
        /// </summary>
        private byte parseErrorCode(byte[] package)
        {
            byte errorCode = LRAP_USB.ERR_UNKNOW;

            try
            {
                if (package != null && package.Length > 1)
                {
                    errorCode = package[package.Length - 2];
                }
            }
            catch (Exception) { }

            return errorCode;
        }

        /// <summary>
        /// Returns only the data bytes of a binary package, sized by the big-endian count at offset
        /// 2 minus one. A null or empty package gives an empty array. Transaction calls this only
        /// after parseErrorCode reported ERR_OK.
        /// </summary>
        private byte[] parseToData(byte[] package)
        {
            byte[] data = new byte[0];

            if (package != null && package.Length > 0)
            {
                // 取出Request Data的數量(N)
                byte[] qt = new byte[2];
                Array.Copy(package, LRAP_INDEX_N, qt, 0, qt.Length);
                if (BitConverter.IsLittleEndian) Array.Reverse(qt);
                // The count field minus one gives the number of data bytes copied. For example,
                // count bytes 0x00 0x05 read as 5 on any host, so 4 bytes are copied starting at
                // offset 4.
                short count = (short)(BitConverter.ToInt16(qt, 0) - 1);

                // 取出Request Data的資料
                data = new byte[count];
                Array.Copy(package, INDEX_DATA, data, 0, count);
            }

            return data;
        }
 
        /// <summary>
        /// Exchanges two equal-length ranges of one array through a temporary copy. Negative
        /// arguments, a null array, or ranges that run past the end return without changing
        /// anything.
        /// </summary>
        private void swapArrayItems(Array array, int srcIndex, int dstIndex, int length)
        {
            if (array == null || length < 0 || srcIndex < 0 || dstIndex < 0) return;
            else if (srcIndex + length > array.Length || dstIndex + length > array.Length || length > array.Length) return;
            else
            {
                try
                {
                    // The temporary array's element type comes from the value at srcIndex. A null
                    // element there throws before any copy, and the catch leaves the array
                    // unchanged.
                    Array tempArray = Array.CreateInstance(array.GetValue(srcIndex).GetType(), length);
                    Array.Copy(array, srcIndex, tempArray, 0, length);
                    Array.Copy(array, dstIndex, array, srcIndex, length);
                    Array.Copy(tempArray, 0, array, dstIndex, length);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        /// <summary>
        /// Size in bytes of one value of the given numeric type. Any type not listed, including
        /// null, counts as 2 bytes.
        /// </summary>
        private int dataSizeOf(Type dataType)
        {
            if (dataType == typeof(Byte) || dataType == typeof(Byte))
                return 1;
            else if (dataType == typeof(SByte) || dataType == typeof(SByte))
                return 1;
            else if (dataType == typeof(Int16) || dataType == typeof(Int16))
                return 2;
            else if (dataType == typeof(UInt16) || dataType == typeof(UInt16))
                return 2;
            else if (dataType == typeof(Int16) || dataType == typeof(Int16))
                return 2;
            else if (dataType == typeof(UInt16) || dataType == typeof(UInt16))
                return 2;
            else if (dataType == typeof(Int32) || dataType == typeof(Int32))
                return 4;
            else if (dataType == typeof(UInt32) || dataType == typeof(UInt32))
                return 4;
            else if (dataType == typeof(Int32) || dataType == typeof(Int32))
                return 4;
            else if (dataType == typeof(UInt32) || dataType == typeof(UInt32))
                return 4;
            else if (dataType == typeof(Int64) || dataType == typeof(Int64))
                return 8;
            else if (dataType == typeof(UInt64) || dataType == typeof(UInt64))
                return 8;
            else if (dataType == typeof(Int64) || dataType == typeof(Int64))
                return 8;
            else if (dataType == typeof(UInt64) || dataType == typeof(UInt64))
                return 8;
            else if (dataType == typeof(Single) || dataType == typeof(Single))
                return 4;
            else if (dataType == typeof(Single) || dataType == typeof(Single))
                return 4;
            else if (dataType == typeof(Double) || dataType == typeof(Double))
                return 8;
            else if (dataType == typeof(Double) || dataType == typeof(Double))
                return 8;
            else
                return 2;
        }

        /// <summary>
        /// Cuts data into fixed-size big-endian fields and converts each to the requested numeric
        /// type. It stops after dataLen values or when fewer than one field's bytes remain. Byte
        /// and SByte produce no values because no branch converts them.
        /// </summary>
        private object[] toDataObjects(byte[] data, Type dataType, int dataLen)
        {
            if (data == null || dataType == null) return null;

            List<object> dataList = new List<object>();

            // The field width comes from the dataType field, while the conversion uses the
            // parameter. makeReadData passes the field, so the two agree there.
            int dataSize = dataSizeOf(this.dataType);
            byte[] tempData = new byte[dataSize];

            for (int dataOffset = 0; (dataOffset + dataSize) <= data.Length; dataOffset += dataSize)
            {
                if (dataList.Count >= dataLen) break;

                Array.Copy(data, dataOffset, tempData, 0, dataSize);

                // Reversing on little-endian hosts makes BitConverter read the wire bytes as
                // big-endian. For example, Int16 bytes 0x01 0x02 0xFF 0xFE become 258 and −2.
                if (BitConverter.IsLittleEndian) Array.Reverse(tempData);

                if (dataType == typeof(Int16) || dataType == typeof(Int16))
                {
                    dataList.Add(BitConverter.ToInt16(tempData, 0));
                }
                else if (dataType == typeof(UInt16) || dataType == typeof(UInt16))
                {
                    dataList.Add(BitConverter.ToUInt16(tempData, 0));
                }
                else if (dataType == typeof(Int32) || dataType == typeof(Int32))
                {
                    dataList.Add(BitConverter.ToInt32(tempData, 0));
                }
                else if (dataType == typeof(UInt32) || dataType == typeof(UInt32))
                {
                    dataList.Add(BitConverter.ToUInt32(tempData, 0));
                }
                else if (dataType == typeof(Int64) || dataType == typeof(Int64))
                {
                    dataList.Add(BitConverter.ToInt64(tempData, 0));
                }
                else if (dataType == typeof(UInt64) || dataType == typeof(UInt64))
                {
                    dataList.Add(BitConverter.ToUInt64(tempData, 0));
                }
                else if (dataType == typeof(Single) || dataType == typeof(Single))
                {
                    dataList.Add(BitConverter.ToSingle(tempData, 0));
                }
                else if (dataType == typeof(Double) || dataType == typeof(Double))
                {
                    dataList.Add(BitConverter.ToDouble(tempData, 0));
                }
            }

            return dataList.ToArray();
        }

        /// <summary>
        /// Builds an ASCII reply in readData from the request header and binary data. The layout is
        /// five request bytes, a two-char value count, each value as hex, a check at the end of the
        /// data, and the request's last two bytes. This matches the 11 + count reply that
        /// USB_DSPtoPC parses. It returns false on empty data or when any copy or format step
        /// throws, for example when readData is too short.
        /// </summary>
        private bool makeReadData(byte[] writeData, byte[] data, ref byte[] readData)
        {
            if (writeData == null || data == null || data.Length <= 0) return false;

            int dataSize = dataSizeOf(dataType);
            int dataLen = data.Length / dataSize;
            int numDigits = dataSize * 2;

            if (dataLen > 0)
            {
                try
                {
                    // The first five bytes of the request (start byte, two station chars and two
                    // function-code chars) are echoed so the caller's header comparison passes.
                    Array.Copy(writeData, 0, readData, 0, 5);

                    // Value count as two hex chars at offsets 5 and 6; for example, 2 values give
                    // "02".
                    string str = string.Format("{0:X2}", dataLen);

                    readData[5] = (byte)str[0];
                    readData[6] = (byte)str[1];

                    object[] objs = this.toDataObjects(data, dataType, dataLen);

                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    foreach (object obj in objs)
                    {
                        // Each value becomes numDigits hex chars, and negatives take the
                        // two's-complement form of their type. For example, Int16 values 258 and
                        // −2 give "0102FFFE" at offsets 7–14, leaving q at 15.
                        sb.Append(string.Format("{0:" + string.Format("X{0}", numDigits) + "}", obj).Substring(0, numDigits));
                    }

                    str = sb.ToString();

                    int q = 7;
                    for (int i = 0; i < str.Length; i++)
                    {
                        readData[q++] = (byte)str[i];
                    }

                    // GlobalVariable.LRC writes the check over the chars before q into the bytes
                    // at q.
                    GlobalVariable.LRC(readData, q);

                    // The request's final two bytes, which are CR and LF in frames from
                    // Communication, end the reply at the end of readData.
                    Array.Copy(writeData, (writeData.Length - 2), readData, (readData.Length - 2), 2);

                    return true;
                }
                catch (Exception)
                {
                }
            }

            return false;
        }

        /// <summary>
        /// 開啟USB裝置
        /// </summary>
        public void Open()
        {
            if (communicator != null)
            {
                if (communicator.IsConnected)
                {
                    communicator.Disconnect();
                    communicator.Requested -= new EventHandler<RequestEventArgs>(communicator_Requested);
                    communicator.Responsed -= new EventHandler<ResponseEventArgs>(communicator_Responsed);
                }
            }

            if (communicator == null) communicator = new LRAPUsbCommunicator();

            if (communicator != null)
            {
                // Removing before adding keeps one subscription per handler when Open runs again
                // on an instance that was not connected.
                communicator.Requested -= new EventHandler<RequestEventArgs>(communicator_Requested);
                communicator.Responsed -= new EventHandler<ResponseEventArgs>(communicator_Responsed);
                communicator.Requested += new EventHandler<RequestEventArgs>(communicator_Requested);
                communicator.Responsed += new EventHandler<ResponseEventArgs>(communicator_Responsed);
                communicator.Connect();
            }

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
        /// 關閉USB裝置
        /// </summary>
        public void Close()
        {
            // Only disconnects; the instance and its handlers stay attached for the next Open.
            if (communicator != null)
            {
                communicator.Disconnect();
            }
        }
        
        /// <summary>
        /// USB交易
        /// </summary>
        /// <param name="writeData">寫入命令(要傳送的資料)</param>
        /// <param name="readData">回應命令(回應的資料)</param>
        /// <param name="AutoReTransaction">自動重複交易提高聯機狀態的穩定性</param>
        /// <returns></returns>
        public bool Transaction(byte[] writeData, byte[] readData, bool autoReTransaction)
        {
            if (!IsOpen) return false;
            if (writeData == null || writeData.Length < 9) return false;

            bool result = false;

            if (communicator != null)
            {
                byte dataBytes = (byte)dataSizeOf(this.dataType);
                byte[] data = new byte[0];

                try
                {
                    // Two hex chars each, so "1A" parses to 26; both are cast to a byte for the
                    // Parameter.
                    short station = Int16.Parse(System.Text.Encoding.ASCII.GetString(writeData, 5, 2), System.Globalization.NumberStyles.HexNumber);
                    short address = Int16.Parse(System.Text.Encoding.ASCII.GetString(writeData, 7, 2), System.Globalization.NumberStyles.HexNumber);

                    string strIndex = GlobalVariable.GetModbusCmdAscii(writeData);

                    switch (strIndex)
                    {
                        case "04":
                            data = communicator.Read(AXIS, dataBytes, new Parameter[] { new Parameter((byte)station, (byte)address) });

                            // && keeps makeReadData and parseToData from running on an error
                            // reply.
                            result = (parseErrorCode(data) == ERR_OK) && makeReadData(writeData, parseToData(data), ref readData);

                            break;
                        case "03":
                            // The value count for "03" is four hex chars at offsets 9–12; for
                            // example, "0003" requests 3 values.
                            Int16 dataLen03 = Int16.Parse(System.Text.Encoding.ASCII.GetString(writeData, 9, 4), System.Globalization.NumberStyles.HexNumber);

                            data = communicator.Read(AXIS, dataBytes, dataLen03, new Parameter[] { new Parameter((byte)station, (byte)address) });

                            result = (parseErrorCode(data) == ERR_OK) && makeReadData(writeData, parseToData(data), ref readData);

                            break;
                        case "06": // 02.0x06 Write DSP Register
                            // Request chars beyond the 9-char header and 4 trailing chars (check
                            // and CR LF) hold values of numDigits chars each. For example, with
                            // Int16 a 17-byte frame leaves 4 chars, one value, read from offsets
                            // 9–12.
                            int dataCount06 = writeData.Length - 13;

                            if (dataCount06 > 0)
                            {
                                int numDigits = dataBytes * 2;
                                int index = 9;

                                List<byte> dataList = new List<byte>();

                                for (int i = 0; i < (dataCount06 / numDigits); i++)
                                {
                                    uint val = uint.Parse(System.Text.Encoding.ASCII.GetString(writeData, index, numDigits), System.Globalization.NumberStyles.HexNumber);

                                    // With 2-byte data the parsed value is cast to UInt16, so
                                    // digits above 16 bits are dropped before the big-endian bytes
                                    // are built.
                                    if (dataBytes == 2)
                                        data = BitConverter.GetBytes((UInt16)val);
                                    else
                                        data = BitConverter.GetBytes(val);

                                    if (BitConverter.IsLittleEndian) Array.Reverse(data);

                                    dataList.AddRange(data);

                                    index += numDigits;
                                }

                                data = communicator.Write(AXIS, dataBytes, new Parameter[] { new Parameter((byte)station, (byte)address, dataList.ToArray()) });

                                result = (parseErrorCode(data) == ERR_OK);
                                // A successful write is answered by echoing the whole request into
                                // readData, which needs at least writeData.Length bytes.
                                if (result) Array.Copy(writeData, readData, writeData.Length);
                            }

                            break;
                        case "10": // 02.0x10 Write DSP Ram(On DSP) Direct
                            int dataCount10 = writeData.Length - 13;

                            if (dataCount10 > 0)
                            {
                                int numDigits = dataBytes * 2;
                                // For "10", values start at 15 because offsets 9–12 hold the value
                                // count and 13–14 the byte size. Those 6 chars are taken off
                                // dataCount10, so an Int16 frame of 27 bytes gives 27 − 13 − 6 = 8
                                // chars, two values.
                                int index = 15;

                                dataCount10 -= 6;

                                List<uint> numList = new List<uint>();
                                List<byte> dataList = new List<byte>();

                                for (int i = 0; i < (dataCount10 / numDigits); i++)
                                {
                                    uint val = uint.Parse(System.Text.Encoding.ASCII.GetString(writeData, index, numDigits), System.Globalization.NumberStyles.HexNumber);

                                    numList.Add(val);

                                    if (dataBytes == 2)
                                        data = BitConverter.GetBytes((UInt16)val);
                                    else
                                        data = BitConverter.GetBytes(val);

                                    if (BitConverter.IsLittleEndian) Array.Reverse(data);

                                    dataList.AddRange(data);

                                    index += numDigits;
                                }

                                // The number of parsed values is passed as the count alongside the
                                // big-endian byte payload.
                                data = communicator.Write(AXIS, dataBytes, (short)numList.Count, new Parameter[] { new Parameter((byte)station, (byte)address, dataList.ToArray()) });

                                result = (parseErrorCode(data) == ERR_OK);
                                if (result)
                                {
                                    // The reply is the request's first 13 chars with a fresh check
                                    // written at offset 13 by GlobalVariable.LRC, plus the
                                    // request's last two bytes.
                                    int index10 = 13;
                                    Array.Copy(writeData, 0, readData, 0, index10);
                                    GlobalVariable.LRC(readData, index10);
                                    Array.Copy(writeData, (writeData.Length - 2), readData, (readData.Length - 2), 2);
                                }
                            }

                            break;
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// USB是否已經被移除
        /// </summary>
        /// <returns></returns>
        public bool IsUSBDeviceRemoved()
        {
            // Reports removal only as the absence of an open connection.
            return (IsOpen == false);
        }

        /// <summary>
        /// 強迫USB是否可用(防呆為主)
        /// </summary>
        /// <param name="isAvailable">是否要強迫USB為可用的狀態</param>
        public void ForceAvailable(bool isAvailable)
        {
            this.isAvailable = isAvailable;
        }

        /// <summary>
        /// 釋放資源
        /// </summary>
        public void Dispose()
        {
            if (communicator != null)
            {
                // Calls the communicator's Disposed but keeps the reference, so a later Open
                // starts from that instance.
                communicator.Disposed();
            }
        }
        
        /// <summary>
        /// 用來列印Request的事件
        /// </summary>
        private void communicator_Requested(object sender, RequestEventArgs e)
        {
            // Logs each outgoing packet as hex, prefixed ">>"; the response handler below does the
            // same with "<<".
            CommunicationUtility.ToConsole("    >> {0}", CommunicationUtility.BytesToHex(e.Packet, true));
        }

        /// <summary>
        /// 用來列印Response的事件
        /// </summary>
        private void communicator_Responsed(object sender, ResponseEventArgs e)
        {
            CommunicationUtility.ToConsole("    << {0}", CommunicationUtility.BytesToHex(e.Packet, true));
        }
    
    }
}
