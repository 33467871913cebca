#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Security.Cryptography;

using Microsoft.ApplicationBlocks.ExceptionManagement;

using SeldeTia.Exceptions;
using SeldeTia.PluginManager;
using SeldeTia.SharedTypes;

#endregion Using

namespace SeldeTia.DAL.Jet
{
	/// <summary>
	/// Data access layer class that derives from IJournalDatabase.  There should be no SQL outside of this class.
	/// </summary>
	public class JournalDatabase : IJournalDatabase
	{
		#region PRIVATE_VARIABLES

		// Members
		private OleDbConnection oleDbConnection;
		private string journalPath = string.Empty;
		private readonly string DateTimeFormat = "yyyy-MM-dd HH':'mm':'ss";
		private const string lastGoodBackupFileName = "iwrGoodBackup.txt";
		private const string backupNameExtension = "_backup";
		private ItemReader itemReader = new ItemReader();

		#endregion PRIVATE_VARIABLES

		#region Public API

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public JournalDatabase()
		{
			oleDbConnection = new OleDbConnection();
		}

		#endregion Constructors

		#region Public properties

		public bool IsOpen
		{
			get
			{
				if (this.oleDbConnection == null)
					return false;
				if (this.oleDbConnection.State != ConnectionState.Open)
					return false;
				return true;
			}
		}

		/// <summary>
		/// Returns the connection string of the journal database.
		/// </summary>
		public string ConnectionString
		{
			get { return oleDbConnection.ConnectionString; }
		}

		public string JournalPath {
			get { return journalPath; }
		}

		public string JournalName
		{
			get
			{
				return System.IO.Path.GetFileNameWithoutExtension(
					JournalPath);
			}
		}

		public string JournalFolder
		{
			get
			{
				return System.IO.Path.GetDirectoryName(
					this.JournalPath);
			}
		}

		public string LastGoodBackupPath
		{
			get
			{
				return System.IO.Path.Combine(
					this.JournalFolder,
					this.JournalName + backupNameExtension);
			}
		}

		public string LastGoodBackupFile
		{
			get
			{
				return System.IO.Path.Combine(
					this.LastGoodBackupPath,
					lastGoodBackupFileName);
			}
		}

		/// <summary>
		/// Get all backup log entries.
		/// </summary>
		public BackupLog[] BackupLog
		{
			get
			{
				string strCommand = @"SELECT User.UserName, User.AppVersion, User.Email, User.AccessLevel, 
                    Backup.UserID, Backup.DateCreated, Backup.SourceLocation, Backup.TargetLocation, 
                    Backup.Comment, Backup.Status FROM (Backup INNER JOIN [User] ON Backup.UserID = User.ID)";

				OleDbConnection theCon = this.oleDbConnection;
				OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

				OleDbDataReader reader;

				List<BackupLog> al = new List<BackupLog>();

				try {
					if (theCon.State == ConnectionState.Closed) {
						theCon.Open();
					}
					reader = theCom.ExecuteReader();

					while (reader.Read()) {
						BackupLog bi = new BackupLog();

						bi.AccessLevel = (AccessLevel)Enum.Parse(typeof(AccessLevel), 
							reader["AccessLevel"].ToString(), true);
						bi.AppVersion = reader["AppVersion"].ToString();
						bi.Email = reader["Email"].ToString();
						bi.UserName = reader["UserName"].ToString();

						bi.UserID = (int)reader["UserID"];
						bi.DateCreated = (System.DateTime)reader["DateCreated"];
						bi.SourceLocation = reader["SourceLocation"].ToString();
						bi.TargetLocation = reader["TargetLocation"].ToString();
						bi.Comment = reader["Comment"].ToString();
						bi.Status = (BackupStatus)Enum.Parse(typeof(BackupStatus), 
							reader["Status"].ToString(), true);

						al.Add(bi);
					}
				}
				finally {
					theCon.Close();
				}

				return al.ToArray();
			}
		}

		/// <summary>
		/// Get all user table entries.
		/// </summary>
		public UserTableInfo[] UserTableInfo
		{
			get
			{
				string strCommand = @"SELECT User.[ID], User.[UserName], User.[Password], User.[AppVersion], 
                    User.[Email], User.[AccessLevel] FROM [User]";

				OleDbConnection theCon = this.oleDbConnection;
				OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

				OleDbDataReader reader;

				List<UserTableInfo> al = new List<UserTableInfo>();

				try {
					if (theCon.State == ConnectionState.Closed) {
						theCon.Open();
					}
					reader = theCom.ExecuteReader();

					while (reader.Read()) {
						UserTableInfo ui = new UserTableInfo();

						ui.ID = (int)reader["ID"];
						ui.EncryptedPassword = reader["Password"].ToString();
						ui.UserName = reader["UserName"].ToString();
						ui.AppVersion = reader["AppVersion"].ToString();
						ui.Email = reader["Email"].ToString();

						ui.AccessLevel = (AccessLevel)Enum.Parse(typeof(AccessLevel), 
							reader["AccessLevel"].ToString(), true);

						al.Add(ui);
					}
				}
				finally {
					theCon.Close();
				}

				return al.ToArray();
			}
		}
        public ItemInfo[] ItemInfos {
            get {
                string strCommand = @"SELECT Item.DateAssigned, Item.DateCreated, Item.DateLastModified, Item.DocID, 
                    TopicDescription.Name AS TopicName, InfoTypeDescription.Name AS InfoTypeName, 
                    ItemTypeDescription.ItemTypeID 
                    FROM (((Item INNER JOIN TopicDescription ON Item.TopicID = TopicDescription.ID) 
                    INNER JOIN InfoTypeDescription ON Item.InfoTypeID = InfoTypeDescription.ID) 
                    INNER JOIN ItemTypeDescription ON Item.ItemTypeID = ItemTypeDescription.ID)";

                OleDbConnection theCon = this.oleDbConnection;
                OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

                OleDbDataReader reader;

                ArrayList al = new ArrayList();

                try {
                    if (theCon.State == ConnectionState.Closed) {
                        theCon.Open();
                    }
                    reader = theCom.ExecuteReader();


                    while (reader.Read()) {
                        DateTime dateAssigned, dateCreated, dateLastModified;

                        try {
                            dateAssigned = (DateTime)reader["DateAssigned"];
                            dateCreated = (DateTime)reader["DateCreated"];
                            dateLastModified = (DateTime)reader["DateLastModified"];
                        }
                        catch (InvalidCastException ice) {
                            ExceptionManager.Publish(ice);
                            continue; // try again, maybe there will be better data in the next cycle.
                        }

                        string topicName = reader["TopicName"].ToString();
                        string infoTypeName = reader["InfoTypeName"].ToString();
                        Guid itemTypeID = (Guid)reader["ItemTypeID"];
                        Guid docID = (Guid)reader["DocID"];

                        ItemInfo iinfo = new ItemInfo(dateAssigned, topicName, infoTypeName, 
                            itemTypeID, dateCreated, dateLastModified, docID);

                        al.Add(iinfo);
                    }
                }
                finally {
                    theCon.Close();
                }

                return (ItemInfo[])al.ToArray(typeof(ItemInfo));
            }
        }

