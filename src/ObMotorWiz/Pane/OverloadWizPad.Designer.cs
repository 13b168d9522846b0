namespace ObMotorWiz.Pane
{
    partial class OverloadWizPad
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
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // parEdt
            // 
            this.parEdt.Size = new System.Drawing.Size(1260, 36);
            // 
            // labHeader
            // 
            this.labHeader.Size = new System.Drawing.Size(1280, 31);
            // 
            // pnlBase
            // 
            this.pnlBase.Size = new System.Drawing.Size(1280, 525);
            // 
            // labFooter
            // 
            this.labFooter.Location = new System.Drawing.Point(0, 2);
            this.labFooter.Size = new System.Drawing.Size(1280, 24);
            // 
            // OverloadWizPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "OverloadWizPad";
            this.Size = new System.Drawing.Size(1290, 584);
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
