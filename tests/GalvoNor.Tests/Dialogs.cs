using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GalvoNor.Tests
{
    /// <summary>
    /// Runs an action that shows message boxes, answers each and returns their texts.
    /// </summary>
    static class Dialogs
    {
        public static string CloseMessageBox(Action action, DialogResult answer = DialogResult.Cancel)
        {
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.DialogResult == DialogResult.None);
                if (box == null)
                    return;
                // Mono's message box paints its text itself and keeps it in a string field.
                text += string.Join("\n", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                box.DialogResult = answer;
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return text;
        }

        /// <summary>
        /// Runs an action that shows a dialog of type T and answers it once it is open.
        /// </summary>
        public static void Answer<T>(Action action, Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
