/*
 * Provides an exception type with no members of its own, useful only for catching by type; every
 * constructor defers entirely to BaseApplicationException.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    public class InvalidItemException : BaseApplicationException
    {
        public InvalidItemException() : base() { }
        public InvalidItemException(string message) : base(message) { }
        public InvalidItemException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Lets the Serializable exception be rebuilt from serialized data.
        /// </summary>
        protected InvalidItemException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
