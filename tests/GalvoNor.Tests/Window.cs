using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalvoNor;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A function window opened from MainForm's function menu, with its private handlers and
    /// fields reached by name.
    /// </summary>
    sealed class Window : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Type type;
        public readonly MainForm Main;
        public readonly Form Form;

        public Window(string typeName)
        {
            type = typeof(MainForm).Assembly.GetType("GalvoNor.FunctionDlg." + typeName);
            // MainForm starts offline, in the saved language; with Settings.Online set, the test
            // has opened the link, and MainForm goes online as it does once it has read the model.
            bool online = Properties.Settings.Default.Online;
            Properties.Settings.Default.CurrentLanguage = GlobalVariable.CurrentLanguage;
            Main = new MainForm();
            Main.Show();
            if (online)
                typeof(MainForm).GetMethod("SetOnline", All).Invoke(Main, new object[] { true });
            Dialogs.Get<ToolStripMenuItem>(Main, "menuFunction").DropDownItems["menu" + typeName].PerformClick();
            Form = Main.MdiChildren.First(f => f.GetType() == type);
            Application.DoEvents();
        }

        public object Call(string name, params object[] args)
        {
            MethodInfo method = type.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                object result = method.Invoke(Form, args);
                Application.DoEvents();
                return result;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Click(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        public T Get<T>(string field)
        {
            return (T)type.GetField(field, All).GetValue(Form);
        }

        public void Dispose()
        {
            Form.Dispose();
            Main.Dispose();
        }
    }
}
