/*
 * Has the same shape as ToolInitException but is a separate type derived directly from
 * BaseApplicationException, so a catch for one does not catch the other.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    /// <summary>
    /// Exception for when a tool fails to load/initialize/connect to db
    /// </summary>
    public class ToolLoadException : BaseApplicationException
    {
        public ToolLoadException() : base() { }
        public ToolLoadException(string message) : base (message) {}
        public ToolLoadException(string message, Exception innerException) : base (message, innerException) {}
        /// <summary>
        /// Wraps another exception with an empty message; the inner exception holds the detail.
        /// </summary>
        public ToolLoadException(Exception innerException) : base ("", innerException) { }

        protected ToolLoadException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) 
            : base (info, context) {}
    }
}
