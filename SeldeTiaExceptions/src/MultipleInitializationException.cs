/*
 * Declares an exception type with no fields of its own, distinguished only by type; its
 * constructors forward to BaseApplicationException, including one that wraps an inner exception.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    /// <summary>
    /// Exception for when a tool is initialized more than once
    /// </summary>
    public class MultipleInitializationException : BaseApplicationException
    {
        public MultipleInitializationException() : base() { }
        public MultipleInitializationException(string message) : base (message) {}
        public MultipleInitializationException(string message, Exception innerException) : base (message, innerException) {}
        /// <summary>
        /// Wraps another exception with an empty message, so the inner exception carries the
        /// detail.
        /// </summary>
        public MultipleInitializationException(Exception innerException) : base ("", innerException) { }

        /// <summary>
        /// Restores the exception from serialized data through the base class.
        /// </summary>
        protected MultipleInitializationException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) 
            : base (info, context) {}
    }
}
