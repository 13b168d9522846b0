/*
 * Reads and writes the capture, compare, array and macro parameters and an 800-entry table on a
 * servo drive. The drive's hex text is converted to decimal text for ParamTable, and back to hex
 * when writing. Table transfers write a start index to PC93, then read or write PC94 once per
 * entry, taking each access as the next index. Capture and compare are toggled by setting or
 * clearing bit 0 of PC44 or PC50; while either runs, the timer starts a worker thread that makes
 * one StartCaptComp pass, marks an axis ended when its bit reads 0, and refreshes the live
 * displays through Invoke. dataGridView3 shows one 100-entry page chosen by TableCount, so
 * SetTableData must save the page before TableCount changes, and GetTableData and the color
 * methods redraw it afterward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using GalvoNor;

namespace BELRIVIO
{
    public partial class CCA : Form,IAsyncCommunicationRegister
    {
        //パラメータ関連
        public int GetServoData()
        {
            // Returns 1 only after every read succeeds and 0 otherwise. Each path that returns 0,
            // not just the offline one, leaves the wait cursor set, because the cursor is reset
            // only at the very end.
            Cursor.Current = Cursors.WaitCursor;
            // The COMClass field is replaced on each call. StartCaptComp also assigns it from the
            // worker thread, so the object held here can change while the poll runs.
            COMClass = new communication();
            //パラメータの読み込みルーチン
            string WriteString;
            // If the board is offline, the method returns 0 without resetting the wait cursor.
            ECamIntegration = new E_Cam_Integration();

            // E-Boardの状態を取得
            if (ECamIntegration.GetOnlineState() == false)
            {
                //オフライン状態のときは終了
                return 0;
            }
            string PCString;
            string ReadData;
            int ReadDataInt;
            string errstr;
            
             //パラメータ番号41から96まで
             for(int i=0;i<96-41+1;i++)
             {
                 // i runs from 0 to 55, so the parameter number 41 + i covers PC41 through PC96,
                 // the same range that comboBox1 offers on the macro tab.
                 PCString = COMClass.MakeAddress(41+i); // パラメータ番号41→0x0029
                ReadData = COMClass.ReadBRAMEVIAData(PCString, out errstr); //サーボから値を読み込む
                // An error ends the whole read. Parameters already stored in Form1.PTable by
                // earlier passes keep their new values, and the later ones keep their old values.
                if (errstr != "") //エラー処理
                {
                     MessageBox.Show(errstr);
                     return 0;
                 }
                 // The drive returns hex text, which is stored as decimal text. For example, "1F4"
                 // is stored as "500". int.Parse throws on an empty or non-hex reply.
                 ReadDataInt = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber); //数値変換
                 ReadData = ReadDataInt.ToString();
                 // The value is stored in the static Form1.PTable, while ReadCCAParamData and the
                 // table methods store into a new ParamTable held in the PTable field.
                 Form1.PTable.setParamData(41 + i, ReadData);
             }


             //パラメータ6(指令先位相の読み込み)
             for (int i = 0; i < 2; i++)
             {
                 // The PA parameters use their own address builder and their own setter,
                 // setParamDataPA. This loop reads PA6 and PA7.
                 PCString = COMClass.MakeAddressPA(6 + i); // パラメータ番号→0xE906#
                ReadData = COMClass.ReadBRAMEVIAData(PCString, out errstr); //サーボから値を読み込む
                if (errstr != "") //エラー処理
                {
                     MessageBox.Show(errstr);
                     return 0;
                 }
                 ReadDataInt = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber); //数値変換
                 ReadData = ReadDataInt.ToString();
                 Form1.PTable.setParamDataPA(6 + i, ReadData);
             }
          
             //パラメータ番号43　指令先位相の読み込み
            PCString = COMClass.MakeAddressPA(43);
            // PA43 is read with the same hex-to-decimal conversion and the same error handling as
            // the two loops above.
            ReadData = COMClass.ReadBRAMEVIAData(PCString, out errstr);
            if (errstr != "") //エラー処理
            {
                 MessageBox.Show(errstr);
                 return 0;
             }
             ReadDataInt = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber); //数値変換
             ReadData = ReadDataInt.ToString();
            Form1.PTable.setParamDataPA(43, ReadData);

            //テーブル番号の設定をゼロに設定し、その状態からテーブルの内容を読み込んでいきます。
            WriteString = (0).ToString("X");
            // WriteString is "0" here, so the table index on the drive is set to entry 0 before
            // the 800 reads that follow.
            PCString = COMClass.MakeAddress(93); //テーブル番号PC
            // A failed table-index write also shows the error in both status boxes. The parameter
            // reads above only show the message box.
            COMClass.WriteBRAMEVIAData(PCString, WriteString, out errstr); //パラメータの読込み
             if (errstr != "")
            {
                 MessageBox.Show(errstr);
                textBox5.Text = errstr;
                textBox10.Text = errstr;
                return 0;
             }
            // The PC94 address is built once and reused for all 800 reads. Which entry each read
            // returns depends on the index last written to PC93.
            PCString = COMClass.MakeAddress(94); //テーブルデータのPC

             // The count of 800 matches the full table size. A read error stops partway, leaving
             // entries before i updated and entries after it unchanged.
             for (int i = 0; i < 800; i++)
             {
                // Every pass reads the same PC94 address and stores the result as entry i. The
                // entries are therefore taken in order from the index set just before.
                ReadData = COMClass.ReadBRAMEVIAData(PCString, out errstr);
                if (errstr != "")
                {
                     MessageBox.Show(errstr);
                    textBox5.Text = errstr;
                    textBox10.Text = errstr;
                     return 0;
                 }
                 ReadDataInt = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber); //数値変換
                 ReadData = ReadDataInt.ToString();
                 // For example, a reply of "FFFF" is stored as entry i with the text "65535".
                 Form1.PTable.setTableData(i, ReadData);
            }
            Cursor.Current = Cursors.Default;
            return 1;
        }
        
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // The form's displays are refreshed only when every read succeeded. On any failure the
            // parameter boxes, the grid and the amount labels keep what they showed before.
            if (GetServoData() == 1)
            {
            // GetParamData fills all twelve parameter boxes, and GetTableData fills the grid page
            // selected by TableCount.
            GetParamData();
            GetTableData();
            GetMacroValue();
            // InitMacroParameter sets comboBox1 back to its first entry and reads the value again,
            // so afterward the macro tab shows PC41 whatever parameter was chosen before.
            InitMacroParameter();
            // GetAmountData reads PC43 and PC49 from the drive again rather than from the table
            // just filled.
            GetAmountData();
            MessageBox.Show(Form1.LangCode.getLangData(415));
        }
        }

        //パラメータの書き込みボタン
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            //パラメータの書き込みルーチン

            //現在のタブを選択します。
            int Ptype;
            // Tab indices 0 to 3 select capture, compare, array and macro. Any other index writes
            // nothing and shows no message.
            Ptype = tabControl11.SelectedIndex;
            if (Ptype == 0) //キャプチャー
            {
                CapServoWrite();
            }
            if (Ptype == 1) //コンペア
            {
                ComServoWrite();
            }
            if (Ptype == 2) //アレイ
            {
                ArrayServoWrite();
            }
            if (Ptype == 3) //マクロ
            {
                MacroServoWrite();
            }
        }

        //パラメータの読み（32bit）
        public Boolean ReadCCAParamData(int num, int ParamStartNum, string[] ReadAdd)
        {
            // ReadAdd must hold at least num addresses. Result i is stored as parameter
            // ParamStartNum + i, so the addresses must be consecutive parameters starting at
            // ParamStartNum. For example, button3 passes PC41 to PC44 with a start of 41.
            COMClass = new communication();
            PTable = new ParamTable();
            ECamIntegration = new E_Cam_Integration();
            
            // E-Boardの状態を取得
            if (ECamIntegration.GetOnlineState() == false)
            {
                //オフライン状態のときは終了
                textBox5.Text = Form1.LangCode.getLangData(419);
                textBox10.Text = Form1.LangCode.getLangData(419);
                // When offline, false is returned before any read and no message box is shown;
                // only the status boxes change.
                return false;
            }

            string err = "";
            string ReadData;
            int ReadDataInt;
            for(int i=0;i<num;i++)
            {
                ReadData = COMClass.ReadBRAMEVIAData(ReadAdd[i], out err); //サーボから値を読み込む
                if (err != "") //エラー処理
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    return false;
                }
                // int.Parse throws on an empty or non-hex reply. That is not reported through err.
                ReadDataInt = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber); //数値変換
                ReadData = ReadDataInt.ToString();
                PTable.setParamData(ParamStartNum + i, ReadData);
            }
                
            // GetParamData reloads all twelve boxes from a new ParamTable, not only the num values
            // just read.
            GetParamData(); //パラメータの取得(画面へ反映)
            textBox5.Text = Form1.LangCode.getLangData(416);
            textBox10.Text = Form1.LangCode.getLangData(416);
            MessageBox.Show(Form1.LangCode.getLangData(416));
            return true;
        }
        /// <summary>
        /// SetParamData first copies every box into the table. Then each of the first num entries
        /// of WriteData is sent as hex to the address at the same position in WriteAdd. For
        /// example, "500" is sent as "1f4".
        /// </summary>
        public void WriteCCAParamData(int num,string[] WriteAdd,string[] WriteData)
        {
            // SetParamData still runs when the loop below stops early, so the table holds the box
            // text even for values the drive never received.
            SetParamData(); //書き込み前にパラメータを取得する
            //32bitのパラメータを書き込みルーチンです。

            COMClass = new communication();
            string toBRAMEVIA;
            string err = "";
            long value;
            // An entry longer than 19 characters ends the whole write with no message. Addresses
            // before it have already been written, and none after it are sent.
            for (int i = 0; i < num; i++)
            {
                err = "";
                //文字列が入っていない時を考慮する
                if (WriteData[i].Length > 19)
                {
                    //-2147483648 ～　2147483647
                    //1234567890
                    return;
                }
                // An empty entry skips its address, so a blank box leaves that drive value as it
                // was.
                if (WriteData[i].Length == 0)
                {
                    continue;
                }
                // long.Parse throws on text such as "1.5" or "abc", which is not caught here.
                value = long.Parse(WriteData[i]);

                // SDHの16進数表現を生成
                toBRAMEVIA = Convert.ToString(value, 16);

                // サーボドライブに対して、パラメータを設定
                COMClass.WriteBRAMEVIAData(WriteAdd[i], toBRAMEVIA, out err);
                // On an error the remaining addresses are not written, and earlier writes are not
                // undone. The completion message is shown only after all num entries have been
                // written.
                if (err != "")
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    return;
                }

            }
            //書き込んだ後に読み込み処理を追加します。


            textBox5.Text = Form1.LangCode.getLangData(417);
            textBox10.Text = Form1.LangCode.getLangData(417);
            MessageBox.Show(Form1.LangCode.getLangData(417));
            // After a successful write the amount labels are refreshed from the drive's PC43 and
            // PC49.
            GetAmountData(); 
        }


        /// <summary>
        /// Reads entries StartNum up to the clamped end into the table, then redraws the current
        /// dataGridView3 page and reapplies its blue marks. The cursor is set to WaitCursor before
        /// the offline check, and the offline return leaves it that way.
        /// </summary>
        public void ReadCCATableData(int type,int StartNum,int Amount,int mode)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Amount becomes the exclusive end index, clamped to 800. For example, start 750 with
            // amount 100 gives an end of 800, so only 50 entries are read. A start of 800 or more
            // reads nothing.
            Amount += StartNum;
            if(Amount > 800)
            {
                Amount = 800;
            }
            COMClass = new communication();
            PTable = new ParamTable();
            ECamIntegration = new E_Cam_Integration();
            
            // E-Boardの状態を取得
            if (ECamIntegration.GetOnlineState() == false)
            {
                //オフライン状態のときは終了
                textBox5.Text = Form1.LangCode.getLangData(419);
                textBox10.Text = Form1.LangCode.getLangData(419);
                return;
            }
            
            //テーブル番号の設定
            string toBRAMEVIA = StartNum.ToString("X");
            string err = "";

            // StartNum is sent as uppercase hex without padding. For example, 250 becomes "FA", so
            // the reads below begin at entry 250.
            string PCString = COMClass.MakeAddress(93); //テーブル番号PC
            COMClass.WriteBRAMEVIAData(PCString, toBRAMEVIA, out err); //パラメータの読込み
             if (err != "")
             {
                // mode 1 is a silent read: errors and the completion message are not shown, and
                // the cursor is left as WaitCursor.
                if (mode != 1)
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                }
                    return;
            }
            //テーブルの値の取得
            PCString = COMClass.MakeAddress(94); //テーブルデータのPC
            string ReadData = "";
            int ReadDataInt;
            // Each read is stored at i, counting up from StartNum, so the table index and the
            // drive's index advance together.
            for (int i = StartNum; i < Amount; i++)
            {
                ReadData = COMClass.ReadBRAMEVIAData(PCString, out err);
                if (err != "")
                {
                    if (mode != 1)
                    {
                        MessageBox.Show(err);
                        textBox5.Text = err;
                        textBox10.Text = err;
                    }
                    return;
                }
                ReadDataInt = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber); //数値変換
                ReadData = ReadDataInt.ToString();
                PTable.setTableData(i, ReadData);
            }
            
            //読み込んだ値を反映
            GetTableData();
            // The page's colors are first cleared to black, then blue is restored only for entries
            // whose flag is set on the current page.
            GridColorClear();
            ChangeGridColorTypeFlag();
            Cursor.Current = Cursors.Default;
            if (mode != 1)
            {
                textBox5.Text = Form1.LangCode.getLangData(411);
                textBox10.Text = Form1.LangCode.getLangData(411);
                MessageBox.Show(Form1.LangCode.getLangData(411));
            }
        }

        /// <summary>
        /// Uploads all 800 entries starting at index 0, whatever range the grids show. The cursor
        /// is reset only if every write succeeds.
        /// </summary>
        public void WriteCCATableData()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The grid page that is on screen is saved into the table before uploading, so edits
            // on the current page are not lost.
            SetTableData();
            COMClass = new communication();
            PTable = new ParamTable();
            string err;
            //テーブルの位置を0にする
            string toBRAMEVIA = "00000000";
            err = "";
            
            // "00000000" selects entry 0, so the 800 writes that follow cover the table from its
            // first entry.
            string PCString = COMClass.MakeAddress(93); //テーブル番号PC
            COMClass.WriteBRAMEVIAData(PCString, toBRAMEVIA, out err); //パラメータの読込み
            if (err != "")
            {
                MessageBox.Show(err);
                textBox5.Text = err;
                textBox10.Text = err;
                return;
            }
                PCString = COMClass.MakeAddress(94); //テーブルデータのPC
 
            long value;
             for (int i = 0; i < 800; i++)
             {
                err = "";
                // long.Parse throws if any table entry is empty or not numeric. Entries are never
                // checked before this.
                value = long.Parse(PTable.getTableData(i));
                // Values are sent as lowercase hex without padding. For example, 255 is sent as
                // "ff".
                toBRAMEVIA = Convert.ToString(value, 16);
                COMClass.WriteBRAMEVIAData(PCString, toBRAMEVIA, out err);
                if (err != "")
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    return;
                }

            }
            Cursor.Current = Cursors.Default;
            textBox5.Text = Form1.LangCode.getLangData(412);
            textBox10.Text = Form1.LangCode.getLangData(412);
            MessageBox.Show(Form1.LangCode.getLangData(412));
         }
        
        //キャプチャーコンペアのエンド、スタートの処理の前に読み込み
        public int GetCaptCompEndBit(string str)
        {
            
            // ProcessBit gets 17 slots: 0 to 15 for the low 16 bits and slot 16 for the bits above
            // them.
            int BitNum = 16;
            if (str == "") { str = "0"; }
            // Hex parse of the raw drive reply. A non-hex reply throws; an empty reply has already
            // been mapped to "0" so it reads as 0, meaning ended.
            int ReadDataInt = int.Parse(str, System.Globalization.NumberStyles.HexNumber); //数値変換            

            int[] ProcessBit = new int[BitNum + 1];
            //ビットの取り出し作業
            int i = 0;
            // Outside bits 4 to 11, bits 0 to 3 and 12 to 15 are copied one slot each. For
            // example, 0x1001 sets slots 0 and 12.
            for (; i < BitNum; i++)
            {
                if (4 <= i && i < 12)
                {
                    // Nibbles 1 and 2 (bits 4-11) are one-hot expanded: a nibble value of 0..3
                    // sets the matching one of four slots. For example, nibble 1 = 2 sets
                    // ProcessBit[6]. The i += 3 plus the loop's i++ then moves on to the next
                    // nibble.
                    int low1 = ReadDataInt >> (i / 4 * 4) & 0xf;
                    for (int j = 0; j < 4; j++)
                    {
                        if (low1 == j)
                        {
                            ProcessBit[i + j] = 1;

                        }
                        else
                        {
                            ProcessBit[i + j] = 0;
                        }
                    }
                    i += 3;
                }
                else
                {
                    ProcessBit[i] = (ReadDataInt >> i) & 0x1;
                }
            }
            // After the loop i is 16, so this last slot takes the high byte from bit 16 up. The
            // method still returns only bit 0, which the poll treats as "still running" when it is
            // 1.
            ProcessBit[i] = (ReadDataInt >> i) & 0xff;
            // For example, a reply of "1" returns 1 (still running), while "10" returns 0 (ended),
            // since 0x10 has bit 0 clear.
            return ProcessBit[0];
        }




        /// <summary>
        /// Reads PC42 and PC48 straight from the drive into textBox2 and textBox7. It is called
        /// through Invoke from the poll, so its drive reads run on the UI thread while the worker
        /// waits.
        /// </summary>
        public void GetAxisData()
        {
            COMClass = new communication();

            int iResult;
            string ResultString;
            string ReadData;
            string errstr = "";
            string PC;
  
            //位相オフセット
            PC = COMClass.MakeAddress(42);
            ReadData = COMClass.ReadBRAMEVIAData(PC, out errstr);
            if (errstr != "")
            {
                // A failed read sets ccflag to stop the background refresh until capture or
                // compare is restarted.
                ccflag = 1;
                return;
    }
            // An empty or non-hex reply makes int.Parse throw; only a non-empty error string sets
            // ccflag.
            iResult = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber);
            ResultString = iResult.ToString();
            // textBox2 is also a capture parameter box, so each refresh replaces whatever text it
            // held with the drive's current PC42.
            textBox2.Text = ResultString;
            errstr = "";
            
            //移動平均回数
            PC = COMClass.MakeAddress(48);
            ReadData = COMClass.ReadBRAMEVIAData(PC, out errstr);
            if (errstr != "")
            {
                ccflag = 1;
                return;
        }
            iResult = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber);
            ResultString = iResult.ToString();
            textBox7.Text = ResultString;
        }
        /// <summary>
        /// Uses the static Form1.COMClass instead of this form's COMClass field. It fills label25
        /// from PC43, then label26 from PC49.
        /// </summary>
        public void GetAmountData()
        {
            errstr_Amount = "";
            PC_Amount = Form1.COMClass.MakeAddress(43);
            ReadData_Amount = Form1.COMClass.ReadBRAMEVIAData(PC_Amount, out errstr_Amount);
            // An empty reply clears both labels. Parsing still follows unless an error string was
            // also set.
            if (ReadData_Amount == "")
            {
                label25.Text = "";
                label26.Text = "";
            }
            // An error after an empty reply leaves both labels already cleared, sets ccflag and
            // skips PC49.
            if (errstr_Amount != "")
            {
                ccflag = 1; return;
            }
            if (ReadData_Amount == "")
            {
                return;
            }
            ReadDataInt_Amount = int.Parse(ReadData_Amount, System.Globalization.NumberStyles.HexNumber);
            ReadData_Amount = ReadDataInt_Amount.ToString();
            label25.Text = ReadData_Amount;
            errstr_Amount = "";
            // PC49 is read only when PC43 gave a value with no error.
            PC_Amount = Form1.COMClass.MakeAddress(49);
            ReadData_Amount = Form1.COMClass.ReadBRAMEVIAData(PC_Amount, out errstr_Amount);
            if (ReadData_Amount == "")
            {
                label25.Text = "";
                label26.Text = "";
            }
            if (errstr_Amount != "")
            {
                ccflag = 1; return;
            }
            if (ReadData_Amount == "")
            {
                return;
            }
            ReadDataInt_Amount = int.Parse(ReadData_Amount, System.Globalization.NumberStyles.HexNumber);
            ReadData_Amount = ReadDataInt_Amount.ToString();
            label26.Text = ReadData_Amount;
        }
        public void InitAmountLabel()
        {
            label25.Text = "";
            label26.Text = "";
        }

        /// <summary>
        /// Capture is stopped before compare. Each is written only if its own start flag is 1, so
        /// with nothing running no drive access is made.
        /// </summary>
        public void CheckCaptComp()
        {
            CheckCapture();
            CheckCompare();
        }

        //キャプチャー　Start
        private void button1_Click(object sender, EventArgs e)
        {
            StartCapture();
        }
        public void StartCapture()
        {
            COMClass = new communication();
            // PC44 holds the capture start bit that the poll later watches.
            string AddressPC = COMClass.MakeAddress(44);
            string err = "";
            string WriteString;
            long value;
            // This acts as a toggle. The first press writes start bit 1 to parameter 44 and
            // enables polling, and the next press writes 0 and stops it.
            if (Captstartflag == 0)
            {
                // ThreadPC[0] is set only on the start branch, and the worker reads this address
                // each poll.
                ThreadPC[0] = AddressPC;
                // SetBitData keeps the other bits of the PC44 value last stored in Form1.PTable
                // and sets bit 0. For example, a stored "20" becomes "21", sent as hex "15".
                WriteString = SetBitData(1, 1);
                value = long.Parse(WriteString);
                // SDHの16進数表現を生成
                WriteString = Convert.ToString(value, 16);

                // パラメータ設定
                COMClass.WriteBRAMEVIAData(ThreadPC[0], WriteString, out err);
                if (err != "")
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    return;
                }
                // While running, the button shows language entry 410; when stopped, it shows 320.
                button1.Text = Form1.LangCode.getLangData(410);
                Captstartflag = 1;
                // Setting ThreadType[0] lets the timer start polling, and clearing ccflag resumes
                // the live refresh that a failed read had paused.
                ThreadType[0] = true;
                ccflag = 0;
            }
            else
            {
                // Polling is turned off before the stop write, so the worker does not read the
                // address during the stop.
                ThreadType[0] = false;
                // Clearing bit 0 turns a stored "21" into "20", sent as "14".
                WriteString = SetBitData(1, 0);
                value = long.Parse(WriteString);
                // SDHの16進数表現を生成
                WriteString = Convert.ToString(value, 16);

                // パラメータ設定
                COMClass.WriteBRAMEVIAData(AddressPC, WriteString, out err);
                // Even when the stop write reports an error, the form is put back into its stopped
                // state and polling stays off.
                if (err != "")
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    button1.Text = Form1.LangCode.getLangData(320);
                    Captstartflag = 0;
                    return;
                }
                button1.Text =  Form1.LangCode.getLangData(320);
                Captstartflag = 0;
            }
            // err is empty on success, so this clears both status boxes.
            textBox5.Text = err;
            textBox10.Text = err;
        }
        public void CheckCapture()
        {
            // Calling StartCapture while it is running takes the stop branch, so this stops an
            // active capture.
            if (Captstartflag == 1)
            {
                StartCapture();

            }

        }
        /// <summary>
        /// Resets the form to its stopped state without writing PC44. StartCaptComp calls it
        /// through Invoke once the drive reports capture ended.
        /// </summary>
        public void CaptureEnd()
        {
            button1.Text = Form1.LangCode.getLangData(320);
            Captstartflag = 0; 
            ThreadType[0] = false;
        }



        //テーブルの値読み込み
        private void button2_Click(object sender, EventArgs e)
        {
            // The capture start comes from textBox1 and the count from textBox3. Text that is not
            // an integer counts as 0.
            TextBox tbox1;
            TextBox tbox3;
            //開始と数量
            tbox1 = textBox1;
            tbox3 = textBox3;
            int StartNum, Amount;
            String TableSendStart = Convert.ToString(tbox1.Text);
            if (!int.TryParse(TableSendStart, out StartNum))
            {
                StartNum = 0;
            }
            String TableSend = Convert.ToString(tbox3.Text);
            if (!int.TryParse(TableSend, out Amount))
            {
                Amount = 0;
            }
            // ReadCCATableData clamps the range at 800, but CreateCaptTable rebuilds nothing when
            // start plus count exceeds 800. For example, start 750 with count 100 reads entries
            // 750 to 799 while dataGridView1 keeps its old rows.
            ReadCCATableData(1, StartNum, Amount,0);
            CreateCaptTable();
        }

        //パラメータの読みこみ
        private void button3_Click(object sender, EventArgs e)
        {
            COMClass = new communication();
            string[] ReadAdd = {COMClass.MakeAddress(41),COMClass.MakeAddress(42)
                ,COMClass.MakeAddress(43),COMClass.MakeAddress(44)};
            // The four values are stored as PC41 to PC44, matching the order of ReadAdd.
            ReadCCAParamData(4, 41, ReadAdd);
        }

        //PC66(チェンジポイントモード)
        public int GetPC66State(string str)
        {
            // Returns 1 only when the mode nibble is 0. For example, "5" gives a nibble of 0 and
            // returns 1, while "32" gives 2 and returns 0. Non-numeric text counts as mode 0.
            if (str == "") { str = "0"; }
            int ret = 0;
            int[] point = new int[6];
            int ReadDataInt;
            if (int.TryParse(str, out ReadDataInt))
            {
                // Bits 4-7 hold the mode, and 0 means disabled. The string is parsed as decimal
                // because parameters are stored as decimal text after reading.
                ReadDataInt = (ReadDataInt >> 4) & 0xf;
            }
            else
            {
                ReadDataInt = 0;
            }

            /*                  取り扱い       工場出荷設定
            0(h) : 無効　　　　 使用しない(警報等回避用)     ←
            1(h) : 正           正方向割り付け
            2(h) : 負           負方向割り付け
            4(h) : アブソ始点   アブソエンコーダ使用

            */
            if (ReadDataInt == 0)
            {
                ret = 1;
            }
            return ret;
        }

        //パラメータの書き込み：キャプチャー
        private void button4_Click(object sender, EventArgs e)
        {
            CapServoWrite();
        }
        public void CapServoWrite()
        {
            // Parameters cannot be written while capture is running; the user has to stop it
            // first.
            if (Captstartflag == 1)
            {
                MessageBox.Show(CCAerrmessage);
                return;
            }
            COMClass = new communication();
            PTable = new ParamTable();
            string[] AddArray = { COMClass.MakeAddress(41), COMClass.MakeAddress(42),
                COMClass.MakeAddress(43),COMClass.MakeAddress(44)};
            
            // The fourth value is PC44 with bit 0 cleared, so writing the capture parameters
            // always writes the capture start bit as 0 as well.
            string[] DataArray = { textBox1.Text,
                                         textBox2.Text,
                                         textBox3.Text,
                                         SetBitData(1,0)
                                     };
            //追加
            string errstr;
            string ReadData;
            // PC66 is read live before the write. A failed read ends the method without writing
            // anything.
            ReadData = COMClass.ReadBRAMEVIAData(COMClass.MakeAddress(66), out errstr);
            if(errstr!="")
            {
                MessageBox.Show(errstr);
                return;
            }
            int iResult = int.Parse(ReadData, System.Globalization.NumberStyles.HexNumber);
            ReadData = iResult.ToString();
            // PC66 is stored as decimal text, which GetPC66State then parses as decimal.
            PTable.setParamData(66, ReadData);
            // When change point mode is disabled, the user must confirm before the capture
            // parameters are written.
            if (GetPC66State(PTable.getParamData(66)) == 1)
            {
                string Comment = Form1.LangCode.getLangData(400);
                DialogResult result = MessageBox.Show(Comment, "",
                    MessageBoxButtons.OKCancel);

                    // Choosing Cancel writes nothing and shows no further message.
                    if (result == DialogResult.OK)
                {
                    WriteCCAParamData(4, AddArray, DataArray);
                    
                }
                else
                {
                    return;
                }
            }
            else
            {
                WriteCCAParamData(4, AddArray, DataArray);
            }
        }
        
        //グリッドビューへ書き込む処理
        public void CreateCaptTable()
        {
            // Fills dataGridView1 with one row per entry: the bracketed index, the offset from the
            // start and the table value.
            PTable = new ParamTable();
            DataGridView gvw = dataGridView1;
            string RowContentsAdd = "";
            string RowContentsValue = "";
            TextBox tbox1 = textBox1;
            TextBox tbox3 = textBox3;
            String TableSendStart = Convert.ToString(tbox1.Text);
            String TableSend = Convert.ToString(tbox3.Text);
            int StartNum, Amount;
            if (!int.TryParse(TableSendStart, out StartNum))
            {
                StartNum = 0;
            }
            if (!int.TryParse(TableSend, out Amount))
            {
                Amount = 0;
            }
            // Out-of-range requests leave the old rows in place and do not rebuild the grid.
            if (StartNum + Amount > 800)
            {
                return;
            }
            // RowCount is taken before the loop because Rows.Count shrinks with each RemoveAt.
            // Removing row 0 that many times empties the grid.
            int RowCount = gvw.Rows.Count;
            //Rowを全て消す（行数で指定する）
            for (int i = 0; i < RowCount; i++)
            {
                gvw.Rows.RemoveAt(0);
            }

            // For example, start 5 with count 3 adds "[005]" with offset 0, "[006]" with 1 and
            // "[007]" with 2.
            for (int i = StartNum; i < StartNum + Amount; i++)
            {
                RowContentsAdd = "[";
                // The index is zero-padded to three digits. For example, 7 becomes "[007]" and 42
                // becomes "[042]".
                if (i < 100)
                {
                    RowContentsAdd += "0";
                }
                if (i < 10)
                {
                    RowContentsAdd += "0";
                }
                RowContentsAdd += i.ToString();
                RowContentsAdd += "]";
                RowContentsValue = PTable.getTableData(i);
                gvw.Rows.Add(new object[] { RowContentsAdd, i - StartNum, RowContentsValue });
            }
        }
        //************ここまで　キャプチャー　*******************



        //スタート　コンペア
        private void button5_Click(object sender, EventArgs e)
        {
            StartCompare();
        }
        /// <summary>
        /// Works like StartCapture, but with PC50, ThreadPC[1], ThreadType[1] and button5.
        /// </summary>
        public void StartCompare()
        {
            COMClass = new communication();
            string AddressPC = COMClass.MakeAddress(50);
            string err = "";
            string WriteString;
            long value;
            if (Compstartflag == 0)
            {
                ThreadPC[1] = AddressPC;
                WriteString = SetBitData(2, 1);
                value = long.Parse(WriteString);
                // SDHの16進数表現を生成
                WriteString = Convert.ToString(value, 16);

                // パラメータ設定
                COMClass.WriteBRAMEVIAData(ThreadPC[1], WriteString, out err);
                if (err != "")
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    return;
                }
                button5.Text = Form1.LangCode.getLangData(410);
                Compstartflag = 1;
                ThreadType[1] = true;
                ccflag = 0;
            }
            else
            {
                // Polling for compare is turned off before the stop write, as on the capture side.
                ThreadType[1] = false;
                WriteString = SetBitData(2, 0);
                value = long.Parse(WriteString);
                // SDHの16進数表現を生成
                WriteString = Convert.ToString(value, 16);
                // パラメータ設定
                COMClass.WriteBRAMEVIAData(AddressPC, WriteString, out err);
                if (err != "")
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    button5.Text = Form1.LangCode.getLangData(320);
                    Compstartflag = 0;
                    return;
                }
                button5.Text = Form1.LangCode.getLangData(320);
                Compstartflag = 0;
            }
            textBox5.Text = err;
            textBox10.Text = err;
            
        }

        //コンペア　リード
        private void button6_Click(object sender, EventArgs e)
        {
            // The compare start comes from textBox6 and the count from textBox8. The same clamping
            // applies as for capture before dataGridView2 is rebuilt.
            TextBox tbox1;
            TextBox tbox3;
            //開始と数量
            tbox1 = textBox6;
            tbox3 = textBox8;
            int StartNum, Amount;
            String TableSendStart = Convert.ToString(tbox1.Text);
            if (!int.TryParse(TableSendStart, out StartNum))
            {
                StartNum = 0;
            }
            String TableSend = Convert.ToString(tbox3.Text);
            if (!int.TryParse(TableSend, out Amount))
            {
                Amount = 0;
            }
            ReadCCATableData(2,StartNum,Amount,0);
            CreateCompTable();

        }


        public void CheckCompare()
        {
            if (Compstartflag == 1)
            {
                StartCompare();
            }
        }

        /// <summary>
        /// Resets the compare state on the UI thread without writing PC50.
        /// </summary>
        public void CompareEnd()
        {
            button5.Text = Form1.LangCode.getLangData(320);
            Compstartflag = 0;
            ThreadType[1] = false;
        }


        // ***** パラメータの読みこみ：コンペア ****
        private void button7_Click(object sender, EventArgs e)
        {
            COMClass = new communication();
            string[] ReadAdd = {COMClass.MakeAddress(47),COMClass.MakeAddress(48)
                ,COMClass.MakeAddress(49),COMClass.MakeAddress(50)};
            // The four values are stored as PC47 to PC50.
            ReadCCAParamData(4, 47, ReadAdd);
        }

        //パラメータの書き込み：コンペア
        private void button8_Click(object sender, EventArgs e)
        {
            ComServoWrite();
            

        }
        /// <summary>
        /// Writes PC47 to PC50 from textBox6 to textBox8 with the compare start bit cleared. Unlike
        /// CapServoWrite, PC66 is not checked first.
        /// </summary>
        public void ComServoWrite()
        {
            if (Compstartflag == 1)
            {
                MessageBox.Show(CCAerrmessage);
                return;
            }
                COMClass = new communication();
            string[] AddArray = { COMClass.MakeAddress(47), COMClass.MakeAddress(48),
                COMClass.MakeAddress(49),COMClass.MakeAddress(50)};

            string[] DataArray = { textBox6.Text,
                                         textBox7.Text,
                                         textBox8.Text,
                                         SetBitData(2,0)
                                     };
            
            WriteCCAParamData(4, AddArray, DataArray);
        }

        //テーブルのデータを書き込む
        private void button9_Click(object sender, EventArgs e)
        {
            // Only a running compare blocks this write; a running capture does not.
            if (Compstartflag == 1)
            {
                MessageBox.Show(CCAerrmessage);
                return;
            }
            COMClass = new communication();
            PTable = new ParamTable();
            //表示内容を配列に取り入れる
            int gridNum = dataGridView2.RowCount;
            // TableNum gets column 2, the value column, of every dataGridView2 row as text.
            string[] TableNum = new string[gridNum];
            for (int i = 0; i < gridNum; i++)
            {
                TableNum[i] = Convert.ToString(dataGridView2.Rows[i].Cells[2].Value);
            }
            
            //開始と数量
            TextBox tbox1 = textBox6;
            string TableSendStart = Convert.ToString(tbox1.Text);
            int StartNum;
            if (!int.TryParse(TableSendStart, out StartNum))
            {
                StartNum = 0;
            }
            // Here the start index is sent as lowercase hex, for example "fa" for 250.
            // ReadCCATableData uses uppercase for the same thing.
            string toBRAMEVIA = Convert.ToString(StartNum, 16);
            string err = "";
            string PCString = COMClass.MakeAddress(93);
            COMClass.WriteBRAMEVIAData(PCString, toBRAMEVIA, out err);
                if (err != "")
            {
                MessageBox.Show(err);
                textBox5.Text = err;
                textBox10.Text = err;
                return;
            }
            PCString = COMClass.MakeAddress(94);
            long value;
            string WriteString = "";
            // Writing starts at StartNum and covers every grid row. The grid must have been built
            // from the same start, or the values go to shifted indices.
            for (int i = StartNum; i < StartNum + gridNum; i++)
            {
                err = "";
                 // long.Parse throws on an empty or non-numeric cell. The values go only to the
                 // drive and are not stored in the table, so dataGridView3 keeps showing the
                 // table's old values.
                 value = long.Parse(TableNum[(i - StartNum)]);
                //SDHの16進数表現を生成
                WriteString = Convert.ToString(value, 16);
                COMClass.WriteBRAMEVIAData(PCString, WriteString, out err);
                if (err != "")
                {
                    MessageBox.Show(err);
                    textBox5.Text = err;
                    textBox10.Text = err;
                    return;
                }
            }
            textBox5.Text = Form1.LangCode.getLangData(412);
            textBox10.Text = Form1.LangCode.getLangData(412);
            MessageBox.Show(Form1.LangCode.getLangData(412));
        }


        //グリッドビューへ書き込む処理
        public void CreateCompTable()
        {
            // Same as CreateCaptTable, but for dataGridView2, with the start from textBox6 and the
            // count from textBox8.
            PTable = new ParamTable();
            DataGridView gvw = dataGridView2;
            string RowContentsAdd = "";
            string RowContentsValue = "";
            TextBox tbox1 = textBox6;
            TextBox tbox3 = textBox8;
            String TableSendStart = Convert.ToString(tbox1.Text);
            String TableSend = Convert.ToString(tbox3.Text);
            int StartNum, Amount;
            if (!int.TryParse(TableSendStart, out StartNum))
            {
                StartNum = 0;
            }
            if (!int.TryParse(TableSend, out Amount))
            {
                Amount = 0;
            }
            if (StartNum + Amount > 800)
            {
                return;
            }
            int RowCount = gvw.Rows.Count;
            //Rowを全て消す（行数で指定する）
            for (int i = 0; i < RowCount; i++)
            {
                gvw.Rows.RemoveAt(0);
            }
            for (int i = StartNum; i < StartNum + Amount; i++)
            {
                RowContentsAdd = "[";
                if (i < 100)
                {
                    RowContentsAdd += "0";
                }
                if (i < 10)
                {
                    RowContentsAdd += "0";
                }
                RowContentsAdd += i.ToString();
                RowContentsAdd += "]";
                RowContentsValue = PTable.getTableData(i);
                gvw.Rows.Add(new object[] { RowContentsAdd, i - StartNum, RowContentsValue });
            }
        }

        //************ここまで　コンペア　*******************

        public void CCAAddress()
        {
            // Copies the array tab's capture start and count into textBox1 and textBox3, and its
            // compare start and count into textBox6 and textBox8.
            textBox1.Text = textBox15.Text;
            textBox3.Text = textBox16.Text;
            textBox6.Text = textBox17.Text;
            textBox8.Text = textBox18.Text;
        }



        //アレイのパラメータの書き込み
        private void button10_Click(object sender, EventArgs e)
        {        
            ArrayServoWrite();
        }

        /// <summary>
        /// Writes PC41, PC43, PC47, PC49, PC59 and PC60 from textBox15 to textBox20, in that order.
        /// </summary>
        public void ArrayServoWrite()
        {
            // The array parameters cover both capture and compare ranges, so both must be stopped.
            if (Captstartflag == 1 || Compstartflag == 1)
            {
                MessageBox.Show(CCAerrmessage);
                return;
            }
            COMClass = new communication();
            string[] AddArray = { COMClass.MakeAddress(41), COMClass.MakeAddress(43), COMClass.MakeAddress(47),
                COMClass.MakeAddress(49),COMClass.MakeAddress(59),COMClass.MakeAddress(60)};

            string[] DataArray = { textBox15.Text,
                                         textBox16.Text,
                                         textBox17.Text,
                                         textBox18.Text,
                                        textBox19.Text,
                                        textBox20.Text
                                     };
            //アドレスもリンクさせる
            CCAAddress();
            // CCAAddress has just made textBox1, textBox3, textBox6 and textBox8 equal to the
            // array boxes. SetParamData therefore stores the same value for PC41, PC43, PC47 and
            // PC49 whichever box it copies last.
            WriteCCAParamData(6, AddArray, DataArray);
        }

        //アレイのEEPROM書き込み
        private void button11_Click(object sender, EventArgs e)
        {
            BurnEEPROMData();
        }

        public void BurnEEPROMData()
        {
            COMClass = new communication();
            // Only -1 stops the save. Any servo state that can be read lets the write go ahead.
            int ServoRet = GetServoState();
            // -1 from GetServoState stops the save before anything is sent to the drive.
            if (ServoRet == -1)
            {
                return;
            }
            string PC = COMClass.MakeAddress(91);
            string err = "";
            // This fixed command value is written to parameter 91 to store the settings in EEPROM.
            string WriteData = "0000001E";
            COMClass.WriteBRAMEVIAData(PC, WriteData, out err);
            if (err != "")
            {

                MessageBox.Show(err);
                textBox5.Text = err;
                textBox10.Text = err;
                return;
            }
            // The fixed "EEPROM Write" text is used here instead of a language entry.
            textBox5.Text = "EEPROM Write";
            textBox10.Text = "EEPROM Write";
            MessageBox.Show("EEPROM Write");
        }

        //上書きしている最中に読む　　　厳密に言うと800件テーブルの中身上書きし終わる前にAの位置を読み込む
        //　　　　　　　　　　　　　　　ためそのデータを基に補完するのは難しい
        //拡張テーブルも取得
        private void button12_Click(object sender, EventArgs e)
        {
            // ReadCCATableData has already reapplied the blue marks on success, so this extra
            // clear leaves the page with none.
            ReadCCATableData(3, 0, 800, 0);
            GridColorClear();
        }


        //テーブルページ単位で取り出して書き込む
        private void button13_Click(object sender, EventArgs e)
        {
            WriteCCATableData();
        }





        //表編集ボタン
        private void button16_Click(object sender, EventArgs e)
        {
            // One TableEdit window is kept in Form1.TEditForm. A new one is made only when none
            // exists or the previous one was closed.
            if (Form1.TEditForm == null || Form1.TEditForm.IsDisposed)
            {
                // 子ウィンドウのインスタンスが無い場合は新規に生成
                Form1.TEditForm = new TableEdit();

                // ウィンドウを開いたときに親ウィンドウの表示範囲からはみ出ないように配置

                Form1.TEditForm.MdiParent = this.MdiParent;
                Form1.TEditForm.StartPosition = FormStartPosition.Manual;
                // The manual position places the editor at the top-left corner of the MDI parent's
                // client area.
                Form1.TEditForm.Location = new Point(0, 0);
                Form1.TEditForm.Show();
            }
            else
            {

                // 子ウィンドウのインスタンスが生成済みの場合は最前面に移動してアクティブにする
                Form1.TEditForm.Activate();
            }
        }








        //テーブルページのボタン
        private void button15_Click(object sender, EventArgs e)
        {
            // The page on screen is saved before TableCount changes, or its edits would be lost
            // when GetTableData reloads the grid. Pages 0 to 7 cover the 800 entries.
            SetTableData();
            // At page 7 the count stays put, and the same page is saved and redrawn.
            if (TableCount < 7)
            {
                TableCount++;
            }
            // Page labels use consecutive language entries offset by the page number, so page 0
            // uses 389.
            label24.Text = Form1.LangCode.getLangData(389 + TableCount);
            SetHeaderCell();
            // GetTableData runs after SetHeaderCell and refills every cell of the page, including
            // the one SetHeaderCell set to "1000".
            GetTableData();
            GridColorClear();
            ChangeGridColorTypeFlag();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            SetTableData();
            // At page 0 the count stays at 0, so the first page is saved and redrawn.
            if (TableCount > 0)
            {
                TableCount--;
            }
            label24.Text = Form1.LangCode.getLangData(389 + TableCount);
            SetHeaderCell();
            GetTableData();
            GridColorClear();
            ChangeGridColorTypeFlag();
        }



        //ヘッダーセルの書き込み
        public void SetHeaderCell()
        {
            DataGridView gvw = dataGridView3;
            for (int j = 0; j < 10; j++)
            {
                string Num = "[";
                Num += TableCount.ToString();
                Num += j.ToString();
                Num += "0]";
                // The header shows the first index of each row. For example, page 3, row 4 gives
                // "[340]".
                gvw.Rows[j].HeaderCell.Value = Num;
            }
            // The cell at row 2, column 3 is overwritten with "1000" on every page change,
            // replacing the table value shown there.
            gvw.Rows[2].Cells[3].Value = "1000";
        }




        /// <summary>
        /// Loads the 100 entries of page TableCount into the 10 by 10 grid, row by row.
        /// </summary>
        public void GetTableData()
        {
            PTable = new ParamTable();
            DataGridView gridview = dataGridView3;
            int point = 0;
            //表示内容を取り出す
            for (int Row = 0; Row < 10; Row++)
            {
                for (int Column = 0; Column < 10; Column++)
                {
                    // The grid shows one 100-entry page. For example, TableCount 2, row 3, column
                    // 4 maps to entry 234. TableCount is kept between 0 and 7 by the paging
                    // buttons.
                    point = TableCount * 100 + (Row * 10 + Column);
                    gridview.Rows[Row].Cells[Column].Value = PTable.getTableData(point);
                }
            }

        }


        /// <summary>
        /// Writes the 100 cells back to the entries that GetTableData loaded them from. A cell with
        /// no value is stored as an empty string, since Convert.ToString returns "" for null.
        /// </summary>
        public void SetTableData()
        {
            PTable = new ParamTable();
            DataGridView gridview = dataGridView3;
            int point = 0;
            //表示内容を取り出す
            string DispNum = "";
            for (int Row = 0; Row < 10; Row++)
            {
                for (int Column = 0; Column < 10; Column++)
                {
                    point = TableCount * 100 + (Row * 10 + Column);
                    DispNum = Convert.ToString(gridview.Rows[Row].Cells[Column].Value);
                    PTable.setTableData(point, DispNum);
                }
            }
        }


        //読み込んだテーブルの反映
        public void GridColorClear()
        {
            // Only the 100 cells on screen are reset. The table's edit flags are not touched.
            DataGridView gridview = dataGridView3;
            //色をクリアする
            for (int Row = 0; Row < 10; Row++)
            {
                for (int Column = 0; Column < 10; Column++)
                {
                    gridview[Column, Row].Style.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// For example, entry 234 colors row 3, column 4. The page number is dropped, so the index
        /// must belong to the page shown.
        /// </summary>
        public void ChangeGridColor(int TableNum)
        {
            DataGridView gridview = dataGridView3;
            //色を青にする処理
            int Row = (TableNum % 100) / 10;
            int Column = (TableNum % 10);
            gridview[Column, Row].Style.ForeColor = Color.Blue;
        }
        /// <summary>
        /// Restores blue for each entry on the current page whose edit flag is set in the table.
        /// </summary>
        public void ChangeGridColorTypeFlag()
        {
            PTable = new ParamTable();
            //色を青にする処理
            for (int i = 0; i < 100; i++)
            {
                if (PTable.getTableFlag(TableCount * 100 + i))
                {
                    ChangeGridColor(TableCount * 100 + i);
                }
            }
        }



        //表示テーブルのイベント
        private void dataGridView3_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Each call flags the entry and colors it blue. Nothing here checks whether the value
            // actually changed.
            PTable = new ParamTable();
            int Row = e.RowIndex;
            int Column = e.ColumnIndex;
            // An edited cell is flagged so it stays blue after paging, since
            // ChangeGridColorTypeFlag reapplies the blue color from these flags.
            int num = TableCount * 100 + Row * 10 + Column;
            ChangeGridColor(num);
            PTable.setTableFlag(num);
        }


        /// <summary>
        /// Marks the table ranges set on the array tab: color 1 for the capture range, 2 for the
        /// compare range and 3 for the range in textBox19 and textBox20. An index inside several
        /// ranges gets setTableColor once per range, in that order.
        /// </summary>
        public void SetTableColor()
        {
            PTable = new ParamTable();
            string[] NumCount = { textBox15.Text, textBox16.Text,
             textBox17.Text, textBox18.Text, textBox19.Text,textBox20.Text};
            int[] tbox = new int[6];
            for (int i = 0; i < 6; i++)
            {
                if (!int.TryParse(NumCount[i], out tbox[i]))
                {
                    // A box that is not an integer counts as 0, so an empty count marks nothing
                    // for that range.
                    tbox[i] = 0;
                }
            }
            PTable.clearTableColor();
            for (int i = 0; i < 800; i++)
            {
                // The ranges include the start and exclude the end. For example, start 10 with
                // count 5 marks 10 to 14.
                if (tbox[0] <= i && i < tbox[0] + tbox[1])
                {
                    PTable.setTableColor(i, 1);
                }
                if (tbox[2] <= i && i < tbox[2] + tbox[3])
                {
                    PTable.setTableColor(i, 2);
                }
                if (tbox[4] <= i && i < tbox[4] + tbox[5])
                {
                    PTable.setTableColor(i, 3);
                }
            }
        }

        public void GetTableColor()
        {
        }

        private void textBox15_TextChanged(object sender, EventArgs e)
        {
            // Each change to textBox15 copies the array values into the capture and compare boxes
            // straight away.
            CCAAddress();
        }

        /// <summary>
        /// A new thread is made on each call. timer1_Tick calls this only when the previous thread
        /// is null or finished, so the timer never runs two polls at once.
        /// </summary>
        public void CaptCompThread()
        {
            //スレッドの作成
            thread = new Thread(new ThreadStart(StartCaptComp));
            //スレッドのスタート
            thread.Start();
        }
        public void StopThread()
        {
            ReadEndFlg = false;
            // Thread.Abort raises ThreadAbortException inside the worker wherever it is, which may
            // be partway through a drive read.
            if (thread != null)
                thread.Abort();
        }
        public bool GetThreadState()
        {
            return ReadEndFlg;
        }

        /// <summary>
        /// Runs on the worker thread. It reads the start bit of each axis being polled, ends the UI
        /// state of any axis whose bit is 0 or whose read failed, and then refreshes the live
        /// values.
        /// </summary>
        public void StartCaptComp()
        {
            //スレッド処理
            COMClass = new communication();
            string errstr;
            string ReadData;
            // Both values start at 1, so an axis that is not being polled is never marked ended.
            int CaptEndBit = 1;
            int CompEndBit = 1;
            // This is a single pass, with no loop, so each call of StartCaptComp makes one poll.
            // It does nothing unless ActiveFlag is 1.
            if (ActiveFlag == 1)
            {
                if (ThreadType[0] == true)
                {
                    errstr = "";
                    // This runs on the worker thread, so any UI update has to go through Invoke.
                    // The MessageBox shown here is not marshalled.
                    ReadData = COMClass.ReadBRAMEVIAData(ThreadPC[0], out errstr, out buff);
                    // The buff overload also stores the raw reply bytes in the buff field, which
                    // ReadState returns.
                    if (errstr != "")
                    {
                        MessageBox.Show(errstr);
                        CaptEndBit = 0;
                    }
                    else
                    {
                        // For example, a reply of "0" gives 0, and CaptureEnd then runs below.
                        CaptEndBit = GetCaptCompEndBit(ReadData);
                    }
                }
                if (ThreadType[1] == true)
                {
                    errstr = "";
                    ReadData = COMClass.ReadBRAMEVIAData(ThreadPC[1], out errstr, out buff);
                    if (errstr != "")
                    {
                        MessageBox.Show(errstr);
                        CompEndBit = 0;
                    }
                    else
                    {
                        CompEndBit = GetCaptCompEndBit(ReadData);
                    }
                }
                // A read error also forces the value to 0. The capture is then marked ended, so a
                // failing link does not leave the button stuck in its running state.
                if (CaptEndBit == 0)
                {
                    CaptEndBit = 1;
                    // Invoke blocks the worker until CaptureEnd has run on the UI thread.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        CaptureEnd();
                    }));

                }
                if (CompEndBit == 0)
                {
                    CompEndBit = 1;
                    this.Invoke((MethodInvoker)(() =>
                    {
                        CompareEnd();
                    }));

                }
                // ccflag is set to 1 by GetAxisData or GetAmountData when a read fails, and that
                // pauses this refresh. StartCapture and StartCompare clear it again.
                if (ccflag != 1)
                {
                    // Each Invoke waits for the UI thread, so both live refreshes finish before
                    // the worker thread ends.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        GetAxisData();
                    }));
                    this.Invoke((MethodInvoker)(() =>
                    {
                        GetAmountData();
                    }));
                }
            }
        }

        private void textBox15_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are allowed. Pasted text bypasses this check.
            if (((e.KeyChar < '0' || '9' < e.KeyChar) &&
                e.KeyChar != '\b'))
            {
                // The minus sign is rejected here, so a negative value cannot be typed into a box
                // that uses this handler.
                e.Handled = true;
            }
        }

        private void textBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A single minus sign is allowed anywhere in the text, but a second one is blocked.
            if (e.KeyChar == '-')
            {
                TextBox tb = sender as TextBox;
                // tb is the box being typed in. Its current text decides whether a minus sign is
                // still allowed.
                if (tb.Text.IndexOf('-') < 0)
                {
                    e.Handled = false;
                    return;
                }
            }
            if (((e.KeyChar < '0' || '9' < e.KeyChar) &&
                    e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
        }

        //追加
        public void InitMacroState()
        {
            // The combo box is filled with 56 items, PC41 to PC96, before InitMacroParameter
            // selects index 0. Selecting an index needs the items to be there already.
            label28.Text = "";
            InitMacroComboBox();
            InitMacroParameter();
        }
        
    }
}
