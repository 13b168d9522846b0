using System;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    partial class AutoGainTuningForm : FunctionForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoGainTuningForm));
            this.panelAutoDetect = new System.Windows.Forms.Panel();
            this.labCurrentPositionPulse_forSDH = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.labCurrentPositionRotation = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.labCurrentPositionPulse = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbEstBandwidth = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.tbEstInertiaRatio = new System.Windows.Forms.TextBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbRespond = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.labAlarm = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.labPositionPulse2_forSDH = new System.Windows.Forms.Label();
            this.labPositionPulse1_forSDH = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labPositionPulse2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labPositionRotation2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labPositionPulse1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labPositionRotation1 = new System.Windows.Forms.Label();
            this.btnStartPosition = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ntbTimeCycle = new EUControl.NumericalTextBox();
            this.btnPosition2 = new System.Windows.Forms.Button();
            this.btnPosition1 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnForwardJog = new System.Windows.Forms.Button();
            this.btnReverseJog = new System.Windows.Forms.Button();
            this.gbControlParameter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel34 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.ntbJogSpeed = new EUControl.NumericalTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.ntbSCurveTime = new EUControl.NumericalTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.ntbDecTime = new EUControl.NumericalTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.ntbAccTime = new EUControl.NumericalTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnServoOn = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.panel_Autonotch = new System.Windows.Forms.Panel();
            this.nb_notchPB28 = new EUControl.NumericalTextBox();
            this.btn_PB28write = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.btn_PB27to1 = new System.Windows.Forms.Button();
            this.lab_AutonotchTitle = new System.Windows.Forms.Label();
            this.tb_notchShowPB22 = new System.Windows.Forms.TextBox();
            this.tb_notchShowPB21 = new System.Windows.Forms.TextBox();
            this.tb_notchShowPB02 = new System.Windows.Forms.TextBox();
            this.tb_notchShowPB01 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.lab_notchPB21 = new System.Windows.Forms.Label();
            this.lab_notchPB02 = new System.Windows.Forms.Label();
            this.lab_notchPB01 = new System.Windows.Forms.Label();
            this.ckAutoDetect = new System.Windows.Forms.CheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnCompute = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.timerServoStatus = new System.Windows.Forms.Timer(this.components);
            this.panel28 = new System.Windows.Forms.Panel();
            this.labPromptMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRigidHolding = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ntbBandwidth = new EUControl.NumericalTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ftbInertiaRatio = new EUControl.FloatNumericalTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.panel39 = new System.Windows.Forms.Panel();
            this.ntbPB01 = new EUControl.NumericalTextBox();
            this.ntbPB02 = new EUControl.NumericalTextBox();
            this.ntbPB21 = new EUControl.NumericalTextBox();
            this.ntbPB22 = new EUControl.NumericalTextBox();
            this.panel49 = new System.Windows.Forms.Panel();
            this.panel40 = new System.Windows.Forms.Panel();
            this.labPB01 = new System.Windows.Forms.Label();
            this.panel41 = new System.Windows.Forms.Panel();
            this.labPB02 = new System.Windows.Forms.Label();
            this.panel42 = new System.Windows.Forms.Panel();
            this.labPB21 = new System.Windows.Forms.Label();
            this.panel43 = new System.Windows.Forms.Panel();
            this.labPB22 = new System.Windows.Forms.Label();
            this.btnWriteToDriver_Notch = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.ntbPB06 = new EUControl.NumericalTextBox();
            this.ntbPB07 = new EUControl.NumericalTextBox();
            this.ntbPB05 = new EUControl.NumericalTextBox();
            this.ntbPB08 = new EUControl.NumericalTextBox();
            this.ntbPB09 = new EUControl.NumericalTextBox();
            this.ntbPB03 = new EUControl.NumericalTextBox();
            this.btnWriteToDriver_Gain = new System.Windows.Forms.Button();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.labPB06 = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.labPB07 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.labPB05 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.labPB08 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.labPB09 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.labPB03 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panelActivate = new System.Windows.Forms.Panel();
            this.panel44 = new System.Windows.Forms.Panel();
            this.chkActivate = new System.Windows.Forms.CheckBox();
            this.panelWorkArea = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labTunningMode = new System.Windows.Forms.Label();
            this.labServoStatus = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.comboAutoManualSwitch = new System.Windows.Forms.ComboBox();
            this.comAutoManualSwitch = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panel38 = new System.Windows.Forms.Panel();
            this.panelPb06 = new System.Windows.Forms.Panel();
            this.captionPb06 = new System.Windows.Forms.Label();
            this.panel53 = new System.Windows.Forms.Panel();
            this.texPb06Input = new EUControl.NumericalTextBox();
            this.panel52 = new System.Windows.Forms.Panel();
            this.dspPb06 = new System.Windows.Forms.Label();
            this.panel51 = new System.Windows.Forms.Panel();
            this.comPb06 = new System.Windows.Forms.Button();
            this.panelPbs = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.panel55 = new System.Windows.Forms.Panel();
            this.captionPb07 = new System.Windows.Forms.Label();
            this.panel56 = new System.Windows.Forms.Panel();
            this.texPb07Input = new EUControl.NumericalTextBox();
            this.panel57 = new System.Windows.Forms.Panel();
            this.dspPb07 = new System.Windows.Forms.Label();
            this.panel58 = new System.Windows.Forms.Panel();
            this.captionPb08 = new System.Windows.Forms.Label();
            this.panel60 = new System.Windows.Forms.Panel();
            this.texPb08Input = new EUControl.NumericalTextBox();
            this.panel59 = new System.Windows.Forms.Panel();
            this.dspPb08 = new System.Windows.Forms.Label();
            this.panel61 = new System.Windows.Forms.Panel();
            this.captionPb09 = new System.Windows.Forms.Label();
            this.panel63 = new System.Windows.Forms.Panel();
            this.texPb09Input = new EUControl.NumericalTextBox();
            this.panel62 = new System.Windows.Forms.Panel();
            this.dspPb09 = new System.Windows.Forms.Label();
            this.panel64 = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.panel66 = new System.Windows.Forms.Panel();
            this.panel65 = new System.Windows.Forms.Panel();
            this.comPbs = new System.Windows.Forms.Button();
            this.panel67 = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.panel69 = new System.Windows.Forms.Panel();
            this.panel68 = new System.Windows.Forms.Panel();
            this.comDefault = new System.Windows.Forms.Button();
            this.panelPa03 = new System.Windows.Forms.Panel();
            this.captionPa03 = new System.Windows.Forms.Label();
            this.panel46 = new System.Windows.Forms.Panel();
            this.comboPa03 = new System.Windows.Forms.ComboBox();
            this.texPa03Input = new System.Windows.Forms.Label();
            this.panel48 = new System.Windows.Forms.Panel();
            this.comPa03 = new System.Windows.Forms.Button();
            this.panelBase = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            this.panelAutoDetect.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbControlParameter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel_Autonotch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel28.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel43.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel27.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelActivate.SuspendLayout();
            this.panelWorkArea.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelPb06.SuspendLayout();
            this.panel53.SuspendLayout();
            this.panel52.SuspendLayout();
            this.panel51.SuspendLayout();
            this.panelPbs.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel55.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel57.SuspendLayout();
            this.panel58.SuspendLayout();
            this.panel60.SuspendLayout();
            this.panel59.SuspendLayout();
            this.panel61.SuspendLayout();
            this.panel63.SuspendLayout();
            this.panel62.SuspendLayout();
            this.panel64.SuspendLayout();
            this.panel65.SuspendLayout();
            this.panel67.SuspendLayout();
            this.panel68.SuspendLayout();
            this.panelPa03.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panelBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbHelp
            // 
            this.pbHelp.Location = new System.Drawing.Point(6, 607);
            // 
            // panelAutoDetect
            // 
            this.panelAutoDetect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAutoDetect.Controls.Add(this.labCurrentPositionPulse_forSDH);
            this.panelAutoDetect.Controls.Add(this.panel8);
            this.panelAutoDetect.Controls.Add(this.panel9);
            this.panelAutoDetect.Controls.Add(this.label28);
            this.panelAutoDetect.Controls.Add(this.panel10);
            this.panelAutoDetect.Controls.Add(this.groupBox6);
            this.panelAutoDetect.Controls.Add(this.groupBox8);
            this.panelAutoDetect.Controls.Add(this.labAlarm);
            this.panelAutoDetect.Controls.Add(this.groupBox5);
            this.panelAutoDetect.Controls.Add(this.groupBox4);
            this.panelAutoDetect.Controls.Add(this.gbControlParameter);
            this.panelAutoDetect.Enabled = false;
            this.panelAutoDetect.Location = new System.Drawing.Point(675, 35);
            this.panelAutoDetect.Name = "panelAutoDetect";
            this.panelAutoDetect.Size = new System.Drawing.Size(259, 605);
            this.panelAutoDetect.TabIndex = 2;
            // 
            // labCurrentPositionPulse_forSDH
            // 
            this.labCurrentPositionPulse_forSDH.BackColor = System.Drawing.Color.Silver;
            this.labCurrentPositionPulse_forSDH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labCurrentPositionPulse_forSDH.ForeColor = System.Drawing.Color.Black;
            this.labCurrentPositionPulse_forSDH.Location = new System.Drawing.Point(117, 487);
            this.labCurrentPositionPulse_forSDH.Name = "labCurrentPositionPulse_forSDH";
            this.labCurrentPositionPulse_forSDH.Size = new System.Drawing.Size(123, 26);
            this.labCurrentPositionPulse_forSDH.TabIndex = 26;
            this.labCurrentPositionPulse_forSDH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label24);
            this.panel8.Location = new System.Drawing.Point(14, 487);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(101, 26);
            this.panel8.TabIndex = 9;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.ForeColor = System.Drawing.Color.Silver;
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(101, 26);
            this.label24.TabIndex = 0;
            this.label24.Tag = "PresentPosition";
            this.label24.Text = "目前位置:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.labCurrentPositionRotation);
            this.panel9.Location = new System.Drawing.Point(117, 487);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(53, 26);
            this.panel9.TabIndex = 24;
            // 
            // labCurrentPositionRotation
            // 
            this.labCurrentPositionRotation.BackColor = System.Drawing.Color.Silver;
            this.labCurrentPositionRotation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labCurrentPositionRotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labCurrentPositionRotation.Location = new System.Drawing.Point(0, 0);
            this.labCurrentPositionRotation.Name = "labCurrentPositionRotation";
            this.labCurrentPositionRotation.Size = new System.Drawing.Size(53, 26);
            this.labCurrentPositionRotation.TabIndex = 0;
            this.labCurrentPositionRotation.Text = "0";
            this.labCurrentPositionRotation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labCurrentPositionRotation, "馬達目前位置的圈數。");
            this.labCurrentPositionRotation.TextChanged += new System.EventHandler(this.labCurrentPositionRotation_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.LightGray;
            this.label28.Location = new System.Drawing.Point(42, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 16);
            this.label28.TabIndex = 5;
            this.label28.Tag = "Alarm";
            this.label28.Text = "異警:";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.labCurrentPositionPulse);
            this.panel10.Location = new System.Drawing.Point(187, 487);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(53, 26);
            this.panel10.TabIndex = 25;
            // 
            // labCurrentPositionPulse
            // 
            this.labCurrentPositionPulse.BackColor = System.Drawing.Color.Silver;
            this.labCurrentPositionPulse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labCurrentPositionPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labCurrentPositionPulse.Location = new System.Drawing.Point(0, 0);
            this.labCurrentPositionPulse.Name = "labCurrentPositionPulse";
            this.labCurrentPositionPulse.Size = new System.Drawing.Size(53, 26);
            this.labCurrentPositionPulse.TabIndex = 0;
            this.labCurrentPositionPulse.Text = "0";
            this.labCurrentPositionPulse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labCurrentPositionPulse, "馬達目前位置的脈波數。");
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbEstBandwidth);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.panel29);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.tbEstInertiaRatio);
            this.groupBox6.Controls.Add(this.panel11);
            this.groupBox6.Location = new System.Drawing.Point(8, 519);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(242, 79);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            // 
            // tbEstBandwidth
            // 
            this.tbEstBandwidth.BackColor = System.Drawing.Color.Silver;
            this.tbEstBandwidth.Location = new System.Drawing.Point(109, 44);
            this.tbEstBandwidth.Name = "tbEstBandwidth";
            this.tbEstBandwidth.ReadOnly = true;
            this.tbEstBandwidth.Size = new System.Drawing.Size(53, 23);
            this.tbEstBandwidth.TabIndex = 22;
            this.tbEstBandwidth.Text = "0";
            this.tbEstBandwidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tbEstBandwidth, "驅動器目前所估測的頻寬。");
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Silver;
            this.label34.Location = new System.Drawing.Point(176, 22);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(41, 16);
            this.label34.TabIndex = 7;
            this.label34.Text = "times";
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.label29);
            this.panel29.Location = new System.Drawing.Point(2, 44);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(101, 23);
            this.panel29.TabIndex = 21;
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.ForeColor = System.Drawing.Color.Silver;
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(101, 23);
            this.label29.TabIndex = 0;
            this.label29.Tag = "Bandwidth";
            this.label29.Text = "頻寬:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Silver;
            this.label35.Location = new System.Drawing.Point(176, 47);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(23, 16);
            this.label35.TabIndex = 4;
            this.label35.Text = "Hz";
            // 
            // tbEstInertiaRatio
            // 
            this.tbEstInertiaRatio.BackColor = System.Drawing.Color.Silver;
            this.tbEstInertiaRatio.Location = new System.Drawing.Point(109, 15);
            this.tbEstInertiaRatio.Name = "tbEstInertiaRatio";
            this.tbEstInertiaRatio.ReadOnly = true;
            this.tbEstInertiaRatio.Size = new System.Drawing.Size(53, 23);
            this.tbEstInertiaRatio.TabIndex = 0;
            this.tbEstInertiaRatio.Text = "0";
            this.tbEstInertiaRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tbEstInertiaRatio, "驅動器目前所估測的負載慣量比。");
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label27);
            this.panel11.Location = new System.Drawing.Point(2, 15);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(101, 23);
            this.panel11.TabIndex = 20;
            // 
            // label27
            // 
            this.label27.ForeColor = System.Drawing.Color.Silver;
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(101, 23);
            this.label27.TabIndex = 0;
            this.label27.Tag = "InertiaRatio";
            this.label27.Text = "負載慣量比:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cbRespond);
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.ForeColor = System.Drawing.Color.Silver;
            this.groupBox8.Location = new System.Drawing.Point(8, 212);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(242, 54);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Tag = "Jog";
            // 
            // cbRespond
            // 
            this.cbRespond.BackColor = System.Drawing.SystemColors.Window;
            this.cbRespond.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRespond.FormattingEnabled = true;
            this.cbRespond.IntegralHeight = false;
            this.cbRespond.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F"});
            this.cbRespond.Location = new System.Drawing.Point(154, 18);
            this.cbRespond.MaxDropDownItems = 10;
            this.cbRespond.Name = "cbRespond";
            this.cbRespond.Size = new System.Drawing.Size(51, 26);
            this.cbRespond.TabIndex = 13;
            this.cbRespond.Text = "5";
            this.cbRespond.SelectedIndexChanged += new System.EventHandler(this.cbRespond_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.LightGray;
            this.label36.Location = new System.Drawing.Point(12, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(82, 16);
            this.label36.TabIndex = 9;
            this.label36.Tag = "ResponseLevel";
            this.label36.Text = "應答性設定:";
            // 
            // labAlarm
            // 
            this.labAlarm.BackColor = System.Drawing.Color.Silver;
            this.labAlarm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labAlarm.Location = new System.Drawing.Point(135, 6);
            this.labAlarm.Name = "labAlarm";
            this.labAlarm.Size = new System.Drawing.Size(82, 23);
            this.labAlarm.TabIndex = 3;
            this.labAlarm.Text = "No Alarm";
            this.labAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.labPositionPulse2_forSDH);
            this.groupBox5.Controls.Add(this.labPositionPulse1_forSDH);
            this.groupBox5.Controls.Add(this.panel7);
            this.groupBox5.Controls.Add(this.panel6);
            this.groupBox5.Controls.Add(this.panel5);
            this.groupBox5.Controls.Add(this.panel4);
            this.groupBox5.Controls.Add(this.panel3);
            this.groupBox5.Controls.Add(this.panel2);
            this.groupBox5.Controls.Add(this.btnStartPosition);
            this.groupBox5.Controls.Add(this.panel1);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.ntbTimeCycle);
            this.groupBox5.Controls.Add(this.btnPosition2);
            this.groupBox5.Controls.Add(this.btnPosition1);
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox5.Location = new System.Drawing.Point(8, 330);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(242, 151);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "Position";
            this.groupBox5.Text = "定位";
            // 
            // labPositionPulse2_forSDH
            // 
            this.labPositionPulse2_forSDH.BackColor = System.Drawing.Color.Silver;
            this.labPositionPulse2_forSDH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPositionPulse2_forSDH.ForeColor = System.Drawing.Color.Black;
            this.labPositionPulse2_forSDH.Location = new System.Drawing.Point(109, 83);
            this.labPositionPulse2_forSDH.Name = "labPositionPulse2_forSDH";
            this.labPositionPulse2_forSDH.Size = new System.Drawing.Size(123, 26);
            this.labPositionPulse2_forSDH.TabIndex = 2;
            this.labPositionPulse2_forSDH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPositionPulse1_forSDH
            // 
            this.labPositionPulse1_forSDH.BackColor = System.Drawing.Color.Silver;
            this.labPositionPulse1_forSDH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPositionPulse1_forSDH.ForeColor = System.Drawing.Color.Black;
            this.labPositionPulse1_forSDH.Location = new System.Drawing.Point(109, 51);
            this.labPositionPulse1_forSDH.Name = "labPositionPulse1_forSDH";
            this.labPositionPulse1_forSDH.Size = new System.Drawing.Size(123, 26);
            this.labPositionPulse1_forSDH.TabIndex = 1;
            this.labPositionPulse1_forSDH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label17);
            this.panel7.Location = new System.Drawing.Point(179, 19);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(53, 26);
            this.panel7.TabIndex = 26;
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 26);
            this.label17.TabIndex = 0;
            this.label17.Tag = "Pulse";
            this.label17.Text = "脈波數";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label16);
            this.panel6.Location = new System.Drawing.Point(109, 19);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(53, 26);
            this.panel6.TabIndex = 25;
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 26);
            this.label16.TabIndex = 0;
            this.label16.Tag = "Rotation";
            this.label16.Text = "圈數";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labPositionPulse2);
            this.panel5.Location = new System.Drawing.Point(179, 83);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(53, 26);
            this.panel5.TabIndex = 24;
            // 
            // labPositionPulse2
            // 
            this.labPositionPulse2.BackColor = System.Drawing.Color.Silver;
            this.labPositionPulse2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPositionPulse2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPositionPulse2.ForeColor = System.Drawing.Color.Black;
            this.labPositionPulse2.Location = new System.Drawing.Point(0, 0);
            this.labPositionPulse2.Name = "labPositionPulse2";
            this.labPositionPulse2.Size = new System.Drawing.Size(53, 26);
            this.labPositionPulse2.TabIndex = 0;
            this.labPositionPulse2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labPositionRotation2);
            this.panel4.Location = new System.Drawing.Point(109, 83);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(53, 26);
            this.panel4.TabIndex = 23;
            // 
            // labPositionRotation2
            // 
            this.labPositionRotation2.BackColor = System.Drawing.Color.Silver;
            this.labPositionRotation2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPositionRotation2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPositionRotation2.ForeColor = System.Drawing.Color.Black;
            this.labPositionRotation2.Location = new System.Drawing.Point(0, 0);
            this.labPositionRotation2.Name = "labPositionRotation2";
            this.labPositionRotation2.Size = new System.Drawing.Size(53, 26);
            this.labPositionRotation2.TabIndex = 0;
            this.labPositionRotation2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labPositionPulse1);
            this.panel3.Location = new System.Drawing.Point(179, 51);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(53, 26);
            this.panel3.TabIndex = 22;
            // 
            // labPositionPulse1
            // 
            this.labPositionPulse1.AutoEllipsis = true;
            this.labPositionPulse1.BackColor = System.Drawing.Color.Silver;
            this.labPositionPulse1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPositionPulse1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPositionPulse1.ForeColor = System.Drawing.Color.Black;
            this.labPositionPulse1.Location = new System.Drawing.Point(0, 0);
            this.labPositionPulse1.Name = "labPositionPulse1";
            this.labPositionPulse1.Size = new System.Drawing.Size(53, 26);
            this.labPositionPulse1.TabIndex = 0;
            this.labPositionPulse1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labPositionRotation1);
            this.panel2.Location = new System.Drawing.Point(109, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(53, 26);
            this.panel2.TabIndex = 21;
            // 
            // labPositionRotation1
            // 
            this.labPositionRotation1.BackColor = System.Drawing.Color.Silver;
            this.labPositionRotation1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPositionRotation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPositionRotation1.ForeColor = System.Drawing.Color.Black;
            this.labPositionRotation1.Location = new System.Drawing.Point(0, 0);
            this.labPositionRotation1.Name = "labPositionRotation1";
            this.labPositionRotation1.Size = new System.Drawing.Size(53, 26);
            this.labPositionRotation1.TabIndex = 0;
            this.labPositionRotation1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStartPosition
            // 
            this.btnStartPosition.BackColor = System.Drawing.Color.RosyBrown;
            this.btnStartPosition.Enabled = false;
            this.btnStartPosition.ForeColor = System.Drawing.Color.Black;
            this.btnStartPosition.Location = new System.Drawing.Point(12, 19);
            this.btnStartPosition.Name = "btnStartPosition";
            this.btnStartPosition.Size = new System.Drawing.Size(91, 26);
            this.btnStartPosition.TabIndex = 0;
            this.btnStartPosition.Text = "啟動(&S)";
            this.btnStartPosition.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnStartPosition, "若馬達尚未開始定位，按下後將根據定位1和定位2的設定在這兩點之間反覆轉動。反之按下後馬達將停止定位。");
            this.btnStartPosition.UseVisualStyleBackColor = false;
            this.btnStartPosition.Click += new System.EventHandler(this.btnStartPosition_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label22);
            this.panel1.Location = new System.Drawing.Point(2, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(101, 23);
            this.panel1.TabIndex = 19;
            // 
            // label22
            // 
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.ForeColor = System.Drawing.Color.Silver;
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 23);
            this.label22.TabIndex = 0;
            this.label22.Tag = "TimeCycle";
            this.label22.Text = "時間間隔:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Silver;
            this.label23.Location = new System.Drawing.Point(176, 118);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(26, 16);
            this.label23.TabIndex = 4;
            this.label23.Text = "ms";
            // 
            // ntbTimeCycle
            // 
            this.ntbTimeCycle.BackColor = System.Drawing.Color.Silver;
            this.ntbTimeCycle.ErrorMessage = "數值超過範圍!";
            this.ntbTimeCycle.ErrorMessageTitle = "";
            this.ntbTimeCycle.Location = new System.Drawing.Point(109, 115);
            this.ntbTimeCycle.MaxLength = 5;
            this.ntbTimeCycle.MaxValue = 30000;
            this.ntbTimeCycle.MinValue = 100;
            this.ntbTimeCycle.Name = "ntbTimeCycle";
            this.ntbTimeCycle.Size = new System.Drawing.Size(53, 23);
            this.ntbTimeCycle.TabIndex = 3;
            this.ntbTimeCycle.Text = "500";
            this.toolTip1.SetToolTip(this.ntbTimeCycle, "設定當馬達定位完成到所指定的一點後，將停止多少時間，再重新定位到另一點。");
            this.ntbTimeCycle.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // btnPosition2
            // 
            this.btnPosition2.BackColor = System.Drawing.Color.RosyBrown;
            this.btnPosition2.ForeColor = System.Drawing.Color.Black;
            this.btnPosition2.Location = new System.Drawing.Point(12, 83);
            this.btnPosition2.Name = "btnPosition2";
            this.btnPosition2.Size = new System.Drawing.Size(91, 26);
            this.btnPosition2.TabIndex = 2;
            this.btnPosition2.Tag = "Position2";
            this.btnPosition2.Text = "定位2";
            this.toolTip1.SetToolTip(this.btnPosition2, "按下後，定位2將設定馬達目前位置。");
            this.btnPosition2.UseVisualStyleBackColor = false;
            this.btnPosition2.Click += new System.EventHandler(this.btnPosition2_Click);
            // 
            // btnPosition1
            // 
            this.btnPosition1.BackColor = System.Drawing.Color.RosyBrown;
            this.btnPosition1.ForeColor = System.Drawing.Color.Black;
            this.btnPosition1.Location = new System.Drawing.Point(12, 51);
            this.btnPosition1.Name = "btnPosition1";
            this.btnPosition1.Size = new System.Drawing.Size(91, 26);
            this.btnPosition1.TabIndex = 1;
            this.btnPosition1.Tag = "Position1";
            this.btnPosition1.Text = "定位1";
            this.toolTip1.SetToolTip(this.btnPosition1, "按下後，定位1將設定馬達目前位置。");
            this.btnPosition1.UseVisualStyleBackColor = false;
            this.btnPosition1.Click += new System.EventHandler(this.btnPosition1_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnForwardJog);
            this.groupBox4.Controls.Add(this.btnReverseJog);
            this.groupBox4.ForeColor = System.Drawing.Color.Silver;
            this.groupBox4.Location = new System.Drawing.Point(8, 272);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(242, 54);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "Jog";
            this.groupBox4.Text = "Jog";
            // 
            // btnForwardJog
            // 
            this.btnForwardJog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(50)))), ((int)(((byte)(80)))));
            this.btnForwardJog.Enabled = false;
            this.btnForwardJog.Image = ((System.Drawing.Image)(resources.GetObject("btnForwardJog.Image")));
            this.btnForwardJog.Location = new System.Drawing.Point(127, 21);
            this.btnForwardJog.Name = "btnForwardJog";
            this.btnForwardJog.Size = new System.Drawing.Size(105, 23);
            this.btnForwardJog.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnForwardJog, "按下馬達一直正轉，放開馬達即會停止。");
            this.btnForwardJog.UseVisualStyleBackColor = false;
            this.btnForwardJog.Click += new System.EventHandler(this.btnForwardJog_Click);
            this.btnForwardJog.MouseCaptureChanged += new System.EventHandler(this.btnJog_MouseCaptureChanged);
            this.btnForwardJog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnForwardJog_MouseDown);
            this.btnForwardJog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnJog_MouseUp);
            // 
            // btnReverseJog
            // 
            this.btnReverseJog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(50)))), ((int)(((byte)(80)))));
            this.btnReverseJog.Enabled = false;
            this.btnReverseJog.Image = ((System.Drawing.Image)(resources.GetObject("btnReverseJog.Image")));
            this.btnReverseJog.Location = new System.Drawing.Point(12, 21);
            this.btnReverseJog.Name = "btnReverseJog";
            this.btnReverseJog.Size = new System.Drawing.Size(105, 23);
            this.btnReverseJog.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnReverseJog, "按下馬達一直反轉，放開馬達即會停止。");
            this.btnReverseJog.UseVisualStyleBackColor = false;
            this.btnReverseJog.Click += new System.EventHandler(this.btnReverseJog_Click);
            this.btnReverseJog.MouseCaptureChanged += new System.EventHandler(this.btnJog_MouseCaptureChanged);
            this.btnReverseJog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnReverseJog_MouseDown);
            this.btnReverseJog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnJog_MouseUp);
            // 
            // gbControlParameter
            // 
            this.gbControlParameter.Controls.Add(this.tableLayoutPanel1);
            this.gbControlParameter.Controls.Add(this.btnServoOn);
            this.gbControlParameter.Controls.Add(this.btnDownload);
            this.gbControlParameter.Location = new System.Drawing.Point(8, 32);
            this.gbControlParameter.Name = "gbControlParameter";
            this.gbControlParameter.Size = new System.Drawing.Size(242, 176);
            this.gbControlParameter.TabIndex = 1;
            this.gbControlParameter.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel34, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel35, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel36, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel37, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(234, 130);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.label15);
            this.panel34.Controls.Add(this.ntbJogSpeed);
            this.panel34.Controls.Add(this.label14);
            this.panel34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel34.Location = new System.Drawing.Point(3, 99);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(228, 28);
            this.panel34.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.LightGray;
            this.label15.Location = new System.Drawing.Point(202, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 16);
            this.label15.TabIndex = 14;
            this.label15.Text = "rpm";
            // 
            // ntbJogSpeed
            // 
            this.ntbJogSpeed.BackColor = System.Drawing.Color.Silver;
            this.ntbJogSpeed.ErrorMessage = "數值超過範圍!";
            this.ntbJogSpeed.ErrorMessageTitle = "";
            this.ntbJogSpeed.Location = new System.Drawing.Point(150, 6);
            this.ntbJogSpeed.MaxLength = 5;
            this.ntbJogSpeed.MaxValue = 3000;
            this.ntbJogSpeed.MinValue = 1;
            this.ntbJogSpeed.Name = "ntbJogSpeed";
            this.ntbJogSpeed.Size = new System.Drawing.Size(51, 23);
            this.ntbJogSpeed.TabIndex = 13;
            this.ntbJogSpeed.Text = "300";
            this.ntbJogSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.LightGray;
            this.label14.Location = new System.Drawing.Point(5, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 16);
            this.label14.TabIndex = 12;
            this.label14.Tag = "JogSpeed";
            this.label14.Text = "Jog速度:";
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.label13);
            this.panel35.Controls.Add(this.ntbSCurveTime);
            this.panel35.Controls.Add(this.label12);
            this.panel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel35.Location = new System.Drawing.Point(3, 67);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(228, 26);
            this.panel35.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.LightGray;
            this.label13.Location = new System.Drawing.Point(202, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 16);
            this.label13.TabIndex = 11;
            this.label13.Text = "ms";
            // 
            // ntbSCurveTime
            // 
            this.ntbSCurveTime.BackColor = System.Drawing.Color.Silver;
            this.ntbSCurveTime.ErrorMessage = "數值超過範圍!";
            this.ntbSCurveTime.ErrorMessageTitle = "";
            this.ntbSCurveTime.Location = new System.Drawing.Point(150, 4);
            this.ntbSCurveTime.MaxLength = 5;
            this.ntbSCurveTime.MaxValue = 10000;
            this.ntbSCurveTime.MinValue = 0;
            this.ntbSCurveTime.Name = "ntbSCurveTime";
            this.ntbSCurveTime.Size = new System.Drawing.Size(51, 23);
            this.ntbSCurveTime.TabIndex = 10;
            this.ntbSCurveTime.Text = "0";
            this.ntbSCurveTime.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.LightGray;
            this.label12.Location = new System.Drawing.Point(8, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(133, 16);
            this.label12.TabIndex = 9;
            this.label12.Tag = "SCurveTime";
            this.label12.Text = "S形加減速平滑常數:";
            // 
            // panel36
            // 
            this.panel36.Controls.Add(this.label11);
            this.panel36.Controls.Add(this.ntbDecTime);
            this.panel36.Controls.Add(this.label10);
            this.panel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel36.Location = new System.Drawing.Point(3, 35);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(228, 26);
            this.panel36.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.LightGray;
            this.label11.Location = new System.Drawing.Point(202, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(26, 16);
            this.label11.TabIndex = 8;
            this.label11.Text = "ms";
            // 
            // ntbDecTime
            // 
            this.ntbDecTime.BackColor = System.Drawing.Color.Silver;
            this.ntbDecTime.ErrorMessage = "數值超過範圍!";
            this.ntbDecTime.ErrorMessageTitle = "";
            this.ntbDecTime.Location = new System.Drawing.Point(150, 4);
            this.ntbDecTime.MaxLength = 5;
            this.ntbDecTime.MaxValue = 10000;
            this.ntbDecTime.MinValue = 1;
            this.ntbDecTime.Name = "ntbDecTime";
            this.ntbDecTime.Size = new System.Drawing.Size(51, 23);
            this.ntbDecTime.TabIndex = 7;
            this.ntbDecTime.Text = "200";
            this.ntbDecTime.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.LightGray;
            this.label10.Location = new System.Drawing.Point(8, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 16);
            this.label10.TabIndex = 6;
            this.label10.Tag = "DecTime";
            this.label10.Text = "速度減速常數:";
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.label9);
            this.panel37.Controls.Add(this.ntbAccTime);
            this.panel37.Controls.Add(this.label8);
            this.panel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel37.Location = new System.Drawing.Point(3, 3);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(228, 26);
            this.panel37.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.LightGray;
            this.label9.Location = new System.Drawing.Point(202, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 16);
            this.label9.TabIndex = 11;
            this.label9.Text = "ms";
            // 
            // ntbAccTime
            // 
            this.ntbAccTime.BackColor = System.Drawing.Color.Silver;
            this.ntbAccTime.ErrorMessage = "數值超過範圍!";
            this.ntbAccTime.ErrorMessageTitle = "";
            this.ntbAccTime.Location = new System.Drawing.Point(150, 4);
            this.ntbAccTime.MaxLength = 5;
            this.ntbAccTime.MaxValue = 10000;
            this.ntbAccTime.MinValue = 1;
            this.ntbAccTime.Name = "ntbAccTime";
            this.ntbAccTime.Size = new System.Drawing.Size(51, 23);
            this.ntbAccTime.TabIndex = 10;
            this.ntbAccTime.Text = "200";
            this.ntbAccTime.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.LightGray;
            this.label8.Location = new System.Drawing.Point(8, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 16);
            this.label8.TabIndex = 9;
            this.label8.Tag = "AccTime";
            this.label8.Text = "速度加速常數:";
            // 
            // btnServoOn
            // 
            this.btnServoOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServoOn.BackColor = System.Drawing.Color.RosyBrown;
            this.btnServoOn.Enabled = false;
            this.btnServoOn.ForeColor = System.Drawing.Color.Black;
            this.btnServoOn.Location = new System.Drawing.Point(127, 145);
            this.btnServoOn.Name = "btnServoOn";
            this.btnServoOn.Size = new System.Drawing.Size(105, 23);
            this.btnServoOn.TabIndex = 0;
            this.btnServoOn.Text = "啟動伺服";
            this.btnServoOn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnServoOn.UseVisualStyleBackColor = false;
            this.btnServoOn.Click += new System.EventHandler(this.btnServoOn_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDownload.BackColor = System.Drawing.Color.RosyBrown;
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.Location = new System.Drawing.Point(12, 145);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(78, 23);
            this.btnDownload.TabIndex = 12;
            this.btnDownload.Tag = "Setup";
            this.btnDownload.Text = "設定";
            this.btnDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnDownload, "將設定值寫入到驅動器。");
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // panel_Autonotch
            // 
            this.panel_Autonotch.BackColor = System.Drawing.Color.Silver;
            this.panel_Autonotch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Autonotch.Controls.Add(this.nb_notchPB28);
            this.panel_Autonotch.Controls.Add(this.btn_PB28write);
            this.panel_Autonotch.Controls.Add(this.label39);
            this.panel_Autonotch.Controls.Add(this.btn_PB27to1);
            this.panel_Autonotch.Controls.Add(this.lab_AutonotchTitle);
            this.panel_Autonotch.Controls.Add(this.tb_notchShowPB22);
            this.panel_Autonotch.Controls.Add(this.tb_notchShowPB21);
            this.panel_Autonotch.Controls.Add(this.tb_notchShowPB02);
            this.panel_Autonotch.Controls.Add(this.tb_notchShowPB01);
            this.panel_Autonotch.Controls.Add(this.label37);
            this.panel_Autonotch.Controls.Add(this.lab_notchPB21);
            this.panel_Autonotch.Controls.Add(this.lab_notchPB02);
            this.panel_Autonotch.Controls.Add(this.lab_notchPB01);
            this.panel_Autonotch.Location = new System.Drawing.Point(674, 68);
            this.panel_Autonotch.Name = "panel_Autonotch";
            this.panel_Autonotch.Size = new System.Drawing.Size(257, 373);
            this.panel_Autonotch.TabIndex = 3;
            // 
            // nb_notchPB28
            // 
            this.nb_notchPB28.BackColor = System.Drawing.SystemColors.Window;
            this.nb_notchPB28.ErrorMessage = "數值超過範圍!";
            this.nb_notchPB28.ErrorMessageTitle = "";
            this.nb_notchPB28.Font = new System.Drawing.Font("Arial", 10F);
            this.nb_notchPB28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nb_notchPB28.Location = new System.Drawing.Point(14, 333);
            this.nb_notchPB28.MaxLength = 4;
            this.nb_notchPB28.MaxValue = 300;
            this.nb_notchPB28.MinValue = 1;
            this.nb_notchPB28.Name = "nb_notchPB28";
            this.nb_notchPB28.Size = new System.Drawing.Size(116, 23);
            this.nb_notchPB28.TabIndex = 31;
            this.nb_notchPB28.Text = "50";
            this.nb_notchPB28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.nb_notchPB28, "寫入PB28");
            this.nb_notchPB28.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // btn_PB28write
            // 
            this.btn_PB28write.BackColor = System.Drawing.Color.Tomato;
            this.btn_PB28write.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PB28write.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PB28write.Location = new System.Drawing.Point(139, 331);
            this.btn_PB28write.Name = "btn_PB28write";
            this.btn_PB28write.Size = new System.Drawing.Size(88, 27);
            this.btn_PB28write.TabIndex = 30;
            this.btn_PB28write.Tag = "Download";
            this.btn_PB28write.Text = "寫入參數";
            this.btn_PB28write.UseVisualStyleBackColor = false;
            this.btn_PB28write.Click += new System.EventHandler(this.btn_PB28write_Click);
            // 
            // label39
            // 
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(8, 311);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(300, 16);
            this.label39.TabIndex = 29;
            this.label39.Text = "自動共振檢測準位";
            // 
            // btn_PB27to1
            // 
            this.btn_PB27to1.BackColor = System.Drawing.Color.RosyBrown;
            this.btn_PB27to1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PB27to1.ForeColor = System.Drawing.Color.Black;
            this.btn_PB27to1.Location = new System.Drawing.Point(57, 16);
            this.btn_PB27to1.Name = "btn_PB27to1";
            this.btn_PB27to1.Size = new System.Drawing.Size(160, 43);
            this.btn_PB27to1.TabIndex = 0;
            this.btn_PB27to1.Text = "啟動自動共振抑制";
            this.toolTip1.SetToolTip(this.btn_PB27to1, "寫入PB27=1");
            this.btn_PB27to1.UseVisualStyleBackColor = false;
            this.btn_PB27to1.Click += new System.EventHandler(this.btn_writePB27to1_Click);
            // 
            // lab_AutonotchTitle
            // 
            this.lab_AutonotchTitle.ForeColor = System.Drawing.Color.White;
            this.lab_AutonotchTitle.Location = new System.Drawing.Point(3, -1);
            this.lab_AutonotchTitle.Name = "lab_AutonotchTitle";
            this.lab_AutonotchTitle.Size = new System.Drawing.Size(300, 17);
            this.lab_AutonotchTitle.TabIndex = 27;
            this.lab_AutonotchTitle.Text = "自動共振抑制模式設定面板";
            // 
            // tb_notchShowPB22
            // 
            this.tb_notchShowPB22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.tb_notchShowPB22.Location = new System.Drawing.Point(14, 270);
            this.tb_notchShowPB22.Name = "tb_notchShowPB22";
            this.tb_notchShowPB22.ReadOnly = true;
            this.tb_notchShowPB22.Size = new System.Drawing.Size(116, 23);
            this.tb_notchShowPB22.TabIndex = 26;
            this.tb_notchShowPB22.Text = "0";
            this.tb_notchShowPB22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_notchShowPB22, "PB22(衰減率)");
            // 
            // tb_notchShowPB21
            // 
            this.tb_notchShowPB21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.tb_notchShowPB21.Location = new System.Drawing.Point(14, 210);
            this.tb_notchShowPB21.Name = "tb_notchShowPB21";
            this.tb_notchShowPB21.ReadOnly = true;
            this.tb_notchShowPB21.Size = new System.Drawing.Size(116, 23);
            this.tb_notchShowPB21.TabIndex = 25;
            this.tb_notchShowPB21.Text = "0";
            this.tb_notchShowPB21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_notchShowPB21, "PB21(頻率)");
            // 
            // tb_notchShowPB02
            // 
            this.tb_notchShowPB02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.tb_notchShowPB02.Location = new System.Drawing.Point(14, 152);
            this.tb_notchShowPB02.Name = "tb_notchShowPB02";
            this.tb_notchShowPB02.ReadOnly = true;
            this.tb_notchShowPB02.Size = new System.Drawing.Size(116, 23);
            this.tb_notchShowPB02.TabIndex = 24;
            this.tb_notchShowPB02.Text = "0";
            this.tb_notchShowPB02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_notchShowPB02, "PB02(衰減率)");
            // 
            // tb_notchShowPB01
            // 
            this.tb_notchShowPB01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.tb_notchShowPB01.Location = new System.Drawing.Point(14, 94);
            this.tb_notchShowPB01.Name = "tb_notchShowPB01";
            this.tb_notchShowPB01.ReadOnly = true;
            this.tb_notchShowPB01.Size = new System.Drawing.Size(115, 23);
            this.tb_notchShowPB01.TabIndex = 23;
            this.tb_notchShowPB01.Text = "0";
            this.tb_notchShowPB01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_notchShowPB01, "PB01(頻率)");
            // 
            // label37
            // 
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(8, 248);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(290, 16);
            this.label37.TabIndex = 4;
            this.label37.Text = "共振抑制濾波器2的衰減率(顯示)";
            // 
            // lab_notchPB21
            // 
            this.lab_notchPB21.ForeColor = System.Drawing.Color.Black;
            this.lab_notchPB21.Location = new System.Drawing.Point(10, 188);
            this.lab_notchPB21.Name = "lab_notchPB21";
            this.lab_notchPB21.Size = new System.Drawing.Size(260, 27);
            this.lab_notchPB21.TabIndex = 3;
            this.lab_notchPB21.Text = "共振抑制濾波器2的頻率(顯示)";
            // 
            // lab_notchPB02
            // 
            this.lab_notchPB02.ForeColor = System.Drawing.Color.Black;
            this.lab_notchPB02.Location = new System.Drawing.Point(7, 130);
            this.lab_notchPB02.Name = "lab_notchPB02";
            this.lab_notchPB02.Size = new System.Drawing.Size(290, 17);
            this.lab_notchPB02.TabIndex = 2;
            this.lab_notchPB02.Text = "共振抑制濾波器1的衰減率(顯示)";
            // 
            // lab_notchPB01
            // 
            this.lab_notchPB01.ForeColor = System.Drawing.Color.Black;
            this.lab_notchPB01.Location = new System.Drawing.Point(7, 71);
            this.lab_notchPB01.Name = "lab_notchPB01";
            this.lab_notchPB01.Size = new System.Drawing.Size(260, 20);
            this.lab_notchPB01.TabIndex = 1;
            this.lab_notchPB01.Text = "共振抑制濾波器1的頻率(顯示)";
            // 
            // ckAutoDetect
            // 
            this.ckAutoDetect.AutoSize = true;
            this.ckAutoDetect.ForeColor = System.Drawing.Color.Silver;
            this.ckAutoDetect.Location = new System.Drawing.Point(675, 14);
            this.ckAutoDetect.Name = "ckAutoDetect";
            this.ckAutoDetect.Size = new System.Drawing.Size(181, 20);
            this.ckAutoDetect.TabIndex = 1;
            this.ckAutoDetect.Tag = "AutoGainPanel";
            this.ckAutoDetect.Text = "啟動自動偵測增益控制板";
            this.toolTip1.SetToolTip(this.ckAutoDetect, "一旦啟動自動偵測慣量比，會暫停通訊軟體其它所有與通訊相關的功能。");
            this.ckAutoDetect.UseVisualStyleBackColor = true;
            this.ckAutoDetect.CheckedChanged += new System.EventHandler(this.ckAutoDetect_CheckedChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnCompute
            // 
            this.btnCompute.BackColor = System.Drawing.Color.RosyBrown;
            this.btnCompute.ForeColor = System.Drawing.Color.Black;
            this.btnCompute.Image = ((System.Drawing.Image)(resources.GetObject("btnCompute.Image")));
            this.btnCompute.Location = new System.Drawing.Point(6, 108);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(124, 27);
            this.btnCompute.TabIndex = 3;
            this.btnCompute.Tag = "Compute";
            this.btnCompute.Text = "計算增益(&C)";
            this.btnCompute.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnCompute, "按照伺服系統規格，計算控制的增益參數。");
            this.btnCompute.UseVisualStyleBackColor = false;
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.RosyBrown;
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnUpload.Image")));
            this.btnUpload.Location = new System.Drawing.Point(565, 109);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(102, 26);
            this.btnUpload.TabIndex = 19;
            this.btnUpload.Tag = "Upload";
            this.btnUpload.Text = "讀取參數";
            this.btnUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnUpload, "讀取驅動器目前的控制增益參數。");
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // timerServoStatus
            // 
            this.timerServoStatus.Interval = 1000;
            this.timerServoStatus.Tick += new System.EventHandler(this.timerServoStatus_Tick);
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.labPromptMsg);
            this.panel28.Location = new System.Drawing.Point(208, 574);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(425, 66);
            this.panel28.TabIndex = 5;
            // 
            // labPromptMsg
            // 
            this.labPromptMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPromptMsg.ForeColor = System.Drawing.Color.Gold;
            this.labPromptMsg.Location = new System.Drawing.Point(0, 0);
            this.labPromptMsg.Name = "labPromptMsg";
            this.labPromptMsg.Size = new System.Drawing.Size(425, 66);
            this.labPromptMsg.TabIndex = 6;
            this.labPromptMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label1.Location = new System.Drawing.Point(30, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 0;
            this.label1.Tag = "RigidHolding";
            this.label1.Text = "低頻剛性:";
            // 
            // cbRigidHolding
            // 
            this.cbRigidHolding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRigidHolding.FormattingEnabled = true;
            this.cbRigidHolding.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2",
            "2.5",
            "3",
            "3.5",
            "4"});
            this.cbRigidHolding.Location = new System.Drawing.Point(133, 21);
            this.cbRigidHolding.Name = "cbRigidHolding";
            this.cbRigidHolding.Size = new System.Drawing.Size(51, 24);
            this.cbRigidHolding.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label2.Location = new System.Drawing.Point(30, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 2;
            this.label2.Tag = "Bandwidth";
            this.label2.Text = "頻寬:";
            // 
            // ntbBandwidth
            // 
            this.ntbBandwidth.BackColor = System.Drawing.Color.Silver;
            this.ntbBandwidth.ErrorMessage = "數值超過範圍!";
            this.ntbBandwidth.ErrorMessageTitle = "";
            this.ntbBandwidth.Location = new System.Drawing.Point(133, 55);
            this.ntbBandwidth.MaxLength = 5;
            this.ntbBandwidth.MaxValue = 2147483647;
            this.ntbBandwidth.MinValue = 0;
            this.ntbBandwidth.Name = "ntbBandwidth";
            this.ntbBandwidth.Size = new System.Drawing.Size(51, 23);
            this.ntbBandwidth.TabIndex = 3;
            this.ntbBandwidth.Text = "100";
            this.ntbBandwidth.Leave += new System.EventHandler(this.ntbBandwidth_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Hz";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label4.Location = new System.Drawing.Point(275, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 16);
            this.label4.TabIndex = 5;
            this.label4.Tag = "InertiaRatio";
            this.label4.Text = "負載慣量比:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(444, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "times";
            // 
            // ftbInertiaRatio
            // 
            this.ftbInertiaRatio.BackColor = System.Drawing.Color.Silver;
            this.ftbInertiaRatio.ErrorMessage = "數值超過範圍!";
            this.ftbInertiaRatio.ErrorMessageTitle = "";
            this.ftbInertiaRatio.Location = new System.Drawing.Point(388, 21);
            this.ftbInertiaRatio.MaxLength = 6;
            this.ftbInertiaRatio.MaxValue = 1.7976931348623157E+308D;
            this.ftbInertiaRatio.MinValue = 0D;
            this.ftbInertiaRatio.Name = "ftbInertiaRatio";
            this.ftbInertiaRatio.Size = new System.Drawing.Size(51, 23);
            this.ftbInertiaRatio.TabIndex = 8;
            this.ftbInertiaRatio.Text = "4";
            this.ftbInertiaRatio.Leave += new System.EventHandler(this.ftbInertiaRatio_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ftbInertiaRatio);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ntbBandwidth);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbRigidHolding);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(6, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(663, 88);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "SystemSpecifications";
            this.groupBox1.Text = "伺服系統規格";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.label30);
            this.panel30.Location = new System.Drawing.Point(9, 32);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(408, 23);
            this.panel30.TabIndex = 0;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(0, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(408, 23);
            this.label30.TabIndex = 0;
            this.label30.Tag = "PB01";
            this.label30.Text = "PB-01 機械共振抑制濾波器1的頻率";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.label31);
            this.panel31.Location = new System.Drawing.Point(9, 61);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(408, 23);
            this.panel31.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(0, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(408, 23);
            this.label31.TabIndex = 0;
            this.label31.Tag = "PB02";
            this.label31.Text = "PB-02 機械共振抑制濾波器1的衰減率";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.label32);
            this.panel32.Location = new System.Drawing.Point(9, 90);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(408, 23);
            this.panel32.TabIndex = 2;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(0, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(408, 23);
            this.label32.TabIndex = 0;
            this.label32.Tag = "PB21";
            this.label32.Text = "PB-21 機械共振抑制濾波器2的頻率";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.label33);
            this.panel33.Location = new System.Drawing.Point(9, 119);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(408, 23);
            this.panel33.TabIndex = 3;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(0, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(408, 23);
            this.label33.TabIndex = 0;
            this.label33.Tag = "PB22";
            this.label33.Text = "PB-22 機械共振抑制濾波器1的衰減率";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel39
            // 
            this.panel39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(40)))), ((int)(((byte)(60)))));
            this.panel39.Controls.Add(this.ntbPB22);
            this.panel39.Controls.Add(this.ntbPB21);
            this.panel39.Controls.Add(this.ntbPB02);
            this.panel39.Controls.Add(this.ntbPB01);
            this.panel39.Location = new System.Drawing.Point(420, 27);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(105, 123);
            this.panel39.TabIndex = 10;
            // 
            // ntbPB01
            // 
            this.ntbPB01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB01.ErrorMessage = "數值超過範圍!";
            this.ntbPB01.ErrorMessageTitle = "";
            this.ntbPB01.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB01.Location = new System.Drawing.Point(3, 5);
            this.ntbPB01.MaxLength = 5;
            this.ntbPB01.MaxValue = 1000;
            this.ntbPB01.MinValue = 50;
            this.ntbPB01.Name = "ntbPB01";
            this.ntbPB01.Size = new System.Drawing.Size(79, 23);
            this.ntbPB01.TabIndex = 6;
            this.ntbPB01.Text = "1000";
            this.ntbPB01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB01, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB01.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB02
            // 
            this.ntbPB02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB02.ErrorMessage = "數值超過範圍!";
            this.ntbPB02.ErrorMessageTitle = "";
            this.ntbPB02.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB02.Location = new System.Drawing.Point(3, 34);
            this.ntbPB02.MaxLength = 5;
            this.ntbPB02.MaxValue = 32;
            this.ntbPB02.MinValue = 0;
            this.ntbPB02.Name = "ntbPB02";
            this.ntbPB02.Size = new System.Drawing.Size(79, 23);
            this.ntbPB02.TabIndex = 7;
            this.ntbPB02.Text = "0";
            this.ntbPB02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB02, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB02.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB21
            // 
            this.ntbPB21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB21.ErrorMessage = "數值超過範圍!";
            this.ntbPB21.ErrorMessageTitle = "";
            this.ntbPB21.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB21.Location = new System.Drawing.Point(3, 63);
            this.ntbPB21.MaxLength = 5;
            this.ntbPB21.MaxValue = 1000;
            this.ntbPB21.MinValue = 50;
            this.ntbPB21.Name = "ntbPB21";
            this.ntbPB21.Size = new System.Drawing.Size(79, 23);
            this.ntbPB21.TabIndex = 8;
            this.ntbPB21.Text = "1000";
            this.ntbPB21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB21, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB21.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB22
            // 
            this.ntbPB22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB22.ErrorMessage = "數值超過範圍!";
            this.ntbPB22.ErrorMessageTitle = "";
            this.ntbPB22.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB22.Location = new System.Drawing.Point(3, 92);
            this.ntbPB22.MaxLength = 5;
            this.ntbPB22.MaxValue = 32;
            this.ntbPB22.MinValue = 0;
            this.ntbPB22.Name = "ntbPB22";
            this.ntbPB22.Size = new System.Drawing.Size(79, 23);
            this.ntbPB22.TabIndex = 9;
            this.ntbPB22.Text = "0";
            this.ntbPB22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB22, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB22.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.panel43);
            this.panel49.Controls.Add(this.panel42);
            this.panel49.Controls.Add(this.panel41);
            this.panel49.Controls.Add(this.panel40);
            this.panel49.Location = new System.Drawing.Point(559, 24);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(94, 123);
            this.panel49.TabIndex = 11;
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.labPB01);
            this.panel40.Location = new System.Drawing.Point(8, 6);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(79, 23);
            this.panel40.TabIndex = 1;
            // 
            // labPB01
            // 
            this.labPB01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB01.ForeColor = System.Drawing.Color.Black;
            this.labPB01.Location = new System.Drawing.Point(0, 0);
            this.labPB01.Name = "labPB01";
            this.labPB01.Size = new System.Drawing.Size(79, 23);
            this.labPB01.TabIndex = 0;
            this.labPB01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.labPB02);
            this.panel41.Location = new System.Drawing.Point(8, 35);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(79, 23);
            this.panel41.TabIndex = 1;
            // 
            // labPB02
            // 
            this.labPB02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB02.ForeColor = System.Drawing.Color.Black;
            this.labPB02.Location = new System.Drawing.Point(0, 0);
            this.labPB02.Name = "labPB02";
            this.labPB02.Size = new System.Drawing.Size(79, 23);
            this.labPB02.TabIndex = 0;
            this.labPB02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.labPB21);
            this.panel42.Location = new System.Drawing.Point(8, 64);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(79, 23);
            this.panel42.TabIndex = 1;
            // 
            // labPB21
            // 
            this.labPB21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB21.ForeColor = System.Drawing.Color.Black;
            this.labPB21.Location = new System.Drawing.Point(0, 0);
            this.labPB21.Name = "labPB21";
            this.labPB21.Size = new System.Drawing.Size(79, 23);
            this.labPB21.TabIndex = 0;
            this.labPB21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.labPB22);
            this.panel43.Location = new System.Drawing.Point(8, 93);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(79, 23);
            this.panel43.TabIndex = 1;
            // 
            // labPB22
            // 
            this.labPB22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB22.ForeColor = System.Drawing.Color.Black;
            this.labPB22.Location = new System.Drawing.Point(0, 0);
            this.labPB22.Name = "labPB22";
            this.labPB22.Size = new System.Drawing.Size(79, 23);
            this.labPB22.TabIndex = 0;
            this.labPB22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnWriteToDriver_Notch
            // 
            this.btnWriteToDriver_Notch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.btnWriteToDriver_Notch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnWriteToDriver_Notch.Location = new System.Drawing.Point(508, 74);
            this.btnWriteToDriver_Notch.Name = "btnWriteToDriver_Notch";
            this.btnWriteToDriver_Notch.Size = new System.Drawing.Size(50, 23);
            this.btnWriteToDriver_Notch.TabIndex = 15;
            this.btnWriteToDriver_Notch.Text = "==>";
            this.btnWriteToDriver_Notch.UseVisualStyleBackColor = false;
            this.btnWriteToDriver_Notch.Click += new System.EventHandler(this.btnWriteToDriver_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnWriteToDriver_Notch);
            this.groupBox7.Controls.Add(this.panel49);
            this.groupBox7.Controls.Add(this.panel39);
            this.groupBox7.Controls.Add(this.panel33);
            this.groupBox7.Controls.Add(this.panel32);
            this.groupBox7.Controls.Add(this.panel31);
            this.groupBox7.Controls.Add(this.panel30);
            this.groupBox7.ForeColor = System.Drawing.Color.White;
            this.groupBox7.Location = new System.Drawing.Point(6, 397);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(663, 164);
            this.groupBox7.TabIndex = 129;
            this.groupBox7.TabStop = false;
            this.groupBox7.Tag = "MachineResonanceSuppressionFilterParameter";
            this.groupBox7.Text = "機械共振抑制濾波器參數";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label6);
            this.panel12.Location = new System.Drawing.Point(9, 64);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(408, 23);
            this.panel12.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(408, 23);
            this.label6.TabIndex = 0;
            this.label6.Tag = "PB06";
            this.label6.Text = "PB-06 伺服馬達的負載慣量比";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label7);
            this.panel13.Location = new System.Drawing.Point(9, 94);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(408, 23);
            this.panel13.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(408, 23);
            this.label7.TabIndex = 1;
            this.label7.Tag = "PB07";
            this.label7.Text = "PB-07 位置迴路增益值";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label18);
            this.panel14.Location = new System.Drawing.Point(9, 124);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(408, 23);
            this.panel14.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(408, 23);
            this.label18.TabIndex = 2;
            this.label18.Tag = "PB05";
            this.label18.Text = "PB-05 位置迴路前饋增益值";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label19);
            this.panel15.Location = new System.Drawing.Point(9, 154);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(408, 23);
            this.panel15.TabIndex = 9;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(408, 23);
            this.label19.TabIndex = 3;
            this.label19.Tag = "PB08";
            this.label19.Text = "PB-08 速度迴路增益值";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label20);
            this.panel16.Location = new System.Drawing.Point(9, 184);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(408, 23);
            this.panel16.TabIndex = 10;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(408, 23);
            this.label20.TabIndex = 4;
            this.label20.Tag = "PB09";
            this.label20.Text = "PB-09 速度迴路積分增益值";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label21);
            this.panel17.Location = new System.Drawing.Point(9, 214);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(408, 23);
            this.panel17.TabIndex = 11;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(408, 23);
            this.label21.TabIndex = 5;
            this.label21.Tag = "PB03";
            this.label21.Text = "PB-03 共振抑制低通濾波";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.label25);
            this.panel18.Location = new System.Drawing.Point(423, 17);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(79, 40);
            this.panel18.TabIndex = 13;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(79, 40);
            this.label25.TabIndex = 12;
            this.label25.Tag = "ComputeResultArea";
            this.label25.Text = "計算結果區";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(40)))), ((int)(((byte)(60)))));
            this.panel19.Controls.Add(this.ntbPB03);
            this.panel19.Controls.Add(this.ntbPB09);
            this.panel19.Controls.Add(this.ntbPB08);
            this.panel19.Controls.Add(this.ntbPB05);
            this.panel19.Controls.Add(this.ntbPB07);
            this.panel19.Controls.Add(this.ntbPB06);
            this.panel19.Location = new System.Drawing.Point(420, 60);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(105, 182);
            this.panel19.TabIndex = 14;
            // 
            // ntbPB06
            // 
            this.ntbPB06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB06.ErrorMessage = "數值超過範圍!";
            this.ntbPB06.ErrorMessageTitle = "";
            this.ntbPB06.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB06.Location = new System.Drawing.Point(3, 4);
            this.ntbPB06.MaxLength = 5;
            this.ntbPB06.MaxValue = 1200;
            this.ntbPB06.MinValue = 0;
            this.ntbPB06.Name = "ntbPB06";
            this.ntbPB06.Size = new System.Drawing.Size(79, 23);
            this.ntbPB06.TabIndex = 6;
            this.ntbPB06.Text = "0";
            this.ntbPB06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB06, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB06.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB07
            // 
            this.ntbPB07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB07.ErrorMessage = "數值超過範圍!";
            this.ntbPB07.ErrorMessageTitle = "";
            this.ntbPB07.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB07.Location = new System.Drawing.Point(3, 34);
            this.ntbPB07.MaxLength = 5;
            this.ntbPB07.MaxValue = 1024;
            this.ntbPB07.MinValue = 4;
            this.ntbPB07.Name = "ntbPB07";
            this.ntbPB07.Size = new System.Drawing.Size(79, 23);
            this.ntbPB07.TabIndex = 7;
            this.ntbPB07.Text = "4";
            this.ntbPB07.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB07, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB07.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB05
            // 
            this.ntbPB05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB05.ErrorMessage = "數值超過範圍!";
            this.ntbPB05.ErrorMessageTitle = "";
            this.ntbPB05.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB05.Location = new System.Drawing.Point(3, 63);
            this.ntbPB05.MaxLength = 5;
            this.ntbPB05.MaxValue = 20000;
            this.ntbPB05.MinValue = 0;
            this.ntbPB05.Name = "ntbPB05";
            this.ntbPB05.Size = new System.Drawing.Size(79, 23);
            this.ntbPB05.TabIndex = 8;
            this.ntbPB05.Text = "0";
            this.ntbPB05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB05, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB05.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB08
            // 
            this.ntbPB08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB08.ErrorMessage = "數值超過範圍!";
            this.ntbPB08.ErrorMessageTitle = "";
            this.ntbPB08.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB08.Location = new System.Drawing.Point(3, 94);
            this.ntbPB08.MaxLength = 5;
            this.ntbPB08.MaxValue = 4096;
            this.ntbPB08.MinValue = 40;
            this.ntbPB08.Name = "ntbPB08";
            this.ntbPB08.Size = new System.Drawing.Size(79, 23);
            this.ntbPB08.TabIndex = 9;
            this.ntbPB08.Text = "40";
            this.ntbPB08.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB08, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB08.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB09
            // 
            this.ntbPB09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB09.ErrorMessage = "數值超過範圍!";
            this.ntbPB09.ErrorMessageTitle = "";
            this.ntbPB09.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB09.Location = new System.Drawing.Point(3, 124);
            this.ntbPB09.MaxLength = 5;
            this.ntbPB09.MaxValue = 1000;
            this.ntbPB09.MinValue = 1;
            this.ntbPB09.Name = "ntbPB09";
            this.ntbPB09.Size = new System.Drawing.Size(79, 23);
            this.ntbPB09.TabIndex = 10;
            this.ntbPB09.Text = "1";
            this.ntbPB09.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB09, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB09.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // ntbPB03
            // 
            this.ntbPB03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntbPB03.ErrorMessage = "數值超過範圍!";
            this.ntbPB03.ErrorMessageTitle = "";
            this.ntbPB03.ForeColor = System.Drawing.Color.Blue;
            this.ntbPB03.Location = new System.Drawing.Point(3, 154);
            this.ntbPB03.MaxLength = 5;
            this.ntbPB03.MaxValue = 10000;
            this.ntbPB03.MinValue = 0;
            this.ntbPB03.Name = "ntbPB03";
            this.ntbPB03.Size = new System.Drawing.Size(79, 23);
            this.ntbPB03.TabIndex = 11;
            this.ntbPB03.Text = "0";
            this.ntbPB03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ntbPB03, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.ntbPB03.Validating += new System.ComponentModel.CancelEventHandler(this.ntbGainParameter_Validating);
            // 
            // btnWriteToDriver_Gain
            // 
            this.btnWriteToDriver_Gain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.btnWriteToDriver_Gain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnWriteToDriver_Gain.Location = new System.Drawing.Point(508, 136);
            this.btnWriteToDriver_Gain.Name = "btnWriteToDriver_Gain";
            this.btnWriteToDriver_Gain.Size = new System.Drawing.Size(50, 23);
            this.btnWriteToDriver_Gain.TabIndex = 15;
            this.btnWriteToDriver_Gain.Text = "==>";
            this.toolTip1.SetToolTip(this.btnWriteToDriver_Gain, "將計算結果區的控制增益參數寫到驅動器。");
            this.btnWriteToDriver_Gain.UseVisualStyleBackColor = false;
            this.btnWriteToDriver_Gain.Click += new System.EventHandler(this.btnWriteToDriver_Click);
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.label26);
            this.panel20.Location = new System.Drawing.Point(567, 17);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(79, 40);
            this.panel20.TabIndex = 17;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(20)))), ((int)(((byte)(40)))));
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(79, 40);
            this.label26.TabIndex = 12;
            this.label26.Tag = "DriverContentArea";
            this.label26.Text = "伺服內容區";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel21
            // 
            this.panel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(40)))), ((int)(((byte)(60)))));
            this.panel21.Controls.Add(this.panel27);
            this.panel21.Controls.Add(this.panel26);
            this.panel21.Controls.Add(this.panel25);
            this.panel21.Controls.Add(this.panel24);
            this.panel21.Controls.Add(this.panel23);
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Location = new System.Drawing.Point(559, 60);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(95, 182);
            this.panel21.TabIndex = 18;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.labPB06);
            this.panel22.Location = new System.Drawing.Point(8, 4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(79, 23);
            this.panel22.TabIndex = 1;
            // 
            // labPB06
            // 
            this.labPB06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB06.ForeColor = System.Drawing.Color.Black;
            this.labPB06.Location = new System.Drawing.Point(0, 0);
            this.labPB06.Name = "labPB06";
            this.labPB06.Size = new System.Drawing.Size(79, 23);
            this.labPB06.TabIndex = 0;
            this.labPB06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.labPB07);
            this.panel23.Location = new System.Drawing.Point(8, 34);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(79, 23);
            this.panel23.TabIndex = 2;
            // 
            // labPB07
            // 
            this.labPB07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB07.ForeColor = System.Drawing.Color.Black;
            this.labPB07.Location = new System.Drawing.Point(0, 0);
            this.labPB07.Name = "labPB07";
            this.labPB07.Size = new System.Drawing.Size(79, 23);
            this.labPB07.TabIndex = 0;
            this.labPB07.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.labPB05);
            this.panel24.Location = new System.Drawing.Point(8, 64);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(79, 23);
            this.panel24.TabIndex = 3;
            // 
            // labPB05
            // 
            this.labPB05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB05.ForeColor = System.Drawing.Color.Black;
            this.labPB05.Location = new System.Drawing.Point(0, 0);
            this.labPB05.Name = "labPB05";
            this.labPB05.Size = new System.Drawing.Size(79, 23);
            this.labPB05.TabIndex = 0;
            this.labPB05.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.labPB08);
            this.panel25.Location = new System.Drawing.Point(8, 94);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(79, 23);
            this.panel25.TabIndex = 4;
            // 
            // labPB08
            // 
            this.labPB08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB08.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB08.ForeColor = System.Drawing.Color.Black;
            this.labPB08.Location = new System.Drawing.Point(0, 0);
            this.labPB08.Name = "labPB08";
            this.labPB08.Size = new System.Drawing.Size(79, 23);
            this.labPB08.TabIndex = 0;
            this.labPB08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.labPB09);
            this.panel26.Location = new System.Drawing.Point(8, 124);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(79, 23);
            this.panel26.TabIndex = 5;
            // 
            // labPB09
            // 
            this.labPB09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB09.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB09.ForeColor = System.Drawing.Color.Black;
            this.labPB09.Location = new System.Drawing.Point(0, 0);
            this.labPB09.Name = "labPB09";
            this.labPB09.Size = new System.Drawing.Size(79, 23);
            this.labPB09.TabIndex = 0;
            this.labPB09.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.labPB03);
            this.panel27.Location = new System.Drawing.Point(8, 154);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(79, 23);
            this.panel27.TabIndex = 6;
            // 
            // labPB03
            // 
            this.labPB03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labPB03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPB03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPB03.ForeColor = System.Drawing.Color.Black;
            this.labPB03.Location = new System.Drawing.Point(0, 0);
            this.labPB03.Name = "labPB03";
            this.labPB03.Size = new System.Drawing.Size(79, 23);
            this.labPB03.TabIndex = 0;
            this.labPB03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel21);
            this.groupBox3.Controls.Add(this.panel20);
            this.groupBox3.Controls.Add(this.btnWriteToDriver_Gain);
            this.groupBox3.Controls.Add(this.panel19);
            this.groupBox3.Controls.Add(this.panel18);
            this.groupBox3.Controls.Add(this.panel17);
            this.groupBox3.Controls.Add(this.panel16);
            this.groupBox3.Controls.Add(this.panel15);
            this.groupBox3.Controls.Add(this.panel14);
            this.groupBox3.Controls.Add(this.panel13);
            this.groupBox3.Controls.Add(this.panel12);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(6, 141);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(663, 250);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "ControlParameter";
            this.groupBox3.Text = "控制增益參數";
            // 
            // panelActivate
            // 
            this.panelActivate.Controls.Add(this.chkActivate);
            this.panelActivate.Controls.Add(this.panel44);
            this.panelActivate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelActivate.Location = new System.Drawing.Point(0, 0);
            this.panelActivate.Name = "panelActivate";
            this.panelActivate.Size = new System.Drawing.Size(663, 30);
            this.panelActivate.TabIndex = 1;
            // 
            // panel44
            // 
            this.panel44.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel44.Location = new System.Drawing.Point(0, 0);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(20, 30);
            this.panel44.TabIndex = 0;
            // 
            // chkActivate
            // 
            this.chkActivate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkActivate.Location = new System.Drawing.Point(20, 0);
            this.chkActivate.Name = "chkActivate";
            this.chkActivate.Size = new System.Drawing.Size(643, 30);
            this.chkActivate.TabIndex = 0;
            this.chkActivate.Tag = "Activate";
            this.chkActivate.Text = "啟動手動/自動增益切換表單";
            this.chkActivate.UseVisualStyleBackColor = true;
            this.chkActivate.CheckedChanged += new System.EventHandler(this.chkActivate_CheckedChanged);
            // 
            // panelWorkArea
            // 
            this.panelWorkArea.Controls.Add(this.groupBox2);
            this.panelWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkArea.Location = new System.Drawing.Point(0, 30);
            this.panelWorkArea.Name = "panelWorkArea";
            this.panelWorkArea.Size = new System.Drawing.Size(663, 533);
            this.panelWorkArea.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelCenter);
            this.groupBox2.Controls.Add(this.panelBottom);
            this.groupBox2.Controls.Add(this.panelTop);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(663, 533);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.comAutoManualSwitch);
            this.panelTop.Controls.Add(this.comboAutoManualSwitch);
            this.panelTop.Controls.Add(this.groupBox9);
            this.panelTop.Controls.Add(this.labServoStatus);
            this.panelTop.Controls.Add(this.labTunningMode);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(3, 19);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(657, 104);
            this.panelTop.TabIndex = 6;
            // 
            // labTunningMode
            // 
            this.labTunningMode.BackColor = System.Drawing.Color.Yellow;
            this.labTunningMode.Location = new System.Drawing.Point(20, 32);
            this.labTunningMode.Name = "labTunningMode";
            this.labTunningMode.Size = new System.Drawing.Size(160, 40);
            this.labTunningMode.TabIndex = 0;
            this.labTunningMode.Tag = "TunningMode";
            this.labTunningMode.Text = "目前增益調整模式";
            this.labTunningMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labServoStatus
            // 
            this.labServoStatus.BackColor = System.Drawing.Color.Yellow;
            this.labServoStatus.Location = new System.Drawing.Point(413, 32);
            this.labServoStatus.Name = "labServoStatus";
            this.labServoStatus.Size = new System.Drawing.Size(160, 40);
            this.labServoStatus.TabIndex = 2;
            this.labServoStatus.Tag = "ServoStatus";
            this.labServoStatus.Text = "目前伺服狀態";
            this.labServoStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox9
            // 
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox9.Location = new System.Drawing.Point(0, 102);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(657, 2);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            // 
            // comboAutoManualSwitch
            // 
            this.comboAutoManualSwitch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(72)))), ((int)(((byte)(23)))));
            this.comboAutoManualSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoManualSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboAutoManualSwitch.FormattingEnabled = true;
            this.comboAutoManualSwitch.ItemHeight = 16;
            this.comboAutoManualSwitch.Items.AddRange(new object[] {
            "手動增益模式",
            "全自動增益模式",
            "半自動增益模式"});
            this.comboAutoManualSwitch.Location = new System.Drawing.Point(203, 48);
            this.comboAutoManualSwitch.Name = "comboAutoManualSwitch";
            this.comboAutoManualSwitch.Size = new System.Drawing.Size(189, 24);
            this.comboAutoManualSwitch.TabIndex = 1;
            this.comboAutoManualSwitch.SelectedIndexChanged += new System.EventHandler(this.comboAutoManualSwitch_SelectedIndexChanged);
            this.comboAutoManualSwitch.DropDownClosed += new System.EventHandler(this.comboAutoManualSwitch_DropDownClosed);
            // 
            // comAutoManualSwitch
            // 
            this.comAutoManualSwitch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(72)))), ((int)(((byte)(23)))));
            this.comAutoManualSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comAutoManualSwitch.Location = new System.Drawing.Point(203, 32);
            this.comAutoManualSwitch.Name = "comAutoManualSwitch";
            this.comAutoManualSwitch.Size = new System.Drawing.Size(189, 40);
            this.comAutoManualSwitch.TabIndex = 4;
            this.comAutoManualSwitch.Tag = "AutoManaulSwitch";
            this.comAutoManualSwitch.Text = "自動/手動增益切換";
            this.comAutoManualSwitch.UseVisualStyleBackColor = true;
            this.comAutoManualSwitch.Click += new System.EventHandler(this.comAutoManaulSwitch_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(3, 430);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(657, 100);
            this.panelBottom.TabIndex = 7;
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.panelPa03);
            this.panelCenter.Controls.Add(this.panelPbs);
            this.panelCenter.Controls.Add(this.panelPb06);
            this.panelCenter.Controls.Add(this.panel38);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(3, 123);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(657, 307);
            this.panelCenter.TabIndex = 8;
            // 
            // panel38
            // 
            this.panel38.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel38.Location = new System.Drawing.Point(0, 0);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(15, 307);
            this.panel38.TabIndex = 0;
            // 
            // panelPb06
            // 
            this.panelPb06.Controls.Add(this.panel51);
            this.panelPb06.Controls.Add(this.panel52);
            this.panelPb06.Controls.Add(this.panel53);
            this.panelPb06.Controls.Add(this.captionPb06);
            this.panelPb06.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPb06.Location = new System.Drawing.Point(15, 0);
            this.panelPb06.Name = "panelPb06";
            this.panelPb06.Size = new System.Drawing.Size(642, 40);
            this.panelPb06.TabIndex = 2;
            // 
            // captionPb06
            // 
            this.captionPb06.Dock = System.Windows.Forms.DockStyle.Left;
            this.captionPb06.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionPb06.Location = new System.Drawing.Point(0, 0);
            this.captionPb06.Name = "captionPb06";
            this.captionPb06.Size = new System.Drawing.Size(100, 40);
            this.captionPb06.TabIndex = 0;
            this.captionPb06.Text = "PB06";
            this.captionPb06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel53
            // 
            this.panel53.Controls.Add(this.texPb06Input);
            this.panel53.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel53.Location = new System.Drawing.Point(100, 0);
            this.panel53.Name = "panel53";
            this.panel53.Size = new System.Drawing.Size(140, 40);
            this.panel53.TabIndex = 1;
            // 
            // texPb06Input
            // 
            this.texPb06Input.BackColor = System.Drawing.SystemColors.Window;
            this.texPb06Input.ErrorMessage = "數值超過範圍!";
            this.texPb06Input.ErrorMessageTitle = "";
            this.texPb06Input.Font = new System.Drawing.Font("Arial", 14.25F);
            this.texPb06Input.ForeColor = System.Drawing.SystemColors.WindowText;
            this.texPb06Input.Location = new System.Drawing.Point(2, 6);
            this.texPb06Input.MaxLength = 4;
            this.texPb06Input.MaxValue = 1200;
            this.texPb06Input.MinValue = 0;
            this.texPb06Input.Name = "texPb06Input";
            this.texPb06Input.Size = new System.Drawing.Size(120, 29);
            this.texPb06Input.TabIndex = 14;
            this.texPb06Input.Text = "0";
            this.texPb06Input.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.texPb06Input, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.texPb06Input.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // panel52
            // 
            this.panel52.Controls.Add(this.dspPb06);
            this.panel52.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel52.Location = new System.Drawing.Point(240, 0);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(140, 40);
            this.panel52.TabIndex = 2;
            // 
            // dspPb06
            // 
            this.dspPb06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dspPb06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dspPb06.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dspPb06.Location = new System.Drawing.Point(10, 6);
            this.dspPb06.Name = "dspPb06";
            this.dspPb06.Size = new System.Drawing.Size(120, 29);
            this.dspPb06.TabIndex = 0;
            this.dspPb06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel51
            // 
            this.panel51.Controls.Add(this.comPb06);
            this.panel51.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel51.Location = new System.Drawing.Point(380, 0);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(140, 40);
            this.panel51.TabIndex = 3;
            // 
            // comPb06
            // 
            this.comPb06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comPb06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.comPb06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comPb06.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPb06.Location = new System.Drawing.Point(10, 5);
            this.comPb06.Name = "comPb06";
            this.comPb06.Size = new System.Drawing.Size(120, 31);
            this.comPb06.TabIndex = 0;
            this.comPb06.Tag = "Download";
            this.comPb06.Text = "寫入參數";
            this.comPb06.UseVisualStyleBackColor = false;
            this.comPb06.Click += new System.EventHandler(this.comPb06_Click);
            // 
            // panelPbs
            // 
            this.panelPbs.Controls.Add(this.groupBox10);
            this.panelPbs.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPbs.Location = new System.Drawing.Point(15, 40);
            this.panelPbs.Name = "panelPbs";
            this.panelPbs.Size = new System.Drawing.Size(642, 227);
            this.panelPbs.TabIndex = 3;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.panel67);
            this.groupBox10.Controls.Add(this.panel64);
            this.groupBox10.Controls.Add(this.panel61);
            this.groupBox10.Controls.Add(this.panel58);
            this.groupBox10.Controls.Add(this.panel55);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox10.Location = new System.Drawing.Point(0, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(380, 227);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            // 
            // panel55
            // 
            this.panel55.Controls.Add(this.panel57);
            this.panel55.Controls.Add(this.panel56);
            this.panel55.Controls.Add(this.captionPb07);
            this.panel55.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel55.Location = new System.Drawing.Point(3, 19);
            this.panel55.Name = "panel55";
            this.panel55.Size = new System.Drawing.Size(374, 40);
            this.panel55.TabIndex = 0;
            // 
            // captionPb07
            // 
            this.captionPb07.Dock = System.Windows.Forms.DockStyle.Left;
            this.captionPb07.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionPb07.Location = new System.Drawing.Point(0, 0);
            this.captionPb07.Name = "captionPb07";
            this.captionPb07.Size = new System.Drawing.Size(97, 40);
            this.captionPb07.TabIndex = 1;
            this.captionPb07.Text = "PB07";
            this.captionPb07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel56
            // 
            this.panel56.Controls.Add(this.texPb07Input);
            this.panel56.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel56.Location = new System.Drawing.Point(97, 0);
            this.panel56.Name = "panel56";
            this.panel56.Size = new System.Drawing.Size(140, 40);
            this.panel56.TabIndex = 2;
            // 
            // texPb07Input
            // 
            this.texPb07Input.BackColor = System.Drawing.SystemColors.Window;
            this.texPb07Input.ErrorMessage = "數值超過範圍!";
            this.texPb07Input.ErrorMessageTitle = "";
            this.texPb07Input.Font = new System.Drawing.Font("Arial", 14.25F);
            this.texPb07Input.ForeColor = System.Drawing.SystemColors.WindowText;
            this.texPb07Input.Location = new System.Drawing.Point(2, 6);
            this.texPb07Input.MaxLength = 4;
            this.texPb07Input.MaxValue = 1024;
            this.texPb07Input.MinValue = 4;
            this.texPb07Input.Name = "texPb07Input";
            this.texPb07Input.Size = new System.Drawing.Size(120, 29);
            this.texPb07Input.TabIndex = 8;
            this.texPb07Input.Text = "4";
            this.texPb07Input.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.texPb07Input, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.texPb07Input.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // panel57
            // 
            this.panel57.Controls.Add(this.dspPb07);
            this.panel57.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel57.Location = new System.Drawing.Point(237, 0);
            this.panel57.Name = "panel57";
            this.panel57.Size = new System.Drawing.Size(140, 40);
            this.panel57.TabIndex = 3;
            // 
            // dspPb07
            // 
            this.dspPb07.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dspPb07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dspPb07.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dspPb07.Location = new System.Drawing.Point(10, 5);
            this.dspPb07.Name = "dspPb07";
            this.dspPb07.Size = new System.Drawing.Size(120, 29);
            this.dspPb07.TabIndex = 0;
            this.dspPb07.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel58
            // 
            this.panel58.Controls.Add(this.panel59);
            this.panel58.Controls.Add(this.panel60);
            this.panel58.Controls.Add(this.captionPb08);
            this.panel58.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel58.Location = new System.Drawing.Point(3, 59);
            this.panel58.Name = "panel58";
            this.panel58.Size = new System.Drawing.Size(374, 40);
            this.panel58.TabIndex = 1;
            // 
            // captionPb08
            // 
            this.captionPb08.Dock = System.Windows.Forms.DockStyle.Left;
            this.captionPb08.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionPb08.Location = new System.Drawing.Point(0, 0);
            this.captionPb08.Name = "captionPb08";
            this.captionPb08.Size = new System.Drawing.Size(97, 40);
            this.captionPb08.TabIndex = 1;
            this.captionPb08.Text = "PB08";
            this.captionPb08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel60
            // 
            this.panel60.Controls.Add(this.texPb08Input);
            this.panel60.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel60.Location = new System.Drawing.Point(97, 0);
            this.panel60.Name = "panel60";
            this.panel60.Size = new System.Drawing.Size(140, 40);
            this.panel60.TabIndex = 2;
            // 
            // texPb08Input
            // 
            this.texPb08Input.BackColor = System.Drawing.SystemColors.Window;
            this.texPb08Input.ErrorMessage = "數值超過範圍!";
            this.texPb08Input.ErrorMessageTitle = "";
            this.texPb08Input.Font = new System.Drawing.Font("Arial", 14.25F);
            this.texPb08Input.ForeColor = System.Drawing.SystemColors.WindowText;
            this.texPb08Input.Location = new System.Drawing.Point(2, 6);
            this.texPb08Input.MaxLength = 4;
            this.texPb08Input.MaxValue = 4096;
            this.texPb08Input.MinValue = 40;
            this.texPb08Input.Name = "texPb08Input";
            this.texPb08Input.Size = new System.Drawing.Size(120, 29);
            this.texPb08Input.TabIndex = 10;
            this.texPb08Input.Text = "40";
            this.texPb08Input.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.texPb08Input, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.texPb08Input.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // panel59
            // 
            this.panel59.Controls.Add(this.dspPb08);
            this.panel59.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel59.Location = new System.Drawing.Point(237, 0);
            this.panel59.Name = "panel59";
            this.panel59.Size = new System.Drawing.Size(140, 40);
            this.panel59.TabIndex = 3;
            // 
            // dspPb08
            // 
            this.dspPb08.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dspPb08.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dspPb08.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dspPb08.Location = new System.Drawing.Point(10, 6);
            this.dspPb08.Name = "dspPb08";
            this.dspPb08.Size = new System.Drawing.Size(120, 29);
            this.dspPb08.TabIndex = 0;
            this.dspPb08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel61
            // 
            this.panel61.Controls.Add(this.panel62);
            this.panel61.Controls.Add(this.panel63);
            this.panel61.Controls.Add(this.captionPb09);
            this.panel61.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel61.Location = new System.Drawing.Point(3, 99);
            this.panel61.Name = "panel61";
            this.panel61.Size = new System.Drawing.Size(374, 40);
            this.panel61.TabIndex = 2;
            // 
            // captionPb09
            // 
            this.captionPb09.Dock = System.Windows.Forms.DockStyle.Left;
            this.captionPb09.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionPb09.Location = new System.Drawing.Point(0, 0);
            this.captionPb09.Name = "captionPb09";
            this.captionPb09.Size = new System.Drawing.Size(97, 40);
            this.captionPb09.TabIndex = 1;
            this.captionPb09.Text = "PB09";
            this.captionPb09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel63
            // 
            this.panel63.Controls.Add(this.texPb09Input);
            this.panel63.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel63.Location = new System.Drawing.Point(97, 0);
            this.panel63.Name = "panel63";
            this.panel63.Size = new System.Drawing.Size(140, 40);
            this.panel63.TabIndex = 2;
            // 
            // texPb09Input
            // 
            this.texPb09Input.BackColor = System.Drawing.SystemColors.Window;
            this.texPb09Input.ErrorMessage = "數值超過範圍!";
            this.texPb09Input.ErrorMessageTitle = "";
            this.texPb09Input.Font = new System.Drawing.Font("Arial", 14.25F);
            this.texPb09Input.ForeColor = System.Drawing.SystemColors.WindowText;
            this.texPb09Input.Location = new System.Drawing.Point(2, 6);
            this.texPb09Input.MaxLength = 4;
            this.texPb09Input.MaxValue = 1000;
            this.texPb09Input.MinValue = 1;
            this.texPb09Input.Name = "texPb09Input";
            this.texPb09Input.Size = new System.Drawing.Size(120, 29);
            this.texPb09Input.TabIndex = 12;
            this.texPb09Input.Text = "1";
            this.texPb09Input.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.texPb09Input, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.texPb09Input.Validating += new System.ComponentModel.CancelEventHandler(this.Input_Validating);
            // 
            // panel62
            // 
            this.panel62.Controls.Add(this.dspPb09);
            this.panel62.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel62.Location = new System.Drawing.Point(237, 0);
            this.panel62.Name = "panel62";
            this.panel62.Size = new System.Drawing.Size(140, 40);
            this.panel62.TabIndex = 3;
            // 
            // dspPb09
            // 
            this.dspPb09.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dspPb09.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dspPb09.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dspPb09.Location = new System.Drawing.Point(10, 6);
            this.dspPb09.Name = "dspPb09";
            this.dspPb09.Size = new System.Drawing.Size(120, 29);
            this.dspPb09.TabIndex = 0;
            this.dspPb09.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel64
            // 
            this.panel64.Controls.Add(this.panel65);
            this.panel64.Controls.Add(this.panel66);
            this.panel64.Controls.Add(this.label47);
            this.panel64.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel64.Location = new System.Drawing.Point(3, 139);
            this.panel64.Name = "panel64";
            this.panel64.Size = new System.Drawing.Size(374, 40);
            this.panel64.TabIndex = 3;
            // 
            // label47
            // 
            this.label47.Dock = System.Windows.Forms.DockStyle.Left;
            this.label47.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(0, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(97, 40);
            this.label47.TabIndex = 1;
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel66
            // 
            this.panel66.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel66.Location = new System.Drawing.Point(97, 0);
            this.panel66.Name = "panel66";
            this.panel66.Size = new System.Drawing.Size(140, 40);
            this.panel66.TabIndex = 2;
            // 
            // panel65
            // 
            this.panel65.Controls.Add(this.comPbs);
            this.panel65.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel65.Location = new System.Drawing.Point(237, 0);
            this.panel65.Name = "panel65";
            this.panel65.Size = new System.Drawing.Size(140, 40);
            this.panel65.TabIndex = 3;
            // 
            // comPbs
            // 
            this.comPbs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comPbs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.comPbs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comPbs.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPbs.Location = new System.Drawing.Point(10, 5);
            this.comPbs.Name = "comPbs";
            this.comPbs.Size = new System.Drawing.Size(120, 31);
            this.comPbs.TabIndex = 1;
            this.comPbs.Tag = "Download";
            this.comPbs.Text = "寫入參數";
            this.comPbs.UseVisualStyleBackColor = false;
            this.comPbs.Click += new System.EventHandler(this.conPbs_Click);
            // 
            // panel67
            // 
            this.panel67.Controls.Add(this.panel68);
            this.panel67.Controls.Add(this.panel69);
            this.panel67.Controls.Add(this.label49);
            this.panel67.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel67.Location = new System.Drawing.Point(3, 179);
            this.panel67.Name = "panel67";
            this.panel67.Size = new System.Drawing.Size(374, 40);
            this.panel67.TabIndex = 4;
            // 
            // label49
            // 
            this.label49.Dock = System.Windows.Forms.DockStyle.Left;
            this.label49.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(0, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(97, 40);
            this.label49.TabIndex = 1;
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel69
            // 
            this.panel69.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel69.Location = new System.Drawing.Point(97, 0);
            this.panel69.Name = "panel69";
            this.panel69.Size = new System.Drawing.Size(119, 40);
            this.panel69.TabIndex = 2;
            // 
            // panel68
            // 
            this.panel68.Controls.Add(this.comDefault);
            this.panel68.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel68.Location = new System.Drawing.Point(216, 0);
            this.panel68.Name = "panel68";
            this.panel68.Size = new System.Drawing.Size(161, 40);
            this.panel68.TabIndex = 3;
            // 
            // comDefault
            // 
            this.comDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.comDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comDefault.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comDefault.Location = new System.Drawing.Point(10, 5);
            this.comDefault.Name = "comDefault";
            this.comDefault.Size = new System.Drawing.Size(141, 31);
            this.comDefault.TabIndex = 1;
            this.comDefault.Tag = "Default";
            this.comDefault.Text = "回復增益預設值";
            this.comDefault.UseVisualStyleBackColor = false;
            this.comDefault.Click += new System.EventHandler(this.comDefault_Click);
            // 
            // panelPa03
            // 
            this.panelPa03.Controls.Add(this.panel48);
            this.panelPa03.Controls.Add(this.panel46);
            this.panelPa03.Controls.Add(this.captionPa03);
            this.panelPa03.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPa03.Location = new System.Drawing.Point(15, 267);
            this.panelPa03.Name = "panelPa03";
            this.panelPa03.Size = new System.Drawing.Size(642, 40);
            this.panelPa03.TabIndex = 1;
            // 
            // captionPa03
            // 
            this.captionPa03.Dock = System.Windows.Forms.DockStyle.Left;
            this.captionPa03.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionPa03.Location = new System.Drawing.Point(0, 0);
            this.captionPa03.Name = "captionPa03";
            this.captionPa03.Size = new System.Drawing.Size(100, 40);
            this.captionPa03.TabIndex = 0;
            this.captionPa03.Text = "PA03";
            this.captionPa03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel46
            // 
            this.panel46.Controls.Add(this.texPa03Input);
            this.panel46.Controls.Add(this.comboPa03);
            this.panel46.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel46.Location = new System.Drawing.Point(100, 0);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(140, 40);
            this.panel46.TabIndex = 1;
            // 
            // comboPa03
            // 
            this.comboPa03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPa03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboPa03.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPa03.FormattingEnabled = true;
            this.comboPa03.Items.AddRange(new object[] {
            "0001",
            "0002",
            "0003",
            "0004",
            "0005",
            "0006",
            "0007",
            "0008",
            "0009",
            "000A",
            "000B",
            "000C",
            "000D",
            "000E",
            "000F"});
            this.comboPa03.Location = new System.Drawing.Point(2, 11);
            this.comboPa03.MaxDropDownItems = 15;
            this.comboPa03.Name = "comboPa03";
            this.comboPa03.Size = new System.Drawing.Size(120, 26);
            this.comboPa03.TabIndex = 0;
            this.comboPa03.SelectedIndexChanged += new System.EventHandler(this.comboPa03_SelectedIndexChanged);
            this.comboPa03.DropDownClosed += new System.EventHandler(this.comboPa03_DropDownClosed);
            // 
            // texPa03Input
            // 
            this.texPa03Input.BackColor = System.Drawing.SystemColors.Window;
            this.texPa03Input.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.texPa03Input.Font = new System.Drawing.Font("Arial", 14.25F);
            this.texPa03Input.Location = new System.Drawing.Point(2, 6);
            this.texPa03Input.Name = "texPa03Input";
            this.texPa03Input.Size = new System.Drawing.Size(120, 29);
            this.texPa03Input.TabIndex = 16;
            this.texPa03Input.Text = "0";
            this.texPa03Input.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.texPa03Input, "如果數字顏色為紅色，表示計算的結果超出參數的範圍，將自動用參數的上下限值取代。");
            this.texPa03Input.Click += new System.EventHandler(this.texPa03Input_Click);
            // 
            // panel48
            // 
            this.panel48.Controls.Add(this.comPa03);
            this.panel48.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel48.Location = new System.Drawing.Point(240, 0);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(140, 40);
            this.panel48.TabIndex = 3;
            // 
            // comPa03
            // 
            this.comPa03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comPa03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.comPa03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comPa03.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPa03.Location = new System.Drawing.Point(10, 5);
            this.comPa03.Name = "comPa03";
            this.comPa03.Size = new System.Drawing.Size(120, 31);
            this.comPa03.TabIndex = 0;
            this.comPa03.Tag = "Download";
            this.comPa03.Text = "寫入參數";
            this.comPa03.UseVisualStyleBackColor = false;
            this.comPa03.Click += new System.EventHandler(this.comPa03_Click);
            // 
            // panelBase
            // 
            this.panelBase.BackColor = System.Drawing.Color.Teal;
            this.panelBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBase.Controls.Add(this.panelWorkArea);
            this.panelBase.Controls.Add(this.panelActivate);
            this.panelBase.Location = new System.Drawing.Point(5, 14);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(665, 565);
            this.panelBase.TabIndex = 130;
            // 
            // AutoGainTuningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(40)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(943, 647);
            this.Controls.Add(this.panelBase);
            this.Controls.Add(this.panel_Autonotch);
            this.Controls.Add(this.panelAutoDetect);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel28);
            this.Controls.Add(this.ckAutoDetect);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnCompute);
            this.Name = "AutoGainTuningForm";
            this.Text = "自動增益調整";
            this.Controls.SetChildIndex(this.btnCompute, 0);
            this.Controls.SetChildIndex(this.btnUpload, 0);
            this.Controls.SetChildIndex(this.ckAutoDetect, 0);
            this.Controls.SetChildIndex(this.panel28, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox7, 0);
            this.Controls.SetChildIndex(this.panelAutoDetect, 0);
            this.Controls.SetChildIndex(this.panel_Autonotch, 0);
            this.Controls.SetChildIndex(this.panelBase, 0);
            this.Controls.SetChildIndex(this.pbHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.panelAutoDetect.ResumeLayout(false);
            this.panelAutoDetect.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.gbControlParameter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel_Autonotch.ResumeLayout(false);
            this.panel_Autonotch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel28.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel40.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.panel42.ResumeLayout(false);
            this.panel43.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panelActivate.ResumeLayout(false);
            this.panelWorkArea.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelPb06.ResumeLayout(false);
            this.panel53.ResumeLayout(false);
            this.panel53.PerformLayout();
            this.panel52.ResumeLayout(false);
            this.panel51.ResumeLayout(false);
            this.panelPbs.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.panel55.ResumeLayout(false);
            this.panel56.ResumeLayout(false);
            this.panel56.PerformLayout();
            this.panel57.ResumeLayout(false);
            this.panel58.ResumeLayout(false);
            this.panel60.ResumeLayout(false);
            this.panel60.PerformLayout();
            this.panel59.ResumeLayout(false);
            this.panel61.ResumeLayout(false);
            this.panel63.ResumeLayout(false);
            this.panel63.PerformLayout();
            this.panel62.ResumeLayout(false);
            this.panel64.ResumeLayout(false);
            this.panel65.ResumeLayout(false);
            this.panel67.ResumeLayout(false);
            this.panel68.ResumeLayout(false);
            this.panelPa03.ResumeLayout(false);
            this.panel46.ResumeLayout(false);
            this.panel48.ResumeLayout(false);
            this.panelBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
