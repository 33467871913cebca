/*
 * Gives callers a distinct exception type to throw and catch by type, holding no fields of its
 * own; all constructors simply pass their arguments through to BaseApplicationException.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    public class CommandNotImplementedException : BaseApplicationException
    {
        public CommandNotImplementedException() : base() { }
        public CommandNotImplementedException(string message) : base(message) { }
        public CommandNotImplementedException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Deserialization constructor; without it the serialized exception could not be rebuilt.
        /// </summary>
        protected CommandNotImplementedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
