/*
 * Holds the process-wide state of a servo-drive configuration tool and the helpers that read it.
 * The state covers the serial port and USB driver, the station number, the Modbus mode, shared
 * fonts and colours, the positional table of user messages, and the current servo type. For
 * outgoing Modbus frames, the helpers pull the two-character function code from an ASCII frame and
 * append either an LRC (ASCII mode) or a CRC-16 (RTU mode). The shared ServoType, set through
 * UpdateServoType, decides which help file opens. Feature checks go through CommunicationUtility's
 * per-type configuration file. The remaining helpers show or hide function nodes in a tree view,
 * map ServoTypes members to and from their Description text via reflection, and parse quoted,
 * comma-separated values from one section of a UTF-16 INI file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using ConsoleRaiser;

namespace GalvoNor
{
	public static class GlobalVariable
	{
		public const int MILLISECONDS_TIMEOUT = 100;
		/// <summary>
		/// Character offsets inside an ASCII Modbus frame: ':' at 0, two-character station address
		/// at 1, two-character function code at 3, then a register address split into two
		/// 2-character halves at 5 and 7. DATA, NUM and N_WORD all sit at 9 because which field
		/// follows depends on the function code; N_BYTE at 13 follows a four-character word count.
		/// </summary>
		public const int MODBUS_INDEX_STX = 0;
		public const int MODBUS_INDEX_ADR = 1;
		public const int MODBUS_INDEX_CMD = 3;
		public const int MODBUS_INDEX_DATA_ADR = 5;
		public const int MODBUS_INDEX_PRAM_ADR = 7;
		public const int MODBUS_INDEX_DATA = 9;
		public const int MODBUS_INDEX_NUM = 9;
		public const int MODBUS_INDEX_N_WORD = 9;
		public const int MODBUS_INDEX_N_BYTE = 13;
		/// <summary>
		/// Field lengths counted in ASCII characters, not decoded bytes. The minimum frame is 1
		/// (':') + 2 (address) + 2 (command) + 2 (LRC) + 2 (CRLF) = 9, which is
		/// MODBUS_MIN_LENGTH_PACKAGE.
		/// </summary>
		public const int MODBUS_LENGTH_STX = 1;
		public const int MODBUS_LENGTH_ADR = 2;
		public const int MODBUS_LENGTH_CMD = 2;
		public const int MODBUS_LENGTH_DATA_ADR = 2;
		public const int MODBUS_LENGTH_PRAM_ADR = 2;
		public const int MODBUS_LENGTH_NUM = 4;
		public const int MODBUS_LENGTH_LRC = 2;
		public const int MODBUS_LENGTH_CRLF = 2;
		public const int MODBUS_LENGTH_N_WORD = 4;
		public const int MODBUS_LENGTH_N_BYTE = 2;
		public const int MODBUS_LENGTH_DATA_WORD = 4;
		public const int MODBUS_MIN_LENGTH_PACKAGE = 9;
		public const int NULL_VALUE = -1;
		public const int SERVO_LENGTH_ADDRESS = 4;
		public const int SERVO_LENGTH_DATA_COUNT = 4;
		public const int SERVO_LENGTH_DATA_BYTES = 4;
		public const int SERVO_STEP_ADDRESS = 2;
		/// <summary>
		/// ASCII codes for ':' and the CR/LF pair that start and end an ASCII Modbus frame.
		/// </summary>
		public const byte MODBUS_STX = 0x3A;
		public const byte MODBUS_CR = 0x0D;
		public const byte MODBUS_LF = 0x0A;
		/// <summary>
		/// Function codes kept as the two hex characters that appear on the wire; "10" is function
		/// 0x10 (write multiple registers), not decimal ten.
		/// </summary>
		public const string MODBUS_CMD_READ_N_WORD = "03";
		public const string MODBUS_CMD_READ_ONLY = "04";
		public const string MODBUS_CMD_WRITE_1_WORD = "06";
		public const string MODBUS_CMD_WRITE_N_WORD = "10";
		public const int MAX_BUFFER_SIZE = 3328;
		public const int MAX_PACKET_SIZE_WRITE = 512;
		public const int MAX_PACKET_SIZE_READ = 1024*4;
		
		/// <summary>
		/// RGB 166,198,223, shared as the common form background.
		/// </summary>
		public static System.Drawing.Color BASE_BG_COLOR = System.Drawing.Color.FromArgb((int)(((byte)(166)))
            	   , ((int)(((byte)(198)))), ((int)(((byte)(223)))));
        
        	public static System.Drawing.Color BASE_FG_COLOR = System.Windows.Forms.Control.DefaultForeColor;
		public static System.Windows.Forms.Form MainForm;
		/// <summary>
		/// Backing field for IsShiftKeyDown; write through the property so subscribers are
		/// notified.
		/// </summary>
		private static bool isShiftKeyDown = false;
		public static event EventHandler ShiftKeyDownChanged;
		
		
		/// <summary>
		/// Keeps the Win32-style parameter list and forwards every argument unchanged to
		/// IniFile.GetString, returning its result.
		/// </summary>
		public static bool GetPrivateProfileString(string lpApplicationName,
			string lpKeyName, 
			string lpDefault, 
			StringBuilder lpReturnedString, 
			int nSize, string lpFileName)
		{
			return IniFile.GetString(lpApplicationName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
		}
		
		public static IAsyncResult AsyncResult = null;
		public static bool IsStopTickEvent = false;
		public static string telvovoEtherCat = "";
		
		public static ServoTypes ServoType;
		public static int DriverVersion;
		public static int gloLineMotorNumber = 0;
		public static string ServoCapacity = "";
		/// <summary>
		/// Defaults until the user chooses otherwise: USB transport, ASCII framing, station 1.
		/// </summary>
		public static Communication.Device CurrentCommunicationDevice = Communication.Device.USB;
		public static Communication.ModbusMode CurrentModbusMode = Communication.ModbusMode.ASCII;
		public static int CurrentStation = 1;
		
		/// <summary>
		/// The setter raises ShiftKeyDownChanged, with a null sender, only when the value actually
		/// changes, so setting true twice in a row notifies once.
		/// </summary>
		public static bool IsShiftKeyDown {
			get {
				return GlobalVariable.isShiftKeyDown;
			}
			set {
				if(value != GlobalVariable.isShiftKeyDown) {
					GlobalVariable.isShiftKeyDown = value;
					
					// The event is null when nothing has subscribed, so it is checked before
					// invoking.
					if(ShiftKeyDownChanged != null)
						ShiftKeyDownChanged(null, new EventArgs());
				}
			}
		}
		
		private static string Pa43 = "0000";
		public static string PA43 {
			get {
				return GlobalVariable.Pa43;
			}
			set {
				GlobalVariable.Pa43 = value;
			}
		}
		
		private static int Currentfocus = 0;
		public static int CurrentFocus {
			get{
				return GlobalVariable.Currentfocus;
			}
			set{
				GlobalVariable.Currentfocus = value;
			}
		}
		
		private static string EPPROM_Encoder = "";
		public static string EPPROM_ENCODER {
			get {
				return GlobalVariable.EPPROM_Encoder;
			}
			set {
				GlobalVariable.EPPROM_Encoder = value;
			}
		}
		
		public static string driverVersion = "";
		public static int HandleUSBRemovedMessageFlag = 0;
		public static int ReadyCommunicationFlag = 0;
		
		public static bool bShowHide32bitState = false;
		public static bool CanCloseDiviceSetupForm = true;
		public static Font CurrentFont;
		/// <summary>
		/// These Font instances are shared by every caller, so disposing one affects every form
		/// that uses it; the static constructor points CurrentFont at RegularFont.
		/// </summary>
		public static Font SmallFont = new Font("Arial", 8);
		public static Font RegularFont = new Font("Arial", 10);
		public static Font BigFont = new Font("Arial", 12);
		
		/// <summary>
		/// Created with SerialPort defaults and not opened here.
		/// </summary>
		public static SerialPort RS232 = new SerialPort();
		/// <summary>
		/// Static field initializers run in textual order before the static constructor body. USB
		/// is therefore created from ServoType's zero value, not from the SDH assigned in the
		/// constructor, and UpdateServoType does not rebuild it.
		/// </summary>
		public static IUsbDriver USB = UsbDriverManager.CreateNewUsbDriver(GlobalVariable.ServoType);
		public static string version = string.Empty;
		public static string MessageBoxTitle = "GalvoNor_Soft";
		/// <summary>
		/// Messages are looked up by position, so inserting or removing an entry shifts every later
		/// index; new text belongs at the end. Some entries are fragments meant to be joined with
		/// other text, and one contains a {0} format placeholder.
		/// </summary>
		public static string[] MessageString = new string[] {
			  "必須先關閉已開啟的功能視窗，字型大小設定值的影響才能生效!",
			  "請指定所要開啟的串列埠!",
			  "串列埠尚未開啟!",
			  "資料不正確，請檢查連接器是否接好或是線路是否脫落!",
		 	  "寫入局號失敗!",
			  "寫入局號成功!，但驅動器必須重新開機，局號的更改才能生效!",
			  "自動偵測通訊參數成功!",
			  "自動偵測通訊參數失敗!",
			  "寫入通訊參數失敗!",
			  "寫入通訊參數成功!",
			  "清除馬達回授脈波數通訊失敗!",
			  "通訊失敗!",
			  "參數PD-16目前設定值為0x0000，將關閉軟體輸入接點視窗!若要正常運作，參數PD-16必須設定為0x0001!",
			  "設定數位輸入接腳ON/OFF狀態，寫入失敗!",
			  "重置異警通訊失敗!",
			  "重新讀取伺服驅動器異警歷史資料格式不正確!請重新讀取!",
			  "讀取異警歷史通訊失敗!",
			  "清除異警歷史通訊失敗!",
			  "所輸入的參數數值超過範圍!",
			  "16進位的參數，必須輸入滿4個數字!",
			  "建立新的參數檔會刪除目前的參數檔，是否要先儲存?",
			  "儲存失敗!因為所輸入的副檔名無效!",
			  "參數檔儲存完成!",
			  "讀取到",
			  "讀取伺服驅動器參數設定值時，發生通訊失敗!",
			  "寫入失敗!",
			  "寫到",
			  "若選擇確定，會將驅動器所有參數恢復成出廠預設值。",
			  "完成將驅動器全部參數恢復成出廠預設值!(注意:當驅動器重新開機後，為了保持正常通訊，請確認通訊軟體的通訊設定是否為出廠預設值!)",
			  "同時間只允許開啟一個測試功能!",
			  "請輸入合法的數值範圍!",
			  "設定寸動模式通訊失敗!",
			  "設定定位模式通訊失敗!",
			  "設定強制輸出模式通訊失敗!",
			  "在寸動測試下，無法保持正常通訊，將會強制關閉視窗。若要確保驅動器正常運作，請先透過驅動器的面板得知驅動器是否處在測試模式下，若是，請透過驅動器的面板操作，使驅動器離開測試模式!",
			  "在定位測試下，無法保持正常通訊，將會強制關閉視窗。若要確保驅動器正常運作，請先透過驅動器的面板得知驅動器是否處在測試模式下，若是，請透過驅動器的面板操作，使驅動器離開測試模式!",
			  "在強制輸出測試下，無法保持正常通訊，將會強制關閉視窗。若要確保驅動器正常運作，請先透過驅動器的面板得知驅動器是否處在測試模式下，若是，請透過驅動器的面板操作，使驅動器離開測試模式!",
			  "驅動器已經離開測試模式，將會強制關閉寸動測試功能視窗!",
			  "驅動器已經離開測試模式，將會強制關閉定位測試功能視窗!",
			  "驅動器已經離開測試模式，將會強制關閉強制輸出測試功能視窗!",
			  "驅動器已經指定在其它測試模式下，將會強制關閉寸動測試功能視窗!",
			  "驅動器已經指定在其它測試模式下，將會強制關閉定位測試功能視窗!",
			  "驅動器已經指定在其它測試模式下，將會強制關閉強制輸出測試功能視窗!",
			  "離開測試模式通訊失敗，若要讓驅動器重新正常運作，請透過驅動器的面板操作，使驅動器離開測試模式!",
			  "寫入加減速時間常數失敗!",
			  "寫入移動量失敗!",
			  "數值格式不正確!",
			  "寫入馬達速度失敗!",
			  "暫停定位失敗!",
			  "停止寸動失敗!",
			  "強制設定驅動器數位輸出接腳On/Off狀態失敗!",
			  "輸入內容不可空白!",
			  "啟動自動偵測慣量比通訊失敗!",
			  "必須將參數PA-42設定為0x0000或0x0001，才能啟動自動偵測慣量比!",
			  "和驅動器連線失敗，將強制停止自動偵測慣量比!",
			  "定位1和定位2都必須設定，才能啟動定位功能!",
			  "驅動器已經離開慣量估測模式!將強制停止自動偵測慣量比!",
			  "慣量比尚未設定!",
			  "請輸入正確的數值格式!",
			  "計算結果區的控制增益參數不可有空白!",
			  "寫入控制增益參數通訊失敗!",
			  "上載驅動器目前的控制增益參數通訊失敗!",
			  "不合法的局號設定。",
			  "USB設備已經開啟。",
			  "並未找到USB設備。",
			  "USB設備已被拔除。",
			  "並沒有相符局號的USB設備。",
			  "USB設備已經被關閉。",
			  "USB通訊作業逾時。",
			  "USB設備尚未開啟!",
			  "驅動器無回應，請檢查局號設定是否正確!",
			  "驅動器並未開機!",
			  "驅動器成功進入自動偵測慣量比模式，在結束自動偵測慣量比之前，將會暫停通訊軟體其它所有與通訊相關的功能!",
			  "尚未選擇要擷取的資料項目!",
			  "讀取馬達響應資料通訊失敗!",
			  "讀取馬達快速傅立葉轉換資料通訊失敗!",
			  "擷取的項目不可重複!",
			  "將驅動器全部參數恢復成出廠預設值通訊失敗!",
			  "寫入JOG運轉命令失敗!",
			  "寫入定位運轉命令失敗!",
			  "驅動器在有異警狀況下或是SON為ON時，將會強制關閉寸動測試功能視窗!",
			  "驅動器在有異警狀況下或是SON為ON時，將會強制關閉定位測試功能視窗!",
			  "驅動器在有異警狀況下或是SON為ON時，將會強制關閉強制輸出測試功能視窗!",
			  "頻寬輸入值有錯誤!頻寬不能為0Hz!",
			  "轉速低於300rpm時無法正確估測慣量，請將調整轉速大於300rpm!",
			  "目前伺服為Servo ON狀態，此參數寫入失敗，請將伺服Servo Off後再進行寫入動作!",
			  "若要將伺服成為Servo Off狀態，可將PD16=1，再進行寫入參數動作，但寫完之後請將PD16=0",
			  "目前伺服為Servo ON狀態，PA02, PA07, PC12, PC13參數寫入失敗!",
			  "目前伺服為Servo ON狀態，無法回覆出廠預設值，請將伺服Servo Off !",
			  "參數不可寫入，因為目前伺服Servo ON，此參數寫入失敗!",
			  "目前位置已超出邊界值，強制停止馬達運轉!",
			  "目前伺服為Servo ON狀態，請將伺服關閉!",
			  "注意:馬達機種別錯誤，請輸入正確的馬達機種參數!",
			  "16進位的參數，必須輸入滿8個數字!",
			  "轉速低於",
			  "rpm時無法正確估測慣量，請將調整轉速大於",
			  "Error。行程數大於63。",
			  "Error。刀具數小於1",
			  "寫入一般參數設定失敗=>",
			  "讀取中，請稍候...",
			  "驅動器設定值大於PR63，可跳躍路徑必須小於等於PR63",
			  "驅動器沒有此參數，將設為預設值",
			  "驅動器參數設定錯誤，跳例外!",
			  "讀取速度時間設定失敗=>",
			  "寫入速度時間設定失敗=>",
			  "PR#讀寫路徑失敗=>PR#",
			  "參數PF82讀寫失敗",
			  "讀寫失敗=>",
			  "寫入所有PR參數成功",
			  "是否保存數位輸入端子 ON/OFF狀態?",
			  "注意!",
			  "數位輸入將會設為OFF狀態?",
			  "注意:伺服機種別設定錯誤，請重新設定伺服機種別!",
			  "此為{0}系列驅動器，請使用SLServo_Soft通訊軟體。",
			  "讀取成功!",
			  "寫入成功!",
			  "數位輸出將會設為OFF狀態?",
			  "驅動器目前不是刀庫模式，請將PA01設為刀庫模式。",
			  "進入OneTouch模式失敗",
			  "啟動命令寫入失敗",
			  "已回復為調諧前數值。",
			  "已回復為預設值。",
			  "寫入參數成功",
			  "驅動器在有異警狀況下或是SON為ON時，將會強制關閉零點檢測功能視窗!",
			  "驅動器已離開零點檢測模式!",
			  "寫入鎖相電流設定失敗!",
			  "寫入零點檢測命令失敗!",
			  "寫入終止檢測命令失敗!",
			  "參數表單初始化錯誤!"
		      };
		
		static GlobalVariable()
		{
			CurrentFont = GlobalVariable.RegularFont;
			ServoType = ServoTypes.SDH;
		}
		
		/// <summary>
		/// Returns the two-character function code of an ASCII frame, or an empty string for null,
		/// for frames shorter than the 9-character minimum, or for frames not starting with ':'.
		/// For ":010300000001FB\r\n", characters 3 and 4 give "03". The LRC is not checked.
		/// </summary>
		public static string GetModbusCmdAscii(byte[] package)
		{
			if(package == null) {
				return string.Empty;
			}
			
			if(package.Length < MODBUS_MIN_LENGTH_PACKAGE) {
				return string.Empty;
			}
			
			if(package[MODBUS_INDEX_STX] != MODBUS_STX)	{
				return string.Empty;
			}
			
			byte[] bytes = new byte[MODBUS_LENGTH_CMD];
			Array.Copy(package, MODBUS_INDEX_CMD, bytes, 0, MODBUS_LENGTH_CMD);
			
			return Encoding.ASCII.GetString(bytes);
		}
		
		/// <summary>
		/// 在 Modbus ASCII 中必須先透過 LRC 計算封包的結尾字節並被之放在 packet 的 length 與
		/// length + 1 位址上，最後需要換行 CRLF (carriage return line feed) 以便驅動器端解析到字包
		/// 結尾。Modbus 等式檢查(error-checking)在 ASCII 模式中使用 LRC，在 RTU 模式中使用 CRC。
		/// </summary>
		/// <param name="packet">封包</param>
		/// <param name="length">需要 LRC 檢查的值(整個封包)</param>
		public static bool LRC(byte[] packet, int length)
		{
			// Precondition: length counts ':' plus whole hex pairs, so it is odd, and packet has
			// room at length and length + 1. A non-hex pair returns false before anything is
			// written. Byte addition wraps modulo 256. CRLF is not appended here.
			byte checkResult = 0x00;
			
			//第一個字元為：，不做加總運算。將其後每兩個字元視為一個16進位Byte做加總運算。
			for(int i = 1; i < length; i = i + 2) {
				byte tmp;
				if(!byte.TryParse(Encoding.ASCII.GetString(packet, i, 2), NumberStyles.HexNumber, null, out tmp)) {
					return false;
				}
				checkResult += tmp;
			}
			
			//
			//FF (Hex) – Sum值   +1   =  LRC 
			//
			// Error-checking(等式檢查)的一種。 
			// 例:    asdf = 10
			//       ~asdf = 11101111
			//         +01 = 11110000 = 0xF0
			//
			checkResult = (byte)(~checkResult); // 轉換成反碼。
			// Example: ":010300000001" with length 13 sums 01+03+00+00+00+01 = 0x05; ~0x05 = 0xFA,
			// plus 1 gives 0xFB, so 'F' and 'B' are written at indexes 13 and 14.
			checkResult += 1; // 轉換成補碼
			
			// "X2" always yields two uppercase hex digits, so both check characters exist even for
			// values below 0x10; each is stored as its ASCII code.
			var lrc = (checkResult & 0xFF).ToString("X2"); // LRC
			
			packet[length] = (byte)lrc[0];
			packet[length + 1] = (byte)lrc[1];
			
			return true;
		}
		
		/// <summary>
		/// Modbus 在 RTU 模式中使用 CRC 作為 error-checking
		/// </summary>
		public static void CRC(byte[] packet, int length)
		{
			// Polynomial = X16 + X15 + X2 + X0
			// preset = 0xFFFF

			const int CRCValue = 0xFFFF;
			
			// Modbus CRC-16: start at 0xFFFF, XOR in each byte, then shift right eight times,
			// XORing 0xA001 (the bit-reversed 0x8005 polynomial) whenever a 1 bit falls out. The
			// value never exceeds 16 bits.
			int value = CRCValue;
			for(int i = 0; i < length; i++) {
				value = value ^= packet[i];
				for(int j = 0; j < 8; j++) {
					int checkBitValue = value & 0x0001;
					value >>= 1;
					if(checkBitValue == 0x0001) {
						value = value ^ 0xA001;
					}
				}
			}
			
			// Low byte first, as RTU frames send it; for 01 03 00 00 00 01 the CRC is 0x0A84,
			// written as 0x84 then 0x0A. packet needs room at length and length + 1.
			packet[length] = (byte)((value & 0x00FF));
			packet[length + 1] = (byte)((value & 0xFF00) >> 8);
		}
		
		/// <summary>
		/// 是否有指定的類別
		/// </summary>
		/// <param name="assembly">the assembly</param>
		/// <param name="typeName">type name</param>
		public static bool HasType(Assembly assembly, string typeName)
		{
			if(assembly == null || string.IsNullOrEmpty(typeName)) {
				return false;
			}
			
			// Matches the simple type name case-sensitively, ignoring namespaces, so a type of
			// that name in any namespace counts.
			foreach(Type type in assembly.GetTypes()) {
				if(type.Name == typeName) {
					return true;
				}
			}
			
			return false;
		}
		
		public static int Compare(string a, string b)
		{
			return Compare(a, b, false);
		}
		
		/// <summary>
		/// Compares numerically when both strings parse as long, otherwise falls back to
		/// culture-sensitive string.Compare. "9" vs "10" gives a negative result, where a plain
		/// string comparison would put "10" first. With hex = true, "FF" vs "1A" compares 255 with
		/// 26; HexNumber does not accept a "0x" prefix, so such input takes the string path.
		/// </summary>
		public static int Compare(string a, string b, bool hex)
		{
			long numA = 0;
			long numB = 0;
			
			NumberStyles numberStyle = hex ? NumberStyles.HexNumber : NumberStyles.Any;
			
			if(!long.TryParse(a, numberStyle, null, out numA)) {
				return string.Compare(a, b);
			}
			
			if(!long.TryParse(b, numberStyle, null, out numB)) {
				return string.Compare(a, b);
			}
			
			return numA.CompareTo(numB);
		}
		
		public static void ShowHelp(Control owner)
		{
			GlobalVariable.ShowHelp(owner, HelpNavigator.TableOfContents, null);
		}
		
		public static void ShowHelp(Control owner, HelpNavigator helpNavigator)
		{
			GlobalVariable.ShowHelp(owner, helpNavigator, null);
		}
		
		public static void ShowHelp(Control owner, HelpNavigator helpNavigator, object topic)
		{
			// Starts from a full path chosen by whether ServoType is the enum's zero value. The
			// listed types then replace it with a bare relative file name, while unlisted types
			// keep the full path.
			string filePath = Path.GetFullPath(
					GlobalVariable.ServoType == 0 ? "SDA_help.chm" : "SDB_help.chm");
			
			if(GlobalVariable.ServoType == ServoTypes.SDH) {
				filePath = "SDH_help.chm";
			}
			else if(GlobalVariable.ServoType == ServoTypes.SDE) {
				filePath = "SDE_help.chm";
			}
			else if(GlobalVariable.ServoType == ServoTypes.SDP_E) {
				filePath = "SDP_help.chm";
			}
			else if(GlobalVariable.ServoType == ServoTypes.SDP_E2) {
				filePath = "SDP_help.chm";
			}
			else if(GlobalVariable.ServoType == ServoTypes.SDE_P) {
				filePath = "SDE2_help.chm";
			}
			else if(GlobalVariable.ServoType == ServoTypes.SDC_A) {
				filePath = "SDC_help.chm";
			}
			
			// A topic is used only with HelpNavigator.Topic and a non-null topic; Index gets the
			// index view. Every other navigator, including the TableOfContents used by the
			// one-argument overload, falls back to opening the file plainly.
			if(helpNavigator == HelpNavigator.Topic && topic != null) {
				Help.ShowHelp(owner, filePath, helpNavigator, topic);
			}
			else if(helpNavigator == HelpNavigator.Index) {
				Help.ShowHelp(owner, filePath, helpNavigator);
			}
			else {
				Help.ShowHelp(owner, filePath);
			}
		}
		
		/// <summary>
		/// Maps the drive's four-character model code. The match is exact and case-sensitive, so
		/// "000a" and any unknown code fall to SDH, as do "0000" and "0003".
		/// </summary>
		public static ServoTypes GetServoType(string devNo)
		{
			switch(devNo) {
				case "0000":
					return ServoTypes.SDH;
				case "0001":
					return ServoTypes.SDA;
				case "0002":
					return ServoTypes.SDB;
				case "0003":
					return ServoTypes.SDH;
				case "0004":
					return ServoTypes.SDE;
				case "0005":
					return ServoTypes.SDP_E;
				case "0006":
					return ServoTypes.SDE_P;
				case "0007":
					return ServoTypes.SDP_A;
				case "0008":
					return ServoTypes.SDC_A;
				case "0009":
					return ServoTypes.SDC_E;
				case "000A":
					return ServoTypes.SDP_E2;
				case "000B":
					return ServoTypes.SDC_C;
				case "000C":
					return ServoTypes.SDC_M;
				case "000D":
					return ServoTypes.SDC_F;
				default:
					return ServoTypes.SDH;
			}
		}
		
		/// <summary>
		/// Updates only the shared ServoType, which later help and feature lookups read.
		/// </summary>
		public static ServoTypes UpdateServoType(string devNo)
		{
			ServoType = GetServoType(devNo);
			
			return ServoType;
		}
		
		public static bool IsLRAPUSBSupport(ServoTypes servoType)
		{
			// These two types report support without consulting their configuration file.
			if (servoType == ServoTypes.SDP_A || servoType == ServoTypes.SDP_E2)	{
				return true;
			}
			
			// Any other type reads its LRAPUSB/Support item. bool.TryParse accepts only
			// "true"/"false" in any letter case, so a missing, empty or other value, or a missing
			// configuration file, yields false.
			string filePath = CommunicationUtility.GetConfigurationFilePath(servoType);
			
			if (!string.IsNullOrEmpty(filePath)) {
				bool result = false;
				bool.TryParse(
						CommunicationUtility.GetConfigurationItemValue(filePath, "LRAPUSB", "Support"),
						out result);
				
				return result;
			}
			
			return false;
		}
		
		public static bool IsLinearMotorSupport(ServoTypes servoType)
		{
			string filePath = CommunicationUtility.GetConfigurationFilePath(servoType);
			
			if (!string.IsNullOrEmpty(filePath)) {
				bool result = false;
				bool.TryParse(
						CommunicationUtility.GetConfigurationItemValue(filePath, "LinearMotor", "Support"),
						out result);
				
				return result;
			}
			
			return false;
		}
		
		public static bool IsFunctionSupport(ServoTypes servoType, string functionName)
		{
			// Same lookup as the LRAPUSB and linear-motor checks, with functionName selecting the
			// item; any unparsable value means unsupported.
			string filePath = CommunicationUtility.GetConfigurationFilePath(servoType);
			
			if (!string.IsNullOrEmpty(filePath)) {
				bool result = false;
				bool.TryParse(
						CommunicationUtility.GetConfigurationItemValue(filePath, functionName, "Support"),
						out result);
				
				return result;
			}
			
			return false;
		}
		
		public static void SetFunctionEnable(ServoTypes servoType,
				string functionName, string groupName, string description, 
				TreeView treeView, ToolStripItem menuItem, int imageIndex, bool enable)
		{
			// Menu visibility follows enable every time, even when the tree needs no change.
			menuItem.Visible = enable;
			
			string name = string.Format("node{0}", functionName);
			// Tree nodes are named "node" + functionName, for example "nodeJog", and searched
			// across the whole tree. Enabling an already present node adds nothing, which keeps
			// the tree free of duplicates.
			TreeNode treeNode = GetTreeNodeByName(treeView, name);
			
			if(enable && treeNode == null) {
				TreeNode newNode = new TreeNode(description, imageIndex, imageIndex){
					ImageIndex = imageIndex,
					Name = name,
					SelectedImageIndex = imageIndex,
					Tag = menuItem,
					Text = description
				};
				
				// The new node goes under "node" + groupName; if that group is absent, it is
				// silently not added while the menu item still shows. Tag links the node back to
				// its menu item.
				treeNode = GetTreeNodeByName(treeView, string.Format("node{0}", groupName));
				if(treeNode != null)
					treeNode.Nodes.Add(newNode);
			}
			else if(!enable && treeNode != null) {
				treeNode.Remove();
			}
		}
		
		/// <summary>
		/// Depth-first pre-order search returning the first node whose Name matches exactly
		/// (case-sensitive); null for null input, an empty name or no match.
		/// </summary>
		public static TreeNode GetTreeNodeByName(TreeNode treeNode, string name)
		{
			if(treeNode == null || string.IsNullOrEmpty(name))
				return null;
			
			if(treeNode.Name == name)
				return treeNode;
			
			TreeNode tempNode = null;
			foreach(TreeNode childTreeNode in treeNode.Nodes) {
				tempNode = GetTreeNodeByName(childTreeNode, name);
				if(tempNode != null) {
					//找到相符的節點
					break;
				}
			}
			
			return tempNode;
		}
		
		/// <summary>
		/// Runs the node search over each root in turn and stops at the first root subtree
		/// containing a match.
		/// </summary>
		public static TreeNode GetTreeNodeByName(TreeView treeView, string name)
		{
			if(treeView == null || string.IsNullOrEmpty(name))
				return null;
			
			TreeNode tempNode = null;
			foreach(TreeNode treeNode in treeView.Nodes) {
				tempNode = GetTreeNodeByName(treeNode, name);
				if(tempNode != null) {
					//找到相符的節點
					break;
				}
			}
			
			return tempNode;
		}
		
		public static string[] GetServoTypeNames()
		{
			List<string> names = new List<string>();
			foreach(string name in Enum.GetNames(typeof(ServoTypes))) {
				// Every ServoTypes member must carry a BrowsableAttribute; without one, browsable
				// is null and the next line throws. Only members marked Browsable(true) are
				// returned.
				BrowsableAttribute browsable = (BrowsableAttribute)typeof(ServoTypes)
					.GetField(name)
					.GetCustomAttributes(typeof(BrowsableAttribute), false)
					.Where(attr => attr != null)
					.FirstOrDefault();
				
				if(browsable.Browsable)
					names.Add(name);
			}
			
			return names.ToArray();
		}
		
		/// <summary>
		/// Accepts either a member name or its Description text and returns the member name, or an
		/// empty string. Hidden members never match, and a browsable member not matched by name
		/// must have a DescriptionAttribute.
		/// </summary>
		public static string GetServoTypeName(string desc)
		{
			foreach(string name in Enum.GetNames(typeof(ServoTypes))) {
				BrowsableAttribute browsable = (BrowsableAttribute)typeof(ServoTypes)
					.GetField(name)
					.GetCustomAttributes(typeof(BrowsableAttribute), false)
					.Where(attr => attr != null)
					.FirstOrDefault();
				
				if(!browsable.Browsable)
					continue;
				
				if(name == desc)
					return name;
				
				DescriptionAttribute description = (DescriptionAttribute)typeof(ServoTypes)
					.GetField(name)
					.GetCustomAttributes(typeof(DescriptionAttribute), false)
					.Where(attr => attr != null)
					.FirstOrDefault();
				
				if(!string.IsNullOrEmpty(description.Description) && description.Description == desc)
					return name;				
			}
			return string.Empty;
		}
		
		public static string GetServoTypeDesc(ServoTypes servoType)
		{
			return GetServoTypeDesc(servoType.ToString());
		}
		
		public static string GetServoTypeDesc(string name)
		{
			// If the argument already equals a visible description, it is returned as is, so
			// passing a description back in is harmless.
			string desc = GetServoTypeDescs().Where(d => d == name).FirstOrDefault();
			
			if(!string.IsNullOrEmpty(desc))
				return desc;
			
			//當驅動器型號的DescriptionAttribute為Browsable(false)時，顯示描述有問題
			try {
				// An unknown name makes GetField return null and throw here; the catch turns that
				// into an empty string. Hidden members also end up empty.
				BrowsableAttribute browsable = (BrowsableAttribute)typeof(ServoTypes)
					.GetField(name)
					.GetCustomAttributes(typeof(BrowsableAttribute), false)
					.Where(attr => attr != null)
					.FirstOrDefault();
				
				if(browsable.Browsable) {
					DescriptionAttribute description = (DescriptionAttribute)typeof(ServoTypes)
						.GetField(name)
						.GetCustomAttributes(typeof(DescriptionAttribute), false)
						.Where(attr => attr != null)
						.FirstOrDefault();
					
					if(!string.IsNullOrEmpty(description.Description))
						return description.Description;
				}
			}
			catch(Exception) {	}
			
			return string.Empty;
		}
		
		/// <summary>
		/// Descriptions of browsable members in the order Enum.GetNames yields, skipping empty
		/// ones; each browsable member needs both attributes.
		/// </summary>
		public static string[] GetServoTypeDescs()
		{
			List<string> descs = new List<string>();
			foreach(string name in Enum.GetNames(typeof(ServoTypes))) {
				BrowsableAttribute browsable = (BrowsableAttribute)typeof(ServoTypes)
					.GetField(name)
					.GetCustomAttributes(typeof(BrowsableAttribute), false)
					.Where(attr => attr != null)
					.FirstOrDefault();
				
				if(!browsable.Browsable)
					continue;
				
				DescriptionAttribute description = (DescriptionAttribute)typeof(ServoTypes)
					.GetField(name)
					.GetCustomAttributes(typeof(DescriptionAttribute), false)
					.Where(attr => attr != null)
					.FirstOrDefault();
				
				if(!string.IsNullOrEmpty(description.Description))
					descs.Add(description.Description);
			}
			
			return descs.ToArray();
		}
		
		/// <summary>
		/// 設定應用程式目前的語系
		/// </summary>
		public static string CurrentLanguage = "zh-TW";
		
		/// <summary>
		/// 設定應用程式的語系檔案(*.ini)完整路徑名稱
		/// </summary>
		public static string LanguageFilePath = @"Language\Language.SDA.zh-TW.ini";

		public static Dictionary<string, List<string>> GetIniKeys(string section, string filePath)
		{
			// Returns an empty dictionary, after a console message, when the file is missing.
			Dictionary<string, List<string>> keysWithValues = new Dictionary<string, List<string>>();
			bool inSection = false;
			
			if (!File.Exists(filePath))
			{
			    Console.WriteLine("INI 檔案不存在：" + filePath);
			    return keysWithValues;
			}
			// Read as UTF-16; a byte-order mark in the file still decides the encoding.
			using (StreamReader reader = new StreamReader(filePath, Encoding.Unicode))
			{
	            string line;
	            while ((line = reader.ReadLine()) != null)
	            {
	                // Section names match case-insensitively. Several matching sections merge, and
	                // a repeated key keeps its last line because the dictionary entry is
	                // overwritten.
	                line = line.Trim();

	                // 檢查是否遇到節區標頭
	                if (line.StartsWith("[") && line.EndsWith("]"))
	                {
	                    // 檢查是否遇到目標節區
	                    inSection = line.Equals(string.Format("[{0}]", section), StringComparison.OrdinalIgnoreCase);
	                }
	                // 如果在目標節區內，解析鍵值對
	                else if (inSection && line.Contains("="))
	                {
	                    // Splitting into at most two parts keeps any '=' inside the value.
	                    string[] parts = line.Split(new char[] { '=' }, 2); // 最多分割成兩部分
	                    if (parts.Length == 2)
	                    {
	                        string key = parts[0].Trim();
	                        // Values are split on the "," sequence between quoted items.
	                        // Msg="A","B" gives pieces "A and B", trimmed below to A and B. An
	                        // unquoted x,y stays one value, and an empty value gives an empty
	                        // list.
	                        string[] values = parts[1].Trim().Split(new string[] { "\",\"" }, StringSplitOptions.RemoveEmptyEntries);
	                        for (int i = 0; i < values.Length; i++)
	                        {
	                            values[i] = values[i].Trim('\"'); // Remove surrounding quotes
	                        }

	                        keysWithValues[key] = new List<string>(values);
	                    }
	                }
	            }
	        }
	        return keysWithValues;
		}
	}
}
