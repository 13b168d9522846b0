/*
 * Routes reads and writes between the PC and a servo DSP through one cached ICommunication
 * handler. The handler is made by CommunicationManager from the servo type and DataType, and is
 * rebuilt lazily whenever it is null or its ServoType no longer matches the stored one. The
 * general send and receive calls choose ASCII or RTU Modbus over RS232, or USB, from
 * GlobalVariable settings on every call. When the adapter flag is off, a fresh "SDA" handler is
 * built for that call and the cached one is left alone. WriteParameter and ReadParameter turn
 * numbers into ASCII hex text, swapping the two 4-character halves of two-word values.
 */
using System;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

using GalvoNor;

namespace GalvoNor
{
    /// <summary>
    /// All state here is static, so every caller in the process shares one cached handler and one
    /// servo type, data type and language setting.
    /// </summary>
    [Serializable]
    public static class Communication
    {

        #region Type
        public enum Device
        {
            /// <summary>
            /// Only RS232 leads to the Modbus paths; every other value is sent down the USB path.
            /// </summary>
            RS232 = 0,
            USB = 1
        }
        public enum ModbusMode
        {
            ASCII = 0,
            RTU = 1
        }
        public enum ModbusProtocol
        {
            N82 = 0,
            E81 = 1,
            O81 = 2,
            N72 = 3,
            E71 = 4,
            O71 = 5,
        }
        #endregion

        #region Value
        /// <summary>
        /// Null until the first send, receive or transaction call creates it through
        /// createNewCommunication.
        /// </summary>
        private static ICommunication communication = null;
        public static string ServoType
        {
            set { servoType = value; }
            // Once a handler exists, the getter reports the handler's own type, so a value just
            // written by the setter is not seen here until the handler is rebuilt.
            get { return (communication != null) ? communication.ServoType : servoType; }
        }
        private static string currentLanguage = "zh-TW";
        /// <summary>
        /// A difference between this field and the cached handler's ServoType is what makes the
        /// next call rebuild the handler.
        /// </summary>
        private static string servoType = CommunicationUtility.DEFAULT_SERVO_TYPE;
        private static Type dataType = CommunicationUtility.DEFAULT_DATA_TYPE;
        public static Type DataType
        {
            // The new type is pushed to the global USB object at once; other handlers receive it
            // only when they are created, because the factory is passed dataType.
            set
            {
                dataType = value;
                if (GlobalVariable.USB != null)
                {
                    GlobalVariable.USB.DataType = dataType;
                }
            }
            get { return dataType; }
        }
        public static string CurrentLanguage
        {
            // DSPtoPC applies this as the calling thread's culture, so it must be a name
            // CultureInfo accepts.
            set { currentLanguage = value; }
            get { return currentLanguage; }
        }
        #endregion

        #region Method

        private static ICommunication createNewCommunication()
        {
            // The replacement is built from GlobalVariable.ServoType, not from the servoType
            // field.
            return createNewCommunication(String.Format("{0}", GlobalVariable.ServoType));
        }
        private static ICommunication createNewCommunication(string servoType)
        {
            return CommunicationManager.CreateNewCommunication(servoType, dataType);
        }
        /// <summary>
        /// Swaps two equal-length blocks of an array in place; for "ABCDEFGH" with srcIndex 0,
        /// dstIndex 4 and length 4 it yields "EFGHABCD". A null array, a negative argument or a
        /// block that runs past the end makes it return without change.
        /// </summary>
        private static void swapArrayItems(Array array, int srcIndex, int dstIndex, int length)
        {
            if (array == null || length < 0 || srcIndex < 0 || dstIndex < 0) return;
            if (srcIndex + length > array.Length || dstIndex + length > array.Length || length > array.Length) return;
            try
            {
                // The temporary array takes its element type from the element at srcIndex, so for
                // a byte[] it is a byte array.
                Array tempArray = Array.CreateInstance(array.GetValue(srcIndex).GetType(), length);
                Array.Copy(array, srcIndex, tempArray, 0, length);
                Array.Copy(array, dstIndex, array, srcIndex, length);
                Array.Copy(tempArray, 0, array, dstIndex, length);
            }
            catch (Exception ex)
            {
                // Any exception from the copy is swallowed, so callers cannot tell whether the
                // swap happened.
                ex.ToString();
            }
        }
        #endregion

        #region Send to DSP
        public static bool PCtoDSP(int group, int command, ref byte[] write_data, int offset, int count, ref string errMsg)
        {
            bool ret;
            errMsg = string.Empty;
            // Like the single-transport variants, this overload rebuilds the handler when it is
            // null or when ServoType has changed.
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();
            // The device is checked before the Modbus mode; ModbusMode matters only on RS232.
            if (GlobalVariable.CurrentCommunicationDevice == Device.RS232)
            {
                if (GlobalVariable.CurrentModbusMode == ModbusMode.ASCII)
                    ret = communication.ASCII_PCtoDSP(group, command, ref write_data, offset, count, out errMsg);
                else
                    ret = communication.RTU_PCtoDSP(group, command, ref write_data, offset, count, out errMsg);
            }
            else
            {
                ret = communication.USB_PCToDSP(group, command, ref write_data, offset, count, out errMsg);
            }
            return (ret);
        }

