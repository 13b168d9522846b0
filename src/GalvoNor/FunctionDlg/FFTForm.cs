/*
 * Captures 1024-sample blocks of motor current and/or speed from the drive, plots each block
 * against time or as an FFT magnitude spectrum, and in repeat mode stores every block in a
 * temporary binary file so the scroll bar can page back through earlier captures. btnStart_Click
 * picks the channels, allocates the sample buffers and starts one asynchronous RetrieveData step.
 * timer1_Tick polls that step, starts the next one until bRetrieveFinished is set, and then calls
 * BuildChart to refresh the Figure. The state machine fields, sample buffers and asyncResult are
 * shared between the thread-pool step and the UI thread, and Initial resets them after every stop.
 * LanguageChanged reloads captions, tooltips and combo items from a profile file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CustomPopManager;
using EUClass;
using EUControl;
using SDAPlotForm;
using Component = SDAPlotForm.Component;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// A plot window that owns one Figure and up to four Charts. The public methods near the end
    /// only enable or disable the start and stop buttons.
    /// </summary>
    public class FFTForm : PlotForm, IFunctionForm
    {
        /// <summary>
        /// Samples per channel per capture, and also the FFT length. Four1's bit-reversal and
        /// butterflies assume a power of two. The temporary-file record size is N or 2·N Int32
        /// values.
        /// </summary>
        private const int N = 1024;
        /// <summary>
        /// Milliseconds between current samples. The current time axis runs from 0 to 1023 × 0.1 =
        /// 102.3 ms.
        /// </summary>
        private const Double CurrentSampling = 0.1;
        /// <summary>
        /// Milliseconds between speed samples. The speed time axis runs from 0 to 1023 × 0.4 =
        /// 409.2 ms.
        /// </summary>
        private const Double SpeedSampling = 0.4;
        /// <summary>
        /// Number of fractional bits, so a raw count is multiplied by 2^-13 = 1/8192.
        /// </summary>
        private const Int32 CurrentQFormat = 13;
        private const Int32 SpeedQFormat = 13;
        /// <summary>
        /// Column of DSPDefine.ChannelUserScales for current. The row comes from indexDriverType,
        /// read in state 0 of RetrieveData.
        /// </summary>
        private const Int32 CurrentFormatIndex = 12;
        /// <summary>
        /// Column of DSPDefine.ChannelUserScales for speed, used the same way as
        /// CurrentFormatIndex.
        /// </summary>
        private const Int32 SpeedFormatIndex = 7;
        /// <summary>
        /// True while a capture is running. It makes btnStart_Click a no-op, and
        /// ContinuingCommunicationFlagIsSet reads it to decide whether to disable the buttons.
        /// </summary>
        private Boolean bBtnStartPush = false;
        /// <summary>
        /// True while idle, which makes btnStop_Click a no-op. It is always the opposite of
        /// bBtnStartPush.
        /// </summary>
        private Boolean bBtnStopPush = true;
        /// <summary>
        /// Button images loaded in the constructor and released in Dispose. The "Push" images mark
        /// the button that is currently active.
        /// </summary>
        private Bitmap bmpStartPush;
        private Bitmap bmpStartPop;
        private Bitmap bmpStopPush;
        private Bitmap bmpStopPop;
        /// <summary>
        /// Hosts panel1 as a pop-out control panel docked to the right of the plot.
        /// </summary>
        private PopManager popManager;
        /// <summary>
        /// Sample buffer for current. Null means the channel is not captured. RetrieveData fills it
        /// on the thread-pool thread, and the UI thread reads it only after EndInvoke.
        /// </summary>
        private Int32[] data_current;
        private Int32[] data_speed;
        /// <summary>
        /// Created on the first completed capture and set back to null by each Start, so the next
        /// capture builds a fresh Figure.
        /// </summary>
        private Figure figure;
        /// <summary>
        /// These four charts are rebuilt by every BuildChart call. The radio-button handlers swap
        /// them in and out of figure.Charts.
        /// </summary>
        private Chart timeChart_current;
        private Chart frequencyChart_current;
        private Chart timeChart_speed;
        private Chart frequencyChart_speed;
        /// <summary>
        /// Line colours captured at Start, so changing the colour combos mid-capture has no effect.
        /// </summary>
        private Color lineColor_current;
        private Color lineColor_speed;
        /// <summary>
        /// dB flags captured at Start from whichever channel tab selected current or speed.
        /// </summary>
        private Boolean bDBunit_current;
        private Boolean bDBunit_speed;
        /// <summary>
        /// One FileStream shared by binaryWriter and binaryReader, so both use the same file
        /// position. Writes happen only during repeat capture while the scroll bar is disabled, and
        /// reads happen only from the scroll handler.
        /// </summary>
        private FileStream stream;
        private BinaryWriter binaryWriter;
        private BinaryReader binaryReader;
        /// <summary>
        /// Path of the history file. An empty string means history is off; DisposeFileIO sets it
        /// back to empty.
        /// </summary>
        private String tempFileName = "";
        /// <summary>
        /// Bound to RetrieveData in the constructor. Every BeginInvoke on it must be matched by
        /// exactly one EndInvoke.
        /// </summary>
        private RetrieveDataDelegate retrieveDataDelegate;
        /// <summary>
        /// Non-null from the BeginInvoke until the matching EndInvoke has run and the field is
        /// cleared. btnStop_Click and OnFormClosed use it to decide whether a step is still
        /// pending.
        /// </summary>
        private IAsyncResult asyncResult;
        /// <summary>
        /// Filled by the Communication calls through ref when they return false. timer1_Tick shows
        /// it after a failed step.
        /// </summary>
        private String errMsg = "";
        /// <summary>
        /// Current RetrieveData state, 0 to 6. Initial sets it back to 0, and a finished repeat
        /// capture sets it to 2.
        /// </summary>
        private Int32 process;
        /// <summary>
        /// Set by RetrieveData once every selected channel holds all N samples. timer1_Tick clears
        /// it before the next repeat capture.
        /// </summary>
        private Boolean bRetrieveFinished;
        /// <summary>
        /// Number of samples already read in state 5 or 6. It advances by up to 28 per step and is
        /// reset to 0 on entry to each read state.
        /// </summary>
        private Int32 readDataNum;
        /// <summary>
        /// Set by btnStart_Click. It selects the buffers, the capture command bytes, the data-ready
        /// test and the record size of the history file.
        /// </summary>
        private CaptureType captureType;
        /// <summary>
        /// Zero-based row into DSPDefine.ChannelUserScales, set in state 0. Once state 0 has
        /// finished, it is always within the row range.
        /// </summary>
        private Int32 indexDriverType;
        /// <summary>
        /// Default Traditional Chinese captions. LanguageChanged replaces them when another
        /// language is active.
        /// </summary>
        private String strTime = "時間";
        private String strValue = "數值";
        private String strTimeResponse = "時間響應圖";
        private String strFrequencyResponse = "頻率響應圖";
        private String strFrequency = "頻率";
        private String strCurrent = "電流";
        private String strSpeed = "速度";

        /// <summary>
        /// RetrieveData's signature. Its BeginInvoke runs one step on a thread-pool thread, and
        /// EndInvoke returns that step's result.
        /// </summary>
        private delegate Boolean RetrieveDataDelegate(Int32 triggerType, Int32 triggerValue);

        /// <summary>
        /// Builds the controls, moves panel1 into the PopManager, and opens the temporary history
        /// file.
        /// </summary>
        public FFTForm()
        {
            InitializeComponent();
            // For this servo type, both tab strips are shrunk to a one-pixel header so the tabs
            // cannot be picked by hand. The CH1 item combo then chooses the display tab through
            // cbRetrieveItem1_SelectedIndexChanged.
            if (GlobalVariable.ServoType == ServoTypes.SDP2)
            {
                tabControl1.SizeMode = TabSizeMode.Fixed;
                tabControl1.Appearance = TabAppearance.FlatButtons;
                tabControl1.ItemSize = new Size(0, 1);
                tabControl2.SizeMode = TabSizeMode.Fixed;
                tabControl2.Appearance = TabAppearance.FlatButtons;
                tabControl2.ItemSize = new Size(0, 1);
                cbRetrieveItem1.SelectedIndexChanged += cbRetrieveItem1_SelectedIndexChanged;
            }
            Location = Point.Empty;
            Font = (Font)GlobalVariable.CurrentFont;
            panel1.Font = (Font)GlobalVariable.CurrentFont;
            bmpStartPop = Properties.Resources.graphStartOff;
            bmpStartPush = Properties.Resources.graphStartOn;
            bmpStopPop = Properties.Resources.graphStopOff;
            bmpStopPush = Properties.Resources.graphStopOn;
            retrieveDataDelegate = RetrieveData;
            this.btnStart.Image = bmpStartPop;
            this.btnStop.Image = bmpStopPush;
            // Index 0 is the first designer item, meaning no channel, so a fresh form cannot start
            // until the user picks a channel. The CH1 handler ignores index 0.
            cbRetrieveItem1.SelectedIndex = 0;
            cbRetrieveItem2.SelectedIndex = 0;
            // Index 0 disables nudTriggerValue through cbTriggerType_SelectedIndexChanged.
            cbTriggerType.SelectedIndex = 0;

            // panel1 is taken out of the form's own controls and handed to PopManager, which shows
            // it docked right. LanguageChanged therefore walks panel1 explicitly.
            Controls.Remove(panel1);
            var popInfo = new PopManager.PopManagerInformation(this, panel1);
            popInfo.Text = "控制面板";
            popInfo.Image = Properties.Resources.CalculatorHS;
            popInfo.Dock = DockStyle.Right;
            popManager = new PopManager(popInfo);
            popManager.ZorderControl = 0;
            popManager.ZorderPopPanel = 2;

            // If the temporary file cannot be opened, all file objects are released and
            // tempFileName stays empty. Repeat capture then skips history saving.
            try
            {
                // GetTempFileName creates an empty file, and FileMode.Create reopens it truncated
                // to zero length.
                String tmpFileName = Path.GetTempFileName();
                stream = new FileStream(tmpFileName, FileMode.Create);
                binaryWriter = new BinaryWriter(stream);
                // The reader is created over the same stream as the writer, so a Seek by
                // hScrollBar1_Scroll also moves the point where the writer would next write.
                binaryReader = new BinaryReader(stream);
                tempFileName = tmpFileName;
            }
            catch
            {
                if (binaryReader != null)
                {
                    binaryReader.Close();
                    binaryReader = null;
                }
                if (binaryWriter != null)
                {
                    binaryWriter.Close();
                    binaryWriter = null;
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
            }
            // The help menu is hidden, and the toolbar help button opens the help file topic
            // instead.
            helpMenu.Visible = false;
            tbHelp.Click += tbHelp_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base class lays out the plot area first; Location is then forced to the top-left
            // corner again after loading.
            base.OnLoad(e);
            Location = Point.Empty;
            // The designer captions are already in Traditional Chinese, so the language file is
            // read only for other languages.
            if (GlobalVariable.CurrentLanguage != "zh-TW")
            {
                LanguageChanged(GlobalVariable.LanguageFilePath);
            }
            // The control panel is shown when the form opens. Each capture then hides it in repeat
            // mode or when a single capture finishes.
            popManager.Show();
        }
        /// <summary>
        /// 表單關閉事件。
        /// </summary>
        /// <param name="e">事件。</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // When a step is still pending, EndInvoke blocks until that exchange with the drive
            // finishes. Only then are the shared fields reset and the communication flag cleared.
            if (asyncResult != null)
            {
                retrieveDataDelegate.EndInvoke(asyncResult);
                Initial();
                ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
            }
        }
        private void cbTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Trigger index 0 needs no trigger value, so the field is editable only for indices 1
            // and 2.
            nudTriggerValue.Enabled = cbTriggerType.SelectedIndex != 0;
        }
        /// <summary>
        /// Starts a capture. At least one channel must be selected and the two channels must
        /// differ. Settings are locked while capturing, and the temporary file is truncated so the
        /// history starts fresh.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Ignores clicks while a capture is already running.
            if (bBtnStartPush)
            {
                return;
            }
            // Both channels set to index 0 means nothing to capture.
            if (cbRetrieveItem1.SelectedIndex == 0 && cbRetrieveItem2.SelectedIndex == 0)
            {
                MessageBox.Show(this, GlobalVariable.MessageString[73],
                    GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            // Choosing the same item on both channels is rejected. With the first check, this
            // leaves exactly one or two distinct items.
            if (cbRetrieveItem1.SelectedIndex == cbRetrieveItem2.SelectedIndex)
            {
                MessageBox.Show(this, GlobalVariable.MessageString[76],
                    GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            // Settings are locked for the whole capture. btnStop_Click unlocks them again.
            cbRetrieveItem1.Enabled = cbRetrieveItem2.Enabled = false;
            ccbLineColor1.Enabled = ccbLineColor2.Enabled = false;
            ckDB1.Enabled = ckDB2.Enabled = false;
            cbTriggerType.Enabled = nudTriggerValue.Enabled = false;
            rbSingleCapture.Enabled = rbRepeatCapture.Enabled = false;
            // Only repeat mode locks the scroll bar, because only repeat mode writes to the
            // history file while capturing.
            if (rbRepeatCapture.Checked)
            {
                hScrollBar1.Enabled = false;
            }
            try
            {
                // A failure here closes and deletes the file, and capturing continues without
                // history.
                if (stream != null)
                {
                    stream.SetLength(0);
                }
            }
            catch
            {
                DisposeFileIO();
            }
            // Maximum 9 with the designer's LargeChange of 10 leaves a single scroll position,
            // matching an empty history.
            hScrollBar1.Value = 0;
            hScrollBar1.Maximum = 9;
            // Clearing figure makes the first completed capture take the "create Figure" branch in
            // timer1_Tick.
            figure = null;
            timeChart_current = null;
            frequencyChart_current = null;
            timeChart_speed = null;
            frequencyChart_speed = null;
            // Element 0 flags current and element 1 flags speed, whichever channel tab chose them.
            // If CH1 picks current and CH2 picks speed, CH1's colour and dB flag go to current and
            // CH2's go to speed.
            var bArray = new Boolean[2] { false, false };
            if (cbRetrieveItem1.SelectedIndex == 1)
            {
                bArray[0] = true;
                lineColor_current = ccbLineColor1.BackColor;
                bDBunit_current = ckDB1.Checked;
            }
            else if (cbRetrieveItem1.SelectedIndex == 2)
            {
                bArray[1] = true;
                lineColor_speed = ccbLineColor1.BackColor;
                bDBunit_speed = ckDB1.Checked;
            }
            if (cbRetrieveItem2.SelectedIndex == 1)
            {
                bArray[0] = true;
                lineColor_current = ccbLineColor2.BackColor;
                bDBunit_current = ckDB2.Checked;
            }
            else if (cbRetrieveItem2.SelectedIndex == 2)
            {
                bArray[1] = true;
                lineColor_speed = ccbLineColor2.BackColor;
                bDBunit_speed = ckDB2.Checked;
            }
            // Only the selected channels get sample buffers. BuildChart and the file record layout
            // both use null to mean "not captured".
            if (bArray[0] && bArray[1])
            {
                captureType = CaptureType.Both;
                data_current = new Int32[N];
                data_speed = new Int32[N];
            }
            else if (bArray[0])
            {
                captureType = CaptureType.Current;
                data_current = new Int32[N];
            }
            else if (bArray[1])
            {
                captureType = CaptureType.Speed;
                data_speed = new Int32[N];
            }
            // Swaps the button images so Start shows as active and Stop as available.
            bBtnStartPush = true;
            btnStart.Image = bmpStartPush;
            bBtnStopPush = false;
            btnStop.Image = bmpStopPop;
            ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;
            // Starts state 0 with the trigger index and the trigger value truncated to an Int32.
            // The designer limits that value to -5000..5000, which fits the four-hex-digit form
            // built in state 2.
            asyncResult = retrieveDataDelegate.BeginInvoke(cbTriggerType.SelectedIndex, (Int32)nudTriggerValue.Value,
                null, null);
            // From here on, timer1_Tick drives the capture. Initial is what stops the timer.
            timer1.Start();
        }
        /// <summary>
        /// Stops capturing and waits on the pending background call with EndInvoke, so any
        /// in-flight exchange finishes before the state is reset.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Ignores clicks while idle.
            if (bBtnStopPush)
            {
                return;
            }
            // Unlocks every setting that btnStart_Click locked, including the scroll bar in both
            // capture modes.
            cbRetrieveItem1.Enabled = cbRetrieveItem2.Enabled = true;
            ccbLineColor1.Enabled = ccbLineColor2.Enabled = true;
            ckDB1.Enabled = ckDB2.Enabled = true;
            cbTriggerType.Enabled = nudTriggerValue.Enabled = true;
            rbSingleCapture.Enabled = rbRepeatCapture.Enabled = true;
            hScrollBar1.Enabled = true;
            bBtnStartPush = false;
            btnStart.Image = bmpStartPop;
            bBtnStopPush = true;
            btnStop.Image = bmpStopPush;
            // asyncResult is null when timer1_Tick has already ended the step. In that case the
            // caller resets state itself, because Initial and the flag reset here are skipped.
            if (asyncResult != null)
            {
                retrieveDataDelegate.EndInvoke(asyncResult);
                Initial();
                ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
            }
        }
        private void rbOriginData_current_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both buttons of a pair, so only the newly checked one acts.
            if (rbOriginData_current.Checked)
            {
                // Before the first capture figure is null. The checked state is still read later,
                // when timer1_Tick or the scroll handler chooses which chart to add.
                if (figure != null && timeChart_current != null)
                {
                    // The current chart, when present, is always first in figure.Charts and the
                    // speed chart always last. Swapping views relies on that order.
                    figure.Charts.RemoveAt(0);
                    figure.Charts.Insert(0, timeChart_current);
                }
            }
        }
        private void rbFFTData_current_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFFTData_current.Checked)
            {
                if (figure != null && frequencyChart_current != null)
                {
                    // Replaces slot 0, the current chart, with its spectrum.
                    figure.Charts.RemoveAt(0);
                    figure.Charts.Insert(0, frequencyChart_current);
                }
            }
        }
        private void rbOriginData_speed_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOriginData_speed.Checked)
            {
                if (figure != null && timeChart_speed != null)
                {
                    // When only speed is captured, the list has one chart and Count - 1 is 0, so
                    // the same slot is replaced.
                    figure.Charts.RemoveAt(figure.Charts.Count - 1);
                    figure.Charts.Add(timeChart_speed);
                }
            }
        }
        private void rbFFTData_speed_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFFTData_speed.Checked)
            {
                if (figure != null && frequencyChart_speed != null)
                {
                    // Replaces the last slot, the speed chart, with its spectrum.
                    figure.Charts.RemoveAt(figure.Charts.Count - 1);
                    figure.Charts.Add(frequencyChart_speed);
                }
            }
        }
        /// <summary>
        /// Loads an earlier capture from the temporary file, counting backwards from its end. With
        /// LargeChange 10, the newest record sits at Value = Maximum - 9. For example, with Maximum
        /// 12 and NewValue 1: offset = 1 - 3 - 1 = -3, which seeks back three records. For one
        /// channel that is 3 × 1024 × 4 = 12288 bytes.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Only step and thumb-drag events load a record. ThumbPosition and EndScroll are
            // ignored.
            switch (e.Type)
            {
                case ScrollEventType.LargeDecrement:
                case ScrollEventType.LargeIncrement:
                case ScrollEventType.SmallDecrement:
                case ScrollEventType.SmallIncrement:
                case ScrollEventType.ThumbTrack:
                    // With an empty history, Maximum 9 leaves a single position, so NewValue
                    // always equals OldValue and nothing is read.
                    if (e.NewValue != e.OldValue)
                    {
                        try
                        {
                            // Record length in Int32 values: 1024 for one channel and 2048 for
                            // Both. A Both record is therefore 2048 × 4 = 8192 bytes.
                            Int32 num = N;
                            if (captureType == CaptureType.Both)
                            {
                                // With both channels, each record holds 2 × N Int32 values.
                                num = N << 1;
                            }
                            Int32 valueOffset = e.NewValue - (hScrollBar1.Maximum + 1 - hScrollBar1.LargeChange);
                            valueOffset--;
                            // Seeks from the end of the file, so the newest record is always one
                            // record back. SizeOf(Int32) is 4.
                            stream.Seek(valueOffset * num * Marshal.SizeOf(typeof(Int32)), SeekOrigin.End);
                            // Reads in the same order the writer used: current first, then speed.
                            if (captureType == CaptureType.Both || captureType == CaptureType.Current)
                            {
                                data_current = new Int32[N];
                                for (Int32 i = 0; i < N; i++)
                                {
                                    data_current[i] = binaryReader.ReadInt32();
                                }
                            }
                            if (captureType == CaptureType.Both || captureType == CaptureType.Speed)
                            {
                                data_speed = new Int32[N];
                                for (Int32 i = 0; i < N; i++)
                                {
                                    data_speed[i] = binaryReader.ReadInt32();
                                }
                            }
                            // The charts are rebuilt from the loaded record using the colours and
                            // dB flags of the last capture.
                            figure.Charts.Clear();
                            BuildChart();
                            var newChartList = new List<Chart>();
                            if (data_current != null)
                            {
                                if (rbOriginData_current.Checked)
                                {
                                    newChartList.Add(timeChart_current);
                                }
                                else
                                {
                                    newChartList.Add(frequencyChart_current);
                                }
                            }
                            if (data_speed != null)
                            {
                                if (rbOriginData_speed.Checked)
                                {
                                    newChartList.Add(timeChart_speed);
                                }
                                else
                                {
                                    newChartList.Add(frequencyChart_speed);
                                }
                            }
                            // Adds the charts in the same current-then-speed order that the radio
                            // handlers rely on.
                            figure.Charts.AddRange(newChartList);
                        }
                        catch
                        {
                            // Any seek or read failure drops the history file and resets the
                            // scroll bar to its single empty position.
                            DisposeFileIO();
                            hScrollBar1.Value = 0;
                            hScrollBar1.Maximum = 9;
                            // Setting NewValue in the event args moves the thumb back to 0.
                            e.NewValue = 0;
                        }
                        finally
                        {
                            // The arrays are cleared so later code does not treat scrolled-back
                            // data as a live capture.
                            data_current = null;
                            data_speed = null;
                        }
                    }
                    break;
            }
        }
        private void tabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The sender is the TabControl being drawn; the same handler paints both tab controls.
            var tabPage = (TabControl)sender;
            var backColor = e.BackColor;
            using (var format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                // Tab 0 gets sky blue and tab 1 cyan, matching the page backgrounds. Any other
                // index keeps the system colour.
                switch (e.Index)
                {
                    case 0:
                        backColor = Color.LightSkyBlue;
                        break;
                    case 1:
                        backColor = Color.LightCyan;
                        break;
                }
                using (var brush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                    var bounds = e.Bounds;
                    // Widens the text box by 4 px on each side so captions are not clipped before
                    // centring.
                    bounds.Inflate(new Size(4, 0));
                    e.Graphics.DrawString(tabPage.TabPages[e.Index].Text, e.Font, Brushes.Black,
                        bounds, format);
                }
            }

        }
        /// <summary>
        /// Hooked only for the servo type with hidden tabs. It shows the display tab for the item
        /// CH1 selects; index 0 leaves the tab unchanged.
        /// </summary>
        private void cbRetrieveItem1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            switch (cb.SelectedIndex)
            {
                case 1:
                    tabControl2.SelectedIndex = 0;
                    break;
                case 2:
                    tabControl2.SelectedIndex = 1;
                    break;
            }
        }
        /// <summary>
        /// Polls the background RetrieveData call every timer tick; timer1 runs at a 1 ms interval.
        /// A finished step with data incomplete simply starts the next step. A complete capture is
        /// plotted, and in repeat mode it is appended to the temporary file before the next capture
        /// begins. A false result stops capturing and shows errMsg.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // While the step is still running, the tick does nothing and the next tick checks
            // again.
            if (asyncResult.IsCompleted)
            {
                // EndInvoke returns RetrieveData's result and frees the async call. asyncResult
                // must not be ended again afterwards.
                if (retrieveDataDelegate.EndInvoke(asyncResult))
                {
                    if (bRetrieveFinished)
                    {
                        // The first completed capture creates the Figure and adds it to the plot
                        // form. Later captures only replace its charts.
                        if (figure == null)
                        {
                            figure = new Figure();
                            figure.BackColor = Color.LightSteelBlue;
                            BuildChart();
                            // The current chart is added before the speed chart, which sets the
                            // slot order the radio handlers depend on.
                            if (data_current != null)
                            {
                                if (rbOriginData_current.Checked)
                                {
                                    figure.Charts.Add(timeChart_current);
                                }
                                else
                                {
                                    figure.Charts.Add(frequencyChart_current);
                                }
                            }
                            if (data_speed != null)
                            {
                                if (rbOriginData_speed.Checked)
                                {
                                    figure.Charts.Add(timeChart_speed);
                                }
                                else
                                {
                                    figure.Charts.Add(frequencyChart_speed);
                                }
                            }
                            this.AddFigure(figure);
                            if (rbRepeatCapture.Checked)
                            {
                                // In repeat mode the control panel is hidden as soon as plotting
                                // starts.
                                popManager.Hide();
                            }
                        }
                        else
                        {
                            // Repeat captures after the first rebuild the charts in place.
                            figure.Charts.Clear();
                            BuildChart();
                            var newChartList = new List<Chart>();
                            if (data_current != null)
                            {
                                if (rbOriginData_current.Checked)
                                {
                                    newChartList.Add(timeChart_current);
                                }
                                else
                                {
                                    newChartList.Add(frequencyChart_current);
                                }
                            }
                            if (data_speed != null)
                            {
                                if (rbOriginData_speed.Checked)
                                {
                                    newChartList.Add(timeChart_speed);
                                }
                                else
                                {
                                    newChartList.Add(frequencyChart_speed);
                                }
                            }
                            figure.Charts.AddRange(newChartList);
                            // Each repeat capture adds one scroll position and keeps the thumb on
                            // the newest record. The hScrollBar1_Scroll offset arithmetic depends
                            // on Maximum and Value growing together.
                            if (hScrollBar1.Maximum < Int32.MaxValue)
                            {
                                hScrollBar1.Maximum++;
                                hScrollBar1.Value++;
                            }
                        }
                        // Single capture: asyncResult is cleared first so that btnStop_Click does
                        // not call EndInvoke a second time on a result already ended above.
                        if (rbSingleCapture.Checked)
                        {
                            asyncResult = null;
                            btnStop_Click(btnStop, EventArgs.Empty);
                            // btnStop_Click skipped Initial because asyncResult was null, so the
                            // state is reset here.
                            Initial();
                            popManager.Hide();
                            ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
                        }
                        else
                        {
                            // The next repeat capture restarts at state 2, resending only the
                            // trigger value. The driver type and capture item from the first pass
                            // are reused.
                            process = 2;
                            bRetrieveFinished = false;
                            // History is written only while a temporary file exists.
                            if (!tempFileName.Equals(""))
                            {
                                try
                                {
                                    // Records are appended as N Int32 values of current followed
                                    // by N of speed, only for the channels captured.
                                    // hScrollBar1_Scroll relies on this fixed record size and
                                    // order.
                                    if (data_current != null)
                                    {
                                        // The write must finish before the next BeginInvoke,
                                        // because the next capture refills these same arrays from
                                        // another thread.
                                        for (Int32 i = 0; i < N; i++)
                                        {
                                            binaryWriter.Write(data_current[i]);
                                        }
                                    }
                                    if (data_speed != null)
                                    {
                                        for (Int32 i = 0; i < N; i++)
                                        {
                                            binaryWriter.Write(data_speed[i]);
                                        }
                                    }
                                }
                                catch
                                {
                                    // A write failure drops the history file; capturing goes on
                                    // without it.
                                    DisposeFileIO();
                                    hScrollBar1.Value = 0;
                                    hScrollBar1.Maximum = 9;
                                }
                            }
                            // Starts the next repeat capture with the current trigger settings,
                            // which are locked while capturing.
                            asyncResult = retrieveDataDelegate.BeginInvoke(cbTriggerType.SelectedIndex,
                                (Int32)nudTriggerValue.Value, null, null);
                        }
                    }
                    else
                    {
                        // Data is not complete yet, so the state machine runs its next step, or
                        // repeats the same step if the previous one did not advance.
                        asyncResult = retrieveDataDelegate.BeginInvoke(cbTriggerType.SelectedIndex,
                            (Int32)nudTriggerValue.Value, null, null);
                    }
                }
                else
                {
                    // Clearing asyncResult before btnStop_Click keeps it from calling EndInvoke on
                    // the result already ended above.
                    asyncResult = null;
                    btnStop_Click(btnStop, EventArgs.Empty);
                    // Resets the shared state here because btnStop_Click skipped Initial.
                    Initial();
                    StringBuilder buf = new StringBuilder();
                    // The error message is the localised message text, an arrow, and errMsg as set
                    // by the failed Communication call.
                    buf.Append(GlobalVariable.MessageString[75]);
                    buf.Append(" ==> ");
                    buf.Append(errMsg);
                    MessageBox.Show(this, buf.ToString(),
                        GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
                }
            }
        }
        /// <summary>
        /// Capture state machine run on a thread-pool thread via BeginInvoke and re-invoked from
        /// timer1_Tick until bRetrieveFinished is set. Each call performs exactly one exchange with
        /// the drive and advances 'process': 0 reads the driver type, 1 sends the capture item and
        /// trigger type, 2 sends the trigger value, 3 sends a fixed command, 4 polls until the
        /// drive reports data ready, 5 and 6 read current and speed blocks. Returning false means
        /// the communication call failed and errMsg holds the reason; returning true with no state
        /// change means "call again".
        /// </summary>
        private Boolean RetrieveData(Int32 triggerType, Int32 triggerValue)
        {
            // Each state builds a fresh buffer, because the Communication calls take it by ref
            // with an explicit length.
            Byte[] bArray;
            String s;
            switch (process)
            {
                // Queries the drive type. The reply holds a two-byte status followed by two hex
                // digits.
                case 0:
                    bArray = new Byte[4];
                    if (Communication.DSPtoPC(0x2, 0x51, ref bArray, 0, 4, ref errMsg))
                    {
                        // Only a reply starting with ASCII "00" is accepted. Anything else still
                        // returns true, so the same step is retried on the next tick.
                        if (bArray[0] == 0x30 && bArray[1] == 0x30)
                        {
                            // Only bytes 2 and 3 are parsed. A non-hex reply leaves 'process' at
                            // 0.
                            if (Int32.TryParse(Encoding.ASCII.GetString(bArray, 2, 2),
                                System.Globalization.NumberStyles.HexNumber, null, out indexDriverType))
                            {
                                // The drive reports a 1-based hex index; it becomes a 0-based row
                                // of DSPDefine.ChannelUserScales. Outside that range 'process'
                                // stays 0 and the query repeats.
                                indexDriverType--;
                                if (indexDriverType >= 0 && indexDriverType < DSPDefine.ChannelUserScales.GetLength(0))
                                {
                                    process = 1;
                                }
                            }
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                // Sends the capture-item code, the trigger index and a fixed fourth byte in one
                // four-byte write.
                case 1:
                    bArray = new Byte[4];
                    // The first two bytes are the capture-item code, one pair for each
                    // CaptureType.
                    switch (captureType)
                    {
                        case CaptureType.Speed:
                            bArray[0] = 0x32;
                            bArray[1] = 0x30;
                            break;
                        case CaptureType.Current:
                            bArray[0] = 0x31;
                            bArray[1] = 0x30;
                            break;
                        // CaptureType.Both (and any other value) uses the two-item code.
                        default:
                            bArray[0] = 0x31;
                            bArray[1] = 0x32;
                            break;
                    }
                    // Format "X1" yields a single hex digit for the trigger index 0..2, sent as
                    // one ASCII byte.
                    s = triggerType.ToString("X1");
                    bArray[2] = (Byte)s[0];
                    // The fourth byte is always the same constant.
                    bArray[3] = 0x30;
                    // 'process' advances before the send. If the send fails, the tick stops the
                    // capture and Initial sets 'process' back to 0.
                    process = 2;
                    return Communication.PCtoDSP(0x5, 0x40, ref bArray, 0, 4, ref errMsg);
                case 2:
                    bArray = new Byte[4];
                    // The value is sent as exactly four ASCII hex digits. A negative Int32 formats
                    // as eight digits (-1 gives "FFFFFFFF"), so the last four are kept ("FFFF"),
                    // which is the 16-bit two's complement form.
                    s = triggerValue.ToString("X4");
                    // For example, 1000 gives "3E8" padded to "03E8" and is sent as four ASCII
                    // bytes. -5000 gives "FFFFEC78", and "EC78" is sent.
                    s = s.Substring(s.Length - 4, 4);
                    for (Int32 i = 0; i < 4; i++)
                    {
                        bArray[i] = (Byte)s[i];
                    }
                    process = 3;
                    return Communication.PCtoDSP(0x5, 0x41, ref bArray, 0, 4, ref errMsg);
                case 3:
                    // A fixed four-byte payload written to its own register.
                    bArray = new Byte[] { 0x35, 0x37, 0x35, 0x37 };
                    process = 4;
                    return Communication.PCtoDSP(0x5, 0x42, ref bArray, 0, 4, ref errMsg);
                case 4:
                    bArray = new Byte[4];
                    // Polls the drive's status register until the capture is ready.
                    if (Communication.DSPtoPC(0x4, 0x30, ref bArray, 0, 4, ref errMsg))
                    {
                        if (bArray[0] == 0x30 && bArray[1] == 0x30)
                        {
                            if (captureType == CaptureType.Speed)
                            {
                                // For speed-only capture, the third byte must be '1' and the
                                // fourth '0' or '1'. For captures that include current, the roles
                                // of the two bytes swap. Until the condition holds, 'process'
                                // stays 4 and the drive is polled again.
                                if (bArray[2] == 0x31 && (bArray[3] == 0x30 || bArray[3] == 0x31))
                                {
                                    // Speed-only capture goes straight to the speed read in state
                                    // 6.
                                    readDataNum = 0;
                                    process = 6;
                                }
                            }
                            else
                            {
                                if (bArray[3] == 0x31 && (bArray[2] == 0x30 || bArray[2] == 0x31))
                                {
                                    readDataNum = 0;
                                    // Any capture that includes current reads current first in
                                    // state 5.
                                    process = 5;
                                }
                            }
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 5:
                    {
                        // Samples are read in blocks of at most 28, four ASCII hex digits each.
                        // 1024 samples take 36 full blocks plus one of 16 (37 blocks). The
                        // register address steps by one per block starting at 0x41.
                        Int32 num = N - readDataNum;
                        // Example: with readDataNum 1008, num is 16, so 16 samples (64 bytes) are
                        // read from register 0x41 + 1008/28 = 0x41 + 36 = 0x65.
                        Int32 length = (num > 28) ? 28 : num;
                        bArray = new Byte[length << 2];
                        // bArray.Length is four ASCII characters per sample.
                        if (Communication.DSPtoPC(0x4, (Byte)(0x41 + (readDataNum / 28)), ref bArray, 0, bArray.Length,
                            ref errMsg))
                        {
                            try
                            {
                                Int32 i = 0;
                                Int32 j = 0;
                                // i walks the reply in 4-byte steps, and j is the sample offset
                                // within this block.
                                while (i < bArray.Length)
                                {
                                    // Int16.Parse with HexNumber reads "FFFF" as -1, so the stored
                                    // Int32 keeps the sign of the 16-bit sample.
                                    data_current[readDataNum + j] =
                                        Int16.Parse(Encoding.ASCII.GetString(bArray, i, 4),
                                            System.Globalization.NumberStyles.HexNumber);
                                    i += 4;
                                    j++;
                                }
                                // readDataNum advances only after the whole block parses. A parse
                                // error leaves it unchanged, so the same block is requested again
                                // on the next call.
                                readDataNum += length;
                                // 1024 is a multiple of neither 28 nor any larger step, but the
                                // final short block makes readDataNum land exactly on N.
                                if (readDataNum == N)
                                {
                                    // With CaptureType.Both, the speed read (state 6) follows the
                                    // current read before the capture counts as finished.
                                    if (captureType == CaptureType.Current)
                                    {
                                        bRetrieveFinished = true;
                                    }
                                    else
                                    {
                                        readDataNum = 0;
                                        process = 6;
                                    }
                                }
                            }
                            catch { }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                case 6:
                    {
                        Int32 num = N - readDataNum;
                        // Same block sizing as state 5: 36 blocks of 28 samples plus one of 16.
                        Int32 length = (num > 28) ? 28 : num;
                        bArray = new Byte[length << 2];
                        // Speed blocks use the same 28-sample layout with register addresses
                        // starting at 0xA1.
                        if (Communication.DSPtoPC(0x4, (Byte)(0xA1 + (readDataNum / 28)), ref bArray, 0, bArray.Length,
                            ref errMsg))
                        {
                            try
                            {
                                Int32 i = 0;
                                Int32 j = 0;
                                while (i < bArray.Length)
                                {
                                    data_speed[readDataNum + j] =
                                        Int16.Parse(Encoding.ASCII.GetString(bArray, i, 4),
                                            System.Globalization.NumberStyles.HexNumber);
                                    i += 4;
                                    j++;
                                }
                                // For Both, this is the point where the whole capture is complete.
                                readDataNum += length;
                                if (readDataNum == N)
                                {
                                    bRetrieveFinished = true;
                                }
                            }
                            catch { }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
            }
            // A 'process' value outside 0..6 returns false, which makes the tick stop the capture
            // and show errMsg.
            return false;
        }
        /// <summary>
        /// Closes reader, writer and stream, then deletes the temporary file. Each field is set to
        /// null, so the method can be called again safely, as Dispose does after any earlier
        /// failure.
        /// </summary>
        private void DisposeFileIO()
        {
            if (binaryReader != null)
            {
                binaryReader.Close();
                binaryReader = null;
            }
            if (binaryWriter != null)
            {
                binaryWriter.Close();
                binaryWriter = null;
            }
            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
                stream = null;
            }
            // The file is deleted only after the stream is closed. tempFileName is always reset to
            // empty, which turns off history writes.
            if (!tempFileName.Equals(""))
            {
                try
                {
                    File.Delete(tempFileName);
                }
                catch { }
                finally
                {
                    tempFileName = "";
                }
            }
        }
        /// <summary>
        /// Resets every field the state machine shares with the UI thread and stops timer1. It is
        /// called only when no step is pending, or after that step's EndInvoke.
        /// </summary>
        private void Initial()
        {
            bBtnStartPush = false;
            bBtnStopPush = true;
            // Clearing asyncResult here means a later btnStop_Click or OnFormClosed will not call
            // EndInvoke.
            asyncResult = null;
            process = 0;
            bRetrieveFinished = false;
            readDataNum = 0;
            // Nulling both buffers lets the next btnStart_Click allocate only the channels it
            // selects.
            data_current = null;
            data_speed = null;
            btnStart.Image = bmpStartPop;
            btnStop.Image = bmpStopPush;
            timer1.Stop();
        }
        /// <summary>
        /// Builds the time and frequency charts for each channel whose buffer is non-null. Raw
        /// counts are Q13 fixed point: 8192 counts equal 1.0 before the per-driver user scale is
        /// applied. Time axes use 0.1 ms steps for current and 0.4 ms for speed.
        /// </summary>
        private void BuildChart()
        {
            // These work arrays are reused: first for time points, then overwritten with frequency
            // points for the same channel.
            var data_final_time = new PointD[N];
            var data_final_value = new PointD[N];
            // Four1 uses 1-based indexing, so the buffer holds N complex values interleaved as
            // re/im in elements 1..2N. Element 0 is unused.
            var data_FFT = new Double[N << 1 | 1];
            // Holds the magnitude of each of the N bins, or its dB value when requested.
            var sum = new Double[N];
            Series series;
            if (data_current != null)
            {
                timeChart_current = new Chart();
                timeChart_current.DescriptionX = strTime + "(ms)";
                timeChart_current.DescriptionY = strValue + "(%)";
                timeChart_current.Title = strTimeResponse;
                // Example: with a user scale s, a raw count of 8192 plots as s, and a raw count of
                // -4096 plots as -0.5·s.
                var multiplier = Math.Pow(2, -CurrentQFormat) * DSPDefine.ChannelUserScales[indexDriverType, CurrentFormatIndex];
                for (Int32 i = 0; i < N; i++)
                {
                    // The x value is the sample index times 0.1 ms, so the axis is in
                    // milliseconds.
                    data_final_time[i] = new PointD(i * CurrentSampling, data_current[i] * multiplier);
                    // The FFT input omits the driver user scale, so the spectrum is in Q13 units
                    // rather than the time chart's scaled units.
                    data_final_value[i] = new PointD(i * CurrentSampling, data_current[i] * Math.Pow(2, -CurrentQFormat));
                }
                series = new Series(data_final_time);
                series.LineName = strCurrent;
                series.LineColor = lineColor_current;
                timeChart_current.Add(series);
                frequencyChart_current = new Chart();
                frequencyChart_current.DescriptionX = strFrequency + "(KHz)";
                frequencyChart_current.DescriptionY = strValue;
                frequencyChart_current.Title = strFrequencyResponse;
                // j is the sample index. Real parts go to odd slots 1, 3, …, 2N-1, and the
                // imaginary slots are zeroed, so the transform input is purely real.
                for (Int32 i = 1, j = 0; i <= N << 1; i += 2, j++)
                {
                    data_FFT[i] = data_final_value[j].Y;
                    data_FFT[i + 1] = 0;
                }
                // Four1 replaces data_FFT in place with the spectrum, in the same interleaved
                // 1-based layout.
                Four1(data_FFT, N);
                // N2 is 512, the normaliser used to turn bin magnitudes into amplitudes.
                const Int32 N2 = N >> 1;
                for (Int32 i = 0; i < N; i++)
                {
                    // Magnitude of bin i divided by N/2 gives the single-sided amplitude. DC (bin
                    // 0) is halved again because it has no mirrored bin.
                    sum[i] = Math.Sqrt(data_FFT[(i << 1) + 1] * data_FFT[(i << 1) + 1] + data_FFT[((i + 1) << 1)] * data_FFT[((i + 1) << 1)]) / N2;
                }
                // With DC halved, a constant input c plots as c at 0 kHz.
                sum[0] = sum[0] / 2;
                if (bDBunit_current)
                {
                    frequencyChart_current.DescriptionY = strValue + "(DB)";
                    for (Int32 i = 0; i < N; i++)
                    {
                        // A zero magnitude has no logarithm and is plotted at a floor of -120 dB.
                        if (sum[i] == 0)
                        {
                            sum[i] = -120;
                        }
                        else
                        {
                            // Example: an amplitude of 0.5 becomes 20·log10(0.5), about -6.02 dB.
                            sum[i] = 20 * Math.Log10(sum[i]);
                        }
                    }
                }
                for (Int32 i = 0; i < N; i++)
                {
                    // Converts bin index to kHz. The 0.1 ms sample step means 10 kHz sampling, so
                    // bin i is 10·i/N kHz. Only the first N/2 bins, up to 5 kHz, are kept.
                    data_final_time[i] = new PointD(10.0 * i / N, sum[i]);
                }
                // Keeps bins 0 to 511, because the upper half of a real input's spectrum mirrors
                // the lower half. The last kept point is 10 × 511/1024, about 4.99 kHz.
                var dataSave = new PointD[(N >> 1)];
                Array.Copy(data_final_time, dataSave, dataSave.Length);
                series = new Series(dataSave);
                series.LineName = strCurrent;
                series.LineColor = lineColor_current;
                frequencyChart_current.Add(series);
            }
            if (data_speed != null)
            {
                timeChart_speed = new Chart();
                timeChart_speed.DescriptionX = strTime + "(ms)";
                timeChart_speed.DescriptionY = strValue + "(rpm)";
                timeChart_speed.Title = strTimeResponse;
                // Speed uses its own Q format and user-scale column. The time chart's y axis is
                // labelled rpm.
                var multiplier = Math.Pow(2, -SpeedQFormat) * DSPDefine.ChannelUserScales[indexDriverType, SpeedFormatIndex];
                for (Int32 i = 0; i < N; i++)
                {
                    data_final_time[i] = new PointD(i * SpeedSampling, data_speed[i] * multiplier);
                    data_final_value[i] = new PointD(i * SpeedSampling, data_speed[i] * Math.Pow(2, -SpeedQFormat));
                }
                series = new Series(data_final_time);
                series.LineName = strSpeed;
                series.LineColor = lineColor_speed;
                timeChart_speed.Add(series);
                frequencyChart_speed = new Chart();
                frequencyChart_speed.DescriptionX = strFrequency + "(KHz)";
                frequencyChart_speed.DescriptionY = strValue;
                frequencyChart_speed.Title = strFrequencyResponse;
                // Same interleaving as for current. data_FFT is fully rewritten here, so leftovers
                // from the current transform do not matter.
                for (Int32 i = 1, j = 0; i <= N << 1; i += 2, j++)
                {
                    data_FFT[i] = data_final_value[j].Y;
                    data_FFT[i + 1] = 0;
                }
                Four1(data_FFT, N);
                const Int32 N2 = N >> 1;
                for (Int32 i = 0; i < N; i++)
                {
                    sum[i] = Math.Sqrt(data_FFT[(i << 1) + 1] * data_FFT[(i << 1) + 1] + data_FFT[((i + 1) << 1)] * data_FFT[((i + 1) << 1)]) / N2;
                }
                // As for current, DC is halved.
                sum[0] = sum[0] / 2;
                if (bDBunit_speed)
                {
                    frequencyChart_speed.DescriptionY = strValue + "(DB)";
                    for (Int32 i = 0; i < N; i++)
                    {
                        if (sum[i] == 0)
                        {
                            sum[i] = -120;
                        }
                        else
                        {
                            sum[i] = 20 * Math.Log10(sum[i]);
                        }
                    }
                }
                for (Int32 i = 0; i < N; i++)
                {
                    // The 0.4 ms sample step means 2.5 kHz sampling, so the plot extends up to
                    // 1.25 kHz.
                    data_final_time[i] = new PointD(2.5 * i / N, sum[i]);
                }
                // The last kept speed point is 2.5 × 511/1024, about 1.25 kHz.
                var dataSave = new PointD[(N >> 1)];
                Array.Copy(data_final_time, dataSave, dataSave.Length);
                series = new Series(dataSave);
                series.LineName = strSpeed;
                series.LineColor = lineColor_speed;
                frequencyChart_speed.Add(series);
            }
        }
        /// <summary>
        /// 交換函式。
        /// </summary>
        /// <param name="a">一浮點數變數。</param>
        /// <param name="b">一浮點數變數。</param>
        private void SWAP(ref Double a, ref Double b)
        {
            Double tmp;
            // Used only by Four1 to exchange array elements in place.
            tmp = a;
            a = b;
            b = tmp;
        }
        /// <summary>
        /// 傅立葉轉換。
        /// </summary>
        /// <param name="data">傅立葉轉換的數據。</param>
        private void Four1(Double[] data, Int32 nn)
        {
            // Each complex value takes two slots, so nn complex points span slots 1 to 2·nn. nn
            // must be a power of two for the bit-reversed order to be a permutation.
            Int32 nn2 = nn << 1;
            Int32 ii = 1;
            Int32 m;
            // Reorders the complex values into bit-reversed index order. ii tracks the reversed
            // slot of i, and swapping only when ii > i exchanges each pair once. Example for nn =
            // 8: complex index 1 (slot 3) pairs with index 4 (slot 9).
            for (Int32 i = 1; i < nn2; i += 2)
            {
                if (ii > i)
                {
                    SWAP(ref data[ii], ref data[i]);
                    SWAP(ref data[ii + 1], ref data[i + 1]);
                }
                // Adds one to the reversed counter from its top bit downwards, clearing set bits
                // until one is found to set.
                m = nn;
                while (m >= 2 && ii > m)
                {
                    ii -= m;
                    m >>= 1;
                }
                ii += m;
            }
            // 此為Danielson-Lanczos迴圈
            Double temp, theta, wpr, wpi, wr, wi, wtemp;
            Int32 istep;
            // mmax is the slot span of the sub-transforms being merged and doubles each pass. For
            // nn = 1024 there are 10 passes.
            for (Int32 mmax = 2; nn2 > mmax; mmax = istep)
            {
                istep = mmax << 1;
                // theta is 2π divided by the span in slots. Its sign only conjugates the result,
                // and BuildChart uses magnitudes, which are the same either way.
                theta = 6.28318530717959 / mmax;
                // The twiddle-factor recurrence steps are rounded through Single, which limits
                // their precision to float.
                wpr = (Single)Math.Sin(0.5 * theta);
                // wpr becomes -2·sin²(θ/2), which equals cos θ - 1. The recurrence below can then
                // rotate w by θ without a trig call per butterfly.
                wpr = -2 * wpr * wpr;
                wpi = (Single)Math.Sin(theta);
                wr = 1;
                wi = 0;
                // m steps through the odd slots of one half-span, and each value of m uses one
                // twiddle factor w = wr + i·wi.
                for (m = 1; m < mmax; m += 2)
                {
                    for (Int32 i = m; i <= nn2; i += istep)
                    {
                        ii = i + mmax;
                        // temp and tempi are the real and imaginary parts of w times the value at
                        // ii, the partner half-span's element.
                        temp = wr * data[ii] - wi * data[ii + 1];
                        var tempi = wr * data[ii + 1] + wi * data[ii];
                        // Butterfly: the partner becomes the value at i minus w times the partner,
                        // and the value at i becomes the value at i plus w times the partner.
                        data[ii] = data[i] - temp;
                        data[ii + 1] = data[i + 1] - tempi;
                        data[i] = data[i] + temp;
                        data[i + 1] = data[i + 1] + tempi;
                    }
                    // wtemp keeps the old wr, so both parts of the new twiddle are computed from
                    // the same previous value.
                    wtemp = wr;
                    wr = wtemp * wpr - wi * wpi + wr;
                    wi = wi * wpr + wtemp * wpi + wi;
                }
            }
        }
        public void LanguageChanged(String filePath)
        {
            // Each string read is limited by this 256-character buffer, which is cleared after
            // every read.
            var buffer = new StringBuilder(256);
            // The base class translates its own controls from the same file under the section name
            // "FFTForm".
            base.LanguageChanged(filePath, "FFTForm");

            // Message-box titles in the plot components follow the localised title.
            Component.PlotPanel.strMessageTitle = GlobalVariable.MessageBoxTitle;
            PlotForm.strMessageTitle = GlobalVariable.MessageBoxTitle;
            GlobalVariable.GetPrivateProfileString("FFTForm", "FFTForm", "", buffer, buffer.Capacity, filePath);
            this.Text = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "ToolTipTitle", "", buffer, buffer.Capacity, filePath);
            toolTip1.ToolTipTitle = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "strTime", "", buffer, buffer.Capacity, filePath);
            strTime = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "strValue", "", buffer, buffer.Capacity, filePath);
            strValue = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "strTimeResponse", "", buffer, buffer.Capacity, filePath);
            strTimeResponse = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "strFrequencyResponse", "", buffer, buffer.Capacity, filePath);
            strFrequencyResponse = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "strFrequency", "", buffer, buffer.Capacity, filePath);
            strFrequency = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "strCurrent", "", buffer, buffer.Capacity, filePath);
            strCurrent = buffer.ToString(); buffer.Remove(0, buffer.Length);
            GlobalVariable.GetPrivateProfileString("FFTForm", "strSpeed", "", buffer, buffer.Capacity, filePath);
            strSpeed = buffer.ToString(); buffer.Remove(0, buffer.Length);
            // panel1 is walked explicitly because it was moved into the PopManager and is no
            // longer among the form's own controls.
            ControlOnLanguage(panel1, buffer);
            Int32 index1, index2;
            // UI
            index1 = cbRetrieveItem1.SelectedIndex;
            index2 = cbRetrieveItem2.SelectedIndex;
            cbRetrieveItem1.Items.Clear(); cbRetrieveItem2.Items.Clear();
            // Items are read as RetrieveItem0, RetrieveItem1, and so on, until a key is missing.
            // Selections are restored by index afterwards, so the language file must keep the same
            // item order.
            for (Int32 i = 0; GlobalVariable.GetPrivateProfileString("FFTForm", "RetrieveItem" + i, "", buffer, buffer.Capacity, filePath); i++)
            {
                cbRetrieveItem1.Items.Add(buffer.ToString());
                cbRetrieveItem2.Items.Add(buffer.ToString());
                buffer.Remove(0, buffer.Length);
            }
            // Restoring the CH1 index also fires its SelectedIndexChanged handler when that
            // handler is hooked.
            cbRetrieveItem1.SelectedIndex = index1;
            cbRetrieveItem2.SelectedIndex = index2;
            // The trigger combo is rebuilt the same way. Its restored index also re-runs the
            // handler that enables nudTriggerValue.
            index1 = cbTriggerType.SelectedIndex;
            cbTriggerType.Items.Clear();
            for (Int32 i = 0; GlobalVariable.GetPrivateProfileString("FFTForm", "TriggerType" + i, "", buffer, buffer.Capacity, filePath); i++)
            {
                cbTriggerType.Items.Add(buffer.ToString());
                buffer.Remove(0, buffer.Length);
            }
            cbTriggerType.SelectedIndex = index1;
            // Sets the caption of the pop-out control panel.
            GlobalVariable.GetPrivateProfileString("FFTForm", "ControlPanel", "", buffer, buffer.Capacity, filePath);
            popManager.Text = buffer.ToString(); buffer.Remove(0, buffer.Length);
        }
        private void ControlOnLanguage(Control ctrlParent, StringBuilder sb)
        {
            // Recursively retranslates every descendant of ctrlParent. Strings are read from
            // GlobalVariable.LanguageFilePath.
            String ctrlKey;
            foreach (Control ctrl in ctrlParent.Controls)
            {
                // A control whose Tag is a string uses it as the key for its Text. Controls
                // without a string Tag keep their text.
                ctrlKey = ctrl.Tag as String;
                if (ctrlKey != null)
                {
                    GlobalVariable.GetPrivateProfileString("FFTForm", ctrlKey, "", sb, sb.Capacity,
                        GlobalVariable.LanguageFilePath);
                    ctrl.Text = sb.ToString(); sb.Remove(0, sb.Length);
                }
                // GetToolTip returns an empty string for controls without a tooltip, so those are
                // skipped below.
                ctrlKey = toolTip1.GetToolTip(ctrl);
                // Only controls that already have a tooltip are retranslated, using the key "TS"
                // followed by the control name.
                if (ctrlKey != null && !ctrlKey.Equals("") && ctrl.Name != "")
                {
                    GlobalVariable.GetPrivateProfileString("FFTForm", "TS" + ctrl.Name, "", sb, sb.Capacity,
                        GlobalVariable.LanguageFilePath);
                    toolTip1.SetToolTip(ctrl, sb.ToString()); sb.Remove(0, sb.Length);
                }
                // Recurses into group boxes, tab controls and tab pages so that nested controls
                // are reached.
                if (ctrl.Controls.Count != 0)
                {
                    ControlOnLanguage(ctrl, sb);
                }
            }
        }
        public void OnlineModeChanged(Boolean bOnline)
        {
            // Both buttons follow the online state. The push flags are left as they are.
            btnStart.Enabled = btnStop.Enabled = bOnline;
        }
        public void ContinuingCommunicationFlagIsSet()
        {
            // The buttons are disabled only when this form is idle, so a capture running here
            // keeps its buttons usable.
            if (!bBtnStartPush)
            {
                btnStart.Enabled = btnStop.Enabled = false;
            }
        }
        public void ContinuingCommunicationFlagIsCleared()
        {
            // Re-enables both buttons in every case.
            btnStart.Enabled = btnStop.Enabled = true;
        }
        private void tbHelp_Click(object sender, EventArgs e)
        {
            // The help file path is resolved against the process's current directory.
            String pathHelp = Path.GetFullPath("SDA_help.chm");
            String chapter = Path.Combine("help", "servo_manual_control_fourier_transfer.htm");
            Help.ShowHelp(this, pathHelp, HelpNavigator.Topic, chapter);
        }
        /// <summary>
        /// Besides designer components, it releases the four button bitmaps and closes and deletes
        /// the history file.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                bmpStartPop.Dispose();
                bmpStartPush.Dispose();
                bmpStopPop.Dispose();
                bmpStopPush.Dispose();
                DisposeFileIO();
            }
            base.Dispose(disposing);
        }
        #region 表單設計工具產生的程式碼
        /// <summary>
        /// Designer layout. It fixes the item orders that the code relies on: retrieve items none,
        /// current and speed at indices 0 to 2, and trigger types at 0 to 2. It also sets timer1's
        /// 1 ms interval, the -5000..5000 trigger range, the scroll bar's Maximum of 9, and FFT
        /// display as the default view.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            hScrollBar1 = new System.Windows.Forms.HScrollBar();
            label8 = new System.Windows.Forms.Label();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage3 = new System.Windows.Forms.TabPage();
            rbOriginData_current = new System.Windows.Forms.RadioButton();
            rbFFTData_current = new System.Windows.Forms.RadioButton();
            tabPage4 = new System.Windows.Forms.TabPage();
            rbOriginData_speed = new System.Windows.Forms.RadioButton();
            rbFFTData_speed = new System.Windows.Forms.RadioButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnStop = new System.Windows.Forms.Button();
            btnStart = new System.Windows.Forms.Button();
            rbRepeatCapture = new System.Windows.Forms.RadioButton();
            rbSingleCapture = new System.Windows.Forms.RadioButton();
            label7 = new System.Windows.Forms.Label();
            nudTriggerValue = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            cbTriggerType = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            ckDB1 = new System.Windows.Forms.CheckBox();
            ccbLineColor1 = new EUControl.ColorComboBox();
            label6 = new System.Windows.Forms.Label();
            cbRetrieveItem1 = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            ckDB2 = new System.Windows.Forms.CheckBox();
            ccbLineColor2 = new EUControl.ColorComboBox();
            label1 = new System.Windows.Forms.Label();
            cbRetrieveItem2 = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            timer1 = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage4.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nudTriggerValue)).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // tabStrip1
            // 
            this.tabStrip1.Size = new System.Drawing.Size(792, 24);
            // 
            // windowLatticeContainer
            // 
            this.windowLatticeContainer.Size = new System.Drawing.Size(792, 500);
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(groupBox1);
            panel1.ForeColor = System.Drawing.Color.Black;
            panel1.Location = new System.Drawing.Point(220, 52);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(270, 400);
            panel1.TabIndex = 6;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = System.Drawing.Color.SteelBlue;
            groupBox2.Controls.Add(hScrollBar1);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(tabControl2);
            groupBox2.Location = new System.Drawing.Point(8, 252);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(251, 140);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Tag = "DisplaySetup";
            groupBox2.Text = "顯示設定";
            // 
            // hScrollBar1
            // 
            hScrollBar1.Location = new System.Drawing.Point(8, 121);
            hScrollBar1.Maximum = 9;
            hScrollBar1.Name = "hScrollBar1";
            hScrollBar1.Size = new System.Drawing.Size(234, 16);
            hScrollBar1.TabIndex = 3;
            hScrollBar1.Scroll += hScrollBar1_Scroll;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(6, 101);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(56, 12);
            label8.TabIndex = 2;
            label8.Tag = "TimeBar";
            label8.Text = "擷取數據:";
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPage3);
            tabControl2.Controls.Add(tabPage4);
            tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            tabControl2.HotTrack = true;
            tabControl2.Location = new System.Drawing.Point(8, 21);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(234, 77);
            tabControl2.TabIndex = 1;
            tabControl2.DrawItem += tabControl_DrawItem;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.Color.LightSkyBlue;
            tabPage3.Controls.Add(rbOriginData_current);
            tabPage3.Controls.Add(rbFFTData_current);
            tabPage3.Location = new System.Drawing.Point(4, 21);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(226, 52);
            tabPage3.TabIndex = 0;
            tabPage3.Tag = "Current";
            tabPage3.Text = "電流";
            // 
            // rbOriginData_current
            // 
            rbOriginData_current.AutoSize = true;
            rbOriginData_current.Location = new System.Drawing.Point(8, 6);
            rbOriginData_current.Name = "rbOriginData_current";
            rbOriginData_current.Size = new System.Drawing.Size(107, 16);
            rbOriginData_current.TabIndex = 1;
            rbOriginData_current.TabStop = true;
            rbOriginData_current.Tag = "DisplayOriginData";
            rbOriginData_current.Text = "顯示原始的資料";
            rbOriginData_current.UseVisualStyleBackColor = true;
            rbOriginData_current.CheckedChanged += rbOriginData_current_CheckedChanged;
            // 
            // rbFFTData_current
            // 
            rbFFTData_current.AutoSize = true;
            rbFFTData_current.Checked = true;
            rbFFTData_current.Location = new System.Drawing.Point(8, 28);
            rbFFTData_current.Name = "rbFFTData_current";
            rbFFTData_current.Size = new System.Drawing.Size(138, 16);
            rbFFTData_current.TabIndex = 0;
            rbFFTData_current.TabStop = true;
            rbFFTData_current.Tag = "DisplayFFTData";
            rbFFTData_current.Text = "顯示FFT轉換後的資料";
            rbFFTData_current.UseVisualStyleBackColor = true;
            rbFFTData_current.CheckedChanged += rbFFTData_current_CheckedChanged;
            // 
            // tabPage4
            // 
            tabPage4.BackColor = System.Drawing.Color.LightCyan;
            tabPage4.Controls.Add(rbOriginData_speed);
            tabPage4.Controls.Add(rbFFTData_speed);
            tabPage4.Location = new System.Drawing.Point(4, 21);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(226, 52);
            tabPage4.TabIndex = 1;
            tabPage4.Tag = "Speed";
            tabPage4.Text = "速度";
            // 
            // rbOriginData_speed
            // 
            rbOriginData_speed.AutoSize = true;
            rbOriginData_speed.Location = new System.Drawing.Point(8, 6);
            rbOriginData_speed.Name = "rbOriginData_speed";
            rbOriginData_speed.Size = new System.Drawing.Size(107, 16);
            rbOriginData_speed.TabIndex = 4;
            rbOriginData_speed.TabStop = true;
            rbOriginData_speed.Tag = "DisplayOriginData";
            rbOriginData_speed.Text = "顯示原始的資料";
            rbOriginData_speed.UseVisualStyleBackColor = true;
            rbOriginData_speed.CheckedChanged += rbOriginData_speed_CheckedChanged;
            // 
            // rbFFTData_speed
            // 
            rbFFTData_speed.AutoSize = true;
            rbFFTData_speed.Checked = true;
            rbFFTData_speed.Location = new System.Drawing.Point(8, 28);
            rbFFTData_speed.Name = "rbFFTData_speed";
            rbFFTData_speed.Size = new System.Drawing.Size(138, 16);
            rbFFTData_speed.TabIndex = 3;
            rbFFTData_speed.TabStop = true;
            rbFFTData_speed.Tag = "DisplayFFTData";
            rbFFTData_speed.Text = "顯示FFT轉換後的資料";
            rbFFTData_speed.UseVisualStyleBackColor = true;
            rbFFTData_speed.CheckedChanged += rbFFTData_speed_CheckedChanged;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.SteelBlue;
            groupBox1.Controls.Add(btnStop);
            groupBox1.Controls.Add(btnStart);
            groupBox1.Controls.Add(rbRepeatCapture);
            groupBox1.Controls.Add(rbSingleCapture);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(nudTriggerValue);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(cbTriggerType);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(tabControl1);
            groupBox1.Location = new System.Drawing.Point(8, 7);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(251, 239);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Tag = "ReadSetup";
            groupBox1.Text = "讀取設定";
            // 
            // btnStop
            // 
            btnStop.Location = new System.Drawing.Point(202, 197);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size(32, 32);
            btnStop.TabIndex = 25;
            toolTip1.SetToolTip(btnStop, "停止擷取。");
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += btnStop_Click;
            // 
            // btnStart
            // 
            btnStart.Location = new System.Drawing.Point(172, 197);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(32, 32);
            btnStart.TabIndex = 24;
            toolTip1.SetToolTip(btnStart, "開始擷取。");
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += btnStart_Click;
            // 
            // rbRepeatCapture
            // 
            rbRepeatCapture.AutoSize = true;
            rbRepeatCapture.Location = new System.Drawing.Point(20, 219);
            rbRepeatCapture.Name = "rbRepeatCapture";
            rbRepeatCapture.Size = new System.Drawing.Size(71, 16);
            rbRepeatCapture.TabIndex = 23;
            rbRepeatCapture.Tag = "RepeatCapture";
            rbRepeatCapture.Text = "反覆擷取";
            rbRepeatCapture.UseVisualStyleBackColor = true;
            // 
            // rbSingleCapture
            // 
            rbSingleCapture.AutoSize = true;
            rbSingleCapture.Checked = true;
            rbSingleCapture.Location = new System.Drawing.Point(20, 197);
            rbSingleCapture.Name = "rbSingleCapture";
            rbSingleCapture.Size = new System.Drawing.Size(71, 16);
            rbSingleCapture.TabIndex = 22;
            rbSingleCapture.TabStop = true;
            rbSingleCapture.Tag = "SingleCapture";
            rbSingleCapture.Text = "單一擷取";
            rbSingleCapture.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.SystemColors.ControlText;
            label7.Location = new System.Drawing.Point(210, 167);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(24, 12);
            label7.TabIndex = 21;
            label7.Text = "rpm";
            // 
            // nudTriggerValue
            // 
            nudTriggerValue.BackColor = System.Drawing.Color.Gainsboro;
            nudTriggerValue.Enabled = false;
            nudTriggerValue.Location = new System.Drawing.Point(127, 165);
            nudTriggerValue.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            nudTriggerValue.Minimum = new decimal(new int[] { 5000, 0, 0, -2147483648 });
            nudTriggerValue.Name = "nudTriggerValue";
            nudTriggerValue.Size = new System.Drawing.Size(77, 22);
            nudTriggerValue.TabIndex = 20;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.SystemColors.ControlText;
            label5.Location = new System.Drawing.Point(18, 167);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 12);
            label5.TabIndex = 19;
            label5.Tag = "TriggerValue";
            label5.Text = "觸發數值:";
            // 
            // cbTriggerType
            // 
            cbTriggerType.BackColor = System.Drawing.Color.Gainsboro;
            cbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTriggerType.FormattingEnabled = true;
            cbTriggerType.Items.AddRange(new object[] { "立即觸發", "上緣觸發", "下緣觸發" });
            cbTriggerType.Location = new System.Drawing.Point(127, 139);
            cbTriggerType.Name = "cbTriggerType";
            cbTriggerType.Size = new System.Drawing.Size(107, 20);
            cbTriggerType.TabIndex = 18;
            cbTriggerType.SelectedIndexChanged += cbTriggerType_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.SystemColors.ControlText;
            label4.Location = new System.Drawing.Point(18, 142);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(56, 12);
            label4.TabIndex = 17;
            label4.Tag = "TriggerMethod";
            label4.Text = "觸發條件:";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            tabControl1.HotTrack = true;
            tabControl1.Location = new System.Drawing.Point(8, 21);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(234, 116);
            tabControl1.TabIndex = 0;
            tabControl1.DrawItem += tabControl_DrawItem;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.LightSkyBlue;
            tabPage1.Controls.Add(ckDB1);
            tabPage1.Controls.Add(ccbLineColor1);
            tabPage1.Controls.Add(label6);
            tabPage1.Controls.Add(cbRetrieveItem1);
            tabPage1.Controls.Add(label3);
            tabPage1.Location = new System.Drawing.Point(4, 21);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(226, 91);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "CH1";
            // 
            // ckDB1
            // 
            ckDB1.AutoSize = true;
            ckDB1.Location = new System.Drawing.Point(8, 69);
            ckDB1.Name = "ckDB1";
            ckDB1.Size = new System.Drawing.Size(88, 16);
            ckDB1.TabIndex = 15;
            ckDB1.Tag = "DBUnit";
            ckDB1.Text = "以DB為單位";
            toolTip1.SetToolTip(ckDB1, "是否將經過快速傅立葉轉換後的資料轉成DB值。");
            ckDB1.UseVisualStyleBackColor = true;
            // 
            // ccbLineColor1
            // 
            ccbLineColor1.BackColor = System.Drawing.Color.Firebrick;
            ccbLineColor1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            ccbLineColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ccbLineColor1.ForeColor = System.Drawing.SystemColors.Window;
            ccbLineColor1.FormattingEnabled = true;
            ccbLineColor1.Location = new System.Drawing.Point(115, 39);
            ccbLineColor1.Name = "ccbLineColor1";
            ccbLineColor1.Size = new System.Drawing.Size(107, 23);
            ccbLineColor1.TabIndex = 14;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 42);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(56, 12);
            label6.TabIndex = 13;
            label6.Tag = "SeriesColor";
            label6.Text = "線條顏色:";
            // 
            // cbRetrieveItem1
            // 
            cbRetrieveItem1.BackColor = System.Drawing.Color.Gainsboro;
            cbRetrieveItem1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRetrieveItem1.FormattingEnabled = true;
            cbRetrieveItem1.Items.AddRange(new object[] { "無", "電流", "速度" });
            cbRetrieveItem1.Location = new System.Drawing.Point(115, 13);
            cbRetrieveItem1.Name = "cbRetrieveItem1";
            cbRetrieveItem1.Size = new System.Drawing.Size(107, 20);
            cbRetrieveItem1.TabIndex = 11;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 16);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 12);
            label3.TabIndex = 10;
            label3.Tag = "RetrieveItem";
            label3.Text = "擷取項目:";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.LightCyan;
            tabPage2.Controls.Add(ckDB2);
            tabPage2.Controls.Add(ccbLineColor2);
            tabPage2.Controls.Add(label1);
            tabPage2.Controls.Add(cbRetrieveItem2);
            tabPage2.Controls.Add(label2);
            tabPage2.Location = new System.Drawing.Point(4, 21);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(226, 91);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "CH2";
            // 
            // ckDB2
            // 
            ckDB2.AutoSize = true;
            ckDB2.Location = new System.Drawing.Point(8, 69);
            ckDB2.Name = "ckDB2";
            ckDB2.Size = new System.Drawing.Size(88, 16);
            ckDB2.TabIndex = 19;
            ckDB2.Tag = "DBUnit";
            ckDB2.Text = "以DB為單位";
            toolTip1.SetToolTip(ckDB2, "是否將經過快速傅立葉轉換後的資料轉成DB值。");
            ckDB2.UseVisualStyleBackColor = true;
            // 
            // ccbLineColor2
            // 
            ccbLineColor2.BackColor = System.Drawing.Color.Indigo;
            ccbLineColor2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            ccbLineColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ccbLineColor2.FormattingEnabled = true;
            ccbLineColor2.Location = new System.Drawing.Point(115, 39);
            ccbLineColor2.Name = "ccbLineColor2";
            ccbLineColor2.Size = new System.Drawing.Size(107, 23);
            ccbLineColor2.TabIndex = 18;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 42);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(56, 12);
            label1.TabIndex = 17;
            label1.Tag = "SeriesColor";
            label1.Text = "線條顏色:";
            // 
            // cbRetrieveItem2
            // 
            cbRetrieveItem2.BackColor = System.Drawing.Color.Gainsboro;
            cbRetrieveItem2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRetrieveItem2.FormattingEnabled = true;
            cbRetrieveItem2.Items.AddRange(new object[] { "無", "電流", "速度" });
            cbRetrieveItem2.Location = new System.Drawing.Point(115, 13);
            cbRetrieveItem2.Name = "cbRetrieveItem2";
            cbRetrieveItem2.Size = new System.Drawing.Size(107, 20);
            cbRetrieveItem2.TabIndex = 16;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 16);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 12);
            label2.TabIndex = 15;
            label2.Tag = "RetrieveItem";
            label2.Text = "擷取項目:";
            // 
            // timer1
            // 
            timer1.Interval = 1;
            timer1.Tick += timer1_Tick;
            // 
            // FFTForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(panel1);
            this.Name = "FFTForm";
            this.ShowIcon = false;
            this.Text = "快速傅立葉轉換";
            this.Controls.SetChildIndex(this.tabStrip1, 0);
            this.Controls.SetChildIndex(this.windowLatticeContainer, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            panel1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nudTriggerValue)).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox cbRetrieveItem1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private ColorComboBox ccbLineColor1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbTriggerType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudTriggerValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbRepeatCapture;
        private System.Windows.Forms.RadioButton rbSingleCapture;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.GroupBox groupBox2;
        private ColorComboBox ccbLineColor2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbRetrieveItem2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RadioButton rbFFTData_current;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RadioButton rbOriginData_current;
        /// <summary>
        /// Pages through the history file. Each repeat capture raises its Maximum and Value by one.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rbOriginData_speed;
        private System.Windows.Forms.RadioButton rbFFTData_speed;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Polls the pending RetrieveData step. It is started by btnStart_Click and stopped by
        /// Initial.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private CheckBox ckDB1;
        private CheckBox ckDB2;

        /// <summary>
        /// Shapes the capture: it picks the buffers, the command codes, the ready test and the
        /// record size. None is captureType's default before the first Start.
        /// </summary>
        private enum CaptureType
        {
            None = 0,
            Current = 1,
            Speed = 2,
            Both = 3,
        }
    }
}
