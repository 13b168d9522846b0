namespace ObMotorWiz.Pane
{
    partial class JogWizPad
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JogWizPad));
            this.pnlSet = new System.Windows.Forms.Panel();
            this.pnlAcc = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.numAcc = new System.Windows.Forms.NumericUpDown();
            this.labUnitAcc = new System.Windows.Forms.Label();
            this.labAcc = new System.Windows.Forms.Label();
            this.labNote = new System.Windows.Forms.Label();
            this.pnlSpd = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numSpd = new System.Windows.Forms.NumericUpDown();
            this.labUnitSpd = new System.Windows.Forms.Label();
            this.labSpd = new System.Windows.Forms.Label();
            this.btnJog = new System.Windows.Forms.Button();
            this.pnlCtrl = new System.Windows.Forms.Panel();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.btnReverse = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnForward = new System.Windows.Forms.Button();
            this.pnlChk = new System.Windows.Forms.Panel();
            this.chkInverse = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.ctrlEdt.ContentsPanel.SuspendLayout();
            this.ctrlEdt.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.pnlSet.SuspendLayout();
            this.pnlAcc.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAcc)).BeginInit();
            this.pnlSpd.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpd)).BeginInit();
            this.pnlCtrl.SuspendLayout();
            this.pnlBtns.SuspendLayout();
            this.pnlChk.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlEdt
            // 
            this.ctrlEdt.Caption = "Jog 運轉";
            // 
            // ctrlEdt.ContentsPanel
            // 
            this.ctrlEdt.ContentsPanel.Controls.Add(this.pnlCtrl);
            this.ctrlEdt.ContentsPanel.Controls.Add(this.pnlSet);
            this.ctrlEdt.ContentsPanel.Size = new System.Drawing.Size(1258, 145);
            this.ctrlEdt.Size = new System.Drawing.Size(1260, 179);
            // 
            // labHeader
            // 
            this.labHeader.Size = new System.Drawing.Size(1280, 31);
            // 
            // pnlBase
            // 
            this.pnlBase.Size = new System.Drawing.Size(1280, 465);
            // 
            // labFooter
            // 
            this.labFooter.Location = new System.Drawing.Point(0, 2);
            this.labFooter.Size = new System.Drawing.Size(1280, 24);
            // 
            // labTab
            // 
            this.labTab.Location = new System.Drawing.Point(32767, 8);
            // 
            // pnlSet
            // 
            this.pnlSet.Controls.Add(this.pnlAcc);
            this.pnlSet.Controls.Add(this.pnlSpd);
            this.pnlSet.Controls.Add(this.btnJog);
            this.pnlSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSet.Location = new System.Drawing.Point(10, 5);
            this.pnlSet.Name = "pnlSet";
            this.pnlSet.Size = new System.Drawing.Size(1243, 74);
            this.pnlSet.TabIndex = 0;
            // 
            // pnlAcc
            // 
            this.pnlAcc.Controls.Add(this.panel3);
            this.pnlAcc.Controls.Add(this.labUnitAcc);
            this.pnlAcc.Controls.Add(this.labAcc);
            this.pnlAcc.Controls.Add(this.labNote);
            this.pnlAcc.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAcc.Location = new System.Drawing.Point(0, 36);
            this.pnlAcc.Name = "pnlAcc";
            this.pnlAcc.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pnlAcc.Size = new System.Drawing.Size(1169, 36);
            this.pnlAcc.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.numAcc);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(80, 4);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel3.Size = new System.Drawing.Size(1009, 32);
            this.panel3.TabIndex = 2;
            // 
            // numAcc
            // 
            this.numAcc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numAcc.Location = new System.Drawing.Point(6, 0);
            this.numAcc.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numAcc.Name = "numAcc";
            this.numAcc.Size = new System.Drawing.Size(1003, 27);
            this.numAcc.TabIndex = 3;
            this.numAcc.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // labUnitAcc
            // 
            this.labUnitAcc.Dock = System.Windows.Forms.DockStyle.Right;
            this.labUnitAcc.Location = new System.Drawing.Point(1089, 4);
            this.labUnitAcc.Name = "labUnitAcc";
            this.labUnitAcc.Size = new System.Drawing.Size(40, 32);
            this.labUnitAcc.TabIndex = 1;
            this.labUnitAcc.Text = "(ms)";
            this.labUnitAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAcc
            // 
            this.labAcc.Dock = System.Windows.Forms.DockStyle.Left;
            this.labAcc.Location = new System.Drawing.Point(0, 4);
            this.labAcc.Name = "labAcc";
            this.labAcc.Size = new System.Drawing.Size(80, 32);
            this.labAcc.TabIndex = 0;
            this.labAcc.Text = "加/減速";
            this.labAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labNote
            // 
            this.labNote.Dock = System.Windows.Forms.DockStyle.Right;
            this.labNote.ForeColor = System.Drawing.Color.Crimson;
            this.labNote.Location = new System.Drawing.Point(1129, 4);
            this.labNote.Name = "labNote";
            this.labNote.Size = new System.Drawing.Size(40, 32);
            this.labNote.TabIndex = 3;
            this.labNote.Text = "*註1";
            this.labNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSpd
            // 
            this.pnlSpd.Controls.Add(this.panel2);
            this.pnlSpd.Controls.Add(this.labUnitSpd);
            this.pnlSpd.Controls.Add(this.labSpd);
            this.pnlSpd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpd.Location = new System.Drawing.Point(0, 0);
            this.pnlSpd.Name = "pnlSpd";
            this.pnlSpd.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pnlSpd.Size = new System.Drawing.Size(1169, 36);
            this.pnlSpd.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.numSpd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(80, 4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(1009, 32);
            this.panel2.TabIndex = 2;
            // 
            // numSpd
            // 
            this.numSpd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numSpd.Location = new System.Drawing.Point(6, 0);
            this.numSpd.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numSpd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSpd.Name = "numSpd";
            this.numSpd.Size = new System.Drawing.Size(1003, 27);
            this.numSpd.TabIndex = 3;
            this.numSpd.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // labUnitSpd
            // 
            this.labUnitSpd.Dock = System.Windows.Forms.DockStyle.Right;
            this.labUnitSpd.Location = new System.Drawing.Point(1089, 4);
            this.labUnitSpd.Name = "labUnitSpd";
            this.labUnitSpd.Size = new System.Drawing.Size(80, 32);
            this.labUnitSpd.TabIndex = 1;
            this.labUnitSpd.Text = "(rpm)";
            this.labUnitSpd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSpd
            // 
            this.labSpd.Dock = System.Windows.Forms.DockStyle.Left;
            this.labSpd.Location = new System.Drawing.Point(0, 4);
            this.labSpd.Name = "labSpd";
            this.labSpd.Size = new System.Drawing.Size(80, 32);
            this.labSpd.TabIndex = 0;
            this.labSpd.Text = "速度";
            this.labSpd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnJog
            // 
            this.btnJog.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnJog.Font = new System.Drawing.Font("Yu Gothic UI", 19.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJog.ForeColor = System.Drawing.Color.SeaGreen;
            this.btnJog.Location = new System.Drawing.Point(1169, 0);
            this.btnJog.Name = "btnJog";
            this.btnJog.Size = new System.Drawing.Size(74, 74);
            this.btnJog.TabIndex = 0;
            this.btnJog.Text = "▶";
            this.btnJog.UseVisualStyleBackColor = true;
            this.btnJog.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // pnlCtrl
            // 
            this.pnlCtrl.Controls.Add(this.pnlBtns);
            this.pnlCtrl.Controls.Add(this.pnlChk);
            this.pnlCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCtrl.Location = new System.Drawing.Point(10, 79);
            this.pnlCtrl.Name = "pnlCtrl";
            this.pnlCtrl.Size = new System.Drawing.Size(1243, 60);
            this.pnlCtrl.TabIndex = 1;
            // 
            // pnlBtns
            // 
            this.pnlBtns.Controls.Add(this.btnReverse);
            this.pnlBtns.Controls.Add(this.btnForward);
            this.pnlBtns.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBtns.Enabled = false;
            this.pnlBtns.Location = new System.Drawing.Point(1093, 0);
            this.pnlBtns.Name = "pnlBtns";
            this.pnlBtns.Size = new System.Drawing.Size(150, 60);
            this.pnlBtns.TabIndex = 4;
            // 
            // btnReverse
            // 
            this.btnReverse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReverse.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReverse.Font = new System.Drawing.Font("Segoe UI Emoji", 28.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReverse.ForeColor = System.Drawing.Color.Tomato;
            this.btnReverse.ImageKey = "ReverseOff";
            this.btnReverse.ImageList = this.imageList;
            this.btnReverse.Location = new System.Drawing.Point(2, 0);
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.Size = new System.Drawing.Size(74, 60);
            this.btnReverse.TabIndex = 1;
            this.btnReverse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReverse.UseVisualStyleBackColor = true;
            this.btnReverse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnReverse_MouseDown);
            this.btnReverse.MouseLeave += new System.EventHandler(this.btnReverse_MouseLeave);
            this.btnReverse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnReverse_MouseUp);
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(32, 32), new System.Drawing.Bitmap(32, 32), new System.Drawing.Bitmap(32, 32), new System.Drawing.Bitmap(32, 32) });
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ForwardOff");
            this.imageList.Images.SetKeyName(1, "ReverseOff");
            this.imageList.Images.SetKeyName(2, "ForwardOn");
            this.imageList.Images.SetKeyName(3, "ReverseOn");
            // 
            // btnForward
            // 
            this.btnForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnForward.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnForward.Font = new System.Drawing.Font("Segoe UI Emoji", 28.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnForward.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnForward.ImageKey = "ForwardOff";
            this.btnForward.ImageList = this.imageList;
            this.btnForward.Location = new System.Drawing.Point(76, 0);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(74, 60);
            this.btnForward.TabIndex = 2;
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnForward_MouseDown);
            this.btnForward.MouseLeave += new System.EventHandler(this.btnForward_MouseLeave);
            this.btnForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnForward_MouseUp);
            // 
            // pnlChk
            // 
            this.pnlChk.Controls.Add(this.chkInverse);
            this.pnlChk.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlChk.Location = new System.Drawing.Point(0, 0);
            this.pnlChk.Name = "pnlChk";
            this.pnlChk.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pnlChk.Size = new System.Drawing.Size(99, 60);
            this.pnlChk.TabIndex = 3;
            // 
            // chkInverse
            // 
            this.chkInverse.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.chkInverse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkInverse.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInverse.ImageKey = "Uncheck";
            this.chkInverse.Location = new System.Drawing.Point(0, 10);
            this.chkInverse.Name = "chkInverse";
            this.chkInverse.Size = new System.Drawing.Size(99, 50);
            this.chkInverse.TabIndex = 4;
            this.chkInverse.Text = "反轉方向";
            this.chkInverse.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.chkInverse.UseVisualStyleBackColor = true;
            this.chkInverse.CheckedChanged += new System.EventHandler(this.chkInverse_CheckedChanged);
            // 
            // timer
            // 
            this.timer.Interval = 1;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // JogWizPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "JogWizPad";
            this.Size = new System.Drawing.Size(1290, 524);
            this.ctrlEdt.ContentsPanel.ResumeLayout(false);
            this.ctrlEdt.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.pnlSet.ResumeLayout(false);
            this.pnlAcc.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAcc)).EndInit();
            this.pnlSpd.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSpd)).EndInit();
            this.pnlCtrl.ResumeLayout(false);
            this.pnlBtns.ResumeLayout(false);
            this.pnlChk.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlSet;
        private System.Windows.Forms.Panel pnlSpd;
        private System.Windows.Forms.Button btnJog;
        private System.Windows.Forms.Label labUnitSpd;
        private System.Windows.Forms.Label labSpd;
        private System.Windows.Forms.Panel pnlAcc;
        private System.Windows.Forms.Label labUnitAcc;
        private System.Windows.Forms.Label labAcc;
        private System.Windows.Forms.Panel pnlCtrl;
        private System.Windows.Forms.Button btnForward;
        private System.Windows.Forms.Button btnReverse;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.NumericUpDown numAcc;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown numSpd;
        private System.Windows.Forms.Panel pnlChk;
        private System.Windows.Forms.CheckBox chkInverse;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel pnlBtns;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label labNote;
    }
}
