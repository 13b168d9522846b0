/*
 * Drives a USB-attached servo driver through a native library, sending framed ASCII request
 * packets and reading back length-prefixed replies. Open enumerates the connected devices, sends
 * each one a fixed station query, and keeps the handle of the first device whose answer matches
 * Station. It also keeps that device's serial text so later waits can check that the device is
 * still attached. Every exchange goes through the private Transaction: a write header, data chunks
 * and a read request, then polling the receive queue for the reply header and body. Communication
 * errors close the handle and set ForcedClose, while timeout and power-off exceptions pass to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;

namespace GalvoNor
{
    class SI_USB : IUsbDriver, IDisposable
    {
        #region 정의 AA
        /// <summary>
        /// Native call results are compared with SI_SUCCESS; SI_RX_QUEUE_NOT_READY and
        /// SI_WRITE_ERROR are also matched against the first byte of a reply header.
        /// </summary>
        private const int SI_SUCCESS            = 0x00;
        private const int SI_DEVICE_NOT_FOUND   = 0xff;
        private const int SI_INVALID_HANDLE     = 0x01;
        private const int SI_READ_ERROR         = 0x02;
        private const int SI_RX_QUEUE_NOT_READY = 0x03;
        private const int SI_WRITE_ERROR        = 0x04;
        private const int SI_RESET_ERROR        = 0x05;
        private const int SI_INVALID_PARAMETER  = 0x06;
        private const int SI_INVALID_REQUEST_LENGTH     = 0x07;
        private const int SI_DEVICE_IO_FAILED           = 0x08;
        private const int SI_INVALID_BAUDRATE           = 0x09;
        private const int SI_FUNCTION_NOT_SUPPORTED     = 0x0a;
        private const int SI_GLOBAL_DATA_ERROR          = 0x0b;
        private const int SI_SYSTEM_ERROR_CODE          = 0x0c;
        private const int SI_READ_TIMED_OUT             = 0x0d;
        private const int SI_WRITE_TIMED_OUT            = 0x0e;
        private const int SI_IO_PENDING                 = 0x0f;

        /// <summary>
        /// First byte of the 3-byte control frames: FT_WRITE_MSG announces outgoing data and
        /// FT_READ_MSG requests the reply.
        /// </summary>
        private const byte FT_READ_MSG = 0x00;
        private const byte FT_WRITE_MSG = 0x01;

        /// <summary>
        /// Outgoing data is sent in chunks of at most this many bytes.
        /// </summary>
        private const int MAX_PACKET_SIZE_WRITE = 512;
        private const int MAX_PACKET_SIZE_READ  = 4096;

        private const UInt32 INFINITE = 0xffffffff;

        private const int SI_RETURN_SERIAL_NUMBER = 0x00;

        /// <summary>
        /// Framing bytes of the ASCII packets: ':' starts a packet and CR LF ends it.
        /// </summary>
        private const byte STX  = (byte)':';
        private const byte LF   = (byte)'\n';
        private const byte CR   = (byte)'\r';
        #endregion

        #region DLL Import AA
        [DllImport("SDASiUsbApi.dll")]
        private static extern int GetUsbDevicesNum(out int nDevices);
        [DllImport("SDASiUsbApi.dll")]
        private static extern int GetDeviceSerialNumber(int devID, byte[] buf);

        [DllImport("SDASiUsbApi.dll")]
        private static extern int OpenUsbDevice(int devID, out IntPtr handle);

        [DllImport("SDASiUsbApi.dll")]
        private static extern int UsbDeviceWrite(IntPtr handle, byte[] buffer, int dwSize, out int dwBytesWritten, UInt32 dwTimeout);
        [DllImport("SDASiUsbApi.dll")]
        private static extern int UsbDeviceRead(IntPtr handle, byte[] buffer, int dwSize, out int dwBytesRead, UInt32 dwTimeout);

        [DllImport("SDASiUsbApi.dll")]
        private static extern int CloseUsbDevice(IntPtr handle);

        [DllImport("SDASiUsbApi.dll")]
        private static extern int CheckRXQueue(IntPtr handle, out int numBytesInQueue, out int queueStatus);
        #endregion

        /// <summary>
        /// Native device handle; IntPtr.Zero means closed, and every open/closed check reads this
        /// field.
        /// </summary>
        private IntPtr hUsb = IntPtr.Zero;
        /// <summary>
        /// Station number the device must report during Open; it must be set to zero or more before
        /// opening.
        /// </summary>
        private int station  = -1;
        /// <summary>
        /// Serial text of the open device, decoded from the full 9-byte buffer and compared against
        /// enumeration results to tell whether the device is still attached.
        /// </summary>
        private string serialNumber = "";
        private ReaderWriterLock rwLock = new ReaderWriterLock();

        public int Station
        {
            get { return station; }
            set { station = value; }
        }
        public bool IsOpen
        {
            get { rwLock.AcquireWriterLock(-1); bool tempIsOpen = (hUsb != IntPtr.Zero); rwLock.ReleaseWriterLock(); return tempIsOpen; }
        }

        public bool IsAvailable
        {
            get { return hUsb != IntPtr.Zero ? true : false; }
        }

        /// <summary>
        /// Set when Transaction closes the handle after a communication error; cleared by a
        /// successful Open.
        /// </summary>
        private bool forcedClose = false;
        public bool ForcedClose
        {
            get { return forcedClose; }
        }

        public Type DataType
        {
            get { return typeof(Int16); }
            set {}
        }
        public void Open()
        {
            if (station < 0)
            {
                throw new ApplicationException(GlobalVariable.MessageString[62]);
            }
            if (IsOpen)
            {
                throw new ApplicationException(GlobalVariable.MessageString[63]);
            }

            int nDevices;
            byte[] serialBuf = new byte[9];
            // Repeats the enumeration until a matching device is open. A break out of the device
            // loop below leaves hUsb zero and starts the enumeration again, while running out of
            // devices without a match throws.
            while (true)
            {
                #region Find All USB Devices
                // Find the number of Si ParameterlessUsbDriver devices connected
                if (GetUsbDevicesNum(out nDevices) != SI_SUCCESS || nDevices == 0)
                    throw new ApplicationException(GlobalVariable.MessageString[64]);
                #endregion

                #region Find Suitable USB Device
                string sn; // device serial string
                IntPtr h;
                byte[] writeBuf, readBuf;

                for (int i = 0; i < nDevices; i++)
                {
                    // Get the serial string                    
                    if (GetDeviceSerialNumber(i, serialBuf) != SI_SUCCESS)
                        break;
                    // The serial text keeps all 9 bytes of the shared buffer; later comparisons
                    // decode the same way, so the strings match byte for byte.
                    sn = System.Text.Encoding.ASCII.GetString(serialBuf);                    

                     // Attempt to open the device
                    if (OpenUsbDevice(i, out h) != SI_SUCCESS)
                        break;

                    // Builds the fixed station query and a 15-byte reply buffer; the same pair is
                    // reused for every device.
                    BuildAskStationWriteReadPacket(out writeBuf, out readBuf);                    
                        try
                        {
                            int driverStation;
                            // while format err, re-transaction
                            while (true)
                            {
                                try
                                {
                                    Transaction(h, sn, writeBuf, readBuf, true);
                                    if (ValidateAskStationReadPacket(writeBuf, readBuf, out driverStation))
                                    {
                                        // A matching station keeps this handle; otherwise the
                                        // handle is closed and the next device is tried.
                                        if (driverStation == station)
                                        {
                                            hUsb = h;
                                            serialNumber = sn;
                                            forcedClose = false;
                                            break;
                                        }
                                        else
                                        {
                                            CloseUsbDevice(h);
                                        }
                                        break;
                                    }
                                }
                                catch (TimeoutException e)
                                {
                                    e.ToString();
                                }
                            }

                            if (hUsb != IntPtr.Zero) break;
                            // No match on the last device ends Open with an error.
                            if (i == nDevices - 1)
                                throw new ApplicationException(GlobalVariable.MessageString[66]);
                        }
                        catch (InvalidOperationException)
                        {
                            // Communication errors close this handle and break out of the device
                            // loop, so the enumeration restarts from the first device.
                            CloseUsbDevice(h);
                            break;
                        }
                        catch (System.IO.IOException)
                        {
                            CloseUsbDevice(h);
                            break;
                        }
                        catch (PowerOffException)
                        {
                            // A power-off report moves on to the next device, or fails Open when
                            // this was the last one.
                            CloseUsbDevice(h);
                            if (i == nDevices - 1)
                                throw new ApplicationException(GlobalVariable.MessageString[66]);
                        }                    
                }
                #endregion
                if (hUsb != IntPtr.Zero) break;
            }
        }

        public void Close()
        {
            // The handle is closed and cleared under the lock; ForcedClose is left unchanged.
            rwLock.AcquireReaderLock(-1);
            if (hUsb != IntPtr.Zero)
            {
                CloseUsbDevice(hUsb);
                hUsb = IntPtr.Zero;
                serialNumber = "";
            }
            rwLock.ReleaseReaderLock();
        }

        public bool Transaction(byte[] writeData, byte[] readData, bool autoReTransaction)
        {
            // Returns false without contacting the device while closed.
            if (!IsOpen) return false;
            try
            {
                return Transaction(hUsb, serialNumber, writeData, readData, autoReTransaction);
            }
            catch (InvalidOperationException e)
            {
                // Communication errors close the device and set ForcedClose before rethrowing;
                // timeout and power-off exceptions reach the caller with the handle still open.
                Close();
                forcedClose = true;
                throw e;
            }
            catch (System.IO.IOException e)
            {
                Close();
                forcedClose = true;
                throw e;
            }
        }

        /// <summary>
        /// Returns true when closed or when enumeration fails, false once a device with the stored
        /// serial text is found, and true when the last device checked does not match. With zero
        /// devices or a failed serial read, the enumeration repeats.
        /// </summary>
        public bool IsUSBDeviceRemoved()
        {
            if (IsOpen)
            {
                int nDevices;
                byte[] serialBuf = new byte[9];
                while (true)
                {                    
                    // Find the number of Si ParameterlessUsbDriver devices connected
                    if (GetUsbDevicesNum(out nDevices) != SI_SUCCESS)
                        return true;

                    for (int i = 0; i < nDevices; i++)
                    {
                        if (GetDeviceSerialNumber(i, serialBuf) != SI_SUCCESS)
                        {
                            break;
                        }
                        else
                        {
                            if (System.Text.Encoding.ASCII.GetString(serialBuf) == serialNumber)
                                return false;
                        }

                        if (i == nDevices - 1)
                            return true;
                    }
                }                
            }
            return true;
        }

        public void ForceAvailable(bool isAvailable)
        { }

        /// <summary>
        /// Polls the receive queue without pausing until it holds at least nBytes. Between polls it
        /// re-enumerates devices and throws InvalidOperationException if enumeration fails or the
        /// last enumerated device does not carry the given serial text.
        /// </summary>
        private void CheckReceiveQueue(IntPtr handle, string driverSerialNumber, int nBytes)
        {
            int numBytesInQueue;
            int queueStatus;

            int nDevices;
            byte[] serialBuf = new byte[9];
            while (true)
            {
                if (CheckRXQueue(handle, out numBytesInQueue, out queueStatus) != SI_SUCCESS)
                    throw new System.InvalidOperationException(GlobalVariable.MessageString[67]);
                // Enough bytes are queued for the caller's read.
                if (numBytesInQueue >= nBytes)
                    break;

                bool isOK = false;
                while (!isOK)
                {
                    if (GetUsbDevicesNum(out nDevices) != SI_SUCCESS)
                        throw new System.InvalidOperationException(GlobalVariable.MessageString[67]);

                    for (int i = 0; i < nDevices; i++)
                    {
                        if (GetDeviceSerialNumber(i, serialBuf) != SI_SUCCESS)
                        {
                            break;
                        }
                        else
                        {
                            if (System.Text.Encoding.ASCII.GetString(serialBuf) == driverSerialNumber)
                            {
                                isOK = true;
                                break;
                            }
                        }

                        if (i == nDevices - 1)
                            throw new System.InvalidOperationException(GlobalVariable.MessageString[67]);
                    }
                }
            }
        }

        /// <summary>
        /// Performs one full exchange: a 3-byte header [FT_WRITE_MSG, length low, length high], the
        /// data in chunks, a 3-byte read request, then the reply header and body. A reply whose
        /// length differs from readData is still read but not copied; with autoReTransaction the
        /// whole exchange repeats until the lengths match.
        /// </summary>
        bool Transaction(IntPtr handle, string driverSerialNumber,
                                byte[] writeData, byte[] readData, bool autoReTransaction)
        {
            int len;

            byte[] buf = new byte[3];
            
            int nWritten, nRead;
            byte[] pWriteBuf;

            int nDataPackets, packetSize, dataIndex;
            bool formatErr;
            while (true)
            {
                // Find the number of bytes in the data buffer
                len = writeData.Length;

                #region Send Major Frame & Buffer
                buf[0] = FT_WRITE_MSG;
                // The length is sent as 16 bits little-endian, so writeData must be shorter than
                // 65536 bytes; 1300 bytes become 0x14, 0x05.
                buf[1] = (byte)(len & 0xff);
                buf[2] = (byte)((len & 0xff00) >> 8);
                if (UsbDeviceWrite(handle, buf, buf.Length, out nWritten, INFINITE) != SI_SUCCESS)
                    throw new System.IO.IOException(GlobalVariable.MessageString[65]);

                // Ceiling division: 1300 bytes give 3 packets of 512, 512 and 276 bytes.
                nDataPackets = (len / MAX_PACKET_SIZE_WRITE) + ((len % MAX_PACKET_SIZE_WRITE) > 0 ? 1 : 0);
                dataIndex = 0;

                pWriteBuf = new byte[MAX_PACKET_SIZE_WRITE];
                for (int i = 0; i < nDataPackets; i++)
                {
                    packetSize = (len - dataIndex);
                    if (packetSize > MAX_PACKET_SIZE_WRITE)
                        packetSize = MAX_PACKET_SIZE_WRITE;

                    Array.Copy(writeData, dataIndex, pWriteBuf, 0, packetSize);
                    if (UsbDeviceWrite(handle, pWriteBuf, packetSize, out nWritten, INFINITE) != SI_SUCCESS)
                        throw new System.IO.IOException(GlobalVariable.MessageString[65]);
                    dataIndex += packetSize;
                }
                #endregion

                #region Send Minor Frame
                buf[0] = FT_READ_MSG;

                // The read request carries 0xFF 0xFF in place of a length.
                buf[1] = 0xff;
                buf[2] = 0xff;
                if (UsbDeviceWrite(handle, buf, buf.Length, out nWritten, INFINITE) != SI_SUCCESS)
                    throw new System.IO.IOException(GlobalVariable.MessageString[65]);
                #endregion

                #region Check Rx Queue
                // Waits for the 3-byte reply header before reading it.
                CheckReceiveQueue(handle, driverSerialNumber, buf.Length);

                UsbDeviceRead(handle, buf, buf.Length, out nRead, INFINITE);
                // The header's first byte is a status: queue-not-ready becomes a TimeoutException
                // and write error becomes a PowerOffException.
                if (buf[0] == SI_RX_QUEUE_NOT_READY)
                    throw new TimeoutException(GlobalVariable.MessageString[68]);
                if (buf[0] == SI_WRITE_ERROR)
                    throw new PowerOffException(GlobalVariable.MessageString[71]);

                // Body length is little-endian in header bytes 1 and 2.
                len = buf[1] | (buf[2] << 8);

                formatErr = false;
                if (readData.Length != len)
                {
                    // 오류가 있으면 무시하고 진행한다.
                    formatErr = true;
                }

                // The body is always read in full, even on a size mismatch, so its bytes do not
                // stay queued for the next exchange.
                byte[] srcReadData = new byte[len];
                CheckReceiveQueue(handle, driverSerialNumber, len);
                UsbDeviceRead(handle, srcReadData, len, out nRead, INFINITE);

                if (!formatErr)
                {
                    Array.Copy(srcReadData, 0, readData, 0, len);
                }
                #endregion

                if (!formatErr)
                    break;
                // Without auto retry a size mismatch ends the loop and reports failure.
                if (!autoReTransaction)
                    break;
            }

            return !formatErr;
        }

  
        #region Device<->Driver Parameterless Request Packets and it's Validation
        private void BuildAskStationWriteReadPacket(out byte[] writePacket, out byte[] readPacket)
        {
            // The request is 17 bytes. The 15-byte reply is STX, four echoed address characters,
            // two size characters, four data characters, two LRC characters and CR LF.
            writePacket = new byte[17];
            readPacket = new byte[15];

            writePacket[0] = STX;               //  Header               | 1Byte
            writePacket[1] = (byte)'0';         //  DeviceStation        | 1Byte  0 ~  199
            writePacket[2] = (byte)'0';         //  DeviceGroup          | 1Byte  0  or   1
            writePacket[3] = (byte)'0';         //  DeviceMainCommand    | 1Byte  0 ~    3
            writePacket[4] = (byte)'3';         //  DeviceSubCommand     | 1Byte  0 ~    F
            writePacket[5] = (byte)'0';         //  DataSize             | 1Byte
            writePacket[6] = (byte)'2';         //  DataSize             | 1Byte
            writePacket[7] = (byte)'3';         //  DataType             | 1Byte
            writePacket[8] = (byte)'1';         //  DataType             | 1Byte
            writePacket[9] = (byte)'0';         //  Data                 | 4Byte
            writePacket[10] = (byte)'0';        //  Data                 | 4Byte
            writePacket[11] = (byte)'0';        //  Data                 | 4Byte
            writePacket[12] = (byte)'1';        //  Data                 | 4Byte
            LRC(writePacket, 13);               // 1번부터 12번 인덱스까지 읽어 LRC를 계산하고 13, 14번 인덱스에 두자리로 저장함
            writePacket[15] = (byte)CR;         //  Tail                 | 1Byte
            writePacket[16] = (byte)LF;         //  Tail                 | 1Byte

        }


        /// <summary>
        /// 드라이버로 부터 받은 응답 패킷이 적합한지 검증하고 제대로된 응답이 온 경우
        /// true를 반환하며 응답 패킷에서 station(초기설정의 네트워크 번호) 으로 설정된 값을
        /// 추출하는 로직을 담당하는 메소드
        /// </summary>
        /// <param name="writePacket"></param>
        /// <param name="readPacket"></param>
        /// <param name="driverStation"></param>
        /// <returns></returns>
        private bool ValidateAskStationReadPacket(byte[] writePacket, byte[] readPacket, out int driverStation)
        {
            driverStation = -1;

            const int nData = 1;
            byte originalDcsLSB, originalDcsMSB; // DataCheckSum shall be LSB MSB
            byte dataSize;

            // The received checksum characters at indices 11 and 12 are saved first because LRC()
            // below overwrites those positions with the recomputed value; the later comparisons in
            // the condition then catch a mismatch.
            originalDcsLSB = readPacket[readPacket.Length - 4];
            originalDcsMSB = readPacket[readPacket.Length - 3];

            // Besides matching the checksum, the reply must start with STX, echo the request's
            // bytes 1–4, declare data size "02" and end with CR LF.
            if (!LRC(readPacket, readPacket.Length - 4) ||
                    !byte.TryParse(Encoding.ASCII.GetString(readPacket, 5, 2), System.Globalization.NumberStyles.HexNumber, null, out dataSize)  ||
                    readPacket[0] != STX ||
                    readPacket[1] != writePacket[1] ||
                    readPacket[2] != writePacket[2] ||
                    readPacket[3] != writePacket[3] ||
                    readPacket[4] != writePacket[4] ||
                    dataSize != (nData * 2) ||
                    readPacket[readPacket.Length - 4] != originalDcsLSB ||
                    readPacket[readPacket.Length - 3] != originalDcsMSB ||
                    readPacket[readPacket.Length - 2] != CR ||
                    readPacket[readPacket.Length - 1] != LF)
                    return false;



            // The four data characters are parsed as hex: "0010" gives station 16.
            if (int.TryParse(Encoding.ASCII.GetString(readPacket, 7, 4), System.Globalization.NumberStyles.HexNumber, null, out driverStation))
                return true;
            driverStation = -1;
            return false;                      
        }

        /// <summary>
        /// 통신프로토콜 설계의 문서내 LRC 규칙에 따라 LRC를 생성함
        /// </summary>
        /// <param name="packet"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private bool LRC(byte[] packet, int length)
        {
            byte dataLRC = 0;
            byte value;
            string lrcByteValue;

            // Sums the hex pairs from index 1 up to length, wrapping mod 256, then negates the sum
            // in two's complement. For the station query, the pairs 00 03 02 31 00 01 sum to 0x37,
            // which gives 0xC9, written as "C9".
            for (int dataByte = 1; dataByte < length; dataByte += 2)
            {
                // A non-hex pair returns false before anything is written, leaving the packet
                // unchanged.
                if (!byte.TryParse(Encoding.ASCII.GetString(packet, dataByte, 2), System.Globalization.NumberStyles.HexNumber, null, out value))
                    return false;
                dataLRC += value;
            }
            dataLRC = (byte)~dataLRC;
            dataLRC += 1;
            // Written as two uppercase hex characters at positions length and length+1.
            lrcByteValue = (dataLRC & 0xff).ToString("X2");
            packet[length] = (byte)lrcByteValue[0];
            packet[length+1] = (byte)lrcByteValue[1];
            return true;
        }
        #endregion

        #region Disposable Pattern Members
        //Implement IDisposable interface.
        public void Dispose()
        {
            // Same release as Close, but only the IsOpen check takes the lock.
            if (IsOpen)
            {
                CloseUsbDevice(hUsb);
                hUsb = IntPtr.Zero;
                serialNumber = "";
            }
        }
        #endregion

        #region PowerOffException Member
        /// <summary>
        /// Raised when a reply header reports SI_WRITE_ERROR; Open reacts by trying the next
        /// device.
        /// </summary>
        public class PowerOffException : System.ApplicationException
        {
            public PowerOffException(string exceptionMsg)
                : base(exceptionMsg)
            {
            }
        }
        #endregion
    }
}
