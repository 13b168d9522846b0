using System.Windows.Forms;

using ObMotorWiz.Class;
using ObMotorWiz.Util;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// Wizard AutoWin Pad
    /// </summary>
    internal partial class AutoWizPad : ParEdtWizPad
    {
        /// <summary>
        /// Suffix for Html name
        /// </summary>
        static string SUF_FIX = "Auto";
        /// <summary>
        /// Error message
        /// </summary>
        static string ERR_MST_1_TO_3 = "{0} 請輸入1 ~ 3";

        /// <summary>
        /// Initialize the instance of AutoWizPad class
        /// </summary>
        public AutoWizPad() : base ()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Initialize the instance of AutoWizPad class
        /// </summary>
        /// <param name="tab">Value of tab</param>
        /// <param name="header">Value of header</param>
        public AutoWizPad(string tab, string header) : base (tab, header)
        {
            InitializeComponent();

        }
        /// <summary>
        /// Get parameter name array
        /// </summary>
        /// <returns>Return name array</returns>
        protected override string[] GetParNames()
        {
            return new string[] { "PL02" };
        }
        /// <summary>
        /// Initialize items for ParEdt
        /// </summary>
        /// <returns>Return item array</returns>
        protected override ParEdtItem[] InitParEdtItems()
        {
            // Only the first item, PL02, gets a help page chosen by the "Auto" suffix. The guard
            // covers a base that returns no items.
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
            // The base check runs first, so its error is kept and the range check is skipped.
            if (!base.IsValid())
                return false;

            // PL02 must parse as an integer from 1 to 3 inclusive. "2" passes, while "0", "4", ""
            // or "2.5" fail and record a message carrying the item name. ManualWizPad checks the
            // same parameter against 4 to 6.
            int pv = 0;
            if (!int.TryParse(parEdt.GetParEdtValue(0), out pv) || pv < 1 || pv > 3)
            {
                SetLastError(ERR_MST_1_TO_3, parEdt.Items[0].Name);
                return false;
            }

            return true;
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
