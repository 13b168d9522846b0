/*
 * Produces display strings and paths from global settings and applies localized text to Windows
 * Forms controls. The software version comes from an optional ini file, falling back to the
 * assembly version. The firmware version is reformatted according to the servo type and markers in
 * the driver string. The language file path is built and also stored globally. SetCtrlText walks a
 * control tree, filling each control's text from that file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace GalvoNor
{
    public class PublicMethod
    {
        public string Return_PcSoftVersion()
        {
            string PcSoftVersion = "PcSoft Version:";
            string pcinifilepath = @"Communication\Configuration\PCsoft version.ini";
            string read = "";
            if (System.IO.File.Exists(pcinifilepath))
            {
                string[] path = System.IO.File.ReadAllLines(pcinifilepath);
                // The version line is used only when the file has at least two lines and the first
                // contains both "ReadorNot" and "true"; otherwise read stays empty and the
                // assembly version is used.
                if (path.Length > 1 && path[0].Contains("ReadorNot") && path[0].Contains("true")) { read = path[1]; }

            }
            //还有一种是写着读版本，可是版本号为空。
            if (read.Contains("[Version]") && read.Replace("[Version]", "") != "")
            {
                // For a second line of "[Version]1.2.3" this yields "PcSoft Version: 1.2.3".
                PcSoftVersion = PcSoftVersion + " " + read.Replace("[Version]", "");
            }
            else
            {
                PcSoftVersion = PcSoftVersion + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            }
            return PcSoftVersion;
        }
        public string Return_FirmwareVersion()
        {
            string FirmwareVersion = GlobalVariable.driverVersion;
            string Ver = "";
            // Each branch takes fixed substrings, so the driver string needs at least eight
            // characters or Substring throws. A type and marker pair with no branch returns an
            // empty string.
            if (GlobalVariable.driverVersion.Contains("sd") && GlobalVariable.ServoType == ServoTypes.INOVANCE)
            {
                Ver = FirmwareVersion.Substring(0, 5) + "-" + FirmwareVersion.Substring(5, 3).Replace("\0", "");
            }
            else if (GlobalVariable.driverVersion.Contains("SE") && GlobalVariable.ServoType == ServoTypes.TAIDA_SAKOA)
            {
                // For example "SE12345X" becomes "SE-12345-X".
                Ver = FirmwareVersion.Substring(0, 2) + "-" + FirmwareVersion.Substring(2, 5) + "-" + FirmwareVersion.Substring(7, 1);
            }
            else if (GlobalVariable.driverVersion.Contains("SE") && GlobalVariable.ServoType == ServoTypes.HCFA_WN)
            {
                Ver = FirmwareVersion.Substring(0, 2) + "-" + FirmwareVersion.Substring(2, 5) + "-" + FirmwareVersion.Substring(7, 1);
            }
            else if (GlobalVariable.driverVersion.Contains("SP") && GlobalVariable.ServoType == ServoTypes.TAIDA_PANASONIC)
            {
                Ver = FirmwareVersion.Substring(0, 5) + "-" + FirmwareVersion.Substring(5, 3).Replace("\0", "");
            }
            else if (GlobalVariable.driverVersion.Contains("SG") && GlobalVariable.ServoType == ServoTypes.ELMO)
            {
                Ver = FirmwareVersion.Substring(0, 5) + "-" + FirmwareVersion.Substring(5, 3).Replace("\0", "");
            }
            else { Ver = ""; }
            return Ver;
        }
        public static string GetLanguageFilePath()
        {
            string languageFilePath = @"Language\Language." + GlobalVariable.ServoType + "." + GlobalVariable.CurrentLanguage + ".ini";
            // Stores the path in GlobalVariable.LanguageFilePath as a side effect of every call.
            GlobalVariable.LanguageFilePath = languageFilePath;
            return languageFilePath;
        }

        public static void SetCtrlText(string filePath, Control ctrl)
        {
            //获取类型名称：窗体/区域：forminfo/gpbClearError/GroupBox
            SetCtrlText(filePath, ctrl.GetType().Name, ctrl);
        }

        public static void SetCtrlText(string filePath, string typeName, Control ctrl)
        {
            string sectionName = typeName;
            //获得配置文件中控件指定的文本：pcCronletterW32Dll/LP_GetVersion/Get Version information
            string text = CommunicationUtility.GetConfigurationItemValue(filePath, sectionName, ctrl.Name);
            // An empty or missing entry leaves the control's current text unchanged.
            if (!string.IsNullOrEmpty(text))
            {
                ctrl.Text = text;
            }

            if (ctrl.HasChildren)
            {
                foreach (Control c in ctrl.Controls)
                {
                    // Children are looked up under the root control's section, not their own type
                    // name, so every descendant's key is its Name within that single section.
                    SetCtrlText(filePath, sectionName, c);
                }
            }
        }
    }
}
