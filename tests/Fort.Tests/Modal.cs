using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Fort.Tests
{
    /// <summary>
    /// Answers the modal forms (message boxes, file dialogs) that the code shows, as a user would.
    /// </summary>
    static class Modal
    {
        /// <summary>
        /// Runs show, hands each form that it opens to answer, and returns those forms.
        /// </summary>
        public static List<Form> Answer(Action show, Action<Form> answer)
        {
            List<Form> seen = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            List<Form> opened = new List<Form>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(form);
                    opened.Add(form);
                    answer(form);
                }
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                timer.Dispose();
            }

            return opened;
        }

        public static List<Form> Close(Action show)
        {
            return Answer(show, form => form.Close());
        }

        /// <summary>
        /// The text of a message box, which Mono's message box form keeps in a field of its own.
        /// </summary>
        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>
        /// Types the path into Mono's file dialog and confirms it, or cancels it where path is null.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            List<Control> controls = All(dialog).ToList();
            if (path != null)
            {
                controls.First(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            }

            string[] buttons = path == null ? new[] { "Cancel" } : new[] { "Open", "Save" };
            ((Button)controls.First(c => c is Button && buttons.Contains(c.Text))).PerformClick();
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;

                foreach (Control grandchild in All(child))
                {
                    yield return grandchild;
                }
            }
        }
    }
}
