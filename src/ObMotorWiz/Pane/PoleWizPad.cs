/*
 * Defines a wizard page that passes the parameter names PL12 and PL13 to the base editing pad and,
 * on every resize, reloads its help browser with the "Confirm" help text.
 */
using System;
using System.Windows.Forms;

using ObMotorWiz.Class;
using ObMotorWiz.Util;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// Wizard Pole Pad
    /// </summary>
    internal partial class PoleWizPad : ParEdtWizPad
    {
              static string NME_HLP = "Confirm";
        
        public PoleWizPad() : base ()
        {
            InitializeComponent();
        }
        public PoleWizPad(string tab, string header) : base (tab, header)
        {
            InitializeComponent();
        }
        protected override string[] GetParNames()
        {
            return new string[] { "PL12","PL13" };
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // This runs after the base resize handling and replaces whatever document the browser
            // showed before.
            web.DocumentText = Utility.GetHtmlText(NME_HLP);
            
        }
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; when disposing is false, only
            // the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   }
}
