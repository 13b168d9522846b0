/*
 * Wraps an ITrcServoUsbDriver from TrcServoUsbDriverFactory, using the first enumerated device
 * location, behind the IUsbDriver interface. The constructor creates and initializes the driver,
 * and Open and Close act only when that initialization succeeded. Transaction sends the caller's
 * ASCII frame unchanged as a read or write frame chosen by function code and copies the received
 * bytes back. A zero-length result marks GlobalVariable.USB unavailable and clears
 * ReadyCommunicationFlag. While IsAvailable is false, the next Transaction destroys and rebuilds
 * the driver before sending.
 */
using System;
using UsbConnect_DD;
using System.IO.USB;

namespace GalvoNor
{
    /// <summary>
    /// Thunder TRC
    /// </summary>
    [Serializable()]
    internal class TRC_USB : IUsbDriver, IDisposable
    {   
        /// <summary>
        /// Owned by this object: created in the constructor or in Transaction, and destroyed
        /// through the factory by TrcUsb_Disposed.
        /// </summary>
        private ITrcServoUsbDriver iTrcServoUsbDriver = null;
        
        // USB的站號
        private int station = 0x01;

        // USB是否已開啟聯機
        private bool isOpen = false;

        // USB是否被強迫中斷
        private bool isForcedClose = false;

        // USB是否可以使用。
        private bool isAvailable = false;

        /// <summary>
        /// Set only in the constructor. When it is false, Open never sets isOpen, so IsOpen and
        /// every Transaction stay false for the object's lifetime.
        /// </summary>
        private bool isInitialized = false;

        /// <summary>
        /// True only while Transaction is sending frames.
        /// </summary>
        private bool isRunning = false;


        #region +Driver Internal Method(GOOD 1.82)

        /// <summary>
        /// 初始化ThunderServo USB裝置。
        /// </summary>
        /// <returns></returns>
        internal bool TrcUsb_Initialize()
        {
            // Each TrcUsb_* wrapper returns false, or 0 for frames, when no driver exists, such as
            // after TrcUsb_Disposed or when no device location was found.
            if (iTrcServoUsbDriver == null) return false;
            
            return iTrcServoUsbDriver.TrcUsb_Initialize();
        }

        /// <summary>
        /// 開啟與ThunderServo USB的連線。
        /// </summary>
        /// <returns></returns>
        internal bool TrcUsb_Connect()
        {
            if (iTrcServoUsbDriver == null) return false;

            return iTrcServoUsbDriver.TrcUsb_Connect();
        }

        /// <summary>
        /// 關閉與ThunderServo USB的連線。
        /// </summary>
        /// <returns></returns>
        internal bool TrcUsb_Disconnect()
        {
            if (iTrcServoUsbDriver == null) return false;

            return iTrcServoUsbDriver.TrcUsb_Disconnect();
        }
        
