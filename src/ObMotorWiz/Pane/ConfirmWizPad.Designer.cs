namespace ObMotorWiz.Pane
{
    partial class ConfirmWizPad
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
            // ConfirmWizPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ConfirmWizPad";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    partial class Confirm2WizPad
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
            // Confirm2WizPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Confirm2WizPad";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
