/*
 * A modal dialog for one parameter. The caller sets the public Pame fields, and optionally
 * PameValue, before showing it. OnLoad copies those fields into the caption, labels and value box,
 * so values set after loading are not shown. After ShowDialog returns OK or Yes, the caller reads
 * PameValue back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.PameForm
{
    /// <summary>
    /// Helper window for one parameter, opened by double-clicking its value in the parameter
    /// list: shows the parameter's facts and lets the user enter a value. OK puts the value in
    /// the list's editor; Write (DialogResult.Yes) also writes it to the drive.
    /// </summary>
    public class GalvoNorPameForm : Form
    {
        private readonly Label lblDescription = new Label();
        private readonly Label lblRange = new Label();
        private readonly Label lblInitialValue = new Label();
        private readonly TextBox tbValue = new TextBox();
        private readonly Button btnWrite = new Button();

        /// <summary>
        /// These are plain data that only OnLoad reads. PameCanWrite is the only flag this class
        /// reads.
        /// </summary>
        public string PameName, PameSymbol, PameInitialValue, PameRange, PameUnits, PameDescription;
        public bool PameReset, PameServoOn, PameCanRead, PameCanWrite;
        /// <summary>
        /// The list's setting values of every group, for helpers that derive one value from others.
        /// </summary>
        public string[][] CurrentValues;

        public GalvoNorPameForm()
        {
            Name = "GalvoNorPameForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 200);
            lblDescription.Bounds = new Rectangle(12, 12, 336, 48);
            // The title labels are locals because their text never changes after construction.
            Label lblRangeTitle = new Label { Name = "lblRangeTitle", Text = "範圍", Bounds = new Rectangle(12, 66, 100, 24) };
            lblRange.Bounds = new Rectangle(112, 66, 236, 24);
            Label lblInitialValueTitle = new Label { Name = "lblInitialValueTitle", Text = "出廠設定值", Bounds = new Rectangle(12, 94, 100, 24) };
            lblInitialValue.Bounds = new Rectangle(112, 94, 236, 24);
            tbValue.Bounds = new Rectangle(12, 128, 336, 24);
            btnWrite.Name = "btnWrite";
            btnWrite.Text = "寫入";
            // A button with a DialogResult closes the modal form when clicked, so Write ends the
            // dialog with Yes and no click handler is needed.
            btnWrite.DialogResult = DialogResult.Yes;
            btnWrite.Bounds = new Rectangle(96, 162, 80, 28);
            Button btnOK = new Button { Name = "btnOK", Text = "確定", DialogResult = DialogResult.OK, Bounds = new Rectangle(182, 162, 80, 28) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(268, 162, 80, 28) };
            Controls.AddRange(new Control[] { lblDescription, lblRangeTitle, lblRange, lblInitialValueTitle, lblInitialValue, tbValue, btnWrite, btnOK, btnCancel });
            // Enter presses OK and Esc presses Cancel; Write has no key of its own.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // This call comes after every control has been named and added to Controls, so it
            // receives the whole finished form.
            PublicMethod.SetCtrlText(GlobalVariable.LanguageFilePath, "GalvoNorPameForm", this);
        }

        public string PameValue
        {
            // No check against the range happens here; whatever text is in the box is returned as
            // is.
            get { return tbValue.Text; }
            set { tbValue.Text = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The caption is the name and symbol joined by one space, so when both are null it is
            // a single space.
            Text = PameName + " " + PameSymbol;
            lblDescription.Text = PameDescription;
            lblRange.Text = PameRange + " " + PameUnits;
            lblInitialValue.Text = PameInitialValue;
            // A read-only parameter still shows its value but the box cannot be edited.
            tbValue.ReadOnly = !PameCanWrite;
            // Write needs both a writable parameter and the saved Online setting, so while offline
            // only OK can hand the value back.
            btnWrite.Enabled = PameCanWrite && GalvoNor.Properties.Settings.Default.Online;
        }
    }
}
