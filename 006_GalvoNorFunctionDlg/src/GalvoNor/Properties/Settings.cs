namespace GalvoNor.Properties
{
    /// <summary>
    /// The program's user settings (designer-style): font size and language of the windows, the
    /// drive series, the online state and the parameter-file dialogs' last folder and filter.
    /// ServoSeries lists the series a drive reports by its 1-based number at register 0x0251.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Regular")]
        public string CurrentFont
        {
            get { return ((string)(this["CurrentFont"])); }
            set { this["CurrentFont"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("zh-TW")]
        public string CurrentLanguage
        {
            get { return ((string)(this["CurrentLanguage"])); }
            set { this["CurrentLanguage"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SDH-010A2")]
        public string CurrentServoSeries
        {
            get { return ((string)(this["CurrentServoSeries"])); }
            set { this["CurrentServoSeries"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>SDH-010A2</string>\r\n  <string>SDH-020A2</string>\r\n  <string>SDH-040A2</string>\r\n  <string>SDE-005A2</string>\r\n  <string>SDE-010A2</string>\r\n  <string>SDE-020A2</string>\r\n  <string>SDE-040A2</string>\r\n  <string>SDE-050A2</string>\r\n  <string>SDP-005A2</string>\r\n  <string>SDP-010A2</string>\r\n  <string>SDP-020A2</string>\r\n  <string>SDP-040A2</string>\r\n  <string>SDP-050A2</string>\r\n  <string>SDH-075A2</string>\r\n  <string>SDH-050A2</string>\r\n  <string>SDH-100A2</string>\r\n  <string>SDH-100A2-T</string>\r\n  <string>SDH-085A2-T</string>\r\n  <string>SDE-085A2-T</string>\r\n  <string>SDE-075A2</string>\r\n  <string>SDE-100A2</string>\r\n  <string>SDP-075A2</string>\r\n  <string>SDP-100A2</string>\r\n  <string>SDH-150A2</string>\r\n  <string>SDH-200A2</string>\r\n  <string>SDH-350A2</string>\r\n  <string>SDH-150A2-T</string>\r\n  <string>SDH-200A2-T</string>\r\n  <string>SDH-300A2-T</string>\r\n  <string>SDH-130A2-T</string>\r\n  <string>SDE-130A2-T</string>\r\n  <string>SDH-180A2-T</string>\r\n  <string>SDE-180A2-T</string>\r\n  <string>SDE-150A2</string>\r\n  <string>SDE-200A2</string>\r\n  <string>SDE-350A2</string>\r\n  <string>SDE-300A2</string>\r\n  <string>SDP-150A2</string>\r\n  <string>SDP-200A2</string>\r\n  <string>SDP-350A2</string>\r\n  <string>SDP-300A2</string>\r\n  <string>SDH-500A2</string>\r\n  <string>SDH-700A2</string>\r\n  <string>SDP-500A2</string>\r\n  <string>SDP-700A2</string>\r\n  <string>SDA</string>\r\n  <string>SDB</string>\r\n  <string>SDP_E</string>\r\n  <string>SDE_P</string>\r\n  <string>SDP_A</string>\r\n  <string>SDC_A</string>\r\n  <string>SDC_E</string>\r\n  <string>SDP_E2</string>\r\n  <string>SDC_C</string>\r\n  <string>SDC_M</string>\r\n  <string>SDC_F</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection ServoSeries
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["ServoSeries"])); }
            set { this["ServoSeries"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Online
        {
            get { return ((bool)(this["Online"])); }
            set { this["Online"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OpenParameterFileDirectory
        {
            get { return ((string)(this["OpenParameterFileDirectory"])); }
            set { this["OpenParameterFileDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int OpenParameterFileTypeIndex
        {
            get { return ((int)(this["OpenParameterFileTypeIndex"])); }
            set { this["OpenParameterFileTypeIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveParameterFileDirectory
        {
            get { return ((string)(this["SaveParameterFileDirectory"])); }
            set { this["SaveParameterFileDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int SaveParameterFileTypeIndex
        {
            get { return ((int)(this["SaveParameterFileTypeIndex"])); }
            set { this["SaveParameterFileTypeIndex"] = value; }
        }
    }
}