        /// <summary>
        /// 釋放所有通訊裝置。
        /// </summary>
        /// <returns></returns>
        internal bool TrcUsb_Disposed()
        {
            // The finally block destroys the driver through the factory even when TrcUsb_Disposed
            // throws. The field is cleared afterwards.
            if (iTrcServoUsbDriver == null) return false;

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

        /// <summary>
        /// 讀取ThunderServoU21 Register。
        /// </summary>
        /// <param name="address">讀取Register的Address。</param>
        /// <param name="data">Out傳回讀取Address的值。</param>
        /// <returns></returns>
        internal bool TrcUsb_ReadData(int address, out UInt64 data)
        {
            // Assigned before the null check so the out value is 0 on every path.
            data = 0;

            if (iTrcServoUsbDriver == null) return false;

            return iTrcServoUsbDriver.TrcUsb_ReadData(address, out data);
        }

        /// <summary>
        /// 寫入ThunderServoU21 Register。
        /// </summary>
        /// <param name="address">寫入Register的Address。</param>
        /// <param name="data">寫入Address的值。</param>
        /// <returns></returns>
        internal bool TrcUsb_WriteData(int address, UInt64 data)
        {
            if (iTrcServoUsbDriver == null) return false;

            return iTrcServoUsbDriver.TrcUsb_WriteData(address, data);
        }

        /// <summary>
        /// 回傳驅動程式是否已於聯機狀態可以執行讀取與寫入Register動作。
        /// </summary>
        /// <returns></returns>
        internal bool TrcUsb_IsAvailable()
        {
            if (iTrcServoUsbDriver == null) return false;

            return iTrcServoUsbDriver.TrcUsb_IsAvailable();
        }

        /// <summary>
        /// 讀取Frame封包。
        /// </summary>
        /// <param name="requestData">要求的Frame封包內容。</param>
        /// <param name="responseData">回應接收的Frame封包內容。</param>
        /// <returns>回傳實際接收的封包長度。</returns>
        internal int TrcUsb_ReadFrame(byte[] requestData, byte[] responseData)
        {
            // The returned length is the number of reply bytes; Transaction copies exactly that
            // many and treats 0 as failure.
            if (iTrcServoUsbDriver == null) return 0;

            return iTrcServoUsbDriver.TrcUsb_ReadFrame(requestData, responseData);
        }

        /// <summary>
        /// 寫入Frame封包。
        /// </summary>
        /// <param name="requestData">要求的Frame封包內容。</param>
        /// <param name="responseData">回應接收的Frame封包內容。</param>
        /// <returns>回傳實際接收的封包長度。</returns>
        internal int TrcUsb_WriteFrame(byte[] requestData, byte[] responseData)
        {
            if (iTrcServoUsbDriver == null) return 0;

            return iTrcServoUsbDriver.TrcUsb_WriteFrame(requestData, responseData);
        }

        #endregion


        #region +IUsbDriver(MUST 1.82)

        /// <summary>
        /// USB站號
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
            get {
                // The result always equals isOpen; the isRunning branch is reached only when
                // isOpen is already true.
                if (isOpen == false) return false;
                if (isRunning) return true;

                return isOpen;
            }
        }

        /// <summary>
        /// USB是否已經被強迫中斷聯機
        /// </summary>
        public bool ForcedClose
        {
            get { return isForcedClose; }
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
                return isAvailable;
            }
            set
            {
                isAvailable = value;
            }
        }
        
        public bool IsRunning
        {
            get { return isRunning; }
        }

        /// <summary>
        /// 要做通訊所有的資料型態，如果每次都要例外的變化，易容易錯。
        /// </summary>
        public Type DataType
        {
            // The width is fixed at Int16, and assignments are ignored.
            get { return typeof(Int16); }
            set { }
        }
        
