using System;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

namespace SeldeTia.DAL.Jet
{
	/// <summary>
	/// Creates a new journal file from the schema shipped with the data access layer (JournalSchema.sql):
	/// empty tables and the owner user with an empty password, whose default item type is the default plugin.
	/// </summary>
	public static class JournalTemplate
	{
		public static void CreateJournal(string journalPath)
		{
			if (File.Exists(journalPath))
				throw new IOException("The journal '" + journalPath + "' already exists.");

			string script;
			using (Stream s = typeof(JournalTemplate).Assembly.GetManifestResourceStream("SeldeTia.DAL.Jet.JournalSchema.sql"))
			using (StreamReader reader = new StreamReader(s))
				script = reader.ReadToEnd();

			DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
			cs["Data Source"] = journalPath;
			File.WriteAllBytes(journalPath, new byte[0]); // an empty file is an empty SQLite database
			OleDbConnection con = new OleDbConnection(cs.ConnectionString);
			try
			{
				con.Open();
				new OleDbCommand(script, con).ExecuteNonQuery();
				OleDbCommand cmd = new OleDbCommand("UPDATE UserSettings SET DefaultItemType=?", con);
				cmd.Parameters.AddWithValue("DefaultItemType", PluginManager.PluginManager.GetDefaultItemGuid());
				cmd.ExecuteNonQuery();
				con.Close();
			}
			catch
			{
				con.Close();
				File.Delete(journalPath);
				throw;
			}
		}
	}
}
