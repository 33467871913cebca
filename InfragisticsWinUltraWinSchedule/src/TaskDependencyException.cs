/*
 * Factory methods that create TaskDependencyException instances tied to a task, each with a
 * localized message looked up by resource key. They cover refused link and hierarchy operations:
 * linking a task to itself, circular or subtask links, unparsable dependency text, indent or
 * outdent that can't be done, and dependency types a summary task can't take. Some messages take
 * arguments, such as the rejected text or the dependency type's display string.
 */
using System.Text;

namespace Infragistics.Win.UltraWinSchedule
{
    public class TaskDependencyException : TaskException
    {
        internal TaskDependencyException(Task task, string message)
            : base(task, message) { }

        internal static TaskDependencyException CreateInstance_CannotLinkSelf(Task task)
        {
            TaskDependencyException exception = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotLinkSelf"));
            return exception;
        }

        /// <summary>
        /// The declared return type is the base TaskException, although a TaskDependencyException
        /// is built. Callers that want the derived type must cast.
        /// </summary>
        internal static TaskException CreateInstance_CircularReference(Task task)
        {
            TaskDependencyException exception = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CircularReference"));
            return exception;
        }

        internal static TaskDependencyException CreateInstance_CannotLinkSubTask(Task task)
        {
            TaskDependencyException exception = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotLinkSubTask"));
            return exception;
        }

        internal static TaskDependencyException CreateInstance_ParseError(Task task, string invalidValue)
        {
            // The rejected text is passed as a format argument, so it appears inside the localized
            // message.
            TaskDependencyException exception = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_ParseError", invalidValue));
            return exception;
        }

        internal static TaskDependencyException CreateInstance_CannotIndent(Task task)
        {
            TaskDependencyException exception = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotIndent"));
            return exception;
        }

        internal static TaskDependencyException CreateInstance_CannotOutdent(Task task)
        {
            TaskDependencyException exception = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotOutdent"));
            return exception;
        }

        internal static TaskDependencyException CreateInstance_InvalidForSummary(Task task, TaskDependencyType dependencyType)
        {
            // The dependency type is turned into its display string before it goes into the
            // message, so users read a readable name rather than the enum value.
            string dependencyString = TaskDependency.GetDisplayString(dependencyType, true);
            TaskDependencyException exception = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_InvalidForSummary", dependencyString));
            return exception;
        }
    }
}
