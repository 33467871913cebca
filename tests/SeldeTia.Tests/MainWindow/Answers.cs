using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SeldeTia.Tests.MainWindow
{
    /// <summary>
    /// Answers, in order, the modal dialogs and message boxes a job shows on this thread. A dialog
    /// with no answer left is cancelled and noted in Unexpected, so that none waits.
    /// </summary>
    internal sealed class Answers : IDisposable
    {
        private readonly Queue<Action<Form>> answers;
        private readonly Timer timer = new Timer { Interval = 30 };
        private Form last;
        public readonly List<string> Unexpected = new List<string>();

        public Answers(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.InvokeRequired);
                if (dialog == null || dialog == last)
                    return;
                last = dialog;
                if (this.answers.Count > 0)
                    this.answers.Dequeue()(dialog);
                else
                {
                    Unexpected.Add(dialog.Text + ": " + string.Join(" ", dialog.Controls.OfType<Control>().Select(c => c.Text)));
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }

        /// <summary>Types the path into a file dialog and confirms it.</summary>
        public static Action<Form> File(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        /// <summary>Sets the named controls' texts (name, text, name, text...) and clicks the named button.</summary>
        public static Action<Form> Click(string button, params string[] texts)
        {
            return dialog =>
            {
                for (int i = 0; i < texts.Length; i += 2)
                    dialog.Controls.Find(texts[i], true).Single().Text = texts[i + 1];
                ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
            };
        }

        public static Action<Form> Result(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }
    }
}
