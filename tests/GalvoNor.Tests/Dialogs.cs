using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GalvoNor.Tests
{
    /// <summary>
    /// Runs an action that shows a message box, closes the box and returns its text.
    /// </summary>
    static class Dialogs
    {
        public static string CloseMessageBox(Action action)
        {
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return;
                // Mono's message box paints its text itself and keeps it in a string field.
                text = string.Join("\n", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                box.Close();
                timer.Stop();
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return text;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
