/*
 * Resolves servo parameter metadata and help pages from configuration and asset folders, then
 * reads or writes parameter values through the communication layer. Parameter names pick a
 * configuration group by their first two characters, and each entry's value list is mapped to a
 * ParEdtItem. The read and write methods accept either a name, which is resolved to an item first,
 * or a ready item, and size the transfer from the item's word count. HTML help pages are found by
 * a name-based path with a servo-type subfolder fallback, then have the stylesheet and local
 * images inlined so each page stands alone.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GalvoNor;
using ObMotorWiz.Class;

namespace ObMotorWiz.Util
{
    internal class Utility
    {
        /// <summary>
        /// These folder and file names are joined into relative paths such as
        /// ./Assets/Css/styles.css and ./Assets/Html/&lt;name&gt;.html, so they resolve against the
        /// process working directory.
        /// </summary>
        internal static string FLD_ASSETS = "Assets";
        internal static string FLD_HTML = "Html";
        internal static string FLD_CSS = "Css";
        internal static string FLE_CSS = "styles.css";

        #region Html Noarmalization

        /// <summary>
        /// Inlines each local image that exists on disk as a base64 data URL; a tag whose src is
        /// missing on disk stays unchanged. Every exact copy of a tag is replaced at once, so later
        /// duplicates of the same tag find nothing left to replace.
        /// </summary>
        static string ReplaceAllImgSrc(string html) {
            string[] output = GetAllImgSrc(html);
            foreach (string img in output) {
                string path = GetImgSrcPath(img);
                if (File.Exists(path)) {
                    string base64 = ToBase64(path);
                    // The media type is always image/png, whatever the file's actual format.
                    string new_img = img.Replace(path, ToPngDataUrl(base64));
                    html = html.Replace(img, new_img);
                }
            }
            return html;
        }

        /// <summary>
        /// Only double-quoted src values match; a single-quoted or unquoted src yields an empty
        /// string.
        /// </summary>
        static string GetImgSrcPath(string imgSrc)
        {
            string pattern = @"src\s*=\s*""([^""]+)""";
            Match match = Regex.Match(imgSrc, pattern, RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return string.Empty;
            }

            return match.Groups[1].Value;
        }

        static string[] GetAllImgSrc(string html) {
            // Matches whole <img> tags that carry a double-quoted src, so each returned string can
            // be replaced as a unit in the page.
            string pattern = @"<img\b[^>]*\bsrc\s*=\s*""[^""]+""[^>]*>";
            string[] imgs = Enumerable.Cast<Match>(Regex.Matches(html, pattern, RegexOptions.IgnoreCase)).Select(match => match.Value).ToArray();
            return imgs;
        }

        /// <summary>
        /// Read failures are swallowed, so a file that exists but cannot be read gives an empty
        /// string rather than an exception.
        /// </summary>
        static string ToBase64(string imgSrc)
        {
            if (!File.Exists(imgSrc))
            {
                return string.Empty;
            }

            try
            {
                byte[] bytes = File.ReadAllBytes(imgSrc);
                return Convert.ToBase64String(bytes);
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        static string ToPngDataUrl(string base64) {
            return string.Format("data:image/png;base64,{0}", base64);
        }

        #endregion

        #region  General Function

        /// <summary>
        /// Parameter names carry their configuration group in the first two characters; for
        /// example, "PL00" gives group "PL". Names shorter than two characters give an empty group.
        /// </summary>
        public static string GetGroupName(string name) {
            if (string.IsNullOrEmpty(name) || name.Length < 2) { return string.Empty; }
            return name.Substring(0, 2);
        }

        public static string GetParAddress(string name) {
            return GetParCfgValue(name, 0);
        }

        /// <summary>
        /// Returns the value at the given position of the parameter's configuration entry, or empty
        /// when the name is empty, the index is negative or the entry has too few values. Position
        /// 0 is the address, as GetParAddress relies on.
        /// </summary>
        public static string GetParCfgValue(string name, int index) {
            if (string.IsNullOrEmpty(name) || index < 0) { return string.Empty; }

            string[] values = CommunicationUtility.GetConfigurationItemValues(CommunicationUtility.GetConfigurationFilePath(), GetGroupName(name), name);

            if (values == null || values.Length == 0 || index >= values.Length) { return string.Empty; }

            return values[index];
        }

        public static string GetCssPath() {
            return string.Format("./{0}/{1}/{2}", FLD_ASSETS, FLD_CSS, FLE_CSS);
        }

        public static string GetHtmlPath(string name) {
            return GetHtmlPath(name, null);
        }

        /// <summary>
        /// For name "P001" and suffix "en", the first candidate is ./Assets/Html/P001_en.html. If
        /// that is missing, the path moves into a subfolder named after the current servo type, and
        /// that second path is returned even when it does not exist either.
        /// </summary>
        public static string GetHtmlPath(string name, string suffix) {
            string path = string.Empty;
            if (string.IsNullOrEmpty(suffix)) {
                path = string.Format("./{0}/{1}/{2}.html", FLD_ASSETS, FLD_HTML, name);
            }
            else {
                path = string.Format("./{0}/{1}/{2}_{3}.html", FLD_ASSETS, FLD_HTML, name, suffix);
            }

            if (!File.Exists(path)) {
                string sub = NormalizeServoType(GlobalVariable.ServoType);
                if (string.IsNullOrEmpty(suffix)) {
                    path = string.Format("./{0}/{1}/{2}/{3}.html", FLD_ASSETS, FLD_HTML, sub, name);
                }
                else {
                    path = string.Format("./{0}/{1}/{2}/{3}_{4}.html", FLD_ASSETS, FLD_HTML, sub, name, suffix);
                }
            }

            return path;
        }

        /// <summary>
        /// Underscores in the enum member name become hyphens to form the subfolder name; for
        /// example, a member A_B gives "A-B".
        /// </summary>
        public static string NormalizeServoType(ServoTypes servoType) {
            return string.Format("{0}", servoType).Replace('_', '-');
        }

        public static string NormalizeHtml(string html) {
            //css
            string css = File.ReadAllText(GetCssPath());
            html = html.Replace("<css>", css);

            //image
            return ReplaceAllImgSrc(html);
        }

        /// <summary>
        /// Returns empty when no page exists at the resolved path, so callers can treat a missing
        /// page as no help text.
        /// </summary>
        public static string GetHtmlText(string name) {
            string path = GetHtmlPath(name);
            if (!File.Exists(path)) { return string.Empty; }
            return NormalizeHtml(File.ReadAllText(path));
        }

        public static ParEdtItem CreateParEdtItem(string name, out string errMsg) {
            errMsg = string.Empty;
            string[] values = CommunicationUtility.GetConfigurationItemValues(CommunicationUtility.GetConfigurationFilePath(), GetGroupName(name), name);
            // The first seven values (address, words, value, unit, range, alias, description) are
            // required. With fewer values the result is null and errMsg stays empty.
            if (values == null || values.Length < 7) { return null; }

            try {
                return new ParEdtItem {
                    Name = name,
                    Address = values[0],
                    Words = int.Parse(values[1]),
                    Value = values[2],
                    Unit = values[3],
                    Range = values[4],
                    Alias = values[5],
                    Desc = values[6],
                    RebootReq = values.Length > 7 ? bool.Parse(values[7]) : false,
                    LockOnSvo = values.Length > 8 ? bool.Parse(values[8]) : false,
                    IsVolatile = values.Length > 9 ? bool.Parse(values[9]) : false,
                    IsReadonly = values.Length > 10 ? bool.Parse(values[10]) : false,
                    Html = GetHtmlPath(name)
                };
            }
            catch (Exception ex) {
                // A parse failure, such as a non-numeric word count or a flag that is not "true"
                // or "false", is reported through errMsg, and the method returns null.
                errMsg = ex.ToString();
            }

            return null;
        }

        public static bool ReadParValue(string name, ref string value, out string errMsg) {
            ParEdtItem item = CreateParEdtItem(name, out errMsg);
            if (item == null) { return false; }
            return ReadParValue(item, ref value, out errMsg);
        }

        public static bool ReadParValue(ParEdtItem item, ref string value, out string errMsg) {
            return ReadParValue(item, ref value, out errMsg, DEF_WRD_SIZ_ASCII);
        }

        /// <summary>
        /// The transfer length is wordSize times the item's word count; for example, 2 words at the
        /// default 4 gives 8 bytes. On failure, value keeps what the caller passed in.
        /// </summary>
        public static bool ReadParValue(ParEdtItem item, ref string value, out string errMsg, int wordSize = DEF_WRD_SIZ_ASCII) {
            errMsg = string.Empty;

            if (item == null) { return false; }

            int length = wordSize * item.Words;
            byte[] reply = new byte[length];
            short group = CommunicationUtility.GetParGroup(item.Address);
            int num = CommunicationUtility.GetParNum(item.Address);
            if (!Communication.DSPtoPC(group, num, ref reply, 0, length, ref errMsg)) { return false; }
            value = CommunicationUtility.BytesToValue(reply, 0, length, item.IsHex(), false);

            return true;
        }

        public static bool WriteParValue(string name, string value, out string errMsg) {
            ParEdtItem item = CreateParEdtItem(name, out errMsg);
            if (item == null) { return false; }
            return WriteParValue(item, value, out errMsg);
        }

        public static bool WriteParValue(ParEdtItem item, string value, out string errMsg) {
            return WriteParValue(item, value, out errMsg, DEF_WRD_SIZ_ASCII);
        }

        public static bool WriteParValue(ParEdtItem item, string value, out string errMsg, int wordSize = DEF_WRD_SIZ_ASCII) {
            errMsg = string.Empty;

            // An empty value is rejected before any transfer.
            if (item == null || string.IsNullOrEmpty(value)) { return false; }

            // Read-only parameters report success without sending anything to the device.
            if (item.IsReadonly) { return true; }

            int length = wordSize * item.Words;
            byte[] data = CommunicationUtility.ValueToBytes(value, item.Words, item.IsHex());
            short group = CommunicationUtility.GetParGroup(item.Address);
            int num = CommunicationUtility.GetParNum(item.Address);
            return Communication.PCtoDSP(group, num, ref data, 0, length, ref errMsg, false);
        }

        #endregion

        /// <summary>
        /// Parameter name held as a shared constant-like field; its group by GetGroupName is "PL".
        /// </summary>
        internal static string EPT_PAR = "PL00";
        /// <summary>
        /// Bytes per parameter word when values are exchanged in the ASCII format, used as the
        /// default size by the read and write methods.
        /// </summary>
        internal const int DEF_WRD_SIZ_ASCII = 4;
    }
}
