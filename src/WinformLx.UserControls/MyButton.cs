using System.Windows.Forms;

namespace WinformLx.UserControls
{
    /// <summary>
    /// The buttons of the PR-mode window (path buttons, option buttons): a plain Button.
    /// </summary>
    public class MyButton : Button
    {
    }
}
