namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm
    {
        /// <summary>
        /// Creates the window's controls (the fields in ParameterListForm.cs): the tool bar, the
        /// group row with the drive buttons, the parameter table, the message tabs that the pop
        /// panel takes, the status bar with the table's icon legend, the print dialogs and timer1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbNewParameterFile = new System.Windows.Forms.ToolStripButton();
            this.tbOpenParameterFile = new System.Windows.Forms.ToolStripButton();
            this.tbSaveParameterFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbReadAllParameter = new System.Windows.Forms.ToolStripButton();
            this.tbWriteParameters = new System.Windows.Forms.ToolStripButton();
            this.tbCompareParameter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPrintAllParameter = new System.Windows.Forms.ToolStripButton();
            this.tbPreviewPrintAllParameter = new System.Windows.Forms.ToolStripButton();
            this.tbPrintDifferentParameter = new System.Windows.Forms.ToolStripButton();
            this.tbPreviewPrintDifferentParameter = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.ckSmallHelper = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReadAllParameter = new System.Windows.Forms.Button();
            this.btnWriteSingleParameter = new System.Windows.Forms.Button();
            this.btnWriteParameters = new System.Windows.Forms.Button();
            this.btnRefreshInitialValue = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.excelTable1 = new SDAControl.ExcelTable();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbOpenFileMessage = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbCompareMessage = new System.Windows.Forms.TextBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // imageList1: the table's icons (read-only, servo-off write, power-on) and the message tabs' icons
            //
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.Images.AddRange(new System.Drawing.Image[] {
            new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16),
            new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16)});
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbNewParameterFile,
            this.tbOpenParameterFile,
            this.tbSaveParameterFile,
            this.toolStripSeparator1,
            this.tbReadAllParameter,
            this.tbWriteParameters,
            this.tbCompareParameter,
            this.toolStripSeparator2,
            this.tbPrintAllParameter,
            this.tbPreviewPrintAllParameter,
            this.tbPrintDifferentParameter,
            this.tbPreviewPrintDifferentParameter});
            this.toolStrip1.Name = "toolStrip1";
            //
            // tbNewParameterFile
            //
            this.tbNewParameterFile.Name = "tbNewParameterFile";
            this.tbNewParameterFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbNewParameterFile.Text = "新建";
            this.tbNewParameterFile.ToolTipText = "新建參數檔";
            this.tbNewParameterFile.Click += new System.EventHandler(this.tbNewParameterFile_Click);
            //
            // tbOpenParameterFile
            //
            this.tbOpenParameterFile.Name = "tbOpenParameterFile";
            this.tbOpenParameterFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbOpenParameterFile.Text = "開啟";
            this.tbOpenParameterFile.ToolTipText = "開啟參數檔";
            this.tbOpenParameterFile.Click += new System.EventHandler(this.tbOpenParameterFile_Click);
            //
            // tbSaveParameterFile
            //
            this.tbSaveParameterFile.Name = "tbSaveParameterFile";
            this.tbSaveParameterFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbSaveParameterFile.Text = "儲存";
            this.tbSaveParameterFile.ToolTipText = "儲存參數檔";
            this.tbSaveParameterFile.Enabled = false;
            this.tbSaveParameterFile.Click += new System.EventHandler(this.tbSaveParameterFile_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // tbReadAllParameter
            //
            this.tbReadAllParameter.Name = "tbReadAllParameter";
            this.tbReadAllParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbReadAllParameter.Text = "讀取";
            this.tbReadAllParameter.ToolTipText = "讀取驅動器全部參數";
            this.tbReadAllParameter.Enabled = false;
            this.tbReadAllParameter.Click += new System.EventHandler(this.btnReadAllParameter_Click);
            //
            // tbWriteParameters
            //
            this.tbWriteParameters.Name = "tbWriteParameters";
            this.tbWriteParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbWriteParameters.Text = "寫入";
            this.tbWriteParameters.ToolTipText = "寫入參數至驅動器";
            this.tbWriteParameters.Enabled = false;
            this.tbWriteParameters.Click += new System.EventHandler(this.btnWriteParameters_Click);
            //
            // tbCompareParameter
            //
            this.tbCompareParameter.Name = "tbCompareParameter";
            this.tbCompareParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbCompareParameter.Text = "對照";
            this.tbCompareParameter.ToolTipText = "參數對照";
            this.tbCompareParameter.Enabled = false;
            this.tbCompareParameter.Click += new System.EventHandler(this.tbCompareParameter_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // tbPrintAllParameter
            //
            this.tbPrintAllParameter.Name = "tbPrintAllParameter";
            this.tbPrintAllParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbPrintAllParameter.Text = "列印全部";
            this.tbPrintAllParameter.ToolTipText = "列印全部參數";
            this.tbPrintAllParameter.Enabled = false;
            this.tbPrintAllParameter.Click += new System.EventHandler(this.tbPrintAllParameter_Click);
            //
            // tbPreviewPrintAllParameter
            //
            this.tbPreviewPrintAllParameter.Name = "tbPreviewPrintAllParameter";
            this.tbPreviewPrintAllParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbPreviewPrintAllParameter.Text = "預覽全部";
            this.tbPreviewPrintAllParameter.ToolTipText = "預覽列印全部參數";
            this.tbPreviewPrintAllParameter.Enabled = false;
            this.tbPreviewPrintAllParameter.Click += new System.EventHandler(this.tbPreviewPrintAllParameter_Click);
            //
            // tbPrintDifferentParameter
            //
            this.tbPrintDifferentParameter.Name = "tbPrintDifferentParameter";
            this.tbPrintDifferentParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbPrintDifferentParameter.Text = "列印變更";
            this.tbPrintDifferentParameter.ToolTipText = "列印與出廠值不同的參數";
            this.tbPrintDifferentParameter.Enabled = false;
            this.tbPrintDifferentParameter.Click += new System.EventHandler(this.tbPrintDifferentParameter_Click);
            //
            // tbPreviewPrintDifferentParameter
            //
            this.tbPreviewPrintDifferentParameter.Name = "tbPreviewPrintDifferentParameter";
            this.tbPreviewPrintDifferentParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbPreviewPrintDifferentParameter.Text = "預覽變更";
            this.tbPreviewPrintDifferentParameter.ToolTipText = "預覽列印與出廠值不同的參數";
            this.tbPreviewPrintDifferentParameter.Enabled = false;
            this.tbPreviewPrintDifferentParameter.Click += new System.EventHandler(this.tbPreviewPrintDifferentParameter_Click);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel7});
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "";
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "唯讀參數";
            this.toolStripStatusLabel2.Tag = "ReadOnlyParameter";
            this.toolStripStatusLabel2.Image = this.imageList1.Images[0];
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "Servo OFF 時寫入";
            this.toolStripStatusLabel3.Tag = "ServoOffParameter";
            this.toolStripStatusLabel3.Image = this.imageList1.Images[1];
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Text = "重新上電後有效";
            this.toolStripStatusLabel4.Tag = "PowerOnParameter";
            this.toolStripStatusLabel4.Image = this.imageList1.Images[2];
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Text = "";
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Text = "";
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Text = "";
            //
            // panel1
            //
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 44;
            this.panel1.Name = "panel1";
            this.panel1.Click += new System.EventHandler(this.Control_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 36);
            this.label1.Name = "label1";
            this.label1.Text = "參數群組";
            this.label1.Click += new System.EventHandler(this.Control_Click);
            //
            // cbGroup
            //
            this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroup.Location = new System.Drawing.Point(80, 32);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(200, 24);
            this.cbGroup.SelectionChangeCommitted += new System.EventHandler(this.cbGroup_SelectionChangeCommitted);
            //
            // ckSmallHelper
            //
            this.ckSmallHelper.AutoSize = true;
            this.ckSmallHelper.Location = new System.Drawing.Point(296, 34);
            this.ckSmallHelper.Name = "ckSmallHelper";
            this.ckSmallHelper.Text = "小幫手";
            this.ckSmallHelper.CheckedChanged += new System.EventHandler(this.ckSmallHelper_CheckedChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(380, 36);
            this.label2.Name = "label2";
            this.label2.Text = "雙擊設定值可開啟參數說明";
            this.label2.Click += new System.EventHandler(this.Control_Click);
            //
            // btnReadAllParameter
            //
            this.btnReadAllParameter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnReadAllParameter.Enabled = false;
            this.btnReadAllParameter.Location = new System.Drawing.Point(480, 29);
            this.btnReadAllParameter.Name = "btnReadAllParameter";
            this.btnReadAllParameter.Size = new System.Drawing.Size(100, 30);
            this.btnReadAllParameter.Text = "讀取全部參數";
            this.btnReadAllParameter.Click += new System.EventHandler(this.btnReadAllParameter_Click);
            //
            // btnWriteSingleParameter
            //
            this.btnWriteSingleParameter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnWriteSingleParameter.Enabled = false;
            this.btnWriteSingleParameter.Location = new System.Drawing.Point(586, 29);
            this.btnWriteSingleParameter.Name = "btnWriteSingleParameter";
            this.btnWriteSingleParameter.Size = new System.Drawing.Size(100, 30);
            this.btnWriteSingleParameter.Text = "寫入單一參數";
            this.btnWriteSingleParameter.Click += new System.EventHandler(this.btnWriteSingleParameter_Click);
            //
            // btnWriteParameters
            //
            this.btnWriteParameters.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnWriteParameters.Enabled = false;
            this.btnWriteParameters.Location = new System.Drawing.Point(692, 29);
            this.btnWriteParameters.Name = "btnWriteParameters";
            this.btnWriteParameters.Size = new System.Drawing.Size(100, 30);
            this.btnWriteParameters.Text = "寫入參數";
            this.btnWriteParameters.Click += new System.EventHandler(this.btnWriteParameters_Click);
            //
            // btnRefreshInitialValue
            //
            this.btnRefreshInitialValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRefreshInitialValue.Enabled = false;
            this.btnRefreshInitialValue.Location = new System.Drawing.Point(798, 29);
            this.btnRefreshInitialValue.Name = "btnRefreshInitialValue";
            this.btnRefreshInitialValue.Size = new System.Drawing.Size(100, 30);
            this.btnRefreshInitialValue.Text = "回復出廠值";
            this.btnRefreshInitialValue.Click += new System.EventHandler(this.btnRefreshInitialValue_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Enabled = true;
            this.btnClose.Location = new System.Drawing.Point(904, 29);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.Text = "關閉";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // excelTable1
            //
            this.excelTable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.excelTable1.ImageList = this.imageList1;
            this.excelTable1.Name = "excelTable1";
            this.excelTable1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.excelTable1_MouseDown);
            this.excelTable1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.excelTable1_MouseDoubleClick);
            this.excelTable1.ScrollBarScroll += new System.Windows.Forms.ScrollEventHandler(this.excelTable1_ScrollBarScroll);
            this.excelTable1.Resize += new System.EventHandler(this.excelTable1_Resize);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(375, 250);
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.tbOpenFileMessage);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "開檔訊息";
            //
            // tbOpenFileMessage
            //
            this.tbOpenFileMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOpenFileMessage.Multiline = true;
            this.tbOpenFileMessage.Name = "tbOpenFileMessage";
            this.tbOpenFileMessage.ReadOnly = true;
            this.tbOpenFileMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbOpenFileMessage.WordWrap = false;
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.tbCompareMessage);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "對照訊息";
            //
            // tbCompareMessage
            //
            this.tbCompareMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCompareMessage.Font = new System.Drawing.Font("Courier New", 9F);
            this.tbCompareMessage.Multiline = true;
            this.tbCompareMessage.Name = "tbCompareMessage";
            this.tbCompareMessage.ReadOnly = true;
            this.tbCompareMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbCompareMessage.WordWrap = false;
            //
            // printPreviewDialog1
            //
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            //
            // timer1
            //
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // ParameterListForm
            //
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnReadAllParameter);
            this.Controls.Add(this.btnWriteSingleParameter);
            this.Controls.Add(this.btnWriteParameters);
            this.Controls.Add(this.btnRefreshInitialValue);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbGroup);
            this.Controls.Add(this.ckSmallHelper);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.excelTable1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.pbHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pbHelp.Location = new System.Drawing.Point(928, 548);
            this.Controls.SetChildIndex(this.pbHelp, 0);
            this.Name = "ParameterListForm";
            this.Text = "參數列表";
            this.Load += new System.EventHandler(this.ParameterListForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
