using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace P7SViewer.Tests
{
    /// <summary>
    /// Answers the modal windows that open while it lives, in turn, so that no test waits for a person.
    /// A window with no answer left is closed, and every window it saw is disposed with it, so that
    /// none is left to the next test. Captions holds the caption of each window it saw.
    /// </summary>
    sealed class Modals : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly Queue<Action<Form>> answers;
        private readonly List<Form> seen = new List<Form>();
        public readonly List<string> Captions = new List<string>();

        public Modals(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible && !seen.Contains(form))
                    {
                        seen.Add(form);
                        Captions.Add(form.Text);
                        if (this.answers.Count > 0)
                            this.answers.Dequeue()(form);
                        else
                            form.Close();
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>clicks the window's button that shows this text</summary>
        public static Action<Form> Click(string text)
        {
            return form => Find<Button>(form, c => c.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>types a path into a file dialog's file name box, then clicks the button that shows this text</summary>
        public static Action<Form> ChooseFile(string path, string button)
        {
            return form =>
            {
                Find<ComboBox>(form, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Click(button)(form);
            };
        }

        public static T Find<T>(Control parent, Predicate<T> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found != null && match(found))
                    return found;
                found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in seen)
                form.Dispose();
        }
    }
}
