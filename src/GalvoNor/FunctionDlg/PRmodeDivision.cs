using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// A window the PR-mode window opens from one of its buttons, captioned from the language
    /// file's PrMode section (key: the window's Name).
    /// </summary>
    internal class PrModeWindow : Form
    {
        protected PrModeWindow(string name, string text)
        {
            Name = name;
            Text = text;
            ClientSize = new Size(360, 240);
            StartPosition = FormStartPosition.CenterParent;
        }

        public void LanguageChanged(string filePath)
        {
            PublicMethod.SetCtrlText(filePath, "PrMode", this);
        }
    }

    /// <summary>
    /// The division (indexing) window.
    /// </summary>
    internal class PRmodeDivision : PrModeWindow
    {
        public PRmodeDivision()
            : base("PRmodeDivision", "分度設定")
        {
        }
    }

    /// <summary>
    /// The tool-magazine window.
    /// </summary>
    internal class ToolMagazine : PrModeWindow
    {
        public ToolMagazine()
            : base("ToolMagazine", "刀庫設定")
        {
        }
    }
}
