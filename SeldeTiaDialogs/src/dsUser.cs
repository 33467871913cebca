/*
 * Typed data set of the journal's users, filled by the logon and user administration dialogs'
 * adapters: the User table and the UserSettings table, joined by the relation UserUserSettings
 * (User.ID to UserSettings.UserID; a changed user ID is carried into the settings rows). The ID
 * columns count new rows down from -1 until the adapter writes the database's ID into them.
 */
using System;
using System.Data;

namespace SeldeTia.Dialogs
{
	public class dsUser : DataSet
	{
		private UserDataTable tableUser;
		private DataTable tableUserSettings;

		public dsUser()
		{
			this.DataSetName = "dsUser";
			this.tableUser = new UserDataTable();
			this.Tables.Add(this.tableUser);
			this.tableUserSettings = new DataTable("UserSettings");
			AddColumns(this.tableUserSettings, "DefaultInfoType", typeof(string), "DefaultItemType", typeof(Guid),
				"DefaultTopic", typeof(string), "ID", typeof(int), "UserID", typeof(int));
			MakeIdentity(this.tableUserSettings);
			this.Tables.Add(this.tableUserSettings);
			DataRelation relation = this.Relations.Add("UserUserSettings",
				this.tableUser.Columns["ID"], this.tableUserSettings.Columns["UserID"]);
			relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
			relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
		}

		public UserDataTable User
		{
			get { return this.tableUser; }
		}

		public DataTable UserSettings
		{
			get { return this.tableUserSettings; }
		}

		private static void AddColumns(DataTable table, params object[] namesAndTypes)
		{
			for (int i = 0; i < namesAndTypes.Length; i += 2)
			{
				table.Columns.Add((string)namesAndTypes[i], (Type)namesAndTypes[i + 1]);
			}
		}

		/// <summary>
		/// ID is the key; new rows get -1, -2, ... It stays writable, because the adapter's
		/// RowUpdated handler stores the database's ID in it.
		/// </summary>
		private static void MakeIdentity(DataTable table)
		{
			DataColumn id = table.Columns["ID"];
			id.AutoIncrement = true;
			id.AutoIncrementSeed = -1;
			id.AutoIncrementStep = -1;
			id.AllowDBNull = false;
			table.PrimaryKey = new DataColumn[] { id };
		}

		public class UserDataTable : DataTable
		{
			public UserDataTable() : base("User")
			{
				AddColumns(this, "AccessLevel", typeof(string), "AppVersion", typeof(string), "Email", typeof(string),
					"ID", typeof(int), "Password", typeof(string), "UserName", typeof(string));
				MakeIdentity(this);
				// a user without a password has the empty one, as the logon dialog gives it
				this.Columns["Password"].DefaultValue = string.Empty;
			}

			public int Count
			{
				get { return this.Rows.Count; }
			}

			public UserRow this[int index]
			{
				get { return (UserRow)this.Rows[index]; }
			}

			protected override Type GetRowType()
			{
				return typeof(UserRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UserRow(builder);
			}
		}

		public class UserRow : DataRow
		{
			internal UserRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string UserName
			{
				get { return this["UserName"] as string; }
			}
		}
	}
}
