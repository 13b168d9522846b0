/*
 * Builds a form with a page panel, a tab line and a row of buttons, plus two page managers that
 * share that panel. The two managers use the same electric, overload, pole and jog page objects
 * and differ only in the third and fifth pages. The manager field points at the active sequence,
 * and every button acts through it at click time. PadOrderChanged from either manager refreshes
 * the buttons, the mode choice and the tab line from the active manager.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ObMotorWiz.Interface;
using ObMotorWiz.Manager;
using ObMotorWiz.Pane;

namespace ObMotorWiz
{
    /// <summary>
    /// The motor setup wizard: electric and overload parameters, then measuring the motor
    /// automatically (PL02 1-3) or setting it by hand (PL02 4-6, which skips the pole page),
    /// the pole, a review, and a jog test. Auto or manual is chosen on the first page.
    /// </summary>
    internal class MotorWizard : Form
    {
        private Panel pnlPads;
        private Label labTabs;
        private RadioButton rdoAuto;
        private RadioButton rdoManual;
        private Button btnFirst;
        private Button btnPrev;
        private Button btnNext;
        private Button btnLast;

        private WizPadManager autoManager;
        private WizPadManager manualManager;
        private WizPadManager manager;

        public MotorWizard()
        {
            this.Name = "MotorWizard";
            this.Text = "馬達設定精靈";
            this.ClientSize = new Size(1160, 690);

            this.pnlPads = new Panel { Dock = DockStyle.Fill };
            this.labTabs = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft };
            // With RightToLeft flow, the first control added sits rightmost, so the row shown left
            // to right reads Auto, Manual, First, Prev, Next, Last.
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft };
            this.btnLast = new Button { Text = "最後一頁 >>", AutoSize = true, MinimumSize = new Size(110, 30) };
            this.btnNext = new Button { Text = "下一步 >", AutoSize = true, MinimumSize = new Size(110, 30) };
            this.btnPrev = new Button { Text = "< 上一步", AutoSize = true, MinimumSize = new Size(110, 30) };
            this.btnFirst = new Button { Text = "<< 第一頁", AutoSize = true, MinimumSize = new Size(110, 30) };
            this.rdoManual = new RadioButton { Text = "手動設定", AutoSize = true };
            this.rdoAuto = new RadioButton { Text = "自動量測", AutoSize = true, Checked = true };
            pnlButtons.Controls.AddRange(new Control[] { this.btnLast, this.btnNext, this.btnPrev, this.btnFirst, this.rdoManual, this.rdoAuto });
            // The fill panel is added first so WinForms docks it last, after the button row
            // (bottom) and the tab label (top), and it takes only the remaining space.
            this.Controls.Add(this.pnlPads);
            this.Controls.Add(this.labTabs);
            this.Controls.Add(pnlButtons);

            ElectricWizPad electric = new ElectricWizPad("電氣", "馬達電氣參數");
            OverloadWizPad overload = new OverloadWizPad("過載", "馬達過載參數");
            PoleWizPad pole = new PoleWizPad("磁極", "馬達磁極參數");
            JogWizPad jog = new JogWizPad("Jog", "Jog 運轉測試");
            // The electric, overload, pole and jog variables hold single instances, so both
            // sequences show the same page objects and whatever those pages hold.
            this.autoManager = new WizPadManager(this.pnlPads, new IWizPad[] { electric, overload, new AutoWizPad("自動量測", "自動量測馬達參數"), pole, new ConfirmWizPad("確認", "確認馬達參數"), jog });
            this.manualManager = new WizPadManager(this.pnlPads, new IWizPad[] { electric, overload, new ManualWizPad("手動設定", "手動設定馬達參數"), pole, new Confirm2WizPad("確認", "確認馬達參數"), jog });
            // The handler reads this.manager rather than the sender, so a refresh always reflects
            // the active sequence.
            this.autoManager.PadOrderChanged += this.manager_PadOrderChanged;
            this.manualManager.PadOrderChanged += this.manager_PadOrderChanged;
            this.manager = this.autoManager;

            // Each lambda reads this.manager when clicked, so after a mode switch the buttons
            // drive the newly chosen manager without being rewired.
            this.btnFirst.Click += (s, e) => this.manager.First();
            this.btnPrev.Click += (s, e) => this.manager.Prev();
            this.btnNext.Click += (s, e) => this.manager.Next();
            this.btnLast.Click += (s, e) => this.manager.Last();
            // Both radio buttons sit in one container and are mutually exclusive, so checking
            // Manual unchecks Auto and still raises this single handler.
            this.rdoAuto.CheckedChanged += this.rdoMode_CheckedChanged;
            this.Load += (s, e) => this.manager.First();
        }

        /// <summary>
        /// A mode switch always restarts at the first page of the chosen sequence.
        /// </summary>
        private void rdoMode_CheckedChanged(object sender, EventArgs e)
        {
            this.manager = this.rdoAuto.Checked ? this.autoManager : this.manualManager;
            this.manager.First();
        }

        /// <summary>
        /// Next stops on the last page: the manager cannot move past it. The mode can change only
        /// on the first page.
        /// </summary>
        private void manager_PadOrderChanged(object sender, EventArgs e)
        {
            this.btnFirst.Enabled = !this.manager.IsFirstPad;
            this.btnPrev.Enabled = !this.manager.IsFirstPad;
            this.btnNext.Enabled = !this.manager.IsLastPad;
            this.btnLast.Enabled = !this.manager.IsLastPad;
            this.rdoAuto.Enabled = this.manager.IsFirstPad;
            this.rdoManual.Enabled = this.manager.IsFirstPad;
            string active = this.manager.ActivePadTab;
            // Example: with tabs 電氣, 過載, 自動量測 and 過載 active, the line reads "電氣  >  [過載]  >
            // 自動量測". A tab is matched by its text.
            this.labTabs.Text = string.Join("  >  ", this.manager.PadTabs.Select(tab => tab == active ? "[" + tab + "]" : tab));
        }
    }
}
