/*
 * Reads and writes 8-character values on a device through the GalvoNor USB communication layer,
 * addressing each value by a 4-hex-digit string. connectBRAMEVIA creates and opens the USB driver
 * held in GalvoNor.GlobalVariable, and the read and write methods use that shared global state
 * after checking the online state of a fresh ECamIntegration. The MakeAddress helpers build
 * address strings in the form those methods parse. Values travel with their two 4-character halves
 * swapped in both directions.
 */
using System;
using System.Text;
using GalvoNor;
using System.IO.Ports;

namespace BELRIVIO
{
    /// <summary>
    /// [기능 요약] BRAMEVIA-Config, MotionWorks 와 SDH기기 간의 통신담당하는 클래스
    /// 
    /// [상세 설명]
    /// 전역 변수의 Communication(통신)프로그램을 통해 Read와 Write를 한다.
    /// </summary>
    public class communication
    {
        
        /// <summary>
        /// Static, so shared by all instances; connectBRAMEVIA, the full read and the write each
        /// replace it with a new object before using it.
        /// </summary>
        public static E_Cam_Integration ECamIntegration; 
      

        public void connectBRAMEVIA()
        {
            ECamIntegration = new E_Cam_Integration();

             GalvoNor.GlobalVariable.CurrentCommunicationDevice = GalvoNor.Communication.Device.USB;
            // USB객체 초기화 (기존에 USB객체 삭제)
            //현재 서보타입에 따라서 USB드라이버만드는 함수
            GalvoNor.GlobalVariable.USB = UsbDriverManager.CreateNewUsbDriver(GalvoNor.GlobalVariable.ServoType);


            // 현재 통신 스테이션은 1번만
            GalvoNor.GlobalVariable.USB.Station = 1;
                // Open failures are caught and ignored, so SetOnlineState below records whether
                // the port actually opened.
                try
                {
                    GalvoNor.GlobalVariable.USB.Open();
                }
                catch (Exception)
                {
                }

            ECamIntegration.SetEnagleState(true);
            ECamIntegration.SetOnlineState(GalvoNor.GlobalVariable.USB.IsOpen);

        }


        /// <summary>
        /// 데이터 읽은 후 ASCII코드로 변환하여 반환
        /// 에러인 경우 오류 메시지 포함
        /// </summary>
        /// <param name="ReadAddress"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string ReadBRAMEVIAData(string ReadAddress, out string errorMessage)
        {
            byte[] buff;

            // Calls the full overload and discards the raw bytes.
            return ReadBRAMEVIAData(ReadAddress, out errorMessage, out buff);
        }

