/*
 * Factory methods that build SummaryTaskException instances for a task, with localized messages
 * read by resource key through SR.GetString. They cover changes a summary task refuses: moving its
 * time, setting percent complete, or using a constraint other than the three listed ones. The
 * constructor is internal, so code outside the assembly only receives instances.
 */
using System.Text;

namespace Infragistics.Win.UltraWinSchedule
{
    public class SummaryTaskException : TaskException
    {
        internal SummaryTaskException(Task task, string message)
            : base(task, message) { }

        internal static SummaryTaskException CreateInstance_CannotChangeTime(Task task)
        {
            SummaryTaskException exception = new SummaryTaskException(task, Shared.SR.GetString("SummaryTaskException_CannotChangeTime"));
            return exception;
        }

        internal static SummaryTaskException CreateInstance_InvalidForSummary(Task task)
        {
            // Each constraint's display text is found by putting the enum name into the key
            // pattern, for example "TaskConstraint_AsSoonAsPossible_DisplayText". The three texts
            // become format arguments of the message.
            string asSoonAsPossible = Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.AsSoonAsPossible));
            string startNoEarlierThan = Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.StartNoEarlierThan));
            string finishNoLaterThan = Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.FinishNoLaterThan));
            SummaryTaskException exception = new SummaryTaskException(task, Shared.SR.GetString("SummaryTaskException_ConstraintInvalidForSummary", asSoonAsPossible, startNoEarlierThan, finishNoLaterThan));
            return exception;
        }

        internal static SummaryTaskException CreateInstance_CannotSetPercentComplete(Task task)
        {
            SummaryTaskException exception = new SummaryTaskException(task, Shared.SR.GetString("SummaryTaskException_CannotSetPercentComplete"));
            return exception;
        }
    }
}
