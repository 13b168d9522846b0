using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalvoNor;

namespace GalvoNor.Tests
{
    /// <summary>
    /// The parameter list window opened as MainForm opens it, with its private handlers and
    /// fields reached by name.
    /// </summary>
    sealed class ParameterList : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public static readonly Type Type = typeof(MainForm).Assembly.GetType("GalvoNor.FunctionDlg.ParameterListForm");
        readonly Window window = new Window("ParameterListForm");

        public MainForm Main
        {
            get { return window.Main; }
        }

        public Form Form
        {
            get { return window.Form; }
        }

        public object Call(string name, params object[] args)
        {
            return window.Call(name, args);
        }

        public void Click(string handler)
        {
            window.Click(handler);
        }

        public T Get<T>(string field)
        {
            return window.Get<T>(field);
        }

        public string[][] Values
        {
            get { return Get<string[][]>("settingValues"); }
        }

        public bool Changed(int group, int number)
        {
            return Get<BitArray[]>("parameterChangedFlags")[group][number];
        }

        public object Parameter(int group, int number)
        {
            return Activator.CreateInstance(Type.GetNestedType("Parameter", All), group, number);
        }

        /// <summary>
        /// Points the inline editor at a row of the shown group and types a value, as clicking the
        /// row and typing does.
        /// </summary>
        public TextBox Edit(int group, int number, string text)
        {
            TextBox editor = Get<TextBox>("settingValueTextBox");
            editor.GetType().GetProperty("Parameter").SetValue(editor, Parameter(group, number));
            editor.GetType().GetProperty("ParameterIndex").SetValue(editor, number);
            Call("ShowSettingValueTextBox", new System.Drawing.Point(0, 0));
            editor.Text = text;
            return editor;
        }

        public void SelectGroup(int index)
        {
            Get<ComboBox>("cbGroup").SelectedIndex = index;
            Call("cbGroup_SelectionChangeCommitted", Form, EventArgs.Empty);
        }

        /// <summary>
        /// Lets timer1 run the transfer it was started for until it ends.
        /// </summary>
        public void WaitForTransfer()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (Get<object>("communicationType").ToString() != "None" && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }
}
