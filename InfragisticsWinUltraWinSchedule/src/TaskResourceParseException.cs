/*
 * An exception for resource text that could not be parsed. It carries the offending text and a
 * keys array next to a localized message built from that text.
 */
using System.Text;

namespace Infragistics.Win.UltraWinSchedule
{
    public class TaskResourceParseException : TaskException
    {
        string[] keys;
        /// <summary>
        /// The empty default is always replaced by the constructor argument, which may be null.
        /// </summary>
        string invalidText = string.Empty;

        internal TaskResourceParseException(Task task, string invalidText, string[] keys, string message)
            : base(task, message)
        {
            this.invalidText = invalidText;
            this.keys = keys;
        }

        public string InvalidText { get { return invalidText; } }
        public string[] Keys { get { return keys; } }

        internal static TaskResourceParseException GetInstance(Task task, string invalidText, string[] keys)
        {
            // The invalid text is used twice: it is stored for InvalidText and also formatted into
            // the message.
            return new TaskResourceParseException(task, invalidText, keys, Shared.SR.GetString("ResourcesCollection_Exception_ParseFailed", invalidText));
        }
        
    }
}
