/*
 * Adapts a servo USB driver from TrcServoUsbDriverFactory to IUsbDriver. The constructor creates a
 * driver for the first enumerated device location and initializes it. Open and Close connect and
 * disconnect, mirroring the outcome into isOpen and isAvailable. Transaction sends one ASCII
 * Modbus frame, choosing a read or write frame call by its command code, and copies the reply into
 * the caller's buffer. When a reply comes back empty, it marks the shared USB object unavailable,
 * so the next Transaction rebuilds and reconnects the driver first. Dispose and the finalizer both
 * release the driver through TrcUsb_Disposed.
 */
using System.IO.USB;

using System;

namespace GalvoNor
{
    [Serializable]
    internal class TRC_USB : IUsbDriver, IDisposable
    {
        /// <summary>
        /// Null when no device location was found or after disposal. Every wrapper checks it and
        /// then returns false or 0 instead of throwing.
        /// </summary>
        private ITrcServoUsbDriver iTrcServoUsbDriver;

        private int station;
        private bool isOpen;
        private bool isForcedClose;
        /// <summary>
        /// False makes the next Transaction rebuild the driver before sending. Open, Close,
        /// ForceAvailable and that rebuild set it.
        /// </summary>
        private bool isAvailable;
        private bool isInitialized;
        /// <summary>
        /// True only while Transaction's send loop runs.
        /// </summary>
        private bool isRunning;

        #region NativeMethods
        internal bool TrcUsb_Initialize()
        {
            if (iTrcServoUsbDriver == null)
                return false;
            return iTrcServoUsbDriver.TrcUsb_Initialize();
        }

        internal bool TrcUsb_Connect()
        {
            if (iTrcServoUsbDriver == null)
                return false;
            return iTrcServoUsbDriver.TrcUsb_Connect();
        }

        internal bool TrcUsb_Disconnect()
        {
            if (iTrcServoUsbDriver == null)
                return false;
            return iTrcServoUsbDriver.TrcUsb_Disconnect();
        }

        /// <summary>
        /// The finally block hands the driver back to the factory and clears the field even if the
        /// driver's own dispose throws. A later call finds null and returns false, so Dispose
        /// followed by the finalizer destroys nothing twice.
        /// </summary>
        internal bool TrcUsb_Disposed()
        {
            if (iTrcServoUsbDriver == null)
                return false;
            try
            {
                return iTrcServoUsbDriver.TrcUsb_Disposed();
            }
            finally
            {
                TrcServoUsbDriverFactory.DestoryTrcServoUsbDriver(iTrcServoUsbDriver);
                iTrcServoUsbDriver = null;
            }
        }

        internal bool TrcUsb_ReadData(int address, out UInt64 data)
        {
            data = 0;
            if (iTrcServoUsbDriver == null)
                return false;
            return iTrcServoUsbDriver.TrcUsb_ReadData(address, out data);
        }

        internal bool TrcUsb_WriteData(int address, UInt64 data)
        {
            if (iTrcServoUsbDriver == null)
                return false;
            return iTrcServoUsbDriver.TrcUsb_WriteData(address, data);
        }

        internal bool TrcUsb_IsAvailable()
        {
            if (iTrcServoUsbDriver == null)
                return false;
            return iTrcServoUsbDriver.TrcUsb_IsAvailable();
        }

        /// <summary>
        /// Returns the number of response bytes received, or 0 when there is no driver.
        /// </summary>
        internal int TrcUsb_ReadFrame(byte[] requestData, byte[] responseData)
        {
            if (iTrcServoUsbDriver == null)
                return 0;
            return iTrcServoUsbDriver.TrcUsb_ReadFrame(requestData, responseData);
        }

        internal int TrcUsb_WriteFrame(byte[] requestData, byte[] responseData)
        {
            if (iTrcServoUsbDriver == null)
                return 0;
            return iTrcServoUsbDriver.TrcUsb_WriteFrame(requestData, responseData);
        }

        #endregion

        #region IUsbDriver 介面
        public int Station
        {
            get { return station; }
            set { station = value; }
        }

        /// <summary>
        /// The result equals isOpen in every case, since the IsRunning check is reached only when
        /// isOpen is already true.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (!isOpen)
                    return false;

                if (IsRunning)
                    return true;

