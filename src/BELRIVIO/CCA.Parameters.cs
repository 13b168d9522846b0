using System;
using System.Threading;
using System.Windows.Forms;

namespace BELRIVIO
{
    public partial class CCA
    {
        communication COMClass;
        ParamTable PTable;
        E_Cam_Integration ECamIntegration;
        int Captstartflag, Compstartflag, ccflag, ActiveFlag, TableCount;
        // Capture (0) and compare (1): whether the poll watches it, and its start parameter.
        bool[] ThreadType = new bool[2];
        string[] ThreadPC = new string[2];
        Thread thread;
        bool ReadEndFlg;
        string CCAerrmessage = "Stop the capture or compare first.";
        string errstr_Amount, PC_Amount, ReadData_Amount;
        int ReadDataInt_Amount;
        byte[] buff;
        // The parameter boxes and their PC numbers: the array tab's first, so that the capture
        // and compare boxes win where both show one parameter.
        readonly TextBox[] ParamBoxes;
        readonly int[] ParamNumbers = { 41, 43, 47, 49, 59, 60, 41, 42, 43, 47, 48, 49 };

        public CCA()
        {
            InitializeComponent();
            ParamBoxes = new[] { textBox15, textBox16, textBox17, textBox18, textBox19, textBox20,
                textBox1, textBox2, textBox3, textBox6, textBox7, textBox8 };
            for (int i = 0; i < 10; i++)
                dataGridView3.Rows.Add();
            // Mono does not repaint row headers whose values change, as paging changes them.
            button14.Click += delegate { dataGridView3.Invalidate(); };
            button15.Click += delegate { dataGridView3.Invalidate(); };
            // Nor does it raise CellParsing when an edit is committed: the edit's end stands in.
            dataGridView3.CellEndEdit += (s, e) => dataGridView3_CellParsing(s, new DataGridViewCellParsingEventArgs(
                e.RowIndex, e.ColumnIndex, dataGridView3[e.ColumnIndex, e.RowIndex].Value, typeof(string), dataGridView3.DefaultCellStyle));
            button1.Text = button5.Text = Form1.LangCode.getLangData(320);
            label24.Text = Form1.LangCode.getLangData(389);
            SetHeaderCell();
            GetTableData();
            InitAmountLabel();
            InitMacroState();
        }

        /// <summary>
        /// PC44 (which 1, capture) or PC50 (2, compare) as last read, with its start bit (bit 0)
        /// set to bit, as decimal text.
        /// </summary>
        public string SetBitData(int which, int bit)
        {
            long value;
            long.TryParse(Form1.PTable.getParamData(which == 1 ? 44 : 50), out value);
            return ((value & ~1L) | (long)bit).ToString();
        }

        public void GetParamData()
        {
            PTable = new ParamTable();
            for (int i = 0; i < ParamBoxes.Length; i++)
                ParamBoxes[i].Text = PTable.getParamData(ParamNumbers[i]);
        }

        public void SetParamData()
        {
            PTable = new ParamTable();
            for (int i = 0; i < ParamBoxes.Length; i++)
                PTable.setParamData(ParamNumbers[i], ParamBoxes[i].Text);
        }

        // The macro tab: any parameter from PC41 to PC96, chosen in comboBox1, its value in
        // textBox4 and its address in label28.
        public void InitMacroComboBox()
        {
            comboBox1.Items.Clear();
            for (int i = 41; i <= 96; i++)
                comboBox1.Items.Add("PC" + i);
        }

        public void InitMacroParameter()
        {
            comboBox1.SelectedIndex = 0;
            GetMacroValue();
        }

        public void GetMacroValue()
        {
            COMClass = new communication();
            int number = 41 + comboBox1.SelectedIndex;
            label28.Text = COMClass.MakeAddress(number);
            textBox4.Text = Form1.PTable.getParamData(number);
        }

        public void MacroServoWrite()
        {
            COMClass = new communication();
            int number = 41 + comboBox1.SelectedIndex;
            WriteCCAParamData(1, new[] { COMClass.MakeAddress(number) }, new[] { textBox4.Text });
            Form1.PTable.setParamData(number, textBox4.Text);
        }

        /// <summary>
        /// The servo state (0x0200); -1 when it cannot be read.
        /// </summary>
        public int GetServoState()
        {
            COMClass = new communication();
            string err;
            string ReadData = COMClass.ReadBRAMEVIAData(COMClass.MakeAddressServoState(), out err);
            if (err != "")
            {
                MessageBox.Show(err);
                return -1;
            }
            return int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Online, the capture/compare poll may run.
        /// </summary>
        public void EnableParam(bool enable)
        {
            ActiveFlag = enable ? 1 : 0;
        }

        public byte[] ReadState()
        {
            return buff;
        }

        public void UpdateState(byte[] saveBuf)
        {
            buff = saveBuf;
        }

        // Repeats the one-pass poll on a worker thread while capture or compare runs.
        void timer1_Tick(object sender, EventArgs e)
        {
            if ((ThreadType[0] || ThreadType[1]) && (thread == null || !thread.IsAlive))
                CaptCompThread();
        }

        void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetMacroValue();
        }

        void CCA_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            StopThread();
            CheckCaptComp();
        }
    }
}
