using System.Windows.Forms;

using ObMotorWiz.Class;
using ObMotorWiz.Util;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// Wizard ManualWin Pad 
    /// </summary>
    internal partial class ManualWizPad : ParEdtWizPad
    {
              /// <summary>
              /// Suffix for the help page of PL02, so it differs from the one AutoWizPad shows for
              /// the same parameter.
              /// </summary>
              static string SUF_FIX = "Manual";
        
        static string ERR_MST_4_TO_6 = "{0} 請輸入4 ~ 6";

           public ManualWizPad() : base ()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Initialize the instance of ManualWizPad class
        /// </summary>
        /// <param name="tab">Value of tab</param>
        /// <param name="header">Value of header</param>
        public ManualWizPad(string tab, string header) : base (tab, header)
        {
            InitializeComponent();

        }
        /// <summary>
        /// Get parameter name array
        /// </summary>
        /// <returns>Return name array</returns>
        protected override string[] GetParNames()
        {
            return new string[] { "PL02", "PL35", "PL36", "PL37" };
        }
        /// <summary>
        /// Initialize items for ParEdt
        /// </summary>
        /// <returns>Return item array</returns>
        protected override ParEdtItem[] InitParEdtItems()
        {
            // Only PL02 gets the "Manual" help page. PL35 to PL37 keep what the base assigns.
            ParEdtItem[] items = base.InitParEdtItems();
            if (items != null && items.Length > 0)
            {
                items[0].Html = Utility.GetHtmlPath(items[0].Name, SUF_FIX);
            }
            return items;
        }
        /// <summary>
        /// Check if parameter is valid
        /// </summary>
        /// <returns>Check Result, true: valid, false: invalid</returns>
        public override bool IsValid()
        {
            if (!base.IsValid())
                return false;

            int pv = 0;
            // Manual mode accepts PL02 only as an integer from 4 to 6, which does not overlap the
            // automatic range 1 to 3. "5" passes, while "3" or text fails.
            if (!int.TryParse(parEdt.GetParEdtValue(0), out pv) || pv < 4 || pv > 6)
            {
                SetLastError(ERR_MST_4_TO_6, parEdt.Items[0].Name);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Get skip step, for skipping next page
        /// </summary>
        /// <returns>Return step number</returns>
        public override int SkipStep()
        {
            // One page after this one is skipped, so manual mode never shows the next page.
            return 1;
        }
        #region Dispose processing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is used to manage other controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
