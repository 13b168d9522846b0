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
    }
}
