/*
 * Typed data set behind the restore dialog's grids at design time: one "User" table holding each
 * backup log entry with the user who made it. The dialog binds its grids to the backup log it is
 * given once it loads, so this set stays empty.
 */
using System;
using System.Data;

namespace SeldeTia.Dialogs
{
	public class dsBackupLog : DataSet
	{
		public dsBackupLog()
		{
			this.DataSetName = "dsBackupLog";
			DataTable user = this.Tables.Add("User");
			foreach (string name in new string[] { "AccessLevel", "AppVersion", "Email", "UserName", "Comment", "SourceLocation", "Status", "TargetLocation" })
			{
				user.Columns.Add(name, typeof(string));
			}
			user.Columns.Add("Expr1", typeof(int));
			user.Columns.Add("DateCreated", typeof(DateTime));
			user.Columns.Add("UserID", typeof(int));
		}
	}
}
