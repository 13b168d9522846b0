/*
 * Lays out the position-mode parameter boxes and the file toolbar, then resumes layout across the
 * form's containers.
 */
namespace GalvoNor.FunctionDlg
{
    partial class Para_init
    {
        /// <summary>
        /// Each parameter text box here shares the same TextChanged, KeyPress and Validating
        /// handlers, and carries a distinct numeric Tag.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.pan6_5.Controls.Add(this.lab6_7);
            this.pan6_5.Controls.Add(this.tB6_2);
            this.pan6_5.Controls.Add(this.lab6_5);
            this.pan6_5.Controls.Add(this.lab6_4);
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::GalvoNor.FunctionDlg.Para_init));
            this.pan6_5.Location = new System.Drawing.Point(12, 85);
            this.pan6_5.Name = "pan6_5";
            this.pan6_5.Size = new System.Drawing.Size(272, 63);
            this.pan6_5.TabIndex = 1;
            // 
            // lab6_15
            // 
            this.lab6_15.AutoSize = true;
            this.lab6_15.Location = new System.Drawing.Point(172, 28);
            this.lab6_15.Name = "lab6_15";
            this.lab6_15.Size = new System.Drawing.Size(14, 15);
            this.lab6_15.TabIndex = 12;
            this.lab6_15.Text = "1";
            // 
            // lab6_6
            // 
            this.lab6_6.AutoSize = true;
            this.lab6_6.Location = new System.Drawing.Point(149, 28);
            this.lab6_6.Name = "lab6_6";
            this.lab6_6.Size = new System.Drawing.Size(14, 15);
            this.lab6_6.TabIndex = 11;
            this.lab6_6.Text = "=";
            // 
            // lab6_7
            // 
            this.lab6_7.Location = new System.Drawing.Point(55, 42);
            this.lab6_7.Name = "lab6_7";
            this.lab6_7.Size = new System.Drawing.Size(80, 15);
            this.lab6_7.TabIndex = 10;
            this.lab6_7.Text = "1";
            this.lab6_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab6_7.TextChanged += new System.EventHandler(this.lab6_7_TextChanged);
            // 
            // tB6_2
            // 
            this.tB6_2.Location = new System.Drawing.Point(53, 11);
            this.tB6_2.Name = "tB6_2";
            this.tB6_2.Size = new System.Drawing.Size(84, 21);
            this.tB6_2.TabIndex = 9;
            this.tB6_2.Tag = "30";
            this.tB6_2.Text = "1";
            this.tB6_2.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB6_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB6_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab6_5
            // 
            this.lab6_5.AutoSize = true;
            this.lab6_5.Location = new System.Drawing.Point(49, 28);
            this.lab6_5.Name = "lab6_5";
            this.lab6_5.Size = new System.Drawing.Size(95, 15);
            this.lab6_5.TabIndex = 2;
            this.lab6_5.Text = "----------------------";
            // 
            // lab6_4
            // 
            this.lab6_4.AutoSize = true;
            this.lab6_4.Location = new System.Drawing.Point(4, 28);
            this.lab6_4.Name = "lab6_4";
            this.lab6_4.Size = new System.Drawing.Size(43, 15);
            this.lab6_4.TabIndex = 1;
            this.lab6_4.Text = "第二組";
            // 
            // pan6_4
            // 
            this.pan6_4.Controls.Add(this.lab6_14);
            this.pan6_4.Controls.Add(this.lab6_3);
            this.pan6_4.Controls.Add(this.tB6_1);
            this.pan6_4.Controls.Add(this.tB6_0);
            this.pan6_4.Controls.Add(this.lab6_2);
            this.pan6_4.Controls.Add(this.lab6_1);
            this.pan6_4.Location = new System.Drawing.Point(12, 7);
            this.pan6_4.Name = "pan6_4";
            this.pan6_4.Size = new System.Drawing.Size(272, 63);
            this.pan6_4.TabIndex = 0;
            // 
            // lab6_14
            // 
            this.lab6_14.AutoSize = true;
            this.lab6_14.Location = new System.Drawing.Point(172, 24);
            this.lab6_14.Name = "lab6_14";
            this.lab6_14.Size = new System.Drawing.Size(14, 15);
            this.lab6_14.TabIndex = 11;
            this.lab6_14.Text = "1";
            // 
            // lab6_3
            // 
            this.lab6_3.AutoSize = true;
            this.lab6_3.Location = new System.Drawing.Point(149, 23);
            this.lab6_3.Name = "lab6_3";
            this.lab6_3.Size = new System.Drawing.Size(14, 15);
            this.lab6_3.TabIndex = 10;
            this.lab6_3.Text = "=";
            // 
            // tB6_1
            // 
            this.tB6_1.Location = new System.Drawing.Point(53, 35);
            this.tB6_1.Name = "tB6_1";
            this.tB6_1.Size = new System.Drawing.Size(84, 21);
            this.tB6_1.TabIndex = 9;
            this.tB6_1.Tag = "29";
            this.tB6_1.Text = "1";
            this.tB6_1.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB6_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB6_1.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // tB6_0
            // 
            this.tB6_0.Location = new System.Drawing.Point(53, 7);
            this.tB6_0.Name = "tB6_0";
            this.tB6_0.Size = new System.Drawing.Size(84, 21);
            this.tB6_0.TabIndex = 8;
            this.tB6_0.Tag = "28";
            this.tB6_0.Text = "1";
            this.tB6_0.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB6_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB6_0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab6_2
            //             
            this.lab6_2.AutoSize = true;
            this.lab6_2.Location = new System.Drawing.Point(49, 23);
            this.lab6_2.Name = "lab6_2";
            this.lab6_2.Size = new System.Drawing.Size(95, 15);
            this.lab6_2.TabIndex = 1;
            this.lab6_2.Text = "----------------------";
            // 
            // lab6_1
            // 
            this.lab6_1.AutoSize = true;
            this.lab6_1.Location = new System.Drawing.Point(4, 23);
            this.lab6_1.Name = "lab6_1";
            this.lab6_1.Size = new System.Drawing.Size(43, 15);
            this.lab6_1.TabIndex = 0;
            this.lab6_1.Text = "第一組";
            // 
            // gB6_3
            // 
            this.gB6_3.Controls.Add(this.pan6_7);
            this.gB6_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_3.Location = new System.Drawing.Point(362, 113);
            this.gB6_3.Name = "gB6_3";
            this.gB6_3.Size = new System.Drawing.Size(330, 65);
            this.gB6_3.TabIndex = 102;
            this.gB6_3.TabStop = false;
            this.gB6_3.Text = "位置誤差過大輸出準位(PA19)";
            this.gB6_3.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan6_7
            // 
            this.pan6_7.Controls.Add(this.lab6_9);
            this.pan6_7.Controls.Add(this.tB6_4);
            this.pan6_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_7.Location = new System.Drawing.Point(3, 17);
            this.pan6_7.Name = "pan6_7";
            this.pan6_7.Size = new System.Drawing.Size(324, 45);
            this.pan6_7.TabIndex = 0;
            // 
            // lab6_9
            // 
            this.lab6_9.AutoSize = true;
            this.lab6_9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab6_9.Location = new System.Drawing.Point(118, 13);
            this.lab6_9.Name = "lab6_9";
            this.lab6_9.Size = new System.Drawing.Size(133, 15);
            this.lab6_9.TabIndex = 8;
            this.lab6_9.Text = "pulse (1~2147483647)";
            // 
            // tB6_4
            // 
            this.tB6_4.Location = new System.Drawing.Point(12, 13);
            this.tB6_4.Name = "tB6_4";
            this.tB6_4.Size = new System.Drawing.Size(100, 21);
            this.tB6_4.TabIndex = 7;
            this.tB6_4.Tag = "32";
            this.tB6_4.Text = "12582912";
            this.tB6_4.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB6_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB6_4.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // gB6_4
            // 
            this.gB6_4.Controls.Add(this.pan6_8);
            this.gB6_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_4.Location = new System.Drawing.Point(362, 188);
            this.gB6_4.Name = "gB6_4";
            this.gB6_4.Size = new System.Drawing.Size(330, 115);
            this.gB6_4.TabIndex = 101;
            this.gB6_4.TabStop = false;
            this.gB6_4.Text = "位置命令濾波時間常數(PB04)";
            this.gB6_4.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan6_8
            // 
            this.pan6_8.Controls.Add(this.lab6_11);
            this.pan6_8.Controls.Add(this.lab6_10);
            this.pan6_8.Controls.Add(this.tB6_5);
            this.pan6_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_8.Location = new System.Drawing.Point(3, 17);
            this.pan6_8.Name = "pan6_8";
            this.pan6_8.Size = new System.Drawing.Size(324, 95);
            this.pan6_8.TabIndex = 0;
            // 
            // lab6_11
            // 
            this.lab6_11.Image = new System.Drawing.Bitmap(98, 79);
            this.lab6_11.Location = new System.Drawing.Point(214, 10);
            this.lab6_11.Name = "lab6_11";
            this.lab6_11.Size = new System.Drawing.Size(98, 79);
            this.lab6_11.TabIndex = 7;
            // 
            // lab6_10
            // 
            this.lab6_10.AutoSize = true;
            this.lab6_10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab6_10.Location = new System.Drawing.Point(118, 55);
            this.lab6_10.Name = "lab6_10";
            this.lab6_10.Size = new System.Drawing.Size(85, 15);
            this.lab6_10.TabIndex = 6;
            this.lab6_10.Text = "ms (0~20000)";
            // 
            // tB6_5
            // 
            this.tB6_5.Location = new System.Drawing.Point(12, 55);
            this.tB6_5.Name = "tB6_5";
            this.tB6_5.Size = new System.Drawing.Size(100, 21);
            this.tB6_5.TabIndex = 1;
            this.tB6_5.Tag = "33";
            this.tB6_5.Text = "3";
            this.tB6_5.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB6_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB6_5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // gB6_2
            // 
            this.gB6_2.Controls.Add(this.pan6_6);
            this.gB6_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_2.Location = new System.Drawing.Point(362, 37);
            this.gB6_2.Name = "gB6_2";
            this.gB6_2.Size = new System.Drawing.Size(330, 65);
            this.gB6_2.TabIndex = 100;
            this.gB6_2.TabStop = false;
            this.gB6_2.Text = "位置到達確認範圍(PA12)";
            this.gB6_2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan6_6
            // 
            this.pan6_6.Controls.Add(this.lab6_8);
            this.pan6_6.Controls.Add(this.tB6_3);
            this.pan6_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_6.Location = new System.Drawing.Point(3, 17);
            this.pan6_6.Name = "pan6_6";
            this.pan6_6.Size = new System.Drawing.Size(324, 45);
            this.pan6_6.TabIndex = 0;
            // 
            // lab6_8
            // 
            this.lab6_8.AutoSize = true;
            this.lab6_8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab6_8.Location = new System.Drawing.Point(118, 13);
            this.lab6_8.Name = "lab6_8";
            this.lab6_8.Size = new System.Drawing.Size(112, 15);
            this.lab6_8.TabIndex = 8;
            this.lab6_8.Text = "pulse (0~4194304)";
            // 
            // tB6_3
            // 
            this.tB6_3.Location = new System.Drawing.Point(12, 13);
            this.tB6_3.Name = "tB6_3";
            this.tB6_3.Size = new System.Drawing.Size(100, 21);
            this.tB6_3.TabIndex = 7;
            this.tB6_3.Tag = "31";
            this.tB6_3.Text = "41943";
            this.tB6_3.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB6_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB6_3.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // btn6_0
            // 
            this.btn6_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btn6_0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn6_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6_0.Location = new System.Drawing.Point(-1, -1);
            this.btn6_0.Name = "btn6_0";
            this.btn6_0.Size = new System.Drawing.Size(696, 23);
            this.btn6_0.TabIndex = 99;
            this.btn6_0.Text = "位置模式參數設定";
            this.btn6_0.UseVisualStyleBackColor = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbNewParameterFile,
            this.tbOpenParameterFile,
            this.tbSaveParameterFile,
            this.tbReadAllParameter,
            this.tbWriteParameters});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(875, 25);
            this.toolStrip1.TabIndex = 130;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbNewParameterFile
            // 
            this.tbNewParameterFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbNewParameterFile.Image = new System.Drawing.Bitmap(16, 16);
            this.tbNewParameterFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNewParameterFile.Name = "tbNewParameterFile";
            this.tbNewParameterFile.Size = new System.Drawing.Size(23, 22);
            this.tbNewParameterFile.ToolTipText = "建立新的參數檔";
            this.tbNewParameterFile.Click += new System.EventHandler(this.tbNewParameterFile_Click);
            // 
            // tbOpenParameterFile
            // 
            this.tbOpenParameterFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbOpenParameterFile.Image = new System.Drawing.Bitmap(16, 16);
            this.tbOpenParameterFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbOpenParameterFile.Name = "tbOpenParameterFile";
            this.tbOpenParameterFile.Size = new System.Drawing.Size(23, 22);
            this.tbOpenParameterFile.ToolTipText = "開啟參數檔";
            this.tbOpenParameterFile.Click += new System.EventHandler(this.tbOpenParameterFile_Click);
            // 
            // tbSaveParameterFile
            // 
            this.tbSaveParameterFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSaveParameterFile.Image = new System.Drawing.Bitmap(16, 16);
            this.tbSaveParameterFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSaveParameterFile.Name = "tbSaveParameterFile";
            this.tbSaveParameterFile.Size = new System.Drawing.Size(23, 22);
            this.tbSaveParameterFile.ToolTipText = "儲存參數檔";
            this.tbSaveParameterFile.Click += new System.EventHandler(this.tbSaveParameterFile_Click);
            //             
            // tbReadAllParameter
            // 
            this.tbReadAllParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbReadAllParameter.Image = new System.Drawing.Bitmap(16, 16);
            this.tbReadAllParameter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbReadAllParameter.Name = "tbReadAllParameter";
            this.tbReadAllParameter.Size = new System.Drawing.Size(23, 22);
            this.tbReadAllParameter.ToolTipText = "讀取所有參數";
            this.tbReadAllParameter.Click += new System.EventHandler(this.tbReadAllParameter_Click);
            // 
            // tbWriteParameters
            // 
            this.tbWriteParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbWriteParameters.Image = new System.Drawing.Bitmap(16, 16);
            this.tbWriteParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbWriteParameters.Name = "tbWriteParameters";
            this.tbWriteParameters.Size = new System.Drawing.Size(23, 22);
            this.tbWriteParameters.ToolTipText = "寫入所有初始化精靈參數";
            this.tbWriteParameters.Click += new System.EventHandler(this.tbWriteParameters_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timer_CursorWait
            // 
            this.timer_CursorWait.Interval = 50;
            this.timer_CursorWait.Tick += new System.EventHandler(this.timer_CursorWait_Tick);
            // 
            // Tip_CursorWait
            // 
            this.Tip_CursorWait.AutomaticDelay = 0;
            this.Tip_CursorWait.AutoPopDelay = 5000;
            this.Tip_CursorWait.InitialDelay = 0;
            this.Tip_CursorWait.ReshowDelay = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // Para_init
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 655);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "Para_init";
            this.Text = "參數初始化精靈";

            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.pbHelp, 0);            

            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel0.ResumeLayout(false);
            this.panel0.PerformLayout();
            this.pan0_20.ResumeLayout(false);
            this.pan0_20.PerformLayout();
            this.pan0_17.ResumeLayout(false);
            this.pan0_17.PerformLayout();
            this.pan0_16.ResumeLayout(false);
            this.pan0_16.PerformLayout();
            this.pan0_6.ResumeLayout(false);
            this.pan0_6.PerformLayout();
            this.pan0_5.ResumeLayout(false);
            this.pan0_5.PerformLayout();
            this.pan0_4.ResumeLayout(false);
            this.pan0_4.PerformLayout();
            this.pan0_3.ResumeLayout(false);
            this.pan0_3.PerformLayout();
            this.pan0_2.ResumeLayout(false);
            this.pan0_2.PerformLayout();
            this.pan0_1.ResumeLayout(false);
            this.pan0_1.PerformLayout();
            this.pan0_0.ResumeLayout(false);
            this.pan0_0.PerformLayout();
            this.pan0_19.ResumeLayout(false);
            this.pan0_19.PerformLayout();
            this.pan0_15.ResumeLayout(false);
            this.pan0_15.PerformLayout();
            this.pan0_14.ResumeLayout(false);
            this.pan0_14.PerformLayout();
            this.pan0_13.ResumeLayout(false);
            this.pan0_13.PerformLayout();
            this.pan0_12.ResumeLayout(false);
            this.pan0_12.PerformLayout();
            this.pan0_18.ResumeLayout(false);
            this.pan0_18.PerformLayout();
            this.pan0_11.ResumeLayout(false);
            this.pan0_11.PerformLayout();
            this.pan0_10.ResumeLayout(false);
            this.pan0_10.PerformLayout();
            this.pan0_9.ResumeLayout(false);
            this.pan0_9.PerformLayout();
            this.pan0_8.ResumeLayout(false);
            this.pan0_8.PerformLayout();
            this.pan0_7.ResumeLayout(false);
            this.pan0_7.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gB1_2.ResumeLayout(false);
            this.gB1_2.PerformLayout();
            this.gB1_1.ResumeLayout(false);
            this.pan1_1.ResumeLayout(false);
            this.pan1_1.PerformLayout();
            this.gB1_3.ResumeLayout(false);
            this.gB1_3.PerformLayout();
            this.gB1_5.ResumeLayout(false);
            this.gB1_5.PerformLayout();
            this.gB1_6.ResumeLayout(false);
            this.pan1_4.ResumeLayout(false);
            this.pan1_4.PerformLayout();
            this.pan1_5.ResumeLayout(false);
            this.pan1_5.PerformLayout();
            this.pan1_3.ResumeLayout(false);
            this.pan1_3.PerformLayout();
            this.pan1_2.ResumeLayout(false);
            this.pan1_2.PerformLayout();
            this.gB1_4.ResumeLayout(false);
            this.gB1_4.PerformLayout();
            this.pan1_6.ResumeLayout(false);
            this.pan1_6.PerformLayout();
            this.gB1_0.ResumeLayout(false);
            this.pan1_0.ResumeLayout(false);
            this.pan1_0.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gB2_2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.gB2_1.ResumeLayout(false);
            this.pan2_12.ResumeLayout(false);
            this.pan2_12.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pan2_10.ResumeLayout(false);
            this.pan2_10.PerformLayout();
            this.pan2_9.ResumeLayout(false);
            this.pan2_9.PerformLayout();
            this.pan2_8.ResumeLayout(false);
            this.pan2_8.PerformLayout();
            this.pan2_13.ResumeLayout(false);
            this.gB2_0.ResumeLayout(false);
            this.pan2_11.ResumeLayout(false);
            this.pan2_11.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pan2_7.ResumeLayout(false);
            this.pan2_7.PerformLayout();
            this.pan2_6.ResumeLayout(false);
            this.pan2_6.PerformLayout();
            this.pan2_5.ResumeLayout(false);
            this.pan2_5.PerformLayout();
            this.pan2_4.ResumeLayout(false);
            this.pan2_4.PerformLayout();
            this.pan2_3.ResumeLayout(false);
            this.pan2_3.PerformLayout();
            this.pan2_2.ResumeLayout(false);
            this.pan2_2.PerformLayout();
            this.pan2_1.ResumeLayout(false);
            this.pan2_1.PerformLayout();
            this.pan2_0.ResumeLayout(false);
            this.pan2_0.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.gB4_1.ResumeLayout(false);
            this.pan4_1.ResumeLayout(false);
            this.pan4_1.PerformLayout();
            this.gB4_3.ResumeLayout(false);
            this.pan4_3.ResumeLayout(false);
            this.gB4_4.ResumeLayout(false);
            this.pan4_4.ResumeLayout(false);
            this.pan4_4.PerformLayout();
            this.gB4_2.ResumeLayout(false);
            this.pan4_2.ResumeLayout(false);
            this.pan4_2.PerformLayout();
            this.gB4_0.ResumeLayout(false);
            this.pan4_0.ResumeLayout(false);
            this.pan4_0.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.gB5_2.ResumeLayout(false);
            this.pan5_2.ResumeLayout(false);
            this.pan5_2.PerformLayout();
            this.gB5_1.ResumeLayout(false);
            this.pan5_1.ResumeLayout(false);
            this.pan5_1.PerformLayout();
            this.gB5_0.ResumeLayout(false);
            this.pan5_0.ResumeLayout(false);
            this.pan5_0.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.gB6_0.ResumeLayout(false);
            this.gB6_8.ResumeLayout(false);
            this.pan6_2.ResumeLayout(false);
            this.pan6_2.PerformLayout();
            this.gB6_7.ResumeLayout(false);
            this.pan6_1.ResumeLayout(false);
            this.pan6_1.PerformLayout();
            this.gB6_6.ResumeLayout(false);
            this.pan6_0.ResumeLayout(false);
            this.pan6_0.PerformLayout();
            this.gB6_5.ResumeLayout(false);
            this.gB6_5.PerformLayout();
            this.pan6_10.ResumeLayout(false);
            this.pan6_10.PerformLayout();
            this.gB6_9.ResumeLayout(false);
            this.pan6_9.ResumeLayout(false);
            this.pan6_9.PerformLayout();
            this.gB6_1.ResumeLayout(false);
            this.pan6_3.ResumeLayout(false);
            this.pan6_5.ResumeLayout(false);
            this.pan6_5.PerformLayout();
            this.pan6_4.ResumeLayout(false);
            this.pan6_4.PerformLayout();
            this.gB6_3.ResumeLayout(false);
            this.pan6_7.ResumeLayout(false);
            this.pan6_7.PerformLayout();
            this.gB6_4.ResumeLayout(false);
            this.pan6_8.ResumeLayout(false);
            this.pan6_8.PerformLayout();
            this.gB6_2.ResumeLayout(false);
            this.pan6_6.ResumeLayout(false);
            this.pan6_6.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
