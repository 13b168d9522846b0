namespace UsbConnect_DD
{
    partial class LinearMotor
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.bt_FowardPage = new System.Windows.Forms.Button();
            this.bt_NextPage = new System.Windows.Forms.Button();
            this.linearMotor_PositionFb_21 = new UsbConnect_DD.LinearMotor_PositionFb_2();
            this.linearMotor_PositionFb_11 = new UsbConnect_DD.LinearMotor_PositionFb_1();
            this.linearMotor_Temp_21 = new UsbConnect_DD.LinearMotor_Temp_2();
            this.linearMotor_Temp_11 = new UsbConnect_DD.LinearMotor_Temp_1();
            this.linearMotor_InitPara1 = new UsbConnect_DD.LinearMotor_InitPara();
            this.linearMotor_PoleCheck1 = new UsbConnect_DD.LinearMotor_PoleCheck();
            this.linearMotor_ParaCheck1 = new UsbConnect_DD.LinearMotor_ParaCheck();
            this.linearMotor_TuneSelect1 = new UsbConnect_DD.LinearMotor_TuneSelect();
            this.linearMotor_ManualTune1 = new UsbConnect_DD.LinearMotor_ManualTune();
            this.linearMotor_AutoTune1 = new UsbConnect_DD.LinearMotor_AutoTune();
            this.linearMotor_JogTest1 = new UsbConnect_DD.LinearMotor_JogTest();
            this.linearMotor_End1 = new UsbConnect_DD.LinearMotor_End();
            this.SuspendLayout();
            // 
            // bt_FowardPage
            // 
            this.bt_FowardPage.AutoSize = true;
            this.bt_FowardPage.Font = new System.Drawing.Font("新細明體", 39.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bt_FowardPage.Location = new System.Drawing.Point(740, 506);
            this.bt_FowardPage.Name = "bt_FowardPage";
            this.bt_FowardPage.Size = new System.Drawing.Size(60, 63);
            this.bt_FowardPage.TabIndex = 99;
            this.bt_FowardPage.Text = "◀";
            this.bt_FowardPage.UseVisualStyleBackColor = true;
            this.bt_FowardPage.Click += new System.EventHandler(this.bt_FowardPage_Click);
            // 
            // bt_NextPage
            // 
            this.bt_NextPage.AutoSize = true;
            this.bt_NextPage.Font = new System.Drawing.Font("新細明體", 39.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bt_NextPage.Location = new System.Drawing.Point(823, 506);
            this.bt_NextPage.Name = "bt_NextPage";
            this.bt_NextPage.Size = new System.Drawing.Size(60, 63);
            this.bt_NextPage.TabIndex = 100;
            this.bt_NextPage.Tag = "";
            this.bt_NextPage.Text = "▶";
            this.bt_NextPage.UseVisualStyleBackColor = true;
            this.bt_NextPage.Click += new System.EventHandler(this.bt_NextPage_Click);
            // 
            // linearMotor_PositionFb_21
            // 
            this.linearMotor_PositionFb_21.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_PositionFb_21.Name = "linearMotor_PositionFb_21";
            this.linearMotor_PositionFb_21.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_PositionFb_21.TabIndex = 1;
            // 
            // linearMotor_PositionFb_11
            // 
            this.linearMotor_PositionFb_11.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_PositionFb_11.Name = "linearMotor_PositionFb_11";
            this.linearMotor_PositionFb_11.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_PositionFb_11.TabIndex = 30;
            // 
            // linearMotor_Temp_21
            // 
            this.linearMotor_Temp_21.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_Temp_21.Name = "linearMotor_Temp_21";
            this.linearMotor_Temp_21.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_Temp_21.TabIndex = 29;
            // 
            // linearMotor_Temp_11
            // 
            this.linearMotor_Temp_11.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_Temp_11.Name = "linearMotor_Temp_11";
            this.linearMotor_Temp_11.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_Temp_11.TabIndex = 28;
            // 
            // linearMotor_InitPara1
            // 
            this.linearMotor_InitPara1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_InitPara1.Margin = new System.Windows.Forms.Padding(0);
            this.linearMotor_InitPara1.Name = "linearMotor_InitPara1";
            this.linearMotor_InitPara1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_InitPara1.TabIndex = 27;
            // 
            // linearMotor_PoleCheck1
            // 
            this.linearMotor_PoleCheck1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_PoleCheck1.Name = "linearMotor_PoleCheck1";
            this.linearMotor_PoleCheck1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_PoleCheck1.TabIndex = 21;
            // 
            // linearMotor_ParaCheck1
            // 
            this.linearMotor_ParaCheck1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_ParaCheck1.Margin = new System.Windows.Forms.Padding(0);
            this.linearMotor_ParaCheck1.Name = "linearMotor_ParaCheck1";
            this.linearMotor_ParaCheck1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_ParaCheck1.TabIndex = 22;
            // 
            // linearMotor_TuneSelect1
            // 
            this.linearMotor_TuneSelect1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_TuneSelect1.Name = "linearMotor_TuneSelect1";
            this.linearMotor_TuneSelect1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_TuneSelect1.TabIndex = 23;
            // 
            // linearMotor_ManualTune1
            // 
            this.linearMotor_ManualTune1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_ManualTune1.Name = "linearMotor_ManualTune1";
            this.linearMotor_ManualTune1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_ManualTune1.TabIndex = 18;
            // 
            // linearMotor_AutoTune1
            // 
            this.linearMotor_AutoTune1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_AutoTune1.Margin = new System.Windows.Forms.Padding(0);
            this.linearMotor_AutoTune1.Name = "linearMotor_AutoTune1";
            this.linearMotor_AutoTune1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_AutoTune1.TabIndex = 24;
            // 
            // linearMotor_JogTest1
            // 
            this.linearMotor_JogTest1.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.linearMotor_JogTest1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_JogTest1.Margin = new System.Windows.Forms.Padding(0);
            this.linearMotor_JogTest1.Name = "linearMotor_JogTest1";
            this.linearMotor_JogTest1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_JogTest1.TabIndex = 25;
            // 
            // linearMotor_End1
            // 
            this.linearMotor_End1.Location = new System.Drawing.Point(0, 0);
            this.linearMotor_End1.Margin = new System.Windows.Forms.Padding(0);
            this.linearMotor_End1.Name = "linearMotor_End1";
            this.linearMotor_End1.Size = new System.Drawing.Size(905, 500);
            this.linearMotor_End1.TabIndex = 26;
            // 
            // LinearMotor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.linearMotor_PositionFb_21);
            this.Controls.Add(this.linearMotor_PositionFb_11);
            this.Controls.Add(this.linearMotor_Temp_21);
            this.Controls.Add(this.linearMotor_Temp_11);
            this.Controls.Add(this.linearMotor_InitPara1);
            this.Controls.Add(this.bt_NextPage);
            this.Controls.Add(this.bt_FowardPage);
            this.Controls.Add(this.linearMotor_PoleCheck1);
            this.Controls.Add(this.linearMotor_ParaCheck1);
            this.Controls.Add(this.linearMotor_TuneSelect1);
            this.Controls.Add(this.linearMotor_ManualTune1);
            this.Controls.Add(this.linearMotor_AutoTune1);
            this.Controls.Add(this.linearMotor_JogTest1);
            this.Controls.Add(this.linearMotor_End1);
            this.DoubleBuffered = true;
            this.Name = "LinearMotor";
            this.Size = new System.Drawing.Size(905, 578);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button bt_NextPage;
        public System.Windows.Forms.Button bt_FowardPage;
        private LinearMotor_ManualTune linearMotor_ManualTune1;
        private LinearMotor_PoleCheck linearMotor_PoleCheck1;
        private LinearMotorBase linearMotor_ParaCheck1;
        private LinearMotorBase linearMotor_TuneSelect1;
        private LinearMotor_AutoTune linearMotor_AutoTune1;
        private LinearMotor_JogTest linearMotor_JogTest1;
        private LinearMotor_End linearMotor_End1;
        private LinearMotorBase linearMotor_InitPara1;
        private LinearMotor_Temp_1 linearMotor_Temp_11;
        private LinearMotorBase linearMotor_Temp_21;
        private LinearMotor_PositionFb_1 linearMotor_PositionFb_11;
        private LinearMotor_PositionFb_2 linearMotor_PositionFb_21;
    }
}
