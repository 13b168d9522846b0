/*
 * A Windows Forms control sends jog commands to a device over USB and flips its direction
 * parameter. Each command is a 4-character hex string, sent as ASCII bytes through
 * Communication.USB_PCToDSP on channel 9. The set button writes a mode value, an acc/dec value and
 * a speed value, and starts timer_JOG. The direction buttons send a code while they are held and
 * "0000" when released. The stop button stops the timer and clears the mode value. Nothing here
 * stops the direction buttons from being used before the set button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace UsbConnect_DD
{
    public class LinearMotor_JogTest : LinearMotorBase
    {
        /// <summary>
        /// Owns timer_JOG, so Dispose also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_JogTest_Pos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_JogTest_Spd;
        private System.Windows.Forms.Button bt_JogTest_SpdSet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bt_JogTest_END;
        private System.Windows.Forms.Button bt_JogTest_Neg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_JogTest_Acc_Dec;
        private System.Windows.Forms.Button bt_JogTest_InverseDir;
        /// <summary>
        /// Set up in InitializeComponent with a 2 ms interval; as a Forms timer it ticks on the UI
        /// thread, so each tick's USB read runs there.
        /// </summary>
        public System.Windows.Forms.Timer timer_JOG;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label7;

        public LinearMotor_JogTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The timer is started before the text boxes are parsed, so if int.Parse throws on text
        /// that is not a number, polling keeps running and nothing is sent.
        /// </summary>
        private void Bt_JogTest_SpdSet_Click(object sender, EventArgs e)
        {
            timer_JOG.Start();
            byte[] buff = new byte[4];
            byte[] buff_Acc_Dec = new byte[4];
            byte[] buff_JOG = new byte[4];
            string err;
            // "X4" gives at least four uppercase hex digits, for example 1000 becomes "03E8". Only
            // the first four characters are copied by the loop, so 70000 ("11170") sends "1117"
            // and -1 ("FFFFFFFF") sends "FFFF".
            string s_RPM = int.Parse(tb_JogTest_Spd.Text).ToString("X4");
            string s_AccDec = int.Parse(tb_JogTest_Acc_Dec.Text).ToString("X4");
            // JOG Lock
            string s_jog_pros = "0003";

            // Each character is cast to its ASCII code, so the buffers hold text: '0' becomes
            // 0x30, not 0.
            for (int i = 0; i < 4; i++)
            {
                buff[i] = (byte)s_RPM[i];
                buff_Acc_Dec[i] = (byte)s_AccDec[i];
                buff_JOG[i] = (byte)s_jog_pros[i];
            }

            // The three writes go out in this order: mode to slot 1, acc/dec to slot 2, then speed
            // to slot 3. Each call overwrites err, so the check below sees only the error from the
            // last write.
            Communication.USB_PCToDSP(9, 1, ref buff_JOG, 0, 4, out err);
            Communication.USB_PCToDSP(9, 2, ref buff_Acc_Dec, 0, 4, out err);
            Communication.USB_PCToDSP(9, 3, ref buff, 0, 4, out err);

            // An empty err string means success; anything else is shown together with message 4.
            if (err != "")
                MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                    com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// While the button is held, slot 4 holds "0001"; the MouseUp handler resets it to "0000",
        /// so motion lasts only while the mouse is pressed.
        /// </summary>
        private void bt_JogTest_Pos_MouseDown(object sender, MouseEventArgs e)
        {
            byte[] buff = new byte[4];
            string JOG_Sign_Pos= "0001";
            string err;

            for (int i = 0; i < 4; i++)
            {
                buff[i] = (byte)JOG_Sign_Pos[i];
            }

            Communication.USB_PCToDSP(9, 4, ref buff, 0, 4, out err);
            if (err != "")
                MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                    com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Sends the same release code "0000" to slot 4 as the negative button's MouseUp.
        /// </summary>
        private void bt_JogTest_Pos_MouseUp(object sender, MouseEventArgs e)
        {
            byte[] buff = new byte[4];
            string JOG_Sign_Pos = "0000";
            string err;

            for (int i = 0; i < 4; i++)
            {
                buff[i] = (byte)JOG_Sign_Pos[i];
            }
            Communication.USB_PCToDSP(9, 4, ref buff, 0, 4, out err);

            if (err != "")
                MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                    com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        /// <summary>
        /// Same as the positive button, but sends "0002" to slot 4.
        /// </summary>
        private void Bt_JogTest_Neg_MouseDown(object sender, MouseEventArgs e)
        {
            byte[] buff = new byte[4];
            string JOG_Sign_Pos = "0002";
            string err;

            for (int i = 0; i < 4; i++)
                buff[i] = (byte)JOG_Sign_Pos[i];

            Communication.USB_PCToDSP(9, 4, ref buff, 0, 4, out err);
            if (err != "")
                MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                    com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void Bt_JogTest_Neg_MouseUp(object sender, MouseEventArgs e)
        {
            byte[] buff = new byte[4];
            string JOG_Sign_Pos = "0000";
            string err;

            for (int i = 0; i < 4; i++)
            {
                buff[i] = (byte)JOG_Sign_Pos[i];
            }
            Communication.USB_PCToDSP(9, 4, ref buff, 0, 4, out err);

            if (err != "")
                MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                    com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Stops polling first, then writes "0000" to slot 1, the same slot the set button loads
        /// with "0003".
        /// </summary>
        private void Bt_JogTest_END_Click(object sender, EventArgs e)
        {
            timer_JOG.Stop();

            // JOG Unlock
            byte[] buff = new byte[4];
            string s_jog_pros = "0000";
            string err;

            for (int i = 0; i < 4; i++)
                buff[i] = (byte)s_jog_pros[i];

            Communication.USB_PCToDSP(9, 1, ref buff, 0, 4, out err);

            if (err != "")
                MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                    com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Reads four bytes from channel 9 slot 0 into a local buffer; both the data and err are
        /// thrown away after each tick.
        /// </summary>
        private void timer_JOG_Tick(object sender, EventArgs e)
        {
            byte[] buff_TorqueArrive = new byte[4];
            string err;

            Communication.USB_DSPtoPC(9, 0, ref buff_TorqueArrive, 0, 4, out err);
        }

        /// <summary>
        /// Reads parameter 68 of channel 3 and writes back the opposite value: "0001" if it was 0,
        /// otherwise "0000". A warning then tells the user to power-cycle the device.
        /// </summary>
        private void Bt_JogTest_InverseDir_Click(object sender, EventArgs e)
        {
            byte[] buff = new byte[4];
            string err;

            Communication.USB_DSPtoPC(3,68,ref buff,0,4,out err);
            if (err != "")
              MessageBox.Show(GlobalVariable.MessageString[3] + "==>" + err,
                    com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            { 
                // Parses the four ASCII bytes as hex, for example "0001" gives 1, and stores the
                // result as the decimal string "1" in a shared global. Bytes that are not hex
                // digits make Convert.ToInt32 throw.
                int buff_PA35 = Convert.ToInt32(Encoding.ASCII.GetString(buff), 16);
                GlobalVariable.buff_PA35_string = buff_PA35.ToString();
            }

            // If the read failed, the global keeps its earlier value, and that stale value decides
            // which value is written.
            if (GlobalVariable.buff_PA35_string == "0")
            {
                buff = new byte[4];
                string s_inverse_on = "0001";

                for (int i = 0; i < 4; i++)
                    buff[i] = (byte)s_inverse_on[i];

                Communication.USB_PCToDSP(3, 68, ref buff, 0, 4, out err);

                if (err != "")
                {
                    MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                        com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A failed write returns without the power-cycle warning.
                    return;
                }
                else
                {
                    MessageBox.Show(com.telvovo.LRAP.Utility.T("請斷電重開"), com.telvovo.LRAP.Utility.T("警告"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                buff = new byte[4];
                string s_inverse_off = "0000";

                for (int i = 0; i < 4; i++)
                    buff[i] = (byte)s_inverse_off[i];

                Communication.USB_PCToDSP(3, 68, ref buff, 0, 4, out err);

                if (err != "")
                {
                    MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + err,
                        com.telvovo.LRAP.Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show(com.telvovo.LRAP.Utility.T("請斷電重開"), com.telvovo.LRAP.Utility.T("警告"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Replaces every visible caption with its translation from Utility.T.
        /// </summary>
        public override void Relocale()
        {
            this.bt_JogTest_Pos.Text = com.telvovo.LRAP.Utility.T("正方向運轉");
            this.label4.Text = com.telvovo.LRAP.Utility.T("方向確認");
            this.label1.Text = com.telvovo.LRAP.Utility.T("速度");
            this.bt_JogTest_SpdSet.Text = com.telvovo.LRAP.Utility.T("設置");
            this.groupBox1.Text = com.telvovo.LRAP.Utility.T("JOG運轉");
            this.label3.Text = com.telvovo.LRAP.Utility.T(" (ms *註1)");
            this.label2.Text = com.telvovo.LRAP.Utility.T("加/減速度");
            this.bt_JogTest_Neg.Text = com.telvovo.LRAP.Utility.T("反方向運轉");
            this.bt_JogTest_END.Text = com.telvovo.LRAP.Utility.T("停止");
            this.bt_JogTest_InverseDir.Text = com.telvovo.LRAP.Utility.T("反轉方向");
            this.label5.Text = com.telvovo.LRAP.Utility.T("反轉方向操作步驟:\r\n\r\n1.點選「反轉方向」。\r\n2.驅動器「斷電重啟」");
            this.label7.Text = com.telvovo.LRAP.Utility.T("*註1\r\n此參數代表線馬速度由0 ~ 5000[mm/s](固定)所需的時間，範圍為0~20000。\r\n");


            // Chinese cultures (zh-TW, zh-CN) get larger label fonts and the zh_TW picture; every
            // other culture gets smaller fonts and the en_US picture.
            if(com.telvovo.LRAP.Utility.GetCurrentCulture().Name == "zh-TW" ||
                com.telvovo.LRAP.Utility.GetCurrentCulture().Name == "zh-CN")
            {
                this.label5.Font = new Font(this.label5.Font.FontFamily, 12.0f, this.label5.Font.Style);
                this.label2.Font = new Font(this.label2.Font.FontFamily, 16.0f, this.label2.Font.Style);
                this.pictureBox5.Image = global::UsbConnect_DD.Properties.Resources.線馬調整進度表_Direct_zh_TW;
            }
            else
            {
                this.label5.Font = new Font(this.label5.Font.FontFamily, 11.0f, this.label5.Font.Style);
                this.label2.Font = new Font(this.label2.Font.FontFamily, 14.0f, this.label2.Font.Style);
                this.pictureBox5.Image = global::UsbConnect_DD.Properties.Resources.線馬調整進度表_Direct_en_US;
            }
        }

        /// <summary>
        /// Releases the component container, which holds the timer, only when disposing from code,
        /// then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls and attaches the mouse, click and tick handlers. The
        /// timer is registered in components so it is disposed with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinearMotor_JogTest));
            this.bt_JogTest_Pos = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_JogTest_Spd = new System.Windows.Forms.TextBox();
            this.bt_JogTest_SpdSet = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_JogTest_Acc_Dec = new System.Windows.Forms.TextBox();
            this.bt_JogTest_Neg = new System.Windows.Forms.Button();
            this.bt_JogTest_END = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.timer_JOG = new System.Windows.Forms.Timer(this.components);
            this.bt_JogTest_InverseDir = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_JogTest_Pos
            // 
            this.bt_JogTest_Pos.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bt_JogTest_Pos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_JogTest_Pos.Location = new System.Drawing.Point(213, 142);
            this.bt_JogTest_Pos.Name = "bt_JogTest_Pos";
            this.bt_JogTest_Pos.Size = new System.Drawing.Size(101, 42);
            this.bt_JogTest_Pos.TabIndex = 3;
            this.bt_JogTest_Pos.Text = "正方向運轉";
            this.bt_JogTest_Pos.UseVisualStyleBackColor = true;
            this.bt_JogTest_Pos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bt_JogTest_Pos_MouseDown);
            this.bt_JogTest_Pos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bt_JogTest_Pos_MouseUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("微軟正黑體", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(181, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 38);
            this.label4.TabIndex = 76;
            this.label4.Text = "方向確認";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(34, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 27);
            this.label1.TabIndex = 77;
            this.label1.Text = "速度";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label15.Location = new System.Drawing.Point(145, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 16);
            this.label15.TabIndex = 78;
            this.label15.Text = " (rpm)";
            // 
            // tb_JogTest_Spd
            // 
            this.tb_JogTest_Spd.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tb_JogTest_Spd.Location = new System.Drawing.Point(213, 52);
            this.tb_JogTest_Spd.Name = "tb_JogTest_Spd";
            this.tb_JogTest_Spd.Size = new System.Drawing.Size(101, 33);
            this.tb_JogTest_Spd.TabIndex = 0;
            this.tb_JogTest_Spd.Text = "0";
            this.tb_JogTest_Spd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_JogTest_SpdSet
            // 
            this.bt_JogTest_SpdSet.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bt_JogTest_SpdSet.ForeColor = System.Drawing.Color.Blue;
            this.bt_JogTest_SpdSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_JogTest_SpdSet.Location = new System.Drawing.Point(320, 49);
            this.bt_JogTest_SpdSet.Name = "bt_JogTest_SpdSet";
            this.bt_JogTest_SpdSet.Size = new System.Drawing.Size(105, 86);
            this.bt_JogTest_SpdSet.TabIndex = 2;
            this.bt_JogTest_SpdSet.Text = "設置";
            this.bt_JogTest_SpdSet.UseVisualStyleBackColor = true;
            this.bt_JogTest_SpdSet.Click += new System.EventHandler(this.Bt_JogTest_SpdSet_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tb_JogTest_Acc_Dec);
            this.groupBox1.Controls.Add(this.bt_JogTest_Neg);
            this.groupBox1.Controls.Add(this.bt_JogTest_END);
            this.groupBox1.Controls.Add(this.bt_JogTest_Pos);
            this.groupBox1.Controls.Add(this.bt_JogTest_SpdSet);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_JogTest_Spd);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(369, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(454, 245);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "JOG運轉";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(34, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 27);
            this.label2.TabIndex = 84;
            this.label2.Text = "加/減速度";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_JogTest_Acc_Dec
            // 
            this.tb_JogTest_Acc_Dec.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tb_JogTest_Acc_Dec.Location = new System.Drawing.Point(213, 95);
            this.tb_JogTest_Acc_Dec.Name = "tb_JogTest_Acc_Dec";
            this.tb_JogTest_Acc_Dec.Size = new System.Drawing.Size(101, 33);
            this.tb_JogTest_Acc_Dec.TabIndex = 1;
            this.tb_JogTest_Acc_Dec.Text = "1000";
            this.tb_JogTest_Acc_Dec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_JogTest_Neg
            // 
            this.bt_JogTest_Neg.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bt_JogTest_Neg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_JogTest_Neg.Location = new System.Drawing.Point(323, 141);
            this.bt_JogTest_Neg.Name = "bt_JogTest_Neg";
            this.bt_JogTest_Neg.Size = new System.Drawing.Size(102, 42);
            this.bt_JogTest_Neg.TabIndex = 4;
            this.bt_JogTest_Neg.Text = "反方向運轉";
            this.bt_JogTest_Neg.UseVisualStyleBackColor = true;
            this.bt_JogTest_Neg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bt_JogTest_Neg_MouseDown);
            this.bt_JogTest_Neg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bt_JogTest_Neg_MouseUp);
            // 
            // bt_JogTest_END
            // 
            this.bt_JogTest_END.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bt_JogTest_END.ForeColor = System.Drawing.Color.Red;
            this.bt_JogTest_END.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_JogTest_END.Location = new System.Drawing.Point(213, 190);
            this.bt_JogTest_END.Name = "bt_JogTest_END";
            this.bt_JogTest_END.Size = new System.Drawing.Size(214, 42);
            this.bt_JogTest_END.TabIndex = 5;
            this.bt_JogTest_END.Text = "停止";
            this.bt_JogTest_END.UseVisualStyleBackColor = true;
            this.bt_JogTest_END.Click += new System.EventHandler(this.Bt_JogTest_END_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(145, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 16);
            this.label3.TabIndex = 85;
            this.label3.Text = " (ms *註1)";
            // 
            // timer_JOG
            // 
            this.timer_JOG.Interval = 2;
            this.timer_JOG.Tick += new System.EventHandler(this.timer_JOG_Tick);
            // 
            // bt_JogTest_InverseDir
            // 
            this.bt_JogTest_InverseDir.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.bt_JogTest_InverseDir.Location = new System.Drawing.Point(408, 342);
            this.bt_JogTest_InverseDir.Name = "bt_JogTest_InverseDir";
            this.bt_JogTest_InverseDir.Size = new System.Drawing.Size(378, 62);
            this.bt_JogTest_InverseDir.TabIndex = 7;
            this.bt_JogTest_InverseDir.Text = "反轉方向";
            this.bt_JogTest_InverseDir.UseVisualStyleBackColor = true;
            this.bt_JogTest_InverseDir.Click += new System.EventHandler(this.Bt_JogTest_InverseDir_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(177, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 84);
            this.label5.TabIndex = 84;
            this.label5.Text = "反轉方向操作步驟:\r\n\r\n1.點選「反轉方向」。\r\n2.驅動器「斷電重啟」";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(0, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(150, 500);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 85;
            this.pictureBox5.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(156, 421);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(559, 63);
            this.label7.TabIndex = 86;
            this.label7.Text = "*註1\r\n此參數代表馬達轉速由0 ~ 5000[rpm](固定)所需的時間，範圍為0~20000。\r\n*此註解的數值待確認*\r\n";
            // 
            // LinearMotor_JogTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bt_JogTest_InverseDir);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Name = "LinearMotor_JogTest";
            this.Size = new System.Drawing.Size(905, 500);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
