/*
 * Loads the drive's parameter definitions from a configuration file into per-group arrays, shows
 * or hides extra parameter groups in the group combo box, and moves parameter values between the
 * configuration files of different firmware versions. The parameter tables are Dictionary<string,
 * string> instances keyed by item name. Helpers such as getParName, getGrps and resetParNbrs walk
 * the keys in order and treat each run of keys sharing their first two characters as one group.
 * isOldFirmware, isOldPar and getCfgFilepath read oldcfgs, which initializeOldCfgs fills. Values
 * are carried across versions by symbol (matchItemsBySymbol), by name (matchItemByName) or by a
 * JSON name map (transPars), switching between hex and decimal text where a parameter's radix
 * differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using JsoNET;
using SDAControl;
using GalvoNor.Properties;

namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// Sets the shared defaults once for the type. initializeParameterSettings later overwrites
        /// NormalParameterGroupNumber and TotalParameterGroupNumber with the number of sections it
        /// reads, so these values hold only until a configuration file is parsed.
        /// </summary>
        static ParameterListForm()
        {
            timesCount = 0;
            PrintDocument = new PrintDocument();
            NormalParameterGroupNumber = 9;				//must same as number of tab button //just show the tabs plus 1
            // The per-servo-type arrays are indexed by (int)GlobalVariable.ServoType, so every
            // array needs one entry per servo type: seven here, SDP_A's for the rest.
            NormalParaGroNum_m = PerServoType(4, 4, 6, 6, 6, 6, 7);
            OtherRelatedParaGroNum = PerServoType(9, 9, 12, 9, 12, 9, 9);
            HideParaGroNum1_Matrix = PerServoType(1, 1, 1, 1, 1, 1, 1);
            HideParaGroNum2_Matrix = PerServoType(3, 3, 1, 1, 1, 1, 1);
            // With the value set above this evaluates to 9 + 1 + 3 + 1 = 14.
            TotalParameterGroupNumber = NormalParameterGroupNumber + 1 + 3 + 1;

            PrintDocument.DocumentName = "Synorel Driver Parameter List";
            PageSettings pageSettings = PrintDocument.DefaultPageSettings;
            // PageSettings margins are in hundredths of an inch, so these are 0.4, 0.3, 0.4 and
            // 1.0 inch.
            pageSettings.Margins.Left = 40;
            pageSettings.Margins.Right = 30;
            pageSettings.Margins.Top = 40;
            pageSettings.Margins.Bottom = 100;
        }

        public ParameterListForm()
            : this(true)
        {
        }

        #region Event
        /// <summary>
        /// Handlers added or removed here go straight into the ai field.
        /// </summary>
        public event ServoSeriesChangedEventHandler ServoSeriesChanged_OtherForm
        {
            add
            {
                ai += value;
            }
            remove
            {
                ai -= value;
            }
        }
        #endregion

        #region Set/Get
        /// <summary>
        /// Setting this enables the save, compare, print and preview tools together with the stored
        /// flag. Writing to the drive also needs Settings.Default.Online, which is read only at the
        /// moment of setting, so a later change of online state does not reach tbWriteParameters
        /// until this property is set again.
        /// </summary>
        private bool HasParameterFile
        {
            get
            {
                return hasParameterFile;
            }
            set
            {
                hasParameterFile = value;
                tbSaveParameterFile.Enabled = hasParameterFile;
                tbWriteParameters.Enabled = btnWriteParameters.Enabled = hasParameterFile && Settings.Default.Online;
                tbCompareParameter.Enabled = hasParameterFile;
                tbPrintAllParameter.Enabled = tbPreviewPrintAllParameter.Enabled = hasParameterFile;
                tbPrintDifferentParameter.Enabled = tbPreviewPrintDifferentParameter.Enabled = hasParameterFile;
            }
        }

        /// <summary>
        /// Showing appends the first HideParaGroNum1_Matrix entries, from column 0 up, of the
        /// current servo type's row in HideParaGroNames_Matrix. Hiding removes every item from
        /// basicParameterGroupNumber onward, which also takes away group-2 items, so
        /// bShowHideParameter2 is cleared directly to keep that flag in step. Setting the same
        /// value again does nothing.
        /// </summary>
        private bool IsShowHideParameter1
        {
            get
            {
                return bShowHideParameter1;
            }
            set
            {
                if (bShowHideParameter1 != value)
                {
                    bShowHideParameter1 = value;
                    if (bShowHideParameter1)
                    {
                        for (int i = 0; i < HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType]; i++)
                        {
                            cbGroup.Items.Add(HideParaGroNames_Matrix[(int)GlobalVariable.ServoType, i]);
                        }
                    }
                    else
                    {
                        bShowHideParameter2 = false;
                        // A selection inside a group about to be removed first moves to the first
                        // group. The handler is called by hand because a programmatic
                        // SelectedIndex change does not raise SelectionChangeCommitted.
                        if (cbGroup.SelectedIndex >= basicParameterGroupNumber)
                        {
                            cbGroup.SelectedIndex = 0;
                            cbGroup_SelectionChangeCommitted(cbGroup, EventArgs.Empty);
                        }
                        // Removes from the end backwards so each RemoveAt index is still valid
                        // after the items above it are gone.
                        for (int i = cbGroup.Items.Count - 1; i >= basicParameterGroupNumber; i--)
                        {
                            cbGroup.Items.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Group-2 names come from columns 1 through HideParaGroNum2_Matrix of the row, inclusive,
        /// because column 0 holds the group-1 entry. For a servo type with counts 1 and 3, group 1
        /// shows column 0 and this flag adds columns 1, 2 and 3. Hiding keeps
        /// basicParameterGroupNumber plus the group-1 count items, so it assumes group-1 items were
        /// appended before group-2 items.
        /// </summary>
        private bool IsShowHideParameter2
        {
            get
            {
                return bShowHideParameter2;
            }
            set
            {
                if (bShowHideParameter2 != value)
                {
                    bShowHideParameter2 = value;

                    int i;
                    if (bShowHideParameter2)
                    {
                        for (i = 1; i <= HideParaGroNum2_Matrix[((int)GlobalVariable.ServoType)]; i++)
                            cbGroup.Items.Add(HideParaGroNames_Matrix[(int)GlobalVariable.ServoType, i]);
                    }
                    else
                    {
                        int num = basicParameterGroupNumber + HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];
                        if (cbGroup.SelectedIndex >= num)
                        {
                            cbGroup.SelectedIndex = 0;
                            cbGroup_SelectionChangeCommitted(cbGroup, EventArgs.Empty);
                        }
                        for (int index = cbGroup.Items.Count - 1; index >= num; index--)
                            cbGroup.Items.RemoveAt(index);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// create a table containing all old versions of Synorel configuration
        /// </summary>
        private void initializeOldCfgs()
        {
            // Rebuilds the table from scratch on each call, from the subdirectories beside the
            // current configuration file.
            oldcfgs.Clear();
            string[] subdirs = Directory.GetDirectories(Path.GetDirectoryName(CommunicationUtility.GetConfigurationFilePath()));
            foreach (string subdir in subdirs)
            {
                string subname = Path.GetFileName(subdir);
                // Only directory names holding both a dot and an underscore count. The text before
                // the first underscore becomes the key and the text after it, up to any next
                // underscore, becomes the value, so 1.2_X3 gives key 1.2 and value X3, and 1.2_X_Y
                // gives key 1.2 and value X.
                if (subname.Contains(".") && subname.Contains("_"))
                {
                    string[] args = Path.GetFileName(subname).Split(new char[] { '_' });
                    if (args != null && args.Length >= 2)
                    {
                        // Dictionary.Add throws ArgumentException when two directories share the
                        // same text before the underscore.
                        oldcfgs.Add(args[0], args[1]);
                    }
                }
            }
        }

        private void initializeParTable(ref Dictionary<string, string> table, string config)
        {
            // The ref parameter lets a caller pass a null table and get a new one back.
            if (table == null)
            {
                table = new Dictionary<string, string>();
            }
            table.Clear();

            // Only two-character section names starting with P are taken, so a section named P0 is
            // read and P10 or Others are not.
            var sections = (CommunicationUtility.GetConfigurationSectionNames(config)).Cast<string>().Where((item) => { return item.StartsWith("P") && item.Length == 2; }).ToArray();
            foreach (var section in sections)
            {
                string[] items = CommunicationUtility.GetConfigurationItemNames(config, section);
                foreach (var item in items)
                {
                    // Values start as null and are filled later by the matching helpers. An item
                    // name repeated in another section makes Add throw. Keys go in section by
                    // section, and the helpers below take a key's first two characters as its
                    // section.
                    table.Add(item, null);
                }
            }
        }

        private string ensureInitValue(int k, int i)
        {
            // Indexes beyond the cached InitialValues jagged array, either a group past the parsed
            // ones or an item past a group's end, fall back to reading the value from a
            // configuration file. That file is the old firmware's one when the drive is online and
            // matches an old configuration, otherwise the current one; the item name is looked up
            // by position in oldpars or newpars.
            if (k >= InitialValues.Length || i >= InitialValues[k].Length)
            {
                string oldcfg = string.Empty;
                if (isOldFirmware(out oldcfg))
                {
                    return getItemValue(oldpars, oldcfg, k, i);
                }
                else
                {
                    return getItemValue(newpars, CommunicationUtility.GetConfigurationFilePath(), k, i);
                }
            }
            return InitialValues[k][i];
        }

        private string getItemValue(Dictionary<string, string> table, string cfg, int k, int i)
        {
            // The item's section is the first two characters of its name. A position with no item
            // gives an empty string rather than null.
            string itemName = getParName(table, k, i);
            if (string.IsNullOrEmpty(itemName))
            {
                return string.Empty;
            }
            return CommunicationUtility.GetConfigurationItemValue(cfg, itemName.Substring(0, 2), itemName);
        }

        /// <summary>
        /// 根據提供的關鍵字參數，嘗試找出最符合的driver firmware版本，
        /// 將該版本的目錄字串，回傳
        /// </summary>
        private string getCfgFilepath(Dictionary<string, string> table, params string[] args)
        {
            // The directory holding the current configuration file, the same one initializeOldCfgs
            // scans.
            string banditDir = Path.GetDirectoryName(CommunicationUtility.GetConfigurationFilePath());
            string currCfgName = Path.GetFileName(CommunicationUtility.GetConfigurationFilePath());
            string matchKey = string.Empty;
            // A key matches when any argument equals, or is a prefix of, either the key or its
            // value. The first matching key in table order wins.
            foreach (string key in table.Keys)
            {
                if (args.Cast<string>().Where((arg) => { return (key == arg || key.StartsWith(arg)) || (table[key] == arg || table[key].StartsWith(arg)); }).Select((arg) => { return key; }).Count() > 0)
                {
                    matchKey = key;
                    break;
                }
            }
            if (string.IsNullOrEmpty(matchKey))
            {
                // With no match, the first entry is used. An empty table (no old configuration)
                // gives no path, which the callers skip.
                matchKey = table.Keys.Cast<string>().Select((key) => { return key; }).FirstOrDefault();
                if (matchKey == null)
                    return string.Empty;
            }
            // Rebuilds the directory name initializeOldCfgs split apart, so key 1.2 and value X3
            // give <config dir>/1.2_X3/<current file name>. A directory name that had more than
            // two underscore parts is not rebuilt in full.
            string strVer = string.Format("{0}_{1}", matchKey, table[matchKey]);
            return Path.Combine(banditDir, strVer, currCfgName);
        }

        /// <summary>
        /// 翻譯參數的modbus位址檔，依firmware版本號碼對應
        /// </summary>
        private string getParTransFilepath(string cfgOld)
        {
            // The map file sits next to the old configuration file. Its name is
            // PAR_TRANS_FILE_PREFIX, then GlobalVariable.ServoType in its default string form,
            // then EXT_JSON_FILE, so each servo type has its own map.
            return Path.Combine(Path.GetDirectoryName(cfgOld), string.Format("{0}{1}{2}", CommunicationUtility.PAR_TRANS_FILE_PREFIX, GlobalVariable.ServoType, CommunicationUtility.EXT_JSON_FILE));
        }

        #region 取得參數資料
        /// <summary>
        /// 取得組k裡的第i個參數名稱
        /// </summary>
        private string getParName(Dictionary<string, string> table, int k, int i)
        {
            // Walks the keys in table order and starts a new group whenever a key does not start
            // with the current two-character prefix. The first key always starts one, which
            // overwrites the -1 starting values. With keys P0a, P0b, P1a, position (1, 0) returns
            // P1a, while (0, 2) returns null once the walk passes into group 1.
            int k_cnt = -1, i_cnt = -1;
            string prefix = string.Empty;
            foreach (var key in table.Keys)
            {
                if (string.IsNullOrEmpty(prefix) || !key.StartsWith(prefix))
                {
                    k_cnt++;
                    i_cnt = 0;
                    prefix = key.Substring(0, 2);
                }
                if (k_cnt > k)
                {
                    break;
                }
                if (k_cnt == k && i_cnt == i)
                {
                    return key;
                }
                i_cnt++;
            }
            return null;
        }

        /// <summary>
        /// 取得組k裡的第i個參數值
        /// </summary>
        private string getParValue(Dictionary<string, string> table, int k, int i)
        {
            // Same walk as getParName but returns the stored value. Null means either no such
            // position or an item whose value has not been filled.
            int k_cnt = -1, i_cnt = -1;
            string prefix = string.Empty;
            foreach (var key in table.Keys)
            {
                if (string.IsNullOrEmpty(prefix) || !key.StartsWith(prefix))
                {
                    k_cnt++;
                    i_cnt = 0;
                    prefix = key.Substring(0,2);
                }
                if (k_cnt > k)
                {
                    break;
                }
                if (k_cnt == k && i_cnt == i)
                {
                    return table[key];
                }
                i_cnt++;
            }
            return null;
        }

        /// <summary>
        /// 取得參數表中參數群組名稱，也就是區塊名稱
        /// </summary>
        private string[] getGrps(Dictionary<string, string> table)
        {
            // A prefix that reappears after another group's keys is listed again, because only a
            // change from the previous key is checked.
            List<string> grps = new List<string>();
            string prefix = string.Empty;
            foreach (var key in table.Keys)
            {
                if (string.IsNullOrEmpty(prefix) || !key.StartsWith(prefix))
                {
                    prefix = key.Substring(0, 2);
                    grps.Add(prefix);
                }
            }
            return grps.ToArray();
        }

        /// <summary>
        /// 取得參數群組的總數
        /// </summary>
        private int getGrpCount(Dictionary<string, string> table)
        {
            // Counts the same prefix runs that getGrps lists, so the two agree for any table.
            string prefix = string.Empty;
            int count = 0;
            foreach (var key in table.Keys)
            {
                if (string.IsNullOrEmpty(prefix) || !key.StartsWith(prefix))
                {
                    count++;
                    prefix = key.Substring(0, 2);
                }
            }
            return count;
        }

        /// <summary>
        /// 取得參數群組內參數的總數
        /// </summary>
        private int getParCount(Dictionary<string, string> table, string grp)
        {
            // Unlike the run-based helpers, this counts every key with the prefix anywhere in the
            // table. An empty or null grp gives 0.
            string prefix = grp;
            int count = 0;
            foreach (var key in table.Keys)
            {
                if (!string.IsNullOrEmpty(prefix) && key.StartsWith(prefix))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 取得與參數val所對應的索引鍵
        /// </summary>
        private string getMatchKey(Dictionary<string, string> table, string val)
        {
            // Linear scan returning the first key in table order whose value equals val, or null
            // when none does. With duplicate values, the later keys are never returned.
            return table.Keys.Cast<string>().Where((key) => { return table[key] == val; }).FirstOrDefault();
        }

        /// <summary>
        /// 取得配置檔裡某個參數的初始值
        /// </summary>
        private string getInitValue(string cfg, string section, string itemName)
        {
            // Index 2 is also the column initializeParameterSettings reads as the initial value.
            const int ATTR_INI_VAL = 2;
            return CommunicationUtility.GetConfigurationItemValue(cfg, section, itemName, ATTR_INI_VAL);
        }

        /// <summary>
        /// 取得配置檔內，具備某個符號的參數名稱
        /// </summary>
        private string getMatchItemBySymbol(string cfgSrc, string cfgDst, string section, string itemName)
        { //依attrSymbol比對itemName在不同firmware版本間的參數代號
            // The symbol links firmware versions: an item may be renamed between files, but it is
            // matched through the symbol it carries. Index 5 is the column
            // initializeParameterSettings stores in Symbols.
            const int ATTR_SYM = 5;
            string val = CommunicationUtility.GetConfigurationItemValue(cfgSrc, section, itemName, ATTR_SYM);

            if (string.IsNullOrEmpty(val))
            {
                return null;
            }

            string itemNew = string.Empty;
            // An empty section is passed on as null rather than as an empty string.
            // matchItemsBySymbol uses this as its second, section-free attempt.
            if (string.IsNullOrEmpty(section))
            {
                itemNew = CommunicationUtility.GetConfigurationItemName(cfgDst, null, val);
            }
            else
            {
                itemNew = CommunicationUtility.GetConfigurationItemName(cfgDst, section, val);
            }

            // The candidate is accepted only if newpars holds it, whatever table the caller is
            // filling.
            if (!string.IsNullOrEmpty(itemNew) && newpars.ContainsKey(itemNew))
            {
                return itemNew;
            }
            return null;
        }

        #endregion

        #region 轉換參數資料
        /// <summary>
        /// 以symbol為基準，比對新舊firmware配置檔的參數來源(src)與目標(dst)
        /// </summary>
        private void matchItemsBySymbol(Dictionary<string, string> src, Dictionary<string, string> dst, string cfgSrc, string cfgDst)
        {
            // Each source item gets a destination name in three tries: the same symbol in the same
            // section, the same symbol in any section, then the unchanged name. The value is
            // copied only when dst has that name, and converted with hexToDec or decToHex when
            // isHexPar differs between the two files. Unlike matchItemByName, an empty or null
            // source value is copied as it is.
            string[] keys = src.Keys.ToArray();
            foreach (var key in keys)
            {
                string newitem = string.Empty;
                newitem = getMatchItemBySymbol(cfgSrc, cfgDst, key.Substring(0, 2), key);
                if (string.IsNullOrEmpty(newitem))
                {
                    newitem = getMatchItemBySymbol(cfgSrc, cfgDst, string.Empty, key);
                }
                if (string.IsNullOrEmpty(newitem))
                {
                    newitem = key;
                }
                if (dst.ContainsKey(newitem))
                {
                    if (isHexPar(cfgSrc, key) && !isHexPar(cfgDst, newitem))
                    {
                        dst[newitem] = hexToDec(src[key]);
                    }
                    else if (!isHexPar(cfgSrc, key) && isHexPar(cfgDst, newitem))
                    {
                        dst[newitem] = decToHex(src[key]);
                    }
                    else
                    {
                        dst[newitem] = src[key];
                    }
                }
            }
        }

        /// <summary>
        /// 以itemName為基準，比對新舊firmware配置檔的參數來源(src)與目標(dst)
        /// </summary>
        private void matchItemByName(Dictionary<string, string> src, Dictionary<string, string> dst, string cfgSrc, string cfgDst)
        { //以itemName為依歸，比較src和dst，逐項進行轉換
            // Names are matched one to one, and names missing from dst are skipped. A filled
            // source value is copied with the same hex/decimal conversion as matchItemsBySymbol.
            // An empty one is replaced by cfgDst's initial value, or left untouched when that is
            // empty too.
            string[] keys = src.Keys.ToArray();
            foreach (var key in keys)
            {
                if (dst.ContainsKey(key))
                {
                    if (!string.IsNullOrEmpty(src[key]))
                    {
                        if (isHexPar(cfgSrc, key) && !isHexPar(cfgDst, key))
                        {
                            dst[key] = hexToDec(src[key]);
                        }
                        else if (!isHexPar(cfgSrc, key) && isHexPar(cfgDst, key))
                        {
                            dst[key] = decToHex(src[key]);
                        }
                        else
                        {
                            dst[key] = src[key];
                        }
                    }
                    else
                    {
                        string initVal = getInitValue(cfgDst, key.Substring(0, 2), key);
                        if (!string.IsNullOrEmpty(initVal))
                        {
                            dst[key] = initVal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 參照Json格式的參數陣列表(cfg)，比對新舊參數
        /// </summary>
        private void transPars(Dictionary<string, string> src, Dictionary<string, string> dst, string cfg, bool reverse)
        {
            // The file is parsed as JSON objects whose members map one parameter name to another.
            // By default the member name is the old name and its string value the new one; reverse
            // swaps them. When both names exist in their tables the value is copied without
            // hex/decimal conversion. Otherwise, if dst has the old name, that entry receives the
            // other name as its value.
            Json[] jsons = Json.Parse(File.ReadAllText(cfg, System.Text.Encoding.UTF8));
            if (jsons != null && jsons.Length > 0)
            {
                foreach (var json in jsons)
                {
                    string keyOld = string.Empty;
                    string keyNew = string.Empty;
                    foreach (JsonNode node in json.Nodes)
                    {
                        if (reverse)
                        {
                            keyNew = node.Key.Text;
                            keyOld = node.GetString();
                        }
                        else
                        {
                            keyOld = node.Key.Text;
                            keyNew = node.GetString();
                        }
                        if (src.ContainsKey(keyOld) && dst.ContainsKey(keyNew))
                        {
                            dst[keyNew] = src[keyOld];
                        }
                        else if (dst.ContainsKey(keyOld))
                        {
                            dst[keyOld] = keyNew;
                        }
                    }
                }
            }
        }
        #endregion

        private bool isOldFirmware()
        {
            string oldCfg = string.Empty;
            return isOldFirmware(out oldCfg);
        }

        private bool isOldFirmware(out string oldCfg)
        {
            // oldCfg stays empty whenever false is returned.
            oldCfg = string.Empty;

            if (!GalvoNor.Properties.Settings.Default.Online)
            {
                return false;
            }

            // Drops the first two characters, then removes every underscore and hyphen
            // (underscores become hyphens, then all hyphens go), so ab1_2-3 becomes 123. A version
            // shorter than two characters makes Remove throw.
            string drvVer = string.IsNullOrEmpty(GlobalVariable.driverVersion) ? string.Empty : GlobalVariable.driverVersion.Remove(0, 2).Replace("_", "-").Replace("-", "").Trim();

            // Picks the first old-configuration value, compared without its first two characters,
            // for which GlobalVariable.Compare against the driver version is zero or less. The
            // search follows the table's order, which comes from the directory listing and is not
            // sorted here, so with several candidates the first one listed wins.
            string curVer = oldcfgs.Values.Where((val) => { return GlobalVariable.Compare(drvVer, val.Remove(0, 2)) <= 0; }).FirstOrDefault();
            if (string.IsNullOrEmpty(curVer))
            {
                return false;
            }

            // The value is turned back into its key so getCfgFilepath can rebuild the directory
            // name. If two entries share the value, the first key is used.
            string matchKey = getMatchKey(oldcfgs, curVer);
            oldCfg = getCfgFilepath(oldcfgs, new string[] { matchKey });
            return true;
        }

        private bool isOldPar(string version)
        {
            string ver = string.Empty;
            return isOldPar(version, out ver);
        }

        /// <summary>
        /// Compares against keys, not the values isOldFirmware uses, through System.Version. Both
        /// the argument and each key therefore need at least major.minor form, and a key like 1
        /// makes the Version constructor throw. ver is the first key in table order that is not
        /// older than version.
        /// </summary>
        private bool isOldPar(string version, out string ver)
        {
            ver = oldcfgs.Keys.Where((key) => { return compareVer(version, key) <= 0; }).FirstOrDefault();
            if (string.IsNullOrEmpty(ver))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads attribute 4 of the item from the given file and treats the item as hex when that
        /// text ends in h or H. initializeParameterSettings parses the same column as the range,
        /// where a trailing h marks hex bounds such as 0-FFFFh. Keys shorter than two characters
        /// make Substring throw.
        /// </summary>
        private bool isHexPar(string cfg, string key)
        {
            const int ATTR_BIT = 4;

            string grp = key.Substring(0, 2);
            string val = CommunicationUtility.GetConfigurationItemValue(cfg, grp, key, ATTR_BIT);

            if (string.IsNullOrEmpty(val))
            {
                return false;
            }

            return val.EndsWith("h") || val.EndsWith("H");
        }

        /// <summary>
        /// 1. 清除個數陣列的數值
        /// 2. 更新個數陣列
        /// </summary>
        private void resetParNbrs(Dictionary<string, string> table)
        {
            // Group i of the table fills row i of ParameterNumbers, settingValues and
            // tempSettingValues. Their outer arrays are not resized, so they must already have at
            // least as many rows as the table has groups, and rows past that count keep their old
            // contents.
            string[] grps = getGrps(table);
            for (int i = 0; i < grps.Length; i++)
            {
                ParameterNumbers[i] = this.getParCount(table, grps[i]);
                settingValues[i] = new string[ParameterNumbers[i]];
                tempSettingValues[i] = new string[ParameterNumbers[i]];

                for (int j = 0; j < ParameterNumbers[i]; j++)
                {
                    settingValues[i][j] = "";
                    tempSettingValues[i][j] = "";
                }
            }
        }

        /// <summary>
        /// 使用特定的參數表來更新參數值設定
        /// </summary>
        private void setItemByTable(Dictionary<string, string> table)
        {
            // Writes values in table order, group by group, into tempSettingValues only. The rows
            // must first be sized for this same table, as resetParNbrs does, or a longer group
            // overruns its row. For keys P0a, P0b, P1a the cells filled are [0][0], [0][1] and
            // [1][0].
            string prefix = string.Empty;
            int i = -1, j = -1;
            foreach (string key in table.Keys)
            {
                if (string.IsNullOrEmpty(prefix) || !key.StartsWith(prefix))
                {
                    i++;
                    j = 0;
                    prefix = key.Substring(0, 2);
                }
                tempSettingValues[i][j++] = table[key];
            }
        }

        /// <summary>
        /// 十六進位轉換十進位
        /// </summary>
        private string hexToDec(string hex)
        {
            // Parses the text as a 32-bit hex int and writes it as decimal, zero-padded to the
            // input's length: 00FF gives 255 padded to four digits, 0255. Text that does not
            // parse, including null, comes back unchanged.
            int outDec = 0;
            if (int.TryParse(hex, NumberStyles.HexNumber, null, out outDec))
            {
                string convStr = string.Format("{{0:D{0}}}", hex.Length);
                return string.Format(convStr, outDec);
            }
            return hex;
        }

        /// <summary>
        /// 十進位轉換十六進位
        /// </summary>
        private string decToHex(string dec)
        {
            // The reverse, padded to the decimal text's length: 255 uses {0:X3} and gives 0FF, and
            // 0010 gives 000A. A negative number prints in two's-complement form, so -1 gives
            // FFFFFFFF.
            int outDec = 0;
            if (int.TryParse(dec, out outDec))
            {
                string convStr = string.Format("{{0:X{0}}}", dec.Length);
                return string.Format(convStr, outDec);
            }
            return dec;
        }

        /// <summary>
        /// 比較兩個版本號碼的大小
        /// </summary>
        private int compareVer(string ver1, string ver2)
        {
            // Throws when either string is not a valid System.Version. Components are compared as
            // numbers, so 1.10 is newer than 1.9.
            return new Version(ver1).CompareTo(new Version(ver2));
        }

        private void initializeParameterSettings()
        {
            this.initializeParameterSettings(CommunicationUtility.GetConfigurationFilePath());
        }

        private void initializeParameterSettings(string filePath)
        {
            // When the file does not exist nothing changes, and the arrays keep whatever they held
            // before.
            if (File.Exists(filePath))
            {
                #region read Synorel.cfg to know address, initialValues, units, ranges, symbols, descriptions, attributes
                string[] configItemSeperator = { CommunicationUtility.SPLITTER_CONFIG_ITEM };
                string[] configItemValueSeperator = { CommunicationUtility.SPLITTER_CONFIG_ITEM_VALUE };

                // Each of these lists collects one row per group. The per-group lists below are
                // pushed onto them whenever a new section starts, and once more after the loop.
                List<string[]> addresses_list = new List<string[]>();
                List<string[]> initialValues_list = new List<string[]>();
                List<string[]> units_list = new List<string[]>();
                List<string[]> ranges_list = new List<string[]>();
                List<string[]> symbols_list = new List<string[]>();
                List<string[]> descriptions_list = new List<string[]>();
                List<string[]> wordUnitList = new List<string[]>();
                List<BitArray> attributeFlags_list = new List<BitArray>();
                List<BitArray> attributeFlags2_list = new List<BitArray>();

                // These stay null until the first section header, so item lines before any section
                // are not stored in them.
                List<string> addresses = null;
                List<string> initialValue = null;
                List<string> unit = null;
                List<string> range = null;
                List<string> symbol = null;
                List<string> description = null;
                List<string> wordUnit = null;
                List<bool> attributeFlags = null;
                List<bool> attributeFlags2 = null;

                // Both counters are static and restart at zero here, so every instance sees the
                // counts of the most recently parsed file.
                NormalParameterGroupNumber = 0;
                TotalParameterGroupNumber = 0;

                List<int> ParameterNumbers_list = new List<int>();
                List<string> groupSymbols = new List<string>();
                string[] str = File.ReadAllLines(filePath);
                for (int i = 0; i < str.Length; ++i)
                {
                    // Reading stops at the first section header containing Others, so that section
                    // and everything after it stay out of the parameter arrays.
                    if ((str[i].Contains(CommunicationUtility.MARK_CONFIG_SECTION_LEFT) && str[i].Contains("Others") && (str[i].Contains(CommunicationUtility.MARK_CONFIG_SECTION_RIGHT))))
                        break;

                    if (!string.IsNullOrEmpty(str[i]))
                    {
                        // A line holding both section marks starts a new group. The previous
                        // group's lists are pushed, fresh lists are opened, the name is recorded
                        // without brackets, and both group counters grow by one.
                        if (str[i].Contains(CommunicationUtility.MARK_CONFIG_SECTION_LEFT) && str[i].Contains(CommunicationUtility.MARK_CONFIG_SECTION_RIGHT))
                        {
                            if (addresses != null)
                                addresses_list.Add(addresses.ToArray());
                            if (initialValue != null)
                                initialValues_list.Add(initialValue.ToArray());
                            if (unit != null)
                                units_list.Add(unit.ToArray());
                            if (range != null)
                                ranges_list.Add(range.ToArray());
                            if (symbol != null)
                                symbols_list.Add(symbol.ToArray());
                            if (description != null)
                                descriptions_list.Add(description.ToArray());
                            if (attributeFlags != null)
                                attributeFlags_list.Add(new BitArray(attributeFlags.ToArray()));
                            if (attributeFlags2 != null)
                                attributeFlags2_list.Add(new BitArray(attributeFlags2.ToArray()));
                            if (wordUnit != null)
                                wordUnitList.Add(wordUnit.ToArray());

                            addresses = new List<string>();
                            initialValue = new List<string>();
                            unit = new List<string>();
                            range = new List<string>();
                            symbol = new List<string>();
                            description = new List<string>();
                            attributeFlags = new List<bool>();
                            attributeFlags2 = new List<bool>();
                            wordUnit = new List<string>();
                            groupSymbols.Add(str[i].Trim().Trim('[', ']'));
                            ++NormalParameterGroupNumber;
                            ++TotalParameterGroupNumber;
                            ParameterNumbers_list.Add(0);
                        }
                        else if (str[i].Contains(CommunicationUtility.SPLITTER_CONFIG_ITEM))
                        {
                            // The four flags default to false, so an item whose flag columns are
                            // missing or unparsable gets false for them.
                            bool cfgEnbl = false, cfgWtad = false, cfgHex = false, cfgP2R = false;
                            try
                            {
                                // Only the text after the first item splitter is used. It is split
                                // into columns: 0 address, 1 word unit, 2 initial value, 3 unit, 4
                                // range, 5 symbol, 6 description, 7 and 8 the first flag pair, and
                                // the optional 9 and 10 the second pair. Quotes are stripped from
                                // each.
                                string[] tempStr = str[i].Split(configItemSeperator, StringSplitOptions.None)[1].Split(configItemValueSeperator, StringSplitOptions.None);
                                if (addresses != null)
                                    addresses.Add(tempStr[0].Replace("\"", string.Empty));
                                if (initialValue != null)
                                {
                                    #region Initial Value, remove Synorel.cfg's default settings for Change Servo series
                                    // i counts lines of the file, not items, so these branches
                                    // apply to whatever item line sits at index 10 or 11. The
                                    // current servo series picks a replacement initial value, and
                                    // any series not listed keeps the file's value.
                                    if (i == 10)   //Max Velocity
                                    {
                                        string serial = Settings.Default.CurrentServoSeries;
                                        switch (serial)
                                        {
                                            case "SDH-010A2":
                                            case "SDH-020A2":
                                            case "SDH-040A2":
                                            case "SDE-005A2":
                                            case "SDE-010A2":
                                            case "SDE-020A2":
                                            case "SDE-040A2":
                                            case "SDE-050A2":
                                            case "SDP-005A2":
                                            case "SDP-010A2":
                                            case "SDP-020A2":
                                            case "SDP-040A2":
                                            case "SDP-050A2": initialValue.Add("100"); break;
                                            case "SDH-075A2":
                                            case "SDH-050A2":
                                            case "SDH-100A2":
                                            case "SDH-100A2-T":
                                            case "SDH-085A2-T":
                                            case "SDE-085A2-T":
                                            case "SDE-075A2":
                                            case "SDE-100A2":
                                            case "SDP-075A2":
                                            case "SDP-100A2": initialValue.Add("40"); break;
                                            case "SDH-150A2":
                                            case "SDH-200A2":
                                            case "SDH-350A2":
                                            case "SDH-150A2-T":
                                            case "SDH-200A2-T":
                                            case "SDH-300A2-T":
                                            case "SDH-130A2-T":
                                            case "SDE-130A2-T":
                                            case "SDH-180A2-T":
                                            case "SDE-180A2-T":
                                            case "SDE-150A2":
                                            case "SDE-200A2":
                                            case "SDE-350A2":
                                            case "SDE-300A2":
                                            case "SDP-150A2":
                                            case "SDP-200A2":
                                            case "SDP-350A2":
                                            case "SDP-300A2": initialValue.Add("13"); break;
                                            case "SDH-500A2":
                                            case "SDH-700A2":
                                            case "SDP-500A2":
                                            case "SDP-700A2": initialValue.Add("8"); break;
                                            default: initialValue.Add(tempStr[2].Replace("\"", string.Empty)); break;
                                        }
                                    }
                                    else if (i == 11)    //Max Torque
                                    {
                                        // Same scheme as the branch above, with its own value for
                                        // each series list; the last list gets 0.
                                        string serial = Settings.Default.CurrentServoSeries;
                                        switch (serial)
                                        {
                                            case "SDH-010A2":
                                            case "SDH-020A2":
                                            case "SDH-040A2":
                                            case "SDE-005A2":
                                            case "SDE-010A2":
                                            case "SDE-020A2":
                                            case "SDE-040A2":
                                            case "SDE-050A2":
                                            case "SDP-005A2":
                                            case "SDP-010A2":
                                            case "SDP-020A2":
                                            case "SDP-040A2":
                                            case "SDP-050A2": initialValue.Add("20"); break;
                                            case "SDH-075A2":
                                            case "SDH-050A2":
                                            case "SDH-100A2":
                                            case "SDH-100A2-T":
                                            case "SDH-085A2-T":
                                            case "SDE-085A2-T":
                                            case "SDE-075A2":
                                            case "SDE-100A2":
                                            case "SDP-075A2":
                                            case "SDP-100A2": initialValue.Add("40"); break;
                                            case "SDH-150A2":
                                            case "SDH-200A2":
                                            case "SDH-350A2":
                                            case "SDH-150A2-T":
                                            case "SDH-200A2-T":
                                            case "SDH-300A2-T":
                                            case "SDH-130A2-T":
                                            case "SDE-130A2-T":
                                            case "SDH-180A2-T":
                                            case "SDE-180A2-T":
                                            case "SDE-150A2":
                                            case "SDE-200A2":
                                            case "SDE-350A2":
                                            case "SDE-300A2":
                                            case "SDP-150A2":
                                            case "SDP-200A2":
                                            case "SDP-350A2":
                                            case "SDP-300A2": initialValue.Add("100"); break;
                                            case "SDH-500A2":
                                            case "SDH-700A2":
                                            case "SDP-500A2":
                                            case "SDP-700A2": initialValue.Add("0"); break;
                                            default: initialValue.Add(tempStr[2].Replace("\"", string.Empty)); break;
                                        }
                                    }
                                    else
                                    {
                                        initialValue.Add(tempStr[2].Replace("\"", string.Empty));
                                    }
                                    #endregion
                                }
                                if (unit != null)
                                    unit.Add(tempStr[3].Replace("\"", string.Empty));
                                if (range != null)
                                {
                                    #region Parameter Range
                                    string value = tempStr[4].Replace("\"", string.Empty);
                                    string l = string.Empty, u = string.Empty, dummy = string.Empty;
                                    try
                                    {
                                        if (value.Contains("-"))
                                        {
                                            // The search starts at index 1 so a leading minus
                                            // stays with the lower bound: -100-0100 splits into
                                            // -100 and 0100 and is rewritten as -100-100. A range
                                            // containing h is parsed as hex and rewritten in
                                            // uppercase without leading zeros, so 0000-ffffh
                                            // becomes 0-FFFFh. A parse failure, or a value whose
                                            // only hyphen is at the start, leaves the text as
                                            // read.
                                            int pos = value.IndexOf('-', 1);
                                            string lower = value.Substring(0, pos);
                                            string upper = value.Substring(pos + 1).Replace("h", "");
                                            if (value.Contains("h"))
                                            {
                                                l = string.Format("{0:X}", Int64.Parse(lower, NumberStyles.HexNumber));
                                                u = string.Format("{0:X}", Int64.Parse(upper, NumberStyles.HexNumber));
                                                dummy = l + "-" + u + "h";
                                            }
                                            else
                                            {
                                                l = Convert.ToInt64(lower).ToString();
                                                u = Int64.Parse(upper).ToString();
                                                dummy = l + "-" + u;
                                            }
                                        }
                                        else
                                        {
                                            dummy = value;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        dummy = value;
                                    }
                                    range.Add(dummy);
                                    #endregion
                                }
                                if (symbol != null)
                                    symbol.Add(tempStr[5].Replace("\"", string.Empty));
                                if (description != null)
                                    description.Add(tempStr[6].Replace("\"", string.Empty));
                                if (wordUnit != null)
                                    wordUnit.Add(tempStr[1].Replace("\"", string.Empty));
                                // Flag columns go through TryParse, so any text other than true or
                                // false, in any case, leaves the flag false.
                                bool.TryParse(tempStr[7].Replace("\"", string.Empty), out cfgEnbl);
                                bool.TryParse(tempStr[8].Replace("\"", string.Empty), out cfgWtad);
                                if (tempStr.Length > 9)
                                    bool.TryParse(tempStr[9].Replace("\"", string.Empty), out cfgHex);
                                if (tempStr.Length > 10)
                                    bool.TryParse(tempStr[10].Replace("\"", string.Empty), out cfgP2R);
                            }
                            catch (Exception ex) { ex.ToString(); }
                            // A failure above is swallowed after some lists may already hold this
                            // item's entry, so a line with too few columns leaves the later lists
                            // one entry short for that group. The flags and the item count below
                            // are still added.
                            if (attributeFlags != null)
                            {
                                // Each item adds two bits: for item n, bit 2n is the first flag
                                // and bit 2n+1 the second, in both flag arrays. A group of 3 items
                                // gives 6-bit BitArrays.
                                attributeFlags.Add(cfgEnbl);
                                attributeFlags.Add(cfgWtad);
                            }
                            if (attributeFlags2 != null)
                            {
                                attributeFlags2.Add(cfgHex);
                                attributeFlags2.Add(cfgP2R);
                            }
                            // The count goes to the group opened last. An item line before any
                            // section header arrives here with TotalParameterGroupNumber at 0, and
                            // the -1 index throws.
                            if (ParameterNumbers_list != null)
                                ++ParameterNumbers_list[TotalParameterGroupNumber - 1];
                        }
                    }
                }
                // Pushes the last group, which no following header flushed.
                if (addresses != null)
                    addresses_list.Add(addresses.ToArray());
                if (initialValue != null)
                    initialValues_list.Add(initialValue.ToArray());
                if (unit != null)
                    units_list.Add(unit.ToArray());
                if (range != null)
                    ranges_list.Add(range.ToArray());
                if (symbol != null)
                    symbols_list.Add(symbol.ToArray());
                if (description != null)
                    descriptions_list.Add(description.ToArray());
                if (attributeFlags != null)
                    attributeFlags_list.Add(new BitArray(attributeFlags.ToArray()));
                if (attributeFlags2 != null)
                    attributeFlags2_list.Add(new BitArray(attributeFlags2.ToArray()));
                if (wordUnit != null)
                    wordUnitList.Add(wordUnit.ToArray());

                // Attributes and parameterAttributeFlags receive the same array, so a change made
                // through one is seen through the other.
                this.Address = addresses_list.ToArray();
                this.InitialValues = initialValues_list.ToArray();
                this.Units = units_list.ToArray();
                this.Ranges = ranges_list.ToArray();
                this.Symbols = symbols_list.ToArray();
                this.Descriptions = descriptions_list.ToArray();
                this.Attributes = attributeFlags_list.ToArray();
                this.Word = wordUnitList.ToArray();
                this.parameterAttributeFlags = attributeFlags_list.ToArray();
                this.parameterAttributeFlags2 = attributeFlags2_list.ToArray();
                this.ParameterNumbers = ParameterNumbers_list.ToArray();
                this.ParameterGroupSymbols = groupSymbols.ToArray();

                // Clearing the locals only drops references; the data stays in the arrays assigned
                // above.
                addresses_list = null;
                initialValues_list = null;
                units_list = null;
                ranges_list = null;
                symbols_list = null;
                descriptions_list = null;
                attributeFlags_list = null;
                wordUnitList = null;

                addresses = null;
                initialValue = null;
                unit = null;
                range = null;
                symbol = null;
                description = null;
                attributeFlags = null;
                attributeFlags2 = null;
                wordUnit = null;

                ParameterNumbers_list = null;

                attributeFlags_list = null;
                #endregion
            }
        }
    }
}
