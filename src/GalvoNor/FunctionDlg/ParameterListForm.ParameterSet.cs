/*
 * Lets the parameter list form answer questions about single servo parameters (range, description,
 * unit, initial value, address, flags) by indexing jagged tables as [group][number]. At load, it
 * asks the drive for its model and series, resizes the table columns, and supplies the text box
 * used to edit one setting value. Every getter applies the same rule: a negative group or number
 * means "no parameter" and gets a neutral result, while an index past the tables throws. The
 * Ranges and Word tables feed both GetParameterType and SetValueTextBox, which turns a range
 * string into input limits when its Parameter is assigned. Each box then filters typed keys in
 * OnKeyPress and checks the whole text in ValidateSettingValue.
 */
using SDAControl;
using GalvoNor.Properties;
using System;
using System.Data;
using System.Globalization;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Linq;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// 自訂表單
    /// </summary>
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// 伺服馬達的在此功能的通訊類型
        /// </summary>
        internal enum CommunicationType
        {
            /// <summary>
            /// 無功能
            /// </summary>
            None,
            /// <summary>
            /// 讀取全部參數
            /// </summary>
            ReadAllParameter,
            /// <summary>
            /// 寫入有修改數值的參數
            /// </summary>
            WriteChangedParameter,
            /// <summary>
            /// 寫入全部參數
            /// </summary>
            WriteAllParameter,
            /// <summary>
            /// 更新參數的起始值
            /// </summary>
            RefreshInitialValue,
            /// <summary>
            /// 比較所有參數
            /// </summary>
            CompareParameter,
        }

        /// <summary>
        /// 數值的類型
        /// </summary>
        internal enum NumericalType
        {
            /// <summary>
            /// 10進位
            /// </summary>
            Decimalism,
            /// <summary>
            /// 16進位
            /// </summary>
            Hexadecimal,
        }

        /// <summary>
        /// 要求取得所有參數目前運作值的委派型別
        /// </summary>
        /// <param name="type">要進行的通訊類別</param>
        /// <param name="errorCode">發生的錯誤</param>
        /// <returns>指定的workActionIndex是否要求成功</returns>
        private delegate bool ParameterCommunicationDelegate(CommunicationType type, out int errorCode);


        /// <summary>
        /// 取得設定值的參數值
        /// </summary>
        /// <returns>設定值的參數值</returns>
        protected string[][] GetParameterValues()
        {
            // Returns an empty outer array instead of null so callers can loop over groups without
            // a null check; otherwise the live settingValues array itself is handed out.
            if (settingValues == null)
                return new string[0][];
            else
                return settingValues;
        }
        /// <summary>
        /// 取得起始值的參數值值
        /// </summary>
        /// <returns>起始值的參數值</returns>
        protected string[][] GetNewParameterValues()
        {
            // Applies the same null-to-empty rule, but returns InitialValues, the table that
            // GetParameterInitValue also reads.
            if (InitialValues == null)
                return new string[0][];
            else
                return InitialValues;
        }

        #region 實作IParameterSet介面
       
        /// <summary>
        /// 取得指定參數的數值的類型
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的數值的類型</returns>
        internal NumericalType GetParameterType(int group, int number)
        {
            // Wraps the pair in a Parameter so the bounds checks are written only in the overload
            // taking a Parameter.
            return GetParameterType(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的數值的類型
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的數值</returns>
        internal NumericalType GetParameterType(Parameter parameter)
        {
            // Treats any negative group or number as "no parameter" and returns decimal instead of
            // throwing, matching the (-1, -1) marker that SetValueTextBox uses for an unassigned
            // box.
            if (parameter.Group < 0 || parameter.Number < 0)
                return NumericalType.Decimalism;
            // Upper bounds throw: the group must be below TotalParameterGroupNumber, and the
            // number must be below that group's entry in ParameterNumbers, so a group with 30
            // entries accepts numbers 0 to 29.
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            if (parameter.Group >= 0)
            {
                // The last character of the range string marks the type. "0-FFFFh" ends in 'h' and
                // is hexadecimal, while "-100-100" ends in a digit and is decimal.
                string range = Ranges[parameter.Group][parameter.Number];
                char att = range[range.Length - 1];
                if (att == 'h')
                    return NumericalType.Hexadecimal;
                else
                    return NumericalType.Decimalism;
            }
            else
                return NumericalType.Decimalism;
        }

        /// <summary>
        /// 取得指定參數的可設定範圍
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的可設定範圍</returns>
        public string GetParameterRange(int group, int number)
        {
            // Delegates to the Parameter overload, which holds the validation.
            return GetParameterRange(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的可設定範圍
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的可設定範圍</returns>
        public string GetParameterRange(Parameter parameter)
        {
            // Follows the same validation as GetParameterType; a negative group or number gives an
            // empty string instead of an exception.
            if (parameter.Group < 0 || parameter.Number < 0)
                return string.Empty;
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            // Returns the raw range text, including the trailing 'h' on hexadecimal entries, so
            // callers parsing it must strip that marker themselves.
            if (parameter.Group >= 0)
                return Ranges[parameter.Group][parameter.Number];
            else
                return string.Empty;
        }

        /// <summary>
        /// 取得指定參數群組的參數的個數
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <returns>指定參數群組的參數的個數</returns>
        public int GetParameterGroupSize(int group)
        {
            // A negative group, a null Address table or a group past the table's end all report
            // size 0 rather than throwing.
            if (group < 0)
                return 0;
            if (Address == null || group >= Address.Length)
                return 0;
            // Takes the size from the Address table's row, not from ParameterNumbers, which the
            // other getters use for their bounds checks.
            return Address[group].Length;
        }

        /// <summary>
        /// 取得指定符號的參數群組
        /// </summary>
        /// <param name="symbol">參數群組的符號 (PA, PB, ...)</param>
        /// <returns>參數群組; -1 when the configuration has no such group</returns>
        internal int GetParameterGroup(string symbol)
        {
            // Array.IndexOf compares the strings exactly and case-sensitively, so "pa" does not
            // match "PA".
            return Array.IndexOf(ParameterGroupSymbols, symbol);
        }

        /// <summary>
        /// 取得指定參數的解說
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的解說</returns>
        public string GetParameterDescription(int group, int number)
        {
            // Delegates to the Parameter overload, which holds the validation.
            return GetParameterDescription(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的解說
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的解說</returns>
        public string GetParameterDescription(Parameter parameter)
        {
            // Negative input yields an empty description rather than an exception; out-of-range
            // input throws as in the other getters.
            if (parameter.Group < 0 || parameter.Number < 0)
                return string.Empty;
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            // Reads the Descriptions table at [group][number] as stored.
            if (parameter.Group >= 0)
                return Descriptions[parameter.Group][parameter.Number];
            else
                return string.Empty;
        }

        /// <summary>
        /// 取得指定參數的單位
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的單位</returns>
        public string GetParameterUnit(int group, int number)
        {
            // Delegates to the Parameter overload, which holds the validation.
            return GetParameterUnit(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的單位
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的單位</returns>
        public string GetParameterUnit(Parameter parameter)
        {
            // Negative input yields an empty unit; upper bounds throw.
            if (parameter.Group < 0 || parameter.Number < 0)
                return string.Empty;
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            // Reads the Units table at [group][number] as stored.
            if (parameter.Group >= 0)
                return Units[parameter.Group][parameter.Number];
            else
                return string.Empty;
        }

        /// <summary>
        /// 取得指定參數的起始值
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的起始值</returns>
        public string GetParameterInitValue(int group, int number)
        {
            // Delegates to the Parameter overload, which holds the validation.
            return GetParameterInitValue(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的起始值
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的起始值</returns>
        public string GetParameterInitValue(Parameter parameter)
        {
            // Negative input yields an empty string; upper bounds throw.
            if (parameter.Group < 0 || parameter.Number < 0)
                return string.Empty;
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            // Reads InitialValues directly, unlike GetNewParameterValues, so that table must
            // already be filled when a valid parameter is asked for.
            if (parameter.Group >= 0)
                return InitialValues[parameter.Group][parameter.Number];
            else
                return string.Empty;
        }

        /// <summary>
        /// 取得指定參數的通訊位址
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的通訊位址</returns>
        public string GetParameterAddress(int group, int number)
        {
            // Delegates to the Parameter overload, which holds the validation.
            return GetParameterAddress(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的通訊位址
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的通訊位址</returns>
        public string GetParameterAddress(Parameter parameter)
        {
            // Negative input yields an empty address; upper bounds throw.
            if (parameter.Group < 0 || parameter.Number < 0)
                return string.Empty;
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            // Returns the address text exactly as held in the Address table.
            if (parameter.Group >= 0)
                return Address[parameter.Group][parameter.Number];
            else
                return string.Empty;
        }

        /// <summary>
        /// 取得指定參數的屬性標記
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的屬性標記</returns>
        public bool GetParameterAttributeFlags(int group, int number)
        {
            // Delegates to the Parameter overload, which holds the validation.
            return GetParameterAttributeFlags(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的屬性標記
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的屬性標記</returns>
        public bool GetParameterAttributeFlags(Parameter parameter)
        {
            // Negative input reports the flag as false instead of throwing.
            if (parameter.Group < 0 || parameter.Number < 0)
                return false;
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            // The && short-circuits, so the flag table is indexed only after the group is known to
            // be non-negative.
            return (parameter.Group >= 0 && parameterAttributeFlags[parameter.Group][parameter.Number]);
        }

        /// <summary>
        /// 取得指定參數的屬性標記2
        /// </summary>
        /// <param name="group">參數群組</param>
        /// <param name="number">參數編號</param>
        /// <returns>指定參數的屬性標記</returns>
        public bool GetParameterAttributeFlags2(int group, int number)
        {
            // Delegates to the Parameter overload, which holds the validation.
            return GetParameterAttributeFlags2(new Parameter(group, number));
        }

        /// <summary>
        /// 取得指定參數的屬性標記2
        /// </summary>
        /// <param name="parameter">參數</param>
        /// <returns>指定參數的屬性標記</returns>
        public bool GetParameterAttributeFlags2(Parameter parameter)
        {
            // Negative input reports the second flag as false instead of throwing.
            if (parameter.Group < 0 || parameter.Number < 0)
                return false;
            if (parameter.Group >= TotalParameterGroupNumber)
                throw new Exception("Parameter的Group不能大於或等於" + TotalParameterGroupNumber);
            if (parameter.Group != -1 && parameter.Number >= ParameterNumbers[parameter.Group])
                throw new Exception("Parameter的Number不能大於或等於指定參數群組的參數的個數(" + ParameterNumbers[parameter.Group] + ")");
            // Works like GetParameterAttributeFlags but reads the separate
            // parameterAttributeFlags2 table.
            return (parameter.Group >= 0 && parameterAttributeFlags2[parameter.Group][parameter.Number]);
        }
        #endregion

        #region event
 
        /// <summary>
        /// 當自訂表單載入時,要進行的運作
        /// </summary>
        /// <param name="sender">觸發事件者</param>
        /// <param name="e">與事件相關的對象</param>
        private void ParameterListForm_Load(object sender, EventArgs e)
        {
            // Sets the shared IsStopTickEvent flag for the whole load and clears it again at the
            // end of the method.
            GlobalVariable.IsStopTickEvent = true;

            // Blocks the UI thread until any unfinished operation recorded in
            // GlobalVariable.AsyncResult completes, so the device reads below do not overlap it.
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            // Relies on Form.ToString producing "type name, Text: caption"; renaming the class or
            // changing the caption stops the model and series detection from running.
            if (((Form)sender).ToString() == "GalvoNor.FunctionDlg.ParameterListForm, Text: 參數列表")    //避免父視窗算調參會自動觸發子視窗(ParameterListForm)的事件
            {
                // index ends as a zero-based position in Settings.Default.ServoSeries. data is
                // reused as the buffer for both reads.
                int index = 0;
                byte[] data = new byte[4];
                string msg = "";
                // The first read fetches four bytes that are decoded below as an ASCII model code;
                // if the read fails, ServoType keeps its previous value.
                if (Communication.DSPtoPC(0, 0x71, ref data, 0, 4, ref msg, false))
                {
                    // The model code comes back as four ASCII characters; other codes map as
                    // GlobalVariable.GetServoType maps them.
                    string temp = Encoding.ASCII.GetString(data);
                    switch (temp)
                    {
                        case "0007":   // MDH3
                            GlobalVariable.ServoType = ServoTypes.SDP_A;
                            break;
                        case "0000":  // MDHB1
                            GlobalVariable.ServoType = ServoTypes.SDH;
                            break;
                        case "0001":  // MDHS1
                            // Codes "0001" and "0002" only warn and leave ServoType unchanged; the
                            // warning text is formatted with the type already set.
                            MessageBox.Show(string.Format(GlobalVariable.MessageString[113], GlobalVariable.ServoType), GlobalVariable.MessageBoxTitle,
                                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case "0002":   // MDHC1
                            MessageBox.Show(string.Format(GlobalVariable.MessageString[113], GlobalVariable.ServoType), GlobalVariable.MessageBoxTitle,
                                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case "0003":   // MDHS1
                            GlobalVariable.ServoType = ServoTypes.SDH;  
                            break;
                        case "0004":   // MDHS1-SP
                            GlobalVariable.ServoType = ServoTypes.SDE;
                            break;
                        case "0005":   // MDHC1-SP
                            GlobalVariable.ServoType = ServoTypes.SDP_E;
                            break;
                        default: 
                            // Any code not listed is resolved by GlobalVariable.GetServoType.
                            GlobalVariable.ServoType = GlobalVariable.GetServoType(temp); 
                            break;
                    }
                }
                // Accepts the second reply only when it reads "00xx", where xx is hexadecimal from
                // 1 to ServoSeries.Count and names a non-empty entry. For example, "000A" gives
                // 10, then 9 after the decrement. A failed read or any other reply falls back to
                // the first series.
                if (Communication.DSPtoPC(2, 0x51, ref data, 0, 4, ref msg) && data[0] == '0' && data[1] == '0' && int.TryParse(Encoding.ASCII.GetString(data, 2, 2), NumberStyles.HexNumber, null, out index) && index > 0 && index <= Settings.Default.ServoSeries.Count && !string.IsNullOrEmpty(Settings.Default.ServoSeries[index - 1]))
                {
                    // Converts the one-based number from the drive into a zero-based list
                    // position.
                    index--;
                    if (index < 0) index = 0;
                }
                else
                    index = 0;
                // When ServoSeries is empty, index stays 0, which is not below a Count of 0, so
                // the warning is shown and ai is not called.
                if (index < Settings.Default.ServoSeries.Count)
                    ai(this, new ServoSeriesChangedEventArgs(Settings.Default.ServoSeries[index]));
                else
                    MessageBox.Show(string.Format("不支援的機種系列", GlobalVariable.ServoType), GlobalVariable.MessageBoxTitle,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Re-enables the tick handling paused at the start, whether or not the caption check
            // ran the detection.
            GlobalVariable.IsStopTickEvent = false;
        }

        /// <summary>
        /// 當自訂表單的SDA位置表格的客戶區改變時,要進行的運作
        /// </summary>
        /// <param name="sender">觸發事件者</param>
        /// <param name="e">與事件相關的對象</param>
        private void excelTable1_Resize(object sender, EventArgs e)
        {
            // Resizing needs an int[] of column weights in Tag; a missing tag leaves the columns
            // as they are.
            if (excelTable1 == null || excelTable1.Tag == null || excelTable1.Tag == string.Empty)
                return;
            // Element 0 is the total weight and element i+1 is the weight of column i.
            int[] columnWidths = (int[])excelTable1.Tag;
            int clientWidth, totalWidth;
            // Keeps 16 pixels of the client width out of the share given to the columns.
            clientWidth = excelTable1.ClientSize.Width - 16;
            // Leaves the widths unchanged when the usable width is not larger than the form's
            // MinimumSize width.
            if (clientWidth <= this.MinimumSize.Width)
                return;
            for (int i = 0; i < excelTable1.Columns.Count; i++)
            {
                // Columns with empty header text keep their width. For example, weights {10, 2, 3,
                // 5} with clientWidth 500 give 100, 150 and 250 pixels.
                if (!string.IsNullOrEmpty(excelTable1.Columns[i].Text))
                    excelTable1.Columns[i].Width = columnWidths[i + 1] * clientWidth / columnWidths[0];
            }
            // Integer division can leave pixels unused. Weights {3, 1, 1, 1} at width 100 give 33
            // each, a total of 99, so the last column gets the missing 1.
            totalWidth = 0;
            for (int i = 0; i < excelTable1.Columns.Count; i++)
            {
                totalWidth += excelTable1.Columns[i].Width;
            }
            if (totalWidth < clientWidth)
                excelTable1.Columns[excelTable1.Columns.Count - 1].Width += clientWidth - totalWidth;
            // Keeps the overlaid settingValuePanel over column 6 by summing the widths of columns
            // 0 to 5 and subtracting the horizontal scroll offset.
            if (excelTable1.Columns.Count > 6)
            {
                settingValuePanel.Width = excelTable1.Columns[6].Width;
                settingValuePanel.Left = excelTable1.Columns[0].Width + excelTable1.Columns[1].Width + excelTable1.Columns[2].Width + excelTable1.Columns[3].Width + excelTable1.Columns[4].Width + excelTable1.Columns[5].Width - excelTable1.ScrollPosition.X;
            }
        }

        #endregion

        #region 結構體
        /// <summary>
        /// 參數
        /// </summary>
        internal struct Parameter
        {
            /// <summary>
            /// 參數群組
            /// </summary>
            private int group;

            /// <summary>
            /// 參數編號
            /// </summary>
            private int number;

            #region 屬性
            /// <summary>
            /// 取得或設定參數的參數群組
            /// </summary>
            public int Group
            {
                get { return group; }
                set { group = value; }
            }

            /// <summary>
            /// 取得或設定參數的參數編號
            /// </summary>
            public int Number
            {
                get { return number; }
                set { number = value; }
            }
            #endregion

            #region 建構式
            /// <summary>
            /// 初始化Parameter的新執行個體
            /// </summary>
            /// <param name="_group">參數群組</param>
            /// <param name="_number">參數編號</param>
            public Parameter(int _group, int _number)
            {
                // Stores the values unchecked; range checks are done by the getters and by
                // SetValueTextBox.Parameter.
                group = _group;
                number = _number;
            }
            #endregion
        }
        #endregion

        #region 內部類別
        /// <summary>
        /// 設定值的文字方塊
        /// </summary>
        private class SetValueTextBox : TextBox
        {

            /// <summary>
            /// 擁有此文字方塊的表單
            /// </summary>
            private ParameterListForm owner;

            /// <summary>
            /// 設定值的文字方塊代表的參數
            /// </summary>
            private Parameter parameter = new Parameter(-1, -1);

            /// <summary>
            /// 設定值的文字方塊代表的參數的索引
            /// </summary>
            private int parameterIndex;

            /// <summary>
            /// 設定值的文字方塊的數值的類型
            /// </summary>
            private NumericalType numericalType;

            /// <summary>
            /// 對比值
            /// </summary>
            private long Text67;

            /// <summary>
            /// 字母的最小數值
            /// </summary>
            private long chMinValues67;

            /// <summary>
            /// 字母的最大數值
            /// </summary>
            private long chMaxValues67;

            /// <summary>
            /// 數字的最小值
            /// </summary>
            private long minValue;

            /// <summary>
            /// 數字的最大值
            /// </summary>
            private long maxValue;

            /// <summary>
            /// 記錄是否可設定為負數
            /// </summary>
            private bool canNagative;

            /// <summary>
            /// 字母的最小數值
            /// </summary>
            private char[] chMinValues = new char[8];

            /// <summary>
            /// 字母的最大數值
            /// </summary>
            private char[] chMaxValues = new char[8];

            #region 事件
            /// <summary>
            /// 當設定值的文字方塊代表的參數改變時
            /// </summary>
            public event EventHandler ParameterChanged;
            #endregion

            #region 屬性
            /// <summary>
            /// 取得設定值的文字方塊代表的參數群組是否有指定
            /// </summary>
            public bool AssignParameter
            {
                // Checks only Group, because the Parameter setter always sets both parts to -1
                // together.
                get { return parameter.Group != -1; }
            }

            /// <summary>
            /// 取得或設定設定值的文字方塊代表的參數
            /// </summary>
            public Parameter Parameter
            {
                get { return parameter; }
                set
                {
                    // Collapses any negative part to (-1, -1) so a half-valid pair such as (2, -5)
                    // is never stored.
                    if (value.Group < 0 || value.Number < 0)
                    {
                        value.Group = -1;
                        value.Number = -1;
                    }
                    // TotalParameterGroupNumber is read without owner, so it is a static or
                    // constant member of the form, while the per-group counts come from the owner
                    // instance.
                    if (value.Group >= TotalParameterGroupNumber)
                        throw new Exception("SetValueTextBox的Parameter屬性的Group不能大於或等於" + TotalParameterGroupNumber);
                    if (value.Group != -1 && value.Number >= owner.ParameterNumbers[value.Group])
                        throw new Exception("SetValueTextBox的Parameter屬性的Number不能大於或等於指定參數群組的參數的個數(" + owner.ParameterNumbers[value.Group] + ")");
                    // Assigning the same parameter again does nothing: the text, the limits and
                    // ParameterChanged are all left untouched.
                    if (value.Group != parameter.Group || value.Number != parameter.Number)
                    {
                        parameter = value;
                        if (parameter.Group >= 0)
                        {
                            string range = owner.Ranges[parameter.Group][parameter.Number];
                            // Starts the search at index 1 so a leading minus sign on the lower
                            // limit is not taken as the separator; "-100-100" splits at index 4.
                            int index = range.IndexOf('-', 1);
                            // The Word entry times 4 is the hexadecimal digit count: Word "1"
                            // gives 4 digits and Word "2" gives 8.
                            int digit = Int32.Parse(owner.Word[parameter.Group][parameter.Number]) * 4;
                            char att = range[range.Length - 1];
                            if (att == 'h')
                            {
                                numericalType = NumericalType.Hexadecimal;
                                // Limits hexadecimal input to eight characters, the width of the
                                // longest limit the arrays below can hold.
                                MaxLength = 8;
                                string min = range.Substring(0, index).PadLeft(digit, '0');
                                // For range "0-1FFh" with Word "1", index is 1, min is "0" padded
                                // to "0000", and max is "1FF" (the extra 1 in the length drops the
                                // 'h') padded to "01FF".
                                string max = range.Substring(index + 1, range.Length - (index + 1 + 1)).PadLeft(digit, '0');
                                // Copies only max.Length characters into the 8-slot arrays, so a
                                // limit longer than 8 digits would overflow them, and slots past a
                                // short limit are cleared first.
                                Array.Clear(chMinValues, 0, chMinValues.Length);
                                Array.Clear(chMaxValues, 0, chMaxValues.Length);
                                // Loops over max's length; min is padded to the same digit count,
                                // so both limits fill matching slots.
                                for (int i = 0; i < max.Length; i++)
                                {
                                    chMinValues[i] = min[i];
                                    chMaxValues[i] = max[i];
                                }
                            }
                            else
                            {
                                numericalType = NumericalType.Decimalism;
                                // Eleven characters fit a sign plus ten digits, as in
                                // "-2147483648".
                                MaxLength = 11;
                                string min = range.Substring(0, index);
                                // Decimal ranges have no suffix, so everything after the separator
                                // is the upper limit; "-100-100" gives "-100" and "100".
                                string max = range.Substring(index + 1, range.Length - (index + 1));
                                try
                                {
                                    // If either limit fails to parse, both fall back to the Int32
                                    // limits rather than leaving the previous parameter's bounds
                                    // in place.
                                    minValue = long.Parse(min);
                                    maxValue = long.Parse(max);
                                }
                                catch (Exception)
                                {
                                    minValue = Int32.MinValue;
                                    maxValue = Int32.MaxValue;
                                }
                                // Allows the '-' key only when the lower limit itself is written
                                // with a leading minus.
                                if (range[0] == '-')
                                    canNagative = true;
                                else
                                    canNagative = false;
                            }
                            // Shows the form's current setting value, so settingValues must be
                            // filled for the group before a parameter is assigned.
                            Text = owner.settingValues[parameter.Group][parameter.Number];
                        }
                        else
                            Text = "";
                        // Raised after the limits and text are updated, and only when the
                        // parameter actually changed.
                        if (ParameterChanged != null)
                            ParameterChanged(this, EventArgs.Empty);
                    }
                }
            }

            /// <summary>
            /// 取得或設定設定值的文字方塊代表的參數的索引
            /// </summary>
            public int ParameterIndex
            {
                get { return parameterIndex; }
                set { parameterIndex = value; }
            }

            /// <summary>
            /// 取得設定值的文字方塊的數值的類型
            /// </summary>
            public NumericalType ParameterType
            {
                get { return numericalType; }
            }
            #endregion

            #region 建構式
            /// <summary>
            /// 初始化SetValueTextBox的新執行個體
            /// </summary>
            /// <param name="_owner">操作者</param>
            public SetValueTextBox(ParameterListForm _owner)
                : base()
            {
                owner = _owner;
                // With this casing, typed hexadecimal letters appear in upper case whichever case
                // the user typed.
                CharacterCasing = CharacterCasing.Upper;
                TextAlign = HorizontalAlignment.Right;
            }
            #endregion

            #region 函式
            /// <summary>
            /// 當按下鍵時,必須進行的運作
            /// </summary>
            /// <param name="e">存有事件數據的物件</param>
            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                // Runs the base first so any KeyPress handlers attached to the box see the key
                // before it is filtered.
                base.OnKeyPress(e);
                // An unassigned box accepts every key.
                if (Parameter.Group == -1)
                    return;

                // Backspace and digits are allowed for both number types.
                if (e.KeyChar == '\b')
                {
                    return;
                }
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    return;
                }
                switch (ParameterType)
                {
                    case NumericalType.Decimalism:
                        // Accepts '-' at any position when negatives are allowed; only parsing in
                        // ValidateSettingValue checks where it stands.
                        if (canNagative && e.KeyChar == '-')
                        {
                            return;
                        }
                        break;
                    case NumericalType.Hexadecimal:
                        // Accepts lower-case letters too; the upper casing set in the constructor
                        // displays them in upper case.
                        if (e.KeyChar >= 'a' && e.KeyChar <= 'f' || e.KeyChar >= 'A' && e.KeyChar <= 'F')
                        {
                            return;
                        }
                        break;
                }
                // Any other key is swallowed. Pasted text does not pass through here, so
                // ValidateSettingValue still has to reject it.
                e.Handled = true;
            }

            /// <summary>
            /// 驗證設定值數值是否合法
            /// </summary>
            /// <param name="errorMsg">錯誤時的訊息</param>
            /// <returns>指定的設定值數值是否合法</returns>
            public bool ValidateSettingValue(out string errorMsg)
            {
                errorMsg = "";
                // An unassigned box always passes validation.
                if (Parameter.Group == -1)
                {
                    return true;
                }
                // An empty box restores the current setting value and counts as valid, so clearing
                // a box cancels the edit instead of failing.
                if (Text == "")
                {
                    Text = owner.settingValues[Parameter.Group][Parameter.Number];
                    return true;
                }
                switch (ParameterType)
                {
                    case NumericalType.Decimalism:
                        long param_Value;
                        if (long.TryParse(Text, out param_Value))
                        {
                            // Writes back the parsed form before the range check, so "007" becomes
                            // "7" and "+5" becomes "5" even when the value is then rejected.
                            Text = param_Value.ToString();

                            // Both bounds come from the Parameter setter and are inclusive.
                            if (param_Value < minValue || param_Value > maxValue)
                            {
                                errorMsg = GlobalVariable.MessageString[18];
                                return false;
                            }
                        }
                        else
                        {
                            errorMsg = GlobalVariable.MessageString[46];
                            return false;
                        }
                        break;
                    case NumericalType.Hexadecimal:
                        // Hexadecimal entries must be typed at full width, four digits for Word
                        // "1" and eight for Word "2"; "1FF" fails for a one-word parameter and
                        // must be entered as "01FF".
                        if (Text.Length != 4 && owner.Word[Parameter.Group][Parameter.Number] == "1")
                        {
                            errorMsg = GlobalVariable.MessageString[19];
                            return false;
                        }
                        if (Text.Length != 8 && owner.Word[Parameter.Group][Parameter.Number] == "2")
                        {
                            errorMsg = GlobalVariable.MessageString[93];
                            return false;
                        }
                        uint hexValue;
                        // Catches text that got past the key filter, such as pasted characters
                        // that are not hexadecimal digits.
                        if (!uint.TryParse(Text, NumberStyles.HexNumber, null, out hexValue))
                        {
                            errorMsg = GlobalVariable.MessageString[46];
                            return false;
                        }
                        // Group 2 number 23 under the listed servo types, and number 49 under SDE,
                        // take their own branches, but each runs the same inclusive comparison
                        // against chMinValues and chMaxValues as the general branch.
                        if (Parameter.Group == 2 && Parameter.Number == 23 && (GlobalVariable.ServoType == ServoTypes.SDH|| GlobalVariable.ServoType == ServoTypes.SDE || GlobalVariable.ServoType == ServoTypes.SDP_E || GlobalVariable.ServoType == ServoTypes.SDP_A))
                        {
                            Text = Text.ToUpperInvariant();
                            // The limit strings are rebuilt from the eight-slot arrays filled by
                            // the Parameter setter, and the value passes when it lies between
                            // them, both ends included.
                            if (uint.Parse(Text, NumberStyles.HexNumber) >= uint.Parse(new string(chMinValues), NumberStyles.HexNumber) && uint.Parse(Text, NumberStyles.HexNumber) <= uint.Parse(new string(chMaxValues), NumberStyles.HexNumber))
                            {
                            }
                            else
                            {
                                errorMsg = GlobalVariable.MessageString[18];
                                return false;
                            }
                        }                       
                        else if (Parameter.Group == 2 && Parameter.Number == 49 && GlobalVariable.ServoType == ServoTypes.SDE)
                        {
                            Text = Text.ToUpperInvariant();
                            if (uint.Parse(Text, NumberStyles.HexNumber) >= uint.Parse(new string(chMinValues), NumberStyles.HexNumber) && uint.Parse(Text, NumberStyles.HexNumber) <= uint.Parse(new string(chMaxValues), NumberStyles.HexNumber))
                            {
                            }
                            else
                            {
                                errorMsg = GlobalVariable.MessageString[18];
                                return false;
                            }
                        }
                        else
                        {
                            Text = Text.ToUpperInvariant();
                            // Every other hexadecimal parameter is checked against the same
                            // array-based limits; only its upper-cased text is kept.
                            if (uint.Parse(Text, NumberStyles.HexNumber) >= uint.Parse(new string(chMinValues), NumberStyles.HexNumber) && uint.Parse(Text, NumberStyles.HexNumber) <= uint.Parse(new string(chMaxValues), NumberStyles.HexNumber))
                            {
                            }
                            else
                            {
                                errorMsg = GlobalVariable.MessageString[18];
                                return false;
                            }
                        }
                        break;
                }
                // Reaching this point means every check passed; Text may have been rewritten in
                // normalized form along the way.
                return true;
            }
            #endregion
        }
        #endregion
    }
}
