/*
 * Runs a step-by-step setup wizard inside one user control: every page control sits at the same
 * spot, and PageChange shows the one chosen by the shared GlobalVariable.Page_Index while hiding
 * the rest. The back and next handlers change that index and then call PageChange, so the index
 * must be set before PageChange runs. When the servo type is SDC_A, the constructor swaps four
 * pages for their _E versions, and navigation steps through a short list of page indexes instead
 * of counting up or down. PageChange also reads a 4-byte device block (0x0E, 0x06) through
 * Communication. Around the pole-check page it writes that block back with a different third byte,
 * and GlobalVariable.polecheck_flag records which way the user is moving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalvoNor;

namespace UsbConnect_DD
{
    public partial class LinearMotor : LinearMotorBase
    {
        /// <summary>
        /// Position within PG_IDX_SDC_A, starting at 0; only the SDC_A branches of the navigation
        /// handlers read or change it.
        /// </summary>
        int idxSdcA;

        #region SDC_A
        /// <summary>
        /// Page indexes visited in SDC_A mode, in order; back and next move one entry along this
        /// list, so pages 1–3, 6, 8 and 9 are never reached. For example, from entry 2 (page 5),
        /// Next moves to entry 3 and shows page 7.
        /// </summary>
        private int[] PG_IDX_SDC_A = new int[] {
            0,
            4,
            5,
            7,
            10,
        };
        #endregion

        /// <summary>
        /// Last block read from the device; PageChange checks its third byte. It starts as all
        /// zeros, so the first PageChange always reads it. Once a read returns 0x35 in that byte,
        /// the block is no longer re-read.
        /// </summary>
        private byte[] buff_PL04 = new byte[4];
        /// <summary>
        /// Separate buffer for the fresh read on page 8, so that read leaves buff_PL04 unchanged.
        /// </summary>
        private byte[] buff_PL04_temp = new byte[4];

        public LinearMotor()
        {
            InitializeComponent();

            // The page fields are typed LinearMotorBase, so the _E versions can replace the
            // designer-created pages. Each old page is removed from Controls and disposed, and the
            // new one is added in its place.
            if (GalvoNor.GlobalVariable.ServoType == ServoTypes.SDC_A)
            {
                this.Controls.Remove(linearMotor_InitPara1);
                this.Controls.Remove(linearMotor_Temp_21);
                this.Controls.Remove(linearMotor_TuneSelect1);
                this.Controls.Remove(linearMotor_ParaCheck1);
                linearMotor_InitPara1.Dispose();
                linearMotor_Temp_21.Dispose();
                linearMotor_TuneSelect1.Dispose();
                linearMotor_ParaCheck1.Dispose();
                linearMotor_InitPara1 = new LinearMotor_InitPara_E();
                linearMotor_Temp_21 = new LinearMotor_Temp_2_E();
                linearMotor_TuneSelect1 = new LinearMotor_TuneSelect_E();
                linearMotor_ParaCheck1 = new LinearMotor_ParaCheck_E();
                this.Controls.Add(linearMotor_InitPara1);
                this.Controls.Add(linearMotor_Temp_21);
                this.Controls.Add(linearMotor_TuneSelect1);
                this.Controls.Add(linearMotor_ParaCheck1);
                (linearMotor_ParaCheck1 as LinearMotor_ParaCheck_E).Bt_ParaCheck_Clicked += LinearMotor_ParaCheck1_Bt_ParaCheck_Clicked;
            }

            // Starts the wizard at page 0 and calls PageChange so the visible page matches the
            // index.
            GlobalVariable.Page_Index = 0;
            PageChange();
        }

        /// <summary>
        /// Each case shows its own page and hides the others, then sets which buttons are enabled.
        /// Cases 5 and 6 are the exception: they show either the manual or the automatic tuning
        /// page. An index outside 0–10 matches no case and leaves visibility unchanged.
        /// </summary>
        public void PageChange()
        {
            string ErrorMessage = "";

            // Re-reads the device block on every page change until its third byte reads 0x35.
            if (buff_PL04[2] != 0x35)
            {
                Communication.USB_DSPtoPC(0x0E, 0x06, ref buff_PL04, 0, 4, out ErrorMessage);
            }

            switch (GlobalVariable.Page_Index)
            {
                case 0: //初始參數確認
                    linearMotor_InitPara1.Show();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = false;
                    bt_NextPage.Enabled = true;

                    break;

                case 1: //磁軌之間的距離驗證

                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Show();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = true;

                    break;

                case 2: //確認馬達方向
                    
                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Show();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = true;

                    break;

                case 3: //溫度校正
                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Show();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = true;

                    break;

                case 4: //馬達磁軌流程檢查

                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Show(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = true;

                    break;

                case 5: //人工自動

                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Show();

                    // The radio choice decides between manual and automatic tuning only when the
                    // selection page is a LinearMotor_TuneSelect. Otherwise neither tuning page is
                    // shown or hidden here, and both keep their previous visibility.
                    if (linearMotor_TuneSelect1 is LinearMotor_TuneSelect)
                    {
                        if ((linearMotor_TuneSelect1 as LinearMotor_TuneSelect).Rb_ManualTuningChecked == true)
                        {//人工
                            linearMotor_ManualTune1.Show();
                            linearMotor_AutoTune1.Hide(); 
                        }
                        else
                        {//自動
                            linearMotor_ManualTune1.Hide();
                            linearMotor_AutoTune1.Show();
                        }
                    }
                   
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = true;

                    break;

                // Same choice as case 5, but the selection page is hidden, so the chosen tuning
                // page is shown on its own.
                case 6: //人工自動

                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();

                    if (linearMotor_TuneSelect1 is LinearMotor_TuneSelect)
                    {
                        if ((linearMotor_TuneSelect1 as LinearMotor_TuneSelect).Rb_ManualTuningChecked == true)
                        {//人工
                            linearMotor_ManualTune1.Show();
                            linearMotor_AutoTune1.Hide();                            
                        }
                        else
                        {//自動
                            linearMotor_ManualTune1.Hide();
                            linearMotor_AutoTune1.Show();
                        }
                    }

                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = true;

                    break;

                case 7://參數確認

                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Show();

                    // If the stored block has 0x35 in its third byte, the block is written back
                    // with 0x30 there and the other three bytes kept. buff_PL04 itself is not
                    // changed, so this write repeats on every visit while it holds 0x35.
                    if (buff_PL04[2] == 0x35)
                    {
                        byte[] PL04 = new byte[4];
                        PL04[0] = buff_PL04[0];
                        PL04[1] = buff_PL04[1];
                        PL04[2] = 0x30;
                        PL04[3] = buff_PL04[3];
                        Communication.USB_PCToDSP(0x0E, 0x06, ref PL04, 0, 4, out ErrorMessage);
                        if (ErrorMessage != "")
                        {
                            MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + ErrorMessage, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    #region SDC_A
                    (linearMotor_ParaCheck1 as IParacheck).Paracheck();
                    #endregion

                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Hide();

                    bt_FowardPage.Enabled = true;
                    // Next is turned off on this page unless polecheck_flag was set on arrival;
                    // otherwise its earlier state is kept. Clearing the flag afterwards means a
                    // later pass through page 8 moves forward to page 9. In SDC_A mode, the _E
                    // parameter page's click event turns Next back on.
                    if (GlobalVariable.polecheck_flag == false)
                    {
                        bt_NextPage.Enabled = false;
                    }

                    GlobalVariable.polecheck_flag = false;
                    break;

                case 8://極偵側

                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();

                    // When the stored third byte is 0x31, the pole-check page is skipped, and
                    // polecheck_flag decides the direction. Moving Next from page 7 leaves the
                    // flag false, so the wizard goes on to page 9 and the flag is set. Moving Back
                    // from page 9 finds it true (case 9 set it), so the wizard returns to page 7
                    // and the flag is cleared.
                    if (buff_PL04[2] == 0x31)
                    {
                        if (GlobalVariable.polecheck_flag == true)
                        {
                            // Page_Index is changed here as well as on screen, so the next back or
                            // next click counts from page 7.
                            GlobalVariable.Page_Index = 7;
                            linearMotor_JogTest1.Hide();
                            linearMotor_ParaCheck1.Show();
                            (linearMotor_ParaCheck1 as IParacheck).Paracheck();
                            bt_NextPage.Enabled = false;
                            GlobalVariable.polecheck_flag = false;
                        }
                        else
                        {
                            // Jumps to the jog page and sets the flag, which a later Back through
                            // page 8 reads to land on page 7.
                            GlobalVariable.Page_Index = 9;
                            linearMotor_JogTest1.Show();
                            GlobalVariable.polecheck_flag = true;
                            bt_FowardPage.Enabled = true;
                            bt_NextPage.Enabled = true;
                        }
                    }
                    else
                    {
                        // Shows the pole-check page and reads a fresh copy of the block, then
                        // writes it back with 0x35 as its third byte and the other three bytes
                        // unchanged.
                        linearMotor_JogTest1.Hide();
                        linearMotor_PoleCheck1.Show();
                        Communication.USB_DSPtoPC(0x0E, 0x06, ref buff_PL04_temp, 0x00, 4, out ErrorMessage);
                        if (ErrorMessage == "")
                        {
                            byte[] PL04 = new byte[4];
                            PL04[0] = buff_PL04_temp[0];
                            PL04[1] = buff_PL04_temp[1];
                            PL04[2] = 0x35;
                            PL04[3] = buff_PL04_temp[3];
                            Communication.USB_PCToDSP(0x0E, 0x06, ref PL04, 0, 4, out ErrorMessage);
                        }
                        // An error from the read skips the write; either error is reported
                        // here.
                        if (ErrorMessage != "")
                        {
                            MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + ErrorMessage, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        bt_FowardPage.Enabled = true;
                        bt_NextPage.Enabled = true;
                    }

                    linearMotor_End1.Hide();

                    break;

                // Sets polecheck_flag so that Back through page 8 returns to page 7 rather than
                // showing pole check. It also applies the same 0x35-to-0x30 write-back as page 7.
                case 9: //JOG
                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Show();
                    linearMotor_End1.Hide();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = true;
                    GlobalVariable.polecheck_flag = true;
                    // Uses the stored buff_PL04, not a fresh read, to decide whether the
                    // write-back is needed.
                    if (buff_PL04[2] == 0x35)
                    {
                        byte[] PL04 = new byte[4];
                        PL04[0] = buff_PL04[0];
                        PL04[1] = buff_PL04[1];
                        PL04[2] = 0x30;
                        PL04[3] = buff_PL04[3];
                        Communication.USB_PCToDSP(0x0E, 0x06, ref PL04, 0, 4, out ErrorMessage);
                        if (ErrorMessage != "")
                        {
                            MessageBox.Show(GlobalVariable.MessageString[4] + "==>" + ErrorMessage, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;

                // Last page, so Next is turned off; the Next handler also refuses to go past index
                // 10.
                case 10:
                    linearMotor_InitPara1.Hide();
                    linearMotor_PositionFb_11.Hide();
                    linearMotor_PositionFb_21.Hide();
                    linearMotor_Temp_11.Hide();
                    linearMotor_Temp_21.Hide(); 
                    linearMotor_TuneSelect1.Hide();
                    linearMotor_AutoTune1.Hide();
                    linearMotor_ManualTune1.Hide(); 
                    linearMotor_ParaCheck1.Hide();
                    linearMotor_PoleCheck1.Hide();
                    linearMotor_JogTest1.Hide();
                    linearMotor_End1.Show();  

                    bt_FowardPage.Enabled = true;
                    bt_NextPage.Enabled = false;

                    break;

            }
        }

        /// <summary>
        /// Raised by the SDC_A parameter-check page; turns Next back on after page 7 turned it off.
        /// </summary>
        private void LinearMotor_ParaCheck1_Bt_ParaCheck_Clicked(object sender, EventArgs e)
        {
            bt_NextPage.Enabled = true;
        }

        private void bt_FowardPage_Click(object sender, EventArgs e)
        {
            // At page 0 the index is held at 0, but PageChange still runs and refreshes that page.
            if (GlobalVariable.Page_Index <= 0)
            {
                GlobalVariable.Page_Index = 0;
            }
            else
            {
                #region SDC_A
                if (GalvoNor.GlobalVariable.ServoType == ServoTypes.SDC_A)
                {
                    // Moves one entry back in the SDC_A list, stopping at entry 0. For example,
                    // entry 1 (page 4) goes to entry 0 (page 0).
                    idxSdcA = (idxSdcA - 1 >= 0) ? (idxSdcA - 1) : 0;
                    GlobalVariable.Page_Index = PG_IDX_SDC_A[idxSdcA];
                }
                else
                #endregion
                {
                    GlobalVariable.Page_Index--;
                }
                // The jog page's timer is stopped whenever the new index is anything other than 5.
                if (GlobalVariable.Page_Index != 5)
                {
                    linearMotor_JogTest1.timer_JOG.Stop();
                }
            }
            PageChange();
        }

        private void bt_NextPage_Click(object sender, EventArgs e)
        {
            // Nothing moves at index 10 or higher, but PageChange still runs for the current
            // index.
            if (GlobalVariable.Page_Index < 10)
            {
                #region SDC_A
                if (GalvoNor.GlobalVariable.ServoType == ServoTypes.SDC_A)
                {
                    // Moves one entry forward in the SDC_A list, stopping at the last entry. Entry
                    // 4 (page 10) stays at 4, and entry 0 (page 0) goes to entry 1 (page 4).
                    idxSdcA = (idxSdcA + 1 < PG_IDX_SDC_A.Length) ? (idxSdcA + 1) : (PG_IDX_SDC_A.Length - 1);
                    GlobalVariable.Page_Index = PG_IDX_SDC_A[idxSdcA];
                }
                else
                #endregion
                {
                    GlobalVariable.Page_Index++;
                }
                if (GlobalVariable.Page_Index != 5)
                {
                    linearMotor_JogTest1.timer_JOG.Stop();
                }
            }
            // PageChange may change Page_Index again (case 8), so the final page can differ from
            // the one just chosen.
            PageChange();
        }

        /// <summary>
        /// Runs GlobalVariable.Relocale and then passes the call to each of the twelve page
        /// controls. The two navigation buttons are not touched.
        /// </summary>
        public override void Relocale()
        {
            GlobalVariable.Relocale();
            linearMotor_PositionFb_21.Relocale();
            linearMotor_PositionFb_11.Relocale();
            linearMotor_Temp_21.Relocale();
            linearMotor_Temp_11.Relocale();
            linearMotor_InitPara1.Relocale();
            linearMotor_PoleCheck1.Relocale();
            linearMotor_ParaCheck1.Relocale();
            linearMotor_TuneSelect1.Relocale();
            linearMotor_ManualTune1.Relocale();
            linearMotor_AutoTune1.Relocale();
            linearMotor_JogTest1.Relocale();
            linearMotor_End1.Relocale();
        }


    }
}
