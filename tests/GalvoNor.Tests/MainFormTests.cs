/*
 * Drives MainForm through its toolbar and menus. It covers going online over USB with no device,
 * switching the language, and keeping font and language across a reload of the settings. It also
 * saves and reopens parameter files both online and offline. Tests that change persisted settings
 * put them back at the end, because later tests start from the same settings.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void GoingOnlineOverUsbWithNoDeviceReportsItAndStaysOffline()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Once shown, the form is the one GlobalVariable.MainForm holds.
                Assert.Same(form, GlobalVariable.MainForm);
                Dialogs.Get<ToolStripComboBox>(form, "cbDevice").SelectedItem = "USB";
                ToolStripButton online = Dialogs.Get<ToolStripButton>(form, "btnOnline");
                // CloseMessageBox runs the click, closes the message box it opens and returns that
                // box's text.
                string message = Dialogs.CloseMessageBox(() => online.PerformClick());
                // The button stays unchecked and the model box stays enabled, so the form is still
                // offline.
                Assert.Contains(GlobalVariable.MessageString[64], message);
                Assert.False(online.Checked);
                Assert.True(Dialogs.Get<ToolStripComboBox>(form, "cbModel").Enabled);
            }
        }

        [Fact]
        public void LanguageMenuSwitchesCaptionsFromTheModelsLanguageFile()
        {
            using (MainForm form = new MainForm())
            {
                ToolStripMenuItem link = Dialogs.Get<ToolStripMenuItem>(form, "menuLink");
                Dialogs.Get<ToolStripMenuItem>(form, "menuEnUS").PerformClick();
                Assert.Equal("&Connection", link.Text);
                // The language file path is built from the current model and culture; for SDP_E2
                // it would be Language\Language.SDP_E2.en-US.ini.
                Assert.Equal(@"Language\Language." + GlobalVariable.ServoType + ".en-US.ini", GlobalVariable.LanguageFilePath);
                Dialogs.Get<ToolStripMenuItem>(form, "menuZhTW").PerformClick();
                Assert.Equal("連線(&C)", link.Text);
            }
        }

        [Fact]
        public void TheNextStartOpensInTheChosenFontAndLanguage()
        {
            using (MainForm form = new MainForm())
            {
                // Both choices reach the settings before the first form is disposed.
                Dialogs.Get<ToolStripMenuItem>(form, "menuBigFont").PerformClick();
                Dialogs.Get<ToolStripMenuItem>(form, "menuEnUS").PerformClick();
            }
            // A new start reads the settings file.
            typeof(Properties.Settings).GetField("defaultInstance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            using (MainForm form = new MainForm())
            {
                Assert.True(Dialogs.Get<ToolStripMenuItem>(form, "menuBigFont").Checked);
                // The saved big-font choice is applied as GlobalVariable.BigFont.
                Assert.Equal(GlobalVariable.BigFont, form.Font);
                Assert.Equal("&Connection", Dialogs.Get<ToolStripMenuItem>(form, "menuLink").Text);
                // Regular font and zh-TW are restored so later tests begin with the defaults.
                Dialogs.Get<ToolStripMenuItem>(form, "menuRegularFont").PerformClick();
                Dialogs.Get<ToolStripMenuItem>(form, "menuZhTW").PerformClick();
            }
        }

        [Fact]
        public void GoingOnlineTakesTheDrivesSeriesSoAPrModeFileOpensBack()
        {
            // The series starts out different from the drive's, so the test shows that going
            // online replaces it.
            Properties.Settings.Default.CurrentServoSeries = "SDH-010A2";
            // The drive reports model code 000A, which maps to SDP_E2.
            using (Drive drive = new Drive("000A"))
            using (MainForm form = new MainForm())
            {
                form.Show();
                Dialogs.Get<ToolStripComboBox>(form, "cbDevice").SelectedItem = "RS232";
                Dialogs.Get<ToolStripComboBox>(form, "cbMode").SelectedItem = "ASCII";
                // The port name is the serial line file inside the drive's Lines folder.
                Dialogs.Get<ToolStripComboBox>(form, "cbPort").Text = Path.Combine(drive.Lines, "serial");
                ToolStripButton online = Dialogs.Get<ToolStripButton>(form, "btnOnline");
                // Null means going online opened no message box.
                Assert.Null(Dialogs.CloseMessageBox(() => online.PerformClick()));
                Assert.Equal("SDP_E2", Properties.Settings.Default.CurrentServoSeries);
                // With the series now SDP_E2, the PR-mode form's parameter handler saves a file
                // and then opens it again.
                Dialogs.Get<ToolStripMenuItem>(form, "menuFunction").DropDownItems["menuPrMode"].PerformClick();
                object handler = form.ActiveMdiChild.GetType().GetField("servoParameterHandler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.ActiveMdiChild);
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".par");
                object[] args = { file, null };
                // Any message box from the save is closed; args[1] receives the out error message.
                Dialogs.CloseMessageBox(() => handler.GetType().GetMethod("SaveParameterSet", new[] { typeof(string), typeof(string).MakeByRefType() }).Invoke(handler, args));
                args = new object[] { file, null };
                // OpenParameterSet must return true for the file just saved; on failure its
                // message becomes the assertion text.
                Assert.True((bool)handler.GetType().GetMethod("OpenParameterSet", new[] { typeof(string), typeof(string).MakeByRefType() }).Invoke(handler, args), (string)args[1]);
                File.Delete(file);
                // A second click on the online button goes offline again.
                online.PerformClick();
            }
        }

        [Fact]
        public void AParameterFileSavedOfflineCarriesTheChosenModelAndOpensBack()
        {
            // Starting offline lets the model be chosen from cbModel instead of being read from a
            // drive.
            Properties.Settings.Default.Online = false;
            using (MainForm form = new MainForm())
            {
                form.Show();
                ToolStripComboBox model = Dialogs.Get<ToolStripComboBox>(form, "cbModel");
                // SDE is picked by its description, which is the text cbModel lists.
                model.SelectedItem = GlobalVariable.GetServoTypeDesc(ServoTypes.SDE);
                Dialogs.Get<ToolStripMenuItem>(form, "menuFunction").DropDownItems["menuParameterListForm"].PerformClick();
                Form list = form.ActiveMdiChild;
                MethodInfo save = list.GetType().GetMethod("SaveParameterFileNewFmt", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo open = list.GetType().GetMethod("OpenParameterFileNewFmt", BindingFlags.Instance | BindingFlags.NonPublic);
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".par");
                // The save takes the path, the list form's current settingValues and an out error
                // message.
                object[] args = { file, list.GetType().GetField("settingValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list), null };
                Dialogs.CloseMessageBox(() => save.Invoke(list, args));
                args = new object[] { file, null };
                Assert.True((bool)open.Invoke(list, args), (string)args[1]);
                File.Delete(file);
                // The model is set back to SDP_E2 for the tests that follow.
                model.SelectedItem = GlobalVariable.GetServoTypeDesc(ServoTypes.SDP_E2);
            }
        }
    }
}
