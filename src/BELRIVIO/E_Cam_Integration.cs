/*
 * Keeps enable and online flags in one static status object, so every instance reads and writes
 * the same state. Mode and language calls rebuild the static forms when they are null or disposed,
 * then push the setting to them, and every bool call reports success with an empty message.
 */
namespace BELRIVIO
{
    public class E_Cam_Integration
    {
        static PCSoftStatus PCStat = new PCSoftStatus();
        public static Form1 Form1Form;
        public static E_CAM ECAMForm;
        public static E_CAM_Param ECamParamForm;
        public static CCA CCAForm;

        public bool GetEnagleState()
        {
            return PCStat.Enable;
        }
        public bool GetOnlineState()
        {
            return PCStat.Online;
        }
        public void SetEnagleState(bool state)
        {
            PCStat.Enable = state;
        }
        public void SetOnlineState(bool state)
        {
            PCStat.Online = state;
        }
        public bool ShowDialog(string languageCode, bool online, out string errorMessage)
        {
            errorMessage = "";

            return true;
        }
        public bool SetCommunicationEnabled(bool enable, out string errorMessage)
        {
            PCStat.Enable = enable;

            errorMessage = "";

            return true;
        }
        public bool SetCommunicationMode(bool online, out string errorMessage)
        {
            // The open windows take the new mode; closed ones are built anew.
            if (ECAMForm == null || ECAMForm.IsDisposed)
                ECAMForm = new E_CAM();
            if (ECamParamForm == null || ECamParamForm.IsDisposed)
                ECamParamForm = new E_CAM_Param();
            if (CCAForm == null || CCAForm.IsDisposed)
                CCAForm = new CCA();

            ECAMForm.EnableParam(online);
            ECamParamForm.EnableParam(online);
            CCAForm.EnableParam(online);
            PCStat.Online = online;

            errorMessage = "";

            // The CCA form's thread is stopped after every mode change, whether going online or
            // offline.
            CCAForm.StopThread();

            return true;
        }
        public bool SetlanguageCode(string languageCode, out string errorMessage)
        {

            // Form1 is built even when the code turns out to be unknown.
            if (Form1Form == null || Form1Form.IsDisposed)
                Form1Form = new Form1();

            string[] LanguageCodes = { "en-US", "zh-CN", "zh-TW" };

            // The index is passed, not the code: "zh-TW" matches position 2 and calls
            // LanguageCodeChange(2), while an unlisted code changes nothing yet still returns
            // true.
            for (int i = 0; i < 3; i++)
                if (languageCode == LanguageCodes[i])
                {

                    Form1Form.LanguageCodeChange(i);
                }

            errorMessage = "";

            return true;
        }
    }
}
