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
                Assert.Same(form, GlobalVariable.MainForm);
                Dialogs.Get<ToolStripComboBox>(form, "cbDevice").SelectedItem = "USB";
                ToolStripButton online = Dialogs.Get<ToolStripButton>(form, "btnOnline");
                string message = Dialogs.CloseMessageBox(() => online.PerformClick());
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
                Assert.Equal(@"Language\Language." + GlobalVariable.ServoType + ".en-US.ini", GlobalVariable.LanguageFilePath);
                Dialogs.Get<ToolStripMenuItem>(form, "menuZhTW").PerformClick();
                Assert.Equal("連線(&C)", link.Text);
            }
        }
    }
}