		/// <summary>
		/// Retrieves a specified ItemInfo collection.
		/// </summary>
		/// <param name="whereClause"></param>
		/// <returns></returns>
		private ItemInfo[] GetItemInfos(string whereClause)
        {
			StringBuilder commandBuilder = new StringBuilder();
			commandBuilder.Append(
				@"SELECT Item.DateAssigned, Item.DateCreated, Item.DateLastModified, Item.DocID, 
				TopicDescription.Name AS TopicName, InfoTypeDescription.Name AS InfoTypeName, 
				ItemTypeDescription.ItemTypeID FROM (((Item INNER JOIN TopicDescription ON 
				Item.TopicID = TopicDescription.ID) INNER JOIN InfoTypeDescription ON 
				Item.InfoTypeID = InfoTypeDescription.ID) INNER JOIN ItemTypeDescription ON 
				Item.ItemTypeID = ItemTypeDescription.ID )");

			commandBuilder.Append(whereClause);
			commandBuilder.Append(" ORDER BY DateAssigned ASC");
			string strCommand = commandBuilder.ToString();

			OleDbConnection theCon = this.oleDbConnection;
			OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

			OleDbDataReader reader;

			ArrayList al = new ArrayList();
			try
			{
                if (theCon.State == ConnectionState.Closed) {
                    theCon.Open();
                }
				reader = theCom.ExecuteReader();


				while (reader.Read())
				{
                    DateTime dateAssigned, dateCreated, dateLastModified;
					try {
                        dateAssigned = (DateTime)reader["DateAssigned"];
                        dateCreated = (DateTime)reader["DateCreated"];
                        dateLastModified = (DateTime)reader["DateLastModified"];
					}
					catch (InvalidCastException ice) {
						ExceptionManager.Publish(ice);
						continue; // try again, maybe there will be better data in the next cycle.
					}

					string topicName = reader["TopicName"].ToString();
					string infoTypeName = reader["InfoTypeName"].ToString();
					Guid itemTypeID = (Guid)reader["ItemTypeID"];
					Guid docID = (Guid)reader["DocID"];

					ItemInfo iinfo = new ItemInfo(dateAssigned, topicName, infoTypeName, 
						itemTypeID, dateCreated, dateLastModified, docID);
					al.Add(iinfo);
				}
			}
			finally
			{
				theCon.Close();
			}

			return (ItemInfo[])al.ToArray(typeof(ItemInfo));
		}

		/// <summary>
		/// Retrieves a set of JournalItems based upon the specified whereClause.
		/// </summary>
		/// <param name="whereClause"></param>
		/// <returns></returns>
		private JournalItem[] GetJournalItems(string whereClause)
		{
			StringBuilder commandBuilder = new StringBuilder();
			commandBuilder.Append(
				@"SELECT Item.DateAssigned, Item.DateCreated, Item.DateLastModified, Item.Content, 
				TopicDescription.Name AS TopicName, InfoTypeDescription.Name AS InfoTypeName, 
				ItemTypeDescription.ItemTypeID FROM (((Item INNER JOIN TopicDescription ON 
				Item.TopicID = TopicDescription.ID) INNER JOIN InfoTypeDescription ON 
				Item.InfoTypeID = InfoTypeDescription.ID) INNER JOIN ItemTypeDescription ON 
				Item.ItemTypeID = ItemTypeDescription.ID) ");
			commandBuilder.Append(whereClause);
			commandBuilder.Append(" ORDER BY DateAssigned ASC");
			string sql = commandBuilder.ToString();

			OleDbConnection con = this.oleDbConnection;
			OleDbCommand com = new OleDbCommand(sql, con);

			OleDbDataReader reader;

			ArrayList al = new ArrayList();
			try
			{
				if (con.State == ConnectionState.Closed) 
				{
					con.Open();
				}
				reader = com.ExecuteReader();

				while (reader.Read())
				{
					JournalItem ji = new JournalItem();

					try
					{
						ji.DateTimeStamp = (DateTime)reader["DateAssigned"]; 
					} 
					catch(InvalidCastException ice)
					{
						ExceptionManager.Publish(ice);
						continue; // try again, maybe there will be better data in the next cycle.
					}
					ji.Topic = reader["TopicName"].ToString();
					ji.InfoType = reader["InfoTypeName"].ToString();
					ji.ItemType = (Guid)reader["ItemTypeID"];
					ji.Content = Convert.FromBase64String(reader["Content"].ToString());
					al.Add(ji);
				}
			}
			finally
			{
				con.Close();
			}

			return (JournalItem[])al.ToArray(typeof(JournalItem));
		}

		/// <summary>
		/// Builds the SET clause of a SQL UPDATE command from a given
		/// ItemInfoFilter object.
		/// </summary>
		/// <param name="changeTemplate"> </param>
		/// <returns></returns>
		private string BuildSetClauseFromItemFilter(ItemInfoFilter changeTemplate)
		{
			if (changeTemplate == null || changeTemplate.IsEmpty)
			{	// we cannot do anything with a null or empty ItemInfoFilter anyways.
				return "";
			}

			string clause = "SET DateLastModified=?";
			StringBuilder setBuilder = new StringBuilder(clause);

			if (changeTemplate.DateTimeStamp != default(DateTime))
			{
				setBuilder.Append(", DateAssigned=?");
			}
			if (changeTemplate.Topic != null && changeTemplate.Topic.Length > 0)
			{
				setBuilder.Append(", TopicID=?");
			}
			if (changeTemplate.InfoType != null && changeTemplate.InfoType.Length > 0)
			{
				setBuilder.Append(", InfoTypeID=?");
			}

			string result = setBuilder.ToString();
			if (result == clause)
			{	// No additional update directives were present.  
				return "";
			}

			return result;
		}

		/// <summary>
		/// Builds the WHERE clause of a SQL command from a given
		/// ItemInfoFilter object
		/// </summary>
		/// <param name="iiFilter"></param>
		/// <returns></returns>
		private string BuildWhereClauseFromItemFilter(ItemInfoFilter iiFilter)
		{
			if (iiFilter == null) 
			{
				return "";
			}

			string clause = "WHERE ";
			string conjuction = " AND";

			// build the WHERE clause containing the specified values
			StringBuilder whereBuilder = new StringBuilder();
			whereBuilder.Append(clause);

			if (iiFilter.DateTimeStamp != default(DateTime)) 
			{
				whereBuilder.Append("DateAssigned=#");
                string tempDate = iiFilter.DateTimeStamp.ToString(DateTimeFormat);
				whereBuilder.Append(tempDate);
				whereBuilder.Append("#");
			}
			if (iiFilter.Topic != null && iiFilter.Topic.Length > 0) 
			{
				int topicID = GetTopicID(
					iiFilter.Topic);
				string topicIDString = topicID.ToString();
				if (whereBuilder.ToString() != clause)
					whereBuilder.Append(conjuction);
				whereBuilder.Append(" Item.TopicID=");
				whereBuilder.Append(topicIDString);
			}
			if (iiFilter.InfoType != null && iiFilter.InfoType.Length > 0) 
			{
				int infoTypeID = GetInfoTypeID(
					iiFilter.InfoType);
				string infoTypeIDString = infoTypeID.ToString();
				if (whereBuilder.ToString() != clause)
					whereBuilder.Append(conjuction);
				whereBuilder.Append(" Item.InfoTypeID=");
				whereBuilder.Append(infoTypeIDString);
			}
			if (iiFilter.ItemType != Guid.Empty) 
			{
				int itemTypeID = GetItemTypeID(
					iiFilter.ItemType);
				string itemTypeIDString = itemTypeID.ToString();
				if (whereBuilder.ToString() != clause)
					whereBuilder.Append(conjuction);
				whereBuilder.Append(" Item.ItemTypeID=");
				whereBuilder.Append(itemTypeIDString);
			}

			string result = whereBuilder.ToString();
			if (result == clause)
			{	// there were no relevant modifiers in the item info filter.  treat as a wild card match.
				return "";
			}

			return result;
		}


		/// <summary>
		/// Builds the WHERE clause required for a range selection.
		/// </summary>
		/// <param name="iiFilterFrom"></param>
		/// <param name="iiFilterTo"></param>
		/// <returns></returns>
		private string BuildWhereClauseFromFilterRange(ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo)
		{
			DateTime from;
			if (iiFilterFrom.IsWildCard(MetaItemInfo.ItemDimension.DateAssigned))
			{
				from = GetFirstDate();
			}
			else
			{
				from = iiFilterFrom.DateTimeStamp;
			}

			DateTime to;
			if (iiFilterTo == null || iiFilterTo.IsWildCard(MetaItemInfo.ItemDimension.DateAssigned))
			{
				to = GetLastDate();
			}
			else
			{
				to = iiFilterTo.DateTimeStamp;
			}

			string whereClause = "WHERE DateAssigned BETWEEN #";
			whereClause += from.ToString(this.DateTimeFormat);
			whereClause += "# AND #";
			whereClause += to.ToString(this.DateTimeFormat);
			whereClause += "# ";

			// alas, words used for ItemInfoFilter suffics here.
			if (!iiFilterFrom.IsWildCard(MetaItemInfo.ItemDimension.Topic))
			{
				whereClause += " AND (Item.TopicID = ";
				whereClause += this.GetTopicID(iiFilterFrom.Topic).ToString();
				whereClause += ")";
			}

			if (!iiFilterFrom.IsWildCard(MetaItemInfo.ItemDimension.InfoType))
			{
				whereClause += " AND (Item.InfoTypeID = ";
				whereClause += this.GetInfoTypeID(iiFilterFrom.InfoType).ToString();
				whereClause += ")";
			}

			if (!iiFilterFrom.IsWildCard(MetaItemInfo.ItemDimension.ItemType))
			{
				whereClause += " AND (Item.ItemTypeID = ";
				whereClause += this.GetItemTypeID(iiFilterFrom.ItemType).ToString();
				whereClause += ")";
			}

			return whereClause;
		}

		/// <summary>
		/// Updates a given item
		/// </summary>
		/// <param name="jitem"></param>
		private void UpdateItem(JournalItem jitem)
		{
			// Launch prepared command.  For information about the prepared command architecture, 
			// see "Statement preparation" in Code Project article "Using .NET Prepared Statements for 50% Speed Improvement", 
			// http://www.codeproject.com/useritems/prepared_statements.asp
			string strCommand = @"UPDATE Item";
			strCommand += " SET DateLastModified=?, DateAssigned=?, TopicID=?, InfoTypeID=?, ItemTypeID=?, Content=?";
            strCommand += " WHERE ( ID=? );";
			OleDbCommand myCommand = new OleDbCommand(strCommand);

            DateTime dateLastModified = DateTime.UtcNow;
            myCommand.Parameters.AddWithValue("DateLastModified", dateLastModified.ToString(this.DateTimeFormat));
			myCommand.Parameters.AddWithValue("DateAssigned", jitem.DateTimeStamp.ToString(this.DateTimeFormat));
			myCommand.Parameters.AddWithValue("TopicID", this.GetTopicID(jitem.Topic));
			myCommand.Parameters.AddWithValue("InfoTypeID", this.GetInfoTypeID(jitem.InfoType));
			myCommand.Parameters.AddWithValue("ItemTypeID", this.GetItemTypeID(jitem.ItemType));
			myCommand.Parameters.AddWithValue("Content", OleDbType.LongVarBinary);
			myCommand.Parameters["Content"].Direction = ParameterDirection.Input;
			myCommand.Parameters["Content"].Value = (jitem.Content == null) ? DBNull.Value : (object)Convert.ToBase64String(jitem.Content);
			myCommand.Parameters.AddWithValue("ID", GetItemID(jitem.GetItemInfoCopy()));
			
			this.ExecuteNonQuery(myCommand);
		}

		/// <summary>
		/// Inserts a given item to the database.
		/// </summary>
		/// <param name="jitem"></param>
		private void InsertItem(JournalItem jitem)
		{
			if (!ExistsTopic(jitem.Topic)) 
			{
				AddTopic(jitem.Topic);
			}
			if (!ExistsInfoType(jitem.InfoType)) 
			{
				AddInfoType(jitem.InfoType);
			}
			if (!ExistsItemType(jitem.ItemType)) 
			{
				AddItemType(jitem.ItemType);
			}

            string sql = "INSERT INTO Item ";
            sql += "( DateCreated, DateLastModified, DateAssigned, TopicID, InfoTypeID, ItemTypeID, " +
                "Content, DocID ) ";
            sql += "VALUES ( ?, ?, ?, ?, ?, ?, ?, ? );";
			OleDbCommand cmd = new OleDbCommand(sql);
			
            DateTime now = DateTime.UtcNow;
            cmd.Parameters.AddWithValue("DateCreated", now.ToString(this.DateTimeFormat));
            cmd.Parameters.AddWithValue("DateLastModified", now.ToString(this.DateTimeFormat));
            cmd.Parameters.AddWithValue("DateAssigned", jitem.DateTimeStamp.ToString(this.DateTimeFormat));
			cmd.Parameters.AddWithValue("TopicID", this.GetTopicID(jitem.Topic));
			cmd.Parameters.AddWithValue("InfoTypeID", this.GetInfoTypeID(jitem.InfoType));
			cmd.Parameters.AddWithValue("ItemTypeID", this.GetItemTypeID(jitem.ItemType));
            cmd.Parameters.AddWithValue("Content", OleDbType.LongVarBinary);
			cmd.Parameters["Content"].Direction = ParameterDirection.Input;
			cmd.Parameters["Content"].Value = (jitem.Content == null) ? DBNull.Value : (object)Convert.ToBase64String(jitem.Content);
            cmd.Parameters.AddWithValue("DocID", Guid.NewGuid());

			this.ExecuteNonQuery(cmd);
		}

		internal int GetTopicID(string topic)
		{	// default answer for retriving the id of a topic that is not in the db.
			int result = -1;
			string sql = "SELECT ID FROM TopicDescription WHERE Name = ?";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("Name", topic ?? string.Empty);

			object temp = this.ExecuteScalar(cmd);
			if (temp != null && !System.Convert.IsDBNull(temp)) 
			{
				result = (int)temp;
			}

			return result;
		}

		internal int GetInfoTypeID(string infoType)
		{	// default answer for retriving the id of an infotype that is not in the db.
			int result = -1;

			string sql = "SELECT ID FROM InfoTypeDescription WHERE Name = ?";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("Name", infoType ?? string.Empty);

			object temp = this.ExecuteScalar(cmd);
			if (temp != null && !System.Convert.IsDBNull(temp)) 
			{
				result = (int)temp;
			}

			return result;
		}

		internal int GetItemTypeID(Guid itemType)
		{	// default answer for retriving the id of an itemtype that is not in the db.
			int result = -1;
			string sql = "SELECT ID FROM ItemTypeDescription WHERE ItemTypeID = {";
			sql += itemType.ToString();
			sql += "}";

			object temp = this.ExecuteScalar(sql);
			if (temp != null && !System.Convert.IsDBNull(temp)) 
			{
				result = (int)temp;
			}

			return result;
		}

		/// <summary>
		/// Executes a given SQL string that does not retrieve any information.
		/// </summary>
		/// <param name="sql"></param>
		internal void ExecuteNonQuery(string sql)
		{
			OleDbConnection con = this.oleDbConnection;
			OleDbCommand command = new OleDbCommand(sql, con);

			try 
			{
				if (con.State == ConnectionState.Closed) 
				{
					con.Open();
				}

				command.ExecuteNonQuery();
			}
			finally 
			{
				con.Close();
			}
		}

		/// <summary>
		/// Executes a given OleDbCommand that does not retrieve any information.
		/// </summary>
		/// <param name="cmd"></param>
		private void ExecuteNonQuery(OleDbCommand cmd)
		{
			OleDbConnection con = this.oleDbConnection;
			cmd.Connection = con;
			try 
			{
				if (con.State == ConnectionState.Closed) 
				{
					con.Open();
				}

				cmd.ExecuteNonQuery();
			}
			finally 
			{
				con.Close();
			}
		}

		/// <summary>
		/// Executes the given SQL string and returns a result in Object form.
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		internal object ExecuteScalar(string sql)
		{
			OleDbConnection con = this.oleDbConnection;
			OleDbCommand command = new OleDbCommand(sql, con);
			object result = null;

			try
			{
				if (con.State == ConnectionState.Closed) 
				{
					con.Open();
				}

				result = command.ExecuteScalar();
			}
			finally 
			{
				con.Close();
			}

			return result;
		}

		/// <summary>
		/// Executes the given OleDbCommand and returns a result in Object form.
		/// </summary>
		/// <param name="cmd"></param>
		/// <returns></returns>
		private object ExecuteScalar(OleDbCommand cmd)
		{
			OleDbConnection con = this.oleDbConnection;
			cmd.Connection = con;
			object result = null;

			try
			{
				if (con.State == ConnectionState.Closed) 
				{
					con.Open();
				}

				result = cmd.ExecuteScalar();
			}
			finally 
			{
				con.Close();
			}

			return result;
		}

		/// <summary>
		/// Translates a string access level to the AccessLevel Enum
		/// </summary>
		/// <param name="access"></param>
		/// <returns></returns>
		private AccessLevel TranslateAccessLevel(string access)
		{
			return (AccessLevel)System.Enum.Parse(typeof(AccessLevel), access, true);
		}

		/// <summary>
		/// Translates an AccessLevel Enum to a string.
		/// </summary>
		/// <param name="access"></param>
		/// <returns></returns>
		private string TranslateAccessLevel(AccessLevel access)
		{
			return System.Enum.GetName(typeof(AccessLevel), access);
		}

		/// <summary>
		/// Get the user id of the given userInfo.  -1 is returned if the user didn't exist
		/// </summary>
		/// <param name="userInfo"></param>
		/// <returns></returns>
		internal int GetUserID(UserInfo userInfo)
		{
			string filterEmail = "User.Email=?";
			if (userInfo.Email.Length == 0) 
			{
				filterEmail = "IsNull(User.Email)";
			}
			string sql = "SELECT ID FROM [User] WHERE User.UserName=?";
			sql += " AND " + filterEmail;
			sql += " AND User.AccessLevel='" + this.TranslateAccessLevel(userInfo.AccessLevel) + "';";

			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("UserName", userInfo.UserName ?? string.Empty);
			if (userInfo.Email.Length > 0) 
			{
				cmd.Parameters.AddWithValue("Email", userInfo.Email);
			}

			object temp = this.ExecuteScalar(cmd);
			if (temp == null) 
			{
				return -1;
			}
			return (int)temp;
		}

		/// <summary>
		/// Logs a backup action.
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="dateCreated"></param>
		/// <param name="backupPath"></param>
		/// <param name="comment"></param>
		private void LogBackupAction(int userId, DateTime dateCreated, string backupPath, string comment)
		{
			string cmdText = "INSERT INTO Backup ";
			cmdText += "( UserID, DateCreated, SourceLocation, TargetLocation, Comment ) ";
			cmdText += "VALUES ( ?, ?, ?, ?, ? );";

			OleDbCommand cmd = new OleDbCommand(cmdText);

			cmd.Parameters.AddWithValue("UserID", userId);
			cmd.Parameters.AddWithValue("DateCreated", dateCreated.ToString(this.DateTimeFormat));
			cmd.Parameters.AddWithValue("SourceLocation", this.JournalPath);
			cmd.Parameters.AddWithValue("TargetLocation", backupPath);
			cmd.Parameters.AddWithValue("Comment", comment);

			this.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Checks a backup action.
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="dateCreated"></param>
		/// <param name="backupPath"></param>
		private void CheckBackupAction(int userId, DateTime dateCreated, string backupPath)
		{
			// check backup file for existence. create the check entry.
			string checkEntry = BackupStatus.Failed.ToString();
			if (System.IO.File.Exists(backupPath)) 
			{
				checkEntry = BackupStatus.Succeeded.ToString();
				System.IO.Directory.CreateDirectory(this.LastGoodBackupPath);
				using (StreamWriter tw = System.IO.File.CreateText(this.LastGoodBackupFile))
				{
					tw.WriteLine(userId);
					tw.WriteLine(dateCreated);
					tw.WriteLine(this.JournalPath);
					tw.WriteLine(backupPath);
				}
			}

			// write the check entry into the db.
			string cmdText = "UPDATE Backup ";
			cmdText += " SET Status=?";
			cmdText += " WHERE ( UserID=? AND DateCreated=? AND SourceLocation=? AND TargetLocation=? );";

			OleDbCommand cmd = new OleDbCommand(cmdText);

			// set
			cmd.Parameters.AddWithValue("Status", checkEntry);
			// where
			cmd.Parameters.AddWithValue("UserID", userId);
			cmd.Parameters.AddWithValue("DateCreated", dateCreated.ToString(this.DateTimeFormat));
			cmd.Parameters.AddWithValue("SourceLocation", this.JournalPath);
			cmd.Parameters.AddWithValue("TargetLocation", backupPath);

			this.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Returns all topics in the database.
		/// </summary>
		/// <returns></returns>
		public string[] GetTopics()
		{
			string strCommand = @"SELECT Name from TopicDescription";

			OleDbConnection theCon = this.oleDbConnection;
			OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

			OleDbDataReader reader;

			ArrayList al = new ArrayList();
			try
			{
				if (theCon.State == ConnectionState.Closed) 
				{
					theCon.Open();
				}
				reader = theCom.ExecuteReader();
				if (reader.HasRows)
				{
					while (reader.Read())
					{
						al.Add(reader["Name"].ToString());
					}
				}
			}
			finally
			{
				theCon.Close();
			}

			return (string[])al.ToArray(typeof(string));
		}

		/// <summary>
		/// Determines if a topic about to be removed has any items still linked.
		/// </summary>
		/// <param name="topicName"></param>
		/// <returns></returns>
		public bool IsTopicEmpty(string topicName)
		{
			int topicId = this.GetTopicID(topicName);
			if (topicId < 0)
				return true;

			// Are any items still referencing this topic?
			string sql = "SELECT COUNT (*) FROM Item WHERE (TopicID=" + 
				topicId.ToString() + ");";
			int foundAmount = 0;
			object temp = this.ExecuteScalar(sql);
			if (temp == null) 
			{
				return true;
			}
			foundAmount = (int)temp;
			return (foundAmount <= 0);
		}

		/// <summary>
		/// Determines if a given topic exists in the database.
		/// </summary>
		/// <param name="topic"></param>
		/// <returns></returns>
		public bool ExistsTopic(string topic)
		{
			string sql = "SELECT COUNT (*) FROM TopicDescription WHERE (Name=?);";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("Name", topic ?? string.Empty);
			int foundAmount = 0;
			object temp = this.ExecuteScalar(cmd);
			if (temp == null) 
			{
				return false;
			}
			foundAmount = (int)temp;
			return foundAmount > 0;
		}

		/// <summary>
		/// Adds a given topic to the database.
		/// </summary>
		/// <param name="topic"></param>
		public void AddTopic(string topic)
		{
			string sql = "INSERT INTO TopicDescription ( Name ) VALUES ( ? );";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("Name", topic);
			this.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Deletes a given topic from the database.
		/// </summary>
		/// <param name="topicName"></param>
		public void DeleteTopic(string topicName)
		{
			string sql = "DELETE * FROM TopicDescription WHERE (Name = ?)";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("Name", topicName);

			this.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Returns all info types in the database.
		/// </summary>
		/// <returns></returns>
		public string[] GetInfoTypes()
		{
			string strCommand = @"SELECT Name from InfoTypeDescription";

			OleDbConnection theCon = this.oleDbConnection;
			OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

			OleDbDataReader reader;

			ArrayList al = new ArrayList();
			try
			{
				if (theCon.State == ConnectionState.Closed) 
				{
					theCon.Open();
				}
				reader = theCom.ExecuteReader();
				if (reader.HasRows)
				{
					while (reader.Read())
					{
						al.Add(reader["Name"].ToString());
					}
				}
			}
			finally
			{
				theCon.Close();
			}

			return (string[])al.ToArray(typeof(string));
		}

		/// <summary>
		/// Determines if a given infotype exists in the database.
		/// </summary>
		/// <param name="infoType"></param>
		/// <returns></returns>
		public bool ExistsInfoType(string infoType)
		{
			string sql = "SELECT COUNT (*) FROM InfoTypeDescription WHERE (Name=?);";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("Name", infoType ?? string.Empty);
			int foundAmount = 0;
			object temp = this.ExecuteScalar(cmd);
			if (temp == null) 
			{
				return false;
			}
			foundAmount = (int)temp;
			return foundAmount > 0;
		}

		/// <summary>
		/// Adds a given info type to the database.
		/// </summary>
		/// <param name="infoTypeName"></param>
		public void AddInfoType(string infoTypeName)
		{
			string sql = "INSERT INTO InfoTypeDescription ( Name ) VALUES ( ? );";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("Name", infoTypeName);
			this.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Deletes a given info type from the database.
		/// </summary>
		/// <param name="infoType"></param>
		/// <returns></returns>
		public ItemInfo[] DeleteInfoType(string infoType)
		{
			ItemInfoFilter filter = new ItemInfoFilter();
			filter.InfoType = infoType;
			ItemInfo[] affectedItems = this.GetItemInfos(filter);
			string strCommand = "DELETE * FROM InfoTypeDescription WHERE (Name = ?)";
			OleDbCommand com = new OleDbCommand(strCommand);
			com.Parameters.AddWithValue("Name", infoType);
			this.ExecuteNonQuery(com);
			return affectedItems;
		}

		/// <summary>
		/// Determines if a given itemtype exists in the database.
		/// </summary>
		/// <param name="itemType"></param>
		/// <returns></returns>
		public bool ExistsItemType(Guid itemType)
		{
			string sql = "SELECT COUNT (*) FROM ItemTypeDescription WHERE (ItemTypeID=?);";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("ItemTypeID", itemType);
			object temp = this.ExecuteScalar(cmd);
			return (temp != null && !Convert.IsDBNull(temp)) 
				&& (int)temp > 0;
		}

		/// <summary>
		/// Adds a given itemtype to the database.
		/// </summary>
		/// <param name="itemType"></param>
		public void AddItemType(Guid itemType)
		{
			string sql = "INSERT INTO ItemTypeDescription ( ItemTypeID, Name, Description ) VALUES ( ?, ?, ? );";
			OleDbCommand cmd = new OleDbCommand(sql);
			cmd.Parameters.AddWithValue("ItemTypeID", itemType);
			string itemTypeName = PluginManager.PluginManager.PrettyNameFromItemType(itemType);
			if (String.IsNullOrEmpty(itemTypeName)) 
			{
				itemTypeName = "Unnamed plugin";
			}
			cmd.Parameters.AddWithValue("Name", itemTypeName);
			string itemTypeDescription = PluginManager.PluginManager.DescriptionFromItemType(itemType);
			if (String.IsNullOrEmpty(itemTypeDescription)) 
			{
				itemTypeDescription = "There is no description for this plugin.";
			}
			cmd.Parameters.AddWithValue("Description", itemTypeDescription);
			this.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Returns the database IDs of all items that fit the given criteria.
		/// </summary>
		/// <param name="iiFilter"></param>
		/// <returns></returns>
		public int[] GetItemIDs(ItemInfoFilter iiFilter)
		{
			if (iiFilter == null) 
			{
				return new int[0];
			}

			StringBuilder commandBuilder = new StringBuilder();
			commandBuilder.Append("SELECT ID FROM Item ");
			commandBuilder.Append(this.BuildWhereClauseFromItemFilter(iiFilter));

			string sql = commandBuilder.ToString();

			OleDbConnection con = this.oleDbConnection;
			OleDbCommand com = new OleDbCommand(sql, con);

			OleDbDataReader reader;

			ArrayList al = new ArrayList();
			try
			{
				if (con.State == ConnectionState.Closed) 
				{
					con.Open();
				}
				reader = com.ExecuteReader();

				while (reader.Read())
				{
					al.Add(reader["ID"]);
				}
			}
			finally
			{
				con.Close();
			}

			return (int[])al.ToArray(typeof(int));
		}

		/// <summary>
		/// Adds a given item to the database.  If the item future requires a unique topic, infotype, or itemtype, it 
		/// is appended to the appropriate table automatically.
		/// </summary>
		/// <param name="jitem"></param>
		public void AddOrUpdateItem(JournalItem jitem)
		{
			if (ExistsItem(jitem.GetItemInfoCopy())) 
			{	// item is in the db, update it
				UpdateItem(jitem);
			}
			else 
			{	// item is not in the db, so insert it
				InsertItem(jitem);
			}
		}

		/// <summary>
		/// Deletes a given item based upon the given item info.
		/// </summary>
		/// <param name="iinfo"></param>
		public void DeleteItem(ItemInfo iinfo)
		{
			string strCommand = "DELETE FROM Item WHERE (DateAssigned = ?) AND (TopicID = ?) AND (InfoTypeID = ?) AND (ItemTypeID = ?)";
			OleDbCommand com = new OleDbCommand(strCommand);

			com.Parameters.AddWithValue("DateAssigned", iinfo.DateTimeStamp.ToString(this.DateTimeFormat));
			com.Parameters.AddWithValue("TopicID", this.GetTopicID(iinfo.Topic));
			com.Parameters.AddWithValue("InfoTypeID", this.GetInfoTypeID(iinfo.InfoType));
			com.Parameters.AddWithValue("ItemTypeID", this.GetItemTypeID(iinfo.ItemType));
			
			this.ExecuteNonQuery(com);
		}

		/// <summary>
		/// Deletes all items between the specified range.
		/// </summary>
		/// <param name="iiFilterFrom"></param>
		/// <param name="iiFilterTo"></param>
		public void DeleteItems(ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo)
		{
			string strCommand = "DELETE FROM Item ";
			strCommand += BuildWhereClauseFromFilterRange(iiFilterFrom, iiFilterTo);

			OleDbCommand com = new OleDbCommand(strCommand);
			this.ExecuteNonQuery(com);
		}

		/// <summary>
		/// Gets a given item based upon the given item info.  If the item does not exist, null is returned.
		/// </summary>
		/// <param name="iinfo"></param>
		/// <returns></returns>
		public JournalItem RetrieveItem(ItemInfo iinfo)
		{	// default answer for non-existant items
			JournalItem result = null;

			int topicID = GetTopicID(iinfo.Topic);
			if (topicID < 0) 
			{	// default answer for retriving an item that is not in the db.
				return result;
			}
			int infoTypeID = GetInfoTypeID(iinfo.InfoType);
			if (infoTypeID < 0)
			{
				return result;
			}
			int itemTypeID = GetItemTypeID(iinfo.ItemType);
			if (itemTypeID < 0)
			{
				return result;
			}
			string dateAssigned = iinfo.DateTimeStamp.ToString(this.DateTimeFormat);

			string sql = "SELECT Item.DateAssigned, TopicDescription.Name, InfoTypeDescription.Name, ItemTypeDescription.ItemTypeID, Item.Content ";
			sql += "FROM ItemTypeDescription INNER JOIN (InfoTypeDescription INNER JOIN (TopicDescription INNER JOIN Item ON TopicDescription.ID=Item.TopicID) ON InfoTypeDescription.ID=Item.InfoTypeID) ON ItemTypeDescription.ID=Item.ItemTypeID ";
			sql += "WHERE Item.DateAssigned=#";
			sql += dateAssigned;
			sql += "# AND Item.TopicID=? AND Item.InfoTypeID=? AND Item.ItemTypeID=?";

			OleDbConnection con = this.oleDbConnection;
			OleDbCommand com = new OleDbCommand(sql, con);
			com.Parameters.AddWithValue("TopicID", topicID);
			com.Parameters.AddWithValue("InfoTypeID", infoTypeID);
			com.Parameters.AddWithValue("ItemTypeID", itemTypeID);

			OleDbDataReader reader;

			try
			{
				if (con.State == ConnectionState.Closed) 
				{
					con.Open();
				}
				reader = com.ExecuteReader();
				reader.Read();

				if (reader.HasRows)
				{
					result = new JournalItem();

					try 
					{
						result.DateTimeStamp = (DateTime)reader["DateAssigned"]; 
					}
					catch (InvalidCastException ice)
					{
						ExceptionManager.Publish(ice);
						return null; // break out if we can't get a valid date to compare
					}
					result.Topic = reader["TopicDescription.Name"].ToString();
					result.InfoType = reader["InfoTypeDescription.Name"].ToString();
					result.ItemType = (Guid)reader["ItemTypeID"];
					result.Content = Convert.FromBase64String(reader["Content"].ToString());
				}
			}
			finally
			{
				con.Close();
			}

			return result;
		}

		/// <summary>
		/// Determines if a given item exists based upon the given item info.
		/// </summary>
		/// <param name="iinfo"></param>
		/// <returns></returns>
		public bool ExistsItem(ItemInfo iinfo)
		{
			int topicID = GetTopicID(iinfo.Topic);
			if (topicID < 0) 
			{
				return false;
			}
			int infoTypeID = GetInfoTypeID(iinfo.InfoType);
			if (infoTypeID < 0)
			{
				return false;
			}
			int itemTypeID = GetItemTypeID(iinfo.ItemType);
			if (itemTypeID < 0)
			{
				return false;
			}
			string dateAssigned = iinfo.DateTimeStamp.ToString(this.DateTimeFormat);

			string sql = "SELECT COUNT (*) FROM Item WHERE Item.DateAssigned=#";
			sql += dateAssigned;
			sql += "# AND Item.TopicID=";
			sql += topicID.ToString();
			sql += " AND Item.InfoTypeID=";
			sql += infoTypeID.ToString();
			sql += " AND Item.ItemTypeID=";
			sql += itemTypeID.ToString();

			int foundAmount = 0;
			object temp = this.ExecuteScalar(sql);
			if (temp == null) 
			{
				return false;
			}
			foundAmount = System.Convert.ToInt32(temp);
			return foundAmount > 0;
		}

		/// <summary>
		/// Retrieves a specified ItemInfo collection.
		/// </summary>
		/// <param name="iiFilter"></param>
		/// <returns></returns>
		public ItemInfo[] GetItemInfos(ItemInfoFilter iiFilter) 
		{
			return GetItemInfos(BuildWhereClauseFromItemFilter(
				iiFilter));
		}

		/// <summary>
		/// Retrieves a specified ItemInfo collection.
		/// </summary>
		/// <param name="iiFilterFrom"></param>
		/// <param name="iiFilterTo"></param>
		/// <returns></returns>
		public ItemInfo[] GetItemInfos(ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo)
		{
			return GetItemInfos(BuildWhereClauseFromFilterRange(iiFilterFrom, iiFilterTo));
		}

		/// <summary>
		/// Modifies a given item to have the topic/infotype of the given two item infos.  This assumes that the
		/// existing item info and the modified item info have matching data.
		/// </summary>
		/// <param name="existingItemInfo"></param>
		/// <param name="modifiedItemInfo"></param>
		public bool ModifyItemInfo(ItemInfo existingItemInfo, ItemInfo modifiedItemInfo)
		{
			// check for existance of the object's infotype and topics
			if (!ExistsTopic(modifiedItemInfo.Topic)) 
			{
				AddTopic(modifiedItemInfo.Topic);
			}
			if (!ExistsInfoType(modifiedItemInfo.InfoType)) 
			{
				AddInfoType(modifiedItemInfo.InfoType);
			}

			int topicID = GetTopicID(modifiedItemInfo.Topic);
			if (topicID < 0) 
			{
				return false;
			}
			int infoTypeID = GetInfoTypeID(modifiedItemInfo.InfoType);
			if (infoTypeID < 0)
			{
				return false;
			}
			int itemID = GetItemID(existingItemInfo);
			if (itemID < 0) 
			{
				return false;
			}


			// Launch prepared command.  For information about the prepared command architecture, 
			// see "Statement preparation" in Code Project article "Using .NET Prepared Statements for 50% Speed Improvement", 
			// http://www.codeproject.com/useritems/prepared_statements.asp
			string strCommand = @"UPDATE Item";
			strCommand += " SET DateLastModified=?, DateAssigned=?, TopicID=?, InfoTypeID=?";
            strCommand += " WHERE ( ID=? );";
			OleDbCommand myCommand = new OleDbCommand(strCommand);

            DateTime dateLastModified = DateTime.UtcNow;
            myCommand.Parameters.AddWithValue("DateLastModified", dateLastModified.ToString(this.DateTimeFormat));
            myCommand.Parameters.AddWithValue("DateAssigned", modifiedItemInfo.DateTimeStamp.ToString(this.DateTimeFormat));
			myCommand.Parameters.AddWithValue("TopicID", topicID);
			myCommand.Parameters.AddWithValue("InfoTypeID", infoTypeID);
			myCommand.Parameters.AddWithValue("ID", itemID);
			
			this.ExecuteNonQuery(myCommand);

			return true;
		}

		/// <summary>
		/// Modifies a given collection of items with the values stored in the changeTemplate.
		/// </summary>
		/// <param name="selectFilter"></param>
		/// <param name="changeTemplate"></param>
		/// <returns></returns>
		public bool ModifyItemCollection(ItemInfoFilter selectFilter, ItemInfoFilter changeTemplate)
		{
			string strSetClause = BuildSetClauseFromItemFilter(changeTemplate);

			if (strSetClause.Length == 0)
			{	// there was no work to do in the first place.
				return false;
			}

			string strWhereClause = BuildWhereClauseFromItemFilter(selectFilter);

			if (strWhereClause.Length == 0)
			{	// this function is not available for mass updates.  Use a batch command instead.
				return false;
			}

			StringBuilder commandBuilder = new StringBuilder("UPDATE Item ");
			commandBuilder.Append(strSetClause);
			commandBuilder.Append(" ");
			commandBuilder.Append(strWhereClause);

			// concat the SET and WHERE clauses and enclose them in the SQL UPDATE command.
			OleDbCommand com = new OleDbCommand(commandBuilder.ToString());

			// add the necessary parameters, set, then where
			DateTime dateLastModified = DateTime.UtcNow;
            com.Parameters.AddWithValue("DateLastModified", dateLastModified.ToString(this.DateTimeFormat));
			if (!changeTemplate.IsWildCard(MetaItemInfo.ItemDimension.DateAssigned))
			{
				com.Parameters.AddWithValue("DateAssigned", changeTemplate.DateTimeStamp.ToString(this.DateTimeFormat));
			}

			if (!changeTemplate.IsWildCard(MetaItemInfo.ItemDimension.Topic))
			{
				int topicId = this.GetTopicID(changeTemplate.Topic);
				if (topicId < 0)
				{
					this.AddTopic(changeTemplate.Topic);
					topicId = this.GetTopicID(changeTemplate.Topic);
				}
				
				com.Parameters.AddWithValue("TopicID", topicId);
			}

			if (!changeTemplate.IsWildCard(MetaItemInfo.ItemDimension.InfoType))
			{	
				int infoTypeId = this.GetInfoTypeID(changeTemplate.InfoType);
				if (infoTypeId < 0)
				{
					this.AddInfoType(changeTemplate.InfoType);
					infoTypeId = this.GetInfoTypeID(changeTemplate.InfoType);
				}
				com.Parameters.AddWithValue("InfoTypeID", infoTypeId);
			}

			// the item type is not updated here.

			this.ExecuteNonQuery(com);

			return true;
		}

		/// <summary>
		/// Retrieves all journal items within the given time range.
		/// </summary>
		/// <param name="dateFrom"></param>
		/// <param name="dateTo"></param>
		/// <returns></returns>
		public JournalItem[] RetrieveDay(DateTime dateFrom, DateTime dateTo)
		{
			string strCommand = "SELECT Item.DateAssigned, TopicDescription.Name, InfoTypeDescription.Name, ItemTypeDescription.ItemTypeID, Item.Content ";
			strCommand += "FROM ItemTypeDescription INNER JOIN (InfoTypeDescription INNER JOIN (TopicDescription INNER JOIN Item ON TopicDescription.ID=Item.TopicID) ON InfoTypeDescription.ID=Item.InfoTypeID) ON ItemTypeDescription.ID=Item.ItemTypeID ";
			strCommand += "WHERE Item.DateAssigned BETWEEN #";
			strCommand += dateFrom.ToString(this.DateTimeFormat);
			strCommand += "# AND #";
			strCommand += dateTo.ToString(this.DateTimeFormat);
			strCommand += "#";

			OleDbConnection theCon = this.oleDbConnection;
			OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

			OleDbDataReader reader;

			ArrayList al = new ArrayList();
			try
			{
				if (theCon.State == ConnectionState.Closed) 
				{
					theCon.Open();
				}
				reader = theCom.ExecuteReader();


				while (reader.Read())
				{
					JournalItem ji = new JournalItem();

					try 
					{
						ji.DateTimeStamp = (DateTime)reader["DateAssigned"]; 
					}
					catch (InvalidCastException ice)
					{
						ExceptionManager.Publish(ice);
						continue; // try again, maybe there will be better data in the next cycle.
					}
					ji.Topic = reader["TopicDescription.Name"].ToString();
					ji.InfoType = reader["InfoTypeDescription.Name"].ToString();
					ji.ItemType = (Guid)reader["ItemTypeID"];
					ji.Content = Convert.FromBase64String(reader["Content"].ToString());
					al.Add(ji);
				}
			}
			finally
			{
				theCon.Close();
			}

			return (JournalItem[])al.ToArray(typeof(JournalItem));
		}

		/// <summary>
		/// Determines if there are any items within the given time range.
		/// </summary>
		/// <param name="dateFrom"></param>
		/// <param name="dateTo"></param>
		/// <returns></returns>
		public bool ExistsDay(DateTime dateFrom, DateTime dateTo)
		{
			string strCommand = "SELECT COUNT (*) FROM Item WHERE Item.DateAssigned BETWEEN #";
			strCommand += dateFrom.ToString(this.DateTimeFormat);
			strCommand += "# AND #";
			strCommand += dateTo.ToString(this.DateTimeFormat);
			strCommand += "#";

			int foundAmount = 0;
			object temp = this.ExecuteScalar(strCommand);
			if (temp == null) 
			{
				return false;
			}
			foundAmount = (int)temp;
			return foundAmount > 0;
		}

		/// <summary>
		/// Register a user. If the user does not exist, the corresponding
		/// method shall return null.
		/// </summary>
		/// <param name="UserName"></param>
		/// <param name="Password"></param>
		/// <returns></returns>
		public UserInfo RegisterUser(string UserName, string Password)
		{
			string strCommand = @"SELECT * FROM [User] INNER JOIN UserSettings ON User.ID=UserSettings.UserID WHERE (((User.UserName)=?";
			strCommand += " AND User.Password=?";
			strCommand += "));";

			OleDbConnection theCon = this.oleDbConnection;
			OleDbCommand theCom = new OleDbCommand(strCommand, theCon);
			theCom.Parameters.AddWithValue("UserName", UserName ?? string.Empty);
			theCom.Parameters.AddWithValue("Password", Password ?? string.Empty);

			OleDbDataReader reader;
 
			UserInfo userInfo = new UserInfo();

			try
			{
				if (theCon.State == ConnectionState.Closed) 
				{
					theCon.Open();
				}
				reader = theCom.ExecuteReader(CommandBehavior.SingleRow);
				// it should only have one result: matching the passed criteria.
				// or zero results if a match was not found
				if (reader.HasRows) 
				{
					reader.Read();

					// populate the return object
					userInfo.UserName = reader["UserName"].ToString();
					userInfo.Email = reader["Email"].ToString();
					userInfo.AccessLevel = this.TranslateAccessLevel(reader["AccessLevel"].ToString());
					userInfo.DefaultTopic = reader["DefaultTopic"].ToString();
					userInfo.DefaultInfoType = reader["DefaultInfoType"].ToString();
					try 
					{
						userInfo.DefaultItemType = reader.GetGuid(reader.FieldCount - 1);
					} 
					catch (Exception ex)
					{
						ExceptionManager.Publish(ex);
						userInfo.DefaultItemType = Guid.Empty;
					}
				}
				else 
				{	// no match found for the login.
					userInfo = null;
				}
			}
			catch(Exception ex) 
			{
                 ExceptionManager.Publish(new LogOnException(ex));
				userInfo = null;
			}
			finally
			{
				theCon.Close();
			}

			return userInfo;
		}

		/// <summary>
		/// Backup the database.
		/// </summary>
		/// <param name="backupPath"></param>
		/// <param name="comment"></param>
		/// <param name="userInfo"></param>
		public void BackupDatabase(string backupPath, string comment, UserInfo userInfo)
		{
			int userId = this.GetUserID(userInfo);
			DateTime now = System.DateTime.UtcNow; // time mark for this current backup
			
			// log it in the db
			this.LogBackupAction(userId, now, backupPath, comment);

			// close the conn
			this.Close();

			try
			{
				// do the backup
				System.IO.File.Copy(this.JournalPath, backupPath, false);			
			}
			finally
			{
				// reopen conn
				this.Open();
			}

			// update the backup entry
			this.CheckBackupAction(userId, now, backupPath);
		}

		/// <summary>
		/// Save the database with another file name.
		/// </summary>
		/// <param name="targetPath"></param>
		public void SaveDatabaseAs(string targetPath)
		{
			// close the conn
			this.Close();

			try
			{
				// do the backup
				System.IO.File.Copy(this.JournalPath, targetPath, false);			
			}
			finally
			{
				// reopen conn
				this.Open();
			}
		}

        public DateTime GetFirstDate()
        {
            string strCommand = "SELECT MIN(Item.DateAssigned) FROM Item";
            DateTime result = default(DateTime);

            object temp = this.ExecuteScalar(strCommand);
            if (temp != null && !Convert.IsDBNull(temp)) {
                result = (DateTime)temp;
            }
            return result;
        }

        public DateTime GetLastDate()
        {
            string strCommand = "SELECT MAX(Item.DateAssigned) FROM Item";
            DateTime result = default(DateTime);

            object temp = this.ExecuteScalar(strCommand);
            if (temp != null && !Convert.IsDBNull(temp)) {
                result = (DateTime)temp;
            }
            return result;
        }

        public void Close()
        {
            this.oleDbConnection.Close();
        }

        public void Init(string connectionString) 
		{	
			// save the journal path
			this.journalPath = this.ExtractJournalPath(connectionString);

            // set the connection string
			this.oleDbConnection.ConnectionString = connectionString;
			// associate an instance of ItemReader with this object.
			this.itemReader.Init(connectionString);
		}

		private string ExtractJournalPath(string connectionString)
		{
			if (String.IsNullOrEmpty(connectionString)) 
			{
				return String.Empty;
			}

			string[] args = connectionString.Split(
				new char[]{';'}
			);
			foreach(string arg in args)
			{
				if (arg.StartsWith("Data Source"))
				{
					string[] temp = arg.Split(
						new char[]{'='}
					);
					return temp.Length > 1 ? temp[1] : String.Empty;
				}
			}
			return String.Empty;
		}

        public void Open()
        {
            this.oleDbConnection.Open();
        }

		public bool IsClosed {
			get { return !this.IsOpen; }
		}

		public bool IsEmpty {
			get { return (this.NumberOfItems == 0); }
		}

		public Guid[] DocIDs {
			get {
				string strCommand = "SELECT DocID FROM Item";
				OleDbConnection theCon = this.oleDbConnection;
				OleDbCommand theCom = new OleDbCommand(strCommand, theCon);


				OleDbDataReader reader;
				List<Guid> al = new List<Guid>();
				try
				{
					if (theCon.State == ConnectionState.Closed) 
					{
						theCon.Open();
					}
					reader = theCom.ExecuteReader();
					while (reader.Read()) 
					{
						al.Add((Guid)reader["DocID"]);
					}
				}
				finally
				{
					theCon.Close();
				}

				return al.ToArray();
			}
		}

		public int NumberOfItems {
			get 
			{
				string sql = "SELECT COUNT (*) FROM Item";
				object tempObj = this.ExecuteScalar(sql);
				if (tempObj == null) 
				{
					return 0;
				}
				return (int)tempObj;
			}
		}

        public bool Rewind() 
		{
			return this.itemReader.Rewind();
		}

        public DateTime GetClosestDate(DateTime targetPointInTime,
            DateTime startPointInTime, DateSearchType searchType)
        {
            string strCommand = "SELECT DateAssigned FROM Item " +
                "ORDER BY DateAssigned DESC";

            OleDbConnection theCon = this.oleDbConnection;
            OleDbCommand theCom = new OleDbCommand(strCommand, theCon);

            OleDbDataReader reader;
            List<DateTime> al = new List<DateTime>();
            try {
                if (theCon.State == ConnectionState.Closed) 
                {
                    theCon.Open();
                }
                reader = theCom.ExecuteReader();
                while (reader.Read())
                {
                    al.Add((DateTime) reader["DateAssigned"]);
                }
            }
            finally {
                theCon.Close();
            }
            DateTime[] allDays = al.ToArray();
            return(DateHelper.GetClosestDate(targetPointInTime, 
                startPointInTime, searchType, allDays));
        }

        public JournalItem GetJournalItem() {
            return (this.itemReader.GetJournalItem());
        }

        public JournalItem[] GetLastModifiedJournalItems(DateTime lastSyncDate)
        {
            // Items changed at or after the last sync, whatever their assigned date.
            return (GetJournalItems("WHERE Item.DateLastModified >= #"
                + lastSyncDate.ToString(this.DateTimeFormat) + "# "));
        }

        public JournalItem[] GetJournalItems(ItemInfoFilter iiFilter)
        {
            return (GetJournalItems(BuildWhereClauseFromItemFilter(
                iiFilter)));
        }

        public JournalItem[] GetJournalItems(ItemInfoFilter filterFrom, 
            ItemInfoFilter filterTo)
        {
            return (GetJournalItems(BuildWhereClauseFromFilterRange(
                filterFrom, filterTo)));
        }

        public int GetItemID(ItemInfo iinfo)
        {
            // default answer for non-existant items
            const int doesNotExist = -1;
            int result = doesNotExist;

            int topicID = GetTopicID(iinfo.Topic);
            if (topicID < 0) {	// default answer for retriving an item that 
                                // is not in the db.
                return result;
            }
            int infoTypeID = GetInfoTypeID(iinfo.InfoType);
            if (infoTypeID < 0) {
                return result;
            }
            int itemTypeID = GetItemTypeID(iinfo.ItemType);
            if (itemTypeID < 0) {
                return result;
            }
            string dateAssigned = iinfo.DateTimeStamp.ToString
                (this.DateTimeFormat);

            // find the corresponding database item for the given item info.
            string sql = "SELECT ID FROM Item WHERE Item.DateAssigned=#";
            sql += dateAssigned;
            sql += "# AND Item.TopicID=";
            sql += topicID.ToString();
            sql += " AND Item.InfoTypeID=";
            sql += infoTypeID.ToString();
            sql += " AND Item.ItemTypeID=";
            sql += itemTypeID.ToString();

            object temp = this.ExecuteScalar(sql);
            if (temp == null) {
                return doesNotExist;
            }
            result = (int)temp;

            return result;
        }

        #endregion Public properties

		#endregion Public API
    }
}
