// Stand-in for System.Data.OleDb.OleDbCommand over the Jet engine: runs the command on SQLite (Mono.Data.Sqlite).
// Positional '?' parameters are bound in collection order; the few Jet-only constructs the program's SQL uses
// are translated: #date# and {guid} literals, @@IDENTITY, DELETE *, IsNull(x), and Jet's "Table.Column" names
// for duplicate column names in a SELECT list.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Runs the command text on the wrapped SQLite connection after JetSql rewrites it. The first
	/// positional parameters are bound by their order, and SQLite errors are rethrown as
	/// OleDbException. The returned reader takes over its SqliteCommand.
	/// </summary>
	internal sealed class OleDbCommand : DbCommand, ICloneable
	{
		private string commandText = string.Empty;
		private OleDbConnection connection;
		private OleDbTransaction transaction;
		private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand() { }
		public OleDbCommand(string cmdText) { CommandText = cmdText; }
		public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; this.connection = connection; }
		public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
			: this(cmdText, connection) { this.transaction = transaction; }

		public override string CommandText { get { return commandText; } set { commandText = value ?? string.Empty; } }
		/// <summary>
		/// CommandTimeout and CommandType are stored but never passed on, so every command runs as
		/// plain text without this timeout, whereas OleDbCommand applies both.
		/// </summary>
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; } = true;
		public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

		public new OleDbConnection Connection { get { return connection; } set { connection = value; } }
		protected override DbConnection DbConnection { get { return connection; } set { connection = (OleDbConnection)value; } }
		public new OleDbTransaction Transaction { get { return transaction; } set { transaction = value; } }
		protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (OleDbTransaction)value; } }
		public new OleDbParameterCollection Parameters { get { return parameters; } }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

		/// <summary>
		/// Cancel and Prepare do nothing here; OleDbCommand passes both on to the provider.
		/// </summary>
		public override void Cancel() { }
		public override void Prepare() { }
		public new OleDbParameter CreateParameter() { return new OleDbParameter(); }
		protected override DbParameter CreateDbParameter() { return CreateParameter(); }

		public object Clone()
		{
			OleDbCommand c = new OleDbCommand(commandText, connection, transaction);
			foreach (OleDbParameter p in parameters)
				c.Parameters.Add((OleDbParameter)p.Clone());
			return c;
		}

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand cmd = CreateSqliteCommand())
			{
				try { return cmd.ExecuteNonQuery(); }
				catch (SqliteException e) { throw new OleDbException(e.Message, e); }
			}
		}

		public override object ExecuteScalar()
		{
			using (OleDbDataReader r = ExecuteReader())
				return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
		}

		public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
		public new OleDbDataReader ExecuteReader(CommandBehavior behavior) { return (OleDbDataReader)ExecuteDbDataReader(behavior); }

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			SqliteCommand cmd = CreateSqliteCommand();
			try
			{
				SqliteDataReader r = cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
				return new OleDbDataReader(r, cmd, connection, (behavior & CommandBehavior.CloseConnection) != 0);
			}
			catch (SqliteException e)
			{
				cmd.Dispose();
				throw new OleDbException(e.Message, e);
			}
		}

		private SqliteCommand CreateSqliteCommand()
		{
			if (connection == null || connection.State != ConnectionState.Open)
				throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
			int count;
			string sql = JetSql.Translate(commandText, out count);
			if (parameters.Count < count)
				throw new OleDbException("No value given for one or more required parameters.", null);
			SqliteCommand cmd = new SqliteCommand(sql, connection.Inner);
			// A transaction that belongs to another connection is silently dropped here, and a
			// command with no transaction runs even while its connection has one pending;
			// OleDbCommand throws InvalidOperationException in both cases.
			if (transaction != null && transaction.Connection == connection)
				cmd.Transaction = transaction.Inner;
			for (int i = 0; i < count; i++)
				cmd.Parameters.Add(new SqliteParameter("@p" + i, ToSqlite(parameters[i].Value)));
			return cmd;
		}

		// Values as the journal stores them: dates as text, GUIDs as lowercase text, enums as numbers.
		private static object ToSqlite(object value)
		{
			if (value == null || value is DBNull)
				return DBNull.Value;
			if (value is DateTime)
				return JetSql.FormatDate((DateTime)value);
			if (value is Guid)
				return ((Guid)value).ToString("D");
			if (value is Enum)
				return Convert.ToInt32(value, CultureInfo.InvariantCulture);
			if (value is bool)
				return (bool)value ? 1 : 0;
			return value;
		}
	}

	internal static class JetSql
	{
		internal static string FormatDate(DateTime d)
		{
			return d.ToString("yyyy-MM-dd HH':'mm':'ss.FFFFFFF", CultureInfo.InvariantCulture);
		}

		// Rewrites Jet SQL for SQLite; '?' becomes @p0, @p1, ... and count tells how many there are.
		internal static string Translate(string sql, out int count)
		{
			count = 0;
			StringBuilder sb = new StringBuilder(sql.Length + 16);
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				int end;
				if (c == '\'' || c == '"' || c == '`' || c == '[' || (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-'))
				{
					end = SkipQuoted(sql, i);
					sb.Append(sql, i, end - i);
					i = end;
				}
				else if (c == '?')
				{
					sb.Append("@p").Append(count++);
					i++;
				}
				else if (c == '#' && (end = sql.IndexOf('#', i + 1)) > 0)
				{
					DateTime d = DateTime.Parse(sql.Substring(i + 1, end - i - 1), CultureInfo.InvariantCulture);
					sb.Append('\'').Append(FormatDate(d)).Append('\'');
					i = end + 1;
				}
				else if (c == '{' && (end = sql.IndexOf('}', i + 1)) > 0)
				{
					sb.Append('\'').Append(new Guid(sql.Substring(i + 1, end - i - 1)).ToString("D")).Append('\'');
					i = end + 1;
				}
				else if (c == '@' && string.Compare(sql, i, "@@IDENTITY", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
				{
					sb.Append("last_insert_rowid()");
					i += 10;
				}
				else if (char.IsLetter(c) || c == '_')
				{
					end = i;
					while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_'))
						end++;
					string word = sql.Substring(i, end - i);
					int next = end;
					while (next < sql.Length && char.IsWhiteSpace(sql[next]))
						next++;
					if (word.Equals("DELETE", StringComparison.OrdinalIgnoreCase) && next < sql.Length && sql[next] == '*')
					{
						sb.Append(word);
						i = next + 1;
					}
					else if (word.Equals("IsNull", StringComparison.OrdinalIgnoreCase) && next < sql.Length && sql[next] == '(')
					{
						int close = MatchParen(sql, next);
						int inner;
						string arg = Translate(sql.Substring(next + 1, close - next - 1), out inner);
						sb.Append("((").Append(arg).Append(") IS NULL)");
						i = close + 1;
					}
					else
					{
						sb.Append(word);
						i = end;
					}
				}
				else
				{
					sb.Append(c);
					i++;
				}
			}
			return NameDuplicateColumns(sb.ToString());
		}

		private static int SkipQuoted(string s, int i)
		{
			if (s[i] == '-')
			{
				int nl = s.IndexOf('\n', i);
				return nl < 0 ? s.Length : nl;
			}
			char close = s[i] == '[' ? ']' : s[i];
			int j = i + 1;
			while (j < s.Length)
			{
				if (s[j] == close)
				{
					if (close == '\'' && j + 1 < s.Length && s[j + 1] == '\'')
					{
						j += 2;
						continue;
					}
					return j + 1;
				}
				j++;
			}
			return s.Length;
		}

		private static int MatchParen(string s, int open)
		{
			int depth = 0;
			for (int j = open; j < s.Length; j++)
			{
				if (s[j] == '\'' || s[j] == '"' || s[j] == '`' || s[j] == '[')
				{
					j = SkipQuoted(s, j) - 1;
					continue;
				}
				if (s[j] == '(') depth++;
				else if (s[j] == ')' && --depth == 0) return j;
			}
			throw new OleDbException("Syntax error: missing ')' in query expression.", null);
		}

		private static readonly Regex Qualified = new Regex(@"^\[?(\w+)\]?\.\[?(\w+)\]?$");

		// Jet names the columns of "SELECT A.Name, B.Name" "A.Name" and "B.Name"; SQLite names both "Name".
		private static string NameDuplicateColumns(string sql)
		{
			string t = sql.TrimStart();
			if (!t.StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase))
				return sql;
			List<string> items = new List<string>();
			int start = 7, depth = 0, from = -1;
			for (int j = 7; j < t.Length && from < 0; j++)
			{
				char c = t[j];
				if (c == '\'' || c == '"' || c == '`' || c == '[')
				{
					j = SkipQuoted(t, j) - 1;
					continue;
				}
				if (c == '(') depth++;
				else if (c == ')') depth--;
				else if (depth == 0 && c == ',')
				{
					items.Add(t.Substring(start, j - start));
					start = j + 1;
				}
				else if (depth == 0 && char.IsWhiteSpace(c) && string.Compare(t, j + 1, "FROM", 0, 4, StringComparison.OrdinalIgnoreCase) == 0
					&& j + 5 < t.Length && !char.IsLetterOrDigit(t[j + 5]))
					from = j;
			}
			if (from < 0)
				return sql;
			items.Add(t.Substring(start, from - start));
			Dictionary<string, int> names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			foreach (string item in items)
			{
				Match m = Qualified.Match(item.Trim());
				string name = m.Success ? m.Groups[2].Value : item.Trim();
				int n;
				names.TryGetValue(name, out n);
				names[name] = n + 1;
			}
			bool changed = false;
			for (int k = 0; k < items.Count; k++)
			{
				Match m = Qualified.Match(items[k].Trim());
				if (m.Success && names[m.Groups[2].Value] > 1)
				{
					items[k] = " " + items[k].Trim() + " AS \"" + m.Groups[1].Value + "." + m.Groups[2].Value + "\"";
					changed = true;
				}
			}
			return changed ? t.Substring(0, 7) + string.Join(",", items) + t.Substring(from) : sql;
		}
	}
}
