using System.Drawing;
using System.Windows.Forms;
using com.telvovo.LRAP;

namespace UsbConnect_DD
{
    /// <summary>
    /// A wizard page: the progress table with its step marked (線馬調整進度表_&lt;step&gt; in
    /// Properties.Resources) and the page's title.
    /// </summary>
    public class LinearMotorPage : LinearMotorBase
    {
        readonly string step;
        readonly string title;
        protected readonly PictureBox pictureBox_Progress = new PictureBox();
        protected readonly Label label_Title = new Label();

        public LinearMotorPage(string step, string title)
        {
            this.step = step;
            this.title = title;
            pictureBox_Progress.Location = new Point(0, 0);
            pictureBox_Progress.Size = new Size(150, 500);
            pictureBox_Progress.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Progress.Image = Picture("線馬調整進度表_" + step, true);
            label_Title.AutoSize = true;
            label_Title.Font = new Font("微軟正黑體", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            label_Title.Location = new Point(181, 32);
            label_Title.Text = title;
            Font = new Font("微軟正黑體", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Size = new Size(905, 500);
            Controls.Add(pictureBox_Progress);
            Controls.Add(label_Title);
        }

        /// <summary>
        /// Both Chinese cultures get the zh_TW picture, every other culture the en_US one.
        /// </summary>
        protected static bool IsChinese
        {
            get { return Utility.GetCurrentCulture().Name == "zh-TW" || Utility.GetCurrentCulture().Name == "zh-CN"; }
        }

        protected static Image Picture(string name, bool chinese)
        {
            return (Image)Properties.Resources.ResourceManager.GetObject(name + (chinese ? "_zh_TW" : "_en_US"));
        }

        public override void Relocale()
        {
            label_Title.Text = Utility.T(title);
            pictureBox_Progress.Image = Picture("線馬調整進度表_" + step, IsChinese);
        }
    }

    /// <summary>
    /// Page 0: the initial parameters are confirmed.
    /// </summary>
    public class LinearMotor_InitPara : LinearMotorPage
    {
        public LinearMotor_InitPara() : base("Base", "初始參數確認") { }
    }

    /// <summary>
    /// Page 1: the distance between the magnetic tracks is verified.
    /// </summary>
    public class LinearMotor_PositionFb_1 : LinearMotorPage
    {
        public LinearMotor_PositionFb_1() : base("Pos", "磁軌之間的距離驗證") { }
    }

    /// <summary>
    /// Page 2: the motor's direction is confirmed.
    /// </summary>
    public class LinearMotor_PositionFb_2 : LinearMotorPage
    {
        public LinearMotor_PositionFb_2() : base("Moto", "確認馬達方向") { }
    }

    /// <summary>
    /// Page 3: temperature calibration.
    /// </summary>
    public class LinearMotor_Temp_1 : LinearMotorPage
    {
        public LinearMotor_Temp_1() : base("Temp", "溫度校正") { }
    }

    /// <summary>
    /// Page 4: the motor's magnetic track is checked.
    /// </summary>
    public class LinearMotor_Temp_2 : LinearMotorPage
    {
        public LinearMotor_Temp_2() : base("Temp", "馬達磁軌流程檢查") { }
    }

    /// <summary>
    /// Page 6 when manual tuning is chosen.
    /// </summary>
    public class LinearMotor_ManualTune : LinearMotorPage
    {
        public LinearMotor_ManualTune() : base("Manual", "人工調整") { }
    }

    /// <summary>
    /// Page 6 when auto tuning is chosen.
    /// </summary>
    public class LinearMotor_AutoTune : LinearMotorPage
    {
        public LinearMotor_AutoTune() : base("Auto", "自動調整") { }
    }

    /// <summary>
    /// Page 10: the wizard is done.
    /// </summary>
    public class LinearMotor_End : LinearMotorPage
    {
        public LinearMotor_End() : base("End", "調整完成") { }
    }

    /// <summary>
    /// Page 0 of SDC_A drives.
    /// </summary>
    public class LinearMotor_InitPara_E : LinearMotor_InitPara
    {
    }

    /// <summary>
    /// Page 4 of SDC_A drives.
    /// </summary>
    public class LinearMotor_Temp_2_E : LinearMotor_Temp_2
    {
    }

    /// <summary>
    /// Page 5 of SDC_A drives, which tune without the manual/auto choice.
    /// </summary>
    public class LinearMotor_TuneSelect_E : LinearMotorPage
    {
        public LinearMotor_TuneSelect_E() : base("Auto", "自動調整") { }
    }

    /// <summary>
    /// Page 8: pole detection, with its flow chart (磁極檢測流程圖).
    /// </summary>
    public class LinearMotor_PoleCheck : LinearMotorPage
    {
        readonly PictureBox pictureBox_Flow = new PictureBox();

        public LinearMotor_PoleCheck()
            : base("Mag", "磁極偵測")
        {
            pictureBox_Flow.Location = new Point(181, 90);
            pictureBox_Flow.Size = new Size(700, 400);
            pictureBox_Flow.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Flow.Image = Picture("磁極檢測流程圖", true);
            Controls.Add(pictureBox_Flow);
        }

        public override void Relocale()
        {
            base.Relocale();
            pictureBox_Flow.Image = Picture("磁極檢測流程圖", IsChinese);
        }
    }

    /// <summary>
    /// Page 5: manual or auto tuning, which decides what page 6 shows.
    /// </summary>
    public class LinearMotor_TuneSelect : LinearMotorPage
    {
        readonly RadioButton rb_ManualTuning = new RadioButton();
        readonly RadioButton rb_AutoTuning = new RadioButton();

        public LinearMotor_TuneSelect()
            : base("Manual", "選擇調整方式")
        {
            rb_AutoTuning.Location = new Point(220, 120);
            rb_ManualTuning.Location = new Point(220, 180);
            foreach (RadioButton rb in new[] { rb_AutoTuning, rb_ManualTuning })
            {
                rb.AutoSize = true;
                rb.Font = new Font("微軟正黑體", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                Controls.Add(rb);
            }
            rb_AutoTuning.Text = "自動調整";
            rb_ManualTuning.Text = "人工調整";
            rb_AutoTuning.Checked = true;
        }

        public bool Rb_ManualTuningChecked
        {
            get { return rb_ManualTuning.Checked; }
        }

        public override void Relocale()
        {
            base.Relocale();
            rb_AutoTuning.Text = Utility.T("自動調整");
            rb_ManualTuning.Text = Utility.T("人工調整");
        }
    }
}
