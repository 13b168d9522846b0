/*
 * Lays out and captions parameter controls, wiring each text box to shared change, keypress and
 * validation handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalvoNor.FunctionDlg;

 
namespace GalvoNor.FunctionDlg
{
    unsafe partial class Para_init : FunctionForm
    {
        #region Component Designer generated code
        /// <summary>
        /// Assigns properties and nesting only; every referenced control must already exist, or
        /// this throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart3()
        {

            this.rB1_7.Location = new System.Drawing.Point(10, 22);
            this.rB1_7.Name = "rB1_7";
            this.rB1_7.Size = new System.Drawing.Size(246, 19);
            this.rB1_7.TabIndex = 1;
            this.rB1_7.Text = "x=1:SON自動與SG短路，不需配線來控制";
            this.rB1_7.UseVisualStyleBackColor = true;
            // 
            // rB1_6
            // 
            this.rB1_6.AutoSize = true;
            this.rB1_6.Checked = true;
            this.rB1_6.Location = new System.Drawing.Point(10, 3);
            this.rB1_6.Name = "rB1_6";
            this.rB1_6.Size = new System.Drawing.Size(294, 19);
            this.rB1_6.TabIndex = 0;
            this.rB1_6.TabStop = true;
            this.rB1_6.Text = "x=0:SON與SG的開路、短路由驅動器外部線路控制";
            this.rB1_6.UseVisualStyleBackColor = true;
            // 
            //  groupBox1_4
            // 
            this.gB1_4.Controls.Add(this.pan1_6);
            this.gB1_4.Controls.Add(this.lab1_6);
            this.gB1_4.Controls.Add(this.lab1_7);
            this.gB1_4.Controls.Add(this.tB1_3);
            this.gB1_4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB1_4.Location = new System.Drawing.Point(362, 37);
            this.gB1_4.Name = "gB1_4";
            this.gB1_4.Size = new System.Drawing.Size(330, 150);
            this.gB1_4.TabIndex = 3;
            this.gB1_4.TabStop = false;
            this.gB1_4.Text = "檢出器輸出脈波數設定(PA14,PA39)";
            this.gB1_4.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan1_6
            // 
            this.pan1_6.Controls.Add(this.rB1_5);
            this.pan1_6.Controls.Add(this.rB1_4);
            this.pan1_6.Controls.Add(this.lab1_8);
            this.pan1_6.Location = new System.Drawing.Point(5, 53);
            this.pan1_6.Name = "pan1_6";
            this.pan1_6.Size = new System.Drawing.Size(319, 91);
            this.pan1_6.TabIndex = 8;
            // 
            // rB1_5
            // 
            this.rB1_5.Location = new System.Drawing.Point(50, 50);
            this.rB1_5.Name = "rB1_5";
            this.rB1_5.Size = new System.Drawing.Size(244, 35);
            this.rB1_5.TabIndex = 10;
            this.rB1_5.Text = "分周比設定  (馬達迴轉一圈輸出的脈波數為 : 馬達每轉脈波數 / PA14設定值)";
            this.rB1_5.UseVisualStyleBackColor = true;
            // 
            // rB1_4
            // 
            this.rB1_4.Checked = true;
            this.rB1_4.Location = new System.Drawing.Point(50, 11);
            this.rB1_4.Name = "rB1_4";
            this.rB1_4.Size = new System.Drawing.Size(244, 35);
            this.rB1_4.TabIndex = 9;
            this.rB1_4.TabStop = true;
            this.rB1_4.Text = "輸出脈波設定  (馬達迴轉一圈輸出的脈波數為 : PA14的設定值)";
            this.rB1_4.UseVisualStyleBackColor = true;
            // 
            // lab1_8
            // 
            this.lab1_8.AutoSize = true;
            this.lab1_8.Location = new System.Drawing.Point(2, 15);
            this.lab1_8.Name = "lab1_8";
            this.lab1_8.Size = new System.Drawing.Size(43, 15);
            this.lab1_8.TabIndex = 8;
            this.lab1_8.Text = "PA39.z";
            // 
            // lab1_6
            // 
            this.lab1_6.AutoSize = true;
            this.lab1_6.Location = new System.Drawing.Point(7, 28);
            this.lab1_6.Name = "lab1_6";
            this.lab1_6.Size = new System.Drawing.Size(35, 15);
            this.lab1_6.TabIndex = 2;
            this.lab1_6.Text = "PA14";
            // 
            // lab1_7
            // 
            this.lab1_7.AutoSize = true;
            this.lab1_7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab1_7.Location = new System.Drawing.Point(154, 28);
            this.lab1_7.Name = "lab1_7";
            this.lab1_7.Size = new System.Drawing.Size(138, 15);
            this.lab1_7.TabIndex = 1;
            this.lab1_7.Text = "Pulse/rev   (4~4194304)";
            // 
            // tB1_3
            // 
            this.tB1_3.Location = new System.Drawing.Point(48, 26);
            this.tB1_3.MaxLength = 7;
            this.tB1_3.Name = "tB1_3";
            this.tB1_3.Size = new System.Drawing.Size(100, 21);
            this.tB1_3.TabIndex = 0;
            this.tB1_3.Tag = "3";
            this.tB1_3.Text = "10000";
            this.tB1_3.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB1_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB1_3.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  groupBox1_0
            // 
            this.gB1_0.BorderColor = System.Drawing.Color.Black;
            this.gB1_0.Controls.Add(this.pan1_0);
            this.gB1_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB1_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB1_0.Location = new System.Drawing.Point(13, 37);
            this.gB1_0.Name = "gB1_0";
            this.gB1_0.Size = new System.Drawing.Size(330, 78);
            this.gB1_0.TabIndex = 0;
            this.gB1_0.TabStop = false;
            this.gB1_0.Text = "旋轉方向選擇(PA35.x)";
            this.gB1_0.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan1_0
            // 
            this.pan1_0.Controls.Add(this.rB1_1);
            this.pan1_0.Controls.Add(this.rB1_0);
            this.pan1_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan1_0.Location = new System.Drawing.Point(3, 17);
            this.pan1_0.Name = "pan1_0";
            this.pan1_0.Size = new System.Drawing.Size(324, 58);
            this.pan1_0.TabIndex = 0;
            // 
            // rB1_1
            // 
            this.rB1_1.AutoSize = true;
            this.rB1_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB1_1.Location = new System.Drawing.Point(10, 28);
            this.rB1_1.Name = "rB1_1";
            this.rB1_1.Size = new System.Drawing.Size(192, 19);
            this.rB1_1.TabIndex = 1;
            this.rB1_1.Text = "1:正轉方向CW，反轉方向CCW";
            this.rB1_1.UseVisualStyleBackColor = true;
            // 
            // rB1_0
            // 
            this.rB1_0.AutoSize = true;
            this.rB1_0.Checked = true;
            this.rB1_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB1_0.Location = new System.Drawing.Point(10, 4);
            this.rB1_0.Name = "rB1_0";
            this.rB1_0.Size = new System.Drawing.Size(192, 19);
            this.rB1_0.TabIndex = 0;
            this.rB1_0.TabStop = true;
            this.rB1_0.Text = "0:正轉方向CCW，反轉方向CW";
            this.rB1_0.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.but_WRITE2_Parameter);
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.but_READ2_Parameter);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(713, 534);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "內部";
            // 
            // but_WRITE2_Parameter
            // 
            this.but_WRITE2_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.but_WRITE2_Parameter.Location = new System.Drawing.Point(243, 486);
            this.but_WRITE2_Parameter.Name = "but_WRITE2_Parameter";
            this.but_WRITE2_Parameter.Size = new System.Drawing.Size(115, 40);
            this.but_WRITE2_Parameter.TabIndex = 10;
            this.but_WRITE2_Parameter.Text = "寫入此畫面資料";
            this.but_WRITE2_Parameter.UseVisualStyleBackColor = true;
            this.but_WRITE2_Parameter.Click += new System.EventHandler(this.but_WRITE2_Parameter_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.gB2_2);
            this.panel2.Controls.Add(this.gB2_1);
            this.panel2.Controls.Add(this.gB2_0);
            this.panel2.Controls.Add(this.btn2_0);
            this.panel2.Location = new System.Drawing.Point(-2, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(717, 478);
            this.panel2.TabIndex = 2;
            // 
            //  groupBox2_2
            // 
            this.gB2_2.Controls.Add(this.panel3);
            this.gB2_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB2_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB2_2.Location = new System.Drawing.Point(13, 234);
            this.gB2_2.Name = "gB2_2";
            this.gB2_2.Size = new System.Drawing.Size(679, 188);
            this.gB2_2.TabIndex = 104;
            this.gB2_2.TabStop = false;
            this.gB2_2.Text = "內部轉矩限制(PA05,PC25)";
            this.gB2_2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lab2_48);
            this.panel3.Controls.Add(this.lab2_46);
            this.panel3.Controls.Add(this.tB2_12);
            this.panel3.Controls.Add(this.lab2_47);
            this.panel3.Controls.Add(this.lab2_45);
            this.panel3.Controls.Add(this.tB2_11);
            this.panel3.Controls.Add(this.lab2_44);
            this.panel3.Controls.Add(this.tableLayoutPanel3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 17);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(673, 168);
            this.panel3.TabIndex = 0;
            // 
            //  label2_48
            // 
            this.lab2_48.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_48.Location = new System.Drawing.Point(548, 11);
            this.lab2_48.Name = "lab2_48";
            this.lab2_48.Size = new System.Drawing.Size(15, 15);
            this.lab2_48.TabIndex = 112;
            this.lab2_48.Text = "%";
            // 
            //  label2_46
            // 
            this.lab2_46.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_46.Location = new System.Drawing.Point(390, 11);
            this.lab2_46.Name = "lab2_46";
            this.lab2_46.Size = new System.Drawing.Size(15, 15);
            this.lab2_46.TabIndex = 111;
            this.lab2_46.Text = "%";
            // 
            //  textBox2_12
            // 
            this.tB2_12.Location = new System.Drawing.Point(476, 9);
            this.tB2_12.Name = "tB2_12";
            this.tB2_12.Size = new System.Drawing.Size(68, 21);
            this.tB2_12.TabIndex = 110;
            this.tB2_12.Tag = "36";
            this.tB2_12.Text = "100";
            this.tB2_12.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_12.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_47
            // 
            this.lab2_47.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_47.Location = new System.Drawing.Point(433, 11);
            this.lab2_47.Name = "lab2_47";
            this.lab2_47.Size = new System.Drawing.Size(40, 15);
            this.lab2_47.TabIndex = 109;
            this.lab2_47.Text = "PC25";
            // 
            //  label2_45
            // 
            this.lab2_45.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_45.Location = new System.Drawing.Point(279, 11);
            this.lab2_45.Name = "lab2_45";
            this.lab2_45.Size = new System.Drawing.Size(40, 15);
            this.lab2_45.TabIndex = 108;
            this.lab2_45.Text = "PA05";
            // 
            //  textBox2_11
            // 
            this.tB2_11.Location = new System.Drawing.Point(320, 9);
            this.tB2_11.Name = "tB2_11";
            this.tB2_11.Size = new System.Drawing.Size(68, 21);
            this.tB2_11.TabIndex = 107;
            this.tB2_11.Tag = "35";
            this.tB2_11.Text = "100";
            this.tB2_11.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_11.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_44
            // 
            this.lab2_44.AutoSize = true;
            this.lab2_44.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_44.ForeColor = System.Drawing.Color.Blue;
            this.lab2_44.Location = new System.Drawing.Point(3, 24);
            this.lab2_44.Name = "lab2_44";
            this.lab2_44.Size = new System.Drawing.Size(103, 15);
            this.lab2_44.TabIndex = 106;
            this.lab2_44.Text = "DI 要選 TL or TL1";
            // 
            //  tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.29017F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel3.Controls.Add(this.panel7, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel8, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel9, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel10, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lab2_54, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lab2_53, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lab2_52, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lab2_51, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lab2_50, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lab2_49, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 43);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(666, 114);
            this.tableLayoutPanel3.TabIndex = 105;
            // 
            //  panel7
            // 
            this.panel7.Controls.Add(this.lab2_64);
            this.panel7.Controls.Add(this.lab2_65);
            this.panel7.Controls.Add(this.lab2_63);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(518, 29);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(147, 84);
            this.panel7.TabIndex = 22;
            // 
            //  label2_64
            // 
            this.lab2_64.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_64.Location = new System.Drawing.Point(8, 24);
            this.lab2_64.Name = "lab2_64";
            this.lab2_64.Size = new System.Drawing.Size(130, 15);
            this.lab2_64.TabIndex = 115;
            this.lab2_64.Text = "=>100%(PC05)";
            // 
            //  label2_65
            // 
            this.lab2_65.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_65.Location = new System.Drawing.Point(8, 48);
            this.lab2_65.Name = "lab2_65";
            this.lab2_65.Size = new System.Drawing.Size(130, 30);
            this.lab2_65.TabIndex = 114;
            this.lab2_65.Text = "TLA<PC25設定值      =>TLA";
            // 
            //  label2_63
            // 
            this.lab2_63.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_63.Location = new System.Drawing.Point(8, 7);
            this.lab2_63.Name = "lab2_63";
            this.lab2_63.Size = new System.Drawing.Size(130, 15);
            this.lab2_63.TabIndex = 113;
            this.lab2_63.Text = "TLA>PC25設定值";
            // 
            //  panel8
            // 
            this.panel8.Controls.Add(this.lab2_62);
            this.panel8.Controls.Add(this.lab2_60);
            this.panel8.Controls.Add(this.lab2_61);
            this.panel8.Controls.Add(this.lab2_59);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(373, 29);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(144, 84);
            this.panel8.TabIndex = 21;
            // 
            //  label2_62
            // 
            this.lab2_62.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_62.Location = new System.Drawing.Point(7, 64);
            this.lab2_62.Name = "lab2_62";
            this.lab2_62.Size = new System.Drawing.Size(130, 15);
            this.lab2_62.TabIndex = 114;
            this.lab2_62.Text = "=>100%(PC25)";
            // 
            //  label2_60
            // 
            this.lab2_60.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_60.Location = new System.Drawing.Point(7, 24);
            this.lab2_60.Name = "lab2_60";
            this.lab2_60.Size = new System.Drawing.Size(130, 15);
            this.lab2_60.TabIndex = 113;
            this.lab2_60.Text = "=>100%(PA05)";
            // 
            //  label2_61
            // 
            this.lab2_61.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_61.Location = new System.Drawing.Point(7, 48);
            this.lab2_61.Name = "lab2_61";
            this.lab2_61.Size = new System.Drawing.Size(130, 15);
            this.lab2_61.TabIndex = 112;
            this.lab2_61.Text = "PC25設定值<PA05";
            // 
            //  label2_59
            // 
            this.lab2_59.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_59.Location = new System.Drawing.Point(7, 7);
            this.lab2_59.Name = "lab2_59";
            this.lab2_59.Size = new System.Drawing.Size(130, 15);
            this.lab2_59.TabIndex = 111;
            this.lab2_59.Text = "PC25設定值>PA05";
            // 
            //  panel9
            // 
            this.panel9.Controls.Add(this.lab2_57);
            this.panel9.Controls.Add(this.lab2_58);
            this.panel9.Controls.Add(this.lab2_56);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(228, 29);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(144, 84);
            this.panel9.TabIndex = 20;
            // 
            //  label2_57
            // 
            this.lab2_57.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_57.Location = new System.Drawing.Point(7, 24);
            this.lab2_57.Name = "lab2_57";
            this.lab2_57.Size = new System.Drawing.Size(130, 15);
            this.lab2_57.TabIndex = 112;
            this.lab2_57.Text = "=>100%(PA05)";
            // 
            //  label2_58
            // 
            this.lab2_58.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_58.Location = new System.Drawing.Point(7, 48);
            this.lab2_58.Name = "lab2_58";
            this.lab2_58.Size = new System.Drawing.Size(130, 30);
            this.lab2_58.TabIndex = 111;
            this.lab2_58.Text = "TLA<PA05設定值      =>TLA";
            // 
            //  label2_56
            // 
            this.lab2_56.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_56.Location = new System.Drawing.Point(7, 7);
            this.lab2_56.Name = "lab2_56";
            this.lab2_56.Size = new System.Drawing.Size(130, 15);
            this.lab2_56.TabIndex = 110;
            this.lab2_56.Text = "TLA>PA05設定值";
            // 
            //  panel10
            // 
            this.panel10.Controls.Add(this.lab2_66);
            this.panel10.Controls.Add(this.lab2_55);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(83, 29);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(144, 84);
            this.panel10.TabIndex = 19;
            // 
            //  label2_66
            // 
            this.lab2_66.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_66.Location = new System.Drawing.Point(7, 24);
            this.lab2_66.Name = "lab2_66";
            this.lab2_66.Size = new System.Drawing.Size(130, 15);
            this.lab2_66.TabIndex = 113;
            this.lab2_66.Text = "=>100%(PA05)";
            // 
            //  label2_55
            // 
            this.lab2_55.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_55.Location = new System.Drawing.Point(7, 7);
            this.lab2_55.Name = "lab2_55";
            this.lab2_55.Size = new System.Drawing.Size(130, 15);
            this.lab2_55.TabIndex = 109;
            this.lab2_55.Text = "PA05設定值";
            // 
            //  label2_54
            // 
            this.lab2_54.AutoSize = true;
            this.lab2_54.BackColor = System.Drawing.Color.Silver;
            this.lab2_54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_54.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_54.Location = new System.Drawing.Point(1, 29);
            this.lab2_54.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_54.Name = "lab2_54";
            this.lab2_54.Size = new System.Drawing.Size(81, 84);
            this.lab2_54.TabIndex = 14;
            this.lab2_54.Text = "命令來源";
            this.lab2_54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //  label2_53
            // 
            this.lab2_53.AutoSize = true;
            this.lab2_53.BackColor = System.Drawing.Color.Silver;
            this.lab2_53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_53.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_53.Location = new System.Drawing.Point(518, 1);
            this.lab2_53.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_53.Name = "lab2_53";
            this.lab2_53.Size = new System.Drawing.Size(147, 27);
            this.lab2_53.TabIndex = 13;
            this.lab2_53.Text = "1/1";
            this.lab2_53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //  label2_52
            // 
            this.lab2_52.AutoSize = true;
            this.lab2_52.BackColor = System.Drawing.Color.Silver;
            this.lab2_52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_52.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_52.Location = new System.Drawing.Point(373, 1);
            this.lab2_52.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_52.Name = "lab2_52";
            this.lab2_52.Size = new System.Drawing.Size(144, 27);
            this.lab2_52.TabIndex = 12;
            this.lab2_52.Text = "1/0";
            this.lab2_52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //  label2_51
            // 
            this.lab2_51.AutoSize = true;
            this.lab2_51.BackColor = System.Drawing.Color.Silver;
            this.lab2_51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_51.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_51.Location = new System.Drawing.Point(228, 1);
            this.lab2_51.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_51.Name = "lab2_51";
            this.lab2_51.Size = new System.Drawing.Size(144, 27);
            this.lab2_51.TabIndex = 11;
            this.lab2_51.Text = "0/1";
            this.lab2_51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //  label2_50
            // 
            this.lab2_50.AutoSize = true;
            this.lab2_50.BackColor = System.Drawing.Color.Silver;
            this.lab2_50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_50.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_50.Location = new System.Drawing.Point(83, 1);
            this.lab2_50.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_50.Name = "lab2_50";
            this.lab2_50.Size = new System.Drawing.Size(144, 27);
            this.lab2_50.TabIndex = 10;
            this.lab2_50.Text = "0/0";
            this.lab2_50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //  label2_49
            // 
            this.lab2_49.AutoSize = true;
            this.lab2_49.BackColor = System.Drawing.Color.Silver;
            this.lab2_49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_49.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_49.Location = new System.Drawing.Point(1, 1);
            this.lab2_49.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_49.Name = "lab2_49";
            this.lab2_49.Size = new System.Drawing.Size(81, 27);
            this.lab2_49.TabIndex = 0;
            this.lab2_49.Text = "TL1/TL";
            this.lab2_49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //  groupBox2_1
            // 
            this.gB2_1.Controls.Add(this.pan2_12);
            this.gB2_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB2_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB2_1.Location = new System.Drawing.Point(13, 442);
            this.gB2_1.Name = "gB2_1";
            this.gB2_1.Size = new System.Drawing.Size(679, 174);
            this.gB2_1.TabIndex = 103;
            this.gB2_1.TabStop = false;
            this.gB2_1.Text = "扭矩限制(PC73~PC75)";
            this.gB2_1.Visible = false;
            this.gB2_1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan2_12
            // 
            this.pan2_12.Controls.Add(this.lab2_27);
            this.pan2_12.Controls.Add(this.tableLayoutPanel2);
            this.pan2_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_12.Location = new System.Drawing.Point(3, 17);
            this.pan2_12.Name = "pan2_12";
            this.pan2_12.Size = new System.Drawing.Size(673, 154);
            this.pan2_12.TabIndex = 0;
            // 
            // label2_27
            // 
            this.lab2_27.AutoSize = true;
            this.lab2_27.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_27.ForeColor = System.Drawing.Color.Blue;
            this.lab2_27.Location = new System.Drawing.Point(3, 9);
            this.lab2_27.Name = "lab2_27";
            this.lab2_27.Size = new System.Drawing.Size(112, 15);
            this.lab2_27.TabIndex = 106;
            this.lab2_27.Text = "DI 要選 TC1 or TC2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.29017F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.92746F));
            this.tableLayoutPanel2.Controls.Add(this.pan2_10, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.pan2_9, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.pan2_8, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.pan2_13, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lab2_33, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lab2_32, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lab2_31, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lab2_30, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lab2_29, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lab2_28, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 28);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(666, 114);
            this.tableLayoutPanel2.TabIndex = 105;
            // 
            // panel2_10
            // 
            this.pan2_10.Controls.Add(this.lab2_43);
            this.pan2_10.Controls.Add(this.lab2_40);
            this.pan2_10.Controls.Add(this.tB2_10);
            this.pan2_10.Controls.Add(this.lab2_37);
            this.pan2_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_10.Location = new System.Drawing.Point(518, 29);
            this.pan2_10.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_10.Name = "pan2_10";
            this.pan2_10.Size = new System.Drawing.Size(147, 84);
            this.pan2_10.TabIndex = 22;
            // 
            //  label2_43
            // 
            this.lab2_43.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_43.Location = new System.Drawing.Point(7, 59);
            this.lab2_43.Name = "lab2_43";
            this.lab2_43.Size = new System.Drawing.Size(92, 17);
            this.lab2_43.TabIndex = 107;
            this.lab2_43.Text = "(-300~300)";
            // 
            //  label2_40
            // 
            this.lab2_40.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_40.Location = new System.Drawing.Point(102, 33);
            this.lab2_40.Name = "lab2_40";
            this.lab2_40.Size = new System.Drawing.Size(27, 21);
            this.lab2_40.TabIndex = 106;
            this.lab2_40.Text = "%";
            // 
            //  textBox2_10
            // 
            this.tB2_10.Location = new System.Drawing.Point(8, 32);
            this.tB2_10.Name = "tB2_10";
            this.tB2_10.Size = new System.Drawing.Size(91, 21);
            this.tB2_10.TabIndex = 105;
            this.tB2_10.Tag = "16";
            this.tB2_10.Text = "100";
            this.tB2_10.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_10.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_37
            // 
            this.lab2_37.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_37.Location = new System.Drawing.Point(7, 10);
            this.lab2_37.Name = "lab2_37";
            this.lab2_37.Size = new System.Drawing.Size(120, 30);
            this.lab2_37.TabIndex = 104;
            this.lab2_37.Text = "內部轉矩命令3";
            // 
            // panel2_9
            // 
            this.pan2_9.Controls.Add(this.lab2_42);
            this.pan2_9.Controls.Add(this.lab2_39);
            this.pan2_9.Controls.Add(this.tB2_9);
            this.pan2_9.Controls.Add(this.lab2_36);
            this.pan2_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_9.Location = new System.Drawing.Point(373, 29);
            this.pan2_9.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_9.Name = "pan2_9";
            this.pan2_9.Size = new System.Drawing.Size(144, 84);
            this.pan2_9.TabIndex = 21;
            // 
            //  label2_42
            // 
            this.lab2_42.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_42.Location = new System.Drawing.Point(7, 59);
            this.lab2_42.Name = "lab2_42";
            this.lab2_42.Size = new System.Drawing.Size(92, 17);
            this.lab2_42.TabIndex = 107;
            this.lab2_42.Text = "(-300~300)";
            // 
            //  label2_39
            // 
            this.lab2_39.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_39.Location = new System.Drawing.Point(102, 33);
            this.lab2_39.Name = "lab2_39";
            this.lab2_39.Size = new System.Drawing.Size(27, 21);
            this.lab2_39.TabIndex = 106;
            this.lab2_39.Text = "%";
            // 
            //  textBox2_9
            // 
            this.tB2_9.Location = new System.Drawing.Point(8, 32);
            this.tB2_9.Name = "tB2_9";
            this.tB2_9.Size = new System.Drawing.Size(91, 21);
            this.tB2_9.TabIndex = 105;
            this.tB2_9.Tag = "15";
            this.tB2_9.Text = "100";
            this.tB2_9.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_9.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_36
            // 
            this.lab2_36.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_36.Location = new System.Drawing.Point(7, 10);
            this.lab2_36.Name = "lab2_36";
            this.lab2_36.Size = new System.Drawing.Size(120, 30);
            this.lab2_36.TabIndex = 104;
            this.lab2_36.Text = "內部轉矩命令2";
            // 
            //  panel2_8
            // 
            this.pan2_8.Controls.Add(this.lab2_41);
            this.pan2_8.Controls.Add(this.lab2_38);
            this.pan2_8.Controls.Add(this.tB2_8);
            this.pan2_8.Controls.Add(this.lab2_35);
            this.pan2_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_8.Location = new System.Drawing.Point(228, 29);
            this.pan2_8.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_8.Name = "pan2_8";
            this.pan2_8.Size = new System.Drawing.Size(144, 84);
            this.pan2_8.TabIndex = 20;
            // 
            //  label2_41
            // 
            this.lab2_41.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_41.Location = new System.Drawing.Point(7, 59);
            this.lab2_41.Name = "lab2_41";
            this.lab2_41.Size = new System.Drawing.Size(92, 17);
            this.lab2_41.TabIndex = 107;
            this.lab2_41.Text = "(-300~300)";
            // 
            //  label2_38
            // 
            this.lab2_38.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_38.Location = new System.Drawing.Point(102, 33);
            this.lab2_38.Name = "lab2_38";
            this.lab2_38.Size = new System.Drawing.Size(27, 21);
            this.lab2_38.TabIndex = 106;
            this.lab2_38.Text = "%";
            // 
            //  textBox2_8
            // 
            this.tB2_8.Location = new System.Drawing.Point(8, 32);
            this.tB2_8.Name = "tB2_8";
            this.tB2_8.Size = new System.Drawing.Size(91, 21);
            this.tB2_8.TabIndex = 105;
            this.tB2_8.Tag = "14";
            this.tB2_8.Text = "100";
            this.tB2_8.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_8.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_35
            // 
            this.lab2_35.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_35.Location = new System.Drawing.Point(7, 10);
            this.lab2_35.Name = "lab2_35";
            this.lab2_35.Size = new System.Drawing.Size(120, 30);
            this.lab2_35.TabIndex = 104;
            this.lab2_35.Text = "內部轉矩命令1";
            // 
            // panel2_13
            // 
            this.pan2_13.Controls.Add(this.lab2_34);
            this.pan2_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_13.Location = new System.Drawing.Point(83, 29);
            this.pan2_13.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_13.Name = "pan2_13";
            this.pan2_13.Size = new System.Drawing.Size(144, 84);
            this.pan2_13.TabIndex = 19;
            // 
            // label2_34
            // 
            this.lab2_34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_34.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_34.Location = new System.Drawing.Point(0, 0);
            this.lab2_34.Name = "lab2_34";
            this.lab2_34.Size = new System.Drawing.Size(144, 84);
            this.lab2_34.TabIndex = 104;
            this.lab2_34.Text = "                類比命令                 (TC與LG間的電壓差)       範圍±10V";
            this.lab2_34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2_33
            // 
            this.lab2_33.AutoSize = true;
            this.lab2_33.BackColor = System.Drawing.Color.Silver;
            this.lab2_33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_33.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_33.Location = new System.Drawing.Point(1, 29);
            this.lab2_33.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_33.Name = "lab2_33";
            this.lab2_33.Size = new System.Drawing.Size(81, 84);
            this.lab2_33.TabIndex = 14;
            this.lab2_33.Text = "命令來源";
            this.lab2_33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2_32
            // 
            this.lab2_32.AutoSize = true;
            this.lab2_32.BackColor = System.Drawing.Color.Silver;
            this.lab2_32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_32.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_32.Location = new System.Drawing.Point(518, 1);
            this.lab2_32.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_32.Name = "lab2_32";
            this.lab2_32.Size = new System.Drawing.Size(147, 27);
            this.lab2_32.TabIndex = 13;
            this.lab2_32.Text = "1/1";
            this.lab2_32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2_31
            // 
            this.lab2_31.AutoSize = true;
            this.lab2_31.BackColor = System.Drawing.Color.Silver;
            this.lab2_31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_31.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_31.Location = new System.Drawing.Point(373, 1);
            this.lab2_31.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_31.Name = "lab2_31";
            this.lab2_31.Size = new System.Drawing.Size(144, 27);
            this.lab2_31.TabIndex = 12;
            this.lab2_31.Text = "1/0";
            this.lab2_31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2_30
            // 
            this.lab2_30.AutoSize = true;
            this.lab2_30.BackColor = System.Drawing.Color.Silver;
            this.lab2_30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_30.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_30.Location = new System.Drawing.Point(228, 1);
            this.lab2_30.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_30.Name = "lab2_30";
            this.lab2_30.Size = new System.Drawing.Size(144, 27);
            this.lab2_30.TabIndex = 11;
            this.lab2_30.Text = "0/1";
            this.lab2_30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2_29
            // 
            this.lab2_29.AutoSize = true;
            this.lab2_29.BackColor = System.Drawing.Color.Silver;
            this.lab2_29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_29.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_29.Location = new System.Drawing.Point(83, 1);
            this.lab2_29.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_29.Name = "lab2_29";
            this.lab2_29.Size = new System.Drawing.Size(144, 27);
            this.lab2_29.TabIndex = 10;
            this.lab2_29.Text = "0/0";
            this.lab2_29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2_28
            // 
            this.lab2_28.AutoSize = true;
            this.lab2_28.BackColor = System.Drawing.Color.Silver;
            this.lab2_28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_28.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_28.Location = new System.Drawing.Point(1, 1);
            this.lab2_28.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_28.Name = "lab2_28";
            this.lab2_28.Size = new System.Drawing.Size(81, 27);
            this.lab2_28.TabIndex = 0;
            this.lab2_28.Text = "TC2/TC1";
            this.lab2_28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //  groupBox2_0
            // 
            this.gB2_0.Controls.Add(this.pan2_11);
            this.gB2_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gB2_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gB2_0.Location = new System.Drawing.Point(13, 37);
            this.gB2_0.Name = "gB2_0";
            this.gB2_0.Size = new System.Drawing.Size(679, 174);
            this.gB2_0.TabIndex = 102;
            this.gB2_0.TabStop = false;
            this.gB2_0.Text = "速度命令限制來源(PC05~PC12)";
            this.gB2_0.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // pan2_11
            // 
            this.pan2_11.Controls.Add(this.lab2_0);
            this.pan2_11.Controls.Add(this.tableLayoutPanel1);
            this.pan2_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_11.Location = new System.Drawing.Point(3, 17);
            this.pan2_11.Name = "pan2_11";
            this.pan2_11.Size = new System.Drawing.Size(673, 154);
            this.pan2_11.TabIndex = 0;
            // 
            // label2_0
            // 
            this.lab2_0.AutoSize = true;
            this.lab2_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_0.ForeColor = System.Drawing.Color.Blue;
            this.lab2_0.Location = new System.Drawing.Point(3, 10);
            this.lab2_0.Name = "lab2_0";
            this.lab2_0.Size = new System.Drawing.Size(155, 15);
            this.lab2_0.TabIndex = 106;
            this.lab2_0.Text = "DI 要選 SP1 or SP2 or SP3";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel1.Controls.Add(this.pan2_7, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.pan2_6, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.pan2_5, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.pan2_4, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.pan2_3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.pan2_2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.pan2_1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab2_10, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab2_9, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_8, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_7, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_6, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab2_1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pan2_0, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 28);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.31858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.68142F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(667, 114);
            this.tableLayoutPanel1.TabIndex = 105;
            // 
            // panel2_7
            // 
            this.pan2_7.Controls.Add(this.lab2_26);
            this.pan2_7.Controls.Add(this.tB2_7);
            this.pan2_7.Controls.Add(this.lab2_18);
            this.pan2_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_7.Location = new System.Drawing.Point(591, 33);
            this.pan2_7.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_7.Name = "pan2_7";
            this.pan2_7.Size = new System.Drawing.Size(75, 80);
            this.pan2_7.TabIndex = 25;
            // 
            //  label2_26
            // 
            this.lab2_26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_26.Location = new System.Drawing.Point(3, 60);
            this.lab2_26.Name = "lab2_26";
            this.lab2_26.Size = new System.Drawing.Size(65, 30);
            this.lab2_26.TabIndex = 106;
            this.lab2_26.Text = "rpm";
            // 
            //  textBox2_7
            // 
            this.tB2_7.Location = new System.Drawing.Point(2, 37);
            this.tB2_7.Name = "tB2_7";
            this.tB2_7.Size = new System.Drawing.Size(68, 21);
            this.tB2_7.TabIndex = 105;
            this.tB2_7.Tag = "13";
            this.tB2_7.Text = "800";
            this.tB2_7.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_7.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_18
            // 
            this.lab2_18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_18.Location = new System.Drawing.Point(2, 2);
            this.lab2_18.Name = "lab2_18";
            this.lab2_18.Size = new System.Drawing.Size(55, 30);
            this.lab2_18.TabIndex = 104;
            this.lab2_18.Text = "內部速度命令7";
            // 
            // panel2_6
            // 
            this.pan2_6.Controls.Add(this.lab2_25);
            this.pan2_6.Controls.Add(this.tB2_6);
            this.pan2_6.Controls.Add(this.lab2_17);
            this.pan2_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_6.Location = new System.Drawing.Point(518, 33);
            this.pan2_6.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_6.Name = "pan2_6";
            this.pan2_6.Size = new System.Drawing.Size(72, 80);
            this.pan2_6.TabIndex = 24;
            // 
            //  label2_25
            // 
            this.lab2_25.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_25.Location = new System.Drawing.Point(3, 60);
            this.lab2_25.Name = "lab2_25";
            this.lab2_25.Size = new System.Drawing.Size(65, 30);
            this.lab2_25.TabIndex = 106;
            this.lab2_25.Text = "rpm";
            // 
            //  textBox2_6
            // 
            this.tB2_6.Location = new System.Drawing.Point(2, 37);
            this.tB2_6.Name = "tB2_6";
            this.tB2_6.Size = new System.Drawing.Size(68, 21);
            this.tB2_6.TabIndex = 105;
            this.tB2_6.Tag = "12";
            this.tB2_6.Text = "500";
            this.tB2_6.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_6.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_17
            // 
            this.lab2_17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_17.Location = new System.Drawing.Point(2, 2);
            this.lab2_17.Name = "lab2_17";
            this.lab2_17.Size = new System.Drawing.Size(55, 30);
            this.lab2_17.TabIndex = 104;
            this.lab2_17.Text = "內部速度命令6";
            // 
            // panel2_5
            // 
            this.pan2_5.Controls.Add(this.lab2_24);
            this.pan2_5.Controls.Add(this.tB2_5);
            this.pan2_5.Controls.Add(this.lab2_16);
            this.pan2_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_5.Location = new System.Drawing.Point(445, 33);
            this.pan2_5.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_5.Name = "pan2_5";
            this.pan2_5.Size = new System.Drawing.Size(72, 80);
            this.pan2_5.TabIndex = 23;
            // 
            //  label2_24
            // 
            this.lab2_24.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_24.Location = new System.Drawing.Point(3, 60);
            this.lab2_24.Name = "lab2_24";
            this.lab2_24.Size = new System.Drawing.Size(65, 30);
            this.lab2_24.TabIndex = 106;
            this.lab2_24.Text = "rpm";
            // 
            //  textBox2_5
            // 
            this.tB2_5.Location = new System.Drawing.Point(2, 37);
            this.tB2_5.Name = "tB2_5";
            this.tB2_5.Size = new System.Drawing.Size(68, 21);
            this.tB2_5.TabIndex = 105;
            this.tB2_5.Tag = "11";
            this.tB2_5.Text = "300";
            this.tB2_5.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_16
            // 
            this.lab2_16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_16.Location = new System.Drawing.Point(2, 2);
            this.lab2_16.Name = "lab2_16";
            this.lab2_16.Size = new System.Drawing.Size(55, 30);
            this.lab2_16.TabIndex = 104;
            this.lab2_16.Text = "內部速度命令5";
            // 
            // panel2_4
            // 
            this.pan2_4.Controls.Add(this.lab2_23);
            this.pan2_4.Controls.Add(this.tB2_4);
            this.pan2_4.Controls.Add(this.lab2_15);
            this.pan2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_4.Location = new System.Drawing.Point(372, 33);
            this.pan2_4.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_4.Name = "pan2_4";
            this.pan2_4.Size = new System.Drawing.Size(72, 80);
            this.pan2_4.TabIndex = 22;
            // 
            //  label2_23
            // 
            this.lab2_23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_23.Location = new System.Drawing.Point(3, 60);
            this.lab2_23.Name = "lab2_23";
            this.lab2_23.Size = new System.Drawing.Size(65, 30);
            this.lab2_23.TabIndex = 106;
            this.lab2_23.Text = "rpm";
            // 
            //  textBox2_4
            // 
            this.tB2_4.Location = new System.Drawing.Point(2, 37);
            this.tB2_4.Name = "tB2_4";
            this.tB2_4.Size = new System.Drawing.Size(68, 21);
            this.tB2_4.TabIndex = 105;
            this.tB2_4.Tag = "10";
            this.tB2_4.Text = "200";
            this.tB2_4.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_4.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_15
            // 
            this.lab2_15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_15.Location = new System.Drawing.Point(2, 2);
            this.lab2_15.Name = "lab2_15";
            this.lab2_15.Size = new System.Drawing.Size(55, 30);
            this.lab2_15.TabIndex = 104;
            this.lab2_15.Text = "內部速度命令4";
            // 
            // panel2_3
            // 
            this.pan2_3.Controls.Add(this.lab2_22);
            this.pan2_3.Controls.Add(this.tB2_3);
            this.pan2_3.Controls.Add(this.lab2_14);
            this.pan2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_3.Location = new System.Drawing.Point(299, 33);
            this.pan2_3.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_3.Name = "pan2_3";
            this.pan2_3.Size = new System.Drawing.Size(72, 80);
            this.pan2_3.TabIndex = 21;
            // 
            //  label2_22
            // 
            this.lab2_22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_22.Location = new System.Drawing.Point(3, 60);
            this.lab2_22.Name = "lab2_22";
            this.lab2_22.Size = new System.Drawing.Size(65, 30);
            this.lab2_22.TabIndex = 106;
            this.lab2_22.Text = "rpm";
            // 
            //  textBox2_3
            // 
            this.tB2_3.Location = new System.Drawing.Point(2, 37);
            this.tB2_3.Name = "tB2_3";
            this.tB2_3.Size = new System.Drawing.Size(68, 21);
            this.tB2_3.TabIndex = 105;
            this.tB2_3.Tag = "9";
            this.tB2_3.Text = "1000";
            this.tB2_3.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_3.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_14
            // 
            this.lab2_14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_14.Location = new System.Drawing.Point(2, 2);
            this.lab2_14.Name = "lab2_14";
            this.lab2_14.Size = new System.Drawing.Size(55, 30);
            this.lab2_14.TabIndex = 104;
            this.lab2_14.Text = "內部速度命令3";
            // 
            // panel2_2
            // 
            this.pan2_2.Controls.Add(this.lab2_21);
            this.pan2_2.Controls.Add(this.tB2_2);
            this.pan2_2.Controls.Add(this.lab2_13);
            this.pan2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_2.Location = new System.Drawing.Point(226, 33);
            this.pan2_2.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_2.Name = "pan2_2";
            this.pan2_2.Size = new System.Drawing.Size(72, 80);
            this.pan2_2.TabIndex = 20;
            // 
            //  label2_21
            // 
            this.lab2_21.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_21.Location = new System.Drawing.Point(3, 60);
            this.lab2_21.Name = "lab2_21";
            this.lab2_21.Size = new System.Drawing.Size(65, 30);
            this.lab2_21.TabIndex = 106;
            this.lab2_21.Text = "rpm";
            // 
            //  textBox2_2
            // 
            this.tB2_2.Location = new System.Drawing.Point(2, 37);
            this.tB2_2.Name = "tB2_2";
            this.tB2_2.Size = new System.Drawing.Size(68, 21);
            this.tB2_2.TabIndex = 105;
            this.tB2_2.Tag = "8";
            this.tB2_2.Text = "500";
            this.tB2_2.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_13
            // 
            this.lab2_13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_13.Location = new System.Drawing.Point(2, 2);
            this.lab2_13.Name = "lab2_13";
            this.lab2_13.Size = new System.Drawing.Size(55, 30);
            this.lab2_13.TabIndex = 104;
            this.lab2_13.Text = "內部速度命令2";
            // 
            // panel2_1
            // 
            this.pan2_1.Controls.Add(this.lab2_20);
            this.pan2_1.Controls.Add(this.tB2_1);
            this.pan2_1.Controls.Add(this.lab2_12);
            this.pan2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2_1.Location = new System.Drawing.Point(153, 33);
            this.pan2_1.Margin = new System.Windows.Forms.Padding(0);
            this.pan2_1.Name = "pan2_1";
            this.pan2_1.Size = new System.Drawing.Size(72, 80);
            this.pan2_1.TabIndex = 19;
            // 
            // label2_20
            // 
            this.lab2_20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_20.Location = new System.Drawing.Point(3, 60);
            this.lab2_20.Name = "lab2_20";
            this.lab2_20.Size = new System.Drawing.Size(65, 30);
            this.lab2_20.TabIndex = 106;
            this.lab2_20.Text = "rpm";
            // 
            //  textBox2_1
            // 
            this.tB2_1.Location = new System.Drawing.Point(2, 37);
            this.tB2_1.Name = "tB2_1";
            this.tB2_1.Size = new System.Drawing.Size(68, 21);
            this.tB2_1.TabIndex = 105;
            this.tB2_1.Tag = "7";
            this.tB2_1.Text = "100";
            this.tB2_1.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tB2_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tB2_1.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            //  label2_12
            // 
            this.lab2_12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab2_12.Location = new System.Drawing.Point(2, 2);
            this.lab2_12.Name = "lab2_12";
            this.lab2_12.Size = new System.Drawing.Size(55, 30);
            this.lab2_12.TabIndex = 104;
            this.lab2_12.Text = "內部速度命令1";
            // 
            // label2_10
            // 
            this.lab2_10.AutoSize = true;
            this.lab2_10.BackColor = System.Drawing.Color.Silver;
            this.lab2_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab2_10.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab2_10.Location = new System.Drawing.Point(1, 33);
            this.lab2_10.Margin = new System.Windows.Forms.Padding(0);
            this.lab2_10.Name = "lab2_10";
            this.lab2_10.Size = new System.Drawing.Size(78, 80);
            this.lab2_10.TabIndex = 9;
            this.lab2_10.Text = "命令來源";
        }
        #endregion

    }
}
