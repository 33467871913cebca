/*
 * Declares an exception type with no members beyond BaseApplicationException, caught by its type
 * alone; the constructors forward message and inner exception unchanged.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
	[Serializable]
	/// <summary>
	/// Custom exception when action is attempted on a non-existent open journal
	/// </summary>
    public class NoOpenJournalException : BaseApplicationException
	{

        public NoOpenJournalException() : base() { }
        public NoOpenJournalException(string message) : base (message) {}
        public NoOpenJournalException(string message, Exception innerException) : base (message, innerException) {}

        /// <summary>
        /// Rebuilds the exception from serialized data, which the Serializable type requires.
        /// </summary>
        protected NoOpenJournalException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context) 
			: base (info, context) {}

	}
}
