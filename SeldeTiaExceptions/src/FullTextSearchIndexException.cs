/*
 * Wraps dtSearch job errors in an exception, keeping the JobErrorInfo and copying each error's
 * code and message into the base class's AdditionalInformation so they travel with the exception.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using dtSearch.Engine;

namespace SeldeTia.Exceptions
{
    [Serializable]
    public class FullTextSearchIndexException : BaseApplicationException
    {
        /// <summary>
        /// Stays an empty JobErrorInfo unless the JobErrorInfo constructor replaces it.
        /// </summary>
        public JobErrorInfo ErrorInfo = new JobErrorInfo();

        public FullTextSearchIndexException() : base() { }
        public FullTextSearchIndexException(string message) : base(message) { }
        public FullTextSearchIndexException(string message, Exception innerException) : base(message, innerException) { }

        public FullTextSearchIndexException(JobErrorInfo errorInfo)
            : base()
        {
            ErrorInfo = errorInfo;
            
            //Also populate the additional information data.
            for (int i = 0; i < errorInfo.Count; i++)
            {
                // Each pass adds index i under one shared key, then the message keyed by its error
                // code.
                AdditionalInformation.Add("dtSearch error message", i.ToString());
                AdditionalInformation.Add(errorInfo.Code(i).ToString(), errorInfo.Message(i));
            }
        }

        protected FullTextSearchIndexException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
