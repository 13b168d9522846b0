/*
 * Wraps an OscilloscopeScreen and two Channel objects in a settings panel of tab pages, property
 * grids, checkboxes, numeric boxes and colour combos, and keeps each control in step with the
 * object it edits in both directions. A control's change handler writes into the channel or screen
 * and refreshes the matching grid. The PropertyChanged handlers copy the object's value back into
 * the control while suppressEvent is set, so neither direction sets off the other. Hosts feed
 * samples through AddValue_CH1 and AddValue_CH2, fill the per-channel item lists, and toggle
 * sampling with the run button, whose RunButtonClick event reports each toggle. Press-and-hold on
 * the cursor and time buttons repeats their click through a MouseDown handler, timer1 and
 * Application.Idle.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SDAInterface;

namespace Oscilloscope
{
	/// <summary>
	/// Oscilloscope.
	/// </summary>
	public class Oscilloscope : System.Windows.Forms.UserControl, ILanguage
	{
        /// <summary>
        /// Static, so a language change in one instance also changes the captions used by every
        /// other instance.
        /// </summary>
        public static string strStartSampling = "啟動取樣";
        /// <summary>
        /// Caption shown on the run button while sampling runs. btnStartSampling_Click and
        /// LanguageChanged choose between the two captions by the screen's Stop state.
        /// </summary>
        public static string strStopSampling = "暫停取樣";

        /// <summary>
        /// Both channels are created in the constructor, added to the screen's ChannelCollection
        /// and bound to propertyGridChannel1 and propertyGridChannel2. The rest of the class reads
        /// and writes their SeriesStyle directly.
        /// </summary>
        private Channel channel1;
        private Channel channel2;
        /// <summary>
        /// Button currently held for auto-repeat, or null. A MouseDown handler sets it,
        /// btnMove_MouseCaptureChanged clears it, and Application_Idle checks it on each idle pass.
        /// </summary>
        private System.Windows.Forms.Button btnMove = null;
        /// <summary>
        /// Click handler of the held button, invoked by Application_Idle while the repeat runs. It
        /// is set and cleared together with btnMove.
        /// </summary>
        private EventHandler moveEventHandler = null;

        /// <summary>
        /// Set by the timer tick, so auto-repeat starts only after the hold delay.
        /// </summary>
        private bool canAutoMove = false;
        /// <summary>
        /// One-shot delay timer with an Interval of 200, set in InitializeComponent. Each move
        /// button's MouseDown starts it, and it is stopped either by its own tick or by loss of
        /// mouse capture.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Shows the screen's Sampling value as plain text, next to a label that reads ms.
        /// oscilloscopeScreen1_PropertyChanged rewrites it when the screen reports a Sampling
        /// change.
        /// </summary>
        private System.Windows.Forms.Label labSamplingTime;

        /// <summary>
        /// Private copy of the array last passed to SetRetrieveItem_CH1, or null until then. Each
        /// time the drop-down opens, its list is rebuilt from this array.
        /// </summary>
        private object[] ch1Items = null;               //通道1能擷取的項目
        /// <summary>
        /// Channel 2 counterpart of ch1Items, filled by SetRetrieveItem_CH2 and read by
        /// cbRetrieveItem2_DropDown.
        /// </summary>
        private object[] ch2Items = null;               //通道2能擷取的項目
        /// <summary>
        /// Only the first this many items of the channel's list are offered in its drop-down.
        /// </summary>
        private int ch1DisplaySize = 0;                 //通道1能擷取項目的大小(允許顯示的大小)
        /// <summary>
        /// Channel 2 counterpart of ch1DisplaySize. Both sizes stay 0 until a DisplaySize setter
        /// accepts a value, and while a size is 0 the drop-down leaves its entries as they are.
        /// </summary>
        private int ch2DisplaySize = 0;                 //通道2能擷取項目的大小(允許顯示的大小)

        /// <summary>
        /// Run-button images read from the resources in the constructor. bmpStart is shown while
        /// stopped and bmpStop while sampling, and Dispose releases both.
        /// </summary>
        private System.Drawing.Bitmap bmpStart = null;
        private System.Drawing.Bitmap bmpStop = null;
        /// <summary>
        /// tabPage1 holds the screen settings, tabPage2 the channel 1 settings and tabPage3 the
        /// channel 2 settings, as laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PropertyGrid propertyGridChannel1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Time scale box with a range of 1 to int.MaxValue and a default of 500.
        /// nudTimeScale_ValueChanged writes it to the screen as an int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudTimeScale;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Y scale box with four decimal places and a default of 10. Its Minimum and Maximum bound
        /// both the clamp in oscilloscopeScreen1_PropertyChanged and the one in SetScaleY.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudYScale;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Origin offset box with two decimal places. Its range bounds the ZeroOffset clamp applied
        /// when the screen reports a new offset.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudOriginOffset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnRightMoveCursorB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnLeftMoveCursorB;
        private System.Windows.Forms.Button btnRightMoveCursorA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLeftMoveCursorA;
        private System.Windows.Forms.CheckBox ckCursorLink;
        /// <summary>
        /// Holds the items Horizontal and Vertical. Its SelectedIndex is cast directly to and from
        /// OscilloscopeScreen.CursorType.
        /// </summary>
        private System.Windows.Forms.ComboBox cbCursorType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckShowCursor;
        /// <summary>
        /// Its SelectedObject is the screen, set in InitializeComponent. Every screen-setting
        /// handler refreshes it after writing, so that the grid shows the new value.
        /// </summary>
        private System.Windows.Forms.PropertyGrid propertyGridScreen;
        /// <summary>
        /// Holds the Stop, Sampling, scale, offset and cursor properties that this control reads
        /// and sets, and performs clearing, scrolling, opening and saving. InitializeComponent
        /// docks it to the top.
        /// </summary>
        private OscilloscopeScreen oscilloscopeScreen1;
        /// <summary>
        /// Set by the three PropertyChanged handlers for the length of their switch. While it is
        /// true, the control handlers skip writing back into the channel or screen.
        /// ckShowCursor_CheckedChanged still updates its buttons first.
        /// </summary>
        private bool suppressEvent = false;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudAveLineWidth1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox ckShowPeakValue1;
        /// <summary>
        /// Each colour combo holds its chosen colour in BackColor. The BackColorChanged handlers
        /// read the colour from there, and the PropertyChanged handlers write it back there.
        /// </summary>
        private EUControl.ColorComboBox ccbDataLineColor1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudDataLineWidth1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox ckShowAveValue1;
        private System.Windows.Forms.CheckBox ckShowAveLine1;
        private EUControl.ColorComboBox ccbAveLineColor1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown nudAveLineWidth2;
        private System.Windows.Forms.Label label12;
        private EUControl.ColorComboBox ccbAveLineColor2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox ckShowAveValue2;
        private System.Windows.Forms.CheckBox ckShowAveLine2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown nudDataLineWidth2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private EUControl.ColorComboBox ccbDataLineColor2;
        private System.Windows.Forms.CheckBox ckShowPeakValue2;
        private System.Windows.Forms.PropertyGrid propertyGridChannel2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnRightMoveTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnLeftMoveTime;
        /// <summary>
        /// Toggles sampling. Its caption and image alternate between the two static captions and
        /// the two bitmaps.
        /// </summary>
        private System.Windows.Forms.Button btnStartSampling;
        /// <summary>
        /// Besides the user's own clicks, this button is clicked from code at every start of
        /// sampling, so each run begins on a cleared screen.
        /// </summary>
        private System.Windows.Forms.Button btnClearScreen;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Read-only text box. It is rewritten from GetTotalTime through FormatTime after values
        /// are added or cleared, after a Sampling change, after Open, and after a language change.
        /// </summary>
        private System.Windows.Forms.TextBox tbTotalTime;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// True only while a file is being opened. It tells the per-value handlers to skip their
        /// work.
        /// </summary>
        private bool open = false;
        /// <summary>
        /// Uses the DropDownList style, so Text is the caption of the selected item. That caption
        /// becomes channel 1's Description when sampling starts.
        /// </summary>
        private System.Windows.Forms.ComboBox cbRetrieveItem1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbRetrieveItem2;
        private System.Windows.Forms.Label label21;

        /// <summary>
        /// Raised at the end of btnStartSampling_Click, including clicks made through
        /// PerformRunButtonClick, with this control as sender.
        /// </summary>
        public event EventHandler RunButtonClick;

        /// <summary>
        /// Container created in InitializeComponent that timer1 is added to. Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first, because every later line uses the designer controls.
		/// The channels are bound to the screen and grids before their events are hooked, and
		/// cbCursorType is set after the screen handler is attached.
		/// </summary>
		public Oscilloscope()
		{
			InitializeComponent();
            this.channel1 = new Channel();
            // The start colours and the data-line width match the designer defaults of the colour
            // combos and width boxes, so controls and channels agree before any event runs. The
            // transparent-colour fallbacks in channel1_PropertyChanged reuse these colours.
            this.channel1.SeriesStyle.AverageLinePenProperty.PenColor = Color.FromArgb(255, 128, 0);
            this.channel1.SeriesStyle.SeriesLinePenProperty.PenColor = Color.FromArgb(248, 219, 54);
            this.channel1.SeriesStyle.SeriesLinePenProperty.PenWidth = 3;
            // Same setup for channel 2, whose colours are also the fallbacks in
            // channel2_PropertyChanged.
            this.channel2 = new Channel();
            this.channel2.SeriesStyle.AverageLinePenProperty.PenColor = Color.FromArgb(224, 173, 254);
            this.channel2.SeriesStyle.SeriesLinePenProperty.PenColor = Color.FromArgb(92, 1, 122);
            this.channel2.SeriesStyle.SeriesLinePenProperty.PenWidth = 3;
            // Channel 1 is added before channel 2, so it is the first entry in the collection.
            this.oscilloscopeScreen1.ChannelCollection.Add(this.channel1);
            this.oscilloscopeScreen1.ChannelCollection.Add(this.channel2);
            // The channel grids are bound here, once the channels exist. The screen grid was
            // already bound in InitializeComponent.
            this.propertyGridChannel1.SelectedObject = this.channel1;
            this.propertyGridChannel2.SelectedObject = this.channel2;

            // ValueAdded and ValueCleared share one handler per channel, because both change the
            // total time shown.
            channel1.PropertyChanged += new PropertyChangedEventHandler(channel1_PropertyChanged);
            channel1.ValueAdded += new EventHandler(channel1_ValueModified);
            channel1.ValueCleared += new EventHandler(channel1_ValueModified);

            channel2.PropertyChanged +=new PropertyChangedEventHandler(channel2_PropertyChanged);
            channel2.ValueAdded += new EventHandler(channel2_ValueModified);
            channel2.ValueCleared += new EventHandler(channel2_ValueModified);            

            oscilloscopeScreen1.PropertyChanged += new PropertyChangedEventHandler(oscilloscopeScreen1_PropertyChanged); 
            
            // suppressEvent is false here, so this also pushes index 0 into CursorMode.
            this.cbCursorType.SelectedIndex = 0;

            // The two run-button images are read once from this type's resources and kept for the
            // whole life of the control, for the toggle.
            ComponentResourceManager rm = new ComponentResourceManager(typeof(Oscilloscope));
            bmpStart = (Bitmap)rm.GetObject("control_play_blue");
            bmpStop = (Bitmap)rm.GetObject("control_stop_blue");
            // InitializeComponent sets the screen's Stop to true, so the control starts stopped
            // and shows the start image first.
            btnStartSampling.Image = (Image)bmpStart;

            // Hooks the idle loop for press-and-hold repeat. While a move button is held, its
            // click handler runs on every idle pass once the timer delay has passed. Dispose
            // removes this handler again.
            Application.Idle += new EventHandler(Application_Idle);         
		}

        /// <summary>
        /// Auto-repeat driver. It fires only when a move button is pressed, the 200 ms timer has
        /// armed canAutoMove, and the pointer is still over that button. Moving off the button
        /// pauses the repeat without ending it.
        /// </summary>
        private void Application_Idle(object sender, EventArgs  e)
        {
            // Both conditions are needed. btnMove is set on MouseDown, before the 200 ms tick has
            // armed canAutoMove.
            if (btnMove != null && canAutoMove )
            {
                // MousePosition is in screen coordinates, so it is converted into the button's
                // client coordinates before the hit test.
                Point p = btnMove.PointToClient(Control.MousePosition);
                if (btnMove.ClientRectangle.Contains(p))
                {
                    // Calls the click handler directly, one step per idle pass, so the repeat rate
                    // follows how often the idle loop runs.
                    this.moveEventHandler.Invoke(btnMove, EventArgs.Empty);
                }
            }
            
        }

        #region 控制Channel所屬事件處理函式
        #region Channel事件
        /// <summary>
        /// Runs for each added value and for each clear. It recomputes the total time from the
        /// screen and refreshes channel 1's grid.
        /// </summary>
        private void channel1_ValueModified(object sender, EventArgs e)
        {
            // During Open the channels may raise this once per loaded value. Those updates are
            // skipped, and btnOpen_Click refreshes the total time and grids once afterwards.
            if (this.open) return;
            // GetTotalTime comes from the screen, not from this channel, so both channels'
            // handlers write the same text box.
            this.tbTotalTime.Text = OscilloscopeScreen.FormatTime(this.oscilloscopeScreen1.GetTotalTime());
            this.propertyGridChannel1.Refresh();
        }

        private void channel2_ValueModified(object sender, EventArgs e)
        {
            if (this.open) return;
            this.tbTotalTime.Text = OscilloscopeScreen.FormatTime(this.oscilloscopeScreen1.GetTotalTime());
            this.propertyGridChannel2.Refresh();
        }
        #endregion
        #region Channel屬性
        /// <summary>
        /// Property names arrive as dotted paths such as
        /// SeriesStyle.SeriesLinePenProperty.PenWidth. A name not listed here changes no control,
        /// but suppressEvent is still set and cleared.
        /// </summary>
        private void channel2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While this is set, the checkbox, numeric and colour handlers return early. Without
            // it, updating a control here would write the value back into the channel and raise
            // PropertyChanged again.
            this.suppressEvent = true;

            // Each case copies one channel value into its control. For Description, refreshing the
            // grid is enough.
            switch (e.PropertyName)
            {
                case "Description":
                    this.propertyGridChannel2.Refresh();
                    break;

                case "SeriesStyle.IsShowPeakValue":
                    // Setting Checked raises ckShowPeakValue2_CheckedChanged, which returns at
                    // once because suppressEvent is set.
                    this.ckShowPeakValue2.Checked = this.channel2.SeriesStyle.IsShowPeakValue;
                    break;

                case "SeriesStyle.SeriesLinePenProperty.PenColor":
                    // Colours are compared by ToArgb because Color equality also compares names. A
                    // transparent pen would draw nothing, so it is replaced with this channel's
                    // default colour. Refresh lets the grid show the replacement.
                    if (channel2.SeriesStyle.SeriesLinePenProperty.PenColor.ToArgb() == Color.Transparent.ToArgb())
                    {
                        channel2.SeriesStyle.SeriesLinePenProperty.PenColor = Color.FromArgb(92, 1, 122);
                        this.propertyGridChannel2.Refresh();
                    }
                    // Assigning BackColor raises ccbDataLineColor2_BackColorChanged, which is
                    // skipped here, so the colour is not written back into the channel.
                    this.ccbDataLineColor2.BackColor = channel2.SeriesStyle.SeriesLinePenProperty.PenColor;
                    break;

                case "SeriesStyle.SeriesLinePenProperty.PenWidth":
                    // NumericUpDown.Value throws when set outside Minimum..Maximum, so the width
                    // is clamped to the control's range first. For example, 40 becomes 32 and 0.5
                    // becomes 1.
                    if (channel2.SeriesStyle.SeriesLinePenProperty.PenWidth < (float)this.nudDataLineWidth2.Minimum)
                    {
                        channel2.SeriesStyle.SeriesLinePenProperty.PenWidth = (float)this.nudDataLineWidth2.Minimum;
                        this.propertyGridChannel2.Refresh();
                    }
                    else if (channel2.SeriesStyle.SeriesLinePenProperty.PenWidth > (float)this.nudDataLineWidth2.Maximum)
                    {
                        channel2.SeriesStyle.SeriesLinePenProperty.PenWidth = (float)this.nudDataLineWidth2.Maximum;
                        this.propertyGridChannel2.Refresh();
                    }
                    // After the clamp, the width lies within the box's designer range of 1 to 32,
                    // so the assignment stays inside Minimum and Maximum.
                    this.nudDataLineWidth2.Value = (decimal)channel2.SeriesStyle.SeriesLinePenProperty.PenWidth;
                    break;

                case "SeriesStyle.IsDrawAverageLine":
                    this.ckShowAveLine2.Checked = this.channel2.SeriesStyle.IsDrawAverageLine;
                    break;

                case "SeriesStyle.IsDrawAverageValue":
                    this.ckShowAveValue2.Checked = this.channel2.SeriesStyle.IsDrawAverageValue;
                    break;

                case "SeriesStyle.AverageLinePenProperty.PenColor":
                    if (channel2.SeriesStyle.AverageLinePenProperty.PenColor.ToArgb() == Color.Transparent.ToArgb())
                    {
                        // Restores the constructor's average-line colour for channel 2. The
                        // assignment raises PropertyChanged for the same name again, and by then
                        // the colour is no longer transparent.
                        channel2.SeriesStyle.AverageLinePenProperty.PenColor = Color.FromArgb(224, 173, 254);
                        this.propertyGridChannel2.Refresh();
                    }
                    this.ccbAveLineColor2.BackColor = channel2.SeriesStyle.AverageLinePenProperty.PenColor;
                    break;

                // Same clamp as the data-line width, for example a width of 50 becomes 32 and the
                // grid is refreshed to show it.
                case "SeriesStyle.AverageLinePenProperty.PenWidth":
                    if (channel2.SeriesStyle.AverageLinePenProperty.PenWidth < (float)this.nudAveLineWidth2.Minimum)
                    {
                        channel2.SeriesStyle.AverageLinePenProperty.PenWidth = (float)this.nudAveLineWidth2.Minimum;
                        this.propertyGridChannel2.Refresh();
                    }
                    else if (channel2.SeriesStyle.AverageLinePenProperty.PenWidth > (float)this.nudAveLineWidth2.Maximum)
                    {
                        channel2.SeriesStyle.AverageLinePenProperty.PenWidth = (float)this.nudAveLineWidth2.Maximum;
                        this.propertyGridChannel2.Refresh();
                    }
                    this.nudAveLineWidth2.Value = (decimal)channel2.SeriesStyle.AverageLinePenProperty.PenWidth;
                    break;
            }

            this.suppressEvent = false;
        }

        /// <summary>
        /// Mirror of channel2_PropertyChanged for channel 1 and its own controls and grid. The
        /// fallback colours are channel 1's constructor defaults.
        /// </summary>
        private void channel1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.suppressEvent = true;

            switch (e.PropertyName)
            {
                case "Description":
                    this.propertyGridChannel1.Refresh();
                    break;

                case "SeriesStyle.IsShowPeakValue":
                    this.ckShowPeakValue1.Checked = this.channel1.SeriesStyle.IsShowPeakValue;
                    break;

                case "SeriesStyle.SeriesLinePenProperty.PenColor":
                    if (channel1.SeriesStyle.SeriesLinePenProperty.PenColor.ToArgb() == Color.Transparent.ToArgb())
                    {
                        // A transparent data pen becomes (248, 219, 54), the colour set in the
                        // constructor. Setting it raises this handler again for the same name, and
                        // the inner call finds a colour that is not transparent.
                        channel1.SeriesStyle.SeriesLinePenProperty.PenColor = Color.FromArgb(248, 219, 54);
                        this.propertyGridChannel1.Refresh();
                    }
                    this.ccbDataLineColor1.BackColor = channel1.SeriesStyle.SeriesLinePenProperty.PenColor;
                    break;

                case "SeriesStyle.SeriesLinePenProperty.PenWidth":
                    if (channel1.SeriesStyle.SeriesLinePenProperty.PenWidth < (float)this.nudDataLineWidth1.Minimum)
                    {
                        // For example, a width of 0.5 is raised to the box's minimum of 1 before
                        // the box is set.
                        channel1.SeriesStyle.SeriesLinePenProperty.PenWidth = (float)this.nudDataLineWidth1.Minimum;
                        this.propertyGridChannel1.Refresh();
                    }
                    else if (channel1.SeriesStyle.SeriesLinePenProperty.PenWidth > (float)this.nudDataLineWidth1.Maximum)
                    {
                        channel1.SeriesStyle.SeriesLinePenProperty.PenWidth = (float)this.nudDataLineWidth1.Maximum;
                        this.propertyGridChannel1.Refresh();
                    }
                    this.nudDataLineWidth1.Value = (decimal)channel1.SeriesStyle.SeriesLinePenProperty.PenWidth;
                    break;

                case "SeriesStyle.IsDrawAverageLine":
                    this.ckShowAveLine1.Checked = this.channel1.SeriesStyle.IsDrawAverageLine;
                    break;

                case "SeriesStyle.IsDrawAverageValue":
                    this.ckShowAveValue1.Checked = this.channel1.SeriesStyle.IsDrawAverageValue;
                    break;

                // Same transparent check for the average line. Its fallback is (255, 128, 0),
                // which matches ccbAveLineColor1's designer colour.
                case "SeriesStyle.AverageLinePenProperty.PenColor":
                    if (channel1.SeriesStyle.AverageLinePenProperty.PenColor.ToArgb() == Color.Transparent.ToArgb())
                    {
                        channel1.SeriesStyle.AverageLinePenProperty.PenColor = Color.FromArgb(255, 128, 0);
                        this.propertyGridChannel1.Refresh();
                    }
                    this.ccbAveLineColor1.BackColor = channel1.SeriesStyle.AverageLinePenProperty.PenColor;
                    break;

                case "SeriesStyle.AverageLinePenProperty.PenWidth":
                    if (channel1.SeriesStyle.AverageLinePenProperty.PenWidth < (float)this.nudAveLineWidth1.Minimum)
                    {
                        channel1.SeriesStyle.AverageLinePenProperty.PenWidth = (float)this.nudAveLineWidth1.Minimum;
                        this.propertyGridChannel1.Refresh();
                    }
                    else if (channel1.SeriesStyle.AverageLinePenProperty.PenWidth > (float)this.nudAveLineWidth1.Maximum)
                    {
                        channel1.SeriesStyle.AverageLinePenProperty.PenWidth = (float)this.nudAveLineWidth1.Maximum;
                        this.propertyGridChannel1.Refresh();
                    }
                    this.nudAveLineWidth1.Value = (decimal)channel1.SeriesStyle.AverageLinePenProperty.PenWidth;
                    break;
            }

            this.suppressEvent = false;
        }

        #endregion
        #endregion
        #region oscilloscopeScreen1屬性
        /// <summary>
        /// Keeps the screen tab's checkboxes, cursor combo, numeric boxes, sampling label and total
        /// time in step with the screen object. Names not listed here change nothing.
        /// </summary>
        private void oscilloscopeScreen1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.suppressEvent = true;
            switch (e.PropertyName)
            {
                case "ShowCursor":
                    // Setting Checked runs ckShowCursor_CheckedChanged, which still enables or
                    // disables the four cursor buttons before it checks suppressEvent.
                    this.ckShowCursor.Checked = this.oscilloscopeScreen1.ShowCursor;
                    break;

                case "CursorMode":
                    // The cast relies on the combo order Horizontal, Vertical matching the
                    // CursorType values.
                    this.cbCursorType.SelectedIndex = (int)this.oscilloscopeScreen1.CursorMode;
                    break;

                case "CursorLink":
                    // The checkbox follows the screen. Its handler returns early, so the value is
                    // not written back.
                    this.ckCursorLink.Checked = this.oscilloscopeScreen1.CursorLink;
                    break;

                case "ZeroOffset":
                    // Same clamp as the pen widths, so assigning nudOriginOffset.Value cannot
                    // throw.
                    if (this.oscilloscopeScreen1.ZeroOffset < (double)this.nudOriginOffset.Minimum)
                    {
                        // For example, an offset above the box's maximum is written back to the
                        // screen as that maximum, and the screen grid is refreshed before the box
                        // is set.
                        this.oscilloscopeScreen1.ZeroOffset = (double)this.nudOriginOffset.Minimum;
                        this.propertyGridScreen.Refresh();
                    }
                    else if (this.oscilloscopeScreen1.ZeroOffset > (double)this.nudOriginOffset.Maximum)
                    {
                        this.oscilloscopeScreen1.ZeroOffset = (double)this.nudOriginOffset.Maximum;
                        this.propertyGridScreen.Refresh();
                    }
                    this.nudOriginOffset.Value = (decimal)this.oscilloscopeScreen1.ZeroOffset;
                    break;

                case "YScale":
                    // For example, a YScale of 0 is raised to the box's minimum and stored in the
                    // screen, so the screen, the grid and the box all agree.
                    if (this.oscilloscopeScreen1.YScale < (double)this.nudYScale.Minimum)
                    {
                        this.oscilloscopeScreen1.YScale = (double)this.nudYScale.Minimum;
                        this.propertyGridScreen.Refresh();
                    }
                    else if (this.oscilloscopeScreen1.YScale > (double)this.nudYScale.Maximum)
                    {
                        this.oscilloscopeScreen1.YScale = (double)this.nudYScale.Maximum;
                        this.propertyGridScreen.Refresh();
                    }
                    this.nudYScale.Value = (decimal)this.oscilloscopeScreen1.YScale;
                    break;

                // Unlike the other scales, TimeScale is passed to the control unclamped. The
                // control accepts 1 to int.MaxValue.
                case "TimeScale":
                    this.nudTimeScale.Value = (decimal)this.oscilloscopeScreen1.TimeScale;
                    break;

                case "Sampling":
                    // Sampling is shown as its integer text. The total time is recomputed in the
                    // same case, because the screen reports it after a Sampling change.
                    this.labSamplingTime.Text = this.oscilloscopeScreen1.Sampling.ToString();
                    this.tbTotalTime.Text = OscilloscopeScreen.FormatTime(this.oscilloscopeScreen1.GetTotalTime());
                    break;
            }

            this.suppressEvent = false;
        }

        #endregion
        #region 各button和nud等事件,控制項顏色,文字
        #region 自動連續
        /// <summary>
        /// Shared by every auto-repeat button. Releasing the mouse releases capture, which ends the
        /// repeat. It clears the button, the handler and the armed flag, so a later idle pass
        /// cannot fire a stale handler.
        /// </summary>
        private void btnMove_MouseCaptureChanged(object sender, EventArgs e)
        {
           this.btnMove = null;
           this.moveEventHandler = null;
           // Stopping the timer here also covers a release before 200 ms, when the tick has not
           // yet stopped it.
           this.timer1.Stop();
           this.canAutoMove = false;
        }
        #endregion
        /// <summary>
        /// /////////////////////PropertySort
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyGrid_PropertySortChanged(object sender, EventArgs e)
        {
            // The Alphabetical button of the grid is folded back to Categorized. Setting the
            // property raises this event again, and then the condition is false.
            PropertyGrid grid = (PropertyGrid)sender;
            if (grid.PropertySort == PropertySort.CategorizedAlphabetical)
            {
                // Setting Categorized raises PropertySortChanged once more, and that second call
                // leaves the sort as it is.
                grid.PropertySort = PropertySort.Categorized;
            }
        }
        #region 畫面設定
        private void ckShowCursor_CheckedChanged(object sender, EventArgs e)
        {
            // The cursor buttons follow the checkbox even when the change comes from the screen,
            // so this runs before the suppressEvent check.
            this.btnLeftMoveCursorA.Enabled = this.btnRightMoveCursorA.Enabled = this.ckShowCursor.Checked;
            this.btnLeftMoveCursorB.Enabled = this.btnRightMoveCursorB.Enabled = this.ckShowCursor.Checked;
            if (this.suppressEvent) return;
            // Only changes made by the user reach the screen. Changes made by
            // oscilloscopeScreen1_PropertyChanged stop at the line above.
            this.oscilloscopeScreen1.ShowCursor = this.ckShowCursor.Checked;
            this.propertyGridScreen.Refresh();
        }

        private void cbCursorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            // Also runs at construction, when the constructor selects index 0 while suppressEvent
            // is still false.
            this.oscilloscopeScreen1.CursorMode = (OscilloscopeScreen.CursorType)this.cbCursorType.SelectedIndex;
            this.propertyGridScreen.Refresh();
        }

        private void ckCursorLink_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            // CursorLink is passed to the screen as given. This control does not interpret it.
            this.oscilloscopeScreen1.CursorLink = this.ckCursorLink.Checked;
            this.propertyGridScreen.Refresh();
        }

        //====================================================
        private void btnLeftMoveCursorA_Click(object sender, EventArgs e)
        {
            // The sign passed to MoveCursor_a gives the direction, and the size of each step is
            // left to the screen. Holding the button repeats this call.
            this.oscilloscopeScreen1.MoveCursor_a(-1);
        }

        private void btnRightMoveCursorA_Click(object sender, EventArgs e)
        {
            this.oscilloscopeScreen1.MoveCursor_a(1);
        }

        private void btnLeftMoveCursorB_Click(object sender, EventArgs e)
        {
            // Cursor b is moved through its own method, MoveCursor_b, with the same -1 and 1
            // direction convention.
            this.oscilloscopeScreen1.MoveCursor_b(-1);
        }

        private void btnRightMoveCursorB_Click(object sender, EventArgs e)
        {
            this.oscilloscopeScreen1.MoveCursor_b(1);
        }
        //============================================================
        private void btnLeftMoveCursorA_MouseDown(object sender, MouseEventArgs e)
        {
            // Records which button and handler the idle loop should repeat, then starts the delay.
            // The ordinary Click still fires on release, which gives the single step for a short
            // press.
            this.btnMove = btnLeftMoveCursorA;
            this.moveEventHandler = new EventHandler(btnLeftMoveCursorA_Click);
            this.timer1.Start();
        }

        private void btnRightMoveCursorA_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnMove = btnRightMoveCursorA;
            this.moveEventHandler = new EventHandler(btnRightMoveCursorA_Click);
            this.timer1.Start();
        }

        private void btnLeftMoveCursorB_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnMove = btnLeftMoveCursorB;
            this.moveEventHandler = new EventHandler(btnLeftMoveCursorB_Click);
            this.timer1.Start();
        }

        private void btnRightMoveCursorB_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnMove = btnRightMoveCursorB;
            this.moveEventHandler = new EventHandler(btnRightMoveCursorB_Click);
            this.timer1.Start();
        }
        #endregion
        #region nudXXX.ValueChanged事件
        private void nudOriginOffset_ValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            // The decimal is converted to double for the screen.
            // oscilloscopeScreen1_PropertyChanged then clamps it back against this box's range if
            // needed.
            this.oscilloscopeScreen1.ZeroOffset = (double)this.nudOriginOffset.Value;
            this.propertyGridScreen.Refresh();
        }

        private void nudYScale_ValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            this.oscilloscopeScreen1.YScale = (double)this.nudYScale.Value;
            this.propertyGridScreen.Refresh();
        }

        private void nudTimeScale_ValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            // The screen's TimeScale is an int, so the box value is cast before it is assigned.
            this.oscilloscopeScreen1.TimeScale = (int)this.nudTimeScale.Value;
            this.propertyGridScreen.Refresh();
        }

        /// <summary>
        /// One-shot hold delay. The first tick arms auto-repeat and stops the timer. A press
        /// shorter than the 200 ms interval therefore produces only the normal single Click.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Arms the repeat for the button recorded by MouseDown. The timer is stopped at once,
            // so this runs only once per press.
            this.canAutoMove = true;
            this.timer1.Stop();
        }

        /// <summary>
        /// Each handler from here to nudAveLineWidth2 follows one pattern. It returns while
        /// suppressEvent is set, and otherwise copies the control's value into the channel's
        /// SeriesStyle and refreshes that channel's grid.
        /// </summary>
        private void ckShowPeakValue1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            this.channel1.SeriesStyle.IsShowPeakValue = this.ckShowPeakValue1.Checked;
            this.propertyGridChannel1.Refresh(); 
        }

        private void ckShowPeakValue2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            this.channel2.SeriesStyle.IsShowPeakValue = this.ckShowPeakValue2.Checked;
            this.propertyGridChannel2.Refresh();
        }

        private void ccbDataLineColor1_BackColorChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            // Assigning PenColor raises channel1_PropertyChanged. If the choice was transparent,
            // it is replaced there by the default colour, which is then pushed back into this
            // combo.
            this.channel1.SeriesStyle.SeriesLinePenProperty.PenColor = this.ccbDataLineColor1.BackColor;
            this.propertyGridChannel1.Refresh();
        }

        private void ccbDataLineColor2_BackColorChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            this.channel2.SeriesStyle.SeriesLinePenProperty.PenColor = this.ccbDataLineColor2.BackColor;
            this.propertyGridChannel2.Refresh();
        }

        private void nudDataLineWidth1_ValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            // The box's range of 1 to 32 keeps this width inside the clamp used in
            // channel1_PropertyChanged, so that clamp leaves it unchanged.
            channel1.SeriesStyle.SeriesLinePenProperty.PenWidth = (float)this.nudDataLineWidth1.Value;
            this.propertyGridChannel1.Refresh();
        }

        private void nudDataLineWidth2_ValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel2.SeriesStyle.SeriesLinePenProperty.PenWidth = (float)this.nudDataLineWidth2.Value;
            this.propertyGridChannel2.Refresh();
        }

        private void ckShowAveLine1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel1.SeriesStyle.IsDrawAverageLine = this.ckShowAveLine1.Checked;
            this.propertyGridChannel1.Refresh();
        }

        private void ckShowAveLine2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel2.SeriesStyle.IsDrawAverageLine = this.ckShowAveLine2.Checked;
            this.propertyGridChannel2.Refresh();
        }

        private void ckShowAveValue1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel1.SeriesStyle.IsDrawAverageValue = this.ckShowAveValue1.Checked;
            this.propertyGridChannel1.Refresh();
        }

        private void ckShowAveValue2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel2.SeriesStyle.IsDrawAverageValue = this.ckShowAveValue2.Checked;
            this.propertyGridChannel2.Refresh();
        }

        private void ccbAveLineColor1_BackColorChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            // The channel's PropertyChanged echoes this value back into the combo under
            // suppressEvent, and a transparent choice is turned into channel 1's default average
            // colour.
            channel1.SeriesStyle.AverageLinePenProperty.PenColor = this.ccbAveLineColor1.BackColor;
            this.propertyGridChannel1.Refresh();
        }

        private void ccbAveLineColor2_BackColorChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel2.SeriesStyle.AverageLinePenProperty.PenColor = this.ccbAveLineColor2.BackColor;
            this.propertyGridChannel2.Refresh();
        }

        private void nudAveLineWidth1_ValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel1.SeriesStyle.AverageLinePenProperty.PenWidth = (float)this.nudAveLineWidth1.Value;
            this.propertyGridChannel1.Refresh();
        }

        private void nudAveLineWidth2_ValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvent) return;
            channel2.SeriesStyle.AverageLinePenProperty.PenWidth = (float)this.nudAveLineWidth2.Value;
            this.propertyGridChannel2.Refresh();
        }
        #endregion
        #region 取樣
        /// <summary>
        /// Toggles sampling. Starting disables clear, time scroll, open, save and item selection.
        /// Stopping re-enables them.
        /// </summary>
        private void btnStartSampling_Click(object sender, EventArgs e)
        {            
            // The screen's Stop flag alone decides the direction of the toggle. It starts as true,
            // from InitializeComponent.
            if (this.oscilloscopeScreen1.Stop)
            {
                //開始取樣
                this.btnClearScreen.PerformClick();
                btnStartSampling.Image = (Image)this.bmpStop;
                btnStartSampling.Text = strStopSampling;
                btnClearScreen.Enabled = 
                    btnRightMoveTime.Enabled = 
                    btnLeftMoveTime.Enabled = false;
                // The file buttons and item lists are locked while sampling runs, so the data and
                // each channel's description cannot change under a running capture.
                btnOpen.Enabled = btnSave.Enabled = false;
                cbRetrieveItem1.Enabled = cbRetrieveItem2.Enabled = false;
                this.oscilloscopeScreen1.Stop = false;
                // Each channel's description takes the caption chosen in its item list at the
                // moment sampling starts. The lists are disabled until sampling stops again.
                channel1.Description = this.cbRetrieveItem1.Text;
                channel2.Description = this.cbRetrieveItem2.Text;
            }
            else
            {
                //停止取樣
                btnStartSampling.Image = (Image)this.bmpStart;
                btnStartSampling.Text = strStartSampling;
                btnClearScreen.Enabled = 
                    btnRightMoveTime.Enabled = 
                    btnLeftMoveTime.Enabled = true;
                btnOpen.Enabled = btnSave.Enabled = true;
                cbRetrieveItem1.Enabled = cbRetrieveItem2.Enabled = true;
                this.oscilloscopeScreen1.Stop = true;
            }
           
            // Raised after the state has flipped, so subscribers reading StopSampling see the new
            // state.
            if (this.RunButtonClick != null)
            {                
                this.RunButtonClick(this, e);
            }
        }

        private void btnClearScreen_Click(object sender, EventArgs e)
        {
            // Clears the screen only. The total time text follows through the channels'
            // ValueCleared handlers.
            this.oscilloscopeScreen1.ClearScreen();
        }

        private void btnRightMoveTime_Click(object sender, EventArgs e)
        {
            // Scrolls the time axis by one step in the given direction. Holding the button repeats
            // this call through Application_Idle.
            this.oscilloscopeScreen1.ScrollScreen(1);
        }

        private void btnLeftMoveTime_Click(object sender, EventArgs e)
        {
            this.oscilloscopeScreen1.ScrollScreen(-1);
        }

        private void btnRightMoveTime_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnMove = btnRightMoveTime;
           this.moveEventHandler = new EventHandler(btnRightMoveTime_Click);
            this.timer1.Start();
        }

        private void btnLeftMoveTime_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnMove = btnLeftMoveTime;
            this.moveEventHandler = new EventHandler(btnLeftMoveTime_Click);
            this.timer1.Start();
        }
        #endregion
        #region 檔案
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Set before Open and cleared after it, so the per-value handlers stay silent while
            // the file loads.
            this.open = true;
            this.oscilloscopeScreen1.Open();
            this.open = false;
            // Computed once, after the open flag is cleared, because every per-value update was
            // skipped during the load.
            this.tbTotalTime.Text = (OscilloscopeScreen.FormatTime(this.oscilloscopeScreen1.GetTotalTime()));

            // Both grids are refreshed here, because the per-value handlers skipped their
            // refreshes during Open.
            this.propertyGridChannel1.Refresh();
            this.propertyGridChannel2.Refresh();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving is left to the screen. This control changes no state of its own.
            this.oscilloscopeScreen1.Save();
        } 
        #endregion
        #endregion
        #region 擷取項目選單
        /// <summary>
        /// Rebuilds the drop-down from the first ch1DisplaySize entries of ch1Items. The previous
        /// selection is kept when it still exists. A previous index of -1 stays -1, because Count
        /// &gt; -1 always holds.
        /// </summary>
        private void cbRetrieveItem1_DropDown(object sender, EventArgs e)
        {
            // Returns early while no item list or no positive display size is set, leaving the
            // combo's entries as they are, for example the single first item placed by
            // SetRetrieveItem_CH1.
            ComboBox combo = sender as ComboBox;
            if (combo == null
                || this.ch1Items == null || this.ch1DisplaySize <= 0) return;
            // Example: with 10 stored items and a display size of 4, the list shows items 0 to 3.
            object[] items = new object[Math.Min(this.ch1DisplaySize, this.ch1Items.Length)];
            Array.Copy(this.ch1Items, 0, items, 0, items.Length);
            // The index is read before Clear, which drops the selection.
            int index =combo.SelectedIndex;
            combo.Items.Clear();
            combo.Items.AddRange(items);
            // For example, an index of 5 after the list shrinks to 4 items falls back to item 0,
            // and an empty list selects -1.
            if ( combo.Items.Count > index )
                combo.SelectedIndex = index;
            else 
                combo.SelectedIndex = combo.Items.Count > 0 ? 0 : -1;        
        }

        private void cbRetrieveItem2_DropDown(object sender, EventArgs e)
        {
            // Same rebuild as cbRetrieveItem1_DropDown, here from ch2Items limited to
            // ch2DisplaySize.
            ComboBox combo = sender as ComboBox;
            if (combo == null
                || this.ch2Items == null || this.ch2DisplaySize <= 0) return;
            object[] items = new object[Math.Min(this.ch2DisplaySize, this.ch2Items.Length)];
            Array.Copy(this.ch2Items, 0, items, 0, items.Length);
            int index = combo.SelectedIndex;
            combo.Items.Clear();
            combo.Items.AddRange(items);
            if (combo.Items.Count > index)
                combo.SelectedIndex = index;
            else
                combo.SelectedIndex = combo.Items.Count > 0 ? 0 : -1;            
        }

        #endregion

        #region ILanguage 成員

        /// <summary>
        /// Applies a language file in order: the control texts through Language.ControlOnLanguage,
        /// then the two run-button captions, then the screen's own texts, and finally the total
        /// time and all three grids.
        /// </summary>
        public void LanguageChanged(string filePath, string applicationName)
        {
            Language.ControlOnLanguage(filePath, applicationName, this, null);

            System.Text.StringBuilder temp = new System.Text.StringBuilder(256);
            // Captions are read from an INI-style profile section into a 256-character buffer. The
            // buffer is emptied between reads.
            Language.GetPrivateProfileString(applicationName, "strStartSampling", "", temp, temp.Capacity, filePath);
            // The static field is overwritten, so every instance uses the new caption from its
            // next toggle on.
            strStartSampling = temp.ToString(); temp.Remove(0, temp.Length);
            Language.GetPrivateProfileString(applicationName, "strStopSampling", "", temp, temp.Capacity, filePath);
            strStopSampling = temp.ToString(); temp.Remove(0, temp.Length);

            // The new caption is chosen by the current state, so the button keeps matching whether
            // sampling is running or stopped.
            if (oscilloscopeScreen1.Stop)
            {
                this.btnStartSampling.Text = strStartSampling;
            }
            else
            {
                this.btnStartSampling.Text = strStopSampling;
            }

            // After the screen has applied the file, the total time is formatted again and the
            // grids are refreshed so they show the current texts.
            oscilloscopeScreen1.LanguageChanged(filePath, applicationName);
            this.tbTotalTime.Text = OscilloscopeScreen.FormatTime(this.oscilloscopeScreen1.GetTotalTime());

            this.propertyGridScreen.Refresh();
            this.propertyGridChannel1.Refresh();
            this.propertyGridChannel2.Refresh();
        }

        #endregion

        #region 公用方法
        /// <summary>
        /// 設置控制選擇結果
        /// </summary>
        public int SelectRetrieveItem_CH1
        {
            // Returns -1 when nothing is selected.
            get { return this.cbRetrieveItem1.SelectedIndex; }
            set
            {
                // Out-of-range indexes are ignored and the current selection is kept.
                if (value < 0 || value >= this.cbRetrieveItem1.Items.Count) return;
                // The range is checked against the combo's current entries. After
                // SetRetrieveItem_CH1 that is a single item until the drop-down has opened, so
                // only 0 is accepted until then.
                this.cbRetrieveItem1.SelectedIndex = value;
            }
        }

        public int SelectRetrieveItem_CH2
        {
            get { return this.cbRetrieveItem2.SelectedIndex; }
            set
            {
                // Same bounds rule for channel 2, checked against cbRetrieveItem2's current
                // entries.
                if (value < 0 || value >= this.cbRetrieveItem2.Items.Count) return;
                this.cbRetrieveItem2.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 取得項目大小
        /// </summary>
        public int RetrieveItem_CH1_Size
        {
            // Returns the full stored length, not the display size.
            get { if (this.ch1Items == null) return 0; else return this.ch1Items.Length; }
        }

        public int RetrieveItem_CH2_Size
        {
            // Channel 2 counterpart: 0 while no list is set, otherwise the full stored length.
            get { if (this.ch2Items == null) return 0; else return this.ch2Items.Length; }
        }

        /// <summary>
        /// 是否停止取样
        /// </summary>
        public bool StopSampling
        {
            // Setting Stop here changes only the screen. The run button's caption and image and
            // the locked controls are left as they are, unlike PerformRunButtonClick.
            get { return this.oscilloscopeScreen1.Stop; }
            set { this.oscilloscopeScreen1.Stop = value; }
        }

        /// <summary>
        /// 取样时间
        /// </summary>
        public int Sampling
        {
            get { return this.oscilloscopeScreen1.Sampling; }
            // Forwards to the screen. labSamplingTime and the total time follow through
            // oscilloscopeScreen1_PropertyChanged when the screen reports the change.
            set { this.oscilloscopeScreen1.Sampling = value; }
        }

        /// <summary>
        /// 设置取样按钮激活
        /// </summary>
        public bool RunButtonEnable
        {
            get { return this.btnStartSampling.Enabled; }
            // While the button is disabled, PerformRunButtonClick also does nothing, because
            // PerformClick requires the button to be selectable.
            set { this.btnStartSampling.Enabled = value; }
        }

        /// <summary>
        /// 设置擷取项目通道1
        /// </summary>
        public void SetRetrieveItem_CH1(object[] items)
        {
            // A null argument leaves the current items unchanged. The array is copied, so later
            // changes by the caller do not affect the stored list. Until the drop-down opens, the
            // combo shows only the first item.
            if (items == null) return;
            this.ch1Items = new object[items.Length];
            items.CopyTo(this.ch1Items, 0);
            // Clearing Items also drops the current selection, so SelectRetrieveItem_CH1 reads -1
            // afterwards.
            this.cbRetrieveItem1.Items.Clear();
            if ( this.ch1Items.Length !=0 )
                this.cbRetrieveItem1.Items.Add(this.ch1Items[0]);            
        }

        public void SetRetrieveItem_CH2(object[] items)
        {
            if (items == null) return;
            // Channel 2 counterpart: copies the array, clears the combo and shows only the first
            // item until the drop-down opens.
            this.ch2Items = new object[items.Length];
            items.CopyTo(this.ch2Items, 0);
            this.cbRetrieveItem2.Items.Clear();
            if (this.ch2Items.Length != 0)
                this.cbRetrieveItem2.Items.Add(this.ch2Items[0]);
        }
  
        /// <summary>
        /// 设置允许擷取項目的大小通道1
        /// </summary>
        /// <param name="size"></param>
        public void SetRetrieveItem_CH1_DisplaySize(int size)
        {
            // A display size is ignored until a non-empty item list has been set. A size of 0 is
            // stored, but it makes the drop-down skip its rebuild.
            if (size < 0 || this.ch1Items == null || this.ch1Items.Length == 0) return;
            // For example, a size of 12 with 10 stored items is kept as 12. The drop-down applies
            // Math.Min and shows all 10.
            this.ch1DisplaySize = size;
        }

        /// <summary>
        /// 设置允许擷取項目的大小通道2
        /// </summary>
        /// <param name="size"></param>
        public void SetRetrieveItem_CH2_DisplaySize(int size)
        {
            // Same rule as channel 1: the display size is ignored while the channel 2 item list is
            // null or empty.
            if (size < 0 || this.ch2Items == null || this.ch2Items.Length == 0 ) return;
            this.ch2DisplaySize = size;
        }

        /// <summary>
        /// 增加一些擷取項目通道1
        /// </summary>
        /// <param name="items"></param>
        public void AppendRetrieveItem_CH1(object[] items)
        {
            // Adds entries only to the combo. They are not stored in ch1Items, so the next
            // drop-down rebuild drops them.
            this.cbRetrieveItem1.Items.AddRange(items);
        }

        public void AppendRetrieveItem_CH2(object[] items)
        {
            // Like AppendRetrieveItem_CH1, this adds only to the combo, not to ch2Items.
            this.cbRetrieveItem2.Items.AddRange(items);
        }

        /// <summary>
        /// 替换项目列表中已存在的项目通道1
        /// </summary>
        /// <param name="items"></param>
        public void ReplaceRetrieveItem_CH1(IList items)
        {
            // Overwrites existing entries in place and never adds any. Extra input items are
            // ignored, and if fewer are given, the remaining entries are kept.
            int index = 0;
            // For example, with 3 combo entries and 5 items given, entries 0 to 2 are replaced and
            // the loop stops at the fourth item. The replacements are not stored in ch1Items, so a
            // later drop-down rebuild restores the stored items.
            foreach ( object item in items )
            {
                if (index >= this.cbRetrieveItem1.Items.Count)
                {
                    break;
                }
                else
                {
                    this.cbRetrieveItem1.Items[index] = item;
                    ++index;
                }
            }           
            
        }

        public void ReplaceRetrieveItem_CH2(IList items)
        {
            int index = 0;
            // Same in-place replacement for channel 2, bounded by cbRetrieveItem2's current entry
            // count.
            foreach (object item in items)
            {
                if (index >= this.cbRetrieveItem2.Items.Count)
                {
                    break;
                }
                else
                {
                    this.cbRetrieveItem2.Items[index] = item;
                    ++index;
                }
            }          
        }

        /// <summary>
        /// 執行RunButtonClick事件處理
        /// </summary>
        public void PerformRunButtonClick()
        {
            // Goes through the button, so the same toggle, control states and RunButtonClick event
            // follow as for a user click.
            this.btnStartSampling.PerformClick();
        }

        /// <summary>
        /// 新增取样数据给通道1
        /// </summary>
        /// <param name="value"></param>
        public void AddValue_CH1( double value )
        {
            // Passes the sample to channel 1 only. The total time and grid updates come from the
            // channel's events handled above.
            this.channel1.AddValue(value);
        }

        public void AddValue_CH2(double value)
        {
            this.channel2.AddValue(value);
        }

        /// <summary>
        /// 设置Y坐标刻度
        /// </summary>
        /// <param name="value"></param>
        public void SetScaleY(decimal value)
        {
            // Clamped so that setting Value cannot throw. Setting Value raises ValueChanged, which
            // passes the scale to the screen.
            if ( value > this.nudYScale.Maximum )
            {
                // For example, a request above int.MaxValue is lowered to the box's maximum, and a
                // request of 0 is raised to its minimum.
                value = this.nudYScale.Maximum;
            }
            else if ( value < this.nudYScale.Minimum )
{
                value = this.nudYScale.Minimum;
            }
            // If the clamped value equals the current one, ValueChanged does not fire and the
            // screen is not written to.
            this.nudYScale.Value = value;
        }
        
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Detaches from the static Application.Idle event. Otherwise the application would
            // keep a reference to this control after disposal.
            if (disposing)
            {
                bmpStart.Dispose();
                bmpStop.Dispose();
                // Removing a new delegate works, because delegates for the same method and the
                // same target compare as equal.
                Application.Idle -= new EventHandler(Application_Idle);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the screen docked on top, the three-page tab control below it, and
        /// the run, clear, time-scroll, total-time and file controls to its right. Each control's
        /// value, check or colour is assigned before its handler is attached, so these designer
        /// defaults reach neither the channels nor the screen, and the constructor sets the
        /// channels to match them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Oscilloscope));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nudTimeScale = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudYScale = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudOriginOffset = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRightMoveCursorB = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnLeftMoveCursorB = new System.Windows.Forms.Button();
            this.btnRightMoveCursorA = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLeftMoveCursorA = new System.Windows.Forms.Button();
            this.ckCursorLink = new System.Windows.Forms.CheckBox();
            this.cbCursorType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckShowCursor = new System.Windows.Forms.CheckBox();
            this.propertyGridScreen = new System.Windows.Forms.PropertyGrid();
            this.oscilloscopeScreen1 = new OscilloscopeScreen();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbRetrieveItem1 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.nudAveLineWidth1 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.ccbAveLineColor1 = new EUControl.ColorComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ckShowAveValue1 = new System.Windows.Forms.CheckBox();
            this.ckShowAveLine1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudDataLineWidth1 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ccbDataLineColor1 = new EUControl.ColorComboBox();
            this.ckShowPeakValue1 = new System.Windows.Forms.CheckBox();
            this.propertyGridChannel1 = new System.Windows.Forms.PropertyGrid();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cbRetrieveItem2 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nudAveLineWidth2 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.ccbAveLineColor2 = new EUControl.ColorComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ckShowAveValue2 = new System.Windows.Forms.CheckBox();
            this.ckShowAveLine2 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.nudDataLineWidth2 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ccbDataLineColor2 = new EUControl.ColorComboBox();
            this.ckShowPeakValue2 = new System.Windows.Forms.CheckBox();
            this.propertyGridChannel2 = new System.Windows.Forms.PropertyGrid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.labSamplingTime = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnStartSampling = new System.Windows.Forms.Button();
            this.btnClearScreen = new System.Windows.Forms.Button();
            this.btnRightMoveTime = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.btnLeftMoveTime = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.tbTotalTime = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOriginOffset)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAveLineWidth1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLineWidth1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAveLineWidth2)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLineWidth2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(3, 327);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(477, 350);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(0, 64, 80);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.propertyGridScreen);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(469, 324);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "ScreenSetup";
            this.tabPage1.Text = "畫面設定";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.nudTimeScale);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nudYScale);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.nudOriginOffset);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(243, 205);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 109);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(184, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "ms";
            // 
            // nudTimeScale
            // 
            this.nudTimeScale.Location = new System.Drawing.Point(91, 73);
            this.nudTimeScale.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudTimeScale.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTimeScale.Name = "nudTimeScale";
            this.nudTimeScale.Size = new System.Drawing.Size(84, 22);
            this.nudTimeScale.TabIndex = 5;
            this.nudTimeScale.Value = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudTimeScale.ValueChanged += new System.EventHandler(this.nudTimeScale_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(7, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 12);
            this.label6.TabIndex = 4;
            this.label6.Tag = "ScaleTime";
            this.label6.Text = "時間刻度:";
            // 
            // nudYScale
            // 
            this.nudYScale.DecimalPlaces = 4;
            this.nudYScale.Location = new System.Drawing.Point(93, 45);
            this.nudYScale.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudYScale.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            this.nudYScale.Name = "nudYScale";
            this.nudYScale.Size = new System.Drawing.Size(109, 22);
            this.nudYScale.TabIndex = 3;
            this.nudYScale.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudYScale.ValueChanged += new System.EventHandler(this.nudYScale_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(7, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 12);
            this.label5.TabIndex = 2;
            this.label5.Tag = "ScaleY";
            this.label5.Text = "Y軸刻度:";
            // 
            // nudOriginOffset
            // 
            this.nudOriginOffset.DecimalPlaces = 2;
            this.nudOriginOffset.Location = new System.Drawing.Point(93, 17);
            this.nudOriginOffset.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudOriginOffset.Minimum = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
            this.nudOriginOffset.Name = "nudOriginOffset";
            this.nudOriginOffset.Size = new System.Drawing.Size(109, 22);
            this.nudOriginOffset.TabIndex = 1;
            this.nudOriginOffset.ValueChanged += new System.EventHandler(this.nudOriginOffset_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(7, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 12);
            this.label4.TabIndex = 0;
            this.label4.Tag = "OriginOffset";
            this.label4.Text = "原點偏移量:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRightMoveCursorB);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnLeftMoveCursorB);
            this.groupBox2.Controls.Add(this.btnRightMoveCursorA);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnLeftMoveCursorA);
            this.groupBox2.Controls.Add(this.ckCursorLink);
            this.groupBox2.Controls.Add(this.cbCursorType);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.ckShowCursor);
            this.groupBox2.Location = new System.Drawing.Point(243, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 182);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnRightMoveCursorB
            // 
            this.btnRightMoveCursorB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRightMoveCursorB.BackgroundImage")));
            this.btnRightMoveCursorB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRightMoveCursorB.Enabled = false;
            this.btnRightMoveCursorB.Location = new System.Drawing.Point(128, 142);
            this.btnRightMoveCursorB.Name = "btnRightMoveCursorB";
            this.btnRightMoveCursorB.Size = new System.Drawing.Size(24, 20);
            this.btnRightMoveCursorB.TabIndex = 9;
            this.btnRightMoveCursorB.UseVisualStyleBackColor = true;
            this.btnRightMoveCursorB.MouseCaptureChanged += new System.EventHandler(this.btnMove_MouseCaptureChanged);
            this.btnRightMoveCursorB.Click += new System.EventHandler(this.btnRightMoveCursorB_Click);
            this.btnRightMoveCursorB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightMoveCursorB_MouseDown);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(40, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 12);
            this.label3.TabIndex = 8;
            this.label3.Tag = "CursorB";
            this.label3.Text = "b 游標";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLeftMoveCursorB
            // 
            this.btnLeftMoveCursorB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLeftMoveCursorB.BackgroundImage")));
            this.btnLeftMoveCursorB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeftMoveCursorB.Enabled = false;
            this.btnLeftMoveCursorB.Location = new System.Drawing.Point(8, 142);
            this.btnLeftMoveCursorB.Name = "btnLeftMoveCursorB";
            this.btnLeftMoveCursorB.Size = new System.Drawing.Size(24, 20);
            this.btnLeftMoveCursorB.TabIndex = 7;
            this.btnLeftMoveCursorB.UseVisualStyleBackColor = true;
            this.btnLeftMoveCursorB.MouseCaptureChanged += new System.EventHandler(this.btnMove_MouseCaptureChanged);
            this.btnLeftMoveCursorB.Click += new System.EventHandler(this.btnLeftMoveCursorB_Click);
            this.btnLeftMoveCursorB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftMoveCursorB_MouseDown);
            // 
            // btnRightMoveCursorA
            // 
            this.btnRightMoveCursorA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRightMoveCursorA.BackgroundImage")));
            this.btnRightMoveCursorA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRightMoveCursorA.Enabled = false;
            this.btnRightMoveCursorA.Location = new System.Drawing.Point(128, 116);
            this.btnRightMoveCursorA.Name = "btnRightMoveCursorA";
            this.btnRightMoveCursorA.Size = new System.Drawing.Size(24, 20);
            this.btnRightMoveCursorA.TabIndex = 6;
            this.btnRightMoveCursorA.UseVisualStyleBackColor = true;
            this.btnRightMoveCursorA.MouseCaptureChanged += new System.EventHandler(this.btnMove_MouseCaptureChanged);
            this.btnRightMoveCursorA.Click += new System.EventHandler(this.btnRightMoveCursorA_Click);
            this.btnRightMoveCursorA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightMoveCursorA_MouseDown);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(40, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.TabIndex = 5;
            this.label2.Tag = "CursorA";
            this.label2.Text = "a 游標";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLeftMoveCursorA
            // 
            this.btnLeftMoveCursorA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLeftMoveCursorA.BackgroundImage")));
            this.btnLeftMoveCursorA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeftMoveCursorA.Enabled = false;
            this.btnLeftMoveCursorA.Location = new System.Drawing.Point(8, 116);
            this.btnLeftMoveCursorA.Name = "btnLeftMoveCursorA";
            this.btnLeftMoveCursorA.Size = new System.Drawing.Size(24, 20);
            this.btnLeftMoveCursorA.TabIndex = 4;
            this.btnLeftMoveCursorA.UseVisualStyleBackColor = true;
            this.btnLeftMoveCursorA.MouseCaptureChanged += new System.EventHandler(this.btnMove_MouseCaptureChanged);
            this.btnLeftMoveCursorA.Click += new System.EventHandler(this.btnLeftMoveCursorA_Click);
            this.btnLeftMoveCursorA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftMoveCursorA_MouseDown);
            // 
            // ckCursorLink
            // 
            this.ckCursorLink.AutoSize = true;
            this.ckCursorLink.ForeColor = System.Drawing.Color.White;
            this.ckCursorLink.Location = new System.Drawing.Point(8, 87);
            this.ckCursorLink.Name = "ckCursorLink";
            this.ckCursorLink.Size = new System.Drawing.Size(72, 16);
            this.ckCursorLink.TabIndex = 3;
            this.ckCursorLink.Tag = "CursorLink";
            this.ckCursorLink.Text = "游標連結";
            this.ckCursorLink.UseVisualStyleBackColor = true;
            this.ckCursorLink.CheckedChanged += new System.EventHandler(this.ckCursorLink_CheckedChanged);
            // 
            // cbCursorType
            // 
            this.cbCursorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCursorType.FormattingEnabled = true;
            this.cbCursorType.Items.AddRange(new object[] {
            "Horizontal",
            "Vertical"});
            this.cbCursorType.Location = new System.Drawing.Point(100, 47);
            this.cbCursorType.Name = "cbCursorType";
            this.cbCursorType.Size = new System.Drawing.Size(102, 20);
            this.cbCursorType.TabIndex = 2;
            this.cbCursorType.SelectedIndexChanged += new System.EventHandler(this.cbCursorType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(25, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 1;
            this.label1.Tag = "CursorType";
            this.label1.Text = "游標類型:";
            // 
            // ckShowCursor
            // 
            this.ckShowCursor.AutoSize = true;
            this.ckShowCursor.ForeColor = System.Drawing.Color.White;
            this.ckShowCursor.Location = new System.Drawing.Point(8, 21);
            this.ckShowCursor.Name = "ckShowCursor";
            this.ckShowCursor.Size = new System.Drawing.Size(72, 16);
            this.ckShowCursor.TabIndex = 0;
            this.ckShowCursor.Tag = "ShowCursor";
            this.ckShowCursor.Text = "顯示游標";
            this.ckShowCursor.UseVisualStyleBackColor = true;
            this.ckShowCursor.CheckedChanged += new System.EventHandler(this.ckShowCursor_CheckedChanged);
            // 
            // propertyGridScreen
            // 
            this.propertyGridScreen.Location = new System.Drawing.Point(14, 8);
            this.propertyGridScreen.Name = "propertyGridScreen";
            this.propertyGridScreen.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGridScreen.SelectedObject = this.oscilloscopeScreen1;
            this.propertyGridScreen.Size = new System.Drawing.Size(216, 306);
            this.propertyGridScreen.TabIndex = 0;
            this.propertyGridScreen.PropertySortChanged += new System.EventHandler(this.propertyGrid_PropertySortChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.LightGray;
            this.tabPage2.Controls.Add(this.cbRetrieveItem1);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.propertyGridChannel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(469, 324);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "Channel1";
            this.tabPage2.Text = "通道1";
            // 
            // cbRetrieveItem1
            // 
            this.cbRetrieveItem1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetrieveItem1.IntegralHeight = false;
            this.cbRetrieveItem1.MaxDropDownItems = 20;
            this.cbRetrieveItem1.FormattingEnabled = true;
            this.cbRetrieveItem1.Location = new System.Drawing.Point(250, 25);
            this.cbRetrieveItem1.Name = "cbRetrieveItem1";
            this.cbRetrieveItem1.Size = new System.Drawing.Size(210, 20);
            this.cbRetrieveItem1.TabIndex = 4;
            this.cbRetrieveItem1.Font = new System.Drawing.Font("新細明體", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbRetrieveItem1.DropDown += new System.EventHandler(this.cbRetrieveItem1_DropDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(248, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 3;
            this.label20.Tag = "RetrieveItem";
            this.label20.Text = "擷取項目：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.nudAveLineWidth1);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.ccbAveLineColor1);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.ckShowAveValue1);
            this.groupBox4.Controls.Add(this.ckShowAveLine1);
            this.groupBox4.Location = new System.Drawing.Point(250, 179);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 135);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "AveLine";
            this.groupBox4.Text = "平均線";
            // 
            // nudAveLineWidth1
            // 
            this.nudAveLineWidth1.Location = new System.Drawing.Point(100, 102);
            this.nudAveLineWidth1.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudAveLineWidth1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAveLineWidth1.Name = "nudAveLineWidth1";
            this.nudAveLineWidth1.Size = new System.Drawing.Size(85, 22);
            this.nudAveLineWidth1.TabIndex = 5;
            this.nudAveLineWidth1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAveLineWidth1.ValueChanged += new System.EventHandler(this.nudAveLineWidth1_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 12);
            this.label11.TabIndex = 4;
            this.label11.Tag = "LineWidth";
            this.label11.Text = "線條寬度:";
            // 
            // ccbAveLineColor1
            // 
            this.ccbAveLineColor1.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.ccbAveLineColor1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbAveLineColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbAveLineColor1.FormattingEnabled = true;
            this.ccbAveLineColor1.Location = new System.Drawing.Point(100, 73);
            this.ccbAveLineColor1.Name = "ccbAveLineColor1";
            this.ccbAveLineColor1.Size = new System.Drawing.Size(85, 23);
            this.ccbAveLineColor1.TabIndex = 3;
            this.ccbAveLineColor1.BackColorChanged += new System.EventHandler(this.ccbAveLineColor1_BackColorChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 12);
            this.label10.TabIndex = 2;
            this.label10.Tag = "LineColor";
            this.label10.Text = "線條顏色:";
            // 
            // ckShowAveValue1
            // 
            this.ckShowAveValue1.AutoSize = true;
            this.ckShowAveValue1.Checked = true;
            this.ckShowAveValue1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckShowAveValue1.Location = new System.Drawing.Point(17, 43);
            this.ckShowAveValue1.Name = "ckShowAveValue1";
            this.ckShowAveValue1.Size = new System.Drawing.Size(84, 16);
            this.ckShowAveValue1.TabIndex = 1;
            this.ckShowAveValue1.Tag = "ShowAveValue";
            this.ckShowAveValue1.Text = "顯示平均值";
            this.ckShowAveValue1.UseVisualStyleBackColor = true;
            this.ckShowAveValue1.CheckedChanged += new System.EventHandler(this.ckShowAveValue1_CheckedChanged);
            // 
            // ckShowAveLine1
            // 
            this.ckShowAveLine1.AutoSize = true;
            this.ckShowAveLine1.Checked = true;
            this.ckShowAveLine1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckShowAveLine1.Location = new System.Drawing.Point(17, 21);
            this.ckShowAveLine1.Name = "ckShowAveLine1";
            this.ckShowAveLine1.Size = new System.Drawing.Size(84, 16);
            this.ckShowAveLine1.TabIndex = 0;
            this.ckShowAveLine1.Tag = "ShowAveLine";
            this.ckShowAveLine1.Text = "顯示平均線";
            this.ckShowAveLine1.UseVisualStyleBackColor = true;
            this.ckShowAveLine1.CheckedChanged += new System.EventHandler(this.ckShowAveLine1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nudDataLineWidth1);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.ccbDataLineColor1);
            this.groupBox3.Controls.Add(this.ckShowPeakValue1);
            this.groupBox3.Location = new System.Drawing.Point(250, 61);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 110);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "DataLine";
            this.groupBox3.Text = "資料線";
            // 
            // nudDataLineWidth1
            // 
            this.nudDataLineWidth1.Location = new System.Drawing.Point(100, 80);
            this.nudDataLineWidth1.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudDataLineWidth1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDataLineWidth1.Name = "nudDataLineWidth1";
            this.nudDataLineWidth1.Size = new System.Drawing.Size(85, 22);
            this.nudDataLineWidth1.TabIndex = 4;
            this.nudDataLineWidth1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudDataLineWidth1.ValueChanged += new System.EventHandler(this.nudDataLineWidth1_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 12);
            this.label9.TabIndex = 3;
            this.label9.Tag = "LineWidth";
            this.label9.Text = "線條寬度:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 12);
            this.label8.TabIndex = 1;
            this.label8.Tag = "LineColor";
            this.label8.Text = "線條顏色:";
            // 
            // ccbDataLineColor1
            // 
            this.ccbDataLineColor1.BackColor = System.Drawing.Color.FromArgb(248, 219, 54);
            this.ccbDataLineColor1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbDataLineColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbDataLineColor1.FormattingEnabled = true;
            this.ccbDataLineColor1.Location = new System.Drawing.Point(100, 52);
            this.ccbDataLineColor1.Name = "ccbDataLineColor1";
            this.ccbDataLineColor1.Size = new System.Drawing.Size(85, 23);
            this.ccbDataLineColor1.TabIndex = 2;
            this.ccbDataLineColor1.BackColorChanged += new System.EventHandler(this.ccbDataLineColor1_BackColorChanged);
            // 
            // ckShowPeakValue1
            // 
            this.ckShowPeakValue1.AutoSize = true;
            this.ckShowPeakValue1.Checked = true;
            this.ckShowPeakValue1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckShowPeakValue1.Location = new System.Drawing.Point(16, 22);
            this.ckShowPeakValue1.Name = "ckShowPeakValue1";
            this.ckShowPeakValue1.Size = new System.Drawing.Size(72, 16);
            this.ckShowPeakValue1.TabIndex = 0;
            this.ckShowPeakValue1.Tag = "ShowPeak";
            this.ckShowPeakValue1.Text = "顯示峰值";
            this.ckShowPeakValue1.UseVisualStyleBackColor = true;
            this.ckShowPeakValue1.CheckedChanged += new System.EventHandler(this.ckShowPeakValue1_CheckedChanged);
            // 
            // propertyGridChannel1
            // 
            this.propertyGridChannel1.Location = new System.Drawing.Point(14, 8);
            this.propertyGridChannel1.Name = "propertyGridChannel1";
            this.propertyGridChannel1.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGridChannel1.Size = new System.Drawing.Size(216, 306);
            this.propertyGridChannel1.TabIndex = 0;
            this.propertyGridChannel1.PropertySortChanged += new System.EventHandler(this.propertyGrid_PropertySortChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabPage3.Controls.Add(this.cbRetrieveItem2);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.propertyGridChannel2);
            this.tabPage3.ForeColor = System.Drawing.Color.White;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(469, 324);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "Channel2";
            this.tabPage3.Text = "通道2";
            // 
            // cbRetrieveItem2
            // 
            this.cbRetrieveItem2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetrieveItem2.FormattingEnabled = true;
            this.cbRetrieveItem2.IntegralHeight = false;
            this.cbRetrieveItem2.MaxDropDownItems = 20;
            this.cbRetrieveItem2.Location = new System.Drawing.Point(250, 26);
            this.cbRetrieveItem2.Name = "cbRetrieveItem2";
            this.cbRetrieveItem2.Size = new System.Drawing.Size(210, 20);
            this.cbRetrieveItem2.TabIndex = 6;
            this.cbRetrieveItem2.Font = new System.Drawing.Font("新細明體", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbRetrieveItem2.DropDown += new System.EventHandler(this.cbRetrieveItem2_DropDown);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(248, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 5;
            this.label21.Tag = "RetrieveItem";
            this.label21.Text = "擷取項目：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nudAveLineWidth2);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.ccbAveLineColor2);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.ckShowAveValue2);
            this.groupBox5.Controls.Add(this.ckShowAveLine2);
            this.groupBox5.Location = new System.Drawing.Point(250, 179);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(200, 135);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "AveLine";
            this.groupBox5.Text = "平均線";
            // 
            // nudAveLineWidth2
            // 
            this.nudAveLineWidth2.Location = new System.Drawing.Point(100, 102);
            this.nudAveLineWidth2.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudAveLineWidth2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAveLineWidth2.Name = "nudAveLineWidth2";
            this.nudAveLineWidth2.Size = new System.Drawing.Size(85, 22);
            this.nudAveLineWidth2.TabIndex = 5;
            this.nudAveLineWidth2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAveLineWidth2.ValueChanged += new System.EventHandler(this.nudAveLineWidth2_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(15, 104);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 12);
            this.label12.TabIndex = 4;
            this.label12.Tag = "LineWidth";
            this.label12.Text = "線條寬度:";
            // 
            // ccbAveLineColor2
            // 
            this.ccbAveLineColor2.BackColor = System.Drawing.Color.FromArgb(224, 173, 254);
            this.ccbAveLineColor2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbAveLineColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbAveLineColor2.FormattingEnabled = true;
            this.ccbAveLineColor2.Location = new System.Drawing.Point(100, 73);
            this.ccbAveLineColor2.Name = "ccbAveLineColor2";
            this.ccbAveLineColor2.Size = new System.Drawing.Size(85, 23);
            this.ccbAveLineColor2.TabIndex = 3;
            this.ccbAveLineColor2.BackColorChanged += new System.EventHandler(this.ccbAveLineColor2_BackColorChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(15, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 12);
            this.label13.TabIndex = 2;
            this.label13.Tag = "LineColor";
            this.label13.Text = "線條顏色:";
            // 
            // ckShowAveValue2
            // 
            this.ckShowAveValue2.AutoSize = true;
            this.ckShowAveValue2.Checked = true;
            this.ckShowAveValue2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckShowAveValue2.ForeColor = System.Drawing.Color.White;
            this.ckShowAveValue2.Location = new System.Drawing.Point(17, 43);
            this.ckShowAveValue2.Name = "ckShowAveValue2";
            this.ckShowAveValue2.Size = new System.Drawing.Size(84, 16);
            this.ckShowAveValue2.TabIndex = 1;
            this.ckShowAveValue2.Tag = "ShowAveValue";
            this.ckShowAveValue2.Text = "顯示平均值";
            this.ckShowAveValue2.UseVisualStyleBackColor = true;
            this.ckShowAveValue2.CheckedChanged += new System.EventHandler(this.ckShowAveValue2_CheckedChanged);
            // 
            // ckShowAveLine2
            // 
            this.ckShowAveLine2.AutoSize = true;
            this.ckShowAveLine2.Checked = true;
            this.ckShowAveLine2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckShowAveLine2.ForeColor = System.Drawing.Color.White;
            this.ckShowAveLine2.Location = new System.Drawing.Point(17, 21);
            this.ckShowAveLine2.Name = "ckShowAveLine2";
            this.ckShowAveLine2.Size = new System.Drawing.Size(84, 16);
            this.ckShowAveLine2.TabIndex = 0;
            this.ckShowAveLine2.Tag = "ShowAveLine";
            this.ckShowAveLine2.Text = "顯示平均線";
            this.ckShowAveLine2.UseVisualStyleBackColor = true;
            this.ckShowAveLine2.CheckedChanged += new System.EventHandler(this.ckShowAveLine2_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.nudDataLineWidth2);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.ccbDataLineColor2);
            this.groupBox6.Controls.Add(this.ckShowPeakValue2);
            this.groupBox6.Location = new System.Drawing.Point(250, 61);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(200, 110);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Tag = "DataLine";
            this.groupBox6.Text = "資料線";
            // 
            // nudDataLineWidth2
            // 
            this.nudDataLineWidth2.Location = new System.Drawing.Point(100, 81);
            this.nudDataLineWidth2.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudDataLineWidth2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDataLineWidth2.Name = "nudDataLineWidth2";
            this.nudDataLineWidth2.Size = new System.Drawing.Size(85, 22);
            this.nudDataLineWidth2.TabIndex = 4;
            this.nudDataLineWidth2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudDataLineWidth2.ValueChanged += new System.EventHandler(this.nudDataLineWidth2_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(15, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 12);
            this.label14.TabIndex = 3;
            this.label14.Tag = "LineWidth";
            this.label14.Text = "線條寬度:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(15, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 12);
            this.label15.TabIndex = 1;
            this.label15.Tag = "LineColor";
            this.label15.Text = "線條顏色:";
            // 
            // ccbDataLineColor2
            // 
            this.ccbDataLineColor2.BackColor = System.Drawing.Color.FromArgb(92, 1, 122);
            this.ccbDataLineColor2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbDataLineColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbDataLineColor2.FormattingEnabled = true;
            this.ccbDataLineColor2.Location = new System.Drawing.Point(100, 52);
            this.ccbDataLineColor2.Name = "ccbDataLineColor2";
            this.ccbDataLineColor2.Size = new System.Drawing.Size(85, 23);
            this.ccbDataLineColor2.TabIndex = 2;
            this.ccbDataLineColor2.BackColorChanged += new System.EventHandler(this.ccbDataLineColor2_BackColorChanged);
            // 
            // ckShowPeakValue2
            // 
            this.ckShowPeakValue2.AutoSize = true;
            this.ckShowPeakValue2.Checked = true;
            this.ckShowPeakValue2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckShowPeakValue2.ForeColor = System.Drawing.Color.White;
            this.ckShowPeakValue2.Location = new System.Drawing.Point(16, 22);
            this.ckShowPeakValue2.Name = "ckShowPeakValue2";
            this.ckShowPeakValue2.Size = new System.Drawing.Size(72, 16);
            this.ckShowPeakValue2.TabIndex = 0;
            this.ckShowPeakValue2.Tag = "ShowPeak";
            this.ckShowPeakValue2.Text = "顯示峰值";
            this.ckShowPeakValue2.UseVisualStyleBackColor = true;
            this.ckShowPeakValue2.CheckedChanged += new System.EventHandler(this.ckShowPeakValue2_CheckedChanged);
            // 
            // propertyGridChannel2
            // 
            this.propertyGridChannel2.Location = new System.Drawing.Point(18, 8);
            this.propertyGridChannel2.Name = "propertyGridChannel2";
            this.propertyGridChannel2.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGridChannel2.Size = new System.Drawing.Size(216, 306);
            this.propertyGridChannel2.TabIndex = 0;
            this.propertyGridChannel2.PropertySortChanged += new System.EventHandler(this.propertyGrid_PropertySortChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(486, 348);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 12);
            this.label16.TabIndex = 0;
            this.label16.Tag = "Sampling";
            this.label16.Text = "取樣時間:";
            // 
            // labSamplingTime
            // 
            this.labSamplingTime.BackColor = System.Drawing.Color.Gainsboro;
            this.labSamplingTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSamplingTime.ForeColor = System.Drawing.Color.Black;
            this.labSamplingTime.Location = new System.Drawing.Point(573, 344);
            this.labSamplingTime.Name = "labSamplingTime";
            this.labSamplingTime.Size = new System.Drawing.Size(72, 21);
            this.labSamplingTime.TabIndex = 1;
            this.labSamplingTime.Text = "100";
            this.labSamplingTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(651, 348);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(18, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "ms";
            // 
            // btnStartSampling
            // 
            this.btnStartSampling.BackColor = System.Drawing.Color.Silver;
            this.btnStartSampling.Location = new System.Drawing.Point(488, 394);
            this.btnStartSampling.Name = "btnStartSampling";
            this.btnStartSampling.Size = new System.Drawing.Size(138, 23);
            this.btnStartSampling.TabIndex = 3;
            this.btnStartSampling.Text = "啟動取樣";
            this.btnStartSampling.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartSampling.UseVisualStyleBackColor = false;
            this.btnStartSampling.Click += new System.EventHandler(this.btnStartSampling_Click);
            // 
            // btnClearScreen
            // 
            this.btnClearScreen.BackColor = System.Drawing.Color.Silver;
            this.btnClearScreen.Image = ((System.Drawing.Image)(resources.GetObject("btnClearScreen.Image")));
            this.btnClearScreen.Location = new System.Drawing.Point(488, 436);
            this.btnClearScreen.Name = "btnClearScreen";
            this.btnClearScreen.Size = new System.Drawing.Size(138, 23);
            this.btnClearScreen.TabIndex = 4;
            this.btnClearScreen.Tag = "ClearScreen";
            this.btnClearScreen.Text = "清除畫面";
            this.btnClearScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearScreen.UseVisualStyleBackColor = false;
            this.btnClearScreen.Click += new System.EventHandler(this.btnClearScreen_Click);
            // 
            // btnRightMoveTime
            // 
            this.btnRightMoveTime.Image = ((System.Drawing.Image)(resources.GetObject("btnRightMoveTime.Image")));
            this.btnRightMoveTime.Location = new System.Drawing.Point(610, 482);
            this.btnRightMoveTime.Name = "btnRightMoveTime";
            this.btnRightMoveTime.Size = new System.Drawing.Size(16, 16);
            this.btnRightMoveTime.TabIndex = 7;
            this.btnRightMoveTime.UseVisualStyleBackColor = true;
            this.btnRightMoveTime.MouseCaptureChanged += new System.EventHandler(this.btnMove_MouseCaptureChanged);
            this.btnRightMoveTime.Click += new System.EventHandler(this.btnRightMoveTime_Click);
            this.btnRightMoveTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightMoveTime_MouseDown);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(0, 64, 80);
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(522, 486);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 12);
            this.label19.TabIndex = 6;
            this.label19.Tag = "TimeBar";
            this.label19.Text = "時間軸";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLeftMoveTime
            // 
            this.btnLeftMoveTime.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftMoveTime.Image")));
            this.btnLeftMoveTime.Location = new System.Drawing.Point(490, 482);
            this.btnLeftMoveTime.Name = "btnLeftMoveTime";
            this.btnLeftMoveTime.Size = new System.Drawing.Size(16, 16);
            this.btnLeftMoveTime.TabIndex = 5;
            this.btnLeftMoveTime.UseVisualStyleBackColor = true;
            this.btnLeftMoveTime.MouseCaptureChanged += new System.EventHandler(this.btnMove_MouseCaptureChanged);
            this.btnLeftMoveTime.Click += new System.EventHandler(this.btnLeftMoveTime_Click);
            this.btnLeftMoveTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftMoveTime_MouseDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(486, 550);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 12);
            this.label17.TabIndex = 8;
            this.label17.Tag = "TotalTime";
            this.label17.Text = "總時間:";
            // 
            // tbTotalTime
            // 
            this.tbTotalTime.Location = new System.Drawing.Point(486, 565);
            this.tbTotalTime.Name = "tbTotalTime";
            this.tbTotalTime.ReadOnly = true;
            this.tbTotalTime.Size = new System.Drawing.Size(181, 22);
            this.tbTotalTime.TabIndex = 9;
            this.tbTotalTime.Text = "0.0 秒";
            // 
            // btnOpen
            // 
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Location = new System.Drawing.Point(486, 631);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(72, 31);
            this.btnOpen.TabIndex = 10;
            this.btnOpen.Tag = "OpenFile";
            this.btnOpen.Text = "讀檔(&O)";
            this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(569, 631);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 31);
            this.btnSave.TabIndex = 11;
            this.btnSave.Tag = "SaveFile";
            this.btnSave.Text = "存檔(&S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // oscilloscopeScreen1
            // 
            this.oscilloscopeScreen1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oscilloscopeScreen1.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.oscilloscopeScreen1.Location = new System.Drawing.Point(0, 0);
            this.oscilloscopeScreen1.Name = "oscilloscopeScreen1";
            this.oscilloscopeScreen1.Sampling = 100;
            this.oscilloscopeScreen1.Size = new System.Drawing.Size(671, 321);
            this.oscilloscopeScreen1.Stop = true;
            this.oscilloscopeScreen1.TabIndex = 0;
            this.oscilloscopeScreen1.Text = "oscilloscopeScreen1";
            // 
            // Oscilloscope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Teal;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.tbTotalTime);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btnRightMoveTime);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnLeftMoveTime);
            this.Controls.Add(this.btnClearScreen);
            this.Controls.Add(this.btnStartSampling);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.labSamplingTime);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.oscilloscopeScreen1);
            this.Name = "Oscilloscope";
            this.Size = new System.Drawing.Size(671, 680);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOriginOffset)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAveLineWidth1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLineWidth1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAveLineWidth2)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLineWidth2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