        /// <summary>
        /// Send data to DSP.
        /// </summary>
        public static bool PCtoDSP(int group, int command, ref byte[] write_data, int offset, int count, ref string errMsg, bool isAdapterEnabled)
        {
            // With the adapter off, a new "SDA" handler is built for this call and then dropped,
            // so the cached handler and servoType stay as they were.
            if (isAdapterEnabled) return PCtoDSP(group, command, ref write_data, offset, count, ref errMsg);
            bool ret;
            ICommunication apiOnlyComm = CommunicationManager.CreateNewCommunication("SDA", dataType);
            if (GlobalVariable.CurrentCommunicationDevice == Device.RS232)
            {
                if (GlobalVariable.CurrentModbusMode == ModbusMode.ASCII)
                    ret = apiOnlyComm.ASCII_PCtoDSP(group, command, ref write_data, offset, count, out errMsg);
                else
                    ret = apiOnlyComm.RTU_PCtoDSP(group, command, ref write_data, offset, count, out errMsg);
            }
            else
            {
                ret = apiOnlyComm.USB_PCToDSP(group, command, ref write_data, offset, count, out errMsg);
            }
            return (ret);
        }

        /// <summary>
        /// Sends over ASCII Modbus whatever the current device or mode setting is; RTU_PCtoDSP and
        /// USB_PCToDSP do the same for their transports.
        /// </summary>
        public static bool ASCII_PCtoDSP(int group, int command, ref byte[] write_data, int offset, int count, out string errMsg)
        {
            errMsg = string.Empty;
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();
            return communication.ASCII_PCtoDSP(group, command, ref write_data, offset, count, out errMsg);
        }

        public static bool RTU_PCtoDSP(int group, int command, ref byte[] write_data, int offset, int count, out string errMsg)
        {
            errMsg = string.Empty;
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();
            return communication.RTU_PCtoDSP(group, command, ref write_data, offset, count, out errMsg);
        }

        public static bool USB_PCToDSP(int group, int command, ref byte[] write_data, int offset, int count, out string errMsg)
        {
            errMsg = string.Empty;
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();
            return communication.USB_PCToDSP(group, command, ref write_data, offset, count, out errMsg);
        }
        #endregion
        #region Write parameter to DSP
        public static bool WriteParameter(int grp, int num, int word, string val, bool isHex, bool isAdapterOn, out string errMsg)
        {
            errMsg = string.Empty;
            // Decimal text goes through int.Parse, so non-numeric input throws instead of
            // returning false.
            if (isHex == false)
            {
                if (word == 1)
                {
                    val = int.Parse(val).ToString("X4");
                    // The 4-digit Substring keeps only the low word: -1 formats as "FFFFFFFF" and
                    // is sent as "FFFF", while 100 becomes "0064".
                    val = val.Substring(val.Length - 4, 4);
                }

                if (word == 2)
                {
                    // A two-word value takes eight hex digits, for example 100000 becomes
                    // "000186A0".
                    val = int.Parse(val).ToString("X8");
                }
            }
            else
            {
                if (word == 1)
                {
                    // PadLeft only lengthens; hex text longer than 4 or 8 digits is sent
                    // unchanged.
                    val = val.PadLeft(4, '0');
                }
                if (word == 2)
                {
                    val = val.PadLeft(8, '0');
                }
            }

            byte[] buf = new byte[val.Length];
            int buf_len;
            for (int i = 0; i < val.Length; i++)
            {
                buf[i] = (byte)val[i];
            }
            // The count sent is 4 characters per word, taken from the start of buf.
            buf_len = 4 * word;
            if (word == 2)
            {
                int count = (buf_len / word);
                // The two 4-byte halves are swapped so the low word goes first: "000186A0" becomes
                // "86A00001".
                swapArrayItems(buf, 0, count, count);
                Array.Resize(ref buf, buf_len + 6);
                // Copying from the top down moves bytes 0 to 7 up to 6 to 13 without overwriting
                // bytes 6 and 7 before they are read.
                for (int i = 13; i > 5; i--)
                {
                    buf[i] = buf[i - 6];
                }
                // The six freed bytes get the prefix "000204", so the buffer holds 14 bytes while
                // the count passed on stays buf_len, which is 8.
                buf[0] = (byte)('0');
                buf[1] = (byte)('0');
                buf[2] = (byte)('0');
                buf[3] = (byte)('2');
                buf[4] = (byte)('0');
                buf[5] = (byte)('4');
            }
            if (PCtoDSP(grp, num, ref buf, 0, buf_len, ref errMsg, isAdapterOn))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Receive form DSP
        /// <summary>
        /// Rebuilds the handler if needed, sets the thread culture, then reads through the
        /// transport picked by the current device and Modbus mode.
        /// </summary>
        public static bool DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, ref string errMsg)
        {
            errMsg = string.Empty;
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();

            // Both culture settings stay changed on the calling thread after this method returns.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CurrentLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentLanguage);

            if (GlobalVariable.CurrentCommunicationDevice == Device.RS232)
            {
                if (GlobalVariable.CurrentModbusMode == ModbusMode.ASCII)
                    return communication.ASCII_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
                else
                    return communication.RTU_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
            }
            else
            {
                return communication.USB_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
            }
        }

