/*
 * Defines a distinct exception type, with nothing added to BaseApplicationException, so callers
 * can catch it by type; constructors pass their arguments straight through.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    public class MissingInterfaceException : BaseApplicationException
    {
        public MissingInterfaceException() : base() { }
        public MissingInterfaceException(string message) : base(message) { }
        public MissingInterfaceException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Rebuilds the exception from serialized data; the Serializable type needs it to
        /// deserialize.
        /// </summary>
        protected MissingInterfaceException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
