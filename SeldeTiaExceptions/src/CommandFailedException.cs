using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    /// <summary>
    /// Exception for when a command executes but the result does not make sense
    /// Eg. the RowCount was &lt; 0 after update or insert
    /// </summary>
    public class CommandFailedException : BaseApplicationException
    {
        public CommandFailedException() : base() { }
        public CommandFailedException(string message) : base(message) { }
        public CommandFailedException(string message, Exception innerException) : base(message, innerException) { }
        public CommandFailedException(Exception innerException) : base("", innerException) {}

        protected CommandFailedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
