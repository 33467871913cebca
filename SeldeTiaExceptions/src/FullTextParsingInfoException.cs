/*
 * Declares a separate exception type with no extra state, so a catch block can single it out; the
 * constructors only forward message and inner exception to BaseApplicationException.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    public class FullTextParsingInfoException : BaseApplicationException
    {
        public FullTextParsingInfoException() : base() { }
        public FullTextParsingInfoException(string message) : base(message) { }
        public FullTextParsingInfoException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Restores the exception from serialized data by handing it to the base class.
        /// </summary>
        protected FullTextParsingInfoException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
