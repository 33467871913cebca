using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SeldeTia.SharedTypes;
using SeldeTia.UIContainers;
using SeldeTia.WorkArea;

namespace SeldeTia.Tests.ControllerJobs
{
    // The controller joined as FormMain joins it: a work area over a MultipleDaysContainer, a command
    // requester that keeps the ticket it is given, and a JournalExplorerBar for the tools. Every
    // event the controller raises is written to Events, in order.
    internal sealed class ProgramUnderTest : ICommandRequester, IDisposable
    {
        public readonly SeldeTia.Controller.Controller Controller = new SeldeTia.Controller.Controller();
        public readonly IWorkArea WorkArea;
        public readonly JournalExplorerBar Tools = new JournalExplorerBar();
        public readonly DialogAnswers Dialogs = new DialogAnswers();
        public readonly List<string> Events = new List<string>();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ctl" + Guid.NewGuid().ToString("N"));
        public int Ticket = -1;

        public ProgramUnderTest()
        {
            Directory.CreateDirectory(Folder);
            Controller.MetaItemInfo = new MetaItemInfo(new[] { MetaItemInfo.ItemDimension.DateOnly,
                MetaItemInfo.ItemDimension.Topic, MetaItemInfo.ItemDimension.InfoType, MetaItemInfo.ItemDimension.Time });
            WorkArea = new SeldeTia.WorkArea.WorkArea(new MultipleDaysContainer(Controller, Controller.MetaItemInfo, MetaItemInfo.ItemDimension.DateOnly));

            Controller.JournalOpenNoUser += () => Events.Add("JournalOpenNoUser");
            Controller.JournalOpened += () => Events.Add("JournalOpened");
            Controller.JournalClosed += () => Events.Add("JournalClosed");
            Controller.DayCreated += (s, e) => Events.Add("DayCreated " + e.Date.ToString("yyyy-MM-dd"));
            Controller.DayDeleted += (s, e) => Events.Add("DayDeleted " + e.Date.ToString("yyyy-MM-dd"));
            Controller.DaySaved += (s, e) => Events.Add("DaySaved " + e.Date.ToString("yyyy-MM-dd"));
            Controller.ItemCreated += (s, e) => Events.Add("ItemCreated " + e.ItemInfo.Topic);
            Controller.ItemDeleted += (s, e) => Events.Add("ItemDeleted " + e.ItemInfo.Topic);
            Controller.ItemOpened += (s, e) => Events.Add("ItemOpened " + e.ItemInfo.Topic);
            Controller.ItemClosed += (s, e) => Events.Add("ItemClosed " + e.ItemInfo.Topic);
            Controller.ActiveItemChanged += (s, e) => Events.Add("ActiveItemChanged " + e.ItemInfo.Topic);

            Controller.Init(this, WorkArea, Tools);
        }

        public void SetTicket(int callerID)
        {
            Ticket = callerID;
        }

        // A click on the main window's tool with this key.
        public void Do(string action)
        {
            Controller.DoCommand(Ticket, action);
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name + ".accdb");
        }

        // NewJournal, saved as the given name and logged on to as its owner (empty password).
        public string NewJournal(string name = "journal")
        {
            string path = PathOf(name);
            Dialogs.FileName(path).Logon("Owner", "");
            Do("NewJournal");
            return path;
        }

        // An item through CreateItem's dialog, at noon of the day.
        public void CreateItem(DateTime day, string topic, string infoType)
        {
            Controller.SelectedDay = day;
            Dialogs.NewItem(topic, infoType);
            Do("CreateItem");
        }

        public void Dispose()
        {
            Dialogs.Dispose();
            if (Controller.IsJournalOpen)
            {
                Controller.CloseJournal();
            }
            Tools.Dispose();
            // the folders stay: Mono's file dialog hangs when the folder it showed last is gone
            foreach (string file in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories)) File.Delete(file);
        }
    }

    // Answers the modal dialogs the program shows, in order, as a user would: a timer ticks inside
    // each dialog's message loop and hands the dialog to the next answer. A dialog nobody expects is
    // cancelled, so a test never hangs; Shown lists the captions of all dialogs seen.
    internal sealed class DialogAnswers : IDisposable
    {
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly Timer timer = new Timer();
        private Form current;
        private int ticks;
        public readonly List<string> Shown = new List<string>();

        public DialogAnswers()
        {
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        public DialogAnswers Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
            return this;
        }

        public DialogAnswers Press(string button)
        {
            return Answer(f => Press(f, button));
        }

        // A file dialog: the file name typed in, then Save or Open.
        public DialogAnswers FileName(string path)
        {
            return Answer(f =>
            {
                All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(f, All<Button>(f).Any(b => b.Text == "Save") ? "Save" : "Open");
            });
        }

        // The new item dialog: noon of the day it offers, with this topic and info type.
        public DialogAnswers NewItem(string topic, string infoType)
        {
            return Answer(f =>
            {
                Find<Control>(f, "MaskedEditTime").Text = "12:00";
                Find<Control>(f, "ComboEditorTopic").Text = topic;
                Find<Control>(f, "ComboEditorInfoType").Text = infoType;
                Press(f, "OK");
            });
        }

        public DialogAnswers Logon(string user, string password)
        {
            return Answer(f =>
            {
                Find<Control>(f, "ultraComboUserName").Text = user;
                Find<Control>(f, "TextEditorPassword").Text = password;
                Press(f, "OK");
            });
        }

        // The dialog of a name (topic, info type or the retyped confirmation).
        public DialogAnswers Name(string name)
        {
            return Answer(f =>
            {
                Find<Control>(f, "ultraTextEditorNew").Text = name;
                Press(f, "OK");
            });
        }

        private void Tick(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
            {
                return;
            }
            if (dialog != current)
            {
                current = dialog;
                ticks = 0;
                Shown.Add(dialog.Text);
                try
                {
                    if (answers.Count == 0)
                    {
                        throw new InvalidOperationException("not expected");
                    }
                    answers.Dequeue()(dialog);
                }
                catch (Exception ex)
                {
                    Shown.Add("unanswered " + dialog.Text + ": " + ex.Message);
                    Cancel(dialog);
                }
            }
            else if (++ticks > 100)
            {
                Shown.Add("still open " + dialog.Text);
                Cancel(dialog);
            }
        }

        private static void Cancel(Form dialog)
        {
            Button cancel = All<Button>(dialog).FirstOrDefault(b => b.Text == "Cancel" || b.Text == "No" || b.Text == "OK");
            if (cancel != null) cancel.PerformClick(); else dialog.DialogResult = DialogResult.Cancel;
        }

        public static void Press(Form dialog, string text)
        {
            All<Button>(dialog).First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
