namespace GalvoNor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// 通訊模組工具類別。
    /// </summary>
    [Serializable]
    public static class CommunicationUtility
    {
        #region - 宣告「通訊模組工具規格」欄位 -

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應之 Address 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_ADDRESS              = 0;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應之 Data Span 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_WORDS_LENGTH         = 1;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應之 Value Type 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_INITIAL_VALUE        = 2;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應之 Unit 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_UNIT                 = 3;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應之 Range 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_RANGE                = 4;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應之 Abbreviation 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_ABBREVIATION         = 5;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應之 Description 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_DESCRIPTION          = 6;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應是否需要重新啟動之 Need Reboot 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_NEED_REBOOT          = 7;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應是否於伺服 ON 時為只讀之 Read Only At Servo On 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_READONLY_AT_SERVO_ON = 8;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應是否需自動儲存之 Keep 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_UN_KEEP              = 9;

        /// <summary>
        /// 通訊設定電文 - 根據 Enum 與各設定值，傳回對應是否於伺服 ON 與自動調諧時為只讀之 Read Only 的 Index。
        /// </summary>
        public const Int32 INDEX_CONFIG_ITEM_VALUE_READONLY             = 10;

        /// <summary>
        /// 預設 16-bit 的資料型態。
        /// </summary>
        public static Type DEFAULT_DATA_TYPE = typeof(Int16);

        /// <summary>
        /// 預設之伺服驅動器型號。
        /// </summary>
        public static readonly String DEFAULT_SERVO_TYPE = "SDH";

        /// <summary>
        /// 預設之設定檔相對路徑。
        /// </summary>
        public static readonly String DEFAULT_CONFIG_FILE_PATH = @"Communication\Configuration\CommunicationParameterSettiings_";

        /// <summary>
        /// 設定檔基礎轉換檔名。
        /// </summary>
        public static readonly String BASE_CONVERT_CONFIG_FILE_NAME = "SDA";

        /// <summary>
        /// 預設之設定檔副檔名。
        /// </summary>
        public static readonly String EXT_CONFIG_FILE = ".ini";

        /// <summary>
        /// 參數位址翻譯檔(JSON)的檔名前綴，後接伺服驅動器型號。
        /// </summary>
        public static readonly String PAR_TRANS_FILE_PREFIX = "ParameterTranslation_";

        /// <summary>
        /// 參數位址翻譯檔的副檔名。
        /// </summary>
        public static readonly String EXT_JSON_FILE = ".json";

        /// <summary>
        /// 設定檔「區段(Section)」的「區段符號」。
        /// </summary>
        public static readonly String MARK_CONFIG_SECTION_LEFT = "[";

        /// <summary>
        /// 設定檔「區段(Section)」的「區段符號」。
        /// </summary>
        public static readonly String MARK_CONFIG_SECTION_RIGHT = "]";

        /// <summary>
        /// 設定檔「項目(Item)」的「分割符號」。
        /// </summary>
        public static readonly String SPLITTER_CONFIG_ITEM = "=";

        /// <summary>
        /// 設定檔「項目值(Value)」的「分割符號」。
        /// </summary>
        public static readonly String SPLITTER_CONFIG_ITEM_VALUE = ",";

        /// <summary>
        /// 是否開啟除錯模式。
        /// </summary>
        internal static Boolean DEBUG_MODE_ON = false;

        /// <summary>
        /// 是否開啟記錄模式。
        /// </summary>
        internal static Boolean DEBUG_LOG_ON = false;

        /// <summary>
        /// 是否開啟解釋模式。
        /// </summary>
        internal static Boolean DEBUG_EXPLAIN_ON = false;

        /// <summary>
        /// 記錄模式需記錄...之實體檔案之路徑。
        /// </summary>
        internal static String DEBUG_LOG_PATH = String.Empty;
        #endregion

        #region - 宣告外部定義 -

        /// <summary>
        /// 讀取設定檔，根據指定的檔案路徑、區段名稱與項目名稱，傳回對應的項目值。
        /// </summary>
        /// <param name="lpApplicationName">區段名稱。</param>        
        /// <param name="lpKeyName">
        /// 項目名稱。
        /// 若項目名稱為 NULL，則讀取時，會將區段名稱以下之「所有項目值」，以「新行(換行)」為分隔符號，組合成單一字串後，再回傳。
        /// 若項目名稱不為 NULL，則讀取時，會將當下項目值與區段名稱，組合成字串後，再進行讀取。
        /// </param>
        /// <param name="lpDefault">預設值。</param>
        /// <param name="lpReturnedString">
        /// 一組長度最少為 nSize 的字串緩衝區。
        /// 若該項目為空值或未設定任何數值則傳回 NULL。
        /// </param>
        /// <param name="nSize">檔案讀取緩衝區的大小。</param>
        /// <param name="lpFileName">檔案的路徑名稱。</param>
        /// <returns>
        /// 若 API 讀取設定檔之方法成功時該函式會分析傳入的值 (即檔案路徑、區段名稱、項目值等資訊) 將該內容存入該函式最後一個參數中；
        /// 若 API 讀取設定檔之方法失敗則傳回零 (0)。
        /// </returns>
        private static Boolean GetPrivateProfileString(String lpApplicationName, String lpKeyName, String lpDefault, StringBuilder lpReturnedString, Int32 nSize, String lpFileName)
        {
            return IniFile.GetString(lpApplicationName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        }

        /// <param name="lpAppName">下令檢索的區段名稱。</param>
        /// <param name="lpszReturnBuffer">傳回緩衝。</param>
        /// <param name="nSize">傳回緩衝的大小。</param>
        /// <param name="lpFileName">檔案的完整路徑。 </param>
        private static Int32 GetPrivateProfileSection(String lpAppName, Byte[] lpszReturnBuffer, Int32 nSize, String lpFileName)
        {
            return IniFile.ToAnsiBuffer(IniFile.GetSection(lpFileName, lpAppName), lpszReturnBuffer);
        }

        private static Int32 GetPrivateProfileSectionNames(Byte[] lpszReturnBuffer, Int32 nSize, String lpFileName)
        {
            return IniFile.ToAnsiBuffer(IniFile.GetSectionNames(lpFileName), lpszReturnBuffer);
        }
        #endregion

        #region - 宣告設定檔公用方法 -

        /// <summary>
        /// 傳回目前通訊規格的設定檔路徑。
        /// </summary>
        /// <returns>通訊規格的設定檔路徑。</returns>        
        public static String GetConfigurationFilePath()
        {
            return CommunicationUtility.GetConfigurationFilePath(GlobalVariable.ServoType);
        }

        /// <summary>
        /// 傳回伺服驅動器型號所對應之通訊規格的設定檔路徑。
        /// </summary>
        /// <param name="servoType">伺服驅動器型號。</param>
        /// <returns>指定伺服驅動器型號之通訊規格的設定檔路徑。</returns>        
        public static String GetConfigurationFilePath(ServoTypes servoType)
        {
            StringBuilder filePath = new StringBuilder(CommunicationUtility.DEFAULT_CONFIG_FILE_PATH);

            // SDC_A with line motor number 1 uses a separate file whose name ends in "L". Every
            // other type uses its enum name, e.g. "...CommunicationParameterSettiings_SDC_A.ini".
            if (servoType == ServoTypes.SDC_A && GlobalVariable.gloLineMotorNumber == 1)
            {
                filePath.Append(servoType.ToString() + "L");
                filePath.Append(CommunicationUtility.EXT_CONFIG_FILE);
            }
            else
            {
                filePath.Append(servoType.ToString());
                filePath.Append(CommunicationUtility.EXT_CONFIG_FILE);
            }

            // The relative path is resolved against the application base directory, not the
            // current directory.
            return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath.ToString()));
        }

        /// <summary>
        /// 傳回伺服驅動器型號所對應之通訊規格的設定檔路徑。
        /// </summary>
        /// <returns>指定伺服驅動器型號之通訊規格的設定檔路徑。</returns>        
        public static String GetBaseConfigurationFilePath()
        {
            // The base file is always "...CommunicationParameterSettiings_SDA.ini", whatever servo
            // type is selected.
            StringBuilder filePath = new StringBuilder(CommunicationUtility.DEFAULT_CONFIG_FILE_PATH);

            filePath.Append(CommunicationUtility.BASE_CONVERT_CONFIG_FILE_NAME);
            filePath.Append(CommunicationUtility.EXT_CONFIG_FILE);

            return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath.ToString()));
        }

        /// <summary>
        /// 傳回項目名稱。
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。</param>
        /// <param name="itemValue">項目值。</param>
        /// <returns>項目名稱。</returns>
        public static String GetConfigurationItemName(String filePath, String sectionName, String itemValue)
        {
            if (!File.Exists(filePath))
            {
                return String.Empty;
            }

            // A non-empty section name becomes "[name]" so that it can be compared with a trimmed
            // header line. An empty name means matching starts from the first line.
            sectionName = String.IsNullOrEmpty(sectionName) ? String.Empty : new StringBuilder(CommunicationUtility.MARK_CONFIG_SECTION_LEFT).Append(sectionName).Append(CommunicationUtility.MARK_CONFIG_SECTION_RIGHT).ToString();

            String[] lines = File.ReadAllLines(filePath);

            Boolean isMyLevel = false;
            String name = String.Empty;

            for (Int32 index = 0; index < lines.Length; index++)
            {
                name = lines[index].Trim();

                if (String.IsNullOrEmpty(name))
                {
                    continue;
                }

                // Once the section header is found, this flag stays true. With a section name
                // given, the search ends at the next section header.
                if (isMyLevel)
                {
                    if (!String.IsNullOrEmpty(sectionName) && name.StartsWith(CommunicationUtility.MARK_CONFIG_SECTION_LEFT))
                    {
                        break;
                    }

                    // The first line whose value holds itemValue as one whole field wins.
                    if (name.Contains(CommunicationUtility.SPLITTER_CONFIG_ITEM) && name.Substring(name.IndexOf(CommunicationUtility.SPLITTER_CONFIG_ITEM) + 1).Split(new String[] { CommunicationUtility.SPLITTER_CONFIG_ITEM_VALUE }, StringSplitOptions.None).Contains(itemValue))
                    {
                        // The part before the first '=' is returned as the key name, untrimmed.
                        return name.Split(new String[] { CommunicationUtility.SPLITTER_CONFIG_ITEM }, StringSplitOptions.RemoveEmptyEntries)[0];
                    }
                }
                else
                {
                    isMyLevel = String.IsNullOrEmpty(sectionName) ? true : name.Equals(sectionName);
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// 傳回設定檔所有區段名稱。
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <returns>區段名稱陣列。</returns>
        public static String[] GetConfigurationSectionNames(String filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            // No CharSet is declared on this import, so the ANSI entry point fills the buffer.
            // Encoding.Default decodes it to match. Only names that fit in 1024 bytes are
            // returned.
            Byte[] sectionBuffer = new Byte[1024];  // 傳回緩衝

            // A missing file, or one with no sections, yields null and not an empty array.
            if (CommunicationUtility.GetPrivateProfileSectionNames(sectionBuffer, sectionBuffer.Length, filePath) > 0)
            {
                // The API separates names with NUL characters. Trimming the trailing NULs before
                // splitting avoids empty entries at the end.
                return Encoding.Default.GetString(sectionBuffer).Trim('\0').Split('\0');
            }

            return null;
        }

        /// <summary>
        /// 傳回區段名稱下項目集合。
        /// <remarks>
        /// for single level TYPE B.
        /// </remarks>
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。</param>
        /// <returns>
        /// 區段名稱下項目名稱集合。        
        /// </returns>
        public static String[] GetConfigurationItemNames(String filePath, String sectionName)
        {
            // Each entry is cut at its first '=', so "Key=a=b" yields "Key". Lines without '=' are
            // dropped.
            // A missing file or an empty or absent section gives an empty array.
            return (GetConfigurationItems(filePath, sectionName) ?? new String[0]).Cast<String>().Where(item => item.Contains("=")).Select(item => item.Substring(0, item.IndexOf("="))).ToArray();
        }

        /// <summary>
        /// 傳回區段名稱下項目集合。
        /// <remarks>
        /// for single level TYPE A.
        /// </remarks>
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。</param>
        /// <returns>
        /// 區段名稱下項目集合。        
        /// </returns>
        public static String[] GetConfigurationItems(String filePath, String sectionName)
        {
            // The section text must fit in 8192 bytes. A section with no entries gives null.
            Byte[] itemsBuffer = new Byte[8192];

            if (CommunicationUtility.GetPrivateProfileSection(sectionName, itemsBuffer, itemsBuffer.Length, filePath) > 0)
            {
                // The entries come back as "key=value" strings separated by NUL characters.
                return Encoding.Default.GetString(itemsBuffer).Trim('\0').Split('\0');
            }

            return null;
        }

        /// <summary>
        /// 傳回區段名稱下項目值。
        /// <remarks>
        /// for single level TYPE C.
        /// </remarks>
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。如果參數 sectionName，則「GetPrivateProfileString」會將該檔案路徑下「所有區段」以下所有「項目值」，以「新行(換行)」為分隔符號，組合成單一字串後，再回傳之。</param>        
        /// <param name="itemName">項目名稱。「GetPrivateProfileString」會將 [sectionName + itemName] 組合成字串後，再進行讀取。</param>
        /// <returns>
        /// 字串，若為查詢某 sectionName 則傳回該區段下所有的項目，若為查詢某 itemName 則傳回該項目所設定之內容。
        /// 若該項目為空值或未設定任何數值則傳回 String.Empty。
        /// </returns>
        public static String GetConfigurationItemValue(String filePath, String sectionName, String itemName)
        {
            if (!File.Exists(filePath))
            {
                return String.Empty;
            }

            try
            {
                String value = String.Empty;

                // When both section and key are given, the Windows profile API does an exact key
                // lookup. Any other combination falls back to scanning the text below.
                if (!String.IsNullOrEmpty(sectionName) && !String.IsNullOrEmpty(itemName))
                {
                    // Values longer than the 1024-character buffer are cut off by the API.
                    StringBuilder temp = new StringBuilder(1024);
                    CommunicationUtility.GetPrivateProfileString(sectionName, itemName, null, temp, temp.Capacity, filePath);
                    value = temp.ToString().Trim();
                }
                else
                {
                    // 根據 Section 設定搜尋之起始關鍵字
                    sectionName = String.IsNullOrEmpty(sectionName) ? String.Empty : new StringBuilder(CommunicationUtility.MARK_CONFIG_SECTION_LEFT).Append(sectionName).Append(CommunicationUtility.MARK_CONFIG_SECTION_RIGHT).ToString();

                    // 把設定檔全部字串都擷取出來
                    String[] lines = File.ReadAllLines(filePath);

                    // 查詢是否為「目標區段」以下所屬內容
                    Boolean isMyLevel = false;
                    String name = String.Empty;                    

                    for (Int32 index = 0; index < lines.Length; index++)
                    {
                        name = lines[index].Trim();

                        // 如果該字串內容為空，則跳開此次迴圈跑到下一個迴圈
                        if (String.IsNullOrEmpty(name))
                        {
                            continue;
                        }

                        //  是否為「目標區段」以下所屬內容，若為真則進行內容的查詢
                        if (isMyLevel)
                        {
                            // 若為查詢某 sectionName 則傳回該區段下所有的項目，若為查詢某 itemName 則傳回該項目所設定之內容
                            if ((name.StartsWith(itemName) && name.Contains(CommunicationUtility.SPLITTER_CONFIG_ITEM)) || (name.Contains(CommunicationUtility.SPLITTER_CONFIG_ITEM) && name.Contains(itemName)))
                            {
                                // 以「=」做分隔，傳回該項目所設定之內容
                                String[] infos = name.Split(new String[] { CommunicationUtility.SPLITTER_CONFIG_ITEM }, StringSplitOptions.None);
                                // The text after the last '=' is taken, so a value that itself
                                // contains '=' keeps only its final part.
                                value = infos[infos.Length - 1];
                                break;
                            }
                        }
                        else
                        {
                            // 如果根本沒有設定 Section，則無條件開啟查詢
                            isMyLevel = String.IsNullOrEmpty(sectionName) ? true : name.Equals(sectionName);
                        }
                    }
                }

                return value;
            }
            catch (Exception)
            {
                // Any read or parse failure is reported as an empty string, the same as a missing
                // entry.
                return String.Empty;
            }
        }

        /// <summary>
        /// 根據某索引值，從區段名稱下多個項目值集合中，取得指定內容。
        /// 該集合根據分隔符號切割字串後，進行回傳。
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。</param>
        /// <param name="itemName">項目名稱。</param>
        /// <param name="itemIndex">項目值索引。</param>
        /// <returns>
        /// 字串，若為查詢某 sectionName 則傳回該區段下所有的項目，若為查詢某 itemName 則傳回該項目所設定之內容。
        /// 若該項目為空值或未設定任何數值則傳回 String.Empty。
        /// </returns>
        public static String GetConfigurationItemValue(String filePath, String sectionName, String itemName, Int32 itemIndex)
        {
            String value = GetConfigurationItemValue(filePath, sectionName, itemName);

            if (String.IsNullOrEmpty(value))
            {
                return String.Empty;
            }

            // 以「分隔符號」做分隔，根據 INDEX 傳回該項目值之內容
            return value.Split(new String[] { CommunicationUtility.SPLITTER_CONFIG_ITEM_VALUE }, StringSplitOptions.None)[itemIndex].Replace("\"", String.Empty); // 預設 index = 0 之 Value
        }

        /// <summary>
        /// 根據分隔符號切割字串後，取得多個項目值，並以陣列形式進行回傳。
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。</param>
        /// <param name="itemName">項目名稱。</param>
        /// <returns>若設定檔中有對應之區段與項目名稱，則回傳一陣列，否則回傳 NULL。</returns>
        public static String[] GetConfigurationItemValues(String filePath, String sectionName, String itemName)
        {
            String value = GetConfigurationItemValue(filePath, sectionName, itemName);

            if (String.IsNullOrEmpty(value))
            {
                return null;
            }

            // Fields keep their quotes and surrounding spaces. Empty fields between commas are
            // kept, so field positions match the INDEX_CONFIG_ITEM_VALUE_* constants.
            return value.Split(new String[] { CommunicationUtility.SPLITTER_CONFIG_ITEM_VALUE }, StringSplitOptions.None);
        }

        /// <summary>
        /// 取得區段名稱下某一項目 (itemName) 之後連續之項目值集合。
        /// <para>example:</para>
        /// <para>[filePath, sectionName, ItemA, 0]</para>
        /// <para>[filePath, sectionName, ItemA, 1]</para>
        /// <para>[filePath, sectionName, ItemA, 2]</para>        
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。</param>
        /// <param name="itemName">項目名稱。</param>
        /// <param name="startIndex">項目索引起始值。</param>
        /// <returns>若設定檔中有對應之區段與項目名稱，則回傳一陣列，否則回傳 NULL。</returns>
        public static String[] GetConfigurationItemNValues(String filePath, String sectionName, String itemName, Int32 startIndex)
        {
            return CommunicationUtility.GetConfigurationItemNValues(filePath, sectionName, itemName, startIndex, -1);
        }

        /// <summary>
        /// 取得區段名稱下某一項目 (itemName) 之後連續之項目值集合。
        /// <para>example:</para>
        /// <para>[filePath, sectionName, ItemA, 0]</para>
        /// <para>[filePath, sectionName, ItemA, 1]</para>
        /// <para>[filePath, sectionName, ItemA, 2]</para>        
        /// </summary>
        /// <param name="filePath">檔案路徑。</param>
        /// <param name="sectionName">區段名稱。</param>
        /// <param name="itemName">項目名稱。</param>
        /// <param name="startIndex">項目索引起始值。</param>
        /// <param name="digits">「項目索引」的位數。若為 -1 則不特別指定。</param>
        /// <returns>若設定檔中有對應之區段與項目名稱，則回傳一陣列，否則回傳 NULL。</returns>
        public static String[] GetConfigurationItemNValues(String filePath, String sectionName, String itemName, Int32 startIndex, Int32 digits)
        {
            List<String> values = new List<String>();
            String format = "{0}{1}";

            // With `digits` above 1 the index is zero-padded. For example, itemName "P", start 1
            // and digits 3 read "P001", "P002" and so on. A value of -1 or 1 uses the number as it
            // is.
            if (digits > 1)
            {
                format = "{0}{1:D" + digits + "}";
            }

            // Reading stops at the first key whose value is empty or missing, so a gap in
            // numbering ends the list. The result is an empty array, never null, when the first
            // key is absent.
            while (true)
            {
                String value = CommunicationUtility.GetConfigurationItemValue(filePath, sectionName, String.Format(format, itemName, startIndex++));

                if (String.IsNullOrEmpty(value))
                {
                    break;
                }

                values.Add(value);
            }

            return values.ToArray();
        }
        #endregion

        #region - 宣告轉換、分析與格式化方法 -

        /// <summary>
        /// 交換高低位。
        /// </summary>
        /// <param name="source">來源陣列。</param>
        /// <param name="offset">起始位址。</param>
        /// <param name="length">高低位交換的範圍。</param>
        /// <param name="swapSize">交換位數。</param>
        /// <returns>交換高低位後之內容。</returns>
        public static Byte[] SwapHL(Byte[] source, Int32 offset, Int32 length, Int32 swapSize)
        {
            // A null or empty source, a negative offset, a non-positive length, a length larger
            // than the source, or a swap size larger than the length all return the source
            // unchanged.
            if ((source == null || source.Length == 0) || (offset < 0 || length <= 0 || source.Length < length || swapSize > length))
            {
                return source;
            }

            Byte[] found = new Byte[swapSize];

            List<Byte> temp = new List<Byte>();
            List<Byte> result = new List<Byte>();

            // Bytes before `offset` are copied as they are.
            for (Int32 i = 0; i < offset; i++)
            {
                result.Add(source[i]);
            }

            for (Int32 i = offset; i < offset + length; i += swapSize)
            {
                // A final group that would run past the array end is dropped from the swapped
                // region.
                if (i + swapSize > source.Length)
                {
                    break;
                }

                Array.Copy(source, i, found, 0, swapSize);

                // Each new group is inserted in front, so two consecutive groups come out in
                // reverse order. For example, "ABCD" then "EFGH" becomes "EFGHABCD".
                temp.InsertRange(0, found);

                // The result is flushed after every two groups, so swapping happens pairwise and
                // never across more than two groups.
                if (temp.Count >= swapSize * 2)
                {
                    result.AddRange(temp.ToArray());
                    temp.Clear();
                }
            }

            // A single leftover group with no partner is appended unswapped.
            if (temp.Count > 0)
            {
                result.AddRange(temp.ToArray());
            }

            // Bytes after the swapped region are copied as they are.
            for (Int32 i = offset + length; i < source.Length; i++)
            {
                result.Add(source[i]);
            }

            return result.ToArray();
        }

        /// <summary>
        /// 將 ASCII 字碼陣列轉成 ASCII 字串。
        /// </summary>
        /// <param name="asciis">傳入之 ASCII 字碼陣列。</param>
        /// <returns>字串內容。</returns>
        public static String AsciiToString(Byte[] asciis)
        {
            if (asciis == null || asciis.Length == 0)
            {
                return String.Empty;
            }

            List<Char> chars = new List<Char>();

            foreach (Byte value in asciis)
            {
                chars.Add((Char)value);
            }

            return new String(chars.ToArray());
        }

        /// <summary>
        /// 將 Byte 陣列轉成 16 進位字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <returns>16 進位字串。</returns>
        public static String BytesToHex(Byte[] bytes, Boolean space)
        {
            return CommunicationUtility.BytesToHex(bytes, false, space);
        }

        /// <summary>
        /// 將 Byte 陣列轉成反轉後之 16 進位字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="reverse">是否反轉字串。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <returns>16 進位字串。</returns>
        public static String BytesToHex(Byte[] bytes, Boolean reverse, Boolean space)
        {
            return CommunicationUtility.BytesToHex(bytes, 0, bytes.Length, reverse, space);
        }

        /// <summary>
        /// 根據指定位址與長度，讀取 Byte 陣列之內容，將 Byte 陣列轉成反轉後之 16 進位字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="startIndex">Byte 陣列之起始位址。</param>
        /// <param name="length">欲讀取的長度。</param>
        /// <param name="reverse">是否反轉字串。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <returns>16 進位字串。</returns>
        public static String BytesToHex(Byte[] bytes, Int32 startIndex, Int32 length, Boolean reverse, Boolean space)
        {
            return CommunicationUtility.BytesToHex(bytes, startIndex, length, reverse, space, true);
        }

        /// <summary>
        /// 根據指定位址與長度，讀取 Byte 陣列之內容，將 Byte 陣列轉成反轉後之 16 進位字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="startIndex">Byte 陣列之起始位址。</param>
        /// <param name="length">欲讀取的長度。</param>
        /// <param name="reverse">是否反轉字串。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <param name="mustDebugMode">是否須於除錯模式下執行。</param>
        /// <returns>16 進位字串。</returns>
        public static String BytesToHex(Byte[] bytes, Int32 startIndex, Int32 length, Boolean reverse, Boolean space, Boolean mustDebugMode)
        {
            // An invalid range gives an empty string instead of throwing.
            if (bytes == null || bytes.Length == 0 || startIndex < 0 || length <= 0 || length > (bytes.Length - startIndex))
            {
                return String.Empty;
            }

            StringBuilder hexDatas = new StringBuilder(1024);
            Int32 count = 0;

            for (Int32 index = startIndex; index < bytes.Length; index++)
            {
                if (count >= length)
                {
                    break;
                }

                Byte value = bytes[index];

                if (space && hexDatas.Length > 0)
                {
                    hexDatas.Append(" ");
                }

                if (reverse)
                {
                    // Reversing inserts each byte's hex at the front, so the byte order is
                    // reversed while each byte's two digits stay in order.
                    hexDatas.Insert(0, value.ToString("X2"));
                }
                else
                {
                    hexDatas.Append(value.ToString("X2"));
                }

                count++;
            }

            return hexDatas.ToString();
        }

        /// <summary>
        /// 將 Byte 陣列轉成 ASCII 字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <returns>ASCII 字串。</returns>
        public static String BytesToAscii(Byte[] bytes, Boolean space)
        {
            return CommunicationUtility.BytesToAscii(bytes, false, space);
        }

        /// <summary>
        /// 將 Byte 陣列轉成反轉後之 ASCII 字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="reverse">是否反轉字串。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <returns>ASCII 字串。</returns>
        public static String BytesToAscii(Byte[] bytes, Boolean reverse, Boolean space)
        {
            return CommunicationUtility.BytesToAscii(bytes, 0, bytes.Length, reverse, space);
        }

        /// <summary>
        /// 根據指定位址與長度，讀取 Byte 陣列之內容，將 Byte 陣列轉成反轉後之 ASCII 字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="startIndex">Byte 陣列之起始位址。</param>
        /// <param name="length">欲讀取的長度。</param>
        /// <param name="reverse">是否反轉字串。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <returns>ASCII 字串。</returns>
        public static String BytesToAscii(Byte[] bytes, Int32 startIndex, Int32 length, Boolean reverse, Boolean space)
        {
            return CommunicationUtility.BytesToAscii(bytes, startIndex, length, reverse, space, true);
        }

        /// <summary>
        /// 根據指定位址與長度，讀取 Byte 陣列之內容，將 Byte 陣列轉成反轉後之 ASCII 字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="startIndex">Byte 陣列之起始位址。</param>
        /// <param name="length">欲讀取的長度。</param>
        /// <param name="reverse">是否反轉字串。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <param name="mustDebugMode">是否須於除錯模式下執行。</param>
        /// <returns>ASCII 字串。</returns>
        public static String BytesToAscii(Byte[] bytes, Int32 startIndex, Int32 length, Boolean reverse, Boolean space, Boolean mustDebugMode)
        {
            return CommunicationUtility.BytesToAscii(bytes, startIndex, length, reverse, space, true, true);
        }

        /// <summary>
        /// 根據指定位址與長度，讀取 Byte 陣列之內容，將 Byte 陣列轉成反轉後之 ASCII 字串。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="startIndex">Byte 陣列之起始位址。</param>
        /// <param name="length">欲讀取的長度。</param>
        /// <param name="reverse">是否反轉字串。</param>
        /// <param name="space">是否以空白分隔字串。</param>
        /// <param name="padding">是否要在字串最前面補「0」。</param>
        /// <param name="mustDebugMode">是否須於除錯模式下執行。</param>
        /// <returns>ASCII 字串。</returns>
        public static String BytesToAscii(Byte[] bytes, Int32 startIndex, Int32 length, Boolean reverse, Boolean space, Boolean padding, Boolean mustDebugMode)
        {
            if (bytes == null || bytes.Length == 0 || startIndex < 0 || length <= 0 || length > (bytes.Length - startIndex))
            {
                return String.Empty;
            }

            StringBuilder asciis = new StringBuilder(length);
            Int32 count = 0;

            for (Int32 index = startIndex; index < bytes.Length; index++)
            {
                if (count >= length)
                {
                    break;
                }

                Byte value = bytes[index];

                // With padding on, NUL bytes show as '0'. The six-argument overload always turns
                // padding on.
                if (padding && value == 0x00)
                {
                    value = 0x30;
                }

                if (space && asciis.Length > 0)
                {
                    asciis.Append(" ");
                }

                if (reverse)
                {
                    asciis.Insert(0, (Char)value);
                }
                else
                {
                    asciis.Append((Char)value);
                }

                count++;
            }

            return asciis.ToString();
        }

        /// <summary>
        /// 根據指定位址與長度，讀取 Byte 陣列之內容，依據指定之「DSP 暫存器個數」，進行高低位切換。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="startIndex">Byte 陣列之起始位址。</param>
        /// <param name="length">欲讀取的長度。</param>
        /// <param name="isHex">是否為 HEX 格式。</param>
        /// <returns>值(Value)。</returns>
        public static String BytesToValue(Byte[] bytes, Int32 startIndex, Int32 length, Boolean isHex)
        {
            return CommunicationUtility.BytesToValue(bytes, startIndex, length, isHex, true);
        }

        /// <summary>
        /// 根據指定位址與長度，讀取 Byte 陣列之內容，依據指定之「DSP 暫存器個數」，進行高低位切換。
        /// </summary>
        /// <param name="bytes">傳入之 Byte 陣列。</param>
        /// <param name="startIndex">Byte 陣列之起始位址。</param>
        /// <param name="length">欲讀取的長度。</param>
        /// <param name="isHex">是否為 HEX 格式。</param>
        /// <param name="swapHL">是否高低位切換。</param>
        /// <returns>值(Value)。</returns>
        public static String BytesToValue(Byte[] bytes, Int32 startIndex, Int32 length, Boolean isHex, Boolean swapHL)
        {
            // The range must lie wholly inside the array. Otherwise an empty string is returned
            // instead of throwing.
            if (bytes == null || startIndex < 0 || startIndex >= bytes.Length || length <= 0 || length > bytes.Length || startIndex + length > bytes.Length)
                return String.Empty;

            Int32 swapSize = 4;   // DSP 暫存器個數
            Byte[] datas = new Byte[length];

            Array.Copy(bytes, startIndex, datas, 0, datas.Length);

            // With 8 ASCII characters "FFFE0001", the swap yields "0001FFFE". In decimal mode this
            // is then parsed as hex, giving 131070.
            if (swapHL)
                datas = CommunicationUtility.SwapHL(datas, 0, datas.Length, swapSize);

            if (isHex)
            {
                // In hex mode the swapped ASCII text is returned as it is, with no numeric
                // parsing.
                return Encoding.ASCII.GetString(datas);
            }
            else
            {
                // Non-hex characters or more than 16 hex digits make Parse throw. The exception is
                // not caught here.
                return Int64.Parse(Encoding.ASCII.GetString(datas), NumberStyles.HexNumber).ToString();
            }
        }

        /// <summary>
        /// 將字串轉成 Byte 陣列。
        /// </summary>
        /// <param name="value">傳入字串。</param>
        /// <param name="words">字組(Word)個數。</param>
        /// <param name="isHex">是否為 HEX 格式。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ValueToBytes(String value, Int32 words, Boolean isHex)
        {
            return CommunicationUtility.ValueToBytes(value, words, isHex, true);
        }

        /// <summary>
        /// 將字串轉成 Byte 陣列，依據指定之「DSP 暫存器個數」，進行高低位切換。
        /// </summary>
        /// <param name="value">傳入字串。</param>
        /// <param name="words">字組(Word)個數。</param>
        /// <param name="isHex">是否為 HEX 格式。</param>
        /// <param name="swapHL">是否高低位切換。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ValueToBytes(String value, Int32 words, Boolean isHex, Boolean swapHL)
        {
            // 轉碼
            if (isHex)
            {
                // In hex mode the text is left-padded with '0' to 8 characters for two words or 4
                // for one. Longer text is kept as it is.
                value = value.PadLeft(words == 2 ? 4 << 1 : 4, '0');
            }
            else
            {
                if (words == 2)
                {
                    // Decimal input becomes 8 uppercase hex characters for two words, e.g. 65536
                    // gives "00010000". As for one word, a negative value keeps its last 8, the
                    // low 32 bits: -2 gives "FFFFFFFE".
                    value = Int64.Parse(value).ToString("X8");
                    value = value.Substring(value.Length - 8, 8);
                }
                else
                {
                    // For one word the value is cut to its last 4 hex characters, so only the low
                    // 16 bits survive. For example, -1 gives "FFFFFFFFFFFFFFFF", which becomes
                    // "FFFF".
                    value = Int64.Parse(value).ToString("X4");
                    value = value.Substring(value.Length - 4, 4);   // 強制只要 16 bit
                }
            }

            // Each hex character becomes its ASCII code, so the result is ASCII text and not
            // binary.
            Byte[] datas = new Byte[value.Length];

            for (Int32 i = 0; i < value.Length; i++)
            {
                datas[i] = (Byte)value[i];
            }

            if (words == 2)
            {
                Int32 swapSize = 4;   // DSP 暫存器個數 => Hx : 4 Bytes

                // 交換字元
                if (swapHL)
                    datas = CommunicationUtility.SwapHL(datas, 0, datas.Length, swapSize);

                // 擴充 Buffer 以符合格式
                Array.Resize(ref datas, swapSize * words + 6);

                // The loop copies from the top down, so the 8 data characters move to indexes
                // 6..13 without overwriting unread bytes. This only works while the data is
                // exactly 8 characters.
                for (Int32 i = 13; i > 5; i--)
                {
                    datas[i] = datas[i - 6];
                }

                // The six characters "000204" are placed in front of the data, e.g. "000204" +
                // "00000001" for 65536.
                datas[0] = 0x30;    // '0'
                datas[1] = 0x30;    // '0'
                datas[2] = 0x30;    // '0'
                datas[3] = 0x32;    // '2'
                datas[4] = 0x30;    // '0'
                datas[5] = 0x34;    // '4'
            }

            return datas;
        }

        /// <summary>
        /// 取得指定之參數位址。
        /// </summary>
        /// <param name="parName">參數名稱。</param>
        /// <returns>參數位址。</returns>
        public static String GetParAddress(String parName)
        {
            Int32 index = 0; //目前選擇之索引
            // The section is the first two characters of the parameter name, so names shorter than
            // two characters throw.
            String key = parName.Substring(0, 2); //區段名稱(例如: EE、DA、E8 等等...)            
            // Field 0 of the entry is taken as the parameter address.
            return GetConfigurationItemValue(GetConfigurationFilePath(), key, parName, index);
        }

        /// <summary>
        /// 取得指定之參數位址之群組。
        /// </summary>
        /// <param name="addr">參數位址。</param>
        /// <returns>取得指定之參數位址之群組。</returns>
        public static Int16 GetParGroup(String addr)
        {
            if (!String.IsNullOrEmpty(addr))
                return Int16.Parse(addr.Substring(2, 2), NumberStyles.HexNumber);
            else
                return 0;
        }

        /// <summary>
        /// 取得指定之參數位址之索引號碼。
        /// </summary>
        /// <param name="addr">參數位址。</param>
        /// <returns>指定之參數位址之索引號碼。</returns>
        public static Int16 GetParNum(String addr)
        {
            if (!String.IsNullOrEmpty(addr))
                return Int16.Parse(addr.Substring(4, 2), NumberStyles.HexNumber);
            else
                return 0;
        }

        /// <summary>
        /// 取得指定之參數值。
        /// </summary>
        /// <param name="parName">參數名稱。</param>
        /// <param name="buf">Byte 陣列。</param>
        /// <param name="msg">傳回訊息。</param>
        /// <returns>是否取得成功。</returns>
        public static Boolean GetParVal(String parName, ref Byte[] buf, out String msg)
        {
            return CommunicationUtility.GetParVal(parName, ref buf, out msg, false);
        }

        /// <summary>
        /// 取得指定之參數值。
        /// </summary>
        /// <param name="parName">參數名稱。</param>
        /// <param name="buf">Byte 陣列。</param>
        /// <param name="msg">傳回訊息。</param>
        /// <param name="isAdapterOn">是否開啟轉接卡模式。</param>
        /// <returns>是否取得成功。</returns>
        public static Boolean GetParVal(String parName, ref Byte[] buf, out String msg, Boolean isAdapterOn)
        {
            msg = String.Empty;
            String addr = GetParAddress(parName);
            // A name missing from the configuration file has no address, and nothing is read.
            if (String.IsNullOrEmpty(addr))
                return false;
            Int32 grp = GetParGroup(addr);
            Int32 num = GetParNum(addr);
            // The whole length of `buf` is requested, so the caller sizes the buffer to the
            // expected reply.
            return Communication.DSPtoPC( grp, num, ref buf, 0, buf.Length, ref msg, isAdapterOn);
        }

        /// <summary>
        /// 設定指定之參數值。
        /// </summary>
        /// <param name="parName">參數名稱。</param>
        /// <param name="buf">Byte 陣列。</param>
        /// <param name="msg">傳回訊息。</param>
        /// <returns>是否取得成功。</returns>
        public static Boolean SetParVal(String parName, ref Byte[] buf, out String msg)
        {
            return CommunicationUtility.SetParVal(parName, ref buf, out msg, false);
        }

        /// <summary>
        /// 設定指定之參數值。
        /// </summary>
        /// <param name="parName">參數名稱。</param>
        /// <param name="buf">Byte 陣列。</param>
        /// <param name="msg">傳回訊息。</param>
        /// <param name="isAdapterOn">是否開啟轉接卡模式。</param>
        /// <returns>是否取得成功。</returns>
        public static Boolean SetParVal(String parName, ref Byte[] buf, out String msg, Boolean isAdapterOn)
        {
            msg = String.Empty;
            String addr = GetParAddress(parName);
            // A name missing from the configuration file has no address, and nothing is written.
            if (String.IsNullOrEmpty(addr))
                return false;
            Int32 grp = GetParGroup(addr);
            Int32 num = GetParNum(addr);
            // The whole buffer is sent.
            return Communication.PCtoDSP(grp, num, ref buf, 0, buf.Length, ref msg, isAdapterOn);
        }
        #endregion

        #region - 宣告其它輔助方法 -

        /// <summary>
        /// 將 ASCII 字碼之字串轉成 Byte 陣列。
        /// </summary>
        /// <param name="str">ASCII 字碼之字串。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] StrToBytes(String str)
        {
            Int32 length = 0;

            if (!String.IsNullOrEmpty(str))
            {
                length = str.Length;
            }

            return StrToBytes(str, length);
        }

        /// <summary>
        /// 將 ASCII 字碼之字串轉成 Byte 陣列。
        /// </summary>
        /// <param name="str">ASCII 字碼之字串。</param>
        /// <param name="size">轉換大小。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] StrToBytes(String str, Int32 size)
        {
            // The result always has exactly `size` bytes. Longer text is truncated, shorter text
            // is padded with zero bytes, and a null or empty string gives all zeros.
            Byte[] datas = new Byte[size];

            if (!String.IsNullOrEmpty(str))
            {
                Char[] chars = str.ToCharArray();

                for (Int32 i = 0; i < datas.Length; i++)
                {
                    if (i >= chars.Length)
                    {
                        datas[i] = (Byte)((Char)0x00);
                    }
                    else
                    {
                        // Each char is cast to Byte, so characters above 0xFF lose their high
                        // byte.
                        datas[i] = (Byte)chars[i];
                    }
                }
            }

            return datas.ToArray();
        }

        /// <summary>
        /// 顯示主控台視窗。
        /// </summary>
        public static void ShowConsole()
        {
            ConsoleRaiser.OpenConsole();
        }

        /// <summary>
        /// 關閉主控台視窗。
        /// </summary>
        public static void HideConsole()
        {
            ConsoleRaiser.CloseConsole();
        }

        /// <summary>
        /// 設定主控台模式。
        /// </summary>
        /// <param name="mode">是否開啟主控台模式。</param>
        public static void SetDebugMode(Boolean mode)
        {
            CommunicationUtility.DEBUG_MODE_ON = mode;
        }

        /// <summary>
        /// 設定主控台解釋模式。
        /// </summary>
        /// <param name="mode">是否開啟主控台解釋模式。</param>
        public static void SetExplainMode(Boolean mode)
        {
            CommunicationUtility.DEBUG_EXPLAIN_ON = mode;
        }

        /// <summary>
        /// 設定主控台記錄模式。
        /// </summary>
        /// <param name="mode">是否開啟主控台記錄模式。</param>
        public static void SetLogMode(Boolean mode)
        {
            CommunicationUtility.DEBUG_LOG_ON = mode;
        }

        /// <summary>
        /// 設定主控台記錄模式下之檔案路徑。
        /// </summary>
        /// <param name="path">記錄之檔案路徑。</param>
        public static void SetLogPath(String path)
        {
            CommunicationUtility.DEBUG_LOG_PATH = path;
        }

        /// <summary>
        /// 將指定內容顯示於主控台視窗中。
        /// </summary>
        /// <param name="format">輸出格式。</param>
        /// <param name="args">不定個數之輸出內容。</param>
        public static void ToConsole(String format, params Object[] args)
        {
            // Nothing is printed or logged unless debug mode is on. Log mode alone writes nothing.
            if (!CommunicationUtility.DEBUG_MODE_ON)
            {
                return;
            }

            Console.WriteLine(format, args);

            String explain = String.Empty;

            // The explanation is only built when args[0] holds the frame as a hex string and the
            // format text begins with the direction marker.
            if (CommunicationUtility.DEBUG_EXPLAIN_ON && args != null && args.Length > 0)
            {
                if (format.StartsWith(">> Modbus"))
                {
                    explain = CommunicationUtility.ToExplainOut(args[0].ToString());
                }

                if (format.StartsWith("<< Modbus"))
                {
                    explain = CommunicationUtility.ToExplainIn(args[0].ToString());
                }
            }

            if (!String.IsNullOrEmpty(explain))
            {
                Console.WriteLine(explain);
                Console.WriteLine();
            }

            // 記錄模式
            if (CommunicationUtility.DEBUG_LOG_ON)
            {
                if (String.IsNullOrEmpty(CommunicationUtility.DEBUG_LOG_PATH))
                {
                    // With no path set, the first log write picks a timestamped file name relative
                    // to the current directory. Later writes keep using that same file.
                    CommunicationUtility.DEBUG_LOG_PATH = String.Format("debug_{0}.log", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                }

                try
                {
                    // Append mode with FileShare.ReadWrite lets the log be read while it is being
                    // written. The file is reopened on every call.
                    using (StreamWriter output = new StreamWriter(File.Open(CommunicationUtility.DEBUG_LOG_PATH, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        output.WriteLine(format, args);

                        if (!String.IsNullOrEmpty(explain))
                        {
                            output.WriteLine(explain);
                            output.WriteLine();
                        }

                        output.Close();
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 傳回 16 進位之值。
        /// </summary>
        /// <param name="bytes">陣列。</param>
        /// <param name="space">是否加上空白。</param>
        /// <returns>16 進位之值。</returns>
        public static String ToHex(Byte[] bytes, Boolean space)
        {
            return ToHex(bytes, 2, space);
        }
        
        /// <summary>
        /// 傳回 16 進位之值。
        /// </summary>
        /// <param name="bytes">陣列。</param>
        /// <param name="digits">每個值的位數。</param>
        /// <param name="space">是否加上空白。</param>
        /// <returns>16 進位之值。</returns>
        public static String ToHex(Byte[] bytes, Int32 digits, Boolean space)
        {            
            if (bytes == null || bytes.Length == 0)
            {
                return String.Empty;
            }

            return ToHex(bytes, 0, bytes.Length, digits, space);
        }

        /// <summary>
        /// 傳回 16 進位之值。
        /// </summary>
        /// <param name="bytes">陣列。</param>
        /// <param name="offset">起始位址。</param>
        /// <param name="length">轉換區域長度。</param>        
        /// <param name="digits">每個值的位數。</param>
        /// <param name="space">是否加上空白。</param>
        /// <returns>16 進位之值。</returns>
        public static String ToHex(Byte[] bytes, Int32 offset, Int32 length, Int32 digits, Boolean space)
        {
            if (bytes == null || bytes.Length == 0 || offset < 0 || length <= 0 || length > bytes.Length - offset)
            {
                return String.Empty;
            }

            StringBuilder hexs = new StringBuilder(1024);
            Int32 count = 0;

            for (Int32 index = offset; index < bytes.Length; index++)
            {
                if (count >= length)
                {
                    break;
                }

                Byte value = bytes[index];

                if (space && hexs.Length > 0)
                {
                    hexs.Append(" ");
                }

                // `digits` sets the minimum width per byte, e.g. 0x0A with digits 4 gives "000A".
                String format = String.Format("X{0}", digits);
                hexs.Append(value.ToString(format));
                count++;
            }

            return hexs.ToString();
        }

        /// <summary>
        /// 傳回轉換的字串。
        /// </summary>
        /// <param name="ascii">ASCII 碼值。</param>
        /// <param name="offset">起始位址。</param>
        /// <param name="length">轉換區域長度。</param>
        /// <param name="space">是否加上空白。</param>
        /// <returns>轉換的字串。</returns>
        public static String FromAscii(Byte[] ascii, Int32 offset, Int32 length, Boolean space)
        {
            if (ascii == null || ascii.Length == 0 || offset < 0 || length <= 0 || length > (ascii.Length - offset))
            {
                return String.Empty;
            }

            StringBuilder chars = new StringBuilder(1024);
            Int32 count = 0;

            for (Int32 index = offset; index < ascii.Length; index++)
            {
                if (count >= length)
                {
                    break;
                }

                if (space && chars.Length > 0)
                {
                    chars.Append(" ");
                }

                // Each byte becomes the character with that code.
                chars.Append(Convert.ToChar(ascii[index]));
                count++;
            }

            return chars.ToString();
        }

        /// <summary>
        /// 傳回解釋的字串。
        /// </summary>
        /// <param name="modbusAscii">MODBUS ASCII 字碼之內容。</param>
        /// <returns>解釋的字串。</returns>
        public static String ToExplainOut(String modbusAscii)
        {
            StringBuilder builder = new StringBuilder();

            if (!String.IsNullOrEmpty(modbusAscii))
            {
                try
                {
                    // Spaces are removed and letters upper-cased first, so the text to explain can
                    // be spaced hex of either case.
                    modbusAscii = modbusAscii.Replace(" ", "").ToUpper();

                    // Only text that starts with ':' (0x3A) and ends with CR LF (0D0A) is
                    // explained. Anything else yields an empty string.
                    if (modbusAscii.StartsWith("3A") && modbusAscii.EndsWith("0D0A"))
                    {
                        Byte[] bytes = CommunicationUtility.HexToBytes(modbusAscii);
                        String buffers = CommunicationUtility.FromAscii(bytes, 0, bytes.Length, false);

                        // The offsets assume a Modbus ASCII frame. The ':' is at 0, the station is
                        // at 1-2, the function is at 3-4, the address is at 5-8 and the word count
                        // is at 9-12.
                        String dat1 = buffers.Substring(1, 2);
                        String dat2 = buffers.Substring(3, 2);
                        String address = buffers.Substring(5, 4);

                        switch (dat2)
                        {
                            /* READ */
                            case "03":
                            case "04":
                                builder.Append(String.Format("對 局號 [ {0} ] 的 位址 [ {1} ] 讀取 [ {2} ] 個 Word", dat1, address, buffers.Substring(9, 4)));
                                break;

                            /* WRITE - ACK */
                            case "06":
                                builder.Append(String.Format("對 局號 [ {0} ] 的 位址 [ {1} ] 寫入 1 個 Word：[ {2} ] ", dat1, address, buffers.Substring(9, 4)));
                                break;

                            /* WRITE - REQ */
                            case "10":
                                // For function 10 the byte count is at 13-14. The data runs from
                                // 15 up to the last four characters, which hold the LRC and CR LF.
                                builder.Append(String.Format("對 局號 [ {0} ] 的 位址 [ {1} ] 寫入 [ {2} ] 個 Word 共 [ {3} ] Bytes 資料，內容為：[ {4} ]", dat1, address, buffers.Substring(9, 4), buffers.Substring(13, 2), buffers.Substring(15, bytes.Length - 15 - 4)));
                                break;

                            default:
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    builder.Append(e.Message);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// 傳回解釋的字串。
        /// </summary>
        /// <param name="modbusAscii">MODBUS ASCII 字碼之內容。</param>
        /// <returns>解釋的字串。</returns>
        public static String ToExplainIn(String modbusAscii)
        {
            StringBuilder builder = new StringBuilder();

            if (!String.IsNullOrEmpty(modbusAscii))
            {
                try
                {
                    modbusAscii = modbusAscii.Replace(" ", "").ToUpper();

                    if (modbusAscii.StartsWith("3A") && modbusAscii.EndsWith("0D0A"))
                    {
                        Byte[] bytes = CommunicationUtility.HexToBytes(modbusAscii);
                        String buffers = CommunicationUtility.FromAscii(bytes, 0, bytes.Length, false);

                        String dat1 = buffers.Substring(1, 2);
                        String dat2 = buffers.Substring(3, 2);

                        switch (dat2)
                        {
                            /* READ */
                            case "03":
                            case "04":
                                // In a read reply the byte count sits at 5-6. The data runs from 7
                                // up to the last four characters, which hold the LRC and CR LF.
                                builder.Append(String.Format("從 局號 [ {0} ] 取得了 [ {1} ] Bytes 資料： [ {2} ]", dat1, buffers.Substring(5, 2), buffers.Substring(7, bytes.Length - 7 - 4)));
                                break;

                            /* WRITE - ACK */
                            case "06":
                                builder.Append(String.Format("對 局號 [ {0} ] 的 位址 [ {1} ] 寫入了 1 個 Word：[ {2} ]", dat1, buffers.Substring(5, 4), buffers.Substring(9, 4)));
                                break;

                            /* WRITE - REQ */
                            case "10":
                                builder.Append(String.Format("對 局號 [ {0} ] 的 位址 [ {1} ] 寫入了 [ {2} ] 個 Word", dat1, buffers.Substring(5, 4), buffers.Substring(9, 4)));
                                break;

                            default:
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    builder.Append(e.Message);
                }
            }

            return builder.ToString();
        }
        #endregion

        #region - 宣告 C# 轉換方法 -

        /// <summary>
        /// 將 16 進位字串轉成 Byte 陣列。
        /// </summary>
        /// <param name="hex">16 進位字串。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] HexToBytes(String hex)
        {
            if (String.IsNullOrEmpty(hex))
            {
                return new Byte[0];
            }

            hex = hex.Replace(" ", "");

            // `length` is taken before any padding.
            Int32 length = hex.Length;

            if (length % 2 != 0)
            {
                hex = String.Format("0{0}", hex);
            }

            List<Byte> temp = new List<Byte>(length / 2);
            Byte elem = 0;

            for (Int32 i = 0; i < length; i += 2)
            {
                // A pair that is not hex makes the whole result an empty array, not a partial one.
                if (!Byte.TryParse(hex.Substring(i, 2), NumberStyles.HexNumber, null, out elem))
                {
                    return new Byte[0];
                }

                temp.Add(elem);
            }

            return temp.ToArray();
        }

        /// <summary>
        /// 將 Int16 值轉成 BE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">Int16 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesBE(Int16 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            // BitConverter follows machine byte order, so the bytes are reversed only on
            // little-endian machines to get big-endian output.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }

        /// <summary>
        /// 將 UInt16 值轉成 BE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">UInt16 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesBE(UInt16 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }

        /// <summary>
        /// 將 Int32 值轉成 BE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">Int32 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesBE(Int32 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }
        
        /// <summary>
        /// 將 UInt32 值轉成 BE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">UInt32 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesBE(UInt32 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }

        /// <summary>
        /// 將 Int16 值轉成 LE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">Int16 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesLE(Int16 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            // The bytes are reversed only on big-endian machines, so the output is little-endian
            // everywhere.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }

        /// <summary>
        /// 將 UInt16 值轉成 LE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">UInt16 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesLE(UInt16 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }

        /// <summary>
        /// 將 Int32 值轉成 LE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">Int32 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesLE(Int32 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }

        /// <summary>
        /// 將 UInt32 值轉成 LE 格式的 Byte 陣列。
        /// </summary>
        /// <param name="value">UInt32 值。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytesLE(UInt32 value)
        {
            Byte[] temp = BitConverter.GetBytes(value);

            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return temp;
        }

        /// <summary>
        /// 將 Byte 陣列轉成 Int16 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>Int16 值。</returns>
        public static Int16 ToInt16(Byte[] bytes)
        {
            // These use machine byte order and read from index 0, so the array must hold at least
            // the size of the type.
            return BitConverter.ToInt16(bytes, 0);
        }

        /// <summary>
        /// 將 Byte 陣列轉成 UInt16 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>UInt16 值。</returns>
        public static UInt16 ToUInt16(Byte[] bytes)
        {
            return BitConverter.ToUInt16(bytes, 0);
        }

        /// <summary>
        /// 將 Byte 陣列轉成 Int32 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>Int32 值。</returns>
        public static Int32 ToInt32(Byte[] bytes)
        {
            return BitConverter.ToInt32(bytes, 0);
        }

        /// <summary>
        /// 將 Byte 陣列轉成 UInt32 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>UInt32 值。</returns>
        public static UInt32 ToUInt32(Byte[] bytes)
        {
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>
        /// 將 BE 格式的 Byte 陣列轉成 Int16 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>Int16 值。</returns>
        public static Int16 ToInt16BE(Byte[] bytes, Int32 startIndex)
        {
            Byte[] temp = new Byte[2];

            // The copy needs `startIndex + 2` bytes available, or Array.Copy throws.
            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            // A big-endian source is flipped into machine order before conversion. For example, 01
            // 02 gives 0x0102 = 258.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToInt16(temp, 0);
        }

        /// <summary>
        /// 將 BE 格式的 Byte 陣列轉成 UInt16 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>UInt16 值。</returns>
        public static UInt16 ToUInt16BE(Byte[] bytes, Int32 startIndex)
        {
            Byte[] temp = new Byte[2];

            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToUInt16(temp, 0);
        }

        /// <summary>
        /// 將 BE 格式的 Byte 陣列轉成 Int32 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>Int32 值。</returns>
        public static Int32 ToInt32BE(Byte[] bytes, Int32 startIndex)
        {
            Byte[] temp = new Byte[4];

            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToInt32(temp, 0);
        }

        /// <summary>
        /// 將 BE 格式的 Byte 陣列轉成 UInt32 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>UInt32 值。</returns>
        public static UInt32 ToUInt32BE(Byte[] bytes, Int32 startIndex)
        {
            Byte[] temp = new Byte[4];

            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToUInt32(temp, 0);
        }

        /// <summary>
        /// 將 LE 格式的 Byte 陣列轉成 Int16 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>Int16 值。</returns>
        public static Int16 ToInt16LE(Byte[] bytes, Int32 startIndex)
        {
            Byte[] temp = new Byte[2];

            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            // A little-endian source is used as it is on little-endian machines. For example, 01
            // 02 gives 0x0201 = 513.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToInt16(temp, 0);
        }

        /// <summary>
        /// 將 LE 格式的 Byte 陣列轉成 UInt16 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>UInt16 值。</returns>
        public static UInt16 ToUInt16LE(Byte[] bytes, Int32 startIndex)
        {
            Byte[] temp = new Byte[2];

            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToUInt16(temp, 0);
        }

         /// <summary>
        /// 將 LE 格式的 Byte 陣列轉成 Int32 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>Int32 值。</returns>
        public static Int32 ToInt32LE(Byte[] bytes, Int32 startIndex)
        {
            Byte[] temp = new Byte[4];

            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToInt32(temp, 0);
        }

        /// <summary>
        /// 將 LE 格式的 Byte 陣列轉成 UInt32 值。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>UInt32 值。</returns>
        public static UInt32 ToUInt32LE(Byte[] bytes, Int32 startIndex)
        {            
            Byte[] temp = new Byte[4];

            Array.Copy(bytes, startIndex, temp, 0, temp.Length);

            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }

            return BitConverter.ToUInt32(temp, 0);
        }

        /// <summary>
        /// 將 16 進位字串轉成 Byte 陣列。
        /// </summary>
        /// <param name="hex">16 進位字串。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytes(String hex)
        {
            if (String.IsNullOrEmpty(hex))
            {
                return null;
            }

            Byte result = 0;
            List<Byte> temp = new List<Byte>();

            // The text must have an even length, or the last Substring throws. Pairs that are not
            // hex are skipped silently, so the output may be shorter than half the input.
            for (Int32 i = 0; i < hex.Length; i += 2)
            {
                if (Byte.TryParse(hex.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out result))
                {
                    temp.Add(result);
                }
            }

            return temp.ToArray();
        }

        /// <summary>
        /// 將 ASCII 字元陣列轉成 ASCII 字碼陣列。
        /// </summary>
        /// <param name="hex">ASCII 字元陣列。</param>
        /// <returns>ASCII 字碼陣列。</returns>
        public static Byte[] ToAscii(String hex)
        {
            if (String.IsNullOrEmpty(hex))
            {
                return null;
            }

            List<Byte> temp = new List<Byte>();

            for (Int32 i = 0; i < hex.Length; i += 2)
            {
                // Each character is copied as its own code, so "3A" becomes the two bytes 0x33,
                // 0x41. The text must have an even length.
                String buffer = hex.Substring(i, 2);

                for (Int32 j = 0; j < buffer.Length; j++)
                {
                    temp.Add((Byte)buffer[j]);
                }
            }

            return temp.ToArray();
        }

        /// <summary>
        /// 將 Byte 陣列轉成 ASCII 字碼陣列。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <param name="offset">起始陣列位址。</param>
        /// <param name="length">轉換區域長度。</param>
        /// <returns>ASCII 字碼陣列。</returns>
        public static Byte[] ToAscii(Byte[] bytes, Int32 offset, Int32 length)
        {
            // The loop treats `length` as an end index, running from `offset` up to but not
            // including `length`.
            if (bytes == null || offset < 0 || bytes.Length < (length - offset))
            {
                return null;
            }

            List<Byte> temp = new List<Byte>();

            for (Int32 index = offset; index < length; index++)
            {
                // Each byte becomes two uppercase ASCII hex characters, e.g. 0x3A becomes '3','A'.
                String value = bytes[index].ToString("X2");

                for (Int32 i = 0; i < value.Length; i++)
                {
                    temp.Add((Byte)value[i]);
                }
            }

            return temp.ToArray();
        }

        /// <summary>
        /// 將 ASCII 字碼陣列轉成 Byte 陣列。
        /// </summary>
        /// <param name="ascii">ASCII 字碼陣列。</param>
        /// <param name="offset">起始陣列位址。</param>
        /// <param name="length">轉換區域長度。</param>
        /// <returns>Byte 陣列。</returns>
        public static Byte[] ToBytes(Byte[] ascii, Int32 offset, Int32 length)
        {
            if (ascii == null || offset < 0 || ascii.Length < (length - offset))
            {
                return null;
            }

            Byte result = 0;
            List<Byte> temp = new List<Byte>();

            for (Int32 index = offset; index < length; index++)
            {
                // The characters '0' to '9' become the values 0 to 9. Every other character is
                // kept as its raw code.
                if (Byte.TryParse(((Char)ascii[index]).ToString(), out result))
                {
                    temp.Add(result);
                }
                else
                {
                    temp.Add(ascii[index]);
                }
            }

            return temp.ToArray();
        }
        #endregion

        #region - 宣告 C#、Modbus 轉換方法 -

        /// <summary>
        /// 以 LRC 方法取得 Byte 陣列進行計算後之補數。
        /// </summary>
        /// <param name="packet">Byte 陣列。</param>
        /// <param name="offset">起始陣列位址。</param>
        /// <param name="length">轉換區域長度。</param>
        /// <returns>Byte 陣列進行計算後之補數。</returns>
        public static Byte LRC(Byte[] packet, Int32 offset, Int32 length)
        {
            if (packet == null || offset < 0 || packet.Length < (length - offset))
            {
                return 0X00;
            }

            Byte result = 0X00;

            // The loop runs from `offset` up to `length`, so `length` acts as an end index and not
            // as a count. The byte sum wraps modulo 256.
            for (Int32 i = offset; i < length; i++)
            {
                result += packet[i];
            }

            // This negates the wrapped sum into its two's complement. For bytes 01 03: the sum is
            // 04, and the result is FC.
            result = (Byte)~result;
            result++;

            return result;
        }

        /// <summary>
        /// 以 LRC 方法檢查 Byte 陣列之內容是否無誤。
        /// </summary>
        /// <param name="packet">Byte 陣列。</param>
        /// <param name="length">封包長度。</param>
        /// <returns>是否檢查無誤無誤。</returns>
        public static Boolean LRC(Byte[] packet, Int32 length)
        {
            Byte result = 0X00;
            Byte data = 0X00;

            // The loop starts at 1 to skip the leading ':'. It reads two ASCII hex characters per
            // step, so `length` is the end of the hex text. Any character pair that is not hex
            // makes the check return false before anything is written.
            for (Int32 i = 1; i < length; i += 2)
            {
                // 先取得資料判斷是否為 HEX 格式。
                if (!Byte.TryParse(Encoding.ASCII.GetString(packet, i, 2), NumberStyles.HexNumber, null, out data))
                {
                    return false;
                }

                result += data;
            }

            // This is the two's complement of the 8-bit sum. For the pairs "01" and "03": the sum
            // is 0x04, ~0x04 is 0xFB, and adding 1 gives 0xFC, written as the characters 'F','C'.
            result = (Byte)~result;
            result++;

            String trans = (result & 0xFF).ToString("X2");

            // The computed checksum is written as two ASCII characters at `length` and `length +
            // 1`. The buffer must therefore be at least `length + 2` long.
            packet[length] = (Byte)trans[0];
            packet[length + 1] = (Byte)trans[1];

            return true;
        }

        /// <summary>
        /// 以 CRC 方法，重新設定 Byte 陣列之封包 Check Sum。
        /// </summary>
        /// <param name="packet">Byte 陣列。</param>
        /// <param name="length">封包長度。</param>
        public static void CRC(Byte[] packet, Int32 length)
        {
            // This is CRC-16 with initial value 0xFFFF and the reflected polynomial 0xA001,
            // processed LSB first. For bytes 01 03 00 00 00 01 the result is 0x840A, which is
            // appended as 84 0A.
            const Int32 C_16_BIT = 0xFFFF;  // = 65535 = 2^16 - 1 等於 16 bits
            const Int32 C_8_BIT = 0x00FF;   // = 255   = 2^8 - 1  等於 8 bits
            
            Int32 crcVal = C_16_BIT;

            for (Int32 i = 0; i < length; i++)
            {
                crcVal = (crcVal ^ (Int32)packet[i]);

                for (Int32 j = 0; j < 8; j++)
                {
                    Int32 x = (crcVal & 0x1);
                    crcVal = (crcVal >> 1);

                    if (x == 0x1)
                    {
                        crcVal = (crcVal ^ 0xA001);
                    }
                }
            }

            // The low byte goes first and the high byte second. The packet must have room for two
            // bytes at `length` and `length + 1`.
            packet[length] = (Byte)(crcVal & C_8_BIT);
            // C_16_BIT - C_8_BIT is 0xFF00, so this keeps the high byte before shifting it down.
            packet[length + 1] = (Byte)((crcVal & (C_16_BIT - C_8_BIT)) >> 8);
        }

        /// <summary>
        /// 以 CSM 方法檢查 Byte 陣列之內容是否無誤。
        /// </summary>
        /// <param name="bytes">Byte 陣列。</param>
        /// <returns>以 CSM 方法檢查 Byte 陣列之內容。</returns>
        public static Byte CSM(Byte[] bytes)
        {
            Int32 result = 0;

            if (bytes != null)
            {
                foreach (Byte value in bytes)
                {
                    result += value;
                }

                // This is the two's complement of the low 8 bits of the sum. Bytes 01 02 sum to
                // 03, giving 0xFD. A null array yields 0.
                result = (~(result & 0xFF) + 0x01) & 0xFF;
            }

            return (Byte)result;
        }

        /// <summary>
        ///  以 LRC 方法檢查封包是否無誤。
        /// </summary>
        /// <param name="writePacket">寫入的電文。</param>
        /// <param name="readPacket">讀取之電文。</param>
        /// <returns>封包是否無誤。</returns>
        /// <remarks>
        /// 以 LRC 方法檢查封包是否無誤(Modbus 底層通訊決定讀取後的封包是否有誤，傳輸封包過程中可能因雜訊接收不到封包的 Footer 或導致接收過多封包)，
        /// 保險起見，重新再計算一次，兩次檢查才不會出現誤判。
        /// </remarks> 
        public static Boolean IsTransactionApproved(Byte[] writePacket, Byte[] readPacket)
        {
            // Both frames must hold at least five bytes, because the check reads ':' at index 0
            // and the two function-code characters at indexes 3 and 4. A shorter or null frame is
            // rejected before any index is touched.
            if (writePacket == null || readPacket == null || writePacket.Length < 5 || readPacket.Length < 5)
            {
                return false;
            }

            // These must be read before the LRC call below, because that call overwrites these two
            // positions.
            Byte superior = readPacket[readPacket.Length - 4];
            Byte inferior = readPacket[readPacket.Length - 3];

            // The LRC call recomputes the checksum over the ASCII pairs before the last four bytes
            // and writes it over the received LRC characters. That is why both received LRC
            // characters are saved first. The two comparisons below then reject a reply whose
            // received LRC differs from the computed one. The reply buffer keeps the computed LRC
            // afterwards.
            if (!CommunicationUtility.LRC(readPacket, readPacket.Length - 4) || 
                 readPacket[0] != 0x3A || // :
                 readPacket[3] != writePacket[3] || // FUN
                 readPacket[4] != writePacket[4] || // FUN
                 readPacket[readPacket.Length - 4] != superior || // LRC
                 readPacket[readPacket.Length - 3] != inferior || // LRC
                 readPacket[readPacket.Length - 2] != 0x0D || // 0D
                 readPacket[readPacket.Length - 1] != 0x0A)   // 0A
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
