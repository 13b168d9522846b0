using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// The current-gain tuning window that the motor-response window opens (its tuning button
    /// shows when the drive's user flag 2 is set), captioned from the language file's section of
    /// the same name.
    /// </summary>
    internal class CurrentGainAdjustForm : FunctionForm
    {
        public CurrentGainAdjustForm()
            : base("CurrentGainAdjustForm")
        {
            Name = "CurrentGainAdjustForm";
            Text = "電流增益調整";
            ClientSize = new Size(400, 300);
            LanguageChanged(GlobalVariable.LanguageFilePath);
        }
    }
}