        /// <summary>
        /// 開啟USB裝置
        /// </summary>
        public void Open()
        {
            // isOpen keeps its previous value if Connect throws, and isAvailable is then copied
            // from it either way.
            if (isInitialized == false) return;

            try
            {
                isOpen = TrcUsb_Connect();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            isAvailable = isOpen;
        }

        /// <summary>
        /// 關閉USB裝置
        /// </summary>
        public void Close()
        {
            if (isInitialized == false) return;

            try
            {
                // A successful disconnect gives isOpen false, and a failed one leaves it true.
                isOpen = !TrcUsb_Disconnect();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            isAvailable = isOpen;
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
            // Needs IsOpen and a non-null request. The function code picks ReadFrame for "03" and
            // "04" or WriteFrame for "06" and "10". It returns true only when some bytes came
            // back, and every exception returns false with isRunning cleared.
            if (IsOpen == false) return false;
            if (writeData == null) return false;

            if (IsAvailable == false)
            {
                // The rebuild uses the first device location. If none exists,
                // createNewTrcServoUsbDriver returns null, the Initialize call throws into the
                // catch, and the frames below then return 0.
                try
                {
                    if (iTrcServoUsbDriver != null)
                        TrcServoUsbDriverFactory.DestoryTrcServoUsbDriver(iTrcServoUsbDriver);

                    iTrcServoUsbDriver = createNewTrcServoUsbDriver();
                    iTrcServoUsbDriver.TrcUsb_Initialize();
                    iTrcServoUsbDriver.TrcUsb_Connect();
                    IsAvailable = iTrcServoUsbDriver.TrcUsb_IsAvailable();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }

            try
            {
                string strIndex = GlobalVariable.GetModbusCmdAscii(writeData);

                int result = 0;
                // Receive buffer of 512 × 6 + 256 = 3328 bytes, shared by all passes.
                byte[] data = new byte[512 * 6 + 256];

                isRunning = true;
                
                #region 將所有命令一次做完

                int cnt = writeData.Length;

                // One pass per started 512 bytes of request. Example: a 600-byte frame gives 2
                // passes. Each read pass sends the whole writeData, a write is sent only once, and
                // result holds only the length from the last pass.
                int totalCount = (int)Math.Ceiling(((double)cnt) / 512.0);

                for (int index = 0; index < totalCount; index++)
                {
                    switch (strIndex)
                    {
                        case "03":
                        case "04":
                            result = TrcUsb_ReadFrame(writeData, data);
                            break;
                        case "06":
                        case "10":
                            result = TrcUsb_WriteFrame(writeData, data);
                            // Setting index to totalCount ends the loop after one write.
                            index = totalCount;
                            break;
                        default:
                            // Any other function code sends nothing, so result stays 0 and the
                            // failure path below runs.
                            continue;
                    }
                }

                isRunning = false;

                // readData needs at least result bytes; a shorter array throws into the catch and
                // returns false.
                Array.Copy(data, 0, readData, 0, result);

                #endregion

                if (result == 0)
                {
                    // A zero result marks the shared USB object unavailable, so its next
                    // Transaction rebuilds the driver, and clears ReadyCommunicationFlag.
                    GlobalVariable.USB.ForceAvailable(false);
                    System.Threading.Interlocked.Exchange(ref GlobalVariable.ReadyCommunicationFlag, 0);
                }

                return (result > 0);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            // Reached only after an exception; it clears the running flag that the normal path
            // resets at the end of the loop.
            isRunning = false;

            return false;
        }

        /// <summary>
        /// USB是否已經被移除
        /// </summary>
        /// <returns></returns>
        public bool IsUSBDeviceRemoved()
        {
            try
            {
                // Removal is reported as the absence of an open connection; the catch path reports
                // not removed.
                return IsOpen == false;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return false;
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
            // TrcUsb_Disposed nulls the driver, so a second Dispose or the finalizer afterwards
            // returns at its null check.
            try
            {
                TrcUsb_Disposed();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion


        #region -Private Method

        /// <summary>
        /// 建構ThunderServoU21的driver。
        /// </summary>
        /// <returns></returns>
        private ITrcServoUsbDriver createNewTrcServoUsbDriver()
        {
            // With several devices the first enumerated location is used; with none, the result is
            // null.
            string[] locations = TrcServoUsbDriverFactory.EnumTrcServoUsbLocations();

            if (locations != null && locations.Length > 0)
            {
                return TrcServoUsbDriverFactory.CreateTrcServoUsbDriver(locations[0]);
            }

            return null;
        }

        #endregion


        #region +Constructor

        /// <summary>
        /// 預設的建構式。
        /// </summary>
        public TRC_USB()
        {
            // If no device is found the driver is null, TrcUsb_Initialize returns false, and
            // isInitialized stays false.
            try
            {
                // 如果連線是重新建構連線 先釋放之前的連線資源。
                if (iTrcServoUsbDriver != null) TrcServoUsbDriverFactory.DestoryTrcServoUsbDriver(iTrcServoUsbDriver);

                // 建立ThunderServoU21 driver。
                iTrcServoUsbDriver = createNewTrcServoUsbDriver();

                isInitialized = TrcUsb_Initialize();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// 預設的解構式。
        /// </summary>
        ~TRC_USB()
        {
            // Releases the driver through the factory if Dispose has not already cleared it.
            TrcUsb_Disposed();
        }

        #endregion

    }
}
