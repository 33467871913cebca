// Stand-in for System.Data.OleDb's parameter, parameter collection and OleDbType over the Jet engine.
// Parameters are positional (their names are ignored when the command runs, as with Jet).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
	internal enum OleDbType
	{
		Empty = 0, SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, BSTR = 8,
		IDispatch = 9, Error = 10, Boolean = 11, Variant = 12, IUnknown = 13, Decimal = 14, TinyInt = 16,
		UnsignedTinyInt = 17, UnsignedSmallInt = 18, UnsignedInt = 19, BigInt = 20, UnsignedBigInt = 21,
		Filetime = 64, Guid = 72, Binary = 128, Char = 129, WChar = 130, Numeric = 131, DBDate = 133,
		DBTime = 134, DBTimeStamp = 135, PropVariant = 138, VarNumeric = 139, VarChar = 200, LongVarChar = 201,
		VarWChar = 202, LongVarWChar = 203, VarBinary = 204, LongVarBinary = 205
	}

	internal sealed class OleDbParameter : DbParameter, ICloneable
	{
		private string parameterName = string.Empty;
		private string sourceColumn = string.Empty;

		public OleDbParameter() { }
		public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
		public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; OleDbType = dataType; }
		public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType) { Size = size; }
		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this(name, dataType, size) { SourceColumn = srcColumn; }

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
			: this(parameterName, dbType, size, srcColumn)
		{
			Direction = direction; IsNullable = isNullable; Precision = precision; Scale = scale;
			SourceVersion = srcVersion; Value = value;
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction,
			byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
			: this(parameterName, dbType, size, sourceColumn)
		{
			Direction = direction; Precision = precision; Scale = scale; SourceVersion = sourceVersion;
			SourceColumnNullMapping = sourceColumnNullMapping; Value = value;
		}

		/// <summary>
		/// OleDbType and DbType are set independently, and setting Value changes neither of them.
		/// In System.Data.OleDb, setting one type sets the other, and an unset type is inferred
		/// from Value.
		/// </summary>
		public OleDbType OleDbType { get; set; } = OleDbType.VarWChar;
		public override DbType DbType { get; set; } = DbType.String;
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get { return parameterName; } set { parameterName = value ?? string.Empty; } }
		public override int Size { get; set; }
		public override string SourceColumn { get { return sourceColumn; } set { sourceColumn = value ?? string.Empty; } }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }
		public new byte Precision { get; set; }
		public new byte Scale { get; set; }

		public override void ResetDbType() { DbType = DbType.String; OleDbType = OleDbType.VarWChar; }
		public object Clone() { return MemberwiseClone(); }
		public override string ToString() { return parameterName; }
	}

	internal sealed class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> items = new List<OleDbParameter>();

		public new OleDbParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
		public new OleDbParameter this[string name] { get { return items[RequireIndex(name)]; } set { items[RequireIndex(name)] = value; } }

		public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
		public OleDbParameter Add(string name, OleDbType type) { return Add(new OleDbParameter(name, type)); }
		public OleDbParameter Add(string name, OleDbType type, int size) { return Add(new OleDbParameter(name, type, size)); }
		public OleDbParameter Add(string name, OleDbType type, int size, string sourceColumn) { return Add(new OleDbParameter(name, type, size, sourceColumn)); }
		public OleDbParameter AddWithValue(string name, object value) { return Add(new OleDbParameter(name, value)); }

		/// <summary>
		/// Null, and a parameter already held by a collection, are added as they are, and an empty
		/// name stays empty. System.Data.OleDb's collection throws ArgumentNullException or
		/// ArgumentException for the first two, and names unnamed parameters Parameter1, Parameter2
		/// and so on.
		/// </summary>
		public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (object v in values) Add(v); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains(value as OleDbParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override int Count { get { return items.Count; } }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
		public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
		public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }
		public override object SyncRoot { get { return items; } }
		/// <summary>
		/// Removing a parameter that is not in the collection does nothing here.
		/// System.Data.OleDb's collection throws ArgumentException instead.
		/// </summary>
		public override void Remove(object value) { items.Remove(value as OleDbParameter); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(RequireIndex(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return items[RequireIndex(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[RequireIndex(parameterName)] = (OleDbParameter)value; }

		private int RequireIndex(string name)
		{
			int i = IndexOf(name);
			if (i < 0)
				throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + name + "' is not contained by this OleDbParameterCollection.");
			return i;
		}
	}
}
