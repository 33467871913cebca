/*
 * Defines an exception type that carries no data of its own, so callers can catch it by type; each
 * constructor passes its arguments unchanged to BaseApplicationException.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    public class ActionNotAllowedException : BaseApplicationException
    {
        public ActionNotAllowedException() : base() { }
        public ActionNotAllowedException(string message) : base(message) { }
        public ActionNotAllowedException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Rebuilds the exception from serialized data, which the Serializable type needs in order
        /// to deserialize.
        /// </summary>
        protected ActionNotAllowedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