                return isOpen;
            }
        }

        public bool ForcedClose
        {
            get { return isForcedClose; }
        }

        public bool IsAvailable
        {
            get { return isAvailable; }
            set { isAvailable = value; }
        }

        public bool IsRunning
        {
            get { return isRunning; }
        }

        /// <summary>
        /// Always reports Int16, and the setter discards its value.
        /// </summary>
        public Type DataType
        {
            get { return typeof(Int16); }
            set { }
        }
        #endregion
        #region private method

        /// <summary>
        /// Only the first location is used. Null is returned when none exist, which leaves every
        /// wrapper inert.
        /// </summary>
        private ITrcServoUsbDriver createNewTrcServoUsbDriver()
        {
            string[] locations = TrcServoUsbDriverFactory.EnumTrcServoUsbLocations();

            if (locations != null && locations.Length > 0)
            {
                return TrcServoUsbDriverFactory.CreateTrcServoUsbDriver(locations[0]);
            }

            return null;
        }

        #endregion

        public TRC_USB()
        {
            try
            {
                if (iTrcServoUsbDriver != null)
                {
                    TrcServoUsbDriverFactory.DestoryTrcServoUsbDriver(iTrcServoUsbDriver);
                }

                iTrcServoUsbDriver = createNewTrcServoUsbDriver();

                // Exceptions from the factory or from initialization are swallowed and leave
                // isInitialized false, so Open and Close then return without doing anything.
                isInitialized = TrcUsb_Initialize();
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        ~TRC_USB()
        {
            TrcUsb_Disposed();
        }

        #region IUsbDriver 成員
        public void Open()
        {
            if (!isInitialized)
                return;

            try
            {
                // If Connect throws, isOpen keeps its earlier value, and isAvailable copies it
                // below.
                isOpen = TrcUsb_Connect();
            }
            catch (Exception exc)
            {
                exc.ToString();
            }

            isAvailable = isOpen;
        }

        public void Close()
        {
            if (!isInitialized)
                return;
            try
            {
                // A successful disconnect returns true, which sets isOpen to false.
                isOpen = !TrcUsb_Disconnect();
            }
            catch (Exception exc)
            {
                exc.ToString();
            }

            isAvailable = isOpen;
        }

        public bool Transaction(byte[] writeData, byte[] readData, bool autoReTransaction)
        {
            if (!IsOpen || writeData == null)
                return false;

            // If no device location exists, the new driver is null, and the calls that follow
            // throw into the catch, leaving IsAvailable unchanged. This path does not touch isOpen
            // or isInitialized.
            if (!IsAvailable)
            {
                try
                {
                    if (iTrcServoUsbDriver != null)
                    {
                        TrcServoUsbDriverFactory.DestoryTrcServoUsbDriver(iTrcServoUsbDriver);
                    }

                    iTrcServoUsbDriver = createNewTrcServoUsbDriver();
                    iTrcServoUsbDriver.TrcUsb_Initialize();

                    iTrcServoUsbDriver.TrcUsb_Connect();

                    IsAvailable = iTrcServoUsbDriver.TrcUsb_IsAvailable();
                }
                catch (Exception exc)
                {
                    exc.ToString();
                }
            }

            try
            {
                // Command codes other than 03, 04, 06 and 10 send nothing, leaving result at 0,
                // which is handled as a failed exchange.
                string cmd = GlobalVariable.GetModbusCmdAscii(writeData);
                int result = 0;
                byte[] responseData = new byte[3328];
                isRunning = true;

                int length = writeData.Length;
                // Number of 512-byte blocks, rounded up. For example, a 600-byte frame gives 2.
                // Each read pass sends the whole writeData; a write is sent only once.
                int m = length / 512 + (length % 512 > 0 ? 1 : 0);

                for (int i = 0; i < m; i++)
                {
                    switch (cmd)
                    {
                        case "03":
                        case "04":
                            result = TrcUsb_ReadFrame(writeData, responseData);
                            break;
                        case "06":
                        case "10":
                            result = TrcUsb_WriteFrame(writeData, responseData);
                            i = m;
                            break;
                        default:
                            break;
                    }
                }

                isRunning = false;

                // readData must hold at least result bytes. Otherwise Array.Copy throws, the catch
                // returns false, and isRunning has already been cleared.
                Array.Copy(responseData, 0, readData, 0, result);

                // A zero-length reply marks the shared GlobalVariable.USB unavailable and
                // atomically clears ReadyCommunicationFlag.
                if (result == 0)
                {
                    GlobalVariable.USB.ForceAvailable(false);

                    System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);
                }

                return result > 0;
            }
            catch (Exception exc)
            {
                exc.ToString();
            }

            // Reached only after an exception, so isRunning is reset here as well.
            isRunning = false;
            return false;
        }

        /// <summary>
        /// Reports removal purely from the open state and does not query the device.
        /// </summary>
        public bool IsUSBDeviceRemoved()
        {
            try
            {
                return !IsOpen;
            }
            catch (Exception exc)
            {
                exc.ToString();
            }

            return false;
        }

        /// <summary>
        /// Passing false forces the next Transaction to rebuild and reconnect the driver before
        /// sending.
        /// </summary>
        public void ForceAvailable(bool isAvailable)
        {

            this.isAvailable = isAvailable;
        }

        #endregion

        #region IDisposable 成員

        /// <summary>
        /// The finalizer is not suppressed, so it still runs later, finds the driver already null
        /// and does nothing further.
        /// </summary>
        public void Dispose()
        {
            try
            {
                TrcUsb_Disposed();
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        #endregion
    }
}
