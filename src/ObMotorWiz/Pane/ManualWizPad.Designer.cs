namespace ObMotorWiz.Pane
{
    partial class ManualWizPad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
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
            // labFooter
            // 
            this.labFooter.Location = new System.Drawing.Point(0, 2);
            this.labFooter.Size = new System.Drawing.Size(1280, 24);
            // 
            // ManualWizPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ManualWizPad";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
