using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.Dialog
{
    /// <summary>
    /// A small modal choice between two options with OK and Cancel, captioned from the language
    /// file's section named after the dialog's class (keys: the dialog's and controls' names).
    /// </summary>
    public class ChoiceDlg : Form
    {
        protected readonly RadioButton rbFirst = new RadioButton();
        protected readonly RadioButton rbSecond = new RadioButton();

        protected ChoiceDlg(string text, string first, string second)
        {
            Name = GetType().Name;
            Text = text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 120);
            rbFirst.Name = "rbFirst";
            rbFirst.Text = first;
            rbFirst.Bounds = new Rectangle(20, 12, 260, 24);
            rbFirst.Checked = true;
            rbSecond.Name = "rbSecond";
            rbSecond.Text = second;
            rbSecond.Bounds = new Rectangle(20, 42, 260, 24);
            Button btnOK = new Button { Name = "btnOK", Text = "確定", DialogResult = DialogResult.OK, Bounds = new Rectangle(110, 80, 80, 28) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(200, 80, 80, 28) };
            Controls.AddRange(new Control[] { rbFirst, rbSecond, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            PublicMethod.SetCtrlText(GlobalVariable.LanguageFilePath, this);
        }
    }

    /// <summary>
    /// Asks whether to compare the parameters with the factory defaults or with the drive.
    /// </summary>
    public class CompareParameterDlg : ChoiceDlg
    {
        public CompareParameterDlg()
            : base("參數對照", "與出廠設定值對照", "與驅動器目前值對照")
        {
        }

        public bool IsCompareInitialValue
        {
            get { return rbFirst.Checked; }
        }
    }

    /// <summary>
    /// Asks whether to write only the changed parameters or all of them to the drive.
    /// </summary>
    public class WriteParameterDlg : ChoiceDlg
    {
        public WriteParameterDlg()
            : base("寫入參數", "寫入已變更的參數", "寫入全部參數")
        {
        }

        public bool IsWriteChangedParameter
        {
            get { return rbFirst.Checked; }
        }
    }
}
