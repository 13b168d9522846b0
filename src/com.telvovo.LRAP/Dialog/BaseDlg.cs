using System.Windows.Forms;
using GalvoNor;

namespace com.telvovo.LRAP.Dialog
{
    /// <summary>
    /// A dialog whose texts follow the program's language file, in the section named after the
    /// dialog's class.
    /// </summary>
    public class BaseDlg : Form
    {
        /// <summary>
        /// Reads the caption (key "Text") and the texts of every control that reads its own.
        /// </summary>
        public void Relocale()
        {
            string filePath = PublicMethod.GetLanguageFilePath();
            string section = GetType().Name;
            Text = CommunicationUtility.GetConfigurationItemValue(filePath, section, "Text");
            Relocale(Controls, filePath, section);
        }

        static void Relocale(Control.ControlCollection controls, string filePath, string section)
        {
            foreach (Control control in controls)
            {
                if (control is SDAInterface.ILanguage)
                    ((SDAInterface.ILanguage)control).LanguageChanged(filePath, section);
                else
                    Relocale(control.Controls, filePath, section);
            }
        }
    }
}
