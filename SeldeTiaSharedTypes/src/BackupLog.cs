/*
 * Serializable record of one backup run: who ran it, the app version, source and target locations,
 * a comment and a BackupStatus outcome. Fields start at explicit defaults. They are set either all
 * at once through the ten-argument constructor or one by one through the get/set properties. None
 * of these validate their input.
 */
using System;

namespace SeldeTia.SharedTypes
{
    /// <summary>
    /// Failed is the first member and so the enum's default value; BackupLog's field initializer
    /// overrides that with Unknown.
    /// </summary>
    [Serializable]
    public enum BackupStatus { Failed, Unknown, Succeeded }

	[Serializable]
	public class BackupLog
	{
        /// <summary>
        /// Not initialized, so it starts as AccessLevel.None, the enum's zero value.
        /// </summary>
        AccessLevel _AccessLevel;       
        string _UserName = String.Empty;       
        string _AppVersion = String.Empty;
        string _Email = String.Empty;
        /// <summary>
        /// Stays -1 until a user ID is assigned.
        /// </summary>
        int _UserID = -1;
        /// <summary>
        /// Same as DateTime.MinValue, which is what a log built with the parameterless constructor
        /// keeps.
        /// </summary>
        DateTime _DateCreated = new DateTime();        
        string _SourceLocation = String.Empty;        
        string _TargetLocation = String.Empty;
        string _Comment = String.Empty;
        BackupStatus _Status = BackupStatus.Unknown;

        public BackupLog()
        {}

        /// <summary>
        /// Copies every argument as given; passing null for a string replaces the String.Empty
        /// default with null.
        /// </summary>
        public BackupLog(string userName, string appVersion, string email, AccessLevel accessLevel, int userId,
                         DateTime dateCreated,  string sourceLocation, string targetLocation,
                         string comment, BackupStatus status)
        {
            this._UserName = userName;
            this._AppVersion = appVersion;
            this._Email = email;
            this._AccessLevel = accessLevel;
            this._UserID = userId;
            this._DateCreated = dateCreated;
            this._SourceLocation = sourceLocation;
            this._TargetLocation = targetLocation;
            this._Comment = comment;
            this._Status = status;
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public string AppVersion
        {
            get { return _AppVersion; }
            set { _AppVersion = value; }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public AccessLevel AccessLevel
        {
            get { return _AccessLevel; }
            set { _AccessLevel = value; }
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
        public string SourceLocation
        {
            get { return _SourceLocation; }
            set { _SourceLocation = value; }
        }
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

        public BackupStatus Status {
            get { return _Status; }
            set { _Status = value; }
        }
	}
}
