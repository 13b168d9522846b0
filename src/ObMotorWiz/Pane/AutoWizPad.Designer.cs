namespace ObMotorWiz.Pane
{
    partial class AutoWizPad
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
            // pnlBase
            // 
            this.pnlBase.Size = new System.Drawing.Size(1280, 535);
            // 
            // AutoWizPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AutoWizPad";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
