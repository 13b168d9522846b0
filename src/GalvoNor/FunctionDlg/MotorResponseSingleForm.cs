/*
 * Lets the user choose up to four drive quantities, a sampling interval and a trigger, then
 * captures one buffer of samples from the servo drive and plots it. btnStart_Click checks the
 * settings, locks the controls, encodes the channel choices into the hex string ChannelItem and
 * starts the first step of RetrieveData on a worker thread through the delegate's BeginInvoke.
 * timer1_Tick polls that step on the UI thread and starts the next one until the capture is
 * finished. RetrieveData is a state machine on the field process, and it fills CH_data_matrix as
 * it goes. When the capture ends, the tick scales the raw counts with the DSPDefine Q-format and
 * user-scale tables, can add interpolated points, adds a Figure through the PlotForm base, and
 * resets through btnStop_Click and Initial. Both threads share the state fields (process,
 * Channel_Number, readDataNum, bRetrieveFinished, zero_num1, indexDriverType, errMsg). The UI
 * thread reads them only after EndInvoke has returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using CustomPopManager;
using SDAPlotForm;
using SDAPlotForm.Component;
using EUClass;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// 馬達響應圖(單一擷取)
    /// </summary>
    public class MotorResponseSingleForm : PlotForm, IFunctionForm
    {
        /// <summary>
        /// Point counts for the plotted array: 512 samples per channel for SDA, SDP2 and SDE, and
        /// 256 for SDB. Other drive types use 512 × 2 when at least two channels are unused.
        /// </summary>
        private static readonly int BUF_SIZE_SDA = 512, BUF_SIZE_SDB = 256;
        /// <summary>
        /// Display texts, which LanguageChanged replaces from the language file. strSampling starts
        /// labSampling, strTime becomes the figure's time-axis text and strValue the Y description
        /// of each chart.
        /// </summary>
        private string strSampling = "取樣時間", strTime = "時間", strValue = "數值", strResponse = "響應圖";
        /// <summary>
        /// Number of entries the channel drop-downs show. It starts at 40 for SDP2 and SDP3 and 38
        /// otherwise. The constructor lowers it to 35 for SDP3, the Shift handler resets it, and on
        /// SDE2 each drop-down sets it to the full list length.
        /// </summary>
        private int Ch1_Display_Size = (GlobalVariable.ServoType == ServoTypes.SDP2 || GlobalVariable.ServoType == ServoTypes.SDP3) ? 40 : 38;//L型 會增加貳個物理量
        /// <summary>
        /// bBtnStartPush is true while a capture runs and makes a second Start do nothing.
        /// bBtnStopPush is true while idle and makes Stop do nothing. Initial restores false and
        /// true.
        /// </summary>
        private bool bBtnStartPush = false, bBtnStopPush = true;
        /// <summary>
        /// ChannelItem is eight hex characters, two per channel, built at Start and read by every
        /// RetrieveData step and by the plotting code. errMsg receives the failure text from the
        /// Communication calls and is shown when a step fails.
        /// </summary>
        private string ChannelItem, errMsg = "";
        /// <summary>
        /// Raised and pressed images swapped onto btnStart and btnStop to show whether a capture is
        /// running.
        /// </summary>
        private Bitmap bmpStartPush, bmpStartPop, bmpStopPush, bmpStopPop;
        /// <summary>
        /// Track bar units are divided by divisor to give milliseconds, and digFmt formats the
        /// result. OnShown can replace both from the configuration file.
        /// </summary>
        private double divisor = 10;
        private string digFmt = "F1";
        /// <summary>
        /// Hosts panel1 as a pop-up control panel once the constructor has moved the panel out of
        /// the form.
        /// </summary>
        private PopManager popManager;

        //Component
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Button btnIncreaseSampling;
        private TrackBar trackBar1;
        private Button btnDecreaseSampling;
        private Panel panel3;
        private Label labSampling;
        private Button btnStart;
        private Button btnStop;
        private Panel panelCh1;
        private ComboBox cbRetrieveItem1;
        private EUControl.ColorComboBox ccbLineColor1;
        private Label labColor1;
        private Label labItem1;
        /// <summary>
        /// Container for toolTip1 and timer1, so disposing it in Dispose also stops and frees the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        /// <summary>
        /// Drives the capture. With an interval of 1 it asks for the fastest tick a Windows Forms
        /// timer gives, and each tick runs on the UI thread.
        /// </summary>
        private Timer timer1;
        private CheckBox ckDoubleBuffer;
        private Panel panelCh2;
        private Label labColor2;
        private Label labItem2;
        private EUControl.ColorComboBox ccbLineColor2;
        private ComboBox cbRetrieveItem2;
        private Panel panelCh3;
        private Label labColor3;
        private Label labItem3;
        private EUControl.ColorComboBox ccbLineColor3;
        private ComboBox cbRetrieveItem3;
        private Label label7;
        private Label label5;
        private Label label4;
        private NumericUpDown nudTriggerValue;
        private ComboBox cbTriggerType;
        private CheckBox ckMergeChannel;
        private Panel panelCh4;
        private Label labColor4;
        private Label labItem4;
        private EUControl.ColorComboBox ccbLineColor4;
        private ComboBox cbRetrieveItem4;
        private Button btnTunning;
        /// <summary>
        /// Same signature as RetrieveData, so that one capture step can run on a thread-pool thread
        /// and report through EndInvoke whether its transfer succeeded.
        /// </summary>
        private delegate bool RetrieveDataDelegate(string item, int triggerType, int triggerValue, bool bDoubleBuffer, int sampling);
        private RetrieveDataDelegate retrieveDataDelegate;
        /// <summary>
        /// Handle of the step now running, or null when no step is pending. The timer, Stop and
        /// form closing each end it with EndInvoke before they touch the shared state.
        /// </summary>
        private IAsyncResult asyncResult;
        /// <summary>
        /// Created together with this form and replaced in btnTunning_Click once it has been
        /// disposed.
        /// </summary>
        private CurrentGainAdjustForm gainfrm = new CurrentGainAdjustForm();
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1 and timer1, so this also releases the polling timer.
            if (disposing && (components != null))
            { components.Dispose(); }

            // The four button bitmaps belong to this form and are released here.
            if (disposing)
            { bmpStartPop.Dispose(); bmpStartPush.Dispose(); bmpStopPop.Dispose(); bmpStopPush.Dispose(); }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control-panel layout inside panel1 and wires the handlers. All four
        /// retrieve-item combos share cbRetrieveItem_DropDown, so each list is rebuilt when it is
        /// opened. The constructor later moves panel1 into the pop-up manager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorResponseSingleForm));

            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTunning = new System.Windows.Forms.Button();
            this.panelCh4 = new System.Windows.Forms.Panel();
            this.labColor4 = new System.Windows.Forms.Label();
            this.labItem4 = new System.Windows.Forms.Label();
            this.ccbLineColor4 = new EUControl.ColorComboBox();
            this.cbRetrieveItem4 = new System.Windows.Forms.ComboBox();
            this.ckMergeChannel = new System.Windows.Forms.CheckBox();
            this.panelCh3 = new System.Windows.Forms.Panel();
            this.labColor3 = new System.Windows.Forms.Label();
            this.labItem3 = new System.Windows.Forms.Label();
            this.ccbLineColor3 = new EUControl.ColorComboBox();
            this.cbRetrieveItem3 = new System.Windows.Forms.ComboBox();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.labColor2 = new System.Windows.Forms.Label();
            this.labItem2 = new System.Windows.Forms.Label();
            this.ccbLineColor2 = new EUControl.ColorComboBox();
            this.cbRetrieveItem2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudTriggerValue = new System.Windows.Forms.NumericUpDown();
            this.cbTriggerType = new System.Windows.Forms.ComboBox();
            this.ckDoubleBuffer = new System.Windows.Forms.CheckBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labSampling = new System.Windows.Forms.Label();
            this.btnDecreaseSampling = new System.Windows.Forms.Button();
            this.btnIncreaseSampling = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.labColor1 = new System.Windows.Forms.Label();
            this.labItem1 = new System.Windows.Forms.Label();
            this.ccbLineColor1 = new EUControl.ColorComboBox();
            this.cbRetrieveItem1 = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panelCh4.SuspendLayout();
            this.panelCh3.SuspendLayout();
            this.panelCh2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTriggerValue)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelCh1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabStrip1
            // 
            this.tabStrip1.Location = new System.Drawing.Point(0, 53);
            this.tabStrip1.Size = new System.Drawing.Size(492, 24);
            // 
            // windowLatticeContainer
            // 
            this.windowLatticeContainer.Size = new System.Drawing.Size(492, 489);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(45)))), ((int)(((byte)(60)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnTunning);
            this.panel1.Controls.Add(this.panelCh4);
            this.panel1.Controls.Add(this.ckMergeChannel);
            this.panel1.Controls.Add(this.panelCh3);
            this.panel1.Controls.Add(this.panelCh2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nudTriggerValue);
            this.panel1.Controls.Add(this.cbTriggerType);
            this.panel1.Controls.Add(this.ckDoubleBuffer);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.btnDecreaseSampling);
            this.panel1.Controls.Add(this.btnIncreaseSampling);
            this.panel1.Controls.Add(this.trackBar1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panelCh1);
            this.panel1.Location = new System.Drawing.Point(12, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(377, 500);
            this.panel1.TabIndex = 1;
            // 
            // btnTunning
            // 
            this.btnTunning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.btnTunning.BackgroundImage = global::GalvoNor.Properties.Resources._4749061;
            this.btnTunning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTunning.Location = new System.Drawing.Point(267, 457);
            this.btnTunning.Name = "btnTunning";
            this.btnTunning.Size = new System.Drawing.Size(32, 26);
            this.btnTunning.TabIndex = 15;
            this.toolTip1.SetToolTip(this.btnTunning, "電流調適");
            this.btnTunning.UseVisualStyleBackColor = false;
            this.btnTunning.Visible = false;
            this.btnTunning.Click += new System.EventHandler(this.btnTunning_Click);
            // 
            // panelCh4
            // 
            this.panelCh4.BackColor = System.Drawing.Color.Gray;
            this.panelCh4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCh4.Controls.Add(this.labColor4);
            this.panelCh4.Controls.Add(this.labItem4);
            this.panelCh4.Controls.Add(this.ccbLineColor4);
            this.panelCh4.Controls.Add(this.cbRetrieveItem4);
            this.panelCh4.Location = new System.Drawing.Point(15, 336);
            this.panelCh4.Name = "panelCh4";
            this.panelCh4.Size = new System.Drawing.Size(342, 70);
            this.panelCh4.TabIndex = 14;
            // 
            // labColor4
            // 
            this.labColor4.Location = new System.Drawing.Point(3, 37);
            this.labColor4.Name = "labColor4";
            this.labColor4.Size = new System.Drawing.Size(77, 11);
            this.labColor4.TabIndex = 2;
            this.labColor4.Tag = "SeriesColor";
            this.labColor4.Text = "線條顏色:";
            this.labColor4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labItem4
            // 
            this.labItem4.Location = new System.Drawing.Point(3, 11);
            this.labItem4.Name = "labItem4";
            this.labItem4.Size = new System.Drawing.Size(77, 17);
            this.labItem4.TabIndex = 0;
            this.labItem4.Tag = "RetrieveItem";
            this.labItem4.Text = "擷取項目:";
            this.labItem4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccbLineColor4
            // 
            this.ccbLineColor4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.ccbLineColor4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbLineColor4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbLineColor4.FormattingEnabled = true;
            this.ccbLineColor4.Location = new System.Drawing.Point(86, 34);
            this.ccbLineColor4.Name = "ccbLineColor4";
            this.ccbLineColor4.Size = new System.Drawing.Size(119, 23);
            this.ccbLineColor4.TabIndex = 3;
            // 
            // cbRetrieveItem4
            // 
            this.cbRetrieveItem4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetrieveItem4.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbRetrieveItem4.FormattingEnabled = true;
            this.cbRetrieveItem4.IntegralHeight = false;
            this.cbRetrieveItem4.Location = new System.Drawing.Point(86, 8);
            this.cbRetrieveItem4.MaxDropDownItems = 20;
            this.cbRetrieveItem4.Name = "cbRetrieveItem4";
            this.cbRetrieveItem4.Size = new System.Drawing.Size(235, 21);
            this.cbRetrieveItem4.TabIndex = 1;
            this.cbRetrieveItem4.DropDown += new System.EventHandler(this.cbRetrieveItem_DropDown);
            // 
            // ckMergeChannel
            // 
            this.ckMergeChannel.AutoSize = true;
            this.ckMergeChannel.ForeColor = System.Drawing.Color.White;
            this.ckMergeChannel.Location = new System.Drawing.Point(15, 110);
            this.ckMergeChannel.Name = "ckMergeChannel";
            this.ckMergeChannel.Size = new System.Drawing.Size(72, 16);
            this.ckMergeChannel.TabIndex = 13;
            this.ckMergeChannel.Tag = "MergeChannel";
            this.ckMergeChannel.Text = "合併通道";
            this.ckMergeChannel.UseVisualStyleBackColor = true;
            // 
            // panelCh3
            // 
            this.panelCh3.BackColor = System.Drawing.Color.LightGray;
            this.panelCh3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCh3.Controls.Add(this.labColor3);
            this.panelCh3.Controls.Add(this.labItem3);
            this.panelCh3.Controls.Add(this.ccbLineColor3);
            this.panelCh3.Controls.Add(this.cbRetrieveItem3);
            this.panelCh3.Location = new System.Drawing.Point(15, 268);
            this.panelCh3.Name = "panelCh3";
            this.panelCh3.Size = new System.Drawing.Size(342, 70);
            this.panelCh3.TabIndex = 6;
            // 
            // labColor3
            // 
            this.labColor3.Location = new System.Drawing.Point(3, 37);
            this.labColor3.Name = "labColor3";
            this.labColor3.Size = new System.Drawing.Size(77, 11);
            this.labColor3.TabIndex = 2;
            this.labColor3.Tag = "SeriesColor";
            this.labColor3.Text = "線條顏色:";
            this.labColor3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labItem3
            // 
            this.labItem3.Location = new System.Drawing.Point(3, 11);
            this.labItem3.Name = "labItem3";
            this.labItem3.Size = new System.Drawing.Size(77, 17);
            this.labItem3.TabIndex = 0;
            this.labItem3.Tag = "RetrieveItem";
            this.labItem3.Text = "擷取項目:";
            this.labItem3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccbLineColor3
            // 
            this.ccbLineColor3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ccbLineColor3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbLineColor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbLineColor3.FormattingEnabled = true;
            this.ccbLineColor3.Location = new System.Drawing.Point(86, 34);
            this.ccbLineColor3.Name = "ccbLineColor3";
            this.ccbLineColor3.Size = new System.Drawing.Size(119, 23);
            this.ccbLineColor3.TabIndex = 3;
            // 
            // cbRetrieveItem3
            // 
            this.cbRetrieveItem3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetrieveItem3.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbRetrieveItem3.FormattingEnabled = true;
            this.cbRetrieveItem3.IntegralHeight = false;
            this.cbRetrieveItem3.Location = new System.Drawing.Point(86, 8);
            this.cbRetrieveItem3.MaxDropDownItems = 20;
            this.cbRetrieveItem3.Name = "cbRetrieveItem3";
            this.cbRetrieveItem3.Size = new System.Drawing.Size(235, 21);
            this.cbRetrieveItem3.TabIndex = 1;
            this.cbRetrieveItem3.DropDown += new System.EventHandler(this.cbRetrieveItem_DropDown);
            // 
            // panelCh2
            // 
            this.panelCh2.BackColor = System.Drawing.Color.Gray;
            this.panelCh2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCh2.Controls.Add(this.labColor2);
            this.panelCh2.Controls.Add(this.labItem2);
            this.panelCh2.Controls.Add(this.ccbLineColor2);
            this.panelCh2.Controls.Add(this.cbRetrieveItem2);
            this.panelCh2.Location = new System.Drawing.Point(15, 200);
            this.panelCh2.Name = "panelCh2";
            this.panelCh2.Size = new System.Drawing.Size(342, 70);
            this.panelCh2.TabIndex = 6;
            // 
            // labColor2
            // 
            this.labColor2.Location = new System.Drawing.Point(3, 37);
            this.labColor2.Name = "labColor2";
            this.labColor2.Size = new System.Drawing.Size(77, 11);
            this.labColor2.TabIndex = 2;
            this.labColor2.Tag = "SeriesColor";
            this.labColor2.Text = "線條顏色:";
            this.labColor2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labItem2
            // 
            this.labItem2.Location = new System.Drawing.Point(3, 11);
            this.labItem2.Name = "labItem2";
            this.labItem2.Size = new System.Drawing.Size(77, 17);
            this.labItem2.TabIndex = 0;
            this.labItem2.Tag = "RetrieveItem";
            this.labItem2.Text = "擷取項目:";
            this.labItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccbLineColor2
            // 
            this.ccbLineColor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(80)))));
            this.ccbLineColor2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbLineColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbLineColor2.FormattingEnabled = true;
            this.ccbLineColor2.Location = new System.Drawing.Point(86, 34);
            this.ccbLineColor2.Name = "ccbLineColor2";
            this.ccbLineColor2.Size = new System.Drawing.Size(119, 23);
            this.ccbLineColor2.TabIndex = 3;
            // 
            // cbRetrieveItem2
            // 
            this.cbRetrieveItem2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetrieveItem2.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbRetrieveItem2.FormattingEnabled = true;
            this.cbRetrieveItem2.IntegralHeight = false;
            this.cbRetrieveItem2.Location = new System.Drawing.Point(86, 8);
            this.cbRetrieveItem2.MaxDropDownItems = 20;
            this.cbRetrieveItem2.Name = "cbRetrieveItem2";
            this.cbRetrieveItem2.Size = new System.Drawing.Size(235, 21);
            this.cbRetrieveItem2.TabIndex = 1;
            this.cbRetrieveItem2.DropDown += new System.EventHandler(this.cbRetrieveItem_DropDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(224, 463);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "rpm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(31, 463);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 12);
            this.label5.TabIndex = 10;
            this.label5.Tag = "TriggerValue";
            this.label5.Text = "觸發數值:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(31, 437);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 12);
            this.label4.TabIndex = 8;
            this.label4.Tag = "TriggerMethod";
            this.label4.Text = "觸發條件:";
            // 
            // nudTriggerValue
            // 
            this.nudTriggerValue.BackColor = System.Drawing.Color.LightGray;
            this.nudTriggerValue.Enabled = false;
            this.nudTriggerValue.Location = new System.Drawing.Point(129, 461);
            this.nudTriggerValue.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudTriggerValue.Minimum = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
            this.nudTriggerValue.Name = "nudTriggerValue";
            this.nudTriggerValue.Size = new System.Drawing.Size(89, 22);
            this.nudTriggerValue.TabIndex = 11;
            this.nudTriggerValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // cbTriggerType
            // 
            this.cbTriggerType.BackColor = System.Drawing.Color.LightGray;
            this.cbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerType.FormattingEnabled = true;
            this.cbTriggerType.Items.AddRange(new object[] {
            "立即觸發",
            "上緣觸發",
            "下緣觸發"});
            this.cbTriggerType.Location = new System.Drawing.Point(129, 434);
            this.cbTriggerType.Name = "cbTriggerType";
            this.cbTriggerType.Size = new System.Drawing.Size(119, 20);
            this.cbTriggerType.TabIndex = 9;
            this.cbTriggerType.SelectedIndexChanged += new System.EventHandler(this.cbTriggerType_SelectedIndexChanged);
            // 
            // ckDoubleBuffer
            // 
            this.ckDoubleBuffer.AutoSize = true;
            this.ckDoubleBuffer.ForeColor = System.Drawing.Color.White;
            this.ckDoubleBuffer.Location = new System.Drawing.Point(15, 414);
            this.ckDoubleBuffer.Name = "ckDoubleBuffer";
            this.ckDoubleBuffer.Size = new System.Drawing.Size(108, 16);
            this.ckDoubleBuffer.TabIndex = 7;
            this.ckDoubleBuffer.Tag = "DoubleBuffer";
            this.ckDoubleBuffer.Text = "擷取雙倍資料量";
            this.toolTip1.SetToolTip(this.ckDoubleBuffer, "是否要將擷取的資料量變為雙倍。");
            this.ckDoubleBuffer.UseVisualStyleBackColor = true;
            this.ckDoubleBuffer.Visible = false;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.btnStop.Location = new System.Drawing.Point(186, 94);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(32, 32);
            this.btnStop.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnStop, "停止擷取。");
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.btnStart.Location = new System.Drawing.Point(155, 94);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(32, 32);
            this.btnStart.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnStart, "開始擷取。");
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labSampling);
            this.panel3.Location = new System.Drawing.Point(99, 68);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(176, 23);
            this.panel3.TabIndex = 4;
            // 
            // labSampling
            // 
            this.labSampling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSampling.ForeColor = System.Drawing.Color.White;
            this.labSampling.Location = new System.Drawing.Point(0, 0);
            this.labSampling.Name = "labSampling";
            this.labSampling.Size = new System.Drawing.Size(176, 23);
            this.labSampling.TabIndex = 0;
            this.labSampling.Text = "取樣時間 = 0.1 ms";
            this.labSampling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDecreaseSampling
            // 
            this.btnDecreaseSampling.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.btnDecreaseSampling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDecreaseSampling.BackgroundImage")));
            this.btnDecreaseSampling.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDecreaseSampling.Location = new System.Drawing.Point(73, 39);
            this.btnDecreaseSampling.Name = "btnDecreaseSampling";
            this.btnDecreaseSampling.Size = new System.Drawing.Size(24, 23);
            this.btnDecreaseSampling.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnDecreaseSampling, "減少取樣時間。");
            this.btnDecreaseSampling.UseVisualStyleBackColor = false;
            this.btnDecreaseSampling.Click += new System.EventHandler(this.btnDecreaseSampling_Click);
            // 
            // btnIncreaseSampling
            // 
            this.btnIncreaseSampling.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.btnIncreaseSampling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIncreaseSampling.BackgroundImage")));
            this.btnIncreaseSampling.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIncreaseSampling.Location = new System.Drawing.Point(275, 39);
            this.btnIncreaseSampling.Name = "btnIncreaseSampling";
            this.btnIncreaseSampling.Size = new System.Drawing.Size(24, 23);
            this.btnIncreaseSampling.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnIncreaseSampling, "增加取樣時間。");
            this.btnIncreaseSampling.UseVisualStyleBackColor = false;
            this.btnIncreaseSampling.Click += new System.EventHandler(this.btnIncreaseSampling_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(99, 37);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(176, 45);
            this.trackBar1.TabIndex = 1;
            this.trackBar1.TickFrequency = 50;
            this.trackBar1.Value = 1;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(99, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(176, 32);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(40)))), ((int)(((byte)(64)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 32);
            this.label1.TabIndex = 0;
            this.label1.Tag = "ControlPanel";
            this.label1.Text = "控制面板";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCh1
            // 
            this.panelCh1.BackColor = System.Drawing.Color.LightGray;
            this.panelCh1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCh1.Controls.Add(this.labColor1);
            this.panelCh1.Controls.Add(this.labItem1);
            this.panelCh1.Controls.Add(this.ccbLineColor1);
            this.panelCh1.Controls.Add(this.cbRetrieveItem1);
            this.panelCh1.Location = new System.Drawing.Point(15, 132);
            this.panelCh1.Name = "panelCh1";
            this.panelCh1.Size = new System.Drawing.Size(342, 70);
            this.panelCh1.TabIndex = 5;
            // 
            // labColor1
            // 
            this.labColor1.Location = new System.Drawing.Point(3, 38);
            this.labColor1.Name = "labColor1";
            this.labColor1.Size = new System.Drawing.Size(77, 20);
            this.labColor1.TabIndex = 2;
            this.labColor1.Tag = "SeriesColor";
            this.labColor1.Text = "線條顏色:";
            this.labColor1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labItem1
            // 
            this.labItem1.Location = new System.Drawing.Point(3, 12);
            this.labItem1.Name = "labItem1";
            this.labItem1.Size = new System.Drawing.Size(77, 17);
            this.labItem1.TabIndex = 0;
            this.labItem1.Tag = "RetrieveItem";
            this.labItem1.Text = "擷取項目:";
            this.labItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccbLineColor1
            // 
            this.ccbLineColor1.BackColor = System.Drawing.Color.Red;
            this.ccbLineColor1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbLineColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ccbLineColor1.FormattingEnabled = true;
            this.ccbLineColor1.Location = new System.Drawing.Point(86, 35);
            this.ccbLineColor1.Name = "ccbLineColor1";
            this.ccbLineColor1.Size = new System.Drawing.Size(119, 23);
            this.ccbLineColor1.TabIndex = 3;
            // 
            // cbRetrieveItem1
            // 
            this.cbRetrieveItem1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetrieveItem1.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbRetrieveItem1.FormattingEnabled = true;
            this.cbRetrieveItem1.IntegralHeight = false;
            this.cbRetrieveItem1.Location = new System.Drawing.Point(86, 9);
            this.cbRetrieveItem1.MaxDropDownItems = 20;
            this.cbRetrieveItem1.Name = "cbRetrieveItem1";
            this.cbRetrieveItem1.Size = new System.Drawing.Size(235, 21);
            this.cbRetrieveItem1.TabIndex = 1;
            this.cbRetrieveItem1.DropDown += new System.EventHandler(this.cbRetrieveItem_DropDown);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "提示文字";
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MotorResponseSingleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(492, 566);
            this.Controls.Add(this.panel1);
            this.Name = "MotorResponseSingleForm";
            this.ShowIcon = false;
            this.Text = "馬達響應圖(單一擷取)";
            this.Controls.SetChildIndex(this.tabStrip1, 0);
            this.Controls.SetChildIndex(this.windowLatticeContainer, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelCh4.ResumeLayout(false);
            this.panelCh3.ResumeLayout(false);
            this.panelCh2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTriggerValue)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelCh1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Fills the channel lists for the connected drive type, hides the two extra channels on
        /// two-channel drives, and hands the control panel to a PopManager.
        /// </summary>
        public MotorResponseSingleForm()
        {
            // Must run first, because every later line uses controls created there.
            InitializeComponent();

            this.Location = Point.Empty;
            // The form and panel1 take the application-wide font; the heading label gets its own
            // size below.
            this.Font = GlobalVariable.CurrentFont;//給父階層物件 FORM 字型
            panel1.Font = GlobalVariable.CurrentFont;//給主要 panel

            // Picks the heading size from the saved font setting; any other value keeps the
            // designer font.
            switch (GalvoNor.Properties.Settings.Default.CurrentFont)
            {
                case "Small":
                    label1.Font = new Font("Arial", 14, FontStyle.Bold);
                    break;
                case "Regular":
                    label1.Font = new Font("Arial", 18, FontStyle.Bold);
                    break;
                case "Big":
                    label1.Font = new Font("Arial", 22, FontStyle.Bold);
                    break;
            }
            // The form keeps these bitmaps in fields and disposes them in Dispose.
            bmpStartPop = global::GalvoNor.Properties.Resources.graphStartOff;
            bmpStartPush = global::GalvoNor.Properties.Resources.graphStartOn;
            bmpStopPop = global::GalvoNor.Properties.Resources.graphStopOff;
            bmpStopPush = global::GalvoNor.Properties.Resources.graphStopOn;

            // Binds the capture step so BeginInvoke can run it off the UI thread.
            retrieveDataDelegate = new RetrieveDataDelegate(RetrieveData);

            // Idle state: Start is shown raised and Stop pressed, the same images Initial
            // restores.
            btnStart.Image = bmpStartPop;
            btnStop.Image = bmpStopPush;

            // Lets the start and plotting code reach the controls of channel i, for i from 0 to 3,
            // in the same order as the two-character pairs in ChannelItem.
            cbChannelItem = new ComboBox[] { cbRetrieveItem1, cbRetrieveItem2, cbRetrieveItem3, cbRetrieveItem4 };
            ChannelColor = new EUControl.ColorComboBox[] { ccbLineColor1, ccbLineColor2, ccbLineColor3, ccbLineColor4 };

            // SDP3 drops below the field's starting value of 40.
            if (GlobalVariable.ServoType == ServoTypes.SDP3)
            {
                Ch1_Display_Size = 35;
            }

            // SDE and SDE2 use their own item list; every other drive type uses row 1 of
            // ChannelRetrieveItems.
            if (GlobalVariable.ServoType == ServoTypes.SDE || GlobalVariable.ServoType == ServoTypes.SDE2)
            {
                cbRetrieveItem1.Items.AddRange(DSPDefine.ChannelItems_SDE);
                cbRetrieveItem2.Items.AddRange(DSPDefine.ChannelItems_SDE);
                cbRetrieveItem3.Items.AddRange(DSPDefine.ChannelItems_SDE);
                cbRetrieveItem4.Items.AddRange(DSPDefine.ChannelItems_SDE);
            }
            else
            {
                cbRetrieveItem1.Items.AddRange(DSPDefine.ChannelRetrieveItems[1]);
                cbRetrieveItem2.Items.AddRange(DSPDefine.ChannelRetrieveItems[1]);
                cbRetrieveItem3.Items.AddRange(DSPDefine.ChannelRetrieveItems[1]);
                cbRetrieveItem4.Items.AddRange(DSPDefine.ChannelRetrieveItems[1]);
            }

            // Every channel starts at index 0, the "none" entry, so Start refuses to run until a
            // quantity is chosen.
            cbRetrieveItem1.SelectedIndex = 0;
            cbRetrieveItem2.SelectedIndex = 0;
            cbRetrieveItem3.SelectedIndex = 0;
            cbRetrieveItem4.SelectedIndex = 0;
            // Selecting index 0 raises cbTriggerType_SelectedIndexChanged, which keeps the trigger
            // value box disabled.
            cbTriggerType.SelectedIndex = 0;

            // SDA and SDB have two channels, so panels 3 and 4 are hidden and the trigger controls
            // move up. The hidden combos stay at index 0, so ChannelItem always ends in "0000" on
            // these drives.
            if (GlobalVariable.ServoType == ServoTypes.SDA || GlobalVariable.ServoType == ServoTypes.SDB)
            {
                panelCh3.Visible = panelCh4.Visible = false;
                label4.Location = new Point(31, 412);
                label5.Location = new Point(31, 443);
                label7.Location = new Point(244, 443);
                nudTriggerValue.Location = new Point(124, 441);
                cbTriggerType.Location = new Point(124, 409);
            }
            // panel1 moves from the form into the pop-up manager, which then owns showing and
            // hiding it.
            this.Controls.Remove(panel1);
            // Ties the pop-up to this form and to panel1, with the caption and icon shown on its
            // tab.
            PopManager.PopManagerInformation popInfo = new PopManager.PopManagerInformation(this, panel1);
            popInfo.Text = "控制面板";
            popInfo.Image = global::GalvoNor.Properties.Resources.CalculatorHS;
            popManager = new PopManager(popInfo);
            popManager.ZorderControl = 0;
            popManager.ZorderPopPanel = 2;
        }

        /// <summary>
        /// Also called directly from OnShown after the divisor, number format or track bar range
        /// changes, so the label matches the new settings.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // The track bar counts in units of 1/divisor ms. A value of 1 shows "0.1 ms" with the
            // defaults.
            labSampling.Text = strSampling + " = " + (trackBar1.Value / divisor).ToString(digFmt) + " ms";
        }

        /// <summary>
        /// One step per click. The bound check matters because setting TrackBar.Value outside
        /// Minimum to Maximum throws; the change raises ValueChanged, which updates the label.
        /// </summary>
        private void btnIncreaseSampling_Click(object sender, EventArgs e)
        {
            if (trackBar1.Value < trackBar1.Maximum) { trackBar1.Value++; }
        }

        /// <summary>
        /// Mirrors the increase button and stops at the track bar's Minimum of 1.
        /// </summary>
        private void btnDecreaseSampling_Click(object sender, EventArgs e)
        {
            if (trackBar1.Value > trackBar1.Minimum) { trackBar1.Value--; }
        }

        /// <summary>
        /// Also runs when LanguageChanged clears and refills the list. A transient index of -1
        /// counts as an edge trigger here and enables the box until the index is put back.
        /// </summary>
        private void cbTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Immediate trigger (index 0) uses no level, so the value box is enabled only for edge
            // triggers.
            nudTriggerValue.Enabled = (cbTriggerType.SelectedIndex != 0);
        }

        /// <summary>
        /// Checks that a channel is chosen, locks the settings, marks the capture as running,
        /// builds ChannelItem and starts step 0 of RetrieveData.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // A capture is already running.
            if (this.bBtnStartPush) { return; }

            // At least one channel must be something other than "none" (index 0).
            if (cbRetrieveItem1.SelectedIndex == 0 && cbRetrieveItem2.SelectedIndex == 0 && cbRetrieveItem3.SelectedIndex == 0 && cbRetrieveItem4.SelectedIndex == 0)
            {
                MessageBox.Show(this, GlobalVariable.MessageString[73], GlobalVariable.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The settings are locked because every later step passes the trigger type, trigger
            // value, double-buffer flag and track bar value again, and the plotting code reads the
            // channel combos. A change during capture would mix settings.
            btnDecreaseSampling.Enabled = btnIncreaseSampling.Enabled = false;
            trackBar1.Enabled = false;
            panelCh1.Enabled = panelCh2.Enabled = panelCh3.Enabled = panelCh4.Enabled = false;
            cbTriggerType.Enabled = nudTriggerValue.Enabled = false;

            this.bBtnStartPush = true;
            btnStart.Image = this.bmpStartPush;
            this.bBtnStopPush = false;
            btnStop.Image = this.bmpStopPop;

            (GlobalVariable.MainForm as MainForm).ContinuingCommunicationFlag = true;

            // Each channel's combo index is written as two hex digits. Indices 3, 0, 5, 0 give
            // "03000500", and "00" marks an unused channel.
            this.ChannelItem = cbRetrieveItem1.SelectedIndex.ToString("X2") + cbRetrieveItem2.SelectedIndex.ToString("X2") +
                cbRetrieveItem3.SelectedIndex.ToString("X2") + cbRetrieveItem4.SelectedIndex.ToString("X2");
            // Only SDE remaps indices; SDE2 keeps the plain index string built above.
            if (GlobalVariable.ServoType == ServoTypes.SDE)
            {
                // The loop builds the string with +=, and in C# null + "1A" is "1A", so starting
                // from null is safe.
                this.ChannelItem = null;
                for (int i = 0; i < 4; i++)
                {
                    int selIndex = cbChannelItem[i].SelectedIndex;
                    // For SDE the list index differs from the drive code. Index 25 is sent as 26
                    // and indices from 26 upward are shifted by 2, so codes 25 and 27 are never
                    // sent.
                    if (selIndex == 25) { selIndex++; }
                    else if (selIndex >= 26) { selIndex += 2; }
                    this.ChannelItem += selIndex.ToString("X2");
                }
            }
            // Only the first step runs here. timer1_Tick starts each later step after the previous
            // one completes.
            asyncResult = retrieveDataDelegate.BeginInvoke(ChannelItem,
                cbTriggerType.SelectedIndex, (int)nudTriggerValue.Value, ckDoubleBuffer.Checked, trackBar1.Value, null, null);
            // From here on timer1_Tick owns the capture until it finishes, fails or is stopped.
            timer1.Start();
        }

        /// <summary>
        /// Unlocks the controls and shows the idle images. After a user stop it waits for the
        /// running step and resets the state machine. The timer also calls it after finishing or
        /// failing, with asyncResult already null, so only the UI part runs.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Already stopped.
            if (bBtnStopPush) { return; }
            btnDecreaseSampling.Enabled = btnIncreaseSampling.Enabled = true;
            trackBar1.Enabled = true;
            panelCh1.Enabled = panelCh2.Enabled = panelCh3.Enabled = panelCh4.Enabled = true;
            cbTriggerType.Enabled = nudTriggerValue.Enabled = true;

            this.bBtnStartPush = false;
            btnStart.Image = this.bmpStartPop;
            this.bBtnStopPush = true;
            // Sets the stop button's image.
            btnStop.Image = this.bmpStartPush;
            // Null when the timer has already ended the step itself; the timer then calls Initial
            // on its own.
            if (asyncResult != null)
            {
                // EndInvoke blocks the UI until the step in progress finishes its transfer.
                retrieveDataDelegate.EndInvoke(asyncResult);

                // Resets process, Channel_Number and the flags and stops timer1, so no tick runs
                // on the ended result.
                this.Initial();

                (GlobalVariable.MainForm as MainForm).ContinuingCommunicationFlag = false;
            }

        }

        /// <summary>
        /// Subscribed in OnLoad and removed in OnFormClosed. The new size only takes effect the
        /// next time a retrieve-item combo is opened.
        /// </summary>
        private void GlobalVariable_ShiftKeyDownChanged(object sender, EventArgs e)
        {
            if (GlobalVariable.IsShiftKeyDown)
            {
                // The full list is shown while Shift is held and 28 items otherwise. SDE and SDE2
                // show two fewer.
                Ch1_Display_Size = DSPDefine.ChannelRetrieveItems[1].Length;//確保 panel 不會有快閃
            }
            else
            {
                Ch1_Display_Size = 28;//確保 panel 不會有快閃
            }
            if (GlobalVariable.ServoType == ServoTypes.SDE || GlobalVariable.ServoType == ServoTypes.SDE2)
            { Ch1_Display_Size -= 2; }
        }

        /// <summary>
        /// Rebuilds the opened combo's list from the built-in items, cut to Ch1_Display_Size, then
        /// overwrites entries with the language file's texts and keeps the selection.
        /// </summary>
        private void cbRetrieveItem_DropDown(object sender, EventArgs e)
        {
            // Capacity 256 also caps the length of each text read from the language file.
            StringBuilder sb = new StringBuilder(256);
            ComboBox cb = sender as ComboBox;
            if (cb == null) { return; }
            if (DSPDefine.ChannelRetrieveItems == null) { return; }
            // The list is cut to Ch1_Display_Size entries, so a size of zero or less leaves the
            // combo unchanged.
            if (Ch1_Display_Size <= 0) { return; }
            // SDE and SDE2 take their own list, and SDE2 then always shows all of it whatever
            // Shift does.
            string[] itemVals = DSPDefine.ChannelRetrieveItems[1];
            if (GlobalVariable.ServoType == ServoTypes.SDE || GlobalVariable.ServoType == ServoTypes.SDE2)
            { itemVals = DSPDefine.ChannelItems_SDE; }
            if (GlobalVariable.ServoType == ServoTypes.SDE2)
            { Ch1_Display_Size = itemVals.Length; }
            // Array.Copy throws if Ch1_Display_Size is larger than itemVals.Length, so the size
            // must not exceed the chosen list.
            object[] items = new object[Ch1_Display_Size];
            Array.Copy(itemVals, 0, items, 0, Ch1_Display_Size);
            
            int selIndex = cb.SelectedIndex;
            // The loop stops at the first missing language key or when items is full. Entries
            // after that keep their built-in text.
            for (int i = 0; GlobalVariable.GetPrivateProfileString("ChannelRetrieveItem", "RetrieveItem" + i, "", sb, sb.Capacity, GlobalVariable.LanguageFilePath) && i < items.Length; i++)
            {
                // On a single-axis SDE2 the speed unit and the inertia-ratio item are replaced in
                // the translated text, so the labels match the scale used when plotting.
                if (GlobalVariable.ServoType == ServoTypes.SDE2 && GlobalVariable.gloLineMotorNumber == 1)
                {
                    if (sb.ToString().Contains("rpm"))
                    { sb = sb.Replace("rpm","mm/s"); }//SDE2單軸時參考單位須置換成mm//20170606
                    if (sb.ToString().Contains("負載慣量比(0.1倍)"))
                    { sb = sb.Replace("負載慣量比(0.1倍)", "負載重量比(0.1kg)"); }//SDE2單軸時慣量比須置換成重量比//20170606
                }
                // Index i of the list takes the text of key RetrieveItem + i, so the language file
                // must list the items in table order.
                items[i] = sb.ToString();
                // The builder is reused for the next key, so it is emptied after each read.
                sb.Remove(0, sb.Length);
            }

            // Clearing the items makes SelectedIndex -1, which is why selIndex was saved first.
            cb.Items.Clear();
            cb.Items.AddRange(items);
            // Clearing the items drops the selection, so the previous index is restored if it
            // still exists.
            if (cb.Items.Count > selIndex) { cb.SelectedIndex = selIndex; }// 再次背景 selected item 準備 cb.Items.AddRange 造成空白
            else { cb.SelectedIndex = (cb.Items.Count > 0) ? 0 : -1; }
        }

        /// <summary>
        /// Opens the current-gain tuning window. The button only appears when the drive reports its
        /// interpolation flag in OnShown.
        /// </summary>
        private void btnTunning_Click(object sender, EventArgs e)
        {
            // Only one tuning window exists. A closed, disposed window is recreated on the next
            // click.
            if (gainfrm.Visible)
            { 
                gainfrm.BringToFront();
                return;
            }
            if (gainfrm.IsDisposed)
            {
                gainfrm = new CurrentGainAdjustForm();
            }
            // Gives the tuning window the same MDI container as this form.
            gainfrm.MdiParent = this.MdiParent;
            gainfrm.Show();
        }

        /// <summary>
        /// Polls the background step. A successful but unfinished step starts the next step; a
        /// failed step stops the capture and shows errMsg; a finished capture is plotted once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // While the step is still transferring the tick does nothing, so a slow transfer just
            // spans several ticks.
            if (asyncResult.IsCompleted)
            {
                // EndInvoke returns RetrieveData's result. An exception thrown inside the step is
                // raised again here, on the UI thread.
                if (retrieveDataDelegate.EndInvoke(asyncResult))
                {
                    if (bRetrieveFinished)
                    {
                        int arraySize = 0;
                        int zero_num = 0;

                        // The number of unused channels decides the plotted length. In the default
                        // case, two or more empty channels mean 1024 points.
                        for (int i = 0; i < ChannelItem.Length / 2; i++)
                        {
                            // Counts the pairs that are exactly "00". Channels whose codes are not
                            // used are still read as zero pairs here.
                            if (ChannelItem.Substring(i * 2, 2).Contains("00"))
                            { zero_num++; }
                        }

                        // The point count must not exceed the rows that step 6 allocated in
                        // CH_data_matrix, because each channel reads CH_data_matrix[i][j] for j
                        // below this count.
                        switch (GlobalVariable.ServoType)
                        {
                            case ServoTypes.SDB:
                                arraySize = BUF_SIZE_SDB;
                                break;
                            case ServoTypes.SDA:
                            case ServoTypes.SDP2:
                            case ServoTypes.SDE:
                                arraySize = BUF_SIZE_SDA;
                                break;
                            default:
                                if (zero_num >= 2)
                                { arraySize = BUF_SIZE_SDA * 2; }
                                else
                                { arraySize = BUF_SIZE_SDA; }
                                break;
                        }
                        // This array only fixes the count N; each channel below builds its own
                        // array.
                        PointD[] points = new PointD[arraySize];

                        // In merged mode this one chart is reused for every series; otherwise it
                        // is replaced for each used channel.
                        Figure fig = new Figure();
                        Chart chart = new Chart();

                        // Milliseconds per sample. With a value of 20 and divisor 10 this gives 2
                        // ms. 512 × 2 = 1024 ms, which is at least 1000, so the axis switches to
                        // seconds and the step becomes 0.002.
                        double t = trackBar1.Value / divisor;

                        string timeUnit = strTime + "(sec)";//毫秒轉秒
                        if (points.Length * t >= 1000)
                        {
                            timeUnit = strTime + "(sec)";
                            t /= 1000;
                        }
                        else
                        {
                            timeUnit = strTime + "(ms)";
                        }
                        if (getPA46_MenuItemValue())
                        {
                            // When this menu setting is on, every time step is stretched by 5/4.
                            // For example, 2 ms becomes 2.5 ms.
                            t *= (5d / 4d);
                        }

                        // N is kept because points is replaced for each channel and grows when
                        // interpolation is on, so every channel starts again from the base length.
                        int N = points.Length;
                        bool mergedChartAdded = false;
                        for (int i = 0; i < ChannelItem.Length / 2; i++)
                        {
                            // Channel i's samples sit in row i of CH_data_matrix, because step 8
                            // fills the row at Channel_Number, the channel's own index, so skipped
                            // channels leave their rows untouched.
                            if (cbChannelItem[i].SelectedIndex == 0) { continue; }
                            // In merged mode, one chart is added on the first used channel and
                            // all series go into it. Otherwise each used channel gets its own
                            // chart.
                            if (ckMergeChannel.Checked && !mergedChartAdded) { fig.Charts.Add(chart); mergedChartAdded = true; }
                            else if (!ckMergeChannel.Checked)
                            {
                                chart = new Chart();
                                fig.Charts.Add(chart);
                            }

                            // Every used channel sets the same unit text, so the figure keeps the
                            // last one.
                            fig.Text = timeUnit;
                            chart.DescriptionY = strValue;
                            // Axis labels are fixed at 8 points in the chart's scale font.
                            chart.XAxisFontProperty = new FontProperty(chart.ScaleFontProperty.Name, 8, chart.ScaleFontProperty.Style);
                            chart.YAxisFontProperty = new FontProperty(chart.ScaleFontProperty.Name, 8, chart.ScaleFontProperty.Style);

                            // Item code 0 means "none", so the scale tables start at code 1 - 1;
                            // the code is the one sent (SDE's list index maps to another).
                            int Index = Convert.ToInt32(ChannelItem.Substring(i * 2, 2), 16) - 1;
                            // Raw counts are turned into user units by 2^-Q times the channel
                            // scale. For example, Q = 15 with scale 1 maps 32768 to 1.0.
                            double divider = Math.Pow(2, -DSPDefine.ChannelQFormats[1][Index]) * DSPDefine.ChannelUserScales[indexDriverType, Index];
                            if (GlobalVariable.ServoType == ServoTypes.SDE2 && GlobalVariable.gloLineMotorNumber == 1)//SDE2時參考比例須作更改 20170606
                            {
                                // On a single-axis SDE2, items 7 and 9 use a fixed scale of 5000
                                // in place of the table value.
                                if (Index == 7 || Index == 9)
                                { divider = Math.Pow(2, -DSPDefine.ChannelQFormats[1][Index]) * 5000d; }
                            }

                            // Each sample j goes at time j × t with value raw × divider. With t =
                            // 0.002 s, sample 3 sits at 0.006 s, and with divider 2^-15 a raw
                            // 16384 becomes 0.5.
                            points = new PointD[N];
                            for (int j = 0; j < points.Length; j++)
                            { points[j] = new PointD(j * t, this.CH_data_matrix[i][j] * divider); }
                            // Only on when the drive reported its flag in OnShown.
                            if (isInterpolatedOn)
                            {
                                int count = interpolateCount;
                                int index = 0;
                                List<PointD> ptList = new List<PointD>(points);
                                // The list grows as points are inserted, so index follows the
                                // position of point k in it. 512 points with 19 extra points per
                                // gap give 512 + 511 × 19 = 10221 points.
                                for(int k=0; k<points.Length-1; k++)
                                {
                                    ptList.InsertRange(index + 1, interpolation(points[k], points[k + 1], count));
                                    index += count + 1;
                                }
                                points = ptList.ToArray();
                            }
                            // The series takes its legend name from the combo's current text and
                            // its colour from the colour combo's BackColor.
                            Series s = new Series(points);
                            s.LineName = cbChannelItem[i].Text;
                            s.LineColor = ChannelColor[i].BackColor;
                            chart.ScaleFontProperty = new FontProperty(chart.ScaleFontProperty.Name, 8, chart.ScaleFontProperty.Style);
                            chart.LegendFontProperty = new FontProperty(chart.ScaleFontProperty.Name, 8, chart.ScaleFontProperty.Style);
                            chart.Add(s);
                        }
                        // Adds the finished figure through the PlotForm base, as one new figure
                        // per capture.
                        this.AddFigure(fig);
                        asyncResult = null;
                        // asyncResult is cleared first so btnStop_Click does not call EndInvoke a
                        // second time on a result already ended.
                        btnStop_Click(btnStop, EventArgs.Empty);
                        // btnStop_Click skips Initial when asyncResult is null, so the state
                        // machine is reset here.
                        this.Initial();
                        // Hides the control-panel pop-up after a successful capture.
                        popManager.Hide();
                        (GlobalVariable.MainForm as MainForm).ContinuingCommunicationFlag = false;
                    }
                    else
                    { asyncResult = retrieveDataDelegate.BeginInvoke(ChannelItem, cbTriggerType.SelectedIndex, (int)nudTriggerValue.Value, ckDoubleBuffer.Checked, trackBar1.Value, null, null); }
                }
                else
                {
                    // Failure path: the step returned false, and errMsg holds the text from the
                    // Communication call.
                    asyncResult = null;
                    btnStop_Click(btnStop, EventArgs.Empty);
                    this.Initial();
                    MessageBox.Show(this, GlobalVariable.MessageString[74] + " ==> " + errMsg, GlobalVariable.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    (GlobalVariable.MainForm as MainForm).ContinuingCommunicationFlag = false;
                }
            }
        }

        /// <summary>
        /// Index from 0 to 3 of the channel that steps 7 and 8 are reading.
        /// </summary>
        int Channel_Number = 0;
        /// <summary>
        /// Samples of the current channel already stored; it also selects the read address block in
        /// step 8.
        /// </summary>
        int readDataNum = 0;
        int[] data_ch1, data_ch2;
        /// <summary>
        /// One row per channel, allocated in step 6 and filled in step 8.
        /// </summary>
        int[][] CH_data_matrix;
        /// <summary>
        /// Set by step 7 or 8 when all channels have been read, and read by the timer to decide
        /// whether to plot.
        /// </summary>
        bool bRetrieveFinished = false;
        /// <summary>
        /// Current RetrieveData step, from 0 to 8.
        /// </summary>
        int process = 0;
        /// <summary>
        /// Row into DSPDefine.ChannelUserScales found in step 0 and used when scaling each channel.
        /// </summary>
        int indexDriverType = 0;
        /// <summary>
        /// Number of "00" pairs counted in step 2 and used by step 7 to choose the drive's storage
        /// slot.
        /// </summary>
        int zero_num1 = 0;
        ComboBox[] cbChannelItem;
        EUControl.ColorComboBox[] ChannelColor;

        /// <summary>
        /// Runs one step of the capture per call and returns whether that step's transfer
        /// succeeded. The timer calls it again until bRetrieveFinished is set. process holds the
        /// current step (0 driver type, 1 channel map, 2 trigger type, 3 sampling, 4 trigger level,
        /// 5 arm, 6 wait for data, 7 select channel, 8 read block). Initial() resets it to 0.
        /// </summary>
        private bool RetrieveData(string item, int triggerType, int triggerValue, bool bDoubleBuffer, int sampling)
        {
            // buf and buf2 hold four ASCII characters per register except in step 8, where buf
            // holds a whole block of samples.
            byte[] buf,buf2;
            string str;
            uint IsExtended;

            // Each case sends or reads one register and mostly moves process on before returning.
            // Returning true without advancing makes the timer repeat the same step.
            switch (process)
            {
                case 0:
                    buf2 = new byte[4];
                    IsExtended = 0;
                    // The check is on the runtime type name of the USB object; only that transport
                    // is first asked the extra query below.
                    if (GlobalVariable.USB.GetType().Name == "LRAP_USB")//USB ASYN LIKE SERIAL
                    {
                        if (Communication.DSPtoPC(14, 0, ref buf2, 0, 4, ref errMsg))
                        {
                            // The four reply bytes are parsed as hex. A failed parse leaves
                            // IsExtended at 0, which falls through to the normal driver-type
                            // query.
                            uint.TryParse(Encoding.ASCII.GetString(buf2), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out IsExtended);
                        }
                        else { return false; }
                        if (IsExtended != 0)
                        {
                            // With an extended LRAP_USB link the driver-type index is fixed at 98
                            // after the decrement below. The step only advances if 98 is a valid
                            // row of ChannelUserScales; otherwise process stays 0 and the next
                            // call repeats this step.
                            indexDriverType = 99;
                            indexDriverType = indexDriverType - 1;
                            if (indexDriverType >= 0 && indexDriverType < DSPDefine.ChannelUserScales.GetLength(0)) { process = 1; }
                            return true;
                        }
                    }
                    // Asks for the driver type register, four ASCII characters.
                    if (Communication.DSPtoPC((int)UsbLrap.ProtocolCommand.DSP_To_PC, (int)UsbLrap.ProtocolDSPVariableAddr.DRIVER_TYPE_T, ref buf2, 0, 4, ref errMsg))
                    {
                        // The reply must look like "00hh", where hh is a 1-based hex driver type.
                        // A reply such as "0003" gives row 2. Any other reply still returns true
                        // but leaves process at 0, so the query is retried on the next tick.
                        if (buf2[0] == '0' && buf2[1] == '0' && int.TryParse(Encoding.ASCII.GetString(buf2, 2, 2), NumberStyles.HexNumber, null, out indexDriverType))//引定範圍數值作輸出
                        {
                            indexDriverType = indexDriverType - 1;
                            if (indexDriverType >= 0 && indexDriverType < DSPDefine.ChannelUserScales.GetLength(0))//ARRARY保護
                            { process = 1; }
                        }
                        return true;
                    }
                    return false;
                case 1:
                    int zero_num = 0;
                    string value_s = "";
                    string value = item;
                    // Counts unused channels; item always has eight characters here.
                    for (int i = 0; i < 4; i++)
                    {
                        value_s = item.Substring(2 * i, 2);
                        if (value_s == "00") { zero_num++; }
                    }
                    // When two or more channels are unused, the used codes are packed to the front
                    // and padded with '0'. For example, "03000500" becomes "0305" and then
                    // "03050000". The first four characters go to CH_DEF_A and the last four to
                    // CH_DEF_B.
                    if (zero_num > 1)
                    {
                        value = "";
                        for (int i = 0; i < 4; i++)
                        {
                            value_s = item.Substring(2 * i, 2);
                            if (value_s != "00") { value += value_s; }
                        }
                        value = value.PadRight(8, '0');
                    }
                    str = value;
                    buf2 = new byte[4];

                    buf = new byte[4];
                    // Characters are sent as their ASCII bytes, so "0305" goes out as the bytes
                    // '0','3','0','5'.
                    buf[0] = (byte)str[0];
                    buf[1] = (byte)str[1];
                    buf[2] = (byte)str[2];
                    buf[3] = (byte)str[3];

                    buf2[0] = (byte)str[4];
                    buf2[1] = (byte)str[5];
                    buf2[2] = (byte)str[6];
                    buf2[3] = (byte)str[7];

                    // process advances before sending. If the transfer fails, the next run starts
                    // at step 2, not step 1. A failed CH_DEF_A transfer returns false before
                    // CH_DEF_B is sent.
                    process = 2;
                    if (!Communication.PCtoDSP(9, (int)UsbLrap.ProtocolDSPVariableAddr.CH_DEF_A, ref buf, 0, 4, ref errMsg, false)) { return false; }
                    return Communication.PCtoDSP(9, (int)UsbLrap.ProtocolDSPVariableAddr.CH_DEF_B, ref buf2, 0, 4, ref errMsg, false);

                case 2:
                    // The frame is "00", then the trigger type as one hex digit, then '1' when at
                    // least two channels are unused (double-length capture) or '0' otherwise. For
                    // example, rising edge with two channels gives "0011".
                    buf = new byte[4] { (byte)'0', (byte)'0', 0x00, (byte)'1' };
                    // Trigger type 0 to 2 from the combo becomes a single hex digit.
                    str = triggerType.ToString("X1");
                    buf[2] = (byte)str[0];
                    // 0x31 is '1' and 0x30 is '0', the double-length flag.
                    buf[3] = 0x31;
                    int chz_n = 0;
                    for (int i = 0; i < item.Length / 2; i++)
                    {
                        if (item.Substring(i * 2, 2).Contains("00"))
                        { chz_n++; }
                    }
                    // This value is kept for step 7, which maps each used channel to its read
                    // slot.
                    zero_num1 = chz_n;
                    if (chz_n < 2)
                    { buf[3] = 0x30; }
                    process = 3;
                    return Communication.PCtoDSP((int)UsbLrap.ProtocolCommand.PC_To_DSP, (int)UsbLrap.ProtocolDSPVariableAddr.TRIGGER_TYPE, ref buf, 0, 4, ref errMsg);

                // Sends the track bar value unchanged, in track bar units, not in milliseconds.
                case 3:
                    buf = new byte[4];
                    // The sampling value is sent as four hex digits. A track bar value of 10
                    // becomes "000A".
                    str = sampling.ToString("X4");
                    // The track bar's top value of 2000 (after OnShown) formats as "07D0", which
                    // fits in four digits.
                    for (int i = 0; i < 4; i++)
                    { buf[i] = (byte)str[i]; }
                    process = 4;
                    return Communication.PCtoDSP((int)UsbLrap.ProtocolCommand.PC_To_DSP, (int)UsbLrap.ProtocolDSPVariableAddr.TRIGGER_SMPL, ref buf, 0, 4, ref errMsg);

                case 4:
                    buf = new byte[4];
                    str = triggerValue.ToString("X4");
                    // Keeping the last four hex digits sends a 16-bit two's-complement value. -20
                    // formats as "FFFFFFEC" and is sent as "FFEC". 5000 is sent as "1388".
                    str = str.Substring(str.Length - 4, 4);
                    for (int i = 0; i < 4; i++)
                    { buf[i] = (byte)str[i]; }
                    process = 5;
                    return Communication.PCtoDSP((int)UsbLrap.ProtocolCommand.PC_To_DSP, (int)UsbLrap.ProtocolDSPVariableAddr.TRIGGER_VALUE, ref buf, 0, 4, ref errMsg);

                // Writes "0001" to TRIGGER_SWITCH; after this step the code only polls for data,
                // so this is what starts the capture on the drive.
                case 5:
                    buf = new byte[4] { (byte)'0', (byte)'0', (byte)'0', (byte)'0' };
                    buf[3] = 0x31;
                    process = 6;
                    return Communication.PCtoDSP((int)UsbLrap.ProtocolCommand.PC_To_DSP, (int)UsbLrap.ProtocolDSPVariableAddr.TRIGGER_SWITCH, ref buf, 0, 4, ref errMsg);

                // This step repeats on every poll until data is ready, and the buffers are rebuilt
                // each time before any sample is read, so the last allocation is the one step 8
                // fills.
                case 6:
                    int zeroCount = 0;
                    for (int ix = 0; ix < item.Length / 2; ix++)
                    {
                        if (item.Substring(ix * 2, 2).Contains("00"))
                        { zeroCount++; }
                    }
                    // These buffer lengths decide how many samples step 8 reads per channel. With
                    // two or more unused channels each used channel gets 1024 samples, otherwise
                    // 512.
                    if (GlobalVariable.ServoType == ServoTypes.SDA)
                    { CH_data_matrix = new int[][] { new int[512], new int[512] }; }
                    else if (GlobalVariable.ServoType == ServoTypes.SDB)
                    { CH_data_matrix = new int[][] { new int[256], new int[256] }; }
                    else if (GlobalVariable.ServoType == ServoTypes.SDP2 || GlobalVariable.ServoType == ServoTypes.SDP3 || GlobalVariable.ServoType == ServoTypes.SDE || GlobalVariable.ServoType == ServoTypes.SDE2)
                    {
                        if (zeroCount >= 2)
                        { CH_data_matrix = new int[][] { new int[1024], new int[1024], new int[1024], new int[1024] }; }
                        else
                        { CH_data_matrix = new int[][] { new int[512], new int[512], new int[512], new int[512] }; }
                    }
                    else
                    {
                        if (zeroCount >= 2)
                        { CH_data_matrix = new int[][] { new int[1024], new int[1024], new int[1024], new int[1024] }; }
                        else
                        { CH_data_matrix = new int[][] { new int[512], new int[512], new int[512], new int[512] }; }
                    }
                   

                    buf = new byte[4];
                    if (Communication.DSPtoPC((int)UsbLrap.ProtocolCommand.DSP_To_PC, (int)UsbLrap.ProtocolDSPVariableAddr.CH_DATACNT_T, ref buf, 0, 4, ref errMsg))
                    {
                        // The capture is ready only when the count register reads "0001". Any
                        // other reply returns true without advancing, so the timer keeps polling
                        // until the trigger has fired.
                        if (buf[0] == '0' && buf[1] == '0' && buf[2] == '0' && buf[3] == '1')
                        { process = 7; }
                        return true;
                    }
                    return false;

                case 7:
                    // Xcom is the slot digit sent to WAVE_SW on drives other than SDA and SDB.
                    int Xcom = 0;
                    // Unused channels ("00") are skipped one per call, so a channel map of
                    // "03000000" takes several ticks before it reaches the end.
                    if (Channel_Number >= item.Length / 2)
                    {
                        bRetrieveFinished = true;
                        return true;
                    }
                    else
                    {
                        if (item.Substring(Channel_Number * 2, 2) == "00")
                        {
                            Channel_Number++;
                            process = 7;
                            return true;
                        }
                    }
                    // Xcom is the slot the drive stores this channel in. With exactly two channels
                    // used, it is the channel's rank among the used ones. For "03000500", channel
                    // index 2 gets Xcom 1. With only one channel used, the slot is always 0.
                    if (zero_num1 > 2 && Channel_Number >= 1) { Xcom = 0; }//CH3 CH4
                    else if (zero_num1 == 2 && Channel_Number >= 1)
                    {
                        Xcom = -1;
                        for (int ix = 0; ix < Channel_Number + 1; ix++)
                        {
                            if (item.Substring(2 * ix, 2) != "00")
                            {
                                Xcom += 1;
                            }
                        }
                    }
                    else
                        Xcom = Channel_Number;

                    buf = new byte[4];
                    if(GlobalVariable.ServoType == ServoTypes.SDA || GlobalVariable.ServoType == ServoTypes.SDB)
                    {
                        // SDA and SDB select the wave by repeating the raw channel number in all
                        // four characters, e.g. "1111" for channel 1.
                        buf[0] = (byte)('0' + Channel_Number);
                        buf[1] = (byte)('0' + Channel_Number);
                        buf[2] = (byte)('0' + Channel_Number);
                        buf[3] = (byte)('0' + Channel_Number);
                    }
                    else
                    {
                        buf[0] = (byte)'0';
                        buf[1] = (byte)'0';
                        buf[2] = (byte)'0';
                        // The slot goes in the last character, so slot 1 sends "0001".
                        buf[3] = (byte)('0' + Xcom);
                    }
                    process = 8;
                    // The read position restarts for every channel.
                    readDataNum = 0;
                    return Communication.PCtoDSP((int)UsbLrap.ProtocolCommand.PC_To_DSP, (int)UsbLrap.ProtocolDSPVariableAddr.WAVE_SW, ref buf, 0, 4, ref errMsg);

                case 8:
                    int remainDataNum = CH_data_matrix[Channel_Number].Length - readDataNum;
                    // Each request reads at most 14 samples of 8 ASCII characters each. The
                    // address steps by one block per 14 samples, so 512 samples take 36 full
                    // blocks plus one block of 8.
                    int retrieveDataNum = remainDataNum > 14 ? 14 : remainDataNum;//LRAP_USB 一次擷取最大值...14....32*4=4Frame(64byte 限制)
                    // Eight ASCII characters per sample, so a full block of 14 is 112 bytes.
                    buf = new byte[retrieveDataNum * 8];
                    // Reads come in blocks of 14 until the last, so readDataNum / 14 is the block
                    // number. At readDataNum 28 the address is the base plus 2.
                    if (Communication.DSPtoPC((int)UsbLrap.ProtocolCommand.DSP_To_PC, (int)UsbLrap.ProtocolDSPVariableAddr.Mu_DATA_STR_T + readDataNum / 14, ref buf, 0, buf.Length, ref errMsg))
                    {
                        try
                        {
                            // Each 8-character sample is a low word followed by a high word, both
                            // in hex. "00010000" becomes 0x00000001. A high word of 0xFFFF yields
                            // a negative int.
                            for (int i = 0, j = 0; i < buf.Length - 4; i += 8, j++)
                            {
                                ushort low = ushort.Parse(Encoding.ASCII.GetString(buf, i, 4), NumberStyles.HexNumber);
                                ushort high = ushort.Parse(Encoding.ASCII.GetString(buf, i + 4, 4), NumberStyles.HexNumber);
                                // The shift happens on int, so a high word of 0xFFFF sets the sign
                                // bit and gives a negative count.
                                CH_data_matrix[Channel_Number][readDataNum + j] = (high << 16) | low;
                            }
                            // If parsing throws, readDataNum is not advanced, so the same block is
                            // read again on the next call.
                            readDataNum += retrieveDataNum;
                            if (readDataNum == CH_data_matrix[Channel_Number].Length)
                            {
                                // After the last channel index the capture is complete. Otherwise
                                // the next channel goes back through step 7 to be selected.
                                if (Channel_Number >= item.Length / 2 - 1)
                                { bRetrieveFinished = true; }
                                else
                                {
                                    Channel_Number++;
                                    process = 7;
                                }
                            }
                        }
                        catch
                        {
                        }
                        return true;
                    }
                    return false;
            }
            // Any process value outside 0 to 8 fails the step, so the timer stops and reports.
            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set again after the base load so the window stays at the top-left.
            this.Location = Point.Empty;
            // Lets the channel list length follow the Shift key while this form is open.
            GlobalVariable.ShiftKeyDownChanged += GlobalVariable_ShiftKeyDownChanged;
            // The built-in texts are Traditional Chinese, so the language file is only applied for
            // other languages.
            if (GlobalVariable.CurrentLanguage != "zh-TW")
            {
                LanguageChanged(GlobalVariable.LanguageFilePath);
            }

            // Shows the control panel as soon as the form loads.
            popManager.Show();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The sampling divisor and number format can be overridden per form in the
            // configuration file. A missing or unparsable divisor falls back to 10.
            if (!double.TryParse(CommunicationUtility.GetConfigurationItemValue(CommunicationUtility.GetConfigurationFilePath(), this.GetType().Name, "divisor"), out divisor)) { divisor = 10; }

            // An empty or missing format keeps "F1", the value of the field.
            string digtFmt = CommunicationUtility.GetConfigurationItemValue(CommunicationUtility.GetConfigurationFilePath(), this.GetType().Name, "digFmt");
            // The label is refreshed here so it shows the configured format. A new divisor alone
            // appears with the next track bar change.
            if (!string.IsNullOrEmpty(digtFmt)) { digFmt = digtFmt; trackBar1_ValueChanged(trackBar1, EventArgs.Empty); }

            // Command 11 reads USER_FLAG_2. The reply is parsed as decimal, so "0001" gives 1.
            int cmdDSP_To_PC = 11, address = (int)UsbLrap.ProtocolDSPVariableAddr.USER_FLAG_2;
            int count = 0;
            byte[] ret = new byte[4];
            // When the drive reports flag value 1, interpolation is turned on, the sampling range
            // is raised to 2000 and the tuning button is shown.
            if (Properties.Settings.Default.Online && Communication.DSPtoPC(cmdDSP_To_PC, address, ref ret, 0, ret.Length, ref errMsg) && int.TryParse(System.Text.Encoding.ASCII.GetString(ret), out count) && count == 1)
            {
                isInterpolatedOn = true;
                trackBar1_ValueChanged(trackBar1, EventArgs.Empty);
                // Raises the range after the label refresh; the current value is kept.
                trackBar1.Maximum = 2000;
                // The trigger value unit label switches from rpm to a percentage of rated current.
                label7.Text = tgrUnit;
                btnTunning.Visible = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // GlobalVariable's event would otherwise keep a reference to this closed form and keep
            // calling its handler.
            GlobalVariable.ShiftKeyDownChanged -= GlobalVariable_ShiftKeyDownChanged;
            // A step still running when the window closes is waited for, so the communication flag
            // is cleared.
            if (asyncResult != null)
            {
                retrieveDataDelegate.EndInvoke(asyncResult);
                this.Initial();
                (GlobalVariable.MainForm as MainForm).ContinuingCommunicationFlag = false;
            }
        }

        /// <summary>
        /// Returns the state machine to step 0, channel 0 and an empty read count, shows the idle
        /// images and stops polling. The next Start therefore begins from a clean state.
        /// </summary>
        private void Initial()
        {
            bBtnStartPush = false;
            bBtnStopPush = true;
            asyncResult = null;
            process = 0;
            Channel_Number = 0;
            bRetrieveFinished = false;
            readDataNum = 0;
            data_ch1 = null;
            data_ch2 = null;

            btnStart.Image = bmpStartPop;
            btnStop.Image = bmpStopPush;

            timer1.Stop();
        }

        /// <summary>
        /// Unit text for the trigger value when interpolation is on.
        /// </summary>
        private string tgrUnit = "電流 % (額定)";
        /// <summary>
        /// Points inserted between each pair of samples, so 19 gives 20 sub-steps per sample
        /// interval.
        /// </summary>
        private int interpolateCount = 19;
        /// <summary>
        /// Set by OnShown from the drive flag. It is read when plotting, for interpolation.
        /// </summary>
        private bool isInterpolatedOn = false;
        /// <summary>
        /// Returns count points evenly spaced strictly between a and b, on the straight line
        /// joining them. For a.X = 0, b.X = 2 and count = 19, the step is 0.1 and X runs from 0.1
        /// to 1.9. When count is zero or less, the array is empty.
        /// </summary>
        private PointD[] interpolation(PointD a, PointD b, int count)
        {
            List<PointD> ptList = new List<PointD>();
            if (count > 0)
            {
                // Dividing by count + 1 keeps both ends out, so the points fall strictly between a
                // and b.
                double div = (b.X - a.X) / (count + 1);
                PointD p = new PointD(a.X, a.Y);

                for (int i = 0; i < count; i++)
                {
                    p.X += div;
                    // Y is read off the straight line through a and b. With a = (0, 0) and b = (2,
                    // 4), X = 0.1 gives Y = 0.2.
                    p.Y = (p.X - a.X) * (b.Y - a.Y) / (b.X - a.X) + a.Y;
                    ptList.Add(p);
                }
            }
            return ptList.ToArray();
        }

        /// <summary>
        /// Applies a language file to the form: title, tooltips, display strings, tagged controls,
        /// channel item names, trigger list and pop-up caption. OnLoad calls it for any language
        /// other than the built-in one.
        /// </summary>
        public void LanguageChanged(string filePath)
        {
            StringBuilder sb = new StringBuilder(256);

            // The base class translates its own plot controls under this form's section.
            base.LanguageChanged(filePath, "MotorResponseSingleForm");
            // The message box titles are static, so this changes them for every plot panel and
            // plot form.
            PlotPanel.strMessageTitle = GlobalVariable.MessageBoxTitle;
            PlotForm.strMessageTitle = GlobalVariable.MessageBoxTitle;

            // Each value comes from the MotorResponseSingleForm section under a key of the same
            // name as the field it sets.
            GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "MotorResponseSingleForm", "", sb, sb.Capacity, filePath);
            this.Text = sb.ToString(); sb.Remove(0, sb.Length);

            GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "ToolTipTitle", "", sb, sb.Capacity, filePath);
            toolTip1.ToolTipTitle = sb.ToString(); sb.Remove(0, sb.Length);

            GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "strSampling", "", sb, sb.Capacity, filePath);
            strSampling = sb.ToString(); sb.Remove(0, sb.Length);

            GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "strTime", "", sb, sb.Capacity, filePath);
            strTime = sb.ToString(); sb.Remove(0, sb.Length);

            GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "strValue", "", sb, sb.Capacity, filePath);
            strValue = sb.ToString(); sb.Remove(0, sb.Length);

            GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "strResponse", "", sb, sb.Capacity, filePath);
            strResponse = sb.ToString(); sb.Remove(0, sb.Length);

            // This label always uses a divisor of 10 and "F1", whatever was loaded from the
            // configuration.
            labSampling.Text = strSampling + " = " + (trackBar1.Value / 10.0).ToString("F1") + " ms";

            // Walks panel1's control tree so tagged labels and check boxes and every tooltip get
            // translated text.
            ControlOnLanguage(panel1, sb);

            int selIndex;
            int i = 0;
            // Only entries already in the combos up to Ch1_Display_Size are renamed.
            for (; GlobalVariable.GetPrivateProfileString("ChannelRetrieveItem", "RetrieveItem" + i, "", sb, sb.Capacity, filePath) && i < Ch1_Display_Size; i++)
            {
                cbRetrieveItem1.Items[i] = sb.ToString();
                cbRetrieveItem2.Items[i] = sb.ToString();
                cbRetrieveItem3.Items[i] = sb.ToString();
                cbRetrieveItem4.Items[i] = sb.ToString();
                sb.Remove(0, sb.Length);
            }

            // Clearing the list resets the selection, so the index is saved first.
            selIndex = cbTriggerType.SelectedIndex;
            cbTriggerType.Items.Clear();
            i = 0;
            // Trigger entries are read as TriggerType0, TriggerType1 and so on until the first
            // missing key.
            for (; GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "TriggerType" + i, "", sb, sb.Capacity, filePath); i++)
            {
                cbTriggerType.Items.Add(sb.ToString());
                sb.Remove(0, sb.Length);
            }
            // The trigger list is rebuilt from the language file, and the old index is put back.
            // This assumes the file provides at least as many entries.
            cbTriggerType.SelectedIndex = selIndex;

            // The pop-up's caption is the ControlPanel key, the same key that translates the
            // heading label through its Tag.
            GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "ControlPanel", "", sb, sb.Capacity, filePath);
            popManager.Text = sb.ToString();
            sb.Remove(0, sb.Length);
        }

        /// <summary>
        /// Recursive translation of a control tree. A control's string Tag is the key for its Text,
        /// and "TS" plus its Name is the key for its tooltip.
        /// </summary>
        private void ControlOnLanguage(Control ctrlParent, StringBuilder sb)
        {
            string tag;

            foreach (Control ctrl in ctrlParent.Controls)
            {
                // Controls whose Tag is missing or not a string keep their text.
                tag = ctrl.Tag as string;
                if (tag != null)
                {
                    GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", tag, "", sb, sb.Capacity, GlobalVariable.LanguageFilePath);
                    ctrl.Text = sb.ToString();
                    sb.Remove(0, sb.Length);
                }
                // A control's tooltip is translated only if it has one, using the key "TS" plus
                // the control name.
                tag = toolTip1.GetToolTip(ctrl);
                if (tag != null && tag != "" && ctrl.Name != "")
                {
                    GlobalVariable.GetPrivateProfileString("MotorResponseSingleForm", "TS" + ctrl.Name, "", sb, sb.Capacity, GlobalVariable.LanguageFilePath);
                    toolTip1.SetToolTip(ctrl, sb.ToString());
                    sb.Remove(0, sb.Length);
                }

                if (ctrl.Controls.Count > 0) // recursively adjust the child controls
                { ControlOnLanguage(ctrl, sb); }
            }
        }

        /// <summary>
        /// Online or offline enables or disables both capture buttons together.
        /// </summary>
        public void OnlineModeChanged(bool bOnline)
        {
            this.btnStart.Enabled = btnStop.Enabled = bOnline;
        }

        public void ContinuingCommunicationFlagIsSet()
        {
            // A running capture keeps its buttons, so it can still be stopped.
            if (!this.bBtnStartPush)
            { this.btnStart.Enabled = btnStop.Enabled = false; }
        }

        /// <summary>
        /// Once the shared communication flag is cleared, both capture buttons become usable again.
        /// </summary>
        public void ContinuingCommunicationFlagIsCleared()
        {
            this.btnStart.Enabled = btnStop.Enabled = true;
        }
    }
}
