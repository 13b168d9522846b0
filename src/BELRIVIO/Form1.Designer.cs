namespace BELRIVIO
{
    partial class Form1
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.menuConnect = new System.Windows.Forms.ToolStripButton();
            this.menuCCA = new System.Windows.Forms.ToolStripButton();
            this.menuECam = new System.Windows.Forms.ToolStripButton();
            this.menuLanguage = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuEnUS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZhCN = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZhTW = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConnect,
            this.menuCCA,
            this.menuECam,
            this.menuLanguage});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // menuConnect
            // 
            this.menuConnect.Name = "menuConnect";
            this.menuConnect.Text = "Connect (USB)";
            this.menuConnect.Click += new System.EventHandler(this.menuConnect_Click);
            // 
            // menuCCA
            // 
            this.menuCCA.Name = "menuCCA";
            this.menuCCA.Text = "Capture / Compare / Array";
            this.menuCCA.Click += new System.EventHandler(this.menuCCA_Click);
            // 
            // menuECam
            // 
            this.menuECam.Name = "menuECam";
            this.menuECam.Text = "E-CAM";
            this.menuECam.Click += new System.EventHandler(this.menuECam_Click);
            // 
            // menuLanguage
            // 
            this.menuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEnUS,
            this.menuZhCN,
            this.menuZhTW});
            this.menuLanguage.Name = "menuLanguage";
            this.menuLanguage.Text = "Language";
            // 
            // menuEnUS
            // 
            this.menuEnUS.Checked = true;
            this.menuEnUS.Name = "menuEnUS";
            this.menuEnUS.Text = "English";
            this.menuEnUS.Click += new System.EventHandler(this.menuLanguageItem_Click);
            // 
            // menuZhCN
            // 
            this.menuZhCN.Name = "menuZhCN";
            this.menuZhCN.Text = "简体中文";
            this.menuZhCN.Click += new System.EventHandler(this.menuLanguageItem_Click);
            // 
            // menuZhTW
            // 
            this.menuZhTW.Name = "menuZhTW";
            this.menuZhTW.Text = "繁體中文";
            this.menuZhTW.Click += new System.EventHandler(this.menuLanguageItem_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(560, 60);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form1";
            this.Text = "E-CAM";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton menuConnect;
        private System.Windows.Forms.ToolStripButton menuCCA;
        private System.Windows.Forms.ToolStripButton menuECam;
        private System.Windows.Forms.ToolStripDropDownButton menuLanguage;
        private System.Windows.Forms.ToolStripMenuItem menuEnUS;
        private System.Windows.Forms.ToolStripMenuItem menuZhCN;
        private System.Windows.Forms.ToolStripMenuItem menuZhTW;
    }
}
