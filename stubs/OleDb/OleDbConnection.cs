// Stand-in for System.Data.OleDb's connection, transaction and exception over the Jet engine (Windows only;
// Mono's OleDb throws NotImplementedException). A journal file is an SQLite database opened through Mono's
// Mono.Data.Sqlite; the "Data Source" of the OLE DB connection string names it, other keys are ignored.
// Compiled as source into each assembly that uses OleDb (the local type wins over System.Data's, CS0436).
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	internal sealed class OleDbConnection : DbConnection, ICloneable
	{
		private string connectionString = string.Empty;
		private SqliteConnection inner;
		private readonly List<OleDbDataReader> readers = new List<OleDbDataReader>();

		public OleDbConnection() { }
		public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

		internal SqliteConnection Inner { get { return inner; } }

		public override string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value ?? string.Empty; }
		}

		public override string DataSource
		{
			get
			{
				DbConnectionStringBuilder b = new DbConnectionStringBuilder();
				b.ConnectionString = connectionString;
				object ds;
				return b.TryGetValue("Data Source", out ds) && ds != null ? ds.ToString() : string.Empty;
			}
		}

		public override string Database { get { return string.Empty; } }
		public override string ServerVersion { get { return inner != null ? inner.ServerVersion : string.Empty; } }
		public override ConnectionState State { get { return inner != null ? ConnectionState.Open : ConnectionState.Closed; } }

		public override void Open()
		{
			if (inner != null)
				throw new InvalidOperationException("The connection is already open.");
			string path = DataSource;
			if (path.Length == 0 || !File.Exists(path))
				throw new OleDbException("Could not find file '" + path + "'.", null);
			SqliteConnectionStringBuilder b = new SqliteConnectionStringBuilder();
			b.DataSource = path;
			b.BinaryGUID = false;
			b.FailIfMissing = true;
			b.DefaultTimeout = 10;
			SqliteConnection con = new SqliteConnection(b.ConnectionString);
			try
			{
				con.Open();
				using (SqliteCommand pragma = new SqliteCommand("PRAGMA foreign_keys=ON", con))
					pragma.ExecuteNonQuery();
			}
			catch (SqliteException e)
			{
				con.Dispose();
				throw new OleDbException(e.Message, e);
			}
			inner = con;
		}

		public override void Close()
		{
			foreach (OleDbDataReader r in readers.ToArray())
				r.Close();
			readers.Clear();
			if (inner != null)
			{
				inner.Dispose();
				inner = null;
			}
		}

		internal void AddReader(OleDbDataReader r) { readers.Add(r); }
		internal void RemoveReader(OleDbDataReader r) { readers.Remove(r); }

		public new OleDbTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }
		public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel) { return (OleDbTransaction)BeginDbTransaction(isolationLevel); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			if (inner == null)
				throw new InvalidOperationException("The connection is not open.");
			// The isolation level is only stored on the transaction and is not passed to SQLite.
			// System.Data.OleDb instead asks the provider to start the transaction at that level.
			return new OleDbTransaction(this, inner.BeginTransaction(), isolationLevel);
		}

		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

		public new OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }
		protected override DbCommand CreateDbCommand() { return CreateCommand(); }

		public object Clone() { return new OleDbConnection(connectionString); }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}
	}

	internal sealed class OleDbTransaction : DbTransaction
	{
		private readonly OleDbConnection connection;
		private readonly IsolationLevel isolationLevel;
		internal readonly SqliteTransaction Inner;

		internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
		{
			this.connection = connection;
			this.Inner = inner;
			this.isolationLevel = isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel;
		}

		public new OleDbConnection Connection { get { return connection; } }
		protected override DbConnection DbConnection { get { return connection; } }
		public override IsolationLevel IsolationLevel { get { return isolationLevel; } }

		public override void Commit()
		{
			try { Inner.Commit(); }
			catch (SqliteException e) { throw new OleDbException(e.Message, e); }
		}

		public override void Rollback()
		{
			try { Inner.Rollback(); }
			catch (SqliteException e) { throw new OleDbException(e.Message, e); }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	internal sealed class OleDbException : DbException
	{
		internal OleDbException(string message, Exception inner) : base(message, inner)
		{
			HResult = unchecked((int)0x80004005);
			// Source is fixed text here and there is no Errors collection. In System.Data.OleDb,
			// an OleDbException takes its Source and Errors from the provider's error records.
			Source = "Journal database (SQLite)";
		}
	}
}
