// SDAPlotForm.PlotForm: the maker's plot window, missing from the sources and written from its
// callers (FFTForm, MotorResponseSingleForm, which derive from it).
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalvoNor;
using SDAPlotForm.Component;

namespace SDAPlotForm
{
    /// <summary>
    /// The base of the plot windows: a menu bar with the help menu, a tool bar with the help
    /// button, a tab for each figure added and, below them, the figure of the chosen tab. The
    /// help items do nothing until a window handles them.
    /// </summary>
    public class PlotForm : Form
    {
        /// <summary>
        /// Title of the plot windows' message boxes; the windows set it to the program's title.
        /// </summary>
        public static string strMessageTitle;

        protected ToolStripMenuItem helpMenu;
        protected ToolStripButton tbHelp;
        protected TabControl tabStrip1;
        protected Panel windowLatticeContainer;

        private readonly MenuStrip menuStrip1;
        private readonly ToolStrip toolStrip1;

        public PlotForm()
        {
            helpMenu = new ToolStripMenuItem("說明");
            menuStrip1 = new MenuStrip();
            menuStrip1.AllowMerge = false;
            menuStrip1.Items.Add(helpMenu);

            tbHelp = new ToolStripButton("說明", SystemIcons.Question.ToBitmap());
            tbHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStrip1 = new ToolStrip();
            toolStrip1.AllowMerge = false;
            toolStrip1.Items.Add(tbHelp);

            tabStrip1 = new TabControl();
            tabStrip1.Dock = DockStyle.Top;
            tabStrip1.Height = 24;
            tabStrip1.SelectedIndexChanged += tabStrip1_SelectedIndexChanged;

            windowLatticeContainer = new Panel();
            windowLatticeContainer.Dock = DockStyle.Fill;

            // Docking goes from the last control added to the first: the menu bar, the tool bar
            // and the tabs at the top, the figure in the rest.
            Controls.Add(windowLatticeContainer);
            Controls.Add(tabStrip1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
        }

        /// <summary>
        /// Adds a tab for the figure, numbered from 1 and followed by the figure's Text, and
        /// shows the figure.
        /// </summary>
        public void AddFigure(Figure figure)
        {
            var panel = new PlotPanel(figure);
            panel.Dock = DockStyle.Fill;
            windowLatticeContainer.Controls.Add(panel);
            var page = new TabPage((tabStrip1.TabCount + 1 + " " + figure.Text).Trim());
            page.Tag = panel;
            tabStrip1.TabPages.Add(page);
            tabStrip1.SelectedTab = page;
            ShowSelectedFigure();
        }

        /// <summary>
        /// Relabels the help items from the language file's section; a missing key keeps the
        /// caption.
        /// </summary>
        public void LanguageChanged(string filePath, string section)
        {
            var sb = new StringBuilder(256);
            GlobalVariable.GetPrivateProfileString(section, "helpMenu", helpMenu.Text, sb, sb.Capacity, filePath);
            helpMenu.Text = sb.ToString();
            GlobalVariable.GetPrivateProfileString(section, "tbHelp", tbHelp.Text, sb, sb.Capacity, filePath);
            tbHelp.Text = sb.ToString();
        }

        /// <summary>
        /// True when the drive's PA46 is set: its captures then take 5/4 of the nominal sample
        /// time.
        /// </summary>
        protected bool getPA46_MenuItemValue()
        {
            byte[] value = new byte[4];
            string errMsg;
            return CommunicationUtility.GetParVal("PA46", ref value, out errMsg, true)
                && Encoding.ASCII.GetString(value) != "0000";
        }

        private void tabStrip1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedFigure();
        }

        private void ShowSelectedFigure()
        {
            foreach (TabPage page in tabStrip1.TabPages)
            {
                ((Control)page.Tag).Visible = page == tabStrip1.SelectedTab;
            }
        }
    }
}
