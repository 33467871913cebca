/*
 * Declares an exception type with no state of its own, caught by type; the constructors forward to
 * BaseApplicationException, one of them wrapping another exception.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    /// <summary>
    /// Custom wrapper for encapsulating exceptions in logon
    /// </summary>
    public class LogOnException : BaseApplicationException
    {

        public LogOnException() : base() { }
        public LogOnException(string message) : base(message) { }
        public LogOnException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Wraps an underlying failure with an empty message, leaving the detail to the inner
        /// exception.
        /// </summary>
        public LogOnException(Exception innerException) : base("", innerException) { }

        protected LogOnException(System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
