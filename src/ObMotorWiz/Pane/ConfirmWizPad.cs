using System;
using System.Windows.Forms;

using ObMotorWiz.Class;
using ObMotorWiz.Util;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// WIzard Confirm Pad
    /// </summary>
    internal partial class ConfirmWizPad : ParEdtWizPad
    {
        /// <summary>
        /// Name of help 
        /// </summary>
        static string NME_HLP = "Confirm";
        
        /// <summary>
        /// Initialize the instance of ConfirmWizPad class
        /// </summary>
        public ConfirmWizPad() : base()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Initialize the instance of ConfirmWizPad class
        /// </summary>
        /// <param name="tab">Value of tab</param>
        /// <param name="header">Value of header</param>
        public ConfirmWizPad(string tab, string header) : base (tab, header)
        {
            InitializeComponent();

        }
        /// <summary>
        /// Get parameter name array
        /// </summary>
        /// <returns>Return name array</returns>
        protected override string[] GetParNames()
        {
            // Parameters shown for review. Activate makes all of them read-only.
            return new string[] { "PL01", "PL16", "PL17", "PL18", "PL20", "PL21" };
        }
        /// <summary>
        /// Processing when the size was changed
        /// </summary>
        /// <param name="e">"An instance of System.EventArgs"</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Help text is reassigned on every size change, so the page reloads each time.
            web.DocumentText = Utility.GetHtmlText(NME_HLP);
            
        }
        /// <summary>
        /// Indicate the activation of this control. The value of parameter will be automatically update.
        /// </summary>
        public override void Activate()
        {
            // The base activation runs first so values are refreshed before the items are locked.
            // The summary shows them but cannot change them.
            base.Activate();
            // Set readonly to avoid updating
            foreach (ParEdtItem item in Items)
            {
                parEdt.SetParEdtReadonly(item, true);
            }
        }
        /// <summary>
        /// The processing of Wizard Page, write value of parameter PL03
        /// </summary>
        public override void Process()
        {
            string error;
            // The selection code goes to PL03, which is not among the displayed items.
            ParEdtItem item = Utility.CreateParEdtItem("PL03", out error);
            // A lookup error stops here without any write attempt.
            if (!string.IsNullOrEmpty(error))
            {
                SetLastError(error);
                return;
               
            }
            // A null item with no error ends silently and sets no error.
            if (item == null)
                return;

            // The fixed code "0001" is written whatever values were shown. A failed write records
            // its error for the wizard.
            if (!Utility.WriteParValue(item, "0001", out error))
            {
                SetLastError(error);
            }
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
    /// <summary>
    /// Wizard Confirm2 Pad
    /// </summary>
    internal partial class Confirm2WizPad : ConfirmWizPad
    {
        /// <summary>
        /// Initialize the instance of Confirm2WizPad class
        /// </summary>
        public Confirm2WizPad() : base()
        {
            // The base constructor has already run ConfirmWizPad's own InitializeComponent. This
            // one applies this class's layout on top.
            InitializeComponent();

        }
        /// <summary>
        /// Initialize the instance of Confirm2WizPad class
        /// </summary>
        /// <param name="tab">Value of tab</param>
        /// <param name="header">Value of header</param>
        public Confirm2WizPad(string tab, string header) : base (tab, header)
        {
            InitializeComponent();

        }
        /// <summary>
        /// Get parameter name array
        /// </summary>
        /// <returns>Return name array</returns>
        protected override string[] GetParNames()
        {
            // Only the parameter list differs. Activate and Process are inherited, so this page
            // also locks its items and writes "0001" to PL03.
            return new string[] { "PL28", "PL29", "PL30", "PL31", "PL32", "PL33", "PL34", "PL35", "PL36", "PL37" };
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
