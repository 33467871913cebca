using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using SeldeTia.BLL;
using SeldeTia.SharedTypes;

namespace SeldeTia.Tests.Dialogs
{
    /// <summary>
    /// Plays the user of modal dialogs: fills and clicks a dialog once it is shown, answers the
    /// dialogs and message boxes it opens itself, and closes whatever is left open, so that no
    /// dialog waits for an answer.
    /// </summary>
    internal static class DialogUser
    {
        public static DialogResult Run(Form dialog, Action act)
        {
            Exception failure = null;
            System.Threading.ThreadExceptionEventHandler onError = (s, e) => failure = failure ?? e.Exception;
            dialog.Shown += delegate
            {
                try { act(); }
                catch (Exception ex) { failure = failure ?? ex; }
                if (dialog.Visible && dialog.DialogResult == DialogResult.None)
                    dialog.Close();
            };
            Application.ThreadException += onError;
            try { dialog.ShowDialog(); }
            finally { Application.ThreadException -= onError; }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return dialog.DialogResult;
        }

        /// <summary>Runs <paramref name="act"/> on the next form of that type name the program shows.</summary>
        public static void Answer(string typeName, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
                if (form.Visible && form.DialogResult == DialogResult.None)
                    form.Close();
            };
            timer.Start();
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string button)
        {
            ((Button)Find(parent, button)).PerformClick();
        }
    }

    /// <summary>The controller as the dialogs see it: the open journal and the logged-on user.</summary>
    internal sealed class ControllerOf : RealProxy
    {
        private readonly Journal journal;
        private readonly UserInfo user;

        private ControllerOf(Journal journal, UserInfo user) : base(typeof(IController))
        {
            this.journal = journal;
            this.user = user;
        }

        public static IController Make(Journal journal, UserInfo user)
        {
            return (IController)new ControllerOf(journal, user).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object result;
            if (call.MethodName == "get_ActiveJournal")
                result = journal;
            else if (call.MethodName == "get_ActiveUser")
                result = user;
            else
                throw new NotSupportedException(call.MethodName);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
