/*
 * Applies translated text from the "Parameter Initial Wizard" section of the profile file at
 * FilePATH to a control tree, descending recursively through group boxes, panels, split
 * containers, tab controls and tab pages. Buttons, radio buttons, check boxes, labels and group
 * boxes take their caption from a key equal to the control name. Combo boxes take item texts from
 * keys of the name plus "item" and the index. Combo boxes named with "cb0_" also get their item
 * list rebuilt from language-specific DI or DO tables. The communication callbacks at the end take
 * no action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SDAControl;
using GalvoNor.FunctionDlg;






namespace GalvoNor.FunctionDlg
{
    internal partial class Para_init : FunctionForm
    {
        /// <summary>
        /// Walks only the direct children of cntl and calls itself for container children, so
        /// passing the form reaches every nested control; a control of another type is skipped
        /// along with its children.
        /// </summary>
        private void underpanel(Control cntl)
        {
            for (int i = 0; i < cntl.Controls.Count; i++)
            {
                Control ctrl = cntl.Controls[i];
                if (ctrl is System.Windows.Forms.Button ||ctrl is System.Windows.Forms.RadioButton ||ctrl is  System.Windows.Forms.CheckBox ||ctrl is System.Windows.Forms.Label ) {
                    GlobalVariable.GetPrivateProfileString("Parameter Initial Wizard", ctrl.Name, "", sb, sb.Capacity, FilePATH);
                    // An empty result means no translation was found, so the designer text is
                    // kept.
                    if (sb.ToString() != "")
                        ctrl.Text = sb.ToString();
                    sb.Remove(0, sb.Length);//這個函數的使用一定要加上
                }
                else if (ctrl is System.Windows.Forms.ComboBox)
                {
                    ComboBox cmbctrl =(System.Windows.Forms.ComboBox)ctrl;
                    for (int j = 0; j < cmbctrl.Items.Count; j++)
                    {
                        // Keys look like "cb0_3item0", "cb0_3item1", one per existing item; only
                        // items already in the list are looked up.
                        GlobalVariable.GetPrivateProfileString("Parameter Initial Wizard", ctrl.Name + "item" + j.ToString(), "", sb, sb.Capacity, FilePATH);

                        if (sb.ToString() != "")
                            ((ComboBox)ctrl).Items[j] = sb.ToString();
                        sb.Remove(0, sb.Length);
                    }
                    // Traditional Chinese tables are the default, so any language other than the
                    // three listed keeps them.
                    string[][] Matrix_I = DI_Matrix_T;
                    string[][] Matrix_O = DO_Matrix_T;
                    string temp = GlobalVariable.CurrentLanguage;
                    switch (temp)
                    {
                        case "zh-TW":
                            Matrix_I = DI_Matrix_T;
                            Matrix_O = DO_Matrix_T;
                            break;
                        case "zh-CN":
                            Matrix_I = DI_Matrix_C;
                            Matrix_O = DO_Matrix_C;
                            break;
                        case "en-US":
                            Matrix_I = DI_Matrix_U;
                            Matrix_O = DO_Matrix_U;
                            break;
                    }
                    if (cmbctrl.Name.Contains("cb0_"))
                    {
                        // The digits after the four-character prefix pick the list, e.g. "cb0_13"
                        // gives 13, which is 12 or more and so takes the DO table; "cb0_5" takes
                        // the DI table.
                        int num = int.Parse(cmbctrl.Name.Substring(4, cmbctrl.Name.Length - 4));
                        if (num < 12)
                        {
                            // Clear() drops the selection, so the index is saved and restored
                            // afterward and the chosen position survives the rebuild.
                            int temp_inx = cmbctrl.SelectedIndex;
                            cmbctrl.Items.Clear();
                            // Rows are indexed by the control mode's DI/DO row.
                            cmbctrl.Items.AddRange(Matrix_I[DIDORow()]);
                            cmbctrl.SelectedIndex = temp_inx;
                        }
                        else
                        {
                            int temp_inx = cmbctrl.SelectedIndex;
                            cmbctrl.Items.Clear();
                            cmbctrl.Items.AddRange(Matrix_O[DIDORow()]);
                            cmbctrl.SelectedIndex = temp_inx;
                        }
                    }
                }
                else if (ctrl is System.Windows.Forms.GroupBox )
                {
                    GlobalVariable.GetPrivateProfileString("Parameter Initial Wizard", ctrl.Name, "", sb, sb.Capacity, FilePATH);
                    if (sb.ToString() != "")
                        ctrl.Text = sb.ToString();
                    sb.Remove(0, sb.Length);
                    // The group box gets its own caption first, then its children are translated.
                    underpanel( ctrl);

                }
                else if (ctrl is System.Windows.Forms.Panel  ||ctrl is System.Windows.Forms.SplitContainer||ctrl is System.Windows.Forms.TabControl||ctrl is System.Windows.Forms.TabPage )
                {
                    underpanel(ctrl);

                }
            }
        }

        #region communication
        /// <summary>
        /// Empty handler: a change in online mode leaves this form unchanged.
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
        #endregion
    }
}
