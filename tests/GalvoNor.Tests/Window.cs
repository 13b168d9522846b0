using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalvoNor;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A function window opened as MainForm opens it, with its private handlers and fields
    /// reached by name.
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
            // The window opens as it would after going online: MainForm starts offline.
            bool online = Properties.Settings.Default.Online;
            Main = new MainForm();
            Properties.Settings.Default.Online = online;
            Main.Show();
            Form = (Form)Activator.CreateInstance(type);
            Form.MdiParent = Main;
            Form.Show();
            ((IFunctionForm)Form).LanguageChanged(PublicMethod.GetLanguageFilePath());
            ((IFunctionForm)Form).OnlineModeChanged(Properties.Settings.Default.Online);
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
