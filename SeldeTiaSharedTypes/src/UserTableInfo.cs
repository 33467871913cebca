/*
 * Carries one user record as a serializable value object: ID, user name, stored password string,
 * application version, e-mail address and access level. Every property is a plain get/set with no
 * validation.
 */
using System;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.Exceptions;

namespace SeldeTia.SharedTypes
{
	/// <summary>
	/// A serializable data structure holding USERTABLE record data
	/// </summary>
	[Serializable()]
	public class UserTableInfo
	{
        #region Private members
        /// <summary>
        /// _ID is 0 until set, and the parameterless constructor leaves the access level at the
        /// enum's zero value.
        /// </summary>
        private int      _ID;
		private AccessLevel _AccessLevel;
		private string  _UserName           = String.Empty;
		/// <summary>
		/// Exposed as EncryptedPassword; this class stores and returns the string exactly as given
		/// and changes nothing in it.
		/// </summary>
		private string  _Password           = String.Empty;
		private string  _AppVersion         = String.Empty;
        private string  _Email              = String.Empty;
        #endregion

        #region Construction
        public UserTableInfo() 
		{
		}
		/// <summary>
		/// Assigns each argument directly, so null strings replace the String.Empty defaults used
		/// by the parameterless constructor.
		/// </summary>
		public UserTableInfo(int id, string userName, string password, string appVersion, string email, AccessLevel accessLevel)          
		{
            _ID             = id;
            _UserName       = userName;
		    _Password       = password;
		    _AppVersion     = appVersion;
            _Email          = email;
            _AccessLevel    = accessLevel;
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

		public string UserName
		{
            get { return _UserName; }
            set { _UserName = value; }
        }
		public string EncryptedPassword
		{
            get { return _Password; }
            set { _Password = value; }
        }
		public string AppVersion
		{
            get { return _AppVersion; }
            set { _AppVersion = value; }
        }
        /// <summary>
        /// Remote Email Address
        /// </summary>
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
		
		#endregion

	}
}
