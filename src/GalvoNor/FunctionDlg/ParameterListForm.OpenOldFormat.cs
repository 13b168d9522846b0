using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        // 開啟參數檔案；成功時傳回 true，並將參數設定值存放於程式全域陣列，失敗時傳回 false
        protected bool OpenParameterFile(string filename, out string errorMessage)
        {
            errorMessage = string.Empty; // 初始化錯誤訊息
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename)) return false;
            bool bRet = false;

            switch (Path.GetExtension(filename).ToLowerInvariant())
            {
                case ".pr":
                case ".par":
                    System.IO.FileStream f = null;
                    BinaryReader er = null;
                    try
                    {
                        // 二進位檔方式打開
                        f = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        er = new BinaryReader(f);
                        string strInfo = er.ReadString();

                        //SDH1檔案被辨認為SDI所以伺服類型再判斷一次
                        //SDH1 
                        //Original "Synorel Driver 1.3.000"    
                        //Modified "Synorel Driver .SDH 1.3.000"
                        //3.3.2.8810是自動更新的最低限制,原車機沒有考慮SDH1導致參數.par剛好相反而無法自動更新
                        string modelChecker = strInfo.Substring(15, 4);
                        modelChecker = modelChecker.Replace(" ", "");
#if !DEBUG
                        // 檢查參數格式是否為:Braroro Driver **#.#.###，其中**是伺服類型，#.#.###是韌體版本
                        if (!strInfo.Contains("Synorel Driver"))
                        {
                            listOpenMsgCode.Add((int)messageBoxCode.codeNotBraroro);
                            errorMessage = string.Format(strNotCyvalorFile + Environment.NewLine + Environment.NewLine + strReadFailed);
                            return false;
                        }
#endif

                        //Get Servo Model
                        if (strInfo.Contains("SDH") || strInfo.Contains("SDE") || strInfo.Contains("SDP") || strInfo.Contains("SDE_P") || strInfo.Contains("Synorel Driver 1."))
                        {
                            strServoType = strInfo.Substring(15, 3);
                            if (strInfo.Contains("SDE_P")) strServoType = "SDE_P";
                            if (strInfo.Contains("Synorel Driver 1."))
                            {
                                strServoType = "SDH";
                                strInfo = strInfo.Insert(strInfo.IndexOf("Synorel Driver") + "Synorel Driver".Length, ".SDH");
                            }
                        }

                        // 檢查接收格式的伺服類型是否與目前設定的狀態一致，若不一致則傳回訊息，並放棄後續讀取動作
                        bool flag = strServoType.Contains("SDH");
                        if (!flag && !strInfo.Contains(GlobalVariable.ServoType.ToString()))
                        {
                            listOpenMsgCode.Add((int)messageBoxCode.codeNotBraroro);
                            tbOpenFileMessage.AppendText(strNotSDEpar_0 + strServoType + strNotSDEpar_1 + Environment.NewLine + strNotSDEpar_2 + Environment.NewLine + Environment.NewLine + strReadFailed);
                            return false;
                        }

                        // 讀取空白字元，對應 .par 檔儲存方式
                        er.ReadString();

                        // 讀取韌體版本，如3.0.0
                        string fileversion = strInfo.Substring(strInfo.LastIndexOf(" ")).Trim(); // e.g. 3.0.0
                        //Apr.2019: parameter changes start from 4.5.2, but the file version doesn't have to corresponded 3.0.0
                        //For later compatibility, it is changed to 3.3.2
                        string datainherit = "3.3.2";

                        string oldpfilename = string.Empty;
                        string[] newparskey = null;
                        int valueGrpCountBK = NormalParameterGroupNumber;
                        int[] valuePramNumsBK = ParameterNumbers.ToArray();
                        var valueSettingValuesBK = settingValues.ToArray();
                        var valTempSettingValuesBK = tempSettingValues.ToArray();

                        if (!isOldFirmware() && isOldPar(fileversion, out oldpfilename))
                        {
                            initializeParTable(ref oldpars, getCfgFilepath(oldcfgs, oldpfilename));
                            newparskey = oldpars.Keys.ToArray();
                            NormalParameterGroupNumber = getGrpCount(oldpars);
                            resetParNbrs(oldpars);
                        }
                        else if (isOldFirmware() && !isOldPar(fileversion, out oldpfilename))
                        {
                            newparskey = newpars.Keys.ToArray();
                            NormalParameterGroupNumber = getGrpCount(newpars);
                            resetParNbrs(newpars);
                        }

                        int paramIdx = 0;
                        for (int groupIdx = 0; groupIdx < NormalParameterGroupNumber; groupIdx++)
                        {
                            if (flag && groupIdx >= NormalParaGroNum_m[2])
                            {
                                break;
                            }
                            // 讀取參數設定
                            int grNum = ParameterNumbers[groupIdx];
                            if (compareVer(fileversion, datainherit) >= 0)
                            {
                                grNum = er.ReadInt32();
                            }
                            else
                            {
                                if (flag)
                                {
                                    var prevServoType = GlobalVariable.ServoType;
                                    GlobalVariable.ServoType = ServoTypes.SDH1;
                                    initializeParameterSettings();
                                    grNum = ParameterNumbers[groupIdx];
                                    GlobalVariable.ServoType = prevServoType;
                                    initializeParameterSettings();
                                }
                            }
                            for (int valIdx = 0; valIdx < ParameterNumbers[groupIdx]; valIdx++)
                            {
                                if (valIdx < grNum)
                                {
                                    if (GlobalVariable.ServoType == ServoTypes.SDE)
                                    {
                                        if (modelChecker == "SDE" && compareVer(strInfo.Substring(strInfo.LastIndexOf(" ")), "3.0.5") <= 0 && groupIdx == 2 && valIdx >= 60)
                                        {
                                            groupIdx++;
                                            valIdx = -1;
                                            continue;
                                        }
                                    }
                                }
                                if (er.PeekChar() < 0 || valIdx >= grNum)
                                {
                                    tempSettingValues[groupIdx][valIdx] = ensureInitValue(groupIdx, valIdx);
                                }
                                else
                                {
                                    try
                                    {
                                        tempSettingValues[groupIdx][valIdx] = er.ReadString();
                                        if (!isOldFirmware() && isOldPar(fileversion))
                                        {
                                            oldpars[newparskey[paramIdx++]] = tempSettingValues[groupIdx][valIdx];
                                        }
                                        else if (isOldFirmware() && !isOldPar(fileversion))
                                        {
                                            newpars[newparskey[paramIdx++]] = tempSettingValues[groupIdx][valIdx];
                                        }
                                        if (string.IsNullOrEmpty(tempSettingValues[groupIdx][valIdx]))
                                        {
                                            tempSettingValues[groupIdx][valIdx] = ensureInitValue(groupIdx, valIdx);
                                        }
                                        if (flag && ParameterGroupSymbols[groupIdx] == "PA" && valIdx == 20)
                                        {
                                            tempSettingValues[groupIdx][valIdx] = ensureInitValue(groupIdx, valIdx);
                                        }
                                    }
                                    catch (Exception e) { e.ToString(); }
                                }
                                if (valIdx == ParameterNumbers[groupIdx] - 1 && grNum > ParameterNumbers[groupIdx])
                                {//檔案參數數大於  目前參數數
                                    for (int ii = 0; ii < grNum - ParameterNumbers[groupIdx]; ii++)
                                    {
                                        er.ReadString();
                                    }
                                }
                                if (GlobalVariable.ServoType == ServoTypes.SDE && modelChecker == "SDE" && string.Compare(fileversion, "3.3.1") == 0 && groupIdx == 2 && grNum < 99 && valIdx == grNum - 1)
                                {
                                    for (int tempIdx = 0; tempIdx < 99 - grNum; tempIdx++)
                                    {
                                        er.ReadString();
                                    }
                                }
                            }
                        }
                        NormalParameterGroupNumber = valueGrpCountBK;
                        ParameterNumbers = valuePramNumsBK;
                        settingValues = valueSettingValuesBK;
                        for (int i = 0; i < valTempSettingValuesBK.Length; i++)
                        {
                            if (valTempSettingValuesBK[i] == null) break;
                            Array.Resize(ref tempSettingValues[i], valTempSettingValuesBK[i].Length);
                        }

                        // 轉檔
                        var sourceCFGpath = getCfgFilepath(oldcfgs, fileversion, GlobalVariable.driverVersion);
                        var targetCFGpath = CommunicationUtility.GetConfigurationFilePath();
                        if (!isOldFirmware() && isOldPar(fileversion))
                        {
                            if (!string.IsNullOrEmpty(sourceCFGpath) && !string.IsNullOrEmpty(targetCFGpath))
                            {
                                matchItemByName(oldpars, newpars, sourceCFGpath, targetCFGpath);
                                transPars(oldpars, newpars, getParTransFilepath(sourceCFGpath), false);
                                setItemByTable(newpars);
                            }
                        }
                        else if (isOldFirmware() && !isOldPar(fileversion))
                        {
                            if (!string.IsNullOrEmpty(sourceCFGpath) && !string.IsNullOrEmpty(targetCFGpath))
                            {
                                if (oldpars == null || oldpars.Count <= 0) initializeParTable(ref oldpars, sourceCFGpath);
                                matchItemByName(newpars, oldpars, targetCFGpath, sourceCFGpath);
                                transPars(newpars, oldpars, getParTransFilepath(sourceCFGpath), true);
                                setItemByTable(oldpars);
                            }
                        }

                        bRet = true; // 成功
                    }
                    catch (System.Exception exc)
                    {
                        listOpenMsgCode.Add((int)messageBoxCode.codeException);
                        errorMessage = string.Format(null, strException + Environment.NewLine + exc.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                    }
                    finally
                    {
                        // 檔案關閉
                        if (er != null)
                            er.Close();
                        if (f != null)
                        {
                            f.Close();
                            f.Dispose();
                        }
                    }
                    break;
                case ".txt":
                    System.IO.FileStream fs = null;
                    StreamReader sr = null;

                    try
                    {
                        // 開啟文字檔
                        fs = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        sr = new StreamReader(fs);

                        // 讀入所有的檔頭資料
                        int headerIndex = 0;
                        while (true)
                        {
                            string str = sr.ReadLine();
                            if (str == null)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeWrongHead);
                                errorMessage = string.Format(null, strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }

                            str = str.Trim(); // 去掉字串頭尾處的空白
                            string[] strSplit = str.Split(new string[] { "," }, StringSplitOptions.None);
                            // 檢查是否為對應的檔頭格式
                            if (strSplit.Length == infoHeader[headerIndex].Length)
                            {
                                bool check = true;
                                for (int i = 0; i < strSplit.Length; i++)
                                {
                                    strSplit[i] = strSplit[i].Trim();
                                    if (strSplit[i] != infoHeader[headerIndex][i])
                                    {
                                        check = false;
                                        break;
                                    }
                                }

                                if (check == true)
                                {
                                    headerIndex++;
                                    if (headerIndex == infoHeader.GetLength(0)) break;
                                }
                                else
                                {
                                    headerIndex = 0;
                                }
                            }
                            else
                            {
                                headerIndex = 0;
                            }
                        }

                        BitArray[] bitParamSet = new BitArray[NormalParameterGroupNumber];
                        for (int ii = 0; ii < NormalParameterGroupNumber; ii++)
                            bitParamSet[ii] = new BitArray(ParameterNumbers[ii]);

                        int paraNum = 0, nGroupnumber = 0;
                        bool reset = false;
                        int grpNumForTxt = 0;

                        while (true)
                        {
                            string szBufRead = sr.ReadLine();
                            if (szBufRead == null) break;

                            // 去掉字串頭尾處的空白
                            szBufRead = szBufRead.Trim();
                            string[] strTemp = szBufRead.Split(new string[] { " " }, StringSplitOptions.None);
                            headerIndex = 0;
                            for (int j = 0; j < strTemp.Length; j++)
                            {
                                if (strTemp[j] == "") continue;
                                if (headerIndex == 0)
                                {
                                    int inde = strTemp[j].IndexOf('-');
                                    if (inde == -1 || inde + 1 == strTemp[j].Length) continue;

                                    strTemp[j] = strTemp[j].ToUpper();
                                    string group = strTemp[j].Substring(0, inde);
                                    nGroupnumber = -1;
                                    for (int i = 0; i < NormalParameterGroupNumber; i++)
                                    {
                                        if (group == ParameterGroupSymbols[i])
                                        {
                                            nGroupnumber = i;
                                            grpNumForTxt = ParameterNumbers[i];
                                            break;
                                        }
                                    }
                                    if (nGroupnumber == -1) continue;

                                    string pnum = strTemp[j].Substring(inde + 1, strTemp[j].Length - inde - 1);
                                    if (int.TryParse(pnum, out paraNum) == false) continue;
                                    paraNum--; // 將真實的參數號碼轉換為陣列的index，故須減1
                                    if (paraNum < 0 || paraNum >= grpNumForTxt || Ranges[nGroupnumber][paraNum] == "")
                                        break;
                                    if (bitParamSet[nGroupnumber][paraNum])
                                    {
                                        listOpenMsgCode.Add((int)messageBoxCode.codeParRepeat);
                                        errorMessage = ParameterGroupSymbols[nGroupnumber] + "-" + (paraNum + 1).ToString("D2") + ": " + strParameterRepeat + Environment.NewLine;
                                        break;
                                    }
                                    else
                                    {
                                        headerIndex++;
                                    }
                                }
                                else if (headerIndex == 2)
                                {
                                    //
                                    // 將檔案中的設定參數值存入
                                    //
                                    if (SettingValueFromOpenParameterFile(nGroupnumber, paraNum, Ranges[nGroupnumber][paraNum], strTemp[j]) == false) reset = true;
                                    bitParamSet[nGroupnumber][paraNum] = true;

                                    break;
                                }
                                else headerIndex++;
                            }
                        }

                        //
                        // 若有設定參數輸入遺漏時，則傳回訊息
                        //
                        for (int ii = 0; ii < NormalParameterGroupNumber; ii++)
                        {
                            for (int jj = 0; jj < ParameterNumbers[ii]; jj++)
                            {
                                if (!bitParamSet[ii][jj] && Ranges[ii][jj] != "")
                                {
                                    listOpenMsgCode.Add((int)messageBoxCode.codeMissPara);
                                    errorMessage = string.Format(null, strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed);
                                    return false;
                                }
                            }
                        }

                        if (reset == true)
                        {
                            listOpenMsgCode.Add((int)messageBoxCode.codeInputUnfit);
                            errorMessage = string.Format(null, Environment.NewLine + strReadFailed);
                        }
                        else bRet = true; // 成功
                    }
                    catch (System.Exception exc)
                    {
                        listOpenMsgCode.Add((int)messageBoxCode.codeException);
                        errorMessage = string.Format(null, strException + Environment.NewLine + exc.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                    }
                    finally
                    {
                        // 檔案關閉
                        if (sr != null)
                        {
                            sr.Close();
                            sr.Dispose();
                        }
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    break;
                case ".xls":
                    {
                        Type xlType = Type.GetTypeFromProgID("Excel.Application");
                        if (xlType == null)
                        {
                            listOpenMsgCode.Add((int)messageBoxCode.codeNotEXCE);
                            errorMessage = string.Format(null, strExcelNotExe + Environment.NewLine + Environment.NewLine + strReadFailed);
                            return false;
                        }
                        object mi = Type.Missing;
                        object objApp = null;
                        object objBook = null;
                        object objBooks = null;
                        object objSheets = null;
                        object objSheet = null;
                        object objGroupSheet = null;
                        object objCells = null;
                        object objCell = null;
                        object objRangeFill = null;
                        object objRows = null;
                        object objColumns = null;
                        object[] args = null;
                        try
                        {
                            objApp = Activator.CreateInstance(xlType);
                            //判断Excel对象是否为NULL
                            if (objApp == null)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeNotEXCE);
                                errorMessage = string.Format(null, strExcelNotExe + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }
                            objBooks = objApp.GetType().InvokeMember("Workbooks",
                                BindingFlags.GetProperty,
                                null,
                                objApp,
                                null);
                            args = new object[]{
                                filename,
                                mi,
                                true,
                                mi,
                                mi,
                                mi,
                                false,
                                mi,
                                mi,
                                mi,
                                mi,
                                mi,
                                mi
                            };
                            //Workbooks调用Open,打开指定的xls文件
                            objBook = objBooks.GetType().InvokeMember(
                                "_Open",
                                BindingFlags.InvokeMethod,
                                null,
                                objBooks,
                                args);
                            //从WorkBook对象中得到WorkSheets
                            objSheets = objBook.GetType().InvokeMember(
                                "Sheets",
                                BindingFlags.GetProperty,
                                null,
                                objBook,
                                null);

                            int count = (int)objSheets.GetType().InvokeMember(
                                    "Count",
                                    BindingFlags.GetProperty,
                                    null,
                                    objSheets,
                                    null);
                            if (count < NormalParaGroNum_m[(int)GlobalVariable.ServoType] + 1)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeMissPara);
                                errorMessage = string.Format(null, strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }

                            //获取指定的Sheet页
                            args = new object[] { NormalParaGroNum_m[(int)GlobalVariable.ServoType] + 1 };
                            objSheet = objSheets.GetType().InvokeMember(
                                "Item",
                                BindingFlags.GetProperty,
                                null,
                                objSheets,
                                args);

                            objCells = objSheet.GetType().InvokeMember(
                                "Cells", BindingFlags.GetProperty, null, objSheet, null);

                            //從sheet物件取出range物件
                            args = new object[2];
                            for (int x = 0; x < infoHeader.GetLength(0); x++)
                            {
                                for (int y = 0; y < infoHeader[x].Length; y++)
                                {
                                    args[0] = x + 1;
                                    args[1] = y + 1;
                                    //
                                    objCell = objCells.GetType().InvokeMember(
                                        "Item",
                                        BindingFlags.GetProperty, null, objCells, args);
                                    object v = objCell.GetType().InvokeMember(
                                        "Value2",
                                        BindingFlags.GetProperty, null, objCell, null);
                                    Marshal.ReleaseComObject(objCell); objCell = null;
                                    //
                                    if (v == null || v.ToString() != infoHeader[x][y])
                                    {
                                        listOpenMsgCode.Add((int)messageBoxCode.codeWrongHead);
                                        errorMessage = string.Format(null, strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed);
                                        return false;
                                    }
                                }
                            }

                            Marshal.ReleaseComObject(objCells); objCells = null;

                            bool bReset = false;
                            for (int i = 0; i < NormalParaGroNum_m[(int)GlobalVariable.ServoType]; i++)
                            {
                                int nRow, nCol, paraNum;
                                args = new object[] { i + 1 };
                                //获取WorkSheets里面的RANGE值
                                objGroupSheet = objSheets.GetType().InvokeMember(
                                    "Item",
                                    BindingFlags.GetProperty,
                                    null,
                                    objSheets,
                                    args);

                                objRangeFill = objGroupSheet.GetType().InvokeMember(
                                    "UsedRange",
                                    BindingFlags.GetProperty,
                                    null, objGroupSheet,
                                    null);

                                objRows = objRangeFill.GetType().InvokeMember(
                                    "Rows",
                                    BindingFlags.GetProperty,
                                    null,
                                    objRangeFill,
                                    null);
                                nRow = (int)objRows.GetType().InvokeMember(
                                    "Count",
                                    BindingFlags.GetProperty,
                                    null,
                                    objRows,
                                    null);
                                Marshal.ReleaseComObject(objRows); objRows = null;

                                objColumns = objRangeFill.GetType().InvokeMember(
                                    "Columns",
                                    BindingFlags.GetProperty,
                                    null,
                                    objRangeFill,
                                    null);
                                nCol = (int)objColumns.GetType().InvokeMember(
                                    "Count",
                                    BindingFlags.GetProperty,
                                    null,
                                    objColumns,
                                    null);
                                Marshal.ReleaseComObject(objColumns); objColumns = null;

                                Marshal.ReleaseComObject(objRangeFill); objRangeFill = null;

                                paraNum = ParameterNumbers[i];
                                if (nRow < paraNum + 1 || nCol < 7)
                                {
                                    listOpenMsgCode.Add((int)messageBoxCode.codeMissPara);
                                    errorMessage = string.Format(null, strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed);
                                    return false;
                                }

                                args = new object[] { "C2", "C" + (paraNum + 1) };
                                //获取WorkSheets里面的RANGE值
                                objRangeFill = objGroupSheet.GetType().InvokeMember(
                                    "Range",
                                    BindingFlags.GetProperty,
                                    null,
                                    objGroupSheet,
                                    args);
                                object[,] obj = (object[,])objRangeFill.GetType().InvokeMember(
                                    "Value2",
                                    BindingFlags.GetProperty,
                                    null,
                                    objRangeFill,
                                    null);
                                Marshal.ReleaseComObject(objRangeFill); objRangeFill = null; //Excel的物件需自行釋放，否則無法正常結束

                                //读取数据，先行后列
                                int nCol2 = obj.GetLowerBound(1);
                                for (int j = 0, ii = obj.GetLowerBound(0); j < ParameterNumbers[i]; j++, ii++)
                                {
                                    string range = ((GlobalVariable.ServoType == ServoTypes.SDA) &&
                                        (new Parameter(i, j).Group == 0) && ((new Parameter(i, j).Number == 3) ||
                                        ((new Parameter(i, j).Number >= 7) && (new Parameter(i, j).Number <= 10)) ||
                                        ((new Parameter(i, j).Number >= 14) && (new Parameter(i, j).Number <= 37))) ||
                                        (GlobalVariable.ServoType == ServoTypes.SDA) &&
                                        (new Parameter(i, j).Group == 2) && ((new Parameter(i, j).Number == 13) ||
                                        ((new Parameter(i, j).Number >= 27) && (new Parameter(i, j).Number <= 30)))) ? "" : Ranges[i][j];

                                    if (string.Compare(range, "") == 0)
                                    {
                                        tempSettingValues[i][j] = "";
                                    }
                                    else if (obj[ii, nCol2] == null)
                                    {
                                        tempSettingValues[i][j] = InitialValues[i][j];
                                        listOpenMsgCode.Add((int)messageBoxCode.codeTableBlank);
                                        if (range[range.Length - 1] == 'h')
                                            errorMessage = ParameterGroupSymbols[i] + "-" + (j + 1).ToString("D2") + ": " + strCellBlankSpace + " (     ==> 0x" + InitialValues[i][j] + ")" + Environment.NewLine;
                                        else
                                            errorMessage = ParameterGroupSymbols[i] + "-" + (j + 1).ToString("D2") + ": " + strCellBlankSpace + " (     ==> " + InitialValues[i][j] + ")" + Environment.NewLine;
                                    }
                                    else if (SettingValueFromOpenParameterFile(i, j, range, obj[ii, nCol2].ToString()) == false) bReset = true;
                                }
                                Marshal.ReleaseComObject(objGroupSheet); objGroupSheet = null;
                            }

                            if (bReset)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeInputUnfit);
                                errorMessage = string.Format(null, Environment.NewLine + strReadFailed);
                            }
                            else
                            {
                                bRet = true; // 成功
                            }
                        }
                        catch (System.Exception e)
                        {
                            listOpenMsgCode.Add((int)messageBoxCode.codeException);
                            errorMessage = string.Format(null, strException + Environment.NewLine + e.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                        }
                        finally
                        {
                            if (objRows != null)
                            {
                                Marshal.ReleaseComObject(objRows);
                                objRows = null;
                            }
                            if (objColumns != null)
                            {
                                Marshal.ReleaseComObject(objColumns);
                                objColumns = null;
                            }
                            if (objRangeFill != null)
                            {
                                Marshal.ReleaseComObject(objRangeFill);
                                objRangeFill = null;
                            }
                            if (objCell != null)
                            {
                                Marshal.ReleaseComObject(objCell);
                                objCell = null;
                            }
                            if (objCells != null)
                            {
                                Marshal.ReleaseComObject(objCells);
                                objCells = null;
                            }

                            if (objSheet != null)
                            {
                                Marshal.ReleaseComObject(objSheet);
                                objSheet = null;
                            }

                            if (objGroupSheet != null)
                            {
                                Marshal.ReleaseComObject(objGroupSheet);
                                objGroupSheet = null;
                            }

                            if (objSheets != null)
                            {
                                Marshal.ReleaseComObject(objSheets);
                                objSheets = null;
                            }

                            if (objBook != null)
                            {
                                Marshal.ReleaseComObject(objBook);
                                objBook = null;
                            }

                            if (objBooks != null)
                            {
                                Marshal.ReleaseComObject(objBooks);
                                objBooks = null;
                            }

                            if (objApp != null)
                            {
                                try
                                {
                                    args = new object[] { false };
                                    objApp.GetType().InvokeMember(
                                        "UserControl",
                                        BindingFlags.SetProperty,
                                        null,
                                        objApp,
                                        args);

                                    objApp.GetType().InvokeMember(
                                        "Quit",
                                        BindingFlags.InvokeMethod,
                                        null,
                                        objApp,
                                        null);
                                }
                                catch { }
                                Marshal.ReleaseComObject(objApp);
                                objApp = null;
                            }
                        }
                    }
                    break;
                case ".doc":
                    {
                        object nilobj = Type.Missing;
                        object objApp = null;
                        object objDocs = null;
                        object objDoc = null;
                        object objTables = null;
                        object objTable = null;
                        object objParamTable = null;
                        object objCell = null;
                        object objRange = null;
                        object objCells = null;
                        object objRows = null;
                        object[] args = null;
                        try
                        {
                            Type worType = Type.GetTypeFromProgID("Word.Application");
                            if (worType == null)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeNotWORD);
                                errorMessage = string.Format(null, strWordNotExe + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }
                            objApp = Activator.CreateInstance(worType);

                            //判断Word对象是否为NULL
                            if (objApp == null)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeNotWORD);
                                errorMessage = string.Format(null, strWordNotExe + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }
                            objDocs = objApp.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, objApp, null);
                            args = new object[]{
                                filename,
                                nilobj,
                                true,
                                nilobj,
                                nilobj,
                                nilobj,
                                nilobj,
                                nilobj,
                                nilobj,
                                nilobj,
                                nilobj,
                                false
                            };
                            //Documents调用Open,打开指定的Doc文件
                            objDoc = objDocs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, objDocs, args);
                            objTables = objDoc.GetType().InvokeMember("Tables", BindingFlags.GetProperty, null, objDoc, null);
                            int count = (int)objTables.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, objTables, null);
                            if (count < 2)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeMissPara);
                                errorMessage = string.Format(null, strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }

                            //第二个表格
                            args = new object[] { 2 };
                            objTable = objTables.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, objTables, args);
                            objCells = objTable.GetType().InvokeMember("Columns", System.Reflection.BindingFlags.GetProperty, null, objTable, null);
                            int nCol = (int)objCells.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, objCells, null);
                            Marshal.ReleaseComObject(objCells); objCells = null;
                            objRows = objTable.GetType().InvokeMember("Rows", System.Reflection.BindingFlags.GetProperty, null, objTable, null);
                            int nRow = (int)objRows.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, objRows, null);
                            Marshal.ReleaseComObject(objRows); objRows = null;
                            if (nRow < infoHeader.GetLength(0) + 1 || nCol < 7)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeWrongHead);
                                errorMessage = string.Format(null, strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }
                            String separator = Encoding.ASCII.GetString(new byte[] { 13, 7 });
                            args = new object[2];
                            for (int x = 0; x < infoHeader.GetLength(0); x++)
                            {
                                for (int y = 0; y < infoHeader[x].Length; y++)
                                {
                                    args[0] = x + 2;
                                    args[1] = y + 1;
                                    objCell = objTable.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTable, args);
                                    objRange = objCell.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCell, null);

                                    string text = (string)objRange.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, objRange, null);
                                    Marshal.ReleaseComObject(objRange); objRange = null;
                                    Marshal.ReleaseComObject(objCell); objCell = null;

                                    text = text.Substring(0, text.IndexOf(separator));
                                    text = text.Trim(); // 因應Doc數值格式輸出的結果, Doc輸出的結果可以依據TAB\' \'等不同型態區隔
                                    if (text != infoHeader[x][y])
                                    {
                                        listOpenMsgCode.Add((int)messageBoxCode.codeWrongHead);
                                        errorMessage = string.Format(null, strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed);
                                        return false;
                                    }
                                }
                            }

                            bool bReset = false;
                            //第一个表格
                            objParamTable = objTables.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, objTables, new object[] { 1 });
                            objCells = objParamTable.GetType().InvokeMember("Columns", System.Reflection.BindingFlags.GetProperty, null, objParamTable, null);
                            nCol = (int)objCells.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, objCells, null);
                            Marshal.ReleaseComObject(objCells); objCells = null;
                            objRows = objParamTable.GetType().InvokeMember("Rows", System.Reflection.BindingFlags.GetProperty, null, objParamTable, null);
                            nRow = (int)objRows.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, objRows, null);
                            Marshal.ReleaseComObject(objRows); objRows = null;
                            if (nRow < normalParameterSum + 4 || nCol < 7)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeMissPara);
                                errorMessage = string.Format(null, strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed);
                                return false;
                            }
                            args = new object[2];
                            for (int i = 0, j = 1; i < NormalParameterGroupNumber; i++)
                            {
                                for (int k = 0; k < ParameterNumbers[i]; k++)
                                {
                                    string range = Ranges[i][k];
                                    if (range == "")
                                    {
                                        tempSettingValues[i][k] = "";
                                    }
                                    else
                                    {
                                        args[0] = j + 1 + k;
                                        args[1] = 3;
                                        objCell = objParamTable.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objParamTable, args);
                                        objRange = objCell.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCell, null);

                                        string text = (string)objRange.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, objRange, null);
                                        Marshal.ReleaseComObject(objRange); objRange = null;
                                        Marshal.ReleaseComObject(objCell); objCell = null;
                                        text = text.Substring(0, text.IndexOf(separator));
                                        text = text.Trim(); // 因應Doc數值格式輸出的結果, Doc輸出的結果可以依據TAB\' \'等不同型態區隔

                                        if (text == "")
                                        {
                                            tempSettingValues[i][k] = InitialValues[i][k];
                                            listOpenMsgCode.Add((int)messageBoxCode.codeTableBlank);
                                            if (range[range.Length - 1] == 'h')
                                                errorMessage = ParameterGroupSymbols[i] + "-" + (k + 1).ToString("D2") + ": " + strCellBlankSpace + " (     ==> 0x" + InitialValues[i][k] + ")" + Environment.NewLine;
                                            else
                                                errorMessage = ParameterGroupSymbols[i] + "-" + (k + 1).ToString("D2") + ": " + strCellBlankSpace + " (     ==> " + InitialValues[i][k] + ")" + Environment.NewLine;
                                        }
                                        else if (SettingValueFromOpenParameterFile(i, k, range, text) == false) bReset = true;
                                    }
                                }
                                j += ParameterNumbers[i] + 1;
                            }

                            if (bReset)
                            {
                                listOpenMsgCode.Add((int)messageBoxCode.codeInputUnfit);
                                errorMessage = string.Format(null, Environment.NewLine + strReadFailed);
                            }
                            else
                            {
                                bRet = true; // 成功
                            }
                        }
                        catch (System.Exception e)
                        {
                            listOpenMsgCode.Add((int)messageBoxCode.codeException);
                            errorMessage = string.Format(null, strException + Environment.NewLine + e.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                        }
                        finally
                        {
                            if (objRows != null)
                            {
                                Marshal.ReleaseComObject(objRows);
                                objRows = null;
                            }

                            if (objCells != null)
                            {
                                Marshal.ReleaseComObject(objCells);
                                objCells = null;
                            }

                            if (objRange != null)
                            {
                                Marshal.ReleaseComObject(objRange);
                                objRange = null;
                            }

                            if (objCell != null)
                            {
                                Marshal.ReleaseComObject(objCell);
                                objCell = null;
                            }

                            if (objParamTable != null)
                            {
                                Marshal.ReleaseComObject(objParamTable);
                                objParamTable = null;
                            }

                            if (objTable != null)
                            {
                                Marshal.ReleaseComObject(objTable);
                                objTable = null;
                            }

                            if (objTables != null)
                            {
                                Marshal.ReleaseComObject(objTables);
                                objTables = null;
                            }

                            if (objApp != null)
                            {
                                try
                                {
                                    if (objDoc != null)
                                    {
                                        objDoc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, objDoc, new object[] { 0, nilobj, nilobj });
                                        Marshal.ReleaseComObject(objDoc);
                                        objDoc = null;
                                    }
                                    objApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objApp, new object[] { 0 });
                                }
                                catch { }

                                if (objDoc != null)
                                {
                                    Marshal.ReleaseComObject(objDoc);
                                    objDoc = null;
                                }

                                if (objDocs != null)
                                {
                                    Marshal.ReleaseComObject(objDocs);
                                    objDocs = null;
                                }

                                Marshal.ReleaseComObject(objApp);
                                objApp = null;
                            }

                            if (objDoc != null)
                            {
                                Marshal.ReleaseComObject(objDoc);
                                objDoc = null;
                            }

                            if (objDocs != null)
                            {
                                Marshal.ReleaseComObject(objDocs);
                                objDocs = null;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // 成功取得參數
            if (bRet)
            {
                int nCount = NormalParaGroNum_m[(int)GlobalVariable.ServoType];
                if (bShowHideParameter1)
                {
                    nCount += HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];
                    if (bShowHideParameter2)
                        nCount += HideParaGroNum2_Matrix[(int)GlobalVariable.ServoType];
                }
                for (int groupIdx = 0; groupIdx < nCount; groupIdx++)
                    for (int paramIdx = 0; paramIdx < ParameterNumbers[groupIdx]; paramIdx++)
                        settingValues[groupIdx][paramIdx] = tempSettingValues[groupIdx][paramIdx];
            }

            return bRet;
        }
    }
}
