using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>Drives a screen as a person would: its handlers, its controls, the dialogs it opens.</summary>
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Calls a handler or method of the screen by name.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Any | BindingFlags.DeclaredOnly))
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                        return m.Invoke(target, args);
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>Lets the screen's timers and posted work run for a while.</summary>
        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Clicks: the control's handler through its own OnClick.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Runs the action while answering each dialog that opens (a message box or a screen's own
        /// dialog) with answer; returns the texts of the message boxes seen.
        /// </summary>
        public static List<string> Answering(Func<Form, DialogResult> answer, Action action)
        {
            var seen = new List<string>();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (!known.Contains(form) && form.Modal)
                    {
                        known.Add(form);
                        FieldInfo text = form.GetType().GetField("msgbox_text", Any);
                        seen.Add(text != null ? (string)text.GetValue(form) : form.Name);
                        Form dialog = form;
                        Action act = () =>
                        {
                            DialogResult result = answer(dialog);
                            if (result != DialogResult.None)
                                dialog.DialogResult = result;
                        };
                        if (dialog.InvokeRequired)
                            dialog.BeginInvoke(act);
                        else
                            act();
                    }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return seen;
        }

        /// <summary>
        /// Answers a file dialog with the path: its file name box gets the path and its
        /// Save or Open button is pressed; a message box gets Yes (or OK).
        /// </summary>
        public static DialogResult File(Form dialog, string path)
        {
            ComboBox name = All(dialog).OfType<ComboBox>().LastOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return dialog.Controls.Cast<Control>().Any(c => c.Text.Contains("Yes")) ? DialogResult.Yes : DialogResult.OK;
            name.Text = path;
            All(dialog).OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
            return DialogResult.None;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c))
                    yield return inner;
            }
        }

        public static List<string> Answering(DialogResult answer, Action action)
        {
            return Answering(f => answer, action);
        }
    }
}
