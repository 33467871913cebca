/*
 * Defines an exception type with no state of its own; it derives directly from
 * BaseApplicationException, so catching ToolLoadException does not catch it, and constructors
 * forward to the base.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    /// <summary>
    /// Exception for when a tool fails to load/initialize/connect to db
    /// </summary>
    public class ToolInitException : BaseApplicationException
    {
        public ToolInitException() : base() { }
        public ToolInitException(string message) : base (message) {}
        public ToolInitException(string message, Exception innerException) : base (message, innerException) {}
        /// <summary>
        /// Wraps an underlying failure with an empty message, leaving the detail to the inner
        /// exception.
        /// </summary>
        public ToolInitException(Exception innerException) : base ("", innerException) { }

        protected ToolInitException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) 
            : base (info, context) {}
    }
}
