/*
 * Localizes this parameter form from a language file and builds range text for the type-8
 * parameter selectors. LanguageChanged reads the title, one label and the toolstrip tooltips. It
 * then walks the form's direct children and hands each container to the recursive underpanel,
 * which rewrites nested text and combo box items. Every lookup goes through
 * GetPrivateProfileString into the shared sb buffer, which is emptied after each read.
 * LanguageChanged stores the file path in FilePATH before recursing, because underpanel reads that
 * field instead of taking the path as an argument. type8Parameter turns the group and number combo
 * boxes into a parameter, and getParamRange wraps that parameter's range in parentheses.
 */
#region Using directives

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace GalvoNor.FunctionDlg
{
    internal partial class PrMode : FunctionForm
    {
        private bool RiceSign;
        private Button[] btn_Left;
        private Panel[] panel_Left;
        private TabPage[] tabpage_MainPanel;
        private TabPage[] tabpage_PR64;
        private Button[] btn_MainSpeedSet;
        private string[][] allParameterValues;
        private Panel[] panelfocus;
        private string strWRITEDATA;
        private string strBIGDATA;
        private string strTYPE;
        private string strSwitchFigure;
        private string strJumpPath;
        private int CurrentFocus;
        /// <summary>
        /// Language file path saved by LanguageChanged and read by underpanel; it is null until
        /// LanguageChanged first runs.
        /// </summary>
        private string FilePATH;
        private string errMsg;
        /// <summary>
        /// Secondary dialogs that receive the same language file from LanguageChanged, but only
        /// once they have been created.
        /// </summary>
        private PRmodeDivision pRmodeDivision;
        private ToolMagazine toolMagazine;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private SplitContainer splitContainer2;
        private Button btn_OtherParaSet;
        private Button btn_homeSet;
        private Button btn_Pr64;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private Button btn_left11;
        private Button btn_left12;
        private Button btn_left13;
        private Panel panel4;
        private Button btn_SpeedSet;
        private SplitContainer splitContainer1;
        private ErrorProvider errorProvider1;
        private Panel panel14;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Panel panel15;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private TextBox textBox1;
        private Panel panel16;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private WinformLx.UserControls.MyButton myButton2;
        private ComboBox comboBox5;
        private WinformLx.UserControls.MyButton myButton3;
        private WinformLx.UserControls.MyButton myButton4;
        private WinformLx.UserControls.MyButton myButton5;
        private WinformLx.UserControls.MyButton myButton6;
        private Button button13;
        private WinformLx.UserControls.MyButton myButton7;
        private WinformLx.UserControls.MyButton myButton9;
        private WinformLx.UserControls.MyButton myButton10;
        private Button button14;
        private Button button15;
        private WinformLx.UserControls.MyButton myButton12;
        private Panel panel20;
        private RadioButton radioButton17;
        private RadioButton radioButton18;
        private RadioButton radioButton19;
        private RadioButton radioButton20;
        private Panel panel21;
        private RadioButton radioButton21;
        private RadioButton radioButton22;
        private TextBox textBox2;
        private Panel panel22;
        private RadioButton radioButton23;
        private RadioButton radioButton24;
        private ComboBox comboBox6;
        private ComboBox comboBox7;
        private ComboBox comboBox8;
        private WinformLx.UserControls.MyButton myButton13;
        private ComboBox comboBox9;
        private WinformLx.UserControls.MyButton myButton14;
        private WinformLx.UserControls.MyButton myButton15;
        private WinformLx.UserControls.MyButton myButton16;
        private WinformLx.UserControls.MyButton myButton17;
        private WinformLx.UserControls.MyButton myButton18;
        private Button button17;
        private Button button18;
        private Button button19;
        private WinformLx.UserControls.MyButton myButton19;
        private ToolStripButton tbNewParameterFile;
        private ToolStripButton tbOpenParameterFile;
        private ToolStripButton tbSaveParameterFile;
        private ToolStripButton tbReadAllParameter;
        private ToolStripButton tbWriteParameters;
        private CheckBox ck_showPATH;
        private Button btn_runPATH;
        private Label lab_showPATH;
        private TextBox tB_runPATH;
        private Button btn_stopPATH;
        private Button btn_left33;
        private Button btn_left31;
        private Button btn_left32;
        private Button btn_left21;
        private Button btn_left22;
        private Button btn_left23;
        private Button btn_left24;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ImageList imageList1;
        private WinformLx.UserControls.MyButton btn_PR01;
        private TabControl tab_MainPanel;
        private TabPage tab_SpeedTimeSet;
        private Panel panel_48pen;
        private Button btn_interSpeedSet;
        private Button btn_delayTime;
        private Button btn_accelerateTime;
        private Button but_WRITE1_speedtime;
        private Button but_READ1_speedtime;
        private TabPage tabPage1;
        private Button but_READ2_Parameter;
        private Button but_WRITE2_Parameter;
        private Panel panel_Parameter;
        private CheckBox ck_Nlimit;
        private CheckBox ck_Plimit;
        private TextBox tb_PF87;
        private TextBox tb_PF86;
        private TextBox tb_PA07;
        private TextBox tb_PA06;
        private ComboBox cb_EV4_OFF;
        private ComboBox cb_EV3_OFF;
        private ComboBox cb_EV2_OFF;
        private ComboBox cb_EV1_OFF;
        private ComboBox cb_EV4_ON;
        private ComboBox cb_EV3_ON;
        private ComboBox cb_EV2_ON;
        private ComboBox cb_EV1_ON;
        private ComboBox cb_STP_ACC;
        private ComboBox cb_OVF_ACC;
        private ComboBox cb_SNL_ACC;
        private ComboBox cb_SPL_ACC;
        private ComboBox cb_NL_ACC;
        private ComboBox cb_PL_ACC;
        private WinformLx.UserControls.MyButton myButton65;
        private WinformLx.UserControls.MyButton myButton64;
        private WinformLx.UserControls.MyButton myButton63;
        private WinformLx.UserControls.MyButton myButton62;
        private WinformLx.UserControls.MyButton myButton61;
        private WinformLx.UserControls.MyButton myButton60;
        private WinformLx.UserControls.MyButton myButton59;
        private WinformLx.UserControls.MyButton myButton58;
        private Button button38;
        private WinformLx.UserControls.MyButton myButton57;
        private WinformLx.UserControls.MyButton myButton56;
        private WinformLx.UserControls.MyButton myButton55;
        private WinformLx.UserControls.MyButton myButton54;
        private WinformLx.UserControls.MyButton myButton53;
        private WinformLx.UserControls.MyButton myButton52;
        private Button button37;
        private WinformLx.UserControls.MyButton myButton51;
        private WinformLx.UserControls.MyButton myButton50;
        private Button button36;
        private WinformLx.UserControls.MyButton myButton49;
        private WinformLx.UserControls.MyButton myButton48;
        private Button button35;
        private TabPage tabPage2;
        private Button but_READ3_Home;
        private Button but_WRITE3_Home;
        private Panel panel_Home;
        private ComboBox cb_homePA04_Z;
        private ComboBox cb_homePA04_Y;
        private ComboBox cb_Home_PRi;
        private Panel panel28;
        private RadioButton rb_HomeStart;
        private RadioButton rb_homeStop;
        private TextBox tb_Homebigdata_PE02;
        private TextBox tb_Home_PA09;
        private TextBox tb_Home_PA08;
        private ComboBox cb_Home_DLY;
        private ComboBox cb_Home_DEC;
        private ComboBox cb_Home_ACC;
        private WinformLx.UserControls.MyButton myButton47;
        private WinformLx.UserControls.MyButton myButton46;
        private WinformLx.UserControls.MyButton myButton45;
        private WinformLx.UserControls.MyButton myButton44;
        private WinformLx.UserControls.MyButton myButton43;
        private WinformLx.UserControls.MyButton myButton42;
        private WinformLx.UserControls.MyButton myButton41;
        private WinformLx.UserControls.MyButton myButton40;
        private WinformLx.UserControls.MyButton myButton39;
        private WinformLx.UserControls.MyButton myButton38;
        private WinformLx.UserControls.MyButton myButton37;
        private ComboBox cb_homePA04_X;
        private WinformLx.UserControls.MyButton myButton35;
        private Button button27;
        private Button button26;
        private Button button25;
        private TabPage tabMainPage3;
        private Button but_PR64down;
        private Button btn_PR64up;
        private Button btn_WRITE4;
        private Button btn_READ4;
        private ComboBox cb_typechoose;
        private Button btn_typemode;
        private TabControl tab_PR64;
        private TabPage tabPage_TYPE0;
        private Button button4;
        private Button button3;
        private Button button2;
        private TabPage tabPage_TYPE1;
        private Panel panel8;
        private RadioButton Radbtn1_opt3rpm;
        private RadioButton Radbtn1_opt3PPS;
        private TextBox tb1_bigdata;
        private Panel panel7;
        private RadioButton Radbtn1_opt2No;
        private RadioButton Radbtn1_opt2YES;
        private Panel panel6;
        private RadioButton Radbtn1_opt1No;
        private RadioButton Radbtn1_opt1YES;
        private ComboBox cb1_16PenDLY;
        private ComboBox cb1_16PenDEC;
        private ComboBox cb1_16PenACC;
        private WinformLx.UserControls.MyButton btntype1_data;
        private WinformLx.UserControls.MyButton btntype1_acc4;
        private WinformLx.UserControls.MyButton btntype1_acc2;
        private WinformLx.UserControls.MyButton btntype1_acc1;
        private WinformLx.UserControls.MyButton btntype1_opt1;
        private WinformLx.UserControls.MyButton btntype1_opt3;
        private WinformLx.UserControls.MyButton btntype1_opt2;
        private Button button5;
        private Button button7;
        private Button button6;
        private TabPage tabPage_TYPE2;
        private Panel panel10;
        private RadioButton Radbtn2_00;
        private RadioButton Radbtn2_01;
        private RadioButton Radbtn2_10;
        private Panel panel9;
        private RadioButton Radbtn2_opt2No;
        private RadioButton Radbtn2_opt2YES;
        private TextBox tb2_bigdata;
        private Panel panel5;
        private RadioButton Radbtn2_opt1No;
        private RadioButton Radbtn2_opt1YES;
        private ComboBox cb2_16PenDLY;
        private ComboBox cb2_16PenSPD;
        private ComboBox cb2_16PenDEC;
        private WinformLx.UserControls.MyButton btntype2_data;
        private ComboBox cb2_16PenACC;
        private WinformLx.UserControls.MyButton btntype2_acc4;
        private WinformLx.UserControls.MyButton btntype2_acc3;
        private WinformLx.UserControls.MyButton btntype2_acc2;
        private WinformLx.UserControls.MyButton btntype2_acc1;
        private WinformLx.UserControls.MyButton btntype2_opt3;
        private WinformLx.UserControls.MyButton btntype2_opt2;
        private Button button1;
        private Button button8;
        private Button button9;
        private WinformLx.UserControls.MyButton btntype2_opt1;
        private TabPage tabPage_TYPE7;
        private ComboBox cb7_bigdata;
        private Panel panel13;
        private RadioButton Radbtn7_opt1No;
        private RadioButton Radbtn7_opt1YES;
        private ComboBox cb7_16PenDLY;
        private WinformLx.UserControls.MyButton myButton1;
        private WinformLx.UserControls.MyButton myButton8;
        private Button button10;
        private Button button11;
        private Button button12;
        private WinformLx.UserControls.MyButton myButton29;
        private TabPage tabPage_TYPE8;
        private Panel panel8_bigdata;
        private ComboBox cb_type8_number_panelADD;
        private ComboBox cb_type8_group_panelADD;
        private TextBox tb8_bigdata_panelADD;
        private ComboBox cb_type8_number;
        private ComboBox cb_type8_group;
        private WinformLx.UserControls.MyButton myButton36;
        private ComboBox cb8_bigdata;
        private ComboBox cb8_16PenDLY;
        private Panel panel25;
        private RadioButton Radbtn8_opt3NO;
        private RadioButton Radbtn8_opt3YES;
        private Panel panel26;
        private RadioButton Radbtn8_opt2NO;
        private RadioButton Radbtn8_opt2YES;
        private Panel panel27;
        private RadioButton Radbtn8_opt1NO;
        private RadioButton Radbtn8_opt1YES;
        private WinformLx.UserControls.MyButton myButton30;
        private WinformLx.UserControls.MyButton myButton31;
        private WinformLx.UserControls.MyButton myButton32;
        private WinformLx.UserControls.MyButton myButton33;
        private WinformLx.UserControls.MyButton myButton34;
        private Button button22;
        private Button button23;
        private Button button24;
        private TabPage tabPage_TYPEA;
        private TextBox tbA_bigdata;
        private ComboBox cbA_16PenDLY;
        private ComboBox cbA_16PenSPD;
        private ComboBox cbA_16PenDEC;
        private WinformLx.UserControls.MyButton myButton24;
        private ComboBox cbA_16PenACC;
        private WinformLx.UserControls.MyButton myButton25;
        private WinformLx.UserControls.MyButton myButton26;
        private WinformLx.UserControls.MyButton myButton27;
        private WinformLx.UserControls.MyButton myButton28;
        private Button button20;
        private Button button21;
        private Panel panel24;
        private RadioButton RadbtnA_opt5No;
        private RadioButton RadbtnA_opt5YES;
        private WinformLx.UserControls.MyButton myButton23;
        private Panel panel23;
        private RadioButton RadbtnA_opt4_0;
        private RadioButton RadbtnA_opt4_1;
        private WinformLx.UserControls.MyButton myButton22;
        private Panel panel17;
        private RadioButton RadbtnA_0;
        private RadioButton RadbtnA_1;
        private RadioButton RadbtnA_2;
        private Panel panel18;
        private RadioButton RadbtnA_opt2No;
        private RadioButton RadbtnA_opt2YES;
        private WinformLx.UserControls.MyButton myButton20;
        private WinformLx.UserControls.MyButton myButton21;
        private Panel panel19;
        private RadioButton RadbtnA_opt1No;
        private RadioButton RadbtnA_opt1YES;
        private Button button16;
        private WinformLx.UserControls.MyButton myButton11;
        private Label lab_PE04;
        private Label lab_PE03;
        private System.Windows.Forms.Timer timer_CursorWait;
        private ToolTip Tip_CursorWait;
        private Button btn_division;
        private TextBox tb_degree;
        private Button btn_Degree2pulse;
        private Label lab_ServoOFFsetGearRatio;
        private RadioButton RadbtnA_opt4_2;
        private Button btn_toolmagazine;
        private RadioButton Radbtn2_11;
        private ComboBox cb_type8_dest;
        private TextBox tb8_data_arrary_add;
        private Label lb8_data_array_add;
        private Label lb8_data_array_add2;
        private Label labRange;

        /// <summary>
        /// Applies the language file at filePath to this form and to any open secondary dialog;
        /// every key is read from the "PrMode" section.
        /// </summary>
        public override void LanguageChanged(string filePath)
        {
            // The default is empty, so a missing key leaves the window title blank rather than
            // keeping the old title.
            GlobalVariable.GetPrivateProfileString("PrMode", "PrMode", "", sb, sb.Capacity, filePath);
            this.Text = sb.ToString();
            // Empties the shared buffer so the next lookup starts from nothing; every read in this
            // class follows the same read, use, clear pattern.
            sb.Remove(0, sb.Length);

            GlobalVariable.GetPrivateProfileString("PrMode", "lab_ServoOFFsetGearRatio", "", sb, sb.Capacity, filePath);
            lab_ServoOFFsetGearRatio.Text = sb.ToString();
            sb.Remove(0, sb.Length);

            // Tooltips are keyed by each item's Name, so a renamed toolstrip button loses its
            // translation unless the file is updated too.
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                // Only items with a null tooltip are skipped; an empty tooltip still counts, and a
                // missing key then sets it to empty.
                if (item.ToolTipText != null)
                {
                    GlobalVariable.GetPrivateProfileString("PrMode", item.Name, "", sb, sb.Capacity, filePath);
                    item.ToolTipText = sb.ToString();
                    sb.Remove(0, sb.Length);
                }
            }

            // Must be set before the loop, because underpanel reads FilePATH instead of a
            // parameter. Set after the loop, nested lookups would use the previous language file,
            // or a null path on the first call.
            FilePATH = filePath;
            // Only direct children of the form are visited here. Top-level Buttons and Labels take
            // the looked-up text even when it is empty, unlike nested ones, which keep their text
            // on a miss. Top-level controls of any other type that is not a container are left as
            // they are.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                Control cntl = this.Controls[i];

                if (cntl is Button || cntl is Label)
                {
                    GlobalVariable.GetPrivateProfileString("PrMode", cntl.Name, "", sb, sb.Capacity, filePath);
                    cntl.Text = sb.ToString();
                    sb.Remove(0, sb.Length);
                }
                else if (cntl is Panel || cntl is SplitContainer || cntl is TabControl || cntl is TabPage)
                {
                    // Containers are handed to the recursive walk, so tab pages, split panels and
                    // panels at any depth get translated.
                    underpanel(cntl);
                }
            }

            // The secondary dialogs are created elsewhere, so each forward is guarded against a
            // null reference.
            if (pRmodeDivision != null)
                pRmodeDivision.LanguageChanged(filePath);
            if (toolMagazine != null)
                toolMagazine.LanguageChanged(filePath);
        }

        /// <summary>
        /// Does nothing for this form; the same holds for the two methods below.
        /// </summary>
        public void OnlineModeChanged(bool bOnline)
        {
        }
        public void ContinuingCommunicationFlagIsSet()
        {
        }
        public void ContinuingCommunicationFlagIsCleared()
        {
        }

        /// <summary>
        /// Recursively translates everything under cntl, looking each control up by its Name in the
        /// "PrMode" section of FilePATH. Leaf controls are handled in place and containers are
        /// descended into.
        /// </summary>
        private void underpanel(Control cntl)
        {
            for (int j = 0; j < cntl.Controls.Count; j++)
            {
                Control cl = cntl.Controls[j];

                // RadioButton and CheckBox are included here, although the top-level pass in
                // LanguageChanged handles only Button and Label.
                if (cl is Button || cl is Label || cl is RadioButton || cl is CheckBox)
                {
                    // btn_PR01 is excluded from lookup. As a Button that is neither a ComboBox nor
                    // a container, it then falls through both later checks and keeps its text
                    // unchanged.
                    if (cl.Name != "btn_PR01")
                    {
                        // btn_typemode keeps its first five characters and only the remainder is
                        // translated. This needs its text to be at least five characters long, or
                        // Substring throws ArgumentOutOfRangeException. For example, if the text
                        // starts "TYPE1", the result is "TYPE1" followed by the looked-up text.
                        if (cl.Name == "btn_typemode")
                        {
                            GlobalVariable.GetPrivateProfileString("PrMode", "btn_typemode", "", sb, sb.Capacity, FilePATH);
                            // Unlike the general case below, an empty lookup here still replaces
                            // the suffix, leaving only the five-character prefix.
                            btn_typemode.Text = btn_typemode.Text.Substring(0, 5) + sb.ToString();
                            sb.Remove(0, sb.Length);
                            continue;
                        }
                        GlobalVariable.GetPrivateProfileString("PrMode", cl.Name, "", sb, sb.Capacity, FilePATH);
                        // A missing key yields an empty string, so the control keeps its designer
                        // text instead of being blanked.
                        if (sb.ToString() != "")
                        {
                            cl.Text = sb.ToString();
                        }
                        sb.Remove(0, sb.Length);
                        // Skips the ComboBox and container checks below, which could not match a
                        // control of these types anyway.
                        continue;
                    }

                }

                // Each combo box item is looked up by position. For example, item 2 of cb_Home_ACC
                // uses the key "cb_Home_ACCitem2". Items are replaced in place, so the item count
                // and order stay the same. Items without a key keep their current text.
                if (cl is ComboBox)
                {
                    ComboBox Cb = (ComboBox)cl;
                    for (int k = 0; k < Cb.Items.Count; k++)
                    {
                        GlobalVariable.GetPrivateProfileString("PrMode", cl.Name + "item" + k.ToString(), "", sb, sb.Capacity, FilePATH);
                        if (sb.ToString() != "")
                        {
                            Cb.Items[k] = sb.ToString();
                        }
                        sb.Remove(0, sb.Length);
                    }

                }
                else if (cl is Panel || cl is SplitContainer || cl is TabControl || cl is TabPage)
                {
                    underpanel(cl);
                }
            }
        }
        /// <summary>
        /// Recursively sets an 8-point Arial font on every ComboBox and RadioButton under cntl at
        /// any depth. Other leaf controls such as buttons, labels and text boxes keep their fonts.
        /// A new Font object is created for each matching control.
        /// </summary>
        private void underpanel2(Control cntl)
        {
            for (int j = 0; j < cntl.Controls.Count; j++)
            {
                Control cl = cntl.Controls[j];

                if (cl is ComboBox || cl is RadioButton)
                {
                    cl.Font = new Font("Arial", 8);
                }
                else if (cl is Panel || cl is SplitContainer || cl is TabControl || cl is TabPage)
                {
                    underpanel2(cl);
                }
            }
        }

        /// <summary>
        /// The parameter that the type-8 group and number boxes name: the group by its symbol in
        /// the configuration, the number as its item reads (-1 when there is none).
        /// </summary>
        private ParameterListForm.Parameter type8Parameter()
        {
            // When nothing is selected the number is -1. Otherwise the item text is parsed and
            // reduced by one, so item "12" gives 11. int.Parse throws FormatException if the
            // selected item is not integer text.
            int number = cb_type8_number.SelectedIndex < 0 ? -1 : int.Parse((string)cb_type8_number.SelectedItem) - 1;
            // The group box's selected text is passed to GetParameterGroup as is. With no
            // selection, the cast of a null SelectedItem passes null.
            return new ParameterListForm.Parameter(paraForm.GetParameterGroup((string)cb_type8_group.SelectedItem), number);
        }

        /// <summary>
        /// Builds the range text for the parameter chosen by the group and number boxes: whatever
        /// GetParameterRange returns, wrapped in parentheses.
        /// </summary>
        private string getParamRange()
        {
            // If GetParameterRange returns text X, the result is "(X)". Any exception from
            // type8Parameter, such as a non-numeric number item, propagates to the caller.
            return string.Format("({0})", paraForm.GetParameterRange(type8Parameter()));
        }
    }
}
