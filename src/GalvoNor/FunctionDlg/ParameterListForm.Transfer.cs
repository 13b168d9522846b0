/*
 * Runs the parameter list form's tab drawing, button handlers and the timer-driven exchange of
 * servo parameters with the drive. The read, write-many and refresh buttons do no transfer
 * themselves: each sets communicationType, raises the main form's ContinuingCommunicationFlag and
 * starts timer1. timer1_Tick then starts parameterCommunicationDelegate asynchronously, polls it
 * until it completes, and handles the result according to that type before resetting the shared
 * state. Single writes and writeParameter turn a setting value into ASCII hex bytes and send them
 * through Communication.PCtoDSP. Failures are reported through the shared errMsg field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SDAControl;
using System.Resources;
using System.Globalization;
using GalvoNor.Dialog;
using CustomPopManager;
using System.Drawing.Text;


namespace GalvoNor.FunctionDlg
{
	internal partial class ParameterListForm : FunctionForm, IParameterSet // 设置其基类;
	{
		#region Control events
		
		/// <summary>
		/// Owner-draws each tab header. Tab 0 and tab 1 get a fixed tint and icon 3 or 4 from
		/// imageList1, and any other tab keeps the system back color with no icon. The text
		/// rectangle is moved 18 pixels right so the text clears the icon.
		/// </summary>
		private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
		{
			Color backcolor = e.BackColor;
			Image imgForeGround = null;
			switch (e.Index)
			{
				case 0:
					backcolor = Color.FromArgb(235, 220, 220);
					imgForeGround = imageList1.Images[3];
					break;
				case 1:
					backcolor = Color.FromArgb(220, 220, 240);
					imgForeGround = imageList1.Images[4];
					break;
			}
			
			
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			sf.LineAlignment = StringAlignment.Center;
			
			Brush brush = new SolidBrush(backcolor);
			try
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
				Rectangle rcText = e.Bounds;
				rcText.X += 18;
				rcText.Width -= 18;
				e.Graphics.DrawString(tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black, (RectangleF)rcText, sf);
				if (imgForeGround != null)
				{
					// Centres the icon vertically, 2 pixels in from the left edge; for example a
					// 24-pixel-high tab and a 16-pixel image give a top offset of 4.
					e.Graphics.DrawImage(imgForeGround, new Point(e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - imgForeGround.Height) / 2));
				}
			}
			finally
			{
				if (brush != null)
					((IDisposable)brush).Dispose();
			}
			sf.Dispose();
		}
		
		/// <summary>
		/// Hiding the setting text box first ends any cell edit before the read replaces the
		/// values; the read itself runs later in timer1_Tick.
		/// </summary>
		private void btnReadAllParameter_Click(object sender, EventArgs e)
		{            
            popManager.Hide();

            this.communicationType = CommunicationType.ReadAllParameter;
			((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;

			HideSettingValueTextBox();
            timer1.Start();
		}
		
		/// <summary>
		/// Writes only the parameter currently bound to settingValueTextBox, and only if
		/// ValidateSettingValue accepts the edited value.
		/// </summary>
		private void btnWriteSingleParameter_Click(object sender, EventArgs e)
		{
            popManager.Hide();

            ParameterListForm.Parameter p = settingValueTextBox.Parameter;
            int rowIndex = settingValueTextBox.ParameterIndex;
			// Whether the value is decimal comes from the text box's numerical type, whereas
			// writeParameter decides this from the Ranges entry.
			bool bParameterDecimalism = (settingValueTextBox.ParameterType == NumericalType.Decimalism);
			
			if (ValidateSettingValue())
			{
                // Blocks the UI thread until any pending global asynchronous operation finishes,
                // so this write does not overlap it.
                if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
                {
                    GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
                }

                // Attribute flags are stored two per parameter, and the odd slot (Number * 2 + 1)
                // marks a parameter that cannot be written while the servo is on. In that case the
                // cell and the in-memory value are rolled back to tempSettingValues and a warning
                // is shown instead of writing.
                if (parameterAttributeFlags[p.Group][p.Number * 2 + 1] && Check_ServoOnStatus())
                {
                    // 把内存中的参数设定内容变回原来的值
                    this.parameterChangedFlags[p.Group][p.Number] = false; 
                    ExcelTable.ExcelTableItem.ExcelTableSubItem item = excelTable1.Items[rowIndex].SubItems[5];
                    item.UseVisualStyleForeColor = true;
                    item.Text = tempSettingValues[p.Group][p.Number];
                    this.settingValues[p.Group][p.Number] = this.tempSettingValues[p.Group][p.Number];

                    MessageBox.Show(GlobalVariable.MessageString[85] + '\n', GlobalVariable.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    int intValue = 0;
                    bool bIntResult = false;

                    string settingValue = this.settingValues[p.Group][p.Number];

                    string s_address = Address[p.Group][p.Number];
                    // Characters 2–3 of the address string give the hex read/write flag and
                    // characters 4–5 the hex index; for example "1A05" in those positions gives 26
                    // and 5.
                    int readWriteFlag = int.Parse(s_address.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    int index = int.Parse(s_address.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                    // Word holds the length in words, 1 or 2, which selects 4 or 8 hex characters
                    // below.
                    int dataLength = int.Parse(Word[p.Group][p.Number]);

                    // A decimal one-word value is formatted as hex and cut to its last 4 digits,
                    // so a negative value keeps only its low word: 300 becomes "012C" and -1
                    // becomes "FFFF" instead of "FFFFFFFF". A value that fails to parse is sent as
                    // "0000".
                    if (bParameterDecimalism && dataLength == 1)
                    {
                        bIntResult = int.TryParse(settingValue, out intValue);
                        settingValue = intValue.ToString("X4");
                        settingValue = settingValue.Substring(settingValue.Length - 4, 4);
                    }
                    else if (bParameterDecimalism && dataLength == 2)
                    {
                        // A decimal two-word value becomes 8 hex digits; for example 70000 becomes
                        // "00011170".
                        bIntResult = int.TryParse(settingValue, out intValue);
                        settingValue = intValue.ToString("X8");
                    }
                    else if (!bParameterDecimalism && dataLength == 2)
                    {
                        // A hex two-word value is only left-padded to 8 characters; a hex one-word
                        // value is sent exactly as entered.
                        settingValue = settingValue.PadLeft(8, '0');
                    }

                    // Each character becomes its ASCII byte, so the drive receives hex text, not
                    // binary.
                    byte[] data = new byte[settingValue.Length];
                    for (int i = 0; i < settingValue.Length; i++)
                        data[i] = (byte)settingValue[i];

                    // ptr_length is the number of payload characters: 4 for one word and 8 for
                    // two.
                    int ptr_length = 4 * dataLength;
                    // For two words the two 4-character halves are swapped so the low word goes
                    // first ("00011170" becomes "11700001"). The array then grows to 14 bytes, the
                    // 8 payload bytes shift up by 6, and the fixed prefix "000204" fills bytes
                    // 0–5. ptr_length stays 8.
                    if (dataLength == 2)
                    {
                        int m = ptr_length / dataLength;
                        swapArrayItems(data, 0, m, m);

                        Array.Resize(ref data, ptr_length + 6);
                        // Copies from the top index downward so no payload byte is overwritten
                        // before it has been moved.
                        for (int i = 13; i > 5; i--)
                            data[i] = data[i - 6];

                        data[0] = (byte)'0';
                        data[1] = (byte)'0';
                        data[2] = (byte)'0';
                        data[3] = (byte)'2';
                        data[4] = (byte)'0';
                        data[5] = (byte)'4';
                    }

                    // On success the changed flag is cleared and the cell returns to its normal
                    // colour; on failure the value stays marked as changed.
                    if (Communication.PCtoDSP(readWriteFlag, index, ref data, 0, ptr_length, ref errMsg, false))
                    {
                        this.parameterChangedFlags[p.Group][p.Number] = false;
                        ExcelTable.ExcelTableItem.ExcelTableSubItem item = excelTable1.Items[rowIndex].SubItems[5];
                        item.UseVisualStyleForeColor = true;
                    }
                    else
                    {
                        // IsStopTickEvent is held true only while the modal warning is open. The
                        // message names the parameter as group symbol, dash and 1-based two-digit
                        // number.
                        GlobalVariable.IsStopTickEvent = true;
                        MessageBox.Show(
                            this, 
                            ParameterGroupSymbols[p.Group] + "-" + string.Format("{0:D2}", p.Number + 1) + " " + GlobalVariable.MessageString[25] + "==>" + errMsg, 
                            GlobalVariable.MessageBoxTitle,
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning);
                        GlobalVariable.IsStopTickEvent = false;
                    }
                }

			}
		}
		
		/// <summary>
		/// Validation is skipped when the text box is bound to no parameter. The dialog chooses
		/// between writing only changed parameters and writing all of them, and the transfer runs
		/// in timer1_Tick.
		/// </summary>
		private void btnWriteParameters_Click(object sender, EventArgs e)
		{
			popManager.Hide();
			
			if (settingValueTextBox.AssignParameter == false || ValidateSettingValue())
			{
				using (WriteParameterDlg dlg = new WriteParameterDlg())
				{
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						if (dlg.IsWriteChangedParameter)
						{
							this.communicationType = CommunicationType.WriteChangedParameter;
						}
						else
						{
							this.communicationType = CommunicationType.WriteAllParameter;
						}
						
						((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;
						timer1.Start();
					}
				}
			}
		}
		
		/// <summary>
		/// The refresh runs only after the user confirms with OK.
		/// </summary>
		private void btnRefreshInitialValue_Click(object sender, EventArgs e)
		{
			popManager.Hide();
			
            if (MessageBox.Show(this,
                GlobalVariable.MessageString[27],
                GlobalVariable.MessageBoxTitle,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.communicationType = CommunicationType.RefreshInitialValue;
                ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;
                HideSettingValueTextBox();
                timer1.Start();
            }
		}

        /// <summary>
        /// Writes the parameter at group k, index i. It returns true only when PCtoDSP succeeds,
        /// and returns false both for skipped parameters and for failures. Only a failure rewrites
        /// errMsg, so a caller can tell the two apart by errMsg.
        /// </summary>
        private bool writeParameter(int k, int i)
        {
            string settingValue;
            string targetDevice;
            byte[] data = new byte[4];
            string[] parameterSymbols = new string[99];// just for matrix side;
            string[] parameterNumbers = new string[99];
            int matrix_index = 0;

            bool bServoOn = Check_ServoOnStatus();


            targetDevice = Ranges[k][i];
            // An empty Ranges entry marks a parameter slot that does not exist.
            if (targetDevice == "") // 参数无效，直接跳过
            {
                return false;
            }

            Parameter p = new ParameterListForm.Parameter(k, i);
            bool preReaded = this.IsParameterRead(p);
            bool preWrite = this.IsParameterWrite(p);
            // A parameter that is neither read nor marked for writing has no trustworthy value to
            // send.
            if (preReaded == false && preWrite == false) // 没有读取的参数，不需要写
            {
                return false;
            }

            settingValue = this.settingValues[k][i];
            
            string s_address = Address[k][i];
            int readWriteFlag = int.Parse(s_address.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            int index = int.Parse(s_address.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

            int rowIndex = settingValueTextBox.ParameterIndex;
            bool bDecimalism = (settingValueTextBox.ParameterType == NumericalType.Decimalism);

            int dataLength = int.Parse(Word[k][i]);

            // Logs the address string, read/write flag and word length of each parameter that gets
            // this far.
            Console.WriteLine(string.Format("{0},{1},{2}", s_address, readWriteFlag, dataLength));

            if (string.IsNullOrEmpty(settingValue)) 
            {
                return false; 
            }

            // Skips parameters that cannot be written while the servo is on, using the same
            // attribute slot as the single-write handler.
            if (bServoOn == true && parameterAttributeFlags[k][i * 2 + 1] == true)
            {
                switch (k)
                {
                    case 0:
                        parameterSymbols[matrix_index] = "PA";
                        break;
                    case 1:
                        parameterSymbols[matrix_index] = "PB";
                        break;
                    case 2:
                        parameterSymbols[matrix_index] = "PC";
                        break;
                    case 3:
                        parameterSymbols[matrix_index] = "PD";
                        break;
                    case 4:
                        parameterSymbols[matrix_index] = "PE";
                        break;
                    case 5:
                        parameterSymbols[matrix_index] = "PF";
                        break;
                }
                parameterNumbers[matrix_index] = (i + 1).ToString().PadLeft(2, '0');
                matrix_index++;
                return false;
            }


            // Group 5, index 81 is never written.
            if (k == 5 && i == 81)
            {
                return false;
            }
            // PA_42 对比情况排除PA_42, FENVOVIA Pame有修改
            if (k == 0 && i == 42)
            {
                if (GlobalVariable.ServoType == ServoTypes.DDBladeServo
                    || GlobalVariable.ServoType == ServoTypes.SdpMini)
                {
                    return false;
                }
            }
            if (k == 2 && i == 87)
            {
                if (GlobalVariable.ServoType == ServoTypes.SdpMini)
                {
                    return false;
                }
            }
            // PC-90  情况 FENVOVIA Pame有修改
            if (k == 2 && i == 90)
            {
                if (GlobalVariable.ServoType == ServoTypes.SdpMini)
                {
                    // On SdpMini, group 2 index 90 is written only when its text is exactly "30"
                    // or "999"; this is a string compare, so "030" is skipped.
                    if(settingValue != "30" && settingValue != "999")
                        return false;
                }
            }

            // A Ranges entry ending in lower-case 'h' marks a hex parameter. All other parameters
            // are treated as decimal and converted as in the single-write handler.
            if (targetDevice[targetDevice.Length - 1] != 'h'
                && dataLength == 1)
            {
                int intValue;
                bool bIntResult = int.TryParse(settingValue, out intValue);
                settingValue = intValue.ToString("X4");
                settingValue = settingValue.Substring(settingValue.Length - 4, 4);
            }
            if (targetDevice[targetDevice.Length - 1] == 'h'
                && dataLength == 2)
            {
                settingValue = settingValue.PadLeft(8, '0');
            }
            if (targetDevice[targetDevice.Length - 1] != 'h'
                && dataLength == 2)
            {
                int intValue;
                bool bIntResult = int.TryParse(settingValue, out intValue);
                settingValue = intValue.ToString("X8");
            }

            // Uses the same ASCII encoding, word swap and "000204" prefix as the single-write
            // handler.
            data = new byte[settingValue.Length];
            for (int j = 0; j < settingValue.Length; j++)
                data[j] = (byte)settingValue[j];
            int ptr_length = 4 * dataLength;
            if (dataLength == 2)
            {
                int m = ptr_length / dataLength;
                swapArrayItems(data, 0, m, m);

                Array.Resize(ref data, ptr_length + 6);
                //date区域数据后移到下6个
                for (int j = 13; j > 5; j--)
                {
                    data[j] = data[j - 6];
                }

                data[0] = (byte)'0';
                data[1] = (byte)'0';
                data[2] = (byte)'0';
                data[3] = (byte)'2';
                data[4] = (byte)'0';
                data[5] = (byte)'4';
            }
            if (Communication.PCtoDSP(readWriteFlag, index, ref data, 0, ptr_length, ref errMsg, false))
            {
                return true;
            }
            else
            {
                // Prefixes the communication error with "[" and the parameter's group symbol and
                // 1-based number, keeping the original text after "==>".
                errMsg = "[" + ParameterGroupSymbols[k] + "-" + string.Format("{0:D2}", i + 1) + " " + GlobalVariable.MessageString[11] + "==>" + errMsg;
                return false;
            }
        }
    

        /// <summary>
        /// Swaps two equal-length blocks of an array in place, using a temporary array of the
        /// element type found at srcIndex. Null, negative or out-of-range arguments make it return
        /// without changing anything, and exceptions are caught and ignored. For example, bytes
        /// "00011170" with srcIndex 0, dstIndex 4 and length 4 become "11700001".
        /// </summary>
        public void swapArrayItems(Array array, int srcIndex, int dstIndex, int length)
        {
            if (null == array || length < 0 || srcIndex < 0 || dstIndex < 0)
            {
                return;
            }

            if (((srcIndex + length) > array.Length) || ((dstIndex + length) > array.Length) || (length > array.Length))
            {
                return;
            }

            try
            {
                Array srcArray = Array.CreateInstance(array.GetValue(srcIndex).GetType(), length);
                Array.Copy(array, srcIndex, srcArray, 0, length);
                Array.Copy(array, dstIndex, array, srcIndex, length);
                Array.Copy(srcArray, 0, array, dstIndex, length);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

		#endregion

        /// <summary>
        /// The first tick after timer1 starts sees no pending call and begins the delegate with the
        /// current communicationType; the out value passed to BeginInvoke is not used. Later ticks
        /// poll the call, and the timer stops before the result is handled so no further tick can
        /// re-enter.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.asyncResult == null)
            {
                int plus = 0;
                this.asyncResult = this.parameterCommunicationDelegate.BeginInvoke(this.communicationType, out plus, null, null);
            }
            else
            {
                if (this.asyncResult.IsCompleted == true)
                {
                    timer1.Stop();

                    int plus = 0;
                    // EndInvoke returns the success flag, and plus carries a status value reported
                    // by the communication routine.
                    if (this.parameterCommunicationDelegate.EndInvoke(out plus, asyncResult) == true)
                    {
                        switch (this.communicationType)
                        {
                            case CommunicationType.ReadAllParameter:
                                // The status value picks which hidden-parameter views are enabled.
                                // 0x75 enables only the first and clears plus, 0xe8 enables both
                                // plus the 32-bit state and clears plus, and any other value
                                // disables the first and the 32-bit state while leaving the second
                                // unchanged.
                                if (plus == 0x75)
                                {
                                    IsShowHideParameter1 = true;
                                    IsShowHideParameter2 = false;
                                    plus = 0;
                                }
                                else if (plus == 0xe8)
                                {
                                    IsShowHideParameter1 = true;
                                    IsShowHideParameter2 = true;
                                    GlobalVariable.bShowHide32bitState = true;
                                    plus = 0;
                                }
                                else
                                {
                                    IsShowHideParameter1 = false;
                                    GlobalVariable.bShowHide32bitState = false;
                                }
                                // pa42 keeps the remaining status value, which is 0 in the two
                                // recognised cases.
                                pa42 = plus;
                                UpdateParameterContent(false);
                                this.OnParameterReadComplete();
                                // errMsg is shown even after a successful call, so errors from
                                // individual parameters are still reported.
                                if (errMsg != "")
                                {
                                    MessageBox.Show(this, this.errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;
                            case CommunicationType.WriteChangedParameter:
                            case CommunicationType.WriteAllParameter:

                                // After a successful write, every red setting cell in column 5
                                // goes back to its default colour.
                                for (int i = 0; i < excelTable1.Items.Count; i++)
                                {
                                    ExcelTable.ExcelTableItem.ExcelTableSubItem item = excelTable1.Items[i].SubItems[5];
                                    if (item.UseVisualStyleForeColor == false && item.ForeColor == Color.Red)
                                    {
                                        item.UseVisualStyleForeColor = true;
                                    }
                                }

                                this.OnParameterWriteComplete();
                                if (errMsg != "")
                                {
                                    MessageBox.Show(this, this.errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;
                            case CommunicationType.RefreshInitialValue:
                                this.ProcessAfterRefreshInitialValue();
                                MessageBox.Show(this, GlobalVariable.MessageString[28], GlobalVariable.MessageBoxTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            // The number of groups compared is the normal group count for the
                            // servo type. The first hidden block is added when bShowHideParameter1
                            // is set, and the second only when both flags are set.
                            case CommunicationType.CompareParameter:
                                // 获取设置参数的总数;
                                int totalParameterNumber = ParameterListForm.NormalParaGroNum_m[(int)GlobalVariable.ServoType];
                                if (this.bShowHideParameter1)
                                {
                                    totalParameterNumber += ParameterListForm.HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];// 已隐藏参数
                                    if (this.bShowHideParameter2)
                                    {
                                        totalParameterNumber += ParameterListForm.HideParaGroNum2_Matrix[(int)GlobalVariable.ServoType];// 超出32bits参数
                                    }
                                }

                                // pa42 is replaced by this status value for the length of the
                                // comparison and restored from org_pa42 afterwards.
                                int org_pa42 = pa42;
                                bool bShowHide = false;
                                bool bShowHide2 = false;

                                if (plus == 0x75)/*已显示隐藏参数*/
                                {
                                    bShowHide = true;
                                    plus = 0;
                                }
                                if (plus == 0xe8)
                                {
                                    bShowHide = true;
                                    bShowHide2 = true;
                                    plus = 0;
                                }
                                pa42 = plus;
                                
                                int dcount = 0;
                                int fcount = 0;
                                StringBuilder builder = new StringBuilder(256);
                                // Groups are compared in order. The normal groups are always
                                // compared, the next HideParaGroNum1 groups only if bShowHide is
                                // set, and the rest only if bShowHide2 is set. For example, with 6
                                // normal groups and 2 in the first hidden block, groups 0–5 are
                                // always compared, 6–7 follow bShowHide and 8 onward follow
                                // bShowHide2.
                                for (int k = 0; k < totalParameterNumber; k++)
                                {
                                    bool currColumn;
                                    if (k < ParameterListForm.NormalParaGroNum_m[(int)GlobalVariable.ServoType])
                                    {
                                        currColumn = true;
                                    }
                                    else if (k < ParameterListForm.NormalParaGroNum_m[(int)GlobalVariable.ServoType] + ParameterListForm.HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType])/*隐藏参数，32bit*/
                                    {
                                        currColumn = bShowHide;
                                    }
                                    else/*隐藏参数，超出Math.Pow(2,31)*/
                                    {
                                        currColumn = bShowHide2;
                                    }

                                    for (int i = 0; i < ParameterNumbers[k]; i++)
                                    {
                                        string targetDevice;
                                        targetDevice = Ranges[k][i];
                                        if (targetDevice == "")//参数无效，直接跳过
                                            continue;
                                        // These exclusions mirror part of writeParameter's skips,
                                        // but on SdpMini the index skipped in group 2 is 92, not
                                        // 87 or 90.
                                        if (GlobalVariable.ServoType == ServoTypes.DDBladeServo && k == 0 && i == 42)
                                            continue;
                                        if (GlobalVariable.ServoType == ServoTypes.SdpMini && k == 2 && i == 92)
                                            continue;
                                        if (GlobalVariable.ServoType == ServoTypes.SdpMini && k == 0 && i == 42)
                                            continue;
                                        string s1 = ParameterGroupSymbols[k] + "-" +
                                                    string.Format("{0:D2}", i + 1) + ":";

                                        // A parameter is compared only if its group is enabled and
                                        // it has been read. Otherwise it is listed as not read,
                                        // with message code 5, and counted in fcount.
                                        if (currColumn && IsParameterRead(new ParameterListForm.Parameter(k, i)))
                                        {
                                            string s2 = this.settingValues[k][i];
                                            string s3 = this.driveValues[k][i];

                                            // The hex flag for the comparison treats 'h'
                                            // case-insensitively. Hex differences are shown with a
                                            // "0x" prefix, and both sides are padded to 10
                                            // characters around " <==> ".
                                            if (GlobalVariable.Compare(s2, s3, Ranges[k][i].EndsWith("h", StringComparison.InvariantCultureIgnoreCase)) != 0)
                                            {
                                                if (targetDevice[targetDevice.Length - 1] == 'h')
                                                {
                                                    tbCompareMessage.AppendText(s1 + ("0x" + (s2 ?? string.Empty)).PadLeft(10) + " <==> " + ("0x" + (s3 ?? string.Empty)).PadLeft(10) + Environment.NewLine);
                                                }
                                                else
                                                {
                                                    tbCompareMessage.AppendText(s1 + ((s2 ?? string.Empty).PadLeft(10) + " <==> " + (s3 ?? string.Empty).PadLeft(10)) + Environment.NewLine);
                                                }
                                                // One code is added to listCompareMsgCode for each
                                                // line appended: -1 for a difference or blank line,
                                                // 5 for not read, 3 for the count line, 6 for the
                                                // not-read count line and 7 for a communication
                                                // failure.
                                                this.listCompareMsgCode.Add(-1);/*empty*/
                                                dcount++;
                                            }
                                        }
                                        else
                                        {
                                            // Localised text is read from the language file into
                                            // builder, and builder is cleared after each use so it
                                            // can be reused.
                                            GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareFailedNotRead", "", builder, builder.Capacity, GlobalVariable.LanguageFilePath);
                                            tbCompareMessage.AppendText(s1 + builder.ToString() + Environment.NewLine);
                                            builder.Remove(0, builder.Length);
                                            this.listCompareMsgCode.Add(5);/*failed check no read*/
                                            fcount++;
                                        }
                                    }
                                }
                                /*empty line*/
                                if (dcount != 0 || fcount != 0)
                                {
                                    tbCompareMessage.AppendText(Environment.NewLine);
                                    this.listCompareMsgCode.Add(-1);/*empty*/
                                }

                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareFinished", "", builder, builder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(builder.ToString() + " ");
                                builder.Remove(0, builder.Length);
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "DifferentNumber", "", builder, builder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(builder.ToString() + " " + dcount + Environment.NewLine);
                                builder.Remove(0, builder.Length);
                                this.listCompareMsgCode.Add(3);/*different count*/

                                // The not-read count line appears only when some parameter could
                                // not be compared.
                                if (fcount != 0)
                                {
                                    GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareFailedNumber", "", builder, builder.Capacity, GlobalVariable.LanguageFilePath);
                                    tbCompareMessage.AppendText(builder.ToString() + " " + fcount + Environment.NewLine);
                                    builder.Remove(0, builder.Length);
                                    this.listCompareMsgCode.Add(6);/*not read count*/
                                }
                                pa42 = org_pa42;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // When the call fails, a comparison reports the interruption in the
                        // compare text box with code 7, while other types show errMsg in a message
                        // box.
                        if (this.communicationType == CommunicationType.CompareParameter)
                        {
                            StringBuilder builder = new StringBuilder(256);
                            GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareCommunicationFailed", "", builder, builder.Capacity, GlobalVariable.LanguageFilePath);
                            tbCompareMessage.AppendText(builder.ToString() + Environment.NewLine);
                            builder.Remove(0, builder.Length);
                            this.listCompareMsgCode.Add(7);/*异常结束:Check was interrupted.*/
                        }
                        else
                        {
                            if (this.communicationType == CommunicationType.WriteChangedParameter
                                || this.communicationType == CommunicationType.WriteAllParameter)
                            {
                                // GetParameterArray is indexed by table row, so row i maps to
                                // arr[i]. Only red cells whose parameter is no longer flagged as
                                // changed are reset, and cells whose write failed stay red.
                                Parameter[] arr = this.GetParameterArray();
                                for (int i = 0; i < excelTable1.Items.Count; i++)
                                {
                                    ExcelTable.ExcelTableItem.ExcelTableSubItem item = excelTable1.Items[i].SubItems[5];
                                    if (item.UseVisualStyleForeColor == false 
                                        && item.ForeColor == Color.Red
                                        && parameterChangedFlags[arr[i].Group][arr[i].Number] == false)
                                    {
                                        item.UseVisualStyleForeColor = true;
                                    }
                                }
                            }
                            else if (this.communicationType == CommunicationType.RefreshInitialValue)
                            {
                                // A failed refresh still runs the post-refresh processing before
                                // the error is shown.
                                this.ProcessAfterRefreshInitialValue();
                            }

                            MessageBox.Show(this, this.errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // Every failed call, whatever its type, ends by raising the
                        // communication-error notification.
                        this.OnParameterCommunicationError();
                    }

                    ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
                    // Clearing communicationType and asyncResult lets the next button press start
                    // a new asynchronous call on the first tick.
                    this.communicationType = CommunicationType.None;
                    this.asyncResult = null;
                }
            }
        }
	}
}
