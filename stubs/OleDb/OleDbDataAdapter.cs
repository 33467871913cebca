// Stand-in for System.Data.OleDb.OleDbDataAdapter and its row-updated/updating events over the Jet engine.
// Fill and Update come from System.Data's DbDataAdapter; this class supplies the typed commands and events.
using System.Data.Common;

namespace System.Data.OleDb
{
	internal delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);
	internal delegate void OleDbRowUpdatingEventHandler(object sender, OleDbRowUpdatingEventArgs e);

	internal sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
	{
		public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
			: base(dataRow, command, statementType, tableMapping) { }
		public new OleDbCommand Command { get { return (OleDbCommand)base.Command; } }
	}

	internal sealed class OleDbRowUpdatingEventArgs : RowUpdatingEventArgs
	{
		public OleDbRowUpdatingEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
			: base(dataRow, command, statementType, tableMapping) { }
		public new OleDbCommand Command { get { return (OleDbCommand)base.Command; } set { base.Command = value; } }
	}

	/// <summary>
	/// Internal here, whereas the OleDbDataAdapter in System.Data.OleDb is public; this stub also
	/// lacks that class's Fill overloads that read ADO Recordset objects.
	/// </summary>
	internal sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
	{
		private OleDbCommand selectCommand, insertCommand, updateCommand, deleteCommand;

		public OleDbDataAdapter() { }
		public OleDbDataAdapter(OleDbCommand selectCommand) { this.selectCommand = selectCommand; }
		/// <summary>
		/// Only the overload that takes a connection object is here; System.Data.OleDb also offers
		/// one that takes a connection string and builds the connection itself.
		/// </summary>
		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			selectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public new OleDbCommand SelectCommand { get { return selectCommand; } set { selectCommand = value; } }
		public new OleDbCommand InsertCommand { get { return insertCommand; } set { insertCommand = value; } }
		public new OleDbCommand UpdateCommand { get { return updateCommand; } set { updateCommand = value; } }
		public new OleDbCommand DeleteCommand { get { return deleteCommand; } set { deleteCommand = value; } }

		IDbCommand IDbDataAdapter.SelectCommand { get { return selectCommand; } set { selectCommand = (OleDbCommand)value; } }
		IDbCommand IDbDataAdapter.InsertCommand { get { return insertCommand; } set { insertCommand = (OleDbCommand)value; } }
		IDbCommand IDbDataAdapter.UpdateCommand { get { return updateCommand; } set { updateCommand = (OleDbCommand)value; } }
		IDbCommand IDbDataAdapter.DeleteCommand { get { return deleteCommand; } set { deleteCommand = (OleDbCommand)value; } }

		public event OleDbRowUpdatedEventHandler RowUpdated;
		public event OleDbRowUpdatingEventHandler RowUpdating;

		protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
		{
			return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
		}

		protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
		{
			return new OleDbRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
		}

		protected override void OnRowUpdated(RowUpdatedEventArgs value)
		{
			OleDbRowUpdatedEventHandler handler = RowUpdated;
			if (handler != null && value is OleDbRowUpdatedEventArgs)
				handler(this, (OleDbRowUpdatedEventArgs)value);
			base.OnRowUpdated(value);
		}

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			OleDbRowUpdatingEventHandler handler = RowUpdating;
			if (handler != null && value is OleDbRowUpdatingEventArgs)
				handler(this, (OleDbRowUpdatingEventArgs)value);
			base.OnRowUpdating(value);
		}
	}
}
