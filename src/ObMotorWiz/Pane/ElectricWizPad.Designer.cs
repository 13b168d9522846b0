namespace ObMotorWiz.Pane
{
    partial class ElectricWizPad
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
            // ElectricWizPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ElectricWizPad";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
