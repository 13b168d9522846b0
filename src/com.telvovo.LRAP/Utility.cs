using System;
using System.Globalization;
using System.Text;
using GalvoNor;

namespace com.telvovo.LRAP
{
    /// <summary>
    /// Texts in the designers' language (zh-TW) and their translation into the program's language.
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// The culture of the language chosen in the program.
        /// </summary>
        public static CultureInfo GetCurrentCulture()
        {
            return new CultureInfo(GlobalVariable.CurrentLanguage);
        }

        /// <summary>
        /// The translation of a zh-TW text from section Utility of the language file, keyed by the
        /// text itself with its line breaks written as \n; the text as it is when there is none.
        /// </summary>
        public static string T(string text)
        {
            StringBuilder value = new StringBuilder(1024);
            GlobalVariable.GetPrivateProfileString("Utility", text.Trim().Replace("\r\n", "\\n"), string.Empty, value, value.Capacity, PublicMethod.GetLanguageFilePath());
            return value.Length > 0 ? value.ToString().Replace("\\n", "\r\n") : text;
        }
    }
}
