using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.Exceptions
{
	[Serializable]
	/// <summary>
	/// Custom exception when attempted to add a day which already exists
	/// </summary>
	public class DayExistsException: BaseApplicationException
	{

		public DayExistsException() : base() {}
		public DayExistsException(string message) : base (message) {}
		public DayExistsException(string message, Exception innerException) : base (message, innerException) {}

		protected DayExistsException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context) 
			: base (info, context) {}

	}
}
