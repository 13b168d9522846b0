/*
 * Translates group/command pairs into device addresses using two name-to-address tables read from
 * configuration files, then forwards reads and writes to an inner ICommunication built from the
 * servo type. The constructor fills both tables once. Each transfer method then maps the pair to
 * an address, looks up how many words that address holds, reshapes the byte buffer to match, and
 * passes the inner object the group and command split from the mapped address. For two-word
 * values, the two halves of the buffer are exchanged before writing and after reading, and
 * two-word writes also get a fixed ASCII prefix. Raw Transaction calls go straight through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GalvoNor
{
    [Serializable()]
    class CommunicationAdapter : ICommunication
    {
        private const Int16 NULL_VALUE = -1;
        /// <summary>
        /// Marks an address that could not be parsed; the transfer methods treat any address at or
        /// below this value as unmapped and fail without contacting the device.
        /// </summary>
        private const Int16 NULL_ADDRESS = -1;
        /// <summary>
        /// Word count assumed when configuration gives none, and also passed as item index 1 when
        /// the word count is read from the configuration file.
        /// </summary>
        private const int DEFAULT_WORDS_LENGTH = 1;
        /// <summary>
        /// Two bytes per word in buffer sizes; ToModbus also compares the word count against it, so
        /// a two-word address takes the swap-and-prefix path.
        /// </summary>
        private const int DEFAULT_WORDS_BYTES = 2;
        private const int DEFAULT_WORDS_BYTES_ASCII = 4;

        /// <summary>
        /// Name-to-address map from the device configuration file; initialize() replaces this
        /// initial empty instance.
        /// </summary>
        private Dictionary<String, Int16> addressTable = new Dictionary<String, Int16>();
        /// <summary>
        /// Name-to-address map from the base configuration file. Its values are the plain (group
        /// &lt;&lt; 8) + command codes that callers pass in, and a name shared with addressTable
        /// links such a code to its device address.
        /// </summary>
        private Dictionary<String, Int16> baseAddressTable = new Dictionary<String, Int16>();

        /// <summary>
        /// Inner driver that receives every call after address translation; the constructor creates
        /// it.
        /// </summary>
        private ICommunication communication;

        public String ServoType {
            get {
                // Falls back to the shared default while there is no inner driver.
                if (communication == null)
                    return CommunicationUtility.DEFAULT_SERVO_TYPE;
                return communication.ServoType;
            }
        }

        public Type DataType {
            get {
                if (communication == null)
                    return CommunicationUtility.DEFAULT_DATA_TYPE;
                return communication.DataType;
            }
            set {
                // Setting is dropped silently while there is no inner driver.
                if (communication != null)
                    communication.DataType = value;
            }
        }

        public CommunicationAdapter(String servoType)
        {
            communication = new CommunicationActivator(servoType);
            // The address tables are read only here, so later edits to the files reach the tables
            // only in a new adapter.
            initialize();
        }


        /// <summary>
        /// 내부 주소 값과 공용 주소 값, 자릿수 테이블 초기화
        /// </summary>
        private void initialize()
        {
            // A missing file gives an empty table; if either table is empty, every group/command
            // pair passes through as its own composed code.
            addressTable = getNewAddessTable(getConfigurationFilePath());
            baseAddressTable = getNewAddessTable(getBaseConfigurationFilePath());
        }


        /// <summary>
        /// 주소 값과 공용 주소 값 테이블 생성
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private Dictionary<String, Int16> getNewAddessTable(String filePath)
        {
            // Stays empty when the file does not exist.
            Dictionary<String, Int16> table = new Dictionary<String, Int16>();
            if (File.Exists(filePath))
            {
                String[] files = File.ReadAllLines(filePath);
                String itemValue = String.Empty;
                String[] splitItem = new String[] { CommunicationUtility.SPLITTER_CONFIG_ITEM };
                String[] splitItemValue = new String[] { CommunicationUtility.SPLITTER_CONFIG_ITEM_VALUE };

                for (int i = 0; i < files.Length; i++)
                {
                    // Only the whole line is trimmed, so whitespace next to the splitter stays
                    // part of the name used as the key.
                    itemValue = files[i].Trim();
                    if (!String.IsNullOrEmpty(itemValue) && itemValue.Contains(CommunicationUtility.SPLITTER_CONFIG_ITEM))
                    {
                        String[] splitItemString = itemValue.Split(splitItem, StringSplitOptions.None);
                        // The value is taken from the last piece, so on a line with several item
                        // splitters only the text after the final one counts; its first token must
                        // be the hex address.
                        String[] splitItemValueString = splitItemString[splitItemString.Length - 1].Split(splitItemValue, StringSplitOptions.None);

                        // Only values starting with a lowercase "0x" are accepted; other lines are
                        // skipped.
                        if (splitItemValueString != null && splitItemValueString.Length > 0 && splitItemValueString[0].StartsWith("0x"))
                        {
                            Int16 addressValue = NULL_ADDRESS;
                            // The digits after "0x" are parsed as a hex Int16: "0310" gives 784
                            // and "FFFF" gives -1. Text that is not hex becomes NULL_ADDRESS, so
                            // such entries count as unmapped.
                            if (!Int16.TryParse(splitItemValueString[0].Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out addressValue))
                                addressValue = NULL_ADDRESS;

                            // When a name appears more than once, the first line wins and later
                            // ones are ignored.
                            if (!table.ContainsKey(splitItemString[0]))
                                table.Add(splitItemString[0], addressValue);
                        }
                    }
                }
            }
            return table;
        }


        private String getConfigurationItemName(String filePath, String itemValue)
        {
            return getConfigurationItemName(filePath, null, itemValue);
        }


        private String getConfigurationItemName(String filePath, String sectionName, String itemValue)
        {
            return CommunicationUtility.GetConfigurationItemName(filePath, sectionName, itemValue);
        }

        /// <summary>
        /// These overloads only supply a null section and item index 0 before delegating to
        /// CommunicationUtility; getWordValue calls the four-argument form directly to ask for
        /// index 1.
        /// </summary>
        private String getConfigurationItemValue(String filePath, String itemName)
        {
            return getConfigurationItemValue(filePath, null, itemName);
        }


        private String getConfigurationItemValue(String filePath, String sectionName, String itemName)
        {
            return getConfigurationItemValue(filePath, sectionName, itemName, 0);
        }


        private String getConfigurationItemValue(String filePath, String sectionName, String itemName, int itemIndex)
        {
            return CommunicationUtility.GetConfigurationItemValue(filePath, sectionName, itemName, itemIndex);
        }

        private String getBaseConfigurationFilePath()
        {
            return CommunicationUtility.GetBaseConfigurationFilePath();
        }


        private String getConfigurationFilePath()
        {
            return CommunicationUtility.GetConfigurationFilePath();
        }


        /// <summary>
        /// Reverse lookup. Returns the first key, in dictionary enumeration order, whose value
        /// equals the argument, or default(TKey) (null for strings) when the table is null or holds
        /// no such value. When several names share one address, the name returned depends on that
        /// order.
        /// </summary>
        private TKey getTableKeyByValue<TKey, TValue>(Dictionary<TKey, TValue> table, TValue value)
        {
            if (table == null)
                return default(TKey);
            if (!table.ContainsValue(value))
                return default(TKey);

            foreach (TKey key in table.Keys)
            {
                if (table[key].Equals(value))
                    return key;
            }
            return default(TKey);
        }


        /// <summary>
        /// 그룹과 커맨드 값을 이용해 주소 값을 반환한다.
        /// </summary>
        /// <param name="group"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        private Int16 getAddressValue(int group, int command)
        {
            // Puts the group in the high byte: group 2 and command 5 give 0x0205. The Int16 cast
            // keeps the low 16 bits, so under the default unchecked conversion a group of 0x80 or
            // more yields a negative code.
            Int16 addressValue = (Int16)((group << 8) + command);
            String addressName = getTableKeyByValue<String, Int16>(baseAddressTable, addressValue);
            // If the base table names this code and the device table has the same name, the device
            // address replaces the code. For example, base X=0x0205 and device X=0x0310 turn (2,5)
            // into 0x0310; otherwise the composed code is used as is.
            if (!String.IsNullOrEmpty(addressName) && addressTable.ContainsKey(addressName))
                return addressTable[addressName];
            return addressValue;
        }

        // 32비트 주소지 사용하는 경우
        private int getAddressValue32(int group, int command)
        {
            // Same composition with the group in the upper 16 bits: group 3 and command 0x10 give
            // 0x00030010.
            return (group << 16) + command;
        }

        /// <summary>
        /// 주소 값에 지정된 워드 수 구함
        /// </summary>
        /// <param name="addressValue"></param>
        /// <returns></returns>
        private int getWordValue(Int16 addressValue)
        {
            // The word count is keyed by the name the device table gives this address; an address
            // not in that table yields a null name.
            String addressName = getTableKeyByValue<String, Int16>(addressTable, addressValue);
            // Reads item index DEFAULT_WORDS_LENGTH (1) of that name from the device configuration
            // file.
            String wordsValue = getConfigurationItemValue(getConfigurationFilePath(), null, addressName, DEFAULT_WORDS_LENGTH);

            int words = DEFAULT_WORDS_LENGTH;
            // Text that does not parse as an integer gives one word.
            if (int.TryParse(wordsValue, out words))
                return words;
            return DEFAULT_WORDS_LENGTH;
        }

        private int getWordValue32(int addressValue)
        {
            // Here the word count depends only on the address size: below 65536 means one 16-bit
            // word, anything larger means two.
            if (addressValue < 65536)
                return 1;
            return 2;
        }


        /// <summary>
        /// 주소 값에 그룹 코드만 구함
        /// </summary>
        /// <param name="addressValue"></param>
        /// <returns></returns>
        private int getGroup(Int16 addressValue)
        {
            // Upper byte of a non-negative address: 0x0310 gives group 3. Callers reject negative
            // addresses before this point.
            return addressValue / 0x100;
        }

        private int getGroup32(int addressValue)
        {
            // Upper 16 bits as a value from 0 to 65535: 0x00030010 gives 3.
            return (int)((addressValue & 0xFFFF0000) >> 16);
        }

        /// <summary>
        /// 주소 값에 커맨드 코드만 구함
        /// </summary>
        /// <param name="addressValue"></param>
        /// <returns></returns>
        private int getCommand(Int16 addressValue)
        {
            // Lower byte: 0x0310 gives command 0x10.
            return addressValue % 0x100;
        }

        private int getCommand32(int addressValue)
        {
            return addressValue & 0xFFFF;
        }

        /// <summary>
        /// Reshapes a write buffer by the address's configured word count. One word trims or
        /// zero-pads it to 4 bytes; two words swaps the halves of the first count bytes and
        /// rebuilds the buffer as a six-character prefix plus eight data bytes; any other count
        /// returns it unchanged. Array.Resize may create a new array, so callers must use the
        /// return value.
        /// </summary>
        public Byte[] ToModbus(Int16 addressValue, Byte[] write_data, int offset, int count)
        {
            int nWords = getWordValue(addressValue);

            if (nWords == DEFAULT_WORDS_BYTES)
            {
                // Half of the scaled byte count, so with count 8 the two 4-byte halves are
                // exchanged. When count is larger than the buffer, swapArrayItems leaves the
                // buffer untouched.
                int w = count / nWords;

                swapArrayItems(write_data, 0, w, w);

                // A 4-byte buffer is padded with four ASCII '0' bytes so the data area holds eight
                // bytes.
                if (write_data.Length == DEFAULT_WORDS_BYTES * 2)
                {
                    Array.Resize(ref write_data, DEFAULT_WORDS_BYTES * 4);
                    write_data[DEFAULT_WORDS_BYTES*2] = Convert.ToByte('0');
                    write_data[DEFAULT_WORDS_BYTES*2 + 1] = Convert.ToByte('0');
                    write_data[DEFAULT_WORDS_BYTES*2 + 2] = Convert.ToByte('0');
                    write_data[DEFAULT_WORDS_BYTES*2 + 3] = Convert.ToByte('0');
                }

                // The final length is count + 6; the fixed writes to indices 8 to 13 below require
                // count to be at least 8.
                Array.Resize(ref write_data, count + 0x6);

                write_data[DEFAULT_WORDS_BYTES*4] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 1] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 2] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 3] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 4] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 5] = Convert.ToByte('0');
                // Copies from the top down, so bytes 0–7 move to 6–13 without overwriting bytes
                // that have not yet moved, freeing indices 0–5 for the prefix.
                for (int i = DEFAULT_WORDS_BYTES*4 + 4 + 1; i > 5; i--)
                    write_data[i] = write_data[i - 6];

                // Writes the prefix "000204". For example, data "ABCDEFGH" with count 8 becomes
                // "EFGHABCD" after the swap and "000204EFGHABCD" here.
                write_data[0] = Convert.ToByte('0');
                write_data[1] = Convert.ToByte('0');
                write_data[2] = Convert.ToByte('0');
                write_data[3] = Convert.ToByte('2');
                write_data[4] = Convert.ToByte('0');
                write_data[5] = Convert.ToByte('4');
            }
            else if (nWords == DEFAULT_WORDS_LENGTH)
            {
                // One word means 4 bytes (two words' worth of bytes times one): longer buffers are
                // cut and shorter ones are padded with zero bytes.
                Array.Resize(ref write_data, DEFAULT_WORDS_BYTES * 2 * nWords);
            }

            return write_data;
        }

        /// <summary>
        /// Same reshaping as ToModbus, except the word count depends only on whether the address is
        /// below 65536.
        /// </summary>
        public Byte[] ToModbus32(Int32 addressValue, Byte[] write_data, int offset, int count)
        {
            int nWords = getWordValue32(addressValue);

            if (nWords == DEFAULT_WORDS_BYTES)
            {
                int w = count / nWords;

                swapArrayItems(write_data, 0, w, w);

                if (write_data.Length == DEFAULT_WORDS_BYTES * 2)
                {
                    Array.Resize(ref write_data, DEFAULT_WORDS_BYTES * 4);
                    write_data[DEFAULT_WORDS_BYTES*2] = Convert.ToByte('0');
                    write_data[DEFAULT_WORDS_BYTES*2 + 1] = Convert.ToByte('0');
                    write_data[DEFAULT_WORDS_BYTES*2 + 2] = Convert.ToByte('0');
                    write_data[DEFAULT_WORDS_BYTES*2 + 3] = Convert.ToByte('0');
                }

                Array.Resize(ref write_data, count + 0x6);

                write_data[DEFAULT_WORDS_BYTES*4] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 1] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 2] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 3] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 4] = Convert.ToByte('0');
                write_data[DEFAULT_WORDS_BYTES*4 + 5] = Convert.ToByte('0');
                for (int i = DEFAULT_WORDS_BYTES*4 + 4 + 1; i > 5; i--)
                    write_data[i] = write_data[i - 6];

                write_data[0] = Convert.ToByte('0');
                write_data[1] = Convert.ToByte('0');
                write_data[2] = Convert.ToByte('0');
                write_data[3] = Convert.ToByte('2');
                write_data[4] = Convert.ToByte('0');
                write_data[5] = Convert.ToByte('4');
            }
            else if (nWords == DEFAULT_WORDS_LENGTH)
            {
                Array.Resize(ref write_data, DEFAULT_WORDS_BYTES * 2 * nWords);
            }

            return write_data;
        }

        /// <summary>
        /// Exchanges two equal-length ranges of the array through a temporary copy. Negative or
        /// out-of-range arguments return without any change, and any exception during copying is
        /// swallowed, so callers cannot tell whether a swap happened.
        /// </summary>
        public void swapArrayItems(Array array, int srcIndex, int dstIndex, int length)
        {
            if (array == null || length < 0 || srcIndex < 0 || dstIndex < 0)
                return;
            if (srcIndex + length > array.Length || dstIndex + length > array.Length || length > array.Length)
                return;
             try             
            {
                // The temporary array takes the runtime type of the element at srcIndex, so for a
                // byte[] it is also a byte array.
                Array copyArray = Array.CreateInstance(array.GetValue(srcIndex).GetType(), length);
                Array.Copy(array, srcIndex, copyArray, 0, length);
                // Order matters: the source range is saved first because this copy overwrites it
                // with the destination range.
                Array.Copy(array, dstIndex, array, srcIndex, length);
                Array.Copy(copyArray, 0, array, dstIndex, length);
            }             
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Write transaction for ASCII protocol driver
        /// </summary>
        /// <param name="group">group</param>
        /// <param name="command">command</param>
        /// <param name="write_data">write data</param>
        /// <param name="offset">write data offset</param>
        /// <param name="count">write data length</param>
        /// <returns>Write process error code info</returns>
        public bool ASCII_PCtoDSP(int group, int command, ref Byte[] write_data, int offset, int count, out String errMsg)
        {
            Int16 addressValue = getAddressValue(group, command);
            // An unmapped or unparseable address fails here with an empty message and no device
            // traffic.
            if (addressValue <= NULL_ADDRESS)
            {
                errMsg = String.Empty;
                return false;
            }
            // Scales the caller's per-word count by the configured word count: count 4 at two
            // words becomes 8 bytes.
            count = count * getWordValue(addressValue);
            // write_data is replaced by the reshaped array, so the caller's reference holds the
            // new buffer even if the send fails.
            write_data = ToModbus(addressValue, write_data, offset, count);
            return communication.ASCII_PCtoDSP(getGroup(addressValue), getCommand(addressValue), ref write_data, offset, count, out errMsg);
        }

        /// <summary>
        /// Write transaction for RTU protocol driver
        /// </summary>
        /// <param name="group">group</param>
        /// <param name="command">command</param>
        /// <param name="write_data">write data</param>
        /// <param name="offset">write data offset</param>
        /// <param name="count">write data length</param>
        /// <returns>Write process error code info</returns>
        public bool RTU_PCtoDSP(int group, int command, ref Byte[] write_data, int offset, int count, out String errMsg)
        {
            // Same translation, scaling and reshaping as the ASCII write; only the inner call
            // differs.
            Int16 addressValue = getAddressValue(group, command);
            if (addressValue <= NULL_ADDRESS)
            {
                errMsg = String.Empty;
                return false;
            }
            count = count * getWordValue(addressValue);
            write_data = ToModbus(addressValue, write_data, offset, count);
            return communication.RTU_PCtoDSP(getGroup(addressValue), getCommand(addressValue), ref write_data, offset, count, out errMsg);
        }

        /// <summary>
        /// Write transaction for USB protocol driver
        /// </summary>
        /// <param name="group">group</param>
        /// <param name="command">command</param>
        /// <param name="write_data">write data</param>
        /// <param name="offset">write data offset</param>
        /// <param name="count">write data length</param>
        /// <returns>Write process error code info</returns>
        public bool USB_PCToDSP(int group, int command, ref Byte[] write_data, int offset, int count, out String errMsg)
        {
            // Same translation, scaling and reshaping as the ASCII write; only the inner call
            // differs.
            Int16 addressValue = getAddressValue(group, command);
            if (addressValue <= NULL_ADDRESS)
            {
                errMsg = String.Empty;
                return false;
            }
            count = count * getWordValue(addressValue);
            write_data = ToModbus(addressValue, write_data, offset, count);
            return communication.USB_PCToDSP(getGroup(addressValue), getCommand(addressValue), ref write_data, offset, count, out errMsg);
        }

        /// <summary>
        /// Read transaction for ASCII protocol driver
        /// </summary>
        /// <param name="group">group</param>
        /// <param name="command">command</param>
        /// <param name="saveBuf">read data</param>
        /// <param name="offset">read data offset</param>
        /// <param name="count">read data length</param>
        /// <returns>Read process error code info</returns>
        public bool ASCII_DSPtoPC(int group, int command, ref Byte[] saveBuf, int offset, int count, out String errMsg)
        {
            Int16 addressValue = getAddressValue(group, command);
            if (addressValue <= NULL_ADDRESS)
            {
                errMsg = String.Empty;
                return false;
            }

            int words = getWordValue(addressValue);
            // Multi-word values are read at count × words bytes into a resized buffer, then the
            // first two count/words blocks are exchanged. With two words and count 4, 8 bytes are
            // read and bytes 0–3 and 4–7 are swapped.
            if (words > DEFAULT_WORDS_LENGTH)
            {
                count = count * words;
                Array.Resize(ref saveBuf, count);
                if (communication.ASCII_DSPtoPC(getGroup(addressValue), getCommand(addressValue), ref saveBuf, offset, count, out errMsg))
                {
                    int w = count / words;
                    swapArrayItems(saveBuf, 0, w, w);
                    return true;
                }
            }
            else
            {
                if (communication.ASCII_DSPtoPC(getGroup(addressValue), getCommand(addressValue), ref saveBuf, offset, count, out errMsg))
                {
                    return true;
                }
            }
            // Reached when the inner read fails; errMsg then holds the inner driver's message.
            return false;
        }

        /// <summary>
        /// Read transaction for RTU protocol driver
        /// </summary>
        /// <param name="group">group</param>
        /// <param name="command">command</param>
        /// <param name="saveBuf">read data</param>
        /// <param name="offset">read data offset</param>
        /// <param name="count">read data length</param>
        /// <returns>Read process error code info</returns>
        public bool RTU_DSPtoPC(int group, int command, ref Byte[] saveBuf, int offset, int count, out String errMsg)
        {
            Int16 addressValue = getAddressValue(group, command);
            if (addressValue <= NULL_ADDRESS)
            {
                errMsg = String.Empty;
                return false;
            }

            int words = getWordValue(addressValue);
            // Same multi-word handling as the ASCII read.
            if (words > DEFAULT_WORDS_LENGTH)
            {
                count = count * words;
                Array.Resize(ref saveBuf, count);
                if (communication.RTU_DSPtoPC(getGroup(addressValue), getCommand(addressValue), ref saveBuf, offset, count, out errMsg))
                {
                    int w = count / words;
                    swapArrayItems(saveBuf, 0, w, w);
                    return true;
                }
            }
            else
            {
                if (communication.RTU_DSPtoPC(getGroup(addressValue), getCommand(addressValue), ref saveBuf, offset, count, out errMsg))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read transaction for USB protocol driver
        /// </summary>
        /// <param name="group">group</param>
        /// <param name="command">command</param>
        /// <param name="saveBuf">read data</param>
        /// <param name="offset">read data offset</param>
        /// <param name="count">read data length</param>
        /// <returns>Read process error code info</returns>
        public bool USB_DSPtoPC(int group, int command, ref Byte[] saveBuf, int offset, int count, out String errMsg)
        {
            int words = DEFAULT_WORDS_LENGTH;
            int actualGroup = 0;
            int actualCommand = 0;
            Int16 addressValue = getAddressValue(group, command);
            if (addressValue <= NULL_ADDRESS)
            {
                errMsg = String.Empty;
                return false;
            }

            words = getWordValue(addressValue);
            actualGroup = getGroup(addressValue);
            actualCommand = getCommand(addressValue);
            if (words > DEFAULT_WORDS_LENGTH)
            {
                // Unlike the other reads, the USB read ignores the caller's count on this path and
                // always requests 4 bytes per word: two words give 8 bytes, swapped as two 4-byte
                // halves.
                count = DEFAULT_WORDS_BYTES * 2 * words;
                Array.Resize(ref saveBuf, count);
                if (communication.USB_DSPtoPC(actualGroup, actualCommand, ref saveBuf, offset, count, out errMsg))
                {
                    int w = count / words;
                    swapArrayItems(saveBuf, 0, w, w);
                    return true;
                }
            }
            else
            {
                // Single-word reads keep the caller's count.
                if (communication.USB_DSPtoPC(actualGroup, actualCommand, ref saveBuf, offset, count, out errMsg))
                {
                    return true;
                }
            }
            return false;
        }

        public bool Transaction(byte[] request, ref byte[] response, out string errMsg)
        {
            // Passed through with no address translation or buffer reshaping.
            return communication.Transaction(request, ref response, out errMsg);
        }
    }
}
