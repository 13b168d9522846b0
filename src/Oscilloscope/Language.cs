/*
 * Reads localized strings from a language file and applies them to Windows Forms controls.
 * GetPrivateProfileString forwards to GalvoNor.IniFile.GetString. ControlOnLanguage walks a
 * control tree recursively, setting each child's text from the key in its Tag and its tooltip from
 * the key "TS" plus the control's name.
 */
using System;

namespace Oscilloscope
{
    internal static class Language
    {
        /// <summary>
        /// Kernel32.dll的外部宣告
        /// </summary>
        public static bool GetPrivateProfileString(
            String lpApplicationName, //應用程式的區段名稱
            String lpKeyName,		  //欲設定值的項目名稱
            String lpDefault,         //當指定的名稱找不到，所指定的預設值
            System.Text.StringBuilder lpReturnedString,  //指定的項目名稱所讀到的值
            int nSize,		  //指定的緩衝區大小
            String lpFileName  //INI檔的檔名與路徑
            )
        {
            return GalvoNor.IniFile.GetString(lpApplicationName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        }

        #region Members
        /// <summary>
        /// 修改控制項的語系
        /// </summary>
        /// <param name="filePath">語系檔案檔路徑</param>
        /// <param name="applicationName">陣列的名稱</param>
        /// <param name="ctrlParent">父控制項</param>
        /// <param name="toolTip">萬用提示項目</param>
        public static void ControlOnLanguage(string filePath, string applicationName,
            System.Windows.Forms.Control ctrlParent,
            System.Windows.Forms.ToolTip toolTip)
        {
            // One builder is reused for every read and emptied afterwards; its Capacity is passed
            // as the size limit.
            System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder(256);
            string text;
            foreach (System.Windows.Forms.Control ctrlChild in ctrlParent.Controls)
            {
                // Only controls whose Tag is a string are relabelled. That string is the key, and
                // a missing key sets empty text.
                text = ctrlChild.Tag as string;
                if (text != null)
                {
                    Language.GetPrivateProfileString(applicationName, text, "", tempBuilder, tempBuilder.Capacity, filePath);
                    ctrlChild.Text = tempBuilder.ToString();
                    tempBuilder.Remove(0, tempBuilder.Length);
                }
                if (toolTip != null)
                {
                    text = toolTip.GetToolTip(ctrlChild);
                    // Only a control that already has a tooltip and a non-empty name gets a new
                    // one.
                    if (text != null && text != "")
                    {
                        if (ctrlChild.Name != "")
                        {
                            Language.GetPrivateProfileString(applicationName, "TS" + ctrlChild.Name, "", tempBuilder, tempBuilder.Capacity, filePath);
                            toolTip.SetToolTip(ctrlChild, tempBuilder.ToString());
                            tempBuilder.Remove(0, tempBuilder.Length);
                        }
                    }
                }
                // Recursion covers nested containers, using the same file, section and tooltip.
                if (ctrlChild.Controls.Count != 0)
                    Language.ControlOnLanguage(filePath, applicationName, ctrlChild, toolTip);
            }
        }
        #endregion
    }
}
