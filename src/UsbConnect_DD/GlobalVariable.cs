using GalvoNor;
using com.telvovo.LRAP;

namespace UsbConnect_DD
{
    /// <summary>
    /// The linear-motor wizard's shared state: the program's USB driver, its messages and the page
    /// it shows.
    /// </summary>
    public static class GlobalVariable
    {
        static readonly string[] messages = new string[] {
            "USB設備已經被關閉。",
            "USB設備尚未開啟!",
            "驅動器無回應，請檢查局號設定是否正確!",
            "讀取失敗!",
            "寫入失敗!",
        };

        /// <summary>
        /// [0] closed by force, [1] not open, [2] no reply, [3] read failed, [4] write failed.
        /// </summary>
        public static string[] MessageString = (string[])messages.Clone();
        public static int ReadyCommunicationFlag = 0;
        public static int HandleUSBRemovedMessageFlag = 0;
        public static int Page_Index = 0;
        public static bool polecheck_flag = false;
        public static string buff_PA35_string = "";

        /// <summary>
        /// The program's one USB driver.
        /// </summary>
        public static IUsbDriver USB
        {
            get { return GalvoNor.GlobalVariable.USB; }
        }

        public static void Relocale()
        {
            for (int i = 0; i < messages.Length; i++)
                MessageString[i] = Utility.T(messages[i]);
        }
    }
}
