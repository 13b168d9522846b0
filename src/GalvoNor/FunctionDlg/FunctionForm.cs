using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// Base of the function windows that MainForm opens as MDI children. It takes the host's
    /// language, online and busy notices (the derived windows override what they need), and
    /// carries the help button and the tooltip that the windows' designer parts use.
    /// </summary>
    public class FunctionForm : Form, IFunctionForm
    {
        public delegate void ServoSeriesChangedEventHandler(object sender, ServoSeriesChangedEventArgs e);

        /// <summary>
        /// Language-file section of this window's captions; the Name of each control is its key.
        /// </summary>
        private readonly string formName;
        protected PictureBox pbHelp;
        protected ToolTip toolTip1;

        public FunctionForm()
            : this(null)
        {
        }

        public FunctionForm(string formName)
        {
            this.formName = formName;
            toolTip1 = new ToolTip();
            pbHelp = new PictureBox();
            pbHelp.Size = new Size(24, 24);
            pbHelp.SizeMode = PictureBoxSizeMode.StretchImage;
            pbHelp.Image = SystemIcons.Question.ToBitmap();
            pbHelp.Cursor = Cursors.Hand;
            pbHelp.Click += (s, e) => GlobalVariable.ShowHelp(this, HelpNavigator.Topic, Help_Path);
            Controls.Add(pbHelp);
        }

        /// <summary>
        /// Help topic of this window; null opens the help file's first page.
        /// </summary>
        protected virtual string Help_Path
        {
            get { return null; }
        }

        public virtual void LanguageChanged(string filePath)
        {
            PublicMethod.SetCtrlText(filePath, formName ?? GetType().Name, this);
        }

        public virtual void OnlineModeChanged(bool bOnline)
        {
        }

        public virtual void ContinuingCommunicationFlagIsSet()
        {
        }

        public virtual void ContinuingCommunicationFlagIsCleared()
        {
        }
    }

    /// <summary>
    /// The drive series (such as SDH-010A2) that a window read from the drive.
    /// </summary>
    public class ServoSeriesChangedEventArgs : EventArgs
    {
        public ServoSeriesChangedEventArgs(string servoSeries)
        {
            ServoSeries = servoSeries;
        }

        public string ServoSeries { get; private set; }
    }

    /// <summary>
    /// A window that holds a parameter set of the drive (the parameter list).
    /// </summary>
    internal interface IParameterSet
    {
    }
}
