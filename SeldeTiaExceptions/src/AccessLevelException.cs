using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
	[Serializable]
	/// <summary>
	/// Custom exception when edit action is attempted at too low of an access level
	/// </summary>
	public class AccessLevelException: BaseApplicationException
	{

		public AccessLevelException() : base() {}
		public AccessLevelException(string message) : base (message) {}
		public AccessLevelException(string message, Exception innerException) : base (message, innerException) {}

		protected AccessLevelException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context) 
			: base (info, context) {}

	}
}
