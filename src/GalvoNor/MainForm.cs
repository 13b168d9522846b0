/*
 * Holds the main MDI window and moves the toolbar choices (device, port, Modbus mode, station,
 * model) into GlobalVariable. Going online opens the serial or USB link, reads the drive's model
 * and series, then enables the function windows for that model and pushes captions and the online
 * state to open child windows. A 200 ms timer starts the registered background polls in turn, with
 * at most one in flight, and a message filter tracks the Shift key. The online field is the state
 * every path reads, and the setting Online mirrors it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GalvoNor
{
    /// <summary>
    /// The main window: the link to the drive (RS232 with Modbus ASCII or RTU, or USB), the
    /// model, going online, the function windows as MDI children opened from the menu and the
    /// tree, language, font size, help and the debug console.
    /// </summary>
    public partial class MainForm : Form, IMessageFilter
    {
        /// <summary>
        /// Runs on a worker thread and returns the bytes read; the matching
        /// EndCommunicationDelegate receives them on the UI thread.
        /// </summary>
        public delegate byte[] StartCommunicationDelegate();
        public delegate void EndCommunicationDelegate(byte[] data);

        /// <summary>
        /// One registered poll; Owner ties its lifetime to a window, since polls are dropped only
        /// when that window is disposed.
        /// </summary>
        class AsyncCommunication
        {
            public Form Owner;
            public StartCommunicationDelegate Start;
            public EndCommunicationDelegate End;
        }

        /// <summary>
        /// Name must equal a child window's Name or type name for OpenFunction to reuse it, and
        /// "node" + Name for ApplyLanguage to find its tree node.
        /// </summary>
        class FunctionEntry
        {
            public string Name;
            public string Group;
            public ToolStripMenuItem MenuItem;
            public Func<Form> Create;
        }

        readonly List<AsyncCommunication> asyncCommunications = new List<AsyncCommunication>();
        readonly List<FunctionEntry> functions = new List<FunctionEntry>();
        /// <summary>
        /// Grows by one each time a poll starts; modulo the list length it picks the next one, so
        /// with three polls the picks run 0, 1, 2, 0.
        /// </summary>
        int asyncIndex;
        bool continuingCommunicationFlag;
        bool online;
        /// <summary>
        /// One instance for the life of the form, so language and mode calls reach the same E-CAM
        /// tool.
        /// </summary>
        readonly BELRIVIO.E_Cam_Integration eCam = new BELRIVIO.E_Cam_Integration();

        public MainForm()
        {
            InitializeComponent();
            // Published before anything else so code reaching the form through GlobalVariable
            // finds it.
            GlobalVariable.MainForm = this;
            Application.AddMessageFilter(this);
            // The program always starts offline, whatever was saved.
            Properties.Settings.Default.Online = false;
            // The order of these calls is the order of the Function menu.
            AddFunction("ParameterListForm", "Parameter", "參數列表", () => new FunctionDlg.ParameterListForm());
            AddFunction("PrMode", "Parameter", "PR模式", () => new FunctionDlg.PrMode());
            AddFunction("Para_init", "Wizard", "參數初始化精靈", () => new FunctionDlg.Para_init());
            AddFunction("FFTForm", "Monitor", "FFT分析", () => new FunctionDlg.FFTForm());
            AddFunction("MotorResponseSingleForm", "Monitor", "馬達響應圖", () => new FunctionDlg.MotorResponseSingleForm());
            AddFunction("ErrorMapForm", "Tuning", "誤差補償表", () => new FunctionDlg.ErrorMapForm());
            AddFunction("AutoGainTuningForm", "Tuning", "自動增益調整", () => new FunctionDlg.AutoGainTuningForm());
            AddFunction("LinearMotor", "Wizard", "線性馬達精靈", CreateLinearMotorWindow);
            AddFunction("MotorWizard", "Wizard", "馬達設定精靈", () => new ObMotorWiz.MotorWizard());
            AddFunction("ECam", "Parameter", "E-CAM", OpenECam);
            AddFunction("OscilloscopeForm", "Monitor", "示波器", () => new FunctionDlg.OscilloscopeForm());
            // The items are enum names so that GoOnline can Enum.Parse the chosen text back.
            cbDevice.Items.AddRange(Enum.GetNames(typeof(Communication.Device)));
            cbDevice.SelectedItem = GlobalVariable.CurrentCommunicationDevice.ToString();
            cbMode.Items.AddRange(Enum.GetNames(typeof(Communication.ModbusMode)));
            cbMode.SelectedItem = GlobalVariable.CurrentModbusMode.ToString();
            cbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            // GALVONOR_SERIAL_PORT names a serial line to offer first, such as the stand-in drive's.
            cbPort.Text = Environment.GetEnvironmentVariable("GALVONOR_SERIAL_PORT") ?? GlobalVariable.RS232.PortName;
            // Kept as text; it is parsed and range-checked only when going online.
            cbStation.Text = GlobalVariable.CurrentStation.ToString();
            cbModel.Items.AddRange(GlobalVariable.GetServoTypeDescs());
            cbModel.SelectedItem = GlobalVariable.GetServoTypeDesc(GlobalVariable.ServoType);
            // The font size and language the user chose last time.
            string font = Properties.Settings.Default.CurrentFont;
            // Calling the handlers with the saved item runs the same check marks, saving and
            // captions as a click; no child is open yet, so no font message appears, and functions
            // is already filled when ApplyLanguage runs.
            FontMenuItem_Click(font == "Small" ? menuSmallFont : font == "Big" ? menuBigFont : menuRegularFont, EventArgs.Empty);
            LanguageMenuItem_Click(Properties.Settings.Default.CurrentLanguage == "en-US" ? menuEnUS : menuZhTW, EventArgs.Empty);
        }

        /// <summary>
        /// Set while a function window runs a communication of its own; polling pauses, and every
        /// open function window is told.
        /// </summary>
        public bool ContinuingCommunicationFlag
        {
            get { return continuingCommunicationFlag; }
            set
            {
                // The field is set before children are told, so a child reading the property in
                // its callback sees the new value.
                continuingCommunicationFlag = value;
                foreach (IFunctionForm form in MdiChildren.OfType<IFunctionForm>())
                {
                    if (value)
                        form.ContinuingCommunicationFlagIsSet();
                    else
                        form.ContinuingCommunicationFlagIsCleared();
                }
            }
        }

        /// <summary>
        /// Keeps GlobalVariable.IsShiftKeyDown as the Shift key is (WM_KEYDOWN 0x0100, WM_KEYUP
        /// 0x0101), whichever window has the focus.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Only Shift key-down and key-up are acted on: down sets true, up sets false, other
            // keys are ignored.
            if ((m.Msg == 0x0100 || m.Msg == 0x0101) && (Keys)(int)m.WParam == Keys.ShiftKey)
                GlobalVariable.IsShiftKeyDown = m.Msg == 0x0100;
            // Returning false lets every message go on to its window.
            return false;
        }

        /// <summary>
        /// Polls start on a worker thread and hands its result to end on this thread, until owner closes.
        /// </summary>
        public void AddAsyncCommunication(Form owner, StartCommunicationDelegate start, EndCommunicationDelegate end)
        {
            // Nothing checks for duplicates; each call adds one more poll to the rotation.
            asyncCommunications.Add(new AsyncCommunication { Owner = owner, Start = start, End = end });
        }

        void timerAsync_Tick(object sender, EventArgs e)
        {
            // Pruned before the count check, so a closed window's poll is never started after it
            // closes.
            asyncCommunications.RemoveAll(a => a.Owner.IsDisposed);
            if (GlobalVariable.IsStopTickEvent || ContinuingCommunicationFlag || asyncCommunications.Count == 0)
                return;
            // Whatever call is stored in GlobalVariable.AsyncResult holds back the next poll until
            // it completes.
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
                return;
            // The modulo uses the current count, so the index stays in range after polls are
            // removed; with two polls and asyncIndex 5 the pick is item 1.
            AsyncCommunication item = asyncCommunications[asyncIndex++ % asyncCommunications.Count];
            // Start runs on a thread-pool thread and the callback runs there too, so End must not
            // be called directly from it.
            GlobalVariable.AsyncResult = item.Start.BeginInvoke(result =>
            {
                byte[] data = item.Start.EndInvoke(result);
                // Control.BeginInvoke moves End onto the UI thread; the owner is checked again
                // because it may have closed while Start ran.
                BeginInvoke(new MethodInvoker(() =>
                {
                    if (!item.Owner.IsDisposed)
                        item.End(data);
                }));
            }, null);
        }

        /// <summary>
        /// Adds a function window to the menu and, under the group's node, to the tree; the
        /// model's configuration file says whether it is offered.
        /// </summary>
        void AddFunction(string name, string group, string text, Func<Form> create)
        {
            // The "menu" + name form is the key ApplyLanguage reads captions by and the name
            // CreateLinearMotorWindow looks up.
            ToolStripMenuItem item = new ToolStripMenuItem(text) { Name = "menu" + name };
            FunctionEntry entry = new FunctionEntry { Name = name, Group = group, MenuItem = item, Create = create };
            // The closure captures this entry, so each menu item opens its own function.
            item.Click += (s, e) => OpenFunction(entry);
            menuFunction.DropDownItems.Add(item);
            functions.Add(entry);
        }

        void UpdateFunctions()
        {
            foreach (FunctionEntry entry in functions)
            {
                // LinearMotor is decided by IsLinearMotorSupport; every other function by
                // IsFunctionSupport with its name.
                GlobalVariable.SetFunctionEnable(GlobalVariable.ServoType, entry.Name, entry.Group, entry.MenuItem.Text,
                    treeFunction, entry.MenuItem, 0, entry.Name == "LinearMotor" ? GlobalVariable.IsLinearMotorSupport(GlobalVariable.ServoType)
                    : GlobalVariable.IsFunctionSupport(GlobalVariable.ServoType, entry.Name));
            }
            treeFunction.ExpandAll();
        }

        void OpenFunction(FunctionEntry entry)
        {
            // A second open of the same function activates the existing child instead of creating
            // another; the E-CAM and linear-motor windows get the names "ECam" and "LinearMotor"
            // so they match too.
            Form form = MdiChildren.FirstOrDefault(f => f.Name == entry.Name || f.GetType().Name == entry.Name);
            if (form == null)
            {
                form = entry.Create();
                form.MdiParent = this;
                form.Show();
                // Windows that are not IFunctionForm get neither callback here.
                if (form is IFunctionForm)
                {
                    // Captions follow the language file once the window has loaded in its
                    // designer language.
                    ((IFunctionForm)form).LanguageChanged(PublicMethod.GetLanguageFilePath());
                    ((IFunctionForm)form).OnlineModeChanged(online);
                }
            }
            // Brings the window to the front, whether new or reused.
            form.Activate();
        }

        /// <summary>
        /// The E-CAM tool's main window, opened as its host would: language, then online state.
        /// </summary>
        Form OpenECam()
        {
            // The error messages from these calls are not read.
            string errorMessage;
            eCam.SetlanguageCode(GlobalVariable.CurrentLanguage, out errorMessage);
            eCam.SetCommunicationMode(online, out errorMessage);
            // The E-CAM window is a shared static form; naming it "ECam" lets OpenFunction find it
            // among the children.
            BELRIVIO.E_Cam_Integration.Form1Form.Name = "ECam";
            return BELRIVIO.E_Cam_Integration.Form1Form;
        }

        void treeFunction_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A node whose Tag is a menu item runs that item's Click, the same path as the menu;
            // any other node does nothing.
            ToolStripItem item = e.Node.Tag as ToolStripItem;
            if (item != null)
                item.PerformClick();
        }

        void btnOnline_Click(object sender, EventArgs e)
        {
            // The toolbar button and the Link menu item share this handler, which toggles between
            // the two states.
            if (online)
                GoOffline();
            else
                GoOnline();
        }

        void GoOnline()
        {
            int station;
            // The station must parse and lie in 0 to 255 inclusive, so "abc", -1 or 256 stop here
            // before any link is touched.
            if (!int.TryParse(cbStation.Text, out station) || station < 0 || station > 255)
            {
                ShowMessage(GlobalVariable.MessageString[62]);
                return;
            }
            // The globals change only after the station is accepted.
            GlobalVariable.CurrentStation = station;
            GlobalVariable.CurrentCommunicationDevice = (Communication.Device)Enum.Parse(typeof(Communication.Device), cbDevice.Text);
            GlobalVariable.CurrentModbusMode = (Communication.ModbusMode)Enum.Parse(typeof(Communication.ModbusMode), cbMode.Text);
            if (GlobalVariable.CurrentCommunicationDevice == Communication.Device.RS232)
            {
                // With no port named, no open is tried.
                if (string.IsNullOrEmpty(cbPort.Text))
                {
                    ShowMessage(GlobalVariable.MessageString[1]);
                    return;
                }
                try
                {
                    // Any exception from naming or opening the port becomes the same message.
                    GlobalVariable.RS232.PortName = cbPort.Text;
                    GlobalVariable.RS232.Open();
                }
                catch (Exception)
                {
                    ShowMessage(GlobalVariable.MessageString[2]);
                    return;
                }
            }
            else
            {
                // A new USB driver is made for the current model on every attempt, and its station
                // is set before Open; only ApplicationException is caught here.
                GlobalVariable.USB = UsbDriverManager.CreateNewUsbDriver(GlobalVariable.ServoType);
                GlobalVariable.USB.Station = station;
                try
                {
                    GlobalVariable.USB.Open();
                }
                catch (ApplicationException ex)
                {
                    ShowMessage(ex.Message);
                    return;
                }
                // Open can return without throwing and still leave the link closed.
                if (!GlobalVariable.USB.IsOpen)
                {
                    ShowMessage(GlobalVariable.MessageString[64]);
                    return;
                }
            }

            // The drive tells its model at 0x0071, read without the address mapping.
            byte[] data = new byte[4];
            string errMsg = string.Empty;
            if (!Communication.DSPtoPC(0x00, 0x71, ref data, 0, data.Length, ref errMsg, false))
            {
                // The link is closed again so a failed model read does not leave the port open
                // while offline.
                CloseLink();
                ShowMessage(string.IsNullOrEmpty(errMsg) ? GlobalVariable.MessageString[70] : errMsg);
                return;
            }
            // The four ASCII bytes become the model, and Communication is told it for later calls.
            GlobalVariable.UpdateServoType(Encoding.ASCII.GetString(data));
            Communication.ServoType = GlobalVariable.ServoType.ToString();
            // Parameter files carry the series the drive reports at 0x0251, its 1-based number
            // in ServoSeries; a drive that reports none is taken as its model.
            int series;
            StringCollection seriesList = Properties.Settings.Default.ServoSeries;
            // This read reuses data and errMsg and can fail without stopping the connection: a
            // reply "0002" gives seriesList[1], while "0000", a number beyond the list or a failed
            // read falls back to the model name.
            Properties.Settings.Default.CurrentServoSeries = Communication.DSPtoPC(0x02, 0x51, ref data, 0, data.Length, ref errMsg)
                && int.TryParse(Encoding.ASCII.GetString(data), NumberStyles.HexNumber, null, out series) && series > 0
                && series <= seriesList.Count ? seriesList[series - 1] : GlobalVariable.ServoType.ToString();
            SetOnline(true);
        }

        void GoOffline()
        {
            CloseLink();
            SetOnline(false);
        }

        /// <summary>
        /// Each link is closed only if open; USB is null until the first USB attempt. Runs on going
        /// offline, on a failed model read and when the window closes.
        /// </summary>
        void CloseLink()
        {
            if (GlobalVariable.RS232.IsOpen)
                GlobalVariable.RS232.Close();
            if (GlobalVariable.USB != null && GlobalVariable.USB.IsOpen)
                GlobalVariable.USB.Close();
        }

        void SetOnline(bool value)
        {
            // online changes before cbModel is set below, so cbModel_SelectedIndexChanged sees the
            // new state and, when going online, keeps the series just read.
            online = value;
            Properties.Settings.Default.Online = value;
            btnOnline.Checked = value;
            // The link choices are locked while online so they cannot change under an open link.
            foreach (ToolStripItem item in new ToolStripItem[] { cbDevice, cbPort, cbMode, cbStation, cbModel })
                item.Enabled = !value;
            cbModel.SelectedItem = GlobalVariable.GetServoTypeDesc(GlobalVariable.ServoType);
            // Functions are updated before captions because ApplyLanguage copies menu captions
            // into the tree and shows the online state in the status bar.
            UpdateFunctions();
            ApplyLanguage();
            foreach (IFunctionForm form in MdiChildren.OfType<IFunctionForm>())
                form.OnlineModeChanged(value);
            string errorMessage;
            // The E-CAM tool is told only when its window is open among the children.
            if (MdiChildren.OfType<BELRIVIO.Form1>().Any())
                eCam.SetCommunicationMode(value, out errorMessage);
        }

        void cbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While online the model comes from the drive; a cleared selection is ignored.
            if (online || cbModel.SelectedItem == null)
                return;
            // Description to name to enum; the series falls back to the model name, as in
            // GoOnline.
            string name = GlobalVariable.GetServoTypeName(cbModel.SelectedItem.ToString());
            GlobalVariable.ServoType = (ServoTypes)Enum.Parse(typeof(ServoTypes), name);
            Properties.Settings.Default.CurrentServoSeries = name;
            UpdateFunctions();
            ApplyLanguage();
        }

        void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Port, mode and the port label show only for RS232.
            bool serial = cbDevice.Text == Communication.Device.RS232.ToString();
            cbPort.Visible = serial;
            cbMode.Visible = serial;
            lblPort.Visible = serial;
        }

        void LanguageMenuItem_Click(object sender, EventArgs e)
        {
            // Exactly one item ends checked for the two menu items; any other sender leaves both
            // unchecked, which selects zh-TW.
            menuZhTW.Checked = sender == menuZhTW;
            menuEnUS.Checked = sender == menuEnUS;
            GlobalVariable.CurrentLanguage = menuEnUS.Checked ? "en-US" : "zh-TW";
            Communication.CurrentLanguage = GlobalVariable.CurrentLanguage;
            Properties.Settings.Default.CurrentLanguage = GlobalVariable.CurrentLanguage;
            // Saved at once, so the choice survives even an abnormal exit.
            Properties.Settings.Default.Save();
            string errorMessage;
            if (MdiChildren.OfType<BELRIVIO.Form1>().Any())
                eCam.SetlanguageCode(GlobalVariable.CurrentLanguage, out errorMessage);
            ApplyLanguage();
        }

        /// <summary>
        /// Captions come from the model's language file, section MainForm, keyed by name; a
        /// caption the file lacks stays as it is.
        /// </summary>
        void ApplyLanguage()
        {
            string filePath = PublicMethod.GetLanguageFilePath();
            Text = ReadCaption(filePath, Name, Text);
            // AllItems walks nested drop-downs, so submenu items are translated as well.
            foreach (ToolStripItem item in AllItems(menuStrip1.Items).Concat(AllItems(toolStrip1.Items)))
                item.Text = ReadCaption(filePath, item.Name, item.Text);
            foreach (TreeNode node in treeFunction.Nodes)
                node.Text = ReadCaption(filePath, node.Name, node.Text);
            // Function nodes, named "node" + Name, copy the menu caption just read, so tree and
            // menu match.
            foreach (FunctionEntry entry in functions)
            {
                TreeNode node = GlobalVariable.GetTreeNodeByName(treeFunction, "node" + entry.Name);
                if (node != null)
                    node.Text = entry.MenuItem.Text;
            }
            // Shows the translated online caption and the model, with an empty first part while
            // offline.
            lblStatus.Text = string.Format("{0}  {1}", online ? btnOnline.Text : string.Empty, GlobalVariable.ServoType);
            foreach (IFunctionForm form in MdiChildren.OfType<IFunctionForm>())
                form.LanguageChanged(filePath);
            // The linear-motor wizard is a control, not an IFunctionForm, so it is relocaled
            // separately.
            foreach (UsbConnect_DD.LinearMotor wizard in MdiChildren.SelectMany(f => f.Controls.OfType<UsbConnect_DD.LinearMotor>()))
                wizard.Relocale();
        }

        /// <summary>
        /// The linear-motor wizard, a user control, in a window of its own.
        /// </summary>
        Form CreateLinearMotorWindow()
        {
            UsbConnect_DD.LinearMotor wizard = new UsbConnect_DD.LinearMotor();
            // Relocale runs first so the wizard's size, which the window copies, is taken after
            // relocaling.
            wizard.Relocale();
            Form form = new Form { Name = "LinearMotor", Text = menuFunction.DropDownItems["menuLinearMotor"].Text, ClientSize = wizard.Size };
            form.Controls.Add(wizard);
            return form;
        }

        static string ReadCaption(string filePath, string key, string text)
        {
            StringBuilder value = new StringBuilder(256);
            // The current text is the default, so a missing key keeps the caption; a value longer
            // than the 256-character buffer is cut short.
            GlobalVariable.GetPrivateProfileString("MainForm", key, text, value, value.Capacity, filePath);
            return value.ToString();
        }

        /// <summary>
        /// Yields depth-first, each item before its children.
        /// </summary>
        static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    foreach (ToolStripItem child in AllItems(dropDown.DropDownItems))
                        yield return child;
            }
        }

        void FontMenuItem_Click(object sender, EventArgs e)
        {
            menuSmallFont.Checked = sender == menuSmallFont;
            menuRegularFont.Checked = sender == menuRegularFont;
            menuBigFont.Checked = sender == menuBigFont;
            // Only this form, the menu and the toolbar are set here; if any child is open, a
            // message is shown instead of changing it.
            GlobalVariable.CurrentFont = menuSmallFont.Checked ? GlobalVariable.SmallFont
                : menuBigFont.Checked ? GlobalVariable.BigFont : GlobalVariable.RegularFont;
            Font = GlobalVariable.CurrentFont;
            Properties.Settings.Default.CurrentFont = menuSmallFont.Checked ? "Small" : menuBigFont.Checked ? "Big" : "Regular";
            Properties.Settings.Default.Save();
            menuStrip1.Font = Font;
            toolStrip1.Font = Font;
            if (MdiChildren.Length > 0)
                ShowMessage(GlobalVariable.MessageString[0]);
        }

        void menuShowHelp_Click(object sender, EventArgs e)
        {
            GlobalVariable.ShowHelp(this);
        }

        void menuDebugConsole_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click is raised, so Checked is already the new
            // state here.
            CommunicationUtility.SetDebugMode(menuDebugConsole.Checked);
            if (menuDebugConsole.Checked)
                CommunicationUtility.ShowConsole();
            else
                CommunicationUtility.HideConsole();
        }

        void menuDebugLog_Click(object sender, EventArgs e)
        {
            CommunicationUtility.SetLogMode(menuDebugLog.Checked);
        }

        void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window closes whichever link is open.
            CloseLink();
        }

        void ShowMessage(string text)
        {
            // Owned by this form, so the warning stays in front of the main window.
            MessageBox.Show(this, text, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
