namespace GalvoNor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.treeFunction = new System.Windows.Forms.TreeView();
            this.timerAsync = new System.Windows.Forms.Timer(this.components);
            this.menuLink = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFunction = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZhTW = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEnUS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSmallFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegularFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBigFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugConsole = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugLog = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDevice = new System.Windows.Forms.ToolStripLabel();
            this.cbDevice = new System.Windows.Forms.ToolStripComboBox();
            this.lblPort = new System.Windows.Forms.ToolStripLabel();
            this.cbPort = new System.Windows.Forms.ToolStripComboBox();
            this.cbMode = new System.Windows.Forms.ToolStripComboBox();
            this.lblStation = new System.Windows.Forms.ToolStripLabel();
            this.cbStation = new System.Windows.Forms.ToolStripComboBox();
            this.lblModel = new System.Windows.Forms.ToolStripLabel();
            this.cbModel = new System.Windows.Forms.ToolStripComboBox();
            this.btnOnline = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuLink.Name = "menuLink";
            this.menuLink.Text = "連線(&C)";
            this.menuFunction.Name = "menuFunction";
            this.menuFunction.Text = "功能(&F)";
            this.menuLanguage.Name = "menuLanguage";
            this.menuLanguage.Text = "語言(&L)";
            this.menuFont.Name = "menuFont";
            this.menuFont.Text = "字型(&S)";
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "說明(&H)";
            this.menuOnline.Name = "menuOnline";
            this.menuOnline.Text = "連線/離線";
            this.menuZhTW.Name = "menuZhTW";
            this.menuZhTW.Text = "繁體中文";
            this.menuEnUS.Name = "menuEnUS";
            this.menuEnUS.Text = "English";
            this.menuSmallFont.Name = "menuSmallFont";
            this.menuSmallFont.Text = "小";
            this.menuRegularFont.Name = "menuRegularFont";
            this.menuRegularFont.Text = "中";
            this.menuBigFont.Name = "menuBigFont";
            this.menuBigFont.Text = "大";
            this.menuShowHelp.Name = "menuShowHelp";
            this.menuShowHelp.Text = "說明";
            this.menuDebugConsole.Name = "menuDebugConsole";
            this.menuDebugConsole.Text = "除錯主控台";
            this.menuDebugLog.Name = "menuDebugLog";
            this.menuDebugLog.Text = "除錯記錄檔";
            this.menuLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuOnline });
            this.menuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuZhTW, this.menuEnUS });
            this.menuFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuSmallFont, this.menuRegularFont, this.menuBigFont });
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuShowHelp, this.menuDebugConsole, this.menuDebugLog });
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Text = "連線裝置";
            this.cbDevice.Name = "cbDevice";
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "串列埠";
            this.cbPort.Name = "cbPort";
            this.cbMode.Name = "cbMode";
            this.lblStation.Name = "lblStation";
            this.lblStation.Text = "局號";
            this.cbStation.Name = "cbStation";
            this.cbStation.Size = new System.Drawing.Size(50, 23);
            this.lblModel.Name = "lblModel";
            this.lblModel.Text = "機種";
            this.cbModel.Name = "cbModel";
            this.btnOnline.Name = "btnOnline";
            this.btnOnline.Text = "連線";
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuLink, this.menuFunction, this.menuLanguage, this.menuFont, this.menuHelp });
            this.menuStrip1.Name = "menuStrip1";
            this.menuOnline.Click += new System.EventHandler(this.btnOnline_Click);
            this.menuZhTW.Click += new System.EventHandler(this.LanguageMenuItem_Click);
            this.menuEnUS.Click += new System.EventHandler(this.LanguageMenuItem_Click);
            this.menuSmallFont.Click += new System.EventHandler(this.FontMenuItem_Click);
            this.menuRegularFont.Checked = true;
            this.menuRegularFont.Click += new System.EventHandler(this.FontMenuItem_Click);
            this.menuBigFont.Click += new System.EventHandler(this.FontMenuItem_Click);
            this.menuShowHelp.Click += new System.EventHandler(this.menuShowHelp_Click);
            this.menuDebugConsole.CheckOnClick = true;
            this.menuDebugConsole.Click += new System.EventHandler(this.menuDebugConsole_Click);
            this.menuDebugLog.CheckOnClick = true;
            this.menuDebugLog.Click += new System.EventHandler(this.menuDebugLog_Click);
            // toolStrip1
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblDevice, this.cbDevice, this.lblPort, this.cbPort, this.cbMode, this.lblStation, this.cbStation, this.lblModel, this.cbModel, this.btnOnline });
            this.toolStrip1.Name = "toolStrip1";
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.SelectedIndexChanged += new System.EventHandler(this.cbDevice_SelectedIndexChanged);
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.SelectedIndexChanged += new System.EventHandler(this.cbModel_SelectedIndexChanged);
            this.btnOnline.CheckOnClick = false;
            this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
            // statusStrip1
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStatus });
            this.statusStrip1.Name = "statusStrip1";
            this.lblStatus.Name = "lblStatus";
            // treeFunction
            this.treeFunction.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeFunction.Name = "treeFunction";
            this.treeFunction.Width = 200;
            this.treeFunction.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                new System.Windows.Forms.TreeNode("參數") { Name = "nodeParameter" },
                new System.Windows.Forms.TreeNode("監控與診斷") { Name = "nodeMonitor" },
                new System.Windows.Forms.TreeNode("調機") { Name = "nodeTuning" },
                new System.Windows.Forms.TreeNode("精靈") { Name = "nodeWizard" } });
            this.treeFunction.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeFunction_NodeMouseDoubleClick);
            // timerAsync
            this.timerAsync.Enabled = true;
            this.timerAsync.Interval = 200;
            this.timerAsync.Tick += new System.EventHandler(this.timerAsync_Tick);
            // MainForm
            this.ClientSize = new System.Drawing.Size(1140, 700);
            this.Controls.Add(this.treeFunction);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "GalvoNor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.TreeView treeFunction;
        private System.Windows.Forms.Timer timerAsync;
        private System.Windows.Forms.ToolStripMenuItem menuLink;
        private System.Windows.Forms.ToolStripMenuItem menuFunction;
        private System.Windows.Forms.ToolStripMenuItem menuLanguage;
        private System.Windows.Forms.ToolStripMenuItem menuFont;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuOnline;
        private System.Windows.Forms.ToolStripMenuItem menuZhTW;
        private System.Windows.Forms.ToolStripMenuItem menuEnUS;
        private System.Windows.Forms.ToolStripMenuItem menuSmallFont;
        private System.Windows.Forms.ToolStripMenuItem menuRegularFont;
        private System.Windows.Forms.ToolStripMenuItem menuBigFont;
        private System.Windows.Forms.ToolStripMenuItem menuShowHelp;
        private System.Windows.Forms.ToolStripMenuItem menuDebugConsole;
        private System.Windows.Forms.ToolStripMenuItem menuDebugLog;
        private System.Windows.Forms.ToolStripLabel lblDevice;
        private System.Windows.Forms.ToolStripComboBox cbDevice;
        private System.Windows.Forms.ToolStripLabel lblPort;
        private System.Windows.Forms.ToolStripComboBox cbPort;
        private System.Windows.Forms.ToolStripComboBox cbMode;
        private System.Windows.Forms.ToolStripLabel lblStation;
        private System.Windows.Forms.ToolStripComboBox cbStation;
        private System.Windows.Forms.ToolStripLabel lblModel;
        private System.Windows.Forms.ToolStripComboBox cbModel;
        private System.Windows.Forms.ToolStripButton btnOnline;
    }
}
