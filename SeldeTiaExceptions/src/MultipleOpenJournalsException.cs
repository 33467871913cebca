/*
 * Provides a separate exception type adding nothing to BaseApplicationException, so it can be
 * caught by type; each constructor hands its arguments straight to the base.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
    [Serializable]
    public class MultipleOpenJournalsException : BaseApplicationException
    {
        public MultipleOpenJournalsException() : base() { }
        public MultipleOpenJournalsException(string message) : base(message) { }
        public MultipleOpenJournalsException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Needed so the Serializable exception can be rebuilt from serialized data.
        /// </summary>
        protected MultipleOpenJournalsException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
