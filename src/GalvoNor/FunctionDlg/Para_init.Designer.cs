using System.Drawing;

namespace GalvoNor.FunctionDlg
{
    partial class Para_init
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Para_init));
            this.lab2_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab2_9.AutoSize = true;
            this.lab2_9.BackColor = System.Drawing.Color.Silver;
            this.lab2_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_9.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_9.Location = new System.Drawing.Point(591, 1);
            this.lab2_9.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_9.Name = "lab2_9";
            this.lab2_9.Size = new System.Drawing.Size(75, 31);
            this.lab2_9.TabIndex = 8;
            this.lab2_9.Text = "1/1/1";
            this.lab2_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_8
            // 
            this.lab2_8.AutoSize = true;
            this.lab2_8.BackColor = System.Drawing.Color.Silver;
            this.lab2_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_8.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_8.Location = new System.Drawing.Point(518, 1);
            this.lab2_8.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_8.Name = "lab2_8";
            this.lab2_8.Size = new System.Drawing.Size(72, 31);
            this.lab2_8.TabIndex = 7;
            this.lab2_8.Text = "1/1/0";
            this.lab2_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_7
            // 
            this.lab2_7.AutoSize = true;
            this.lab2_7.BackColor = System.Drawing.Color.Silver;
            this.lab2_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_7.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_7.Location = new System.Drawing.Point(445, 1);
            this.lab2_7.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_7.Name = "lab2_7";
            this.lab2_7.Size = new System.Drawing.Size(72, 31);
            this.lab2_7.TabIndex = 6;
            this.lab2_7.Text = "1/0/1";
            this.lab2_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_6
            // 
            this.lab2_6.AutoSize = true;
            this.lab2_6.BackColor = System.Drawing.Color.Silver;
            this.lab2_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_6.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_6.Location = new System.Drawing.Point(372, 1);
            this.lab2_6.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_6.Name = "lab2_6";
            this.lab2_6.Size = new System.Drawing.Size(72, 31);
            this.lab2_6.TabIndex = 5;
            this.lab2_6.Text = "1/0/0";
            this.lab2_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_5
            // 
            this.lab2_5.AutoSize = true;
            this.lab2_5.BackColor = System.Drawing.Color.Silver;
            this.lab2_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_5.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_5.Location = new System.Drawing.Point(299, 1);
            this.lab2_5.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_5.Name = "lab2_5";
            this.lab2_5.Size = new System.Drawing.Size(72, 31);
            this.lab2_5.TabIndex = 4;
            this.lab2_5.Text = "0/1/1";
            this.lab2_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_4
            // 
            this.lab2_4.AutoSize = true;
            this.lab2_4.BackColor = System.Drawing.Color.Silver;
            this.lab2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_4.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_4.Location = new System.Drawing.Point(226, 1);
            this.lab2_4.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_4.Name = "lab2_4";
            this.lab2_4.Size = new System.Drawing.Size(72, 31);
            this.lab2_4.TabIndex = 3;
            this.lab2_4.Text = "0/1/0";
            this.lab2_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_3
            // 
            this.lab2_3.AutoSize = true;
            this.lab2_3.BackColor = System.Drawing.Color.Silver;
            this.lab2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_3.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_3.Location = new System.Drawing.Point(153, 1);
            this.lab2_3.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_3.Name = "lab2_3";
            this.lab2_3.Size = new System.Drawing.Size(72, 31);
            this.lab2_3.TabIndex = 2;
            this.lab2_3.Text = "0/0/1";
            this.lab2_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_2
            // 
            this.lab2_2.AutoSize = true;
            this.lab2_2.BackColor = System.Drawing.Color.Silver;
            this.lab2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_2.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_2.Location = new System.Drawing.Point(80, 1);
            this.lab2_2.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_2.Name = "lab2_2";
            this.lab2_2.Size = new System.Drawing.Size(72, 31);
            this.lab2_2.TabIndex = 1;
            this.lab2_2.Text = "0/0/0";
            this.lab2_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab2_1
            // 
            this.lab2_1.AutoSize = true;
            this.lab2_1.BackColor = System.Drawing.Color.Silver;
            this.lab2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_1.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_1.Location = new System.Drawing.Point(1, 1);
            this.lab2_1.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_1.Name = "lab2_1";
            this.lab2_1.Size = new System.Drawing.Size(78, 31);
            this.lab2_1.TabIndex = 0;
            this.lab2_1.Text = "SP3/SP2/SP1";
            this.lab2_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pan2_0
            // 
            this.pan2_0.Controls.Add(this.lab2_19);
            this.pan2_0.Controls.Add(this.tB2_0);
            this.pan2_0.Controls.Add(this.lab2_11);
            this.pan2_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_0.Location = new System.Drawing.Point(80, 33);
            this.pan2_0.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_0.Name = "pan2_0";
            this.pan2_0.Size = new System.Drawing.Size(72, 80);
            this.pan2_0.TabIndex = 18;
            // 
            // lab2_19
            // 
            this.lab2_19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_19.Location = new System.Drawing.Point(3, 60);
            this.lab2_19.Name = "lab2_19";
            this.lab2_19.Size = new System.Drawing.Size(65, 30);
            this.lab2_19.TabIndex = 106;
            this.lab2_19.Text = "rpm(±10V)";
            // 
            // tB2_0
            // 
            this.tB2_0.Location = new System.Drawing.Point(2, 37);
            this.tB2_0.Name = "tB2_0";
            this.tB2_0.Size = new System.Drawing.Size(68, 21);
            this.tB2_0.TabIndex = 105;
            this.tB2_0.Tag = "6";
            this.tB2_0.Text = "3000";
            this.tB2_0.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab2_11
            // 
            this.lab2_11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_11.Location = new System.Drawing.Point(2, 2);
            this.lab2_11.Name = "lab2_11";
            this.lab2_11.Size = new System.Drawing.Size(55, 30);
            this.lab2_11.TabIndex = 104;
            this.lab2_11.Text = "類比速度命令(VC)";
            // 
            // btn2_0
            // 
            this.btn2_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btn2_0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn2_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2_0.Location = new System.Drawing.Point(-1, -1);
            this.btn2_0.Name = "btn2_0";
            this.btn2_0.Size = new System.Drawing.Size(696, 23);
            this.btn2_0.TabIndex = 99;
            this.btn2_0.Text = "速度 / 扭矩限制參數設定";
            this.btn2_0.UseVisualStyleBackColor = false;
            // 
            // but_READ2_Parameter
            // 
            this.but_READ2_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_READ2_Parameter.Location = new System.Drawing.Point(63, 486);
            this.but_READ2_Parameter.Name = "but_READ2_Parameter";
            this.but_READ2_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_READ2_Parameter.TabIndex = 9;
            this.but_READ2_Parameter.Text = "讀取此畫面資料";
            this.but_READ2_Parameter.UseVisualStyleBackColor = true;
            this.but_READ2_Parameter.Click += new System.EventHandler(this.but_READ2_Parameter_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage5.Controls.Add(lab4);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(713, 534);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "PR模式";
            // 
            // lab4
            // 
            this.lab4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab4.ForeColor = System.Drawing.Color.Red;
            this.lab4.Location = new System.Drawing.Point(106, 83);
            this.lab4.Name = "lab4";
            this.lab4.Size = new System.Drawing.Size(486, 100);
            this.lab4.TabIndex = 0;
            this.lab4.Text = "PR模式相關參數請至\"PR模式設定\"頁面中設定!";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.but_WRITE4_Parameter);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Controls.Add(this.but_READ4_Parameter);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(713, 534);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "速度模式";
            // 
            // but_WRITE4_Parameter
            // 
            this.but_WRITE4_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_WRITE4_Parameter.Location = new System.Drawing.Point(243, 486);
            this.but_WRITE4_Parameter.Name = "but_WRITE4_Parameter";
            this.but_WRITE4_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_WRITE4_Parameter.TabIndex = 8;
            this.but_WRITE4_Parameter.Text = "寫入此畫面資料";
            this.but_WRITE4_Parameter.UseVisualStyleBackColor = true;
            this.but_WRITE4_Parameter.Click += new System.EventHandler(this.but_WRITE4_Parameter_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.gB4_1);
            this.panel4.Controls.Add(this.gB4_3);
            this.panel4.Controls.Add(this.gB4_4);
            this.panel4.Controls.Add(this.gB4_2);
            this.panel4.Controls.Add(this.gB4_0);
            this.panel4.Controls.Add(this.btn4_0);
            this.panel4.Location = new System.Drawing.Point(-2, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(717, 478);
            this.panel4.TabIndex = 1;
            // 
            // gB4_1
            // 
            this.gB4_1.BorderColor = System.Drawing.Color.Black;
            this.gB4_1.Controls.Add(this.pan4_1);
            this.gB4_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB4_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB4_1.Location = new System.Drawing.Point(13, 165);
            this.gB4_1.Name = "gB4_1";
            this.gB4_1.Size = new System.Drawing.Size(330, 94);
            this.gB4_1.TabIndex = 108;
            this.gB4_1.TabStop = false;
            this.gB4_1.Text = "類比命令速度最大回轉速度(PC12)";
            // 
            // pan4_1
            // 
            this.pan4_1.Controls.Add(this.lab4_3);
            this.pan4_1.Controls.Add(this.lab4_2);
            this.pan4_1.Controls.Add(this.tB4_1);
            this.pan4_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan4_1.Location = new System.Drawing.Point(3, 17);
            this.pan4_1.Name = "pan4_1";
            this.pan4_1.Size = new System.Drawing.Size(324, 74);
            this.pan4_1.TabIndex = 1;
            // 
            // lab4_3
            // 
            this.lab4_3.AutoSize = true;
            this.lab4_3.Location = new System.Drawing.Point(12, 47);
            this.lab4_3.Name = "lab4_3";
            this.lab4_3.Size = new System.Drawing.Size(260, 15);
            this.lab4_3.TabIndex = 11;
            this.lab4_3.Text = "速度 (限制) 命令 = 參數設定值 * 輸入電壓值 / 10";
            // 
            // lab4_2
            // 
            this.lab4_2.AutoSize = true;
            this.lab4_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab4_2.Location = new System.Drawing.Point(118, 13);
            this.lab4_2.Name = "lab4_2";
            this.lab4_2.Size = new System.Drawing.Size(89, 15);
            this.lab4_2.TabIndex = 10;
            this.lab4_2.Text = "rpm (0~30000)";
            // 
            // tB4_1
            // 
            this.tB4_1.Location = new System.Drawing.Point(12, 13);
            this.tB4_1.Name = "tB4_1";
            this.tB4_1.Size = new System.Drawing.Size(100, 21);
            this.tB4_1.TabIndex = 9;
            this.tB4_1.Tag = "18";
            this.tB4_1.Text = "3000";
            this.tB4_1.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB4_1.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // gB4_3
            // 
            this.gB4_3.BorderColor = System.Drawing.Color.Black;
            this.gB4_3.Controls.Add(this.pan4_3);
            this.gB4_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB4_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB4_3.Location = new System.Drawing.Point(13, 355);
            this.gB4_3.Name = "gB4_3";
            this.gB4_3.Size = new System.Drawing.Size(330, 127);
            this.gB4_3.TabIndex = 107;
            this.gB4_3.TabStop = false;
            this.gB4_3.Text = "速度控制正反轉啟動定義(PA35.y)";
            // 
            // pan4_3
            // 
            this.pan4_3.Controls.Add(this.rB4_2);
            this.pan4_3.Controls.Add(this.rB4_1);
            this.pan4_3.Controls.Add(this.rB4_0);
            this.pan4_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan4_3.Location = new System.Drawing.Point(3, 17);
            this.pan4_3.Name = "pan4_3";
            this.pan4_3.Size = new System.Drawing.Size(324, 107);
            this.pan4_3.TabIndex = 0;
            // 
            // rB4_2
            // 
            this.rB4_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB4_2.Location = new System.Drawing.Point(10, 65);
            this.rB4_2.Name = "rB4_2";
            this.rB4_2.Size = new System.Drawing.Size(300, 45);
            this.rB4_2.TabIndex = 2;
            this.rB4_2.Text = "2:ST1 OFF時反轉啟動，ST1 ON正轉啟動，ST2無效且伺服無閉鎖功能";
            this.rB4_2.UseVisualStyleBackColor = true;
            // 
            // rB4_1
            // 
            this.rB4_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB4_1.Location = new System.Drawing.Point(10, 24);
            this.rB4_1.Name = "rB4_1";
            this.rB4_1.Size = new System.Drawing.Size(300, 45);
            this.rB4_1.TabIndex = 1;
            this.rB4_1.Text = "1:ST1 OFF時正轉啟動，ST1 ON反轉啟動，ST2無效且伺服無閉鎖功能";
            this.rB4_1.UseVisualStyleBackColor = true;
            // 
            // rB4_0
            // 
            this.rB4_0.Checked = true;
            this.rB4_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB4_0.Location = new System.Drawing.Point(10, 5);
            this.rB4_0.Name = "rB4_0";
            this.rB4_0.Size = new System.Drawing.Size(300, 19);
            this.rB4_0.TabIndex = 0;
            this.rB4_0.TabStop = true;
            this.rB4_0.Text = "0:ST1 ON時正轉啟動，ST2 ON時反轉啟動";
            this.rB4_0.UseVisualStyleBackColor = true;
            // 
            // gB4_4
            // 
            this.gB4_4.Controls.Add(this.pan4_4);
            this.gB4_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB4_4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB4_4.Location = new System.Drawing.Point(362, 37);
            this.gB4_4.Name = "gB4_4";
            this.gB4_4.Size = new System.Drawing.Size(330, 323);
            this.gB4_4.TabIndex = 105;
            this.gB4_4.TabStop = false;
            this.gB4_4.Text = "速度命令S型濾波器(PC01,PC02,PC03)";
            this.gB4_4.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan4_4
            // 
            this.pan4_4.Controls.Add(this.lab4_9);
            this.pan4_4.Controls.Add(this.lab4_10);
            this.pan4_4.Controls.Add(this.tB4_5);
            this.pan4_4.Controls.Add(this.lab4_7);
            this.pan4_4.Controls.Add(this.lab4_8);
            this.pan4_4.Controls.Add(this.tB4_4);
            this.pan4_4.Controls.Add(this.lab4_5);
            this.pan4_4.Controls.Add(this.lab4_11);
            this.pan4_4.Controls.Add(this.lab4_6);
            this.pan4_4.Controls.Add(this.tB4_3);
            this.pan4_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan4_4.Location = new System.Drawing.Point(3, 17);
            this.pan4_4.Name = "pan4_4";
            this.pan4_4.Size = new System.Drawing.Size(324, 303);
            this.pan4_4.TabIndex = 0;
            // 
            // lab4_9
            // 
            this.lab4_9.AutoSize = true;
            this.lab4_9.Location = new System.Drawing.Point(21, 81);
            this.lab4_9.Name = "lab4_9";
            this.lab4_9.Size = new System.Drawing.Size(31, 15);
            this.lab4_9.TabIndex = 14;
            this.lab4_9.Text = "STC";
            // 
            // lab4_10
            // 
            this.lab4_10.AutoSize = true;
            this.lab4_10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab4_10.Location = new System.Drawing.Point(170, 81);
            this.lab4_10.Name = "lab4_10";
            this.lab4_10.Size = new System.Drawing.Size(85, 15);
            this.lab4_10.TabIndex = 13;
            this.lab4_10.Text = "ms (0~10000)";
            // 
            // tB4_5
            // 
            this.tB4_5.Location = new System.Drawing.Point(57, 81);
            this.tB4_5.Name = "tB4_5";
            this.tB4_5.Size = new System.Drawing.Size(100, 21);
            this.tB4_5.TabIndex = 12;
            this.tB4_5.Tag = "22";
            this.tB4_5.Text = "0";
            this.tB4_5.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB4_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB4_5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab4_7
            // 
            this.lab4_7.AutoSize = true;
            this.lab4_7.Location = new System.Drawing.Point(21, 49);
            this.lab4_7.Name = "lab4_7";
            this.lab4_7.Size = new System.Drawing.Size(30, 15);
            this.lab4_7.TabIndex = 11;
            this.lab4_7.Text = "STB";
            // 
            // lab4_8
            // 
            this.lab4_8.AutoSize = true;
            this.lab4_8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab4_8.Location = new System.Drawing.Point(170, 49);
            this.lab4_8.Name = "lab4_8";
            this.lab4_8.Size = new System.Drawing.Size(85, 15);
            this.lab4_8.TabIndex = 10;
            this.lab4_8.Text = "ms (0~20000)";
            // 
            // tB4_4
            // 
            this.tB4_4.Location = new System.Drawing.Point(57, 49);
            this.tB4_4.Name = "tB4_4";
            this.tB4_4.Size = new System.Drawing.Size(100, 21);
            this.tB4_4.TabIndex = 9;
            this.tB4_4.Tag = "21";
            this.tB4_4.Text = "200";
            this.tB4_4.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB4_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB4_4.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab4_5
            // 
            this.lab4_5.AutoSize = true;
            this.lab4_5.Location = new System.Drawing.Point(21, 19);
            this.lab4_5.Name = "lab4_5";
            this.lab4_5.Size = new System.Drawing.Size(28, 15);
            this.lab4_5.TabIndex = 8;
            this.lab4_5.Text = "STA";
            // 
            // lab4_11
            // 
            this.lab4_11.Image = new System.Drawing.Bitmap(278, 178);
            this.lab4_11.Location = new System.Drawing.Point(23, 115);
            this.lab4_11.Name = "lab4_11";
            this.lab4_11.Size = new System.Drawing.Size(278, 178);
            this.lab4_11.TabIndex = 7;
            // 
            // lab4_6
            // 
            this.lab4_6.AutoSize = true;
            this.lab4_6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab4_6.Location = new System.Drawing.Point(170, 19);
            this.lab4_6.Name = "lab4_6";
            this.lab4_6.Size = new System.Drawing.Size(85, 15);
            this.lab4_6.TabIndex = 6;
            this.lab4_6.Text = "ms (0~20000)";
            // 
            // tB4_3
            // 
            this.tB4_3.Location = new System.Drawing.Point(57, 19);
            this.tB4_3.Name = "tB4_3";
            this.tB4_3.Size = new System.Drawing.Size(100, 21);
            this.tB4_3.TabIndex = 1;
            this.tB4_3.Tag = "20";
            this.tB4_3.Text = "200";
            this.tB4_3.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB4_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB4_3.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // gB4_2
            // 
            this.gB4_2.Controls.Add(this.pan4_2);
            this.gB4_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB4_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB4_2.Location = new System.Drawing.Point(13, 272);
            this.gB4_2.Name = "gB4_2";
            this.gB4_2.Size = new System.Drawing.Size(330, 70);
            this.gB4_2.TabIndex = 104;
            this.gB4_2.TabStop = false;
            this.gB4_2.Text = "過速度輸出準位(PA18)";
            this.gB4_2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan4_2
            // 
            this.pan4_2.Controls.Add(this.lab4_4);
            this.pan4_2.Controls.Add(this.tB4_2);
            this.pan4_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan4_2.Location = new System.Drawing.Point(3, 17);
            this.pan4_2.Name = "pan4_2";
            this.pan4_2.Size = new System.Drawing.Size(324, 50);
            this.pan4_2.TabIndex = 0;
            // 
            // lab4_4
            // 
            this.lab4_4.AutoSize = true;
            this.lab4_4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab4_4.Location = new System.Drawing.Point(118, 14);
            this.lab4_4.Name = "lab4_4";
            this.lab4_4.Size = new System.Drawing.Size(82, 15);
            this.lab4_4.TabIndex = 10;
            this.lab4_4.Text = "rpm (1~6500)";
            // 
            // tB4_2
            // 
            this.tB4_2.Location = new System.Drawing.Point(12, 14);
            this.tB4_2.Name = "tB4_2";
            this.tB4_2.Size = new System.Drawing.Size(100, 21);
            this.tB4_2.TabIndex = 9;
            this.tB4_2.Tag = "19";
            this.tB4_2.Text = "6300";
            this.tB4_2.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB4_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB4_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // gB4_0
            // 
            this.gB4_0.Controls.Add(this.pan4_0);
            this.gB4_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB4_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB4_0.Location = new System.Drawing.Point(13, 37);
            this.gB4_0.Name = "gB4_0";
            this.gB4_0.Size = new System.Drawing.Size(330, 115);
            this.gB4_0.TabIndex = 102;
            this.gB4_0.TabStop = false;
            this.gB4_0.Text = "速度命令低通濾波器(PB18)";
            this.gB4_0.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan4_0
            // 
            this.pan4_0.Controls.Add(this.lab4_1);
            this.pan4_0.Controls.Add(this.lab4_0);
            this.pan4_0.Controls.Add(this.tB4_0);
            this.pan4_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan4_0.Location = new System.Drawing.Point(3, 17);
            this.pan4_0.Name = "pan4_0";
            this.pan4_0.Size = new System.Drawing.Size(324, 95);
            this.pan4_0.TabIndex = 0;
            // 
            // lab4_1
            // 
            this.lab4_1.Image = new System.Drawing.Bitmap(98, 79);
            this.lab4_1.Location = new System.Drawing.Point(214, 10);
            this.lab4_1.Name = "lab4_1";
            this.lab4_1.Size = new System.Drawing.Size(98, 79);
            this.lab4_1.TabIndex = 7;
            // 
            // lab4_0
            // 
            this.lab4_0.AutoSize = true;
            this.lab4_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab4_0.Location = new System.Drawing.Point(118, 55);
            this.lab4_0.Name = "lab4_0";
            this.lab4_0.Size = new System.Drawing.Size(78, 15);
            this.lab4_0.TabIndex = 6;
            this.lab4_0.Text = "ms (0~1000)";
            // 
            // tB4_0
            // 
            this.tB4_0.Location = new System.Drawing.Point(12, 55);
            this.tB4_0.Name = "tB4_0";
            this.tB4_0.Size = new System.Drawing.Size(100, 21);
            this.tB4_0.TabIndex = 1;
            this.tB4_0.Tag = "17";
            this.tB4_0.Text = "0";
            this.tB4_0.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB4_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB4_0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // btn4_0
            // 
            this.btn4_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btn4_0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn4_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4_0.Location = new System.Drawing.Point(-1, -1);
            this.btn4_0.Name = "btn4_0";
            this.btn4_0.Size = new System.Drawing.Size(696, 23);
            this.btn4_0.TabIndex = 99;
            this.btn4_0.Text = "速度模式參數設定";
            this.btn4_0.UseVisualStyleBackColor = false;
            // 
            // but_READ4_Parameter
            // 
            this.but_READ4_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_READ4_Parameter.Location = new System.Drawing.Point(63, 486);
            this.but_READ4_Parameter.Name = "but_READ4_Parameter";
            this.but_READ4_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_READ4_Parameter.TabIndex = 7;
            this.but_READ4_Parameter.Text = "讀取此畫面資料";
            this.but_READ4_Parameter.UseVisualStyleBackColor = true;
            this.but_READ4_Parameter.Click += new System.EventHandler(this.but_READ4_Parameter_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.Controls.Add(this.but_WRITE5_Parameter);
            this.tabPage7.Controls.Add(this.panel5);
            this.tabPage7.Controls.Add(this.but_READ5_Parameter);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(713, 534);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "扭矩模式";
            // 
            // but_WRITE5_Parameter
            // 
            this.but_WRITE5_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_WRITE5_Parameter.Location = new System.Drawing.Point(243, 486);
            this.but_WRITE5_Parameter.Name = "but_WRITE5_Parameter";
            this.but_WRITE5_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_WRITE5_Parameter.TabIndex = 12;
            this.but_WRITE5_Parameter.Text = "寫入此畫面資料";
            this.but_WRITE5_Parameter.UseVisualStyleBackColor = true;
            this.but_WRITE5_Parameter.Click += new System.EventHandler(this.but_WRITE5_Parameter_Click);
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.gB5_2);
            this.panel5.Controls.Add(this.gB5_1);
            this.panel5.Controls.Add(this.gB5_0);
            this.panel5.Controls.Add(this.btn5_0);
            this.panel5.Location = new System.Drawing.Point(-2, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(717, 478);
            this.panel5.TabIndex = 1;
            // 
            // gB5_2
            // 
            this.gB5_2.Controls.Add(this.pan5_2);
            this.gB5_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB5_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB5_2.Location = new System.Drawing.Point(362, 37);
            this.gB5_2.Name = "gB5_2";
            this.gB5_2.Size = new System.Drawing.Size(330, 323);
            this.gB5_2.TabIndex = 106;
            this.gB5_2.TabStop = false;
            this.gB5_2.Text = "速度限制的加減速時間(PC01,PC02,PC03)";
            this.gB5_2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan5_2
            // 
            this.pan5_2.Controls.Add(this.lab5_8);
            this.pan5_2.Controls.Add(this.lab5_9);
            this.pan5_2.Controls.Add(this.tB5_4);
            this.pan5_2.Controls.Add(this.lab5_6);
            this.pan5_2.Controls.Add(this.lab5_7);
            this.pan5_2.Controls.Add(this.tB5_3);
            this.pan5_2.Controls.Add(this.lab5_4);
            this.pan5_2.Controls.Add(this.lab5_10);
            this.pan5_2.Controls.Add(this.lab5_5);
            this.pan5_2.Controls.Add(this.tB5_2);
            this.pan5_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan5_2.Location = new System.Drawing.Point(3, 17);
            this.pan5_2.Name = "pan5_2";
            this.pan5_2.Size = new System.Drawing.Size(324, 303);
            this.pan5_2.TabIndex = 0;
            // 
            // lab5_8
            // 
            this.lab5_8.AutoSize = true;
            this.lab5_8.Location = new System.Drawing.Point(21, 81);
            this.lab5_8.Name = "lab5_8";
            this.lab5_8.Size = new System.Drawing.Size(31, 15);
            this.lab5_8.TabIndex = 14;
            this.lab5_8.Text = "STC";
            // 
            // lab5_9
            // 
            this.lab5_9.AutoSize = true;
            this.lab5_9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab5_9.Location = new System.Drawing.Point(170, 81);
            this.lab5_9.Name = "lab5_9";
            this.lab5_9.Size = new System.Drawing.Size(85, 15);
            this.lab5_9.TabIndex = 13;
            this.lab5_9.Text = "ms (0~10000)";
            // 
            // tB5_4
            // 
            this.tB5_4.Location = new System.Drawing.Point(57, 81);
            this.tB5_4.Name = "tB5_4";
            this.tB5_4.Size = new System.Drawing.Size(100, 21);
            this.tB5_4.TabIndex = 12;
            this.tB5_4.Tag = "27";
            this.tB5_4.Text = "0";
            this.tB5_4.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB5_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB5_4.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab5_6
            // 
            this.lab5_6.AutoSize = true;
            this.lab5_6.Location = new System.Drawing.Point(21, 49);
            this.lab5_6.Name = "lab5_6";
            this.lab5_6.Size = new System.Drawing.Size(30, 15);
            this.lab5_6.TabIndex = 11;
            this.lab5_6.Text = "STB";
            // 
            // lab5_7
            // 
            this.lab5_7.AutoSize = true;
            this.lab5_7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab5_7.Location = new System.Drawing.Point(170, 49);
            this.lab5_7.Name = "lab5_7";
            this.lab5_7.Size = new System.Drawing.Size(85, 15);
            this.lab5_7.TabIndex = 10;
            this.lab5_7.Text = "ms (0~20000)";
            // 
            // tB5_3
            // 
            this.tB5_3.Location = new System.Drawing.Point(57, 49);
            this.tB5_3.Name = "tB5_3";
            this.tB5_3.Size = new System.Drawing.Size(100, 21);
            this.tB5_3.TabIndex = 9;
            this.tB5_3.Tag = "26";
            this.tB5_3.Text = "200";
            this.tB5_3.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB5_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB5_3.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab5_4
            // 
            this.lab5_4.AutoSize = true;
            this.lab5_4.Location = new System.Drawing.Point(21, 19);
            this.lab5_4.Name = "lab5_4";
            this.lab5_4.Size = new System.Drawing.Size(28, 15);
            this.lab5_4.TabIndex = 8;
            this.lab5_4.Text = "STA";
            // 
            // lab5_10
            // 
            this.lab5_10.Image = new System.Drawing.Bitmap(278, 178);
            this.lab5_10.Location = new System.Drawing.Point(23, 115);
            this.lab5_10.Name = "lab5_10";
            this.lab5_10.Size = new System.Drawing.Size(278, 178);
            this.lab5_10.TabIndex = 7;
            // 
            // lab5_5
            // 
            this.lab5_5.AutoSize = true;
            this.lab5_5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab5_5.Location = new System.Drawing.Point(170, 19);
            this.lab5_5.Name = "lab5_5";
            this.lab5_5.Size = new System.Drawing.Size(85, 15);
            this.lab5_5.TabIndex = 6;
            this.lab5_5.Text = "ms (0~20000)";
            // 
            // tB5_2
            // 
            this.tB5_2.Location = new System.Drawing.Point(57, 19);
            this.tB5_2.Name = "tB5_2";
            this.tB5_2.Size = new System.Drawing.Size(100, 21);
            this.tB5_2.TabIndex = 1;
            this.tB5_2.Tag = "25";
            this.tB5_2.Text = "200";
            this.tB5_2.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB5_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB5_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // gB5_1
            // 
            this.gB5_1.Controls.Add(this.pan5_1);
            this.gB5_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB5_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB5_1.Location = new System.Drawing.Point(13, 173);
            this.gB5_1.Name = "gB5_1";
            this.gB5_1.Size = new System.Drawing.Size(330, 94);
            this.gB5_1.TabIndex = 104;
            this.gB5_1.TabStop = false;
            this.gB5_1.Text = "類比轉矩命令最大輸出(PC13)";
            this.gB5_1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan5_1
            // 
            this.pan5_1.Controls.Add(this.lab5_3);
            this.pan5_1.Controls.Add(this.lab5_2);
            this.pan5_1.Controls.Add(this.tB5_1);
            this.pan5_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan5_1.Location = new System.Drawing.Point(3, 17);
            this.pan5_1.Name = "pan5_1";
            this.pan5_1.Size = new System.Drawing.Size(324, 74);
            this.pan5_1.TabIndex = 0;
            // 
            // lab5_3
            // 
            this.lab5_3.AutoSize = true;
            this.lab5_3.Location = new System.Drawing.Point(12, 47);
            this.lab5_3.Name = "lab5_3";
            this.lab5_3.Size = new System.Drawing.Size(222, 15);
            this.lab5_3.TabIndex = 11;
            this.lab5_3.Text = "轉矩命令 = 參數設定值 * 輸入電壓值 / 10";
            // 
            // lab5_2
            // 
            this.lab5_2.AutoSize = true;
            this.lab5_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab5_2.Location = new System.Drawing.Point(118, 13);
            this.lab5_2.Name = "lab5_2";
            this.lab5_2.Size = new System.Drawing.Size(71, 15);
            this.lab5_2.TabIndex = 10;
            this.lab5_2.Text = "% (0~2000)";
            // 
            // tB5_1
            // 
            this.tB5_1.Location = new System.Drawing.Point(12, 13);
            this.tB5_1.Name = "tB5_1";
            this.tB5_1.Size = new System.Drawing.Size(100, 21);
            this.tB5_1.TabIndex = 9;
            this.tB5_1.Tag = "24";
            this.tB5_1.Text = "100";
            this.tB5_1.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB5_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB5_1.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // gB5_0
            // 
            this.gB5_0.Controls.Add(this.pan5_0);
            this.gB5_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB5_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB5_0.Location = new System.Drawing.Point(13, 37);
            this.gB5_0.Name = "gB5_0";
            this.gB5_0.Size = new System.Drawing.Size(330, 115);
            this.gB5_0.TabIndex = 102;
            this.gB5_0.TabStop = false;
            this.gB5_0.Text = "轉矩命令濾波時間常數(PB19)";
            this.gB5_0.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan5_0
            // 
            this.pan5_0.Controls.Add(this.lab5_1);
            this.pan5_0.Controls.Add(this.lab5_0);
            this.pan5_0.Controls.Add(this.tB5_0);
            this.pan5_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan5_0.Location = new System.Drawing.Point(3, 17);
            this.pan5_0.Name = "pan5_0";
            this.pan5_0.Size = new System.Drawing.Size(324, 95);
            this.pan5_0.TabIndex = 0;
            // 
            // lab5_1
            // 
            this.lab5_1.Image = new System.Drawing.Bitmap(98, 79);
            this.lab5_1.Location = new System.Drawing.Point(214, 10);
            this.lab5_1.Name = "lab5_1";
            this.lab5_1.Size = new System.Drawing.Size(98, 79);
            this.lab5_1.TabIndex = 7;
            // 
            // lab5_0
            // 
            this.lab5_0.AutoSize = true;
            this.lab5_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab5_0.Location = new System.Drawing.Point(118, 55);
            this.lab5_0.Name = "lab5_0";
            this.lab5_0.Size = new System.Drawing.Size(78, 15);
            this.lab5_0.TabIndex = 6;
            this.lab5_0.Text = "ms (0~5000)";
            // 
            // tB5_0
            // 
            this.tB5_0.Location = new System.Drawing.Point(12, 55);
            this.tB5_0.Name = "tB5_0";
            this.tB5_0.Size = new System.Drawing.Size(100, 21);
            this.tB5_0.TabIndex = 1;
            this.tB5_0.Tag = "23";
            this.tB5_0.Text = "0";
            this.tB5_0.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB5_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB5_0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // btn5_0
            // 
            this.btn5_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btn5_0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn5_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5_0.Location = new System.Drawing.Point(-1, -1);
            this.btn5_0.Name = "btn5_0";
            this.btn5_0.Size = new System.Drawing.Size(696, 23);
            this.btn5_0.TabIndex = 99;
            this.btn5_0.Text = "扭矩模式參數設定";
            this.btn5_0.UseVisualStyleBackColor = false;
            // 
            // but_READ5_Parameter
            // 
            this.but_READ5_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_READ5_Parameter.Location = new System.Drawing.Point(63, 486);
            this.but_READ5_Parameter.Name = "but_READ5_Parameter";
            this.but_READ5_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_READ5_Parameter.TabIndex = 11;
            this.but_READ5_Parameter.Text = "讀取此畫面資料";
            this.but_READ5_Parameter.UseVisualStyleBackColor = true;
            this.but_READ5_Parameter.Click += new System.EventHandler(this.but_READ5_Parameter_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.but_WRITE6_Parameter);
            this.tabPage3.Controls.Add(this.but_READ6_Parameter);
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(713, 534);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "位置模式";
            // 
            // but_WRITE6_Parameter
            // 
            this.but_WRITE6_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_WRITE6_Parameter.Location = new System.Drawing.Point(243, 486);
            this.but_WRITE6_Parameter.Name = "but_WRITE6_Parameter";
            this.but_WRITE6_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_WRITE6_Parameter.TabIndex = 10;
            this.but_WRITE6_Parameter.Text = "寫入此畫面資料";
            this.but_WRITE6_Parameter.UseVisualStyleBackColor = true;
            this.but_WRITE6_Parameter.Click += new System.EventHandler(this.but_WRITE6_Parameter_Click);
            // 
            // but_READ6_Parameter
            // 
            this.but_READ6_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_READ6_Parameter.Location = new System.Drawing.Point(63, 486);
            this.but_READ6_Parameter.Name = "but_READ6_Parameter";
            this.but_READ6_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_READ6_Parameter.TabIndex = 9;
            this.but_READ6_Parameter.Text = "讀取此畫面資料";
            this.but_READ6_Parameter.UseVisualStyleBackColor = true;
            this.but_READ6_Parameter.Click += new System.EventHandler(this.but_READ6_Parameter_Click);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.AutoScroll = true;
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.gB6_0);
            this.panel6.Controls.Add(this.gB6_5);
            this.panel6.Controls.Add(this.gB6_1);
            this.panel6.Controls.Add(this.gB6_3);
            this.panel6.Controls.Add(this.gB6_4);
            this.panel6.Controls.Add(this.gB6_2);
            this.panel6.Controls.Add(this.btn6_0);
            this.panel6.Location = new System.Drawing.Point(-1, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(717, 478);
            this.panel6.TabIndex = 0;
            // 
            // gB6_0
            // 
            this.gB6_0.BorderColor = System.Drawing.Color.Black;
            this.gB6_0.Controls.Add(this.gB6_8);
            this.gB6_0.Controls.Add(this.lab6_0);
            this.gB6_0.Controls.Add(this.gB6_7);
            this.gB6_0.Controls.Add(this.gB6_6);
            this.gB6_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_0.Location = new System.Drawing.Point(13, 37);
            this.gB6_0.Name = "gB6_0";
            this.gB6_0.Size = new System.Drawing.Size(330, 348);
            this.gB6_0.TabIndex = 105;
            this.gB6_0.TabStop = false;
            this.gB6_0.Text = "脈波命令選擇(PA13)";
            // 
            // gB6_8
            // 
            this.gB6_8.Controls.Add(this.pan6_2);
            this.gB6_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_8.Location = new System.Drawing.Point(14, 235);
            this.gB6_8.Name = "gB6_8";
            this.gB6_8.Size = new System.Drawing.Size(300, 112);
            this.gB6_8.TabIndex = 106;
            this.gB6_8.TabStop = false;
            this.gB6_8.Text = "z:輸入脈波濾波器設定";
            // 
            // pan6_2
            // 
            this.pan6_2.Controls.Add(this.rB6_8);
            this.pan6_2.Controls.Add(this.rB6_7);
            this.pan6_2.Controls.Add(this.rB6_6);
            this.pan6_2.Controls.Add(this.rB6_5);
            this.pan6_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_2.Location = new System.Drawing.Point(3, 17);
            this.pan6_2.Name = "pan6_2";
            this.pan6_2.Size = new System.Drawing.Size(294, 92);
            this.pan6_2.TabIndex = 0;
            // 
            // rB6_8
            // 
            this.rB6_8.AutoSize = true;
            this.rB6_8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_8.Location = new System.Drawing.Point(10, 67);
            this.rB6_8.Name = "rB6_8";
            this.rB6_8.Size = new System.Drawing.Size(134, 19);
            this.rB6_8.TabIndex = 3;
            this.rB6_8.Text = "z=3:2MPPS~4MPPS";
            this.rB6_8.UseVisualStyleBackColor = true;
            // 
            // rB6_7
            // 
            this.rB6_7.AutoSize = true;
            this.rB6_7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_7.Location = new System.Drawing.Point(10, 46);
            this.rB6_7.Name = "rB6_7";
            this.rB6_7.Size = new System.Drawing.Size(147, 19);
            this.rB6_7.TabIndex = 2;
            this.rB6_7.Text = "z=2:500KPPS~2MPPS";
            this.rB6_7.UseVisualStyleBackColor = true;
            // 
            // rB6_6
            // 
            this.rB6_6.AutoSize = true;
            this.rB6_6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_6.Location = new System.Drawing.Point(10, 25);
            this.rB6_6.Name = "rB6_6";
            this.rB6_6.Size = new System.Drawing.Size(130, 19);
            this.rB6_6.TabIndex = 1;
            this.rB6_6.Text = "z=1: 200KPPS 以下";
            this.rB6_6.UseVisualStyleBackColor = true;
            // 
            // rB6_5
            // 
            this.rB6_5.AutoSize = true;
            this.rB6_5.Checked = true;
            this.rB6_5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_5.Location = new System.Drawing.Point(10, 4);
            this.rB6_5.Name = "rB6_5";
            this.rB6_5.Size = new System.Drawing.Size(128, 19);
            this.rB6_5.TabIndex = 0;
            this.rB6_5.TabStop = true;
            this.rB6_5.Text = "z=0:200~500KPPS";
            this.rB6_5.UseVisualStyleBackColor = true;
            // 
            // lab6_0
            // 
            this.lab6_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab6_0.ImageIndex = 0;
            this.lab6_0.ImageList = this.imageList1;
            this.lab6_0.Location = new System.Drawing.Point(54, 145);
            this.lab6_0.Name = "lab6_0";
            this.lab6_0.Size = new System.Drawing.Size(220, 80);
            this.lab6_0.TabIndex = 105;
            this.lab6_0.Click += new System.EventHandler(this.lab6_0_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(216, 76);
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(216, 76), new System.Drawing.Bitmap(216, 76), new System.Drawing.Bitmap(216, 76), new System.Drawing.Bitmap(216, 76), new System.Drawing.Bitmap(216, 76), new System.Drawing.Bitmap(216, 76) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PA13_2.png");
            this.imageList1.Images.SetKeyName(1, "PA13_4.png");
            this.imageList1.Images.SetKeyName(2, "PA13_6.png");
            this.imageList1.Images.SetKeyName(3, "PA13_1.png");
            this.imageList1.Images.SetKeyName(4, "PA13_3.png");
            this.imageList1.Images.SetKeyName(5, "PA13_5.png");
            // 
            // gB6_7
            // 
            this.gB6_7.Controls.Add(this.pan6_1);
            this.gB6_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_7.Location = new System.Drawing.Point(14, 97);
            this.gB6_7.Name = "gB6_7";
            this.gB6_7.Size = new System.Drawing.Size(300, 47);
            this.gB6_7.TabIndex = 103;
            this.gB6_7.TabStop = false;
            this.gB6_7.Text = "y:選擇輸入脈波列邏輯";
            // 
            // pan6_1
            // 
            this.pan6_1.Controls.Add(this.rB6_4);
            this.pan6_1.Controls.Add(this.rB6_3);
            this.pan6_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_1.Location = new System.Drawing.Point(3, 17);
            this.pan6_1.Name = "pan6_1";
            this.pan6_1.Size = new System.Drawing.Size(294, 27);
            this.pan6_1.TabIndex = 0;
            // 
            // rB6_4
            // 
            this.rB6_4.AutoSize = true;
            this.rB6_4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_4.Location = new System.Drawing.Point(148, 3);
            this.rB6_4.Name = "rB6_4";
            this.rB6_4.Size = new System.Drawing.Size(83, 19);
            this.rB6_4.TabIndex = 1;
            this.rB6_4.Text = "y=1:負邏輯";
            this.rB6_4.UseVisualStyleBackColor = true;
            this.rB6_4.CheckedChanged += new System.EventHandler(this.rB6_0_CheckedChanged);
            // 
            // rB6_3
            // 
            this.rB6_3.AutoSize = true;
            this.rB6_3.Checked = true;
            this.rB6_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_3.Location = new System.Drawing.Point(10, 3);
            this.rB6_3.Name = "rB6_3";
            this.rB6_3.Size = new System.Drawing.Size(83, 19);
            this.rB6_3.TabIndex = 0;
            this.rB6_3.TabStop = true;
            this.rB6_3.Text = "y=0:正邏輯";
            this.rB6_3.UseVisualStyleBackColor = true;
            this.rB6_3.CheckedChanged += new System.EventHandler(this.rB6_0_CheckedChanged);
            // 
            // gB6_6
            // 
            this.gB6_6.Controls.Add(this.pan6_0);
            this.gB6_6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gB6_6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_6.Location = new System.Drawing.Point(14, 22);
            this.gB6_6.Name = "gB6_6";
            this.gB6_6.Size = new System.Drawing.Size(300, 70);
            this.gB6_6.TabIndex = 102;
            this.gB6_6.TabStop = false;
            this.gB6_6.Text = "x:選擇輸入脈波列的型式";
            // 
            // pan6_0
            // 
            this.pan6_0.Controls.Add(this.rB6_2);
            this.pan6_0.Controls.Add(this.rB6_1);
            this.pan6_0.Controls.Add(this.rB6_0);
            this.pan6_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_0.Location = new System.Drawing.Point(3, 17);
            this.pan6_0.Name = "pan6_0";
            this.pan6_0.Size = new System.Drawing.Size(294, 50);
            this.pan6_0.TabIndex = 0;
            // 
            // rB6_2
            // 
            this.rB6_2.AutoSize = true;
            this.rB6_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_2.Location = new System.Drawing.Point(10, 29);
            this.rB6_2.Name = "rB6_2";
            this.rB6_2.Size = new System.Drawing.Size(110, 19);
            this.rB6_2.TabIndex = 2;
            this.rB6_2.Text = "x=2:AB相脈波列";
            this.rB6_2.UseVisualStyleBackColor = true;
            this.rB6_2.CheckedChanged += new System.EventHandler(this.rB6_0_CheckedChanged);
            // 
            // rB6_1
            // 
            this.rB6_1.AutoSize = true;
            this.rB6_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_1.Location = new System.Drawing.Point(148, 4);
            this.rB6_1.Name = "rB6_1";
            this.rB6_1.Size = new System.Drawing.Size(114, 19);
            this.rB6_1.TabIndex = 1;
            this.rB6_1.Text = "x=1:脈波列+符號";
            this.rB6_1.UseVisualStyleBackColor = true;
            this.rB6_1.CheckedChanged += new System.EventHandler(this.rB6_0_CheckedChanged);
            // 
            // rB6_0
            // 
            this.rB6_0.AutoSize = true;
            this.rB6_0.Checked = true;
            this.rB6_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_0.Location = new System.Drawing.Point(10, 4);
            this.rB6_0.Name = "rB6_0";
            this.rB6_0.Size = new System.Drawing.Size(119, 19);
            this.rB6_0.TabIndex = 0;
            this.rB6_0.TabStop = true;
            this.rB6_0.Text = "x=0:正逆轉脈波列";
            this.rB6_0.UseVisualStyleBackColor = true;
            this.rB6_0.CheckedChanged += new System.EventHandler(this.rB6_0_CheckedChanged);
            // 
            // gB6_5
            // 
            this.gB6_5.Controls.Add(this.pan6_10);
            this.gB6_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_5.Location = new System.Drawing.Point(362, 317);
            this.gB6_5.Name = "gB6_5";
            this.gB6_5.Size = new System.Drawing.Size(330, 318);
            this.gB6_5.TabIndex = 104;
            this.gB6_5.TabStop = false;
            this.gB6_5.Text = "每圈的位置命令脈波數設定(PA44,PA45)";
            this.gB6_5.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan6_10
            // 
            this.pan6_10.AutoSize = true;
            this.pan6_10.Controls.Add(this.lab6_12);
            this.pan6_10.Controls.Add(this.lab6_13);
            this.pan6_10.Controls.Add(this.gB6_9);
            this.pan6_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_10.Location = new System.Drawing.Point(3, 17);
            this.pan6_10.Name = "pan6_10";
            this.pan6_10.Size = new System.Drawing.Size(324, 298);
            this.pan6_10.TabIndex = 0;
            // 
            // lab6_12
            // 
            this.lab6_12.Image = new System.Drawing.Bitmap(274, 93);
            this.lab6_12.Location = new System.Drawing.Point(20, 180);
            this.lab6_12.Name = "lab6_12";
            this.lab6_12.Size = new System.Drawing.Size(274, 93);
            this.lab6_12.TabIndex = 106;
            // 
            // lab6_13
            // 
            this.lab6_13.AutoSize = true;
            this.lab6_13.ForeColor = System.Drawing.Color.Red;
            this.lab6_13.Location = new System.Drawing.Point(66, 274);
            this.lab6_13.Name = "lab6_13";
            this.lab6_13.Size = new System.Drawing.Size(249, 15);
            this.lab6_13.TabIndex = 105;
            this.lab6_13.Text = "FBP為PA45設定值，Pt為每圈的解析能脈波數";
            // 
            // gB6_9
            // 
            this.gB6_9.Controls.Add(this.pan6_9);
            this.gB6_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_9.Location = new System.Drawing.Point(7, 11);
            this.gB6_9.Name = "gB6_9";
            this.gB6_9.Size = new System.Drawing.Size(300, 160);
            this.gB6_9.TabIndex = 103;
            this.gB6_9.TabStop = false;
            this.gB6_9.Text = "電子齒輪比選擇模式";
            // 
            // pan6_9
            // 
            this.pan6_9.Controls.Add(this.lab6_17);
            this.pan6_9.Controls.Add(this.rB6_10);
            this.pan6_9.Controls.Add(this.rB6_9);
            this.pan6_9.Controls.Add(this.tB6_6);
            this.pan6_9.Controls.Add(this.lab6_16);
            this.pan6_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_9.Location = new System.Drawing.Point(3, 17);
            this.pan6_9.Name = "pan6_9";
            this.pan6_9.Size = new System.Drawing.Size(294, 140);
            this.pan6_9.TabIndex = 0;
            // 
            // lab6_17
            // 
            this.lab6_17.AutoSize = true;
            this.lab6_17.Enabled = false;
            this.lab6_17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab6_17.Location = new System.Drawing.Point(135, 109);
            this.lab6_17.Name = "lab6_17";
            this.lab6_17.Size = new System.Drawing.Size(120, 15);
            this.lab6_17.TabIndex = 109;
            this.lab6_17.Text = "ms (1000~1000000)";
            // 
            // rB6_10
            // 
            this.rB6_10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_10.Location = new System.Drawing.Point(10, 45);
            this.rB6_10.Name = "rB6_10";
            this.rB6_10.Size = new System.Drawing.Size(280, 42);
            this.rB6_10.TabIndex = 1;
            this.rB6_10.Text = "PA44=1:每圈的位置命令脈波數參考PA45的設定值去計算";
            this.rB6_10.UseVisualStyleBackColor = true;
            // 
            // rB6_9
            // 
            this.rB6_9.Checked = true;
            this.rB6_9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB6_9.Location = new System.Drawing.Point(10, 4);
            this.rB6_9.Name = "rB6_9";
            this.rB6_9.Size = new System.Drawing.Size(280, 35);
            this.rB6_9.TabIndex = 0;
            this.rB6_9.TabStop = true;
            this.rB6_9.Text = "PA44=0:每圈的位置命令脈波數依電子齒輪比的設定去計算";
            this.rB6_9.UseVisualStyleBackColor = true;
            this.rB6_9.CheckedChanged += new System.EventHandler(this.rB6_9_CheckedChanged);
            // 
            // tB6_6
            // 
            this.tB6_6.Enabled = false;
            this.tB6_6.Location = new System.Drawing.Point(29, 109);
            this.tB6_6.Name = "tB6_6";
            this.tB6_6.Size = new System.Drawing.Size(100, 21);
            this.tB6_6.TabIndex = 108;
            this.tB6_6.Tag = "34";
            this.tB6_6.Text = "10000";
            this.tB6_6.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB6_6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB6_6.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lab6_16
            // 
            this.lab6_16.AutoSize = true;
            this.lab6_16.Enabled = false;
            this.lab6_16.Location = new System.Drawing.Point(26, 89);
            this.lab6_16.Name = "lab6_16";
            this.lab6_16.Size = new System.Drawing.Size(187, 15);
            this.lab6_16.TabIndex = 107;
            this.lab6_16.Text = "每圈的位置命令脈波數設定(PA45)";
            // 
            // gB6_1
            // 
            this.gB6_1.Controls.Add(this.pan6_3);
            this.gB6_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB6_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB6_1.Location = new System.Drawing.Point(13, 403);
            this.gB6_1.Name = "gB6_1";
            this.gB6_1.Size = new System.Drawing.Size(330, 171);
            this.gB6_1.TabIndex = 103;
            this.gB6_1.TabStop = false;
            this.gB6_1.Text = "電子齒輪設定(PA06,PA07,PC32)";
            this.gB6_1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan6_3
            // 
            this.pan6_3.Controls.Add(this.pan6_5);
            this.pan6_3.Controls.Add(this.pan6_4);
            this.pan6_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan6_3.Location = new System.Drawing.Point(3, 17);
            this.pan6_3.Name = "pan6_3";
            this.pan6_3.Size = new System.Drawing.Size(324, 151);
            this.pan6_3.TabIndex = 0;
            // 
            // pan6_5
            // 
            this.pan6_5.Controls.Add(this.lab6_15);
            this.pan6_5.Controls.Add(this.lab6_6);
        }
    }
}
