/*
 * The settings are a dictionary of string values with built-in defaults. The first access to
 * Default overwrites those defaults from the file. Typed properties parse or format the stored
 * string on every get and set. Nothing reaches disk until Save rewrites every key.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

namespace GalvoNor.Properties
{
    /// <summary>
    /// The program's user settings: font size and language of the windows, the drive series, the
    /// online state and the parameter-file dialogs' last folder and filter. Save() keeps them in
    /// GalvoNor/settings.ini in the user's application-data folder, read at first use.
    /// ServoSeries lists the series a drive reports by its 1-based number at register 0x0251.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GalvoNor", "settings.ini");
        /// <summary>
        /// This is created once, in the Default getter, without a lock.
        /// </summary>
        private static Settings defaultInstance;

        /// <summary>
        /// These keys are both the defaults and the only keys accepted from the file; any other key
        /// in the file is ignored and is gone after the next Save.
        /// </summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>
        {
            { "CurrentFont", "Regular" }, { "CurrentLanguage", "zh-TW" }, { "CurrentServoSeries", "SDH-010A2" },
            { "Online", "False" }, { "OpenParameterFileDirectory", "" }, { "OpenParameterFileTypeIndex", "1" },
            { "SaveParameterFileDirectory", "" }, { "SaveParameterFileTypeIndex", "1" }
        };

        /// <summary>
        /// Position matters: drive number n maps to index n − 1, so 1 gives "SDH-010A2" and 4 gives
        /// "SDE-005A2".
        /// </summary>
        private readonly StringCollection servoSeries = new StringCollection
        {
            "SDH-010A2", "SDH-020A2", "SDH-040A2", "SDE-005A2", "SDE-010A2", "SDE-020A2",
            "SDE-040A2", "SDE-050A2", "SDP-005A2", "SDP-010A2", "SDP-020A2", "SDP-040A2",
            "SDP-050A2", "SDH-075A2", "SDH-050A2", "SDH-100A2", "SDH-100A2-T", "SDH-085A2-T",
            "SDE-085A2-T", "SDE-075A2", "SDE-100A2", "SDP-075A2", "SDP-100A2", "SDH-150A2",
            "SDH-200A2", "SDH-350A2", "SDH-150A2-T", "SDH-200A2-T", "SDH-300A2-T", "SDH-130A2-T",
            "SDE-130A2-T", "SDH-180A2-T", "SDE-180A2-T", "SDE-150A2", "SDE-200A2", "SDE-350A2",
            "SDE-300A2", "SDP-150A2", "SDP-200A2", "SDP-350A2", "SDP-300A2", "SDH-500A2",
            "SDH-700A2", "SDP-500A2", "SDP-700A2", "SDA", "SDB", "SDP_E", "SDE_P", "SDP_A", "SDC_A",
            "SDC_E", "SDP_E2", "SDC_C", "SDC_M", "SDC_F"
        };

        public static Settings Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new Settings();
                    if (File.Exists(FilePath))
                    {
                        // Lines without '=' are skipped. Each remaining line is split at its first
                        // '=', so "CurrentFont=Regular" gives key "CurrentFont" and value
                        // "Regular", and a value may itself contain '='. Keys are not trimmed, and
                        // a later duplicate line overwrites an earlier one.
                        foreach (string line in File.ReadAllLines(FilePath).Where(l => l.Contains("=")))
                        {
                            string key = line.Substring(0, line.IndexOf('='));
                            if (defaultInstance.values.ContainsKey(key))
                                defaultInstance.values[key] = line.Substring(key.Length + 1);
                        }
                    }
                }
                return defaultInstance;
            }
        }

        public void Save()
        {
            // This does nothing if the folder already exists, and it makes the first Save work on
            // a fresh profile.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // It writes all eight keys as key=value lines and replaces the whole file.
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "=" + v.Value));
        }

        public StringCollection ServoSeries
        {
            // It returns the same collection every time, so changes are seen by all callers but
            // are never written by Save.
            get { return servoSeries; }
        }

        public string CurrentFont
        {
            get { return values["CurrentFont"]; }
            set { values["CurrentFont"] = value; }
        }

        public string CurrentLanguage
        {
            get { return values["CurrentLanguage"]; }
            set { values["CurrentLanguage"] = value; }
        }

        public string CurrentServoSeries
        {
            get { return values["CurrentServoSeries"]; }
            set { values["CurrentServoSeries"] = value; }
        }

        public bool Online
        {
            // bool.Parse accepts "True" or "False" in any case. Any other text from the file
            // throws FormatException here.
            get { return bool.Parse(values["Online"]); }
            set { values["Online"] = value.ToString(); }
        }

        public string OpenParameterFileDirectory
        {
            get { return values["OpenParameterFileDirectory"]; }
            set { values["OpenParameterFileDirectory"] = value; }
        }

        public int OpenParameterFileTypeIndex
        {
            // int.Parse throws if the file holds text that is not a number.
            get { return int.Parse(values["OpenParameterFileTypeIndex"]); }
            set { values["OpenParameterFileTypeIndex"] = value.ToString(); }
        }

        public string SaveParameterFileDirectory
        {
            get { return values["SaveParameterFileDirectory"]; }
            set { values["SaveParameterFileDirectory"] = value; }
        }

        public int SaveParameterFileTypeIndex
        {
            // This behaves the same way as OpenParameterFileTypeIndex and throws on text that is
            // not a number.
            get { return int.Parse(values["SaveParameterFileTypeIndex"]); }
            set { values["SaveParameterFileTypeIndex"] = value.ToString(); }
        }
    }
}