        public string ReadBRAMEVIAData(string ReadAddress, out string errorMessage, out byte[] buff)
        {
            buff = null;

            // Raised while reading and lowered again before either return below; any pending
            // asynchronous operation is waited on first so the read does not overlap it.
            GalvoNor.GlobalVariable.IsStopTickEvent = true;

            if (GalvoNor.GlobalVariable.AsyncResult != null && !GalvoNor.GlobalVariable.AsyncResult.IsCompleted)
            {
                GalvoNor.GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }


            ECamIntegration = new E_Cam_Integration();

            if (ECamIntegration.GetOnlineState() == false)
            {
                errorMessage = Form1.LangCode.getLangData(419);
                GalvoNor.GlobalVariable.IsStopTickEvent = false;
                return "";
            }
                byte[] bytArray = new byte[8];
                string stringBuffer = "";
                string ret = "";
                string errorBuffer = "";

                // The address is four hex digits: the first pair gives number and the second gives
                // coefficient, so "0550" gives 5 and 80. Fewer than four characters makes
                // Substring throw.
                int number = int.Parse(ReadAddress.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                int coefficient = int.Parse(ReadAddress.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                int offsetCnt = 0;
                int size = 8;

                if (GalvoNor.Communication.DSPtoPC(number, coefficient, ref bytArray, offsetCnt, size, ref stringBuffer, false))
                {
                    buff = bytArray;

                    ret = Encoding.ASCII.GetString(bytArray);

                    // The 8 bytes decode to 8 ASCII characters whose halves are swapped, so
                    // "ABCD1234" becomes "1234ABCD". On failure ret stays empty and only
                    // errorBuffer is set.
                    string temp1 = ret.Substring(0, 4);
                    string temp2 = ret.Substring(4, 4);

                    ret = temp2 + temp1;
                }
                else
                {
                    // 에러
                    errorBuffer = GalvoNor.GlobalVariable.MessageString[3] + "==>" + stringBuffer;
                }

            errorMessage = errorBuffer;

            GalvoNor.GlobalVariable.IsStopTickEvent = false;


            return ret;
        
        }


        public void WriteBRAMEVIAData(string WriteAddress, string WriteData, out string errorMessage)
        {


             ECamIntegration = new E_Cam_Integration();

             if (ECamIntegration.GetOnlineState() == false)
             {
                 // Offline: nothing is sent and language text 419 is returned as the error.
                 errorMessage = Form1.LangCode.getLangData(419);

             }
             else
             {

                 byte[] bytArray = new byte[14];
                 string stringBuffer = "";
                 string errorBuffer = "";

                 int len = WriteData.Length;
                 // Data is made exactly 8 characters long: shorter input is left-padded with '0'
                 // and longer input keeps its last 8. For example "1F" becomes "0000001F", then
                 // "001F0000" after the half swap.
                 for (int i = len; i < 8; i++)
                 {
                     WriteData = "0" + WriteData;
                 }

                 if (len > 8)
                 {
                     WriteData = WriteData.Substring(len - 8, 8);
                 }

                 string temp1 = WriteData.Substring(0, 4);
                 string temp2 = WriteData.Substring(4, 4);

                 WriteData = temp2 + temp1;

                 string data = WriteData;

                 // Six fixed header bytes come before the 8 data characters, filling the 14-byte
                 // buffer.
                 bytArray[0] = 0x30;
                 bytArray[1] = 0x30;
                 bytArray[2] = 0x30;
                 bytArray[3] = 0x32;
                 bytArray[4] = 0x30;
                 bytArray[5] = 0x34;

                 for (int i = 0; i < 8; i++)
                 {
                     // Each char is cast straight to a byte, so only ASCII data maps one-to-one.
                     bytArray[i + 6] = (byte)data[i];
                 }

                 int number = int.Parse(WriteAddress.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                 int coefficient = int.Parse(WriteAddress.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                 int offsetCnt = 0;
                 int size = 8;

                 if (GalvoNor.Communication.PCtoDSP(number, coefficient, ref bytArray, offsetCnt, size, ref stringBuffer, false))
                 {
                     // 정상적으로 실행
                 }
                 else
                 {
                     // 에러
                     errorBuffer = GalvoNor.GlobalVariable.MessageString[4] + "==>" + stringBuffer;
                 }

                 errorMessage = errorBuffer;
             
            
             }

        
        }

        public string MakeAddress(int PC)
        {
            // PC 41 maps to 1360 (0x550) and each step adds 2, so PC 42 gives 0x552.
            // Convert.ToString gives lower-case hex.
            int number = 1360 + ((PC - 41) * 2);
            string str = Convert.ToString(number, 16);
            // Only three-digit results are padded, giving "0550"; values below 0x100 or above
            // 0xFFFF would not give four digits.
            if (str.Length == 3)
            {
                str = "0" + str;
            }
            return str;
        }

        public string MakeAddressPA(int PA)
        {
            // PA 0 gives 0x300 and each step adds 2, so PA 5 gives 0x30A, padded to "030a".
            int number = 0x300 + (PA * 2);
                     
            string str = Convert.ToString(number, 16);
            if (str.Length == 3)
            {
                str = "0" + str;
            }
            return str;
        }
        public string MakeAddressServoState() {
            // The read and write methods parse this fixed address as number 2 and coefficient 0.
            string str = "0200";
            return str;
        }

}


        

    
}
