/*
 * Carries one backup record as a serializable value object: an ID, the owning user's ID, a
 * creation date, source and target location strings, a free-text comment and a status. Every
 * property is a plain get/set over its backing field, with no validation or change tracking, so
 * keeping the values consistent is up to the caller.
 */
using System;
using System.Windows.Forms;


namespace SeldeTia.SharedTypes
{
	/// <summary>
	/// A serializable data structure holding BACKUPS record data
	/// </summary>
	[Serializable()]
	public class BackupInfo
	{
        #region Private members
        /// <summary>
        /// _ID and _UserID start at 0 under the parameterless constructor, and nothing here treats
        /// 0 as missing.
        /// </summary>
        private int         _ID;
		private int         _UserID;
		private DateTime    _DateCreated    = default(DateTime);
		private string      _SourceLocation = String.Empty;
		private string      _TargetLocation = String.Empty;
		private string      _Comment        = String.Empty;
		/// <summary>
		/// Starts as BackupStatus.Unknown, and the string fields start as String.Empty, for objects
		/// built by the parameterless constructor.
		/// </summary>
		private BackupStatus _Status        = BackupStatus.Unknown;
        #endregion

        #region Construction
        public BackupInfo() 
		{
		}

		/// <summary>
		/// Assigns every argument directly, so null strings replace the String.Empty defaults.
		/// </summary>
		public BackupInfo(int id, int userId, DateTime dateCreated, string sourceLocation, string targetLocation, string comment, BackupStatus status)          
		{
            _ID = id;
            _UserID = userId;
		    _DateCreated = dateCreated;
		    _SourceLocation = sourceLocation;
            _TargetLocation = targetLocation;
            _Comment = comment;
            _Status = status;
		}
		#endregion

        #region Public properties 

        /// <summary>
        /// DB lookup value
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int UserID
		{
            get { return _UserID; }
            set { _UserID = value; }
        }

        public DateTime DateCreated
		{
            get { return _DateCreated; }
            set { _DateCreated = value; }
        }

        /// <summary>
        /// Content Server Location
        /// </summary>
		public string SourceLocation
		{
            get { return _SourceLocation; }
            set { _SourceLocation = value; }
        }

        /// <summary>
        /// Backup Server Location
        /// </summary>
		public string TargetLocation
		{
            get { return _TargetLocation; }
            set { _TargetLocation = value; }
        }

        public string Comment
		{
            get { return _Comment; }
            set { _Comment = value; }
        }

        /// <summary>
        /// Missing, Partial, or Complete
        /// </summary>
		public BackupStatus Status
		{
            get { return _Status; }
            set { _Status = value; }
        }

        #endregion
	}
}
