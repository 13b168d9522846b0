using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalvoNor;

namespace com.telvovo.LRAP.Dialog.Oscilloscope
{
    /// <summary>
    /// The oscilloscope window: the scope control, whose two channels offer the items of the
    /// parameter sets. While sampling runs, the items chosen for CH1 and CH2 are read from the
    /// drive every Sampling ms and added to the traces; the main window's polling pauses meanwhile.
    /// </summary>
    public class OscilloscopeDlg : BaseDlg
    {
        private readonly global::Oscilloscope.Oscilloscope oscilloscope;
        private readonly Timer samplingTimer = new Timer();
        private readonly List<IParamItem> items = new List<IParamItem>();
        private readonly List<IParamSet> itemSets = new List<IParamSet>();

        public OscilloscopeDlg()
        {
            oscilloscope = new global::Oscilloscope.Oscilloscope();
            ClientSize = oscilloscope.Size;
            oscilloscope.Dock = DockStyle.Fill;
            Controls.Add(oscilloscope);
            oscilloscope.RunButtonClick += new EventHandler(oscilloscope_RunButtonClick);
            samplingTimer.Tick += new EventHandler(samplingTimer_Tick);
        }

        /// <summary>
        /// Offers the items of every set that is not hidden on both channels, the first item
        /// chosen.
        /// </summary>
        public void ReParamSets(IParamSet[] paramSets)
        {
            items.Clear();
            itemSets.Clear();
            foreach (IParamSet paramSet in paramSets)
            {
                if (paramSet.Hidden.IsHidden) continue;
                foreach (IParamItem item in paramSet.Items)
                {
                    items.Add(item);
                    itemSets.Add(paramSet);
                }
            }
            object[] list = items.ToArray();
            oscilloscope.SetRetrieveItem_CH1(list);
            oscilloscope.SetRetrieveItem_CH1_DisplaySize(list.Length);
            oscilloscope.SetRetrieveItem_CH2(list);
            oscilloscope.SetRetrieveItem_CH2_DisplaySize(list.Length);
            oscilloscope.SelectRetrieveItem_CH1 = 0;
            oscilloscope.SelectRetrieveItem_CH2 = 0;
        }

        private void oscilloscope_RunButtonClick(object sender, EventArgs e)
        {
            MainForm mainForm = GlobalVariable.MainForm as MainForm;
            if (oscilloscope.StopSampling)
            {
                samplingTimer.Stop();
                if (mainForm != null) mainForm.ContinuingCommunicationFlag = false;
            }
            else
            {
                if (mainForm != null) mainForm.ContinuingCommunicationFlag = true;
                samplingTimer.Interval = oscilloscope.Sampling;
                samplingTimer.Start();
            }
        }

        /// <summary>
        /// Reads both chosen items; a failed read stops sampling and tells why.
        /// </summary>
        private void samplingTimer_Tick(object sender, EventArgs e)
        {
            if (oscilloscope.StopSampling) return;
            double value1, value2;
            string errMsg = "";
            if (ReadItem(oscilloscope.SelectRetrieveItem_CH1, out value1, ref errMsg)
                && ReadItem(oscilloscope.SelectRetrieveItem_CH2, out value2, ref errMsg))
            {
                oscilloscope.AddValue_CH1(value1);
                oscilloscope.AddValue_CH2(value2);
            }
            else
            {
                oscilloscope.PerformRunButtonClick();
                MessageBox.Show(this, errMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool ReadItem(int index, out double value, ref string errMsg)
        {
            value = 0;
            if (index < 0 || index >= items.Count) return true;
            byte[] data = new byte[4];
            if (!Communication.DSPtoPC(itemSets[index].Group, items[index].Address, ref data, 0, data.Length, ref errMsg))
                return false;
            value = (short)Convert.ToUInt16(Encoding.ASCII.GetString(data), 16);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                samplingTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
