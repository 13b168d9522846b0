namespace GalvoNor.FunctionDlg
{
    partial class Para_init
    {
        #region Component Designer generated code

        /// <summary>
        /// Creates every control and component of the window, then lays them out: Part1 the
        /// page buttons, the control mode and the DI/DO page; Part2 the general page up to
        /// rB1_7; Part3 to Part5 the rest of it, the other pages, the tool bar and the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMain0 = new System.Windows.Forms.Button();
            this.btnMain1 = new System.Windows.Forms.Button();
            this.btnMain2 = new System.Windows.Forms.Button();
            this.btnMain3 = new System.Windows.Forms.Button();
            this.btnMain4 = new System.Windows.Forms.Button();
            this.btnMain5 = new System.Windows.Forms.Button();
            this.btnMain6 = new System.Windows.Forms.Button();
            this.cb_ControlMode = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.timer_CursorWait = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbNewParameterFile = new System.Windows.Forms.ToolStripButton();
            this.tbOpenParameterFile = new System.Windows.Forms.ToolStripButton();
            this.tbReadAllParameter = new System.Windows.Forms.ToolStripButton();
            this.tbSaveParameterFile = new System.Windows.Forms.ToolStripButton();
            this.tbWriteParameters = new System.Windows.Forms.ToolStripButton();
            this.Tip_CursorWait = new System.Windows.Forms.ToolTip(this.components);
            this.btn0_0 = new System.Windows.Forms.Button();
            this.but_READ0_Parameter = new System.Windows.Forms.Button();
            this.but_WRITE0_Parameter = new System.Windows.Forms.Button();
            this.cb0_0 = new System.Windows.Forms.ComboBox();
            this.cb0_1 = new System.Windows.Forms.ComboBox();
            this.cb0_2 = new System.Windows.Forms.ComboBox();
            this.cb0_3 = new System.Windows.Forms.ComboBox();
            this.cb0_4 = new System.Windows.Forms.ComboBox();
            this.cb0_5 = new System.Windows.Forms.ComboBox();
            this.cb0_6 = new System.Windows.Forms.ComboBox();
            this.cb0_7 = new System.Windows.Forms.ComboBox();
            this.cb0_8 = new System.Windows.Forms.ComboBox();
            this.cb0_9 = new System.Windows.Forms.ComboBox();
            this.cb0_10 = new System.Windows.Forms.ComboBox();
            this.cb0_11 = new System.Windows.Forms.ComboBox();
            this.cb0_12 = new System.Windows.Forms.ComboBox();
            this.cb0_13 = new System.Windows.Forms.ComboBox();
            this.cb0_14 = new System.Windows.Forms.ComboBox();
            this.cb0_15 = new System.Windows.Forms.ComboBox();
            this.cb0_16 = new System.Windows.Forms.ComboBox();
            this.cb0_17 = new System.Windows.Forms.ComboBox();
            this.lab0_0 = new System.Windows.Forms.Label();
            this.lab0_1 = new System.Windows.Forms.Label();
            this.lab0_2 = new System.Windows.Forms.Label();
            this.lab0_3 = new System.Windows.Forms.Label();
            this.lab0_4 = new System.Windows.Forms.Label();
            this.lab0_5 = new System.Windows.Forms.Label();
            this.lab0_6 = new System.Windows.Forms.Label();
            this.lab0_7 = new System.Windows.Forms.Label();
            this.lab0_8 = new System.Windows.Forms.Label();
            this.lab0_9 = new System.Windows.Forms.Label();
            this.lab0_10 = new System.Windows.Forms.Label();
            this.lab0_11 = new System.Windows.Forms.Label();
            this.lab0_12 = new System.Windows.Forms.Label();
            this.lab0_13 = new System.Windows.Forms.Label();
            this.lab0_14 = new System.Windows.Forms.Label();
            this.lab0_15 = new System.Windows.Forms.Label();
            this.lab0_16 = new System.Windows.Forms.Label();
            this.lab0_17 = new System.Windows.Forms.Label();
            this.pan0_0 = new System.Windows.Forms.Panel();
            this.pan0_1 = new System.Windows.Forms.Panel();
            this.pan0_2 = new System.Windows.Forms.Panel();
            this.pan0_3 = new System.Windows.Forms.Panel();
            this.pan0_4 = new System.Windows.Forms.Panel();
            this.pan0_5 = new System.Windows.Forms.Panel();
            this.pan0_6 = new System.Windows.Forms.Panel();
            this.pan0_7 = new System.Windows.Forms.Panel();
            this.pan0_8 = new System.Windows.Forms.Panel();
            this.pan0_9 = new System.Windows.Forms.Panel();
            this.pan0_10 = new System.Windows.Forms.Panel();
            this.pan0_11 = new System.Windows.Forms.Panel();
            this.pan0_12 = new System.Windows.Forms.Panel();
            this.pan0_13 = new System.Windows.Forms.Panel();
            this.pan0_14 = new System.Windows.Forms.Panel();
            this.pan0_15 = new System.Windows.Forms.Panel();
            this.pan0_16 = new System.Windows.Forms.Panel();
            this.pan0_17 = new System.Windows.Forms.Panel();
            this.pan0_18 = new System.Windows.Forms.Panel();
            this.pan0_19 = new System.Windows.Forms.Panel();
            this.pan0_20 = new System.Windows.Forms.Panel();
            this.panel0 = new System.Windows.Forms.Panel();
            this.rb0_0a = new System.Windows.Forms.RadioButton();
            this.rb0_0b = new System.Windows.Forms.RadioButton();
            this.rb0_1a = new System.Windows.Forms.RadioButton();
            this.rb0_1b = new System.Windows.Forms.RadioButton();
            this.rb0_2a = new System.Windows.Forms.RadioButton();
            this.rb0_2b = new System.Windows.Forms.RadioButton();
            this.rb0_3a = new System.Windows.Forms.RadioButton();
            this.rb0_3b = new System.Windows.Forms.RadioButton();
            this.rb0_4a = new System.Windows.Forms.RadioButton();
            this.rb0_4b = new System.Windows.Forms.RadioButton();
            this.rb0_5a = new System.Windows.Forms.RadioButton();
            this.rb0_5b = new System.Windows.Forms.RadioButton();
            this.rb0_6a = new System.Windows.Forms.RadioButton();
            this.rb0_6b = new System.Windows.Forms.RadioButton();
            this.rb0_7a = new System.Windows.Forms.RadioButton();
            this.rb0_7b = new System.Windows.Forms.RadioButton();
            this.rb0_8a = new System.Windows.Forms.RadioButton();
            this.rb0_8b = new System.Windows.Forms.RadioButton();
            this.rb0_9a = new System.Windows.Forms.RadioButton();
            this.rb0_9b = new System.Windows.Forms.RadioButton();
            this.rb0_10a = new System.Windows.Forms.RadioButton();
            this.rb0_10b = new System.Windows.Forms.RadioButton();
            this.rb0_11a = new System.Windows.Forms.RadioButton();
            this.rb0_11b = new System.Windows.Forms.RadioButton();
            this.rb0_12a = new System.Windows.Forms.RadioButton();
            this.rb0_12b = new System.Windows.Forms.RadioButton();
            this.rb0_13a = new System.Windows.Forms.RadioButton();
            this.rb0_13b = new System.Windows.Forms.RadioButton();
            this.rb0_14a = new System.Windows.Forms.RadioButton();
            this.rb0_14b = new System.Windows.Forms.RadioButton();
            this.rb0_15a = new System.Windows.Forms.RadioButton();
            this.rb0_15b = new System.Windows.Forms.RadioButton();
            this.rb0_16a = new System.Windows.Forms.RadioButton();
            this.rb0_16b = new System.Windows.Forms.RadioButton();
            this.rb0_17a = new System.Windows.Forms.RadioButton();
            this.rb0_17b = new System.Windows.Forms.RadioButton();
            this.gB1_0 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB1_1 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB1_2 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB1_3 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB1_4 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB1_5 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB1_6 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.btn1_0 = new System.Windows.Forms.Button();
            this.but_READ1_Parameter = new System.Windows.Forms.Button();
            this.but_WRITE1_Parameter = new System.Windows.Forms.Button();
            this.lab1_0 = new System.Windows.Forms.Label();
            this.lab1_1 = new System.Windows.Forms.Label();
            this.lab1_2 = new System.Windows.Forms.Label();
            this.lab1_3 = new System.Windows.Forms.Label();
            this.lab1_4 = new System.Windows.Forms.Label();
            this.lab1_5 = new System.Windows.Forms.Label();
            this.lab1_6 = new System.Windows.Forms.Label();
            this.lab1_7 = new System.Windows.Forms.Label();
            this.lab1_8 = new System.Windows.Forms.Label();
            this.pan1_0 = new System.Windows.Forms.Panel();
            this.pan1_1 = new System.Windows.Forms.Panel();
            this.pan1_2 = new System.Windows.Forms.Panel();
            this.pan1_3 = new System.Windows.Forms.Panel();
            this.pan1_4 = new System.Windows.Forms.Panel();
            this.pan1_5 = new System.Windows.Forms.Panel();
            this.pan1_6 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rB1_0 = new System.Windows.Forms.RadioButton();
            this.rB1_1 = new System.Windows.Forms.RadioButton();
            this.rB1_4 = new System.Windows.Forms.RadioButton();
            this.rB1_5 = new System.Windows.Forms.RadioButton();
            this.rB1_6 = new System.Windows.Forms.RadioButton();
            this.rB1_7 = new System.Windows.Forms.RadioButton();
            this.tB1_0 = new System.Windows.Forms.TextBox();
            this.tB1_1 = new System.Windows.Forms.TextBox();
            this.tB1_2 = new System.Windows.Forms.TextBox();
            this.tB1_3 = new System.Windows.Forms.TextBox();
            this.tB1_4 = new System.Windows.Forms.TextBox();
            this.tB1_5 = new System.Windows.Forms.TextBox();
            this.gB2_0 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB2_1 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB2_2 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.btn2_0 = new System.Windows.Forms.Button();
            this.but_READ2_Parameter = new System.Windows.Forms.Button();
            this.but_WRITE2_Parameter = new System.Windows.Forms.Button();
            this.lab2_0 = new System.Windows.Forms.Label();
            this.lab2_1 = new System.Windows.Forms.Label();
            this.lab2_2 = new System.Windows.Forms.Label();
            this.lab2_3 = new System.Windows.Forms.Label();
            this.lab2_4 = new System.Windows.Forms.Label();
            this.lab2_5 = new System.Windows.Forms.Label();
            this.lab2_6 = new System.Windows.Forms.Label();
            this.lab2_7 = new System.Windows.Forms.Label();
            this.lab2_8 = new System.Windows.Forms.Label();
            this.lab2_9 = new System.Windows.Forms.Label();
            this.lab2_10 = new System.Windows.Forms.Label();
            this.lab2_11 = new System.Windows.Forms.Label();
            this.lab2_12 = new System.Windows.Forms.Label();
            this.lab2_13 = new System.Windows.Forms.Label();
            this.lab2_14 = new System.Windows.Forms.Label();
            this.lab2_15 = new System.Windows.Forms.Label();
            this.lab2_16 = new System.Windows.Forms.Label();
            this.lab2_17 = new System.Windows.Forms.Label();
            this.lab2_18 = new System.Windows.Forms.Label();
            this.lab2_19 = new System.Windows.Forms.Label();
            this.lab2_20 = new System.Windows.Forms.Label();
            this.lab2_21 = new System.Windows.Forms.Label();
            this.lab2_22 = new System.Windows.Forms.Label();
            this.lab2_23 = new System.Windows.Forms.Label();
            this.lab2_24 = new System.Windows.Forms.Label();
            this.lab2_25 = new System.Windows.Forms.Label();
            this.lab2_26 = new System.Windows.Forms.Label();
            this.lab2_27 = new System.Windows.Forms.Label();
            this.lab2_28 = new System.Windows.Forms.Label();
            this.lab2_29 = new System.Windows.Forms.Label();
            this.lab2_30 = new System.Windows.Forms.Label();
            this.lab2_31 = new System.Windows.Forms.Label();
            this.lab2_32 = new System.Windows.Forms.Label();
            this.lab2_33 = new System.Windows.Forms.Label();
            this.lab2_34 = new System.Windows.Forms.Label();
            this.lab2_35 = new System.Windows.Forms.Label();
            this.lab2_36 = new System.Windows.Forms.Label();
            this.lab2_37 = new System.Windows.Forms.Label();
            this.lab2_38 = new System.Windows.Forms.Label();
            this.lab2_39 = new System.Windows.Forms.Label();
            this.lab2_40 = new System.Windows.Forms.Label();
            this.lab2_41 = new System.Windows.Forms.Label();
            this.lab2_42 = new System.Windows.Forms.Label();
            this.lab2_43 = new System.Windows.Forms.Label();
            this.lab2_44 = new System.Windows.Forms.Label();
            this.lab2_45 = new System.Windows.Forms.Label();
            this.lab2_46 = new System.Windows.Forms.Label();
            this.lab2_47 = new System.Windows.Forms.Label();
            this.lab2_48 = new System.Windows.Forms.Label();
            this.lab2_49 = new System.Windows.Forms.Label();
            this.lab2_50 = new System.Windows.Forms.Label();
            this.lab2_51 = new System.Windows.Forms.Label();
            this.lab2_52 = new System.Windows.Forms.Label();
            this.lab2_53 = new System.Windows.Forms.Label();
            this.lab2_54 = new System.Windows.Forms.Label();
            this.lab2_55 = new System.Windows.Forms.Label();
            this.lab2_56 = new System.Windows.Forms.Label();
            this.lab2_57 = new System.Windows.Forms.Label();
            this.lab2_58 = new System.Windows.Forms.Label();
            this.lab2_59 = new System.Windows.Forms.Label();
            this.lab2_60 = new System.Windows.Forms.Label();
            this.lab2_61 = new System.Windows.Forms.Label();
            this.lab2_62 = new System.Windows.Forms.Label();
            this.lab2_63 = new System.Windows.Forms.Label();
            this.lab2_64 = new System.Windows.Forms.Label();
            this.lab2_65 = new System.Windows.Forms.Label();
            this.lab2_66 = new System.Windows.Forms.Label();
            this.pan2_0 = new System.Windows.Forms.Panel();
            this.pan2_1 = new System.Windows.Forms.Panel();
            this.pan2_2 = new System.Windows.Forms.Panel();
            this.pan2_3 = new System.Windows.Forms.Panel();
            this.pan2_4 = new System.Windows.Forms.Panel();
            this.pan2_5 = new System.Windows.Forms.Panel();
            this.pan2_6 = new System.Windows.Forms.Panel();
            this.pan2_7 = new System.Windows.Forms.Panel();
            this.pan2_8 = new System.Windows.Forms.Panel();
            this.pan2_9 = new System.Windows.Forms.Panel();
            this.pan2_10 = new System.Windows.Forms.Panel();
            this.pan2_11 = new System.Windows.Forms.Panel();
            this.pan2_12 = new System.Windows.Forms.Panel();
            this.pan2_13 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tB2_0 = new System.Windows.Forms.TextBox();
            this.tB2_1 = new System.Windows.Forms.TextBox();
            this.tB2_2 = new System.Windows.Forms.TextBox();
            this.tB2_3 = new System.Windows.Forms.TextBox();
            this.tB2_4 = new System.Windows.Forms.TextBox();
            this.tB2_5 = new System.Windows.Forms.TextBox();
            this.tB2_6 = new System.Windows.Forms.TextBox();
            this.tB2_7 = new System.Windows.Forms.TextBox();
            this.tB2_8 = new System.Windows.Forms.TextBox();
            this.tB2_9 = new System.Windows.Forms.TextBox();
            this.tB2_10 = new System.Windows.Forms.TextBox();
            this.tB2_11 = new System.Windows.Forms.TextBox();
            this.tB2_12 = new System.Windows.Forms.TextBox();
            this.lab4 = new System.Windows.Forms.Label();
            this.gB4_0 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB4_1 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB4_2 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB4_3 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB4_4 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.btn4_0 = new System.Windows.Forms.Button();
            this.but_READ4_Parameter = new System.Windows.Forms.Button();
            this.but_WRITE4_Parameter = new System.Windows.Forms.Button();
            this.lab4_0 = new System.Windows.Forms.Label();
            this.lab4_1 = new System.Windows.Forms.Label();
            this.lab4_2 = new System.Windows.Forms.Label();
            this.lab4_3 = new System.Windows.Forms.Label();
            this.lab4_4 = new System.Windows.Forms.Label();
            this.lab4_5 = new System.Windows.Forms.Label();
            this.lab4_6 = new System.Windows.Forms.Label();
            this.lab4_7 = new System.Windows.Forms.Label();
            this.lab4_8 = new System.Windows.Forms.Label();
            this.lab4_9 = new System.Windows.Forms.Label();
            this.lab4_10 = new System.Windows.Forms.Label();
            this.lab4_11 = new System.Windows.Forms.Label();
            this.pan4_0 = new System.Windows.Forms.Panel();
            this.pan4_1 = new System.Windows.Forms.Panel();
            this.pan4_2 = new System.Windows.Forms.Panel();
            this.pan4_3 = new System.Windows.Forms.Panel();
            this.pan4_4 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rB4_0 = new System.Windows.Forms.RadioButton();
            this.rB4_1 = new System.Windows.Forms.RadioButton();
            this.rB4_2 = new System.Windows.Forms.RadioButton();
            this.tB4_0 = new System.Windows.Forms.TextBox();
            this.tB4_1 = new System.Windows.Forms.TextBox();
            this.tB4_2 = new System.Windows.Forms.TextBox();
            this.tB4_3 = new System.Windows.Forms.TextBox();
            this.tB4_4 = new System.Windows.Forms.TextBox();
            this.tB4_5 = new System.Windows.Forms.TextBox();
            this.gB5_0 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB5_1 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB5_2 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.btn5_0 = new System.Windows.Forms.Button();
            this.but_READ5_Parameter = new System.Windows.Forms.Button();
            this.but_WRITE5_Parameter = new System.Windows.Forms.Button();
            this.lab5_0 = new System.Windows.Forms.Label();
            this.lab5_1 = new System.Windows.Forms.Label();
            this.lab5_2 = new System.Windows.Forms.Label();
            this.lab5_3 = new System.Windows.Forms.Label();
            this.lab5_4 = new System.Windows.Forms.Label();
            this.lab5_5 = new System.Windows.Forms.Label();
            this.lab5_6 = new System.Windows.Forms.Label();
            this.lab5_7 = new System.Windows.Forms.Label();
            this.lab5_8 = new System.Windows.Forms.Label();
            this.lab5_9 = new System.Windows.Forms.Label();
            this.lab5_10 = new System.Windows.Forms.Label();
            this.pan5_0 = new System.Windows.Forms.Panel();
            this.pan5_1 = new System.Windows.Forms.Panel();
            this.pan5_2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tB5_0 = new System.Windows.Forms.TextBox();
            this.tB5_1 = new System.Windows.Forms.TextBox();
            this.tB5_2 = new System.Windows.Forms.TextBox();
            this.tB5_3 = new System.Windows.Forms.TextBox();
            this.tB5_4 = new System.Windows.Forms.TextBox();
            this.gB6_0 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_1 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_2 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_3 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_4 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_5 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_6 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_7 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_8 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.gB6_9 = new GalvoNor.FunctionDlg.BorderGroupBox();
            this.btn6_0 = new System.Windows.Forms.Button();
            this.but_READ6_Parameter = new System.Windows.Forms.Button();
            this.but_WRITE6_Parameter = new System.Windows.Forms.Button();
            this.lab6_0 = new System.Windows.Forms.Label();
            this.lab6_1 = new System.Windows.Forms.Label();
            this.lab6_2 = new System.Windows.Forms.Label();
            this.lab6_3 = new System.Windows.Forms.Label();
            this.lab6_4 = new System.Windows.Forms.Label();
            this.lab6_5 = new System.Windows.Forms.Label();
            this.lab6_6 = new System.Windows.Forms.Label();
            this.lab6_7 = new System.Windows.Forms.Label();
            this.lab6_8 = new System.Windows.Forms.Label();
            this.lab6_9 = new System.Windows.Forms.Label();
            this.lab6_10 = new System.Windows.Forms.Label();
            this.lab6_11 = new System.Windows.Forms.Label();
            this.lab6_12 = new System.Windows.Forms.Label();
            this.lab6_13 = new System.Windows.Forms.Label();
            this.lab6_14 = new System.Windows.Forms.Label();
            this.lab6_15 = new System.Windows.Forms.Label();
            this.lab6_16 = new System.Windows.Forms.Label();
            this.lab6_17 = new System.Windows.Forms.Label();
            this.pan6_0 = new System.Windows.Forms.Panel();
            this.pan6_1 = new System.Windows.Forms.Panel();
            this.pan6_2 = new System.Windows.Forms.Panel();
            this.pan6_3 = new System.Windows.Forms.Panel();
            this.pan6_4 = new System.Windows.Forms.Panel();
            this.pan6_5 = new System.Windows.Forms.Panel();
            this.pan6_6 = new System.Windows.Forms.Panel();
            this.pan6_7 = new System.Windows.Forms.Panel();
            this.pan6_8 = new System.Windows.Forms.Panel();
            this.pan6_9 = new System.Windows.Forms.Panel();
            this.pan6_10 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rB6_0 = new System.Windows.Forms.RadioButton();
            this.rB6_1 = new System.Windows.Forms.RadioButton();
            this.rB6_2 = new System.Windows.Forms.RadioButton();
            this.rB6_3 = new System.Windows.Forms.RadioButton();
            this.rB6_4 = new System.Windows.Forms.RadioButton();
            this.rB6_5 = new System.Windows.Forms.RadioButton();
            this.rB6_6 = new System.Windows.Forms.RadioButton();
            this.rB6_7 = new System.Windows.Forms.RadioButton();
            this.rB6_8 = new System.Windows.Forms.RadioButton();
            this.rB6_9 = new System.Windows.Forms.RadioButton();
            this.rB6_10 = new System.Windows.Forms.RadioButton();
            this.tB6_0 = new System.Windows.Forms.TextBox();
            this.tB6_1 = new System.Windows.Forms.TextBox();
            this.tB6_2 = new System.Windows.Forms.TextBox();
            this.tB6_3 = new System.Windows.Forms.TextBox();
            this.tB6_4 = new System.Windows.Forms.TextBox();
            this.tB6_5 = new System.Windows.Forms.TextBox();
            this.tB6_6 = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel0.SuspendLayout();
            this.pan0_20.SuspendLayout();
            this.pan0_17.SuspendLayout();
            this.pan0_16.SuspendLayout();
            this.pan0_6.SuspendLayout();
            this.pan0_5.SuspendLayout();
            this.pan0_4.SuspendLayout();
            this.pan0_3.SuspendLayout();
            this.pan0_2.SuspendLayout();
            this.pan0_1.SuspendLayout();
            this.pan0_0.SuspendLayout();
            this.pan0_19.SuspendLayout();
            this.pan0_15.SuspendLayout();
            this.pan0_14.SuspendLayout();
            this.pan0_13.SuspendLayout();
            this.pan0_12.SuspendLayout();
            this.pan0_18.SuspendLayout();
            this.pan0_11.SuspendLayout();
            this.pan0_10.SuspendLayout();
            this.pan0_9.SuspendLayout();
            this.pan0_8.SuspendLayout();
            this.pan0_7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gB1_2.SuspendLayout();
            this.gB1_1.SuspendLayout();
            this.pan1_1.SuspendLayout();
            this.gB1_3.SuspendLayout();
            this.gB1_5.SuspendLayout();
            this.gB1_6.SuspendLayout();
            this.pan1_4.SuspendLayout();
            this.pan1_5.SuspendLayout();
            this.pan1_3.SuspendLayout();
            this.pan1_2.SuspendLayout();
            this.gB1_4.SuspendLayout();
            this.pan1_6.SuspendLayout();
            this.gB1_0.SuspendLayout();
            this.pan1_0.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gB2_2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.gB2_1.SuspendLayout();
            this.pan2_12.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pan2_10.SuspendLayout();
            this.pan2_9.SuspendLayout();
            this.pan2_8.SuspendLayout();
            this.pan2_13.SuspendLayout();
            this.gB2_0.SuspendLayout();
            this.pan2_11.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pan2_7.SuspendLayout();
            this.pan2_6.SuspendLayout();
            this.pan2_5.SuspendLayout();
            this.pan2_4.SuspendLayout();
            this.pan2_3.SuspendLayout();
            this.pan2_2.SuspendLayout();
            this.pan2_1.SuspendLayout();
            this.pan2_0.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gB4_1.SuspendLayout();
            this.pan4_1.SuspendLayout();
            this.gB4_3.SuspendLayout();
            this.pan4_3.SuspendLayout();
            this.gB4_4.SuspendLayout();
            this.pan4_4.SuspendLayout();
            this.gB4_2.SuspendLayout();
            this.pan4_2.SuspendLayout();
            this.gB4_0.SuspendLayout();
            this.pan4_0.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gB5_2.SuspendLayout();
            this.pan5_2.SuspendLayout();
            this.gB5_1.SuspendLayout();
            this.pan5_1.SuspendLayout();
            this.gB5_0.SuspendLayout();
            this.pan5_0.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.gB6_0.SuspendLayout();
            this.gB6_8.SuspendLayout();
            this.pan6_2.SuspendLayout();
            this.gB6_7.SuspendLayout();
            this.pan6_1.SuspendLayout();
            this.gB6_6.SuspendLayout();
            this.pan6_0.SuspendLayout();
            this.gB6_5.SuspendLayout();
            this.pan6_10.SuspendLayout();
            this.gB6_9.SuspendLayout();
            this.pan6_9.SuspendLayout();
            this.gB6_1.SuspendLayout();
            this.pan6_3.SuspendLayout();
            this.pan6_5.SuspendLayout();
            this.pan6_4.SuspendLayout();
            this.gB6_3.SuspendLayout();
            this.pan6_7.SuspendLayout();
            this.gB6_4.SuspendLayout();
            this.pan6_8.SuspendLayout();
            this.gB6_2.SuspendLayout();
            this.pan6_6.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            this.InitializeComponentPart1();
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        /// <summary>
        /// Lays out the form's two halves: on the left the control mode and one button per page
        /// (their texts follow the mode, SubBtnText_*), on the right the pages, whose tab
        /// headers the constructor hides; then the DI/DO page: DI1-DI12 and DO1-DO6, each a
        /// function list and its a/b contact pair in a panel of its own. pan0_18, pan0_19 and
        /// pan0_20 hold the rows DI8-DI12, DO1-DO4 and DO5-DO6.
        /// </summary>
        private void InitializeComponentPart1()
        {
            // 
            // pbHelp
            // 
            this.pbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbHelp.Location = new System.Drawing.Point(6, 625);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnMain6);
            this.splitContainer1.Panel1.Controls.Add(this.btnMain5);
            this.splitContainer1.Panel1.Controls.Add(this.btnMain4);
            this.splitContainer1.Panel1.Controls.Add(this.btnMain3);
            this.splitContainer1.Panel1.Controls.Add(this.btnMain2);
            this.splitContainer1.Panel1.Controls.Add(this.btnMain1);
            this.splitContainer1.Panel1.Controls.Add(this.btnMain0);
            this.splitContainer1.Panel1.Controls.Add(this.cb_ControlMode);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(875, 630);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 131;
            // 
            // cb_ControlMode
            // 
            this.cb_ControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ControlMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ControlMode.FormattingEnabled = true;
            this.cb_ControlMode.Items.AddRange(new object[] {
            "位置模式",
            "PR模式",
            "速度模式",
            "扭矩模式",
            "位置/速度模式",
            "位置/扭矩模式",
            "位置/PR/速度模式",
            "位置/PR/扭矩模式",
            "速度/扭矩模式"});
            this.cb_ControlMode.Location = new System.Drawing.Point(3, 6);
            this.cb_ControlMode.Name = "cb_ControlMode";
            this.cb_ControlMode.Size = new System.Drawing.Size(142, 23);
            this.cb_ControlMode.TabIndex = 0;
            this.cb_ControlMode.SelectedIndexChanged += new System.EventHandler(this.cb_ControlMode_SelectedIndexChanged);
            // 
            // btnMain0
            // 
            this.btnMain0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain0.Location = new System.Drawing.Point(3, 36);
            this.btnMain0.Name = "btnMain0";
            this.btnMain0.Size = new System.Drawing.Size(142, 40);
            this.btnMain0.TabIndex = 1;
            this.btnMain0.Text = "DI / DO 設定";
            this.btnMain0.UseVisualStyleBackColor = true;
            this.btnMain0.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnMain1
            // 
            this.btnMain1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain1.Location = new System.Drawing.Point(3, 80);
            this.btnMain1.Name = "btnMain1";
            this.btnMain1.Size = new System.Drawing.Size(142, 40);
            this.btnMain1.TabIndex = 2;
            this.btnMain1.Text = "一般參數設定";
            this.btnMain1.UseVisualStyleBackColor = true;
            this.btnMain1.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnMain2
            // 
            this.btnMain2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain2.Location = new System.Drawing.Point(3, 124);
            this.btnMain2.Name = "btnMain2";
            this.btnMain2.Size = new System.Drawing.Size(142, 40);
            this.btnMain2.TabIndex = 3;
            this.btnMain2.Text = "位置模式設定";
            this.btnMain2.UseVisualStyleBackColor = true;
            this.btnMain2.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnMain3
            // 
            this.btnMain3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain3.Location = new System.Drawing.Point(3, 168);
            this.btnMain3.Name = "btnMain3";
            this.btnMain3.Size = new System.Drawing.Size(142, 40);
            this.btnMain3.TabIndex = 4;
            this.btnMain3.Text = "PR模式設定";
            this.btnMain3.UseVisualStyleBackColor = true;
            this.btnMain3.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnMain4
            // 
            this.btnMain4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain4.Location = new System.Drawing.Point(3, 212);
            this.btnMain4.Name = "btnMain4";
            this.btnMain4.Size = new System.Drawing.Size(142, 40);
            this.btnMain4.TabIndex = 5;
            this.btnMain4.Text = "速度模式設定";
            this.btnMain4.UseVisualStyleBackColor = true;
            this.btnMain4.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnMain5
            // 
            this.btnMain5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain5.Location = new System.Drawing.Point(3, 256);
            this.btnMain5.Name = "btnMain5";
            this.btnMain5.Size = new System.Drawing.Size(142, 40);
            this.btnMain5.TabIndex = 6;
            this.btnMain5.Text = "扭矩模式設定";
            this.btnMain5.UseVisualStyleBackColor = true;
            this.btnMain5.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnMain6
            // 
            this.btnMain6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain6.Location = new System.Drawing.Point(3, 300);
            this.btnMain6.Name = "btnMain6";
            this.btnMain6.Size = new System.Drawing.Size(142, 40);
            this.btnMain6.TabIndex = 7;
            this.btnMain6.Text = "內部速度 / 扭矩";
            this.btnMain6.UseVisualStyleBackColor = true;
            this.btnMain6.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(721, 630);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.but_WRITE0_Parameter);
            this.tabPage1.Controls.Add(this.panel0);
            this.tabPage1.Controls.Add(this.but_READ0_Parameter);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(713, 534);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "DI/DO";
            // 
            // but_WRITE0_Parameter
            // 
            this.but_WRITE0_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_WRITE0_Parameter.Location = new System.Drawing.Point(243, 486);
            this.but_WRITE0_Parameter.Name = "but_WRITE0_Parameter";
            this.but_WRITE0_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_WRITE0_Parameter.TabIndex = 3;
            this.but_WRITE0_Parameter.Text = "寫入此畫面資料";
            this.but_WRITE0_Parameter.UseVisualStyleBackColor = true;
            this.but_WRITE0_Parameter.Click += new System.EventHandler(this.but_WRITE0_Parameter_Click);
            // 
            // panel0
            // 
            this.panel0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel0.AutoScroll = true;
            this.panel0.BackColor = System.Drawing.SystemColors.Control;
            this.panel0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel0.Controls.Add(this.pan0_20);
            this.panel0.Controls.Add(this.pan0_19);
            this.panel0.Controls.Add(this.pan0_18);
            this.panel0.Controls.Add(this.pan0_6);
            this.panel0.Controls.Add(this.cb0_6);
            this.panel0.Controls.Add(this.lab0_6);
            this.panel0.Controls.Add(this.pan0_5);
            this.panel0.Controls.Add(this.cb0_5);
            this.panel0.Controls.Add(this.lab0_5);
            this.panel0.Controls.Add(this.pan0_4);
            this.panel0.Controls.Add(this.cb0_4);
            this.panel0.Controls.Add(this.lab0_4);
            this.panel0.Controls.Add(this.pan0_3);
            this.panel0.Controls.Add(this.cb0_3);
            this.panel0.Controls.Add(this.lab0_3);
            this.panel0.Controls.Add(this.pan0_2);
            this.panel0.Controls.Add(this.cb0_2);
            this.panel0.Controls.Add(this.lab0_2);
            this.panel0.Controls.Add(this.pan0_1);
            this.panel0.Controls.Add(this.cb0_1);
            this.panel0.Controls.Add(this.lab0_1);
            this.panel0.Controls.Add(this.pan0_0);
            this.panel0.Controls.Add(this.cb0_0);
            this.panel0.Controls.Add(this.lab0_0);
            this.panel0.Controls.Add(this.btn0_0);
            this.panel0.Location = new System.Drawing.Point(-2, 0);
            this.panel0.Name = "panel0";
            this.panel0.Size = new System.Drawing.Size(717, 478);
            this.panel0.TabIndex = 1;
            // 
            // pan0_20
            // 
            this.pan0_20.Controls.Add(this.pan0_17);
            this.pan0_20.Controls.Add(this.cb0_17);
            this.pan0_20.Controls.Add(this.lab0_17);
            this.pan0_20.Controls.Add(this.pan0_16);
            this.pan0_20.Controls.Add(this.cb0_16);
            this.pan0_20.Controls.Add(this.lab0_16);
            this.pan0_20.Location = new System.Drawing.Point(349, 157);
            this.pan0_20.Name = "pan0_20";
            this.pan0_20.Size = new System.Drawing.Size(364, 53);
            this.pan0_20.TabIndex = 23;
            // 
            // pan0_19
            // 
            this.pan0_19.Controls.Add(this.pan0_15);
            this.pan0_19.Controls.Add(this.cb0_15);
            this.pan0_19.Controls.Add(this.lab0_15);
            this.pan0_19.Controls.Add(this.pan0_14);
            this.pan0_19.Controls.Add(this.cb0_14);
            this.pan0_19.Controls.Add(this.lab0_14);
            this.pan0_19.Controls.Add(this.pan0_13);
            this.pan0_19.Controls.Add(this.cb0_13);
            this.pan0_19.Controls.Add(this.lab0_13);
            this.pan0_19.Controls.Add(this.pan0_12);
            this.pan0_19.Controls.Add(this.cb0_12);
            this.pan0_19.Controls.Add(this.lab0_12);
            this.pan0_19.Location = new System.Drawing.Point(349, 37);
            this.pan0_19.Name = "pan0_19";
            this.pan0_19.Size = new System.Drawing.Size(364, 113);
            this.pan0_19.TabIndex = 22;
            // 
            // pan0_18
            // 
            this.pan0_18.Controls.Add(this.pan0_11);
            this.pan0_18.Controls.Add(this.cb0_11);
            this.pan0_18.Controls.Add(this.lab0_11);
            this.pan0_18.Controls.Add(this.pan0_10);
            this.pan0_18.Controls.Add(this.cb0_10);
            this.pan0_18.Controls.Add(this.lab0_10);
            this.pan0_18.Controls.Add(this.pan0_9);
            this.pan0_18.Controls.Add(this.cb0_9);
            this.pan0_18.Controls.Add(this.lab0_9);
            this.pan0_18.Controls.Add(this.pan0_8);
            this.pan0_18.Controls.Add(this.cb0_8);
            this.pan0_18.Controls.Add(this.lab0_8);
            this.pan0_18.Controls.Add(this.pan0_7);
            this.pan0_18.Controls.Add(this.cb0_7);
            this.pan0_18.Controls.Add(this.lab0_7);
            this.pan0_18.Location = new System.Drawing.Point(0, 247);
            this.pan0_18.Name = "pan0_18";
            this.pan0_18.Size = new System.Drawing.Size(355, 143);
            this.pan0_18.TabIndex = 21;
            // 
            // lab0_0
            // 
            this.lab0_0.AutoSize = true;
            this.lab0_0.Location = new System.Drawing.Point(13, 41);
            this.lab0_0.Name = "lab0_0";
            this.lab0_0.TabIndex = 0;
            this.lab0_0.Text = "DI1";
            // 
            // cb0_0
            // 
            this.cb0_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_0.DropDownWidth = 320;
            this.cb0_0.FormattingEnabled = true;
            this.cb0_0.Location = new System.Drawing.Point(50, 37);
            this.cb0_0.Name = "cb0_0";
            this.cb0_0.Size = new System.Drawing.Size(185, 23);
            this.cb0_0.TabIndex = 1;
            // 
            // pan0_0
            // 
            this.pan0_0.Controls.Add(this.rb0_0b);
            this.pan0_0.Controls.Add(this.rb0_0a);
            this.pan0_0.Location = new System.Drawing.Point(240, 37);
            this.pan0_0.Name = "pan0_0";
            this.pan0_0.Size = new System.Drawing.Size(110, 23);
            this.pan0_0.TabIndex = 2;
            // 
            // rb0_0b
            // 
            this.rb0_0b.AutoSize = true;
            this.rb0_0b.Location = new System.Drawing.Point(55, 2);
            this.rb0_0b.Name = "rb0_0b";
            this.rb0_0b.TabIndex = 1;
            this.rb0_0b.Text = "b接點";
            this.rb0_0b.UseVisualStyleBackColor = true;
            // 
            // rb0_0a
            // 
            this.rb0_0a.AutoSize = true;
            this.rb0_0a.Checked = true;
            this.rb0_0a.Location = new System.Drawing.Point(3, 2);
            this.rb0_0a.Name = "rb0_0a";
            this.rb0_0a.TabIndex = 0;
            this.rb0_0a.TabStop = true;
            this.rb0_0a.Text = "a接點";
            this.rb0_0a.UseVisualStyleBackColor = true;
            // 
            // lab0_1
            // 
            this.lab0_1.AutoSize = true;
            this.lab0_1.Location = new System.Drawing.Point(13, 71);
            this.lab0_1.Name = "lab0_1";
            this.lab0_1.TabIndex = 3;
            this.lab0_1.Text = "DI2";
            // 
            // cb0_1
            // 
            this.cb0_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_1.DropDownWidth = 320;
            this.cb0_1.FormattingEnabled = true;
            this.cb0_1.Location = new System.Drawing.Point(50, 67);
            this.cb0_1.Name = "cb0_1";
            this.cb0_1.Size = new System.Drawing.Size(185, 23);
            this.cb0_1.TabIndex = 4;
            // 
            // pan0_1
            // 
            this.pan0_1.Controls.Add(this.rb0_1b);
            this.pan0_1.Controls.Add(this.rb0_1a);
            this.pan0_1.Location = new System.Drawing.Point(240, 67);
            this.pan0_1.Name = "pan0_1";
            this.pan0_1.Size = new System.Drawing.Size(110, 23);
            this.pan0_1.TabIndex = 5;
            // 
            // rb0_1b
            // 
            this.rb0_1b.AutoSize = true;
            this.rb0_1b.Location = new System.Drawing.Point(55, 2);
            this.rb0_1b.Name = "rb0_1b";
            this.rb0_1b.TabIndex = 1;
            this.rb0_1b.Text = "b接點";
            this.rb0_1b.UseVisualStyleBackColor = true;
            // 
            // rb0_1a
            // 
            this.rb0_1a.AutoSize = true;
            this.rb0_1a.Checked = true;
            this.rb0_1a.Location = new System.Drawing.Point(3, 2);
            this.rb0_1a.Name = "rb0_1a";
            this.rb0_1a.TabIndex = 0;
            this.rb0_1a.TabStop = true;
            this.rb0_1a.Text = "a接點";
            this.rb0_1a.UseVisualStyleBackColor = true;
            // 
            // lab0_2
            // 
            this.lab0_2.AutoSize = true;
            this.lab0_2.Location = new System.Drawing.Point(13, 101);
            this.lab0_2.Name = "lab0_2";
            this.lab0_2.TabIndex = 6;
            this.lab0_2.Text = "DI3";
            // 
            // cb0_2
            // 
            this.cb0_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_2.DropDownWidth = 320;
            this.cb0_2.FormattingEnabled = true;
            this.cb0_2.Location = new System.Drawing.Point(50, 97);
            this.cb0_2.Name = "cb0_2";
            this.cb0_2.Size = new System.Drawing.Size(185, 23);
            this.cb0_2.TabIndex = 7;
            // 
            // pan0_2
            // 
            this.pan0_2.Controls.Add(this.rb0_2b);
            this.pan0_2.Controls.Add(this.rb0_2a);
            this.pan0_2.Location = new System.Drawing.Point(240, 97);
            this.pan0_2.Name = "pan0_2";
            this.pan0_2.Size = new System.Drawing.Size(110, 23);
            this.pan0_2.TabIndex = 8;
            // 
            // rb0_2b
            // 
            this.rb0_2b.AutoSize = true;
            this.rb0_2b.Location = new System.Drawing.Point(55, 2);
            this.rb0_2b.Name = "rb0_2b";
            this.rb0_2b.TabIndex = 1;
            this.rb0_2b.Text = "b接點";
            this.rb0_2b.UseVisualStyleBackColor = true;
            // 
            // rb0_2a
            // 
            this.rb0_2a.AutoSize = true;
            this.rb0_2a.Checked = true;
            this.rb0_2a.Location = new System.Drawing.Point(3, 2);
            this.rb0_2a.Name = "rb0_2a";
            this.rb0_2a.TabIndex = 0;
            this.rb0_2a.TabStop = true;
            this.rb0_2a.Text = "a接點";
            this.rb0_2a.UseVisualStyleBackColor = true;
            // 
            // lab0_3
            // 
            this.lab0_3.AutoSize = true;
            this.lab0_3.Location = new System.Drawing.Point(13, 131);
            this.lab0_3.Name = "lab0_3";
            this.lab0_3.TabIndex = 9;
            this.lab0_3.Text = "DI4";
            // 
            // cb0_3
            // 
            this.cb0_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_3.DropDownWidth = 320;
            this.cb0_3.FormattingEnabled = true;
            this.cb0_3.Location = new System.Drawing.Point(50, 127);
            this.cb0_3.Name = "cb0_3";
            this.cb0_3.Size = new System.Drawing.Size(185, 23);
            this.cb0_3.TabIndex = 10;
            // 
            // pan0_3
            // 
            this.pan0_3.Controls.Add(this.rb0_3b);
            this.pan0_3.Controls.Add(this.rb0_3a);
            this.pan0_3.Location = new System.Drawing.Point(240, 127);
            this.pan0_3.Name = "pan0_3";
            this.pan0_3.Size = new System.Drawing.Size(110, 23);
            this.pan0_3.TabIndex = 11;
            // 
            // rb0_3b
            // 
            this.rb0_3b.AutoSize = true;
            this.rb0_3b.Location = new System.Drawing.Point(55, 2);
            this.rb0_3b.Name = "rb0_3b";
            this.rb0_3b.TabIndex = 1;
            this.rb0_3b.Text = "b接點";
            this.rb0_3b.UseVisualStyleBackColor = true;
            // 
            // rb0_3a
            // 
            this.rb0_3a.AutoSize = true;
            this.rb0_3a.Checked = true;
            this.rb0_3a.Location = new System.Drawing.Point(3, 2);
            this.rb0_3a.Name = "rb0_3a";
            this.rb0_3a.TabIndex = 0;
            this.rb0_3a.TabStop = true;
            this.rb0_3a.Text = "a接點";
            this.rb0_3a.UseVisualStyleBackColor = true;
            // 
            // lab0_4
            // 
            this.lab0_4.AutoSize = true;
            this.lab0_4.Location = new System.Drawing.Point(13, 161);
            this.lab0_4.Name = "lab0_4";
            this.lab0_4.TabIndex = 12;
            this.lab0_4.Text = "DI5";
            // 
            // cb0_4
            // 
            this.cb0_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_4.DropDownWidth = 320;
            this.cb0_4.FormattingEnabled = true;
            this.cb0_4.Location = new System.Drawing.Point(50, 157);
            this.cb0_4.Name = "cb0_4";
            this.cb0_4.Size = new System.Drawing.Size(185, 23);
            this.cb0_4.TabIndex = 13;
            // 
            // pan0_4
            // 
            this.pan0_4.Controls.Add(this.rb0_4b);
            this.pan0_4.Controls.Add(this.rb0_4a);
            this.pan0_4.Location = new System.Drawing.Point(240, 157);
            this.pan0_4.Name = "pan0_4";
            this.pan0_4.Size = new System.Drawing.Size(110, 23);
            this.pan0_4.TabIndex = 14;
            // 
            // rb0_4b
            // 
            this.rb0_4b.AutoSize = true;
            this.rb0_4b.Location = new System.Drawing.Point(55, 2);
            this.rb0_4b.Name = "rb0_4b";
            this.rb0_4b.TabIndex = 1;
            this.rb0_4b.Text = "b接點";
            this.rb0_4b.UseVisualStyleBackColor = true;
            // 
            // rb0_4a
            // 
            this.rb0_4a.AutoSize = true;
            this.rb0_4a.Checked = true;
            this.rb0_4a.Location = new System.Drawing.Point(3, 2);
            this.rb0_4a.Name = "rb0_4a";
            this.rb0_4a.TabIndex = 0;
            this.rb0_4a.TabStop = true;
            this.rb0_4a.Text = "a接點";
            this.rb0_4a.UseVisualStyleBackColor = true;
            // 
            // lab0_5
            // 
            this.lab0_5.AutoSize = true;
            this.lab0_5.Location = new System.Drawing.Point(13, 191);
            this.lab0_5.Name = "lab0_5";
            this.lab0_5.TabIndex = 15;
            this.lab0_5.Text = "DI6";
            // 
            // cb0_5
            // 
            this.cb0_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_5.DropDownWidth = 320;
            this.cb0_5.FormattingEnabled = true;
            this.cb0_5.Location = new System.Drawing.Point(50, 187);
            this.cb0_5.Name = "cb0_5";
            this.cb0_5.Size = new System.Drawing.Size(185, 23);
            this.cb0_5.TabIndex = 16;
            // 
            // pan0_5
            // 
            this.pan0_5.Controls.Add(this.rb0_5b);
            this.pan0_5.Controls.Add(this.rb0_5a);
            this.pan0_5.Location = new System.Drawing.Point(240, 187);
            this.pan0_5.Name = "pan0_5";
            this.pan0_5.Size = new System.Drawing.Size(110, 23);
            this.pan0_5.TabIndex = 17;
            // 
            // rb0_5b
            // 
            this.rb0_5b.AutoSize = true;
            this.rb0_5b.Location = new System.Drawing.Point(55, 2);
            this.rb0_5b.Name = "rb0_5b";
            this.rb0_5b.TabIndex = 1;
            this.rb0_5b.Text = "b接點";
            this.rb0_5b.UseVisualStyleBackColor = true;
            // 
            // rb0_5a
            // 
            this.rb0_5a.AutoSize = true;
            this.rb0_5a.Checked = true;
            this.rb0_5a.Location = new System.Drawing.Point(3, 2);
            this.rb0_5a.Name = "rb0_5a";
            this.rb0_5a.TabIndex = 0;
            this.rb0_5a.TabStop = true;
            this.rb0_5a.Text = "a接點";
            this.rb0_5a.UseVisualStyleBackColor = true;
            // 
            // lab0_6
            // 
            this.lab0_6.AutoSize = true;
            this.lab0_6.Location = new System.Drawing.Point(13, 221);
            this.lab0_6.Name = "lab0_6";
            this.lab0_6.TabIndex = 18;
            this.lab0_6.Text = "DI7";
            // 
            // cb0_6
            // 
            this.cb0_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_6.DropDownWidth = 320;
            this.cb0_6.FormattingEnabled = true;
            this.cb0_6.Location = new System.Drawing.Point(50, 217);
            this.cb0_6.Name = "cb0_6";
            this.cb0_6.Size = new System.Drawing.Size(185, 23);
            this.cb0_6.TabIndex = 19;
            // 
            // pan0_6
            // 
            this.pan0_6.Controls.Add(this.rb0_6b);
            this.pan0_6.Controls.Add(this.rb0_6a);
            this.pan0_6.Location = new System.Drawing.Point(240, 217);
            this.pan0_6.Name = "pan0_6";
            this.pan0_6.Size = new System.Drawing.Size(110, 23);
            this.pan0_6.TabIndex = 20;
            // 
            // rb0_6b
            // 
            this.rb0_6b.AutoSize = true;
            this.rb0_6b.Location = new System.Drawing.Point(55, 2);
            this.rb0_6b.Name = "rb0_6b";
            this.rb0_6b.TabIndex = 1;
            this.rb0_6b.Text = "b接點";
            this.rb0_6b.UseVisualStyleBackColor = true;
            // 
            // rb0_6a
            // 
            this.rb0_6a.AutoSize = true;
            this.rb0_6a.Checked = true;
            this.rb0_6a.Location = new System.Drawing.Point(3, 2);
            this.rb0_6a.Name = "rb0_6a";
            this.rb0_6a.TabIndex = 0;
            this.rb0_6a.TabStop = true;
            this.rb0_6a.Text = "a接點";
            this.rb0_6a.UseVisualStyleBackColor = true;
            // 
            // lab0_7
            // 
            this.lab0_7.AutoSize = true;
            this.lab0_7.Location = new System.Drawing.Point(13, 4);
            this.lab0_7.Name = "lab0_7";
            this.lab0_7.TabIndex = 0;
            this.lab0_7.Text = "DI8";
            // 
            // cb0_7
            // 
            this.cb0_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_7.DropDownWidth = 320;
            this.cb0_7.FormattingEnabled = true;
            this.cb0_7.Location = new System.Drawing.Point(50, 0);
            this.cb0_7.Name = "cb0_7";
            this.cb0_7.Size = new System.Drawing.Size(185, 23);
            this.cb0_7.TabIndex = 1;
            // 
            // pan0_7
            // 
            this.pan0_7.Controls.Add(this.rb0_7b);
            this.pan0_7.Controls.Add(this.rb0_7a);
            this.pan0_7.Location = new System.Drawing.Point(240, 0);
            this.pan0_7.Name = "pan0_7";
            this.pan0_7.Size = new System.Drawing.Size(110, 23);
            this.pan0_7.TabIndex = 2;
            // 
            // rb0_7b
            // 
            this.rb0_7b.AutoSize = true;
            this.rb0_7b.Location = new System.Drawing.Point(55, 2);
            this.rb0_7b.Name = "rb0_7b";
            this.rb0_7b.TabIndex = 1;
            this.rb0_7b.Text = "b接點";
            this.rb0_7b.UseVisualStyleBackColor = true;
            // 
            // rb0_7a
            // 
            this.rb0_7a.AutoSize = true;
            this.rb0_7a.Checked = true;
            this.rb0_7a.Location = new System.Drawing.Point(3, 2);
            this.rb0_7a.Name = "rb0_7a";
            this.rb0_7a.TabIndex = 0;
            this.rb0_7a.TabStop = true;
            this.rb0_7a.Text = "a接點";
            this.rb0_7a.UseVisualStyleBackColor = true;
            // 
            // lab0_8
            // 
            this.lab0_8.AutoSize = true;
            this.lab0_8.Location = new System.Drawing.Point(13, 34);
            this.lab0_8.Name = "lab0_8";
            this.lab0_8.TabIndex = 3;
            this.lab0_8.Text = "DI9";
            // 
            // cb0_8
            // 
            this.cb0_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_8.DropDownWidth = 320;
            this.cb0_8.FormattingEnabled = true;
            this.cb0_8.Location = new System.Drawing.Point(50, 30);
            this.cb0_8.Name = "cb0_8";
            this.cb0_8.Size = new System.Drawing.Size(185, 23);
            this.cb0_8.TabIndex = 4;
            // 
            // pan0_8
            // 
            this.pan0_8.Controls.Add(this.rb0_8b);
            this.pan0_8.Controls.Add(this.rb0_8a);
            this.pan0_8.Location = new System.Drawing.Point(240, 30);
            this.pan0_8.Name = "pan0_8";
            this.pan0_8.Size = new System.Drawing.Size(110, 23);
            this.pan0_8.TabIndex = 5;
            // 
            // rb0_8b
            // 
            this.rb0_8b.AutoSize = true;
            this.rb0_8b.Location = new System.Drawing.Point(55, 2);
            this.rb0_8b.Name = "rb0_8b";
            this.rb0_8b.TabIndex = 1;
            this.rb0_8b.Text = "b接點";
            this.rb0_8b.UseVisualStyleBackColor = true;
            // 
            // rb0_8a
            // 
            this.rb0_8a.AutoSize = true;
            this.rb0_8a.Checked = true;
            this.rb0_8a.Location = new System.Drawing.Point(3, 2);
            this.rb0_8a.Name = "rb0_8a";
            this.rb0_8a.TabIndex = 0;
            this.rb0_8a.TabStop = true;
            this.rb0_8a.Text = "a接點";
            this.rb0_8a.UseVisualStyleBackColor = true;
            // 
            // lab0_9
            // 
            this.lab0_9.AutoSize = true;
            this.lab0_9.Location = new System.Drawing.Point(13, 64);
            this.lab0_9.Name = "lab0_9";
            this.lab0_9.TabIndex = 6;
            this.lab0_9.Text = "DI10";
            // 
            // cb0_9
            // 
            this.cb0_9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_9.DropDownWidth = 320;
            this.cb0_9.FormattingEnabled = true;
            this.cb0_9.Location = new System.Drawing.Point(50, 60);
            this.cb0_9.Name = "cb0_9";
            this.cb0_9.Size = new System.Drawing.Size(185, 23);
            this.cb0_9.TabIndex = 7;
            // 
            // pan0_9
            // 
            this.pan0_9.Controls.Add(this.rb0_9b);
            this.pan0_9.Controls.Add(this.rb0_9a);
            this.pan0_9.Location = new System.Drawing.Point(240, 60);
            this.pan0_9.Name = "pan0_9";
            this.pan0_9.Size = new System.Drawing.Size(110, 23);
            this.pan0_9.TabIndex = 8;
            // 
            // rb0_9b
            // 
            this.rb0_9b.AutoSize = true;
            this.rb0_9b.Location = new System.Drawing.Point(55, 2);
            this.rb0_9b.Name = "rb0_9b";
            this.rb0_9b.TabIndex = 1;
            this.rb0_9b.Text = "b接點";
            this.rb0_9b.UseVisualStyleBackColor = true;
            // 
            // rb0_9a
            // 
            this.rb0_9a.AutoSize = true;
            this.rb0_9a.Checked = true;
            this.rb0_9a.Location = new System.Drawing.Point(3, 2);
            this.rb0_9a.Name = "rb0_9a";
            this.rb0_9a.TabIndex = 0;
            this.rb0_9a.TabStop = true;
            this.rb0_9a.Text = "a接點";
            this.rb0_9a.UseVisualStyleBackColor = true;
            // 
            // lab0_10
            // 
            this.lab0_10.AutoSize = true;
            this.lab0_10.Location = new System.Drawing.Point(13, 94);
            this.lab0_10.Name = "lab0_10";
            this.lab0_10.TabIndex = 9;
            this.lab0_10.Text = "DI11";
            // 
            // cb0_10
            // 
            this.cb0_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_10.DropDownWidth = 320;
            this.cb0_10.FormattingEnabled = true;
            this.cb0_10.Location = new System.Drawing.Point(50, 90);
            this.cb0_10.Name = "cb0_10";
            this.cb0_10.Size = new System.Drawing.Size(185, 23);
            this.cb0_10.TabIndex = 10;
            // 
            // pan0_10
            // 
            this.pan0_10.Controls.Add(this.rb0_10b);
            this.pan0_10.Controls.Add(this.rb0_10a);
            this.pan0_10.Location = new System.Drawing.Point(240, 90);
            this.pan0_10.Name = "pan0_10";
            this.pan0_10.Size = new System.Drawing.Size(110, 23);
            this.pan0_10.TabIndex = 11;
            // 
            // rb0_10b
            // 
            this.rb0_10b.AutoSize = true;
            this.rb0_10b.Location = new System.Drawing.Point(55, 2);
            this.rb0_10b.Name = "rb0_10b";
            this.rb0_10b.TabIndex = 1;
            this.rb0_10b.Text = "b接點";
            this.rb0_10b.UseVisualStyleBackColor = true;
            // 
            // rb0_10a
            // 
            this.rb0_10a.AutoSize = true;
            this.rb0_10a.Checked = true;
            this.rb0_10a.Location = new System.Drawing.Point(3, 2);
            this.rb0_10a.Name = "rb0_10a";
            this.rb0_10a.TabIndex = 0;
            this.rb0_10a.TabStop = true;
            this.rb0_10a.Text = "a接點";
            this.rb0_10a.UseVisualStyleBackColor = true;
            // 
            // lab0_11
            // 
            this.lab0_11.AutoSize = true;
            this.lab0_11.Location = new System.Drawing.Point(13, 124);
            this.lab0_11.Name = "lab0_11";
            this.lab0_11.TabIndex = 12;
            this.lab0_11.Text = "DI12";
            // 
            // cb0_11
            // 
            this.cb0_11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_11.DropDownWidth = 320;
            this.cb0_11.FormattingEnabled = true;
            this.cb0_11.Location = new System.Drawing.Point(50, 120);
            this.cb0_11.Name = "cb0_11";
            this.cb0_11.Size = new System.Drawing.Size(185, 23);
            this.cb0_11.TabIndex = 13;
            // 
            // pan0_11
            // 
            this.pan0_11.Controls.Add(this.rb0_11b);
            this.pan0_11.Controls.Add(this.rb0_11a);
            this.pan0_11.Location = new System.Drawing.Point(240, 120);
            this.pan0_11.Name = "pan0_11";
            this.pan0_11.Size = new System.Drawing.Size(110, 23);
            this.pan0_11.TabIndex = 14;
            // 
            // rb0_11b
            // 
            this.rb0_11b.AutoSize = true;
            this.rb0_11b.Location = new System.Drawing.Point(55, 2);
            this.rb0_11b.Name = "rb0_11b";
            this.rb0_11b.TabIndex = 1;
            this.rb0_11b.Text = "b接點";
            this.rb0_11b.UseVisualStyleBackColor = true;
            // 
            // rb0_11a
            // 
            this.rb0_11a.AutoSize = true;
            this.rb0_11a.Checked = true;
            this.rb0_11a.Location = new System.Drawing.Point(3, 2);
            this.rb0_11a.Name = "rb0_11a";
            this.rb0_11a.TabIndex = 0;
            this.rb0_11a.TabStop = true;
            this.rb0_11a.Text = "a接點";
            this.rb0_11a.UseVisualStyleBackColor = true;
            // 
            // lab0_12
            // 
            this.lab0_12.AutoSize = true;
            this.lab0_12.Location = new System.Drawing.Point(13, 4);
            this.lab0_12.Name = "lab0_12";
            this.lab0_12.TabIndex = 0;
            this.lab0_12.Text = "DO1";
            // 
            // cb0_12
            // 
            this.cb0_12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_12.DropDownWidth = 320;
            this.cb0_12.FormattingEnabled = true;
            this.cb0_12.Location = new System.Drawing.Point(50, 0);
            this.cb0_12.Name = "cb0_12";
            this.cb0_12.Size = new System.Drawing.Size(185, 23);
            this.cb0_12.TabIndex = 1;
            // 
            // pan0_12
            // 
            this.pan0_12.Controls.Add(this.rb0_12b);
            this.pan0_12.Controls.Add(this.rb0_12a);
            this.pan0_12.Location = new System.Drawing.Point(240, 0);
            this.pan0_12.Name = "pan0_12";
            this.pan0_12.Size = new System.Drawing.Size(110, 23);
            this.pan0_12.TabIndex = 2;
            // 
            // rb0_12b
            // 
            this.rb0_12b.AutoSize = true;
            this.rb0_12b.Location = new System.Drawing.Point(55, 2);
            this.rb0_12b.Name = "rb0_12b";
            this.rb0_12b.TabIndex = 1;
            this.rb0_12b.Text = "b接點";
            this.rb0_12b.UseVisualStyleBackColor = true;
            // 
            // rb0_12a
            // 
            this.rb0_12a.AutoSize = true;
            this.rb0_12a.Checked = true;
            this.rb0_12a.Location = new System.Drawing.Point(3, 2);
            this.rb0_12a.Name = "rb0_12a";
            this.rb0_12a.TabIndex = 0;
            this.rb0_12a.TabStop = true;
            this.rb0_12a.Text = "a接點";
            this.rb0_12a.UseVisualStyleBackColor = true;
            // 
            // lab0_13
            // 
            this.lab0_13.AutoSize = true;
            this.lab0_13.Location = new System.Drawing.Point(13, 34);
            this.lab0_13.Name = "lab0_13";
            this.lab0_13.TabIndex = 3;
            this.lab0_13.Text = "DO2";
            // 
            // cb0_13
            // 
            this.cb0_13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_13.DropDownWidth = 320;
            this.cb0_13.FormattingEnabled = true;
            this.cb0_13.Location = new System.Drawing.Point(50, 30);
            this.cb0_13.Name = "cb0_13";
            this.cb0_13.Size = new System.Drawing.Size(185, 23);
            this.cb0_13.TabIndex = 4;
            // 
            // pan0_13
            // 
            this.pan0_13.Controls.Add(this.rb0_13b);
            this.pan0_13.Controls.Add(this.rb0_13a);
            this.pan0_13.Location = new System.Drawing.Point(240, 30);
            this.pan0_13.Name = "pan0_13";
            this.pan0_13.Size = new System.Drawing.Size(110, 23);
            this.pan0_13.TabIndex = 5;
            // 
            // rb0_13b
            // 
            this.rb0_13b.AutoSize = true;
            this.rb0_13b.Location = new System.Drawing.Point(55, 2);
            this.rb0_13b.Name = "rb0_13b";
            this.rb0_13b.TabIndex = 1;
            this.rb0_13b.Text = "b接點";
            this.rb0_13b.UseVisualStyleBackColor = true;
            // 
            // rb0_13a
            // 
            this.rb0_13a.AutoSize = true;
            this.rb0_13a.Checked = true;
            this.rb0_13a.Location = new System.Drawing.Point(3, 2);
            this.rb0_13a.Name = "rb0_13a";
            this.rb0_13a.TabIndex = 0;
            this.rb0_13a.TabStop = true;
            this.rb0_13a.Text = "a接點";
            this.rb0_13a.UseVisualStyleBackColor = true;
            // 
            // lab0_14
            // 
            this.lab0_14.AutoSize = true;
            this.lab0_14.Location = new System.Drawing.Point(13, 64);
            this.lab0_14.Name = "lab0_14";
            this.lab0_14.TabIndex = 6;
            this.lab0_14.Text = "DO3";
            // 
            // cb0_14
            // 
            this.cb0_14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_14.DropDownWidth = 320;
            this.cb0_14.FormattingEnabled = true;
            this.cb0_14.Location = new System.Drawing.Point(50, 60);
            this.cb0_14.Name = "cb0_14";
            this.cb0_14.Size = new System.Drawing.Size(185, 23);
            this.cb0_14.TabIndex = 7;
            // 
            // pan0_14
            // 
            this.pan0_14.Controls.Add(this.rb0_14b);
            this.pan0_14.Controls.Add(this.rb0_14a);
            this.pan0_14.Location = new System.Drawing.Point(240, 60);
            this.pan0_14.Name = "pan0_14";
            this.pan0_14.Size = new System.Drawing.Size(110, 23);
            this.pan0_14.TabIndex = 8;
            // 
            // rb0_14b
            // 
            this.rb0_14b.AutoSize = true;
            this.rb0_14b.Location = new System.Drawing.Point(55, 2);
            this.rb0_14b.Name = "rb0_14b";
            this.rb0_14b.TabIndex = 1;
            this.rb0_14b.Text = "b接點";
            this.rb0_14b.UseVisualStyleBackColor = true;
            // 
            // rb0_14a
            // 
            this.rb0_14a.AutoSize = true;
            this.rb0_14a.Checked = true;
            this.rb0_14a.Location = new System.Drawing.Point(3, 2);
            this.rb0_14a.Name = "rb0_14a";
            this.rb0_14a.TabIndex = 0;
            this.rb0_14a.TabStop = true;
            this.rb0_14a.Text = "a接點";
            this.rb0_14a.UseVisualStyleBackColor = true;
            // 
            // lab0_15
            // 
            this.lab0_15.AutoSize = true;
            this.lab0_15.Location = new System.Drawing.Point(13, 94);
            this.lab0_15.Name = "lab0_15";
            this.lab0_15.TabIndex = 9;
            this.lab0_15.Text = "DO4";
            // 
            // cb0_15
            // 
            this.cb0_15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_15.DropDownWidth = 320;
            this.cb0_15.FormattingEnabled = true;
            this.cb0_15.Location = new System.Drawing.Point(50, 90);
            this.cb0_15.Name = "cb0_15";
            this.cb0_15.Size = new System.Drawing.Size(185, 23);
            this.cb0_15.TabIndex = 10;
            // 
            // pan0_15
            // 
            this.pan0_15.Controls.Add(this.rb0_15b);
            this.pan0_15.Controls.Add(this.rb0_15a);
            this.pan0_15.Location = new System.Drawing.Point(240, 90);
            this.pan0_15.Name = "pan0_15";
            this.pan0_15.Size = new System.Drawing.Size(110, 23);
            this.pan0_15.TabIndex = 11;
            // 
            // rb0_15b
            // 
            this.rb0_15b.AutoSize = true;
            this.rb0_15b.Location = new System.Drawing.Point(55, 2);
            this.rb0_15b.Name = "rb0_15b";
            this.rb0_15b.TabIndex = 1;
            this.rb0_15b.Text = "b接點";
            this.rb0_15b.UseVisualStyleBackColor = true;
            // 
            // rb0_15a
            // 
            this.rb0_15a.AutoSize = true;
            this.rb0_15a.Checked = true;
            this.rb0_15a.Location = new System.Drawing.Point(3, 2);
            this.rb0_15a.Name = "rb0_15a";
            this.rb0_15a.TabIndex = 0;
            this.rb0_15a.TabStop = true;
            this.rb0_15a.Text = "a接點";
            this.rb0_15a.UseVisualStyleBackColor = true;
            // 
            // lab0_16
            // 
            this.lab0_16.AutoSize = true;
            this.lab0_16.Location = new System.Drawing.Point(13, 4);
            this.lab0_16.Name = "lab0_16";
            this.lab0_16.TabIndex = 0;
            this.lab0_16.Text = "DO5";
            // 
            // cb0_16
            // 
            this.cb0_16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_16.DropDownWidth = 320;
            this.cb0_16.FormattingEnabled = true;
            this.cb0_16.Location = new System.Drawing.Point(50, 0);
            this.cb0_16.Name = "cb0_16";
            this.cb0_16.Size = new System.Drawing.Size(185, 23);
            this.cb0_16.TabIndex = 1;
            // 
            // pan0_16
            // 
            this.pan0_16.Controls.Add(this.rb0_16b);
            this.pan0_16.Controls.Add(this.rb0_16a);
            this.pan0_16.Location = new System.Drawing.Point(240, 0);
            this.pan0_16.Name = "pan0_16";
            this.pan0_16.Size = new System.Drawing.Size(110, 23);
            this.pan0_16.TabIndex = 2;
            // 
            // rb0_16b
            // 
            this.rb0_16b.AutoSize = true;
            this.rb0_16b.Location = new System.Drawing.Point(55, 2);
            this.rb0_16b.Name = "rb0_16b";
            this.rb0_16b.TabIndex = 1;
            this.rb0_16b.Text = "b接點";
            this.rb0_16b.UseVisualStyleBackColor = true;
            // 
            // rb0_16a
            // 
            this.rb0_16a.AutoSize = true;
            this.rb0_16a.Checked = true;
            this.rb0_16a.Location = new System.Drawing.Point(3, 2);
            this.rb0_16a.Name = "rb0_16a";
            this.rb0_16a.TabIndex = 0;
            this.rb0_16a.TabStop = true;
            this.rb0_16a.Text = "a接點";
            this.rb0_16a.UseVisualStyleBackColor = true;
            // 
            // lab0_17
            // 
            this.lab0_17.AutoSize = true;
            this.lab0_17.Location = new System.Drawing.Point(13, 34);
            this.lab0_17.Name = "lab0_17";
            this.lab0_17.TabIndex = 3;
            this.lab0_17.Text = "DO6";
            // 
            // cb0_17
            // 
            this.cb0_17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_17.DropDownWidth = 320;
            this.cb0_17.FormattingEnabled = true;
            this.cb0_17.Location = new System.Drawing.Point(50, 30);
            this.cb0_17.Name = "cb0_17";
            this.cb0_17.Size = new System.Drawing.Size(185, 23);
            this.cb0_17.TabIndex = 4;
            // 
            // pan0_17
            // 
            this.pan0_17.Controls.Add(this.rb0_17b);
            this.pan0_17.Controls.Add(this.rb0_17a);
            this.pan0_17.Location = new System.Drawing.Point(240, 30);
            this.pan0_17.Name = "pan0_17";
            this.pan0_17.Size = new System.Drawing.Size(110, 23);
            this.pan0_17.TabIndex = 5;
            // 
            // rb0_17b
            // 
            this.rb0_17b.AutoSize = true;
            this.rb0_17b.Location = new System.Drawing.Point(55, 2);
            this.rb0_17b.Name = "rb0_17b";
            this.rb0_17b.TabIndex = 1;
            this.rb0_17b.Text = "b接點";
            this.rb0_17b.UseVisualStyleBackColor = true;
            // 
            // rb0_17a
            // 
            this.rb0_17a.AutoSize = true;
            this.rb0_17a.Checked = true;
            this.rb0_17a.Location = new System.Drawing.Point(3, 2);
            this.rb0_17a.Name = "rb0_17a";
            this.rb0_17a.TabIndex = 0;
            this.rb0_17a.TabStop = true;
            this.rb0_17a.Text = "a接點";
            this.rb0_17a.UseVisualStyleBackColor = true;
            // 
            // btn0_0
            // 
            this.btn0_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btn0_0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn0_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0_0.Location = new System.Drawing.Point(-1, -1);
            this.btn0_0.Name = "btn0_0";
            this.btn0_0.Size = new System.Drawing.Size(696, 23);
            this.btn0_0.TabIndex = 99;
            this.btn0_0.Text = "DI / DO 設定";
            this.btn0_0.UseVisualStyleBackColor = false;
            // 
            // but_READ0_Parameter
            // 
            this.but_READ0_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_READ0_Parameter.Location = new System.Drawing.Point(63, 486);
            this.but_READ0_Parameter.Name = "but_READ0_Parameter";
            this.but_READ0_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_READ0_Parameter.TabIndex = 2;
            this.but_READ0_Parameter.Text = "讀取此畫面資料";
            this.but_READ0_Parameter.UseVisualStyleBackColor = true;
            this.but_READ0_Parameter.Click += new System.EventHandler(this.but_READ0_Parameter_Click);
        }

        /// <summary>
        /// Lays out the general page (WriteData1) but for what Part3 does (PA35.x in gB1_0,
        /// PA14/PA39.z in gB1_4, the SON buttons from rB1_7's Location on): PA05 (tB1_0), PC40
        /// (tB1_1), PC16 (tB1_2), PA10 (tB1_4), PA11 (tB1_5) and the SON choice PD01.x (gB1_6).
        /// Each number box's Tag is its place among the page's boxes in WriteData1's order, as
        /// Part3's PA14 box tB1_3 has 3.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.but_WRITE1_Parameter);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.but_READ1_Parameter);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(713, 534);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "一般";
            // 
            // but_WRITE1_Parameter
            // 
            this.but_WRITE1_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_WRITE1_Parameter.Location = new System.Drawing.Point(243, 486);
            this.but_WRITE1_Parameter.Name = "but_WRITE1_Parameter";
            this.but_WRITE1_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_WRITE1_Parameter.TabIndex = 3;
            this.but_WRITE1_Parameter.Text = "寫入此畫面資料";
            this.but_WRITE1_Parameter.UseVisualStyleBackColor = true;
            this.but_WRITE1_Parameter.Click += new System.EventHandler(this.but_WRITE1_Parameter_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.gB1_2);
            this.panel1.Controls.Add(this.gB1_1);
            this.panel1.Controls.Add(this.gB1_3);
            this.panel1.Controls.Add(this.gB1_5);
            this.panel1.Controls.Add(this.gB1_6);
            this.panel1.Controls.Add(this.gB1_4);
            this.panel1.Controls.Add(this.gB1_0);
            this.panel1.Controls.Add(this.btn1_0);
            this.panel1.Location = new System.Drawing.Point(-2, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(717, 478);
            this.panel1.TabIndex = 2;
            // 
            // btn1_0
            // 
            this.btn1_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btn1_0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn1_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1_0.Location = new System.Drawing.Point(-1, -1);
            this.btn1_0.Name = "btn1_0";
            this.btn1_0.Size = new System.Drawing.Size(696, 23);
            this.btn1_0.TabIndex = 99;
            this.btn1_0.Text = "一般參數設定";
            this.btn1_0.UseVisualStyleBackColor = false;
            // 
            // gB1_2
            // 
            this.gB1_2.Controls.Add(this.tB1_1);
            this.gB1_2.Controls.Add(this.lab1_2);
            this.gB1_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB1_2.Location = new System.Drawing.Point(13, 200);
            this.gB1_2.Name = "gB1_2";
            this.gB1_2.Size = new System.Drawing.Size(330, 65);
            this.gB1_2.TabIndex = 2;
            this.gB1_2.TabStop = false;
            this.gB1_2.Text = "PC40";
            this.gB1_2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // tB1_1
            // 
            this.tB1_1.Location = new System.Drawing.Point(51, 30);
            this.tB1_1.Name = "tB1_1";
            this.tB1_1.Size = new System.Drawing.Size(100, 21);
            this.tB1_1.TabIndex = 1;
            this.tB1_1.Tag = "1";
            this.tB1_1.Text = "0";
            this.tB1_1.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB1_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB1_1.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab1_2
            // 
            this.lab1_2.AutoSize = true;
            this.lab1_2.Location = new System.Drawing.Point(10, 32);
            this.lab1_2.Name = "lab1_2";
            this.lab1_2.TabIndex = 0;
            this.lab1_2.Text = "PC40";
            // 
            // gB1_1
            // 
            this.gB1_1.Controls.Add(this.pan1_1);
            this.gB1_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB1_1.Location = new System.Drawing.Point(13, 125);
            this.gB1_1.Name = "gB1_1";
            this.gB1_1.Size = new System.Drawing.Size(330, 65);
            this.gB1_1.TabIndex = 1;
            this.gB1_1.TabStop = false;
            this.gB1_1.Text = "內部轉矩限制(PA05)";
            this.gB1_1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan1_1
            // 
            this.pan1_1.Controls.Add(this.lab1_1);
            this.pan1_1.Controls.Add(this.tB1_0);
            this.pan1_1.Controls.Add(this.lab1_0);
            this.pan1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan1_1.Location = new System.Drawing.Point(3, 17);
            this.pan1_1.Name = "pan1_1";
            this.pan1_1.Size = new System.Drawing.Size(324, 45);
            this.pan1_1.TabIndex = 0;
            // 
            // lab1_1
            // 
            this.lab1_1.AutoSize = true;
            this.lab1_1.Location = new System.Drawing.Point(154, 15);
            this.lab1_1.Name = "lab1_1";
            this.lab1_1.TabIndex = 2;
            this.lab1_1.Text = "%";
            // 
            // tB1_0
            // 
            this.tB1_0.Location = new System.Drawing.Point(48, 13);
            this.tB1_0.Name = "tB1_0";
            this.tB1_0.Size = new System.Drawing.Size(100, 21);
            this.tB1_0.TabIndex = 1;
            this.tB1_0.Tag = "0";
            this.tB1_0.Text = "100";
            this.tB1_0.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB1_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB1_0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab1_0
            // 
            this.lab1_0.AutoSize = true;
            this.lab1_0.Location = new System.Drawing.Point(7, 15);
            this.lab1_0.Name = "lab1_0";
            this.lab1_0.TabIndex = 0;
            this.lab1_0.Text = "PA05";
            // 
            // gB1_3
            // 
            this.gB1_3.Controls.Add(this.pan1_3);
            this.gB1_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB1_3.Location = new System.Drawing.Point(13, 275);
            this.gB1_3.Name = "gB1_3";
            this.gB1_3.Size = new System.Drawing.Size(330, 65);
            this.gB1_3.TabIndex = 4;
            this.gB1_3.TabStop = false;
            this.gB1_3.Text = "PC16";
            this.gB1_3.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan1_3
            // 
            this.pan1_3.Controls.Add(this.tB1_2);
            this.pan1_3.Controls.Add(this.lab1_3);
            this.pan1_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan1_3.Location = new System.Drawing.Point(3, 17);
            this.pan1_3.Name = "pan1_3";
            this.pan1_3.Size = new System.Drawing.Size(324, 45);
            this.pan1_3.TabIndex = 0;
            // 
            // tB1_2
            // 
            this.tB1_2.Location = new System.Drawing.Point(48, 13);
            this.tB1_2.Name = "tB1_2";
            this.tB1_2.Size = new System.Drawing.Size(100, 21);
            this.tB1_2.TabIndex = 1;
            this.tB1_2.Tag = "2";
            this.tB1_2.Text = "100";
            this.tB1_2.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB1_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB1_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab1_3
            // 
            this.lab1_3.AutoSize = true;
            this.lab1_3.Location = new System.Drawing.Point(7, 15);
            this.lab1_3.Name = "lab1_3";
            this.lab1_3.TabIndex = 0;
            this.lab1_3.Text = "PC16";
            // 
            // gB1_5
            // 
            this.gB1_5.Controls.Add(this.pan1_5);
            this.gB1_5.Controls.Add(this.pan1_4);
            this.gB1_5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB1_5.Location = new System.Drawing.Point(362, 197);
            this.gB1_5.Name = "gB1_5";
            this.gB1_5.Size = new System.Drawing.Size(330, 95);
            this.gB1_5.TabIndex = 5;
            this.gB1_5.TabStop = false;
            this.gB1_5.Text = "PA10, PA11";
            this.gB1_5.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan1_5
            // 
            this.pan1_5.Controls.Add(this.tB1_5);
            this.pan1_5.Controls.Add(this.lab1_5);
            this.pan1_5.Location = new System.Drawing.Point(3, 52);
            this.pan1_5.Name = "pan1_5";
            this.pan1_5.Size = new System.Drawing.Size(324, 35);
            this.pan1_5.TabIndex = 1;
            // 
            // tB1_5
            // 
            this.tB1_5.Location = new System.Drawing.Point(48, 8);
            this.tB1_5.Name = "tB1_5";
            this.tB1_5.Size = new System.Drawing.Size(100, 21);
            this.tB1_5.TabIndex = 1;
            this.tB1_5.Tag = "5";
            this.tB1_5.Text = "20";
            this.tB1_5.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB1_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB1_5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab1_5
            // 
            this.lab1_5.AutoSize = true;
            this.lab1_5.Location = new System.Drawing.Point(7, 10);
            this.lab1_5.Name = "lab1_5";
            this.lab1_5.TabIndex = 0;
            this.lab1_5.Text = "PA11";
            // 
            // pan1_4
            // 
            this.pan1_4.Controls.Add(this.tB1_4);
            this.pan1_4.Controls.Add(this.lab1_4);
            this.pan1_4.Location = new System.Drawing.Point(3, 17);
            this.pan1_4.Name = "pan1_4";
            this.pan1_4.Size = new System.Drawing.Size(324, 35);
            this.pan1_4.TabIndex = 0;
            // 
            // tB1_4
            // 
            this.tB1_4.Location = new System.Drawing.Point(48, 8);
            this.tB1_4.Name = "tB1_4";
            this.tB1_4.Size = new System.Drawing.Size(100, 21);
            this.tB1_4.TabIndex = 1;
            this.tB1_4.Tag = "4";
            this.tB1_4.Text = "100";
            this.tB1_4.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB1_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB1_4.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab1_4
            // 
            this.lab1_4.AutoSize = true;
            this.lab1_4.Location = new System.Drawing.Point(7, 10);
            this.lab1_4.Name = "lab1_4";
            this.lab1_4.TabIndex = 0;
            this.lab1_4.Text = "PA10";
            // 
            // gB1_6
            // 
            this.gB1_6.Controls.Add(this.pan1_2);
            this.gB1_6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB1_6.Location = new System.Drawing.Point(362, 302);
            this.gB1_6.Name = "gB1_6";
            this.gB1_6.Size = new System.Drawing.Size(330, 70);
            this.gB1_6.TabIndex = 6;
            this.gB1_6.TabStop = false;
            this.gB1_6.Text = "SON信號設定(PD01.x)";
            this.gB1_6.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan1_2
            // 
            this.pan1_2.Controls.Add(this.rB1_7);
            this.pan1_2.Controls.Add(this.rB1_6);
            this.pan1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan1_2.Location = new System.Drawing.Point(3, 17);
            this.pan1_2.Name = "pan1_2";
            this.pan1_2.Size = new System.Drawing.Size(324, 50);
            this.pan1_2.TabIndex = 0;
            // 
            // but_READ1_Parameter
            // 
            this.but_READ1_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_READ1_Parameter.Location = new System.Drawing.Point(63, 486);
            this.but_READ1_Parameter.Name = "but_READ1_Parameter";
            this.but_READ1_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_READ1_Parameter.TabIndex = 2;
            this.but_READ1_Parameter.Text = "讀取此畫面資料";
            this.but_READ1_Parameter.UseVisualStyleBackColor = true;
            this.but_READ1_Parameter.Click += new System.EventHandler(this.but_READ1_Parameter_Click);
            // 
            // rB1_7
            // 
            this.rB1_7.AutoSize = true;
        }

        #endregion
    }
}
