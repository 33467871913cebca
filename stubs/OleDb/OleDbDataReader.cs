// Stand-in for System.Data.OleDb.OleDbDataReader over the Jet engine: reads an SQLite result (Mono.Data.Sqlite)
// with Jet's value types: integers as Int32 (Jet has no 64-bit integers), date text of an expression
// (MIN/MAX of a date column) as DateTime, and "Table.Column" names falling back to "Column".
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	internal sealed class OleDbDataReader : DbDataReader
	{
		private static readonly Regex DateText = new Regex(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d+)?)?$");
		private readonly SqliteDataReader inner;
		private readonly SqliteCommand command;
		private readonly OleDbConnection connection;
		private readonly bool closeConnection;
		private bool closed;

		internal OleDbDataReader(SqliteDataReader inner, SqliteCommand command, OleDbConnection connection, bool closeConnection)
		{
			this.inner = inner;
			this.command = command;
			this.connection = connection;
			this.closeConnection = closeConnection;
			connection.AddReader(this);
		}

		public override bool IsClosed { get { return closed; } }
		public override int Depth { get { return 0; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }

		public override bool Read()
		{
			try { return inner.Read(); }
			catch (SqliteException e) { throw new OleDbException(e.Message, e); }
		}

		public override bool NextResult()
		{
			try { return inner.NextResult(); }
			catch (SqliteException e) { throw new OleDbException(e.Message, e); }
		}

		public override void Close()
		{
			if (closed)
				return;
			closed = true;
			inner.Close();
			command.Dispose();
			connection.RemoveReader(this);
			if (closeConnection)
				connection.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		public override string GetName(int i) { return inner.GetName(i); }
		/// <summary>
		/// This gives SQLite's declared column type, which is empty for an expression.
		/// System.Data.OleDb's reader gives OLE DB type names such as DBTYPE_I4.
		/// </summary>
		public override string GetDataTypeName(int i) { return inner.GetDataTypeName(i); }

		public override Type GetFieldType(int i)
		{
			Type t = inner.GetFieldType(i);
			return t == typeof(long) ? typeof(int) : t;
		}

		public override int GetOrdinal(string name)
		{
			int i = inner.GetOrdinal(name);
			if (i < 0 && name.IndexOf('.') >= 0)
				i = inner.GetOrdinal(name.Substring(name.LastIndexOf('.') + 1));
			if (i < 0)
				throw new IndexOutOfRangeException(name);
			return i;
		}

		public override object GetValue(int i)
		{
			object v = inner.GetValue(i);
			if (v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue)
				return (int)(long)v;
			if (v is string && inner.GetDataTypeName(i).Length == 0 && DateText.IsMatch((string)v))
				return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
			return v;
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++)
				values[i] = GetValue(i);
			return n;
		}

		public override object this[int i] { get { return GetValue(i); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
		public override bool IsDBNull(int i) { return inner.IsDBNull(i); }

		/// <summary>
		/// Each typed getter converts the value with Convert, so a column of another type, such as
		/// a numeric string, is accepted here. System.Data.OleDb's reader throws
		/// InvalidCastException in that case.
		/// </summary>
		public override bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
		public override byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
		public override char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
		public override DateTime GetDateTime(int i) { return Convert.ToDateTime(GetValue(i), CultureInfo.InvariantCulture); }
		public override decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
		public override double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
		public override float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
		public override short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
		public override int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
		public override long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
		public override string GetString(int i) { return Convert.ToString(GetValue(i), CultureInfo.InvariantCulture); }

		public override Guid GetGuid(int i)
		{
			object v = GetValue(i);
			return v is Guid ? (Guid)v : new Guid((string)v);
		}

		public override long GetBytes(int i, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return inner.GetBytes(i, dataOffset, buffer, bufferOffset, length);
		}

		public override long GetChars(int i, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			return inner.GetChars(i, dataOffset, buffer, bufferOffset, length);
		}

		/// <summary>
		/// The schema table is Mono.Data.Sqlite's own, so its provider types are SQLite's and not
		/// OleDbType values as in System.Data.OleDb.
		/// </summary>
		public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
	}
}
