using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.Exceptions;

namespace SeldeTia.SharedTypes
{
    /// <summary>
    /// Serializable wrapper for arbitrary item serialization.
    /// </summary>
    /// <remarks>
    /// Hold the binary representation of the actual content stored in the system.
    /// Contrast with ItemInfo, which does not contain any actual item data. Instead,
    /// it describes where the information is stored. It is used for performance
    /// reasons for letting the client determine what items are "interesting."
    /// Only after a choice is made is the actual (potentially large) item data 
    /// ever transmitted.
    /// </remarks>
    [Serializable()]
	public class ItemContent
	{
        #region Private member
        private byte[] _Content;
        #endregion

		#region Constructors
        public ItemContent() 
		{
		}
        #endregion

        #region Public Properties

        public byte[] Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        #endregion
		

	}
}
