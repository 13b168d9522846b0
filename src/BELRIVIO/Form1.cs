/*
 * Holds the state the tool's windows share in static fields and answers the main menu. Connecting
 * opens the USB link through COMClass, then reads back the online state. It enables or disables
 * the capture/compare window's parameters to match and reports being offline. The capture/compare
 * and cam curve windows are made once and made again only after being closed. Choosing a language
 * replaces LangCode and moves the menu's check mark.
 */
using System;
using System.Windows.Forms;

namespace BELRIVIO
{
    /// <summary>
    /// The E-CAM tool's main window: connecting over USB, the capture/compare/array window
    /// (CCA), the cam curve (E_CAM) and the tool's language. Its static members are the state
    /// the tool's windows share.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Replaced as a whole on each language change, so a reference kept from earlier keeps the
        /// old language.
        /// </summary>
        public static LanguageCode LangCode = new LanguageCode(0);
        public static ParamTable PTable = new ParamTable();
        public static communication COMClass = new communication();
        public static TableEdit TEditForm;

        public Form1()
        {
            InitializeComponent();
        }

        public void LanguageCodeChange(int code)
        {
            LangCode = new LanguageCode(code);
            // The item whose index equals code is checked, so the menu's items must follow the
            // language order 0, 1, 2.
            for (int i = 0; i < menuLanguage.DropDownItems.Count; i++)
                ((ToolStripMenuItem)menuLanguage.DropDownItems[i]).Checked = i == code;
        }

        void menuConnect_Click(object sender, EventArgs e)
        {
            COMClass.connectBRAMEVIA();
            bool online = new E_Cam_Integration().GetOnlineState();
            if (E_Cam_Integration.CCAForm != null)
                E_Cam_Integration.CCAForm.EnableParam(online);
            if (!online)
                MessageBox.Show(LangCode.getLangData(419));
        }

        void menuCCA_Click(object sender, EventArgs e)
        {
            if (E_Cam_Integration.CCAForm == null || E_Cam_Integration.CCAForm.IsDisposed)
            {
                E_Cam_Integration.CCAForm = new CCA();
                E_Cam_Integration.CCAForm.EnableParam(new E_Cam_Integration().GetOnlineState());
            }
            ShowChild(E_Cam_Integration.CCAForm);
        }

        void menuECam_Click(object sender, EventArgs e)
        {
            if (E_Cam_Integration.ECAMForm == null || E_Cam_Integration.ECAMForm.IsDisposed)
                E_Cam_Integration.ECAMForm = new E_CAM();
            ShowChild(E_Cam_Integration.ECAMForm);
        }

        void ShowChild(Form form)
        {
            // Children take this form's own MDI parent, so they open as its siblings.
            form.MdiParent = MdiParent;
            form.Show();
            form.Activate();
        }

        void menuLanguageItem_Click(object sender, EventArgs e)
        {
            LanguageCodeChange(menuLanguage.DropDownItems.IndexOf((ToolStripItem)sender));
        }
    }
}