        /// <summary>
        /// Receive from DSP.
        /// </summary>
        public static bool DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, ref string errMsg, bool isAdapterEnabled)
        {
            if (isAdapterEnabled) return DSPtoPC(group, command, ref saveBuf, offset, count, ref errMsg);
            errMsg = string.Empty;
            ICommunication apiOnlyComm = CommunicationManager.CreateNewCommunication("SDA", dataType);
            // Data type is set on the handler again after the factory has already been given it.
            apiOnlyComm.DataType = dataType;

            Thread.CurrentThread.CurrentCulture = new CultureInfo(CurrentLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentLanguage);

            if (GlobalVariable.CurrentCommunicationDevice == Device.RS232)
            {
                if (GlobalVariable.CurrentModbusMode == ModbusMode.ASCII)
                    return apiOnlyComm.ASCII_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
                else
                    return apiOnlyComm.RTU_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
            }
            else
            {
                return apiOnlyComm.USB_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
            }
        }

        /// <summary>
        /// Reads over ASCII Modbus whatever the current device or mode setting is; the RTU and USB
        /// variants below do the same for their transports.
        /// </summary>
        public static bool ASCII_DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, out string errMsg)
        {
            errMsg = string.Empty;
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();
            return communication.ASCII_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
        }

        public static bool RTU_DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, out string errMsg)
        {
            errMsg = string.Empty;
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();
            return communication.RTU_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
        }

        public static bool USB_DSPtoPC(int group, int command, ref byte[] saveBuf, int offset, int count, out string errMsg)
        {
            errMsg = string.Empty;
            if (communication == null || servoType != communication.ServoType) communication = createNewCommunication();
            return communication.USB_DSPtoPC(group, command, ref saveBuf, offset, count, out errMsg);
        }
        #endregion
        #region Read parameter from DSP
        public static string ReadParameter(string parName, int word, int length, bool isHex, bool isAdapterOn, out string errMsg)
        {
            // The name is turned into an address, and that address into the group and number that
            // the numeric overload reads.
            string parAddr = CommunicationUtility.GetParAddress(parName);
            int parGrp = CommunicationUtility.GetParGroup(parAddr);
            int parNum = CommunicationUtility.GetParNum(parAddr);
            return ReadParameter(parGrp, parNum, word, length, isHex, isAdapterOn, out errMsg);
        }
        public static string ReadParameter(int grp, int num, int word, int length, bool isHex, bool isAdapterOn, out string errMsg)
        {
            errMsg = string.Empty;
            // The reply length is fixed by the caller; the whole buffer becomes the returned
            // string.
            byte[] buf = new byte[length];
            if (DSPtoPC(grp, num, ref buf, 0, buf.Length, ref errMsg, isAdapterOn))
            {
                int wordLength, offset, i;
                if (word == 2)
                {
                    wordLength = 4;
                    int datLength = wordLength * word;
                    offset = 0;
                    // The index steps by 4 but the offset by 8, so each 8-byte record is swapped
                    // once and the later passes go past the end and do nothing: for length 16
                    // swaps run at offsets 0 and 8, then 16 and 24 are ignored.
                    for (i = 0; i < length; i += wordLength)
                    {
                        swapArrayItems(buf, offset, offset + wordLength, wordLength);
                        offset += datLength;
                    }
                }
                // On success the bytes are read back as ASCII text; on a failed read the method
                // returns null and errMsg holds the handler's message.
                return Encoding.ASCII.GetString(buf);
            }
            return null;
        }
        #endregion
        #region Transaction
        public static bool Transaction(byte[] request, ref byte[] response, out string errMsg)
        {
            errMsg = string.Empty;
            // Unlike the other calls, this one also rebuilds when the stored type no longer
            // matches GlobalVariable.ServoType.
            if (communication == null ||
                servoType != communication.ServoType ||
                servoType != GlobalVariable.ServoType.ToString())
            {
                communication = createNewCommunication();
                // Copying the new handler's type into servoType makes the checks pass on the next
                // call, so the handler is not rebuilt every time.
                if (communication != null) servoType = communication.ServoType;
            }
            return communication.Transaction(request, ref response, out errMsg);
        }
        #endregion
    }
}
