/*
 * The table adapters that fill CoreJournal from the journal file and write its changes back, written
 * by hand with the members JournalCache uses. Each adapter reads and writes its table's columns by
 * ID; the database gives the ID of an inserted row, which JournalCache's RowUpdated handler writes
 * into the row. A row that is already gone when it is deleted (the journal deletes the items of a
 * deleted topic, info type or item type itself) counts as deleted. TableAdapterManager.UpdateAll
 * writes all changes in one transaction: inserts and updates of the descriptions before those of the
 * items, deletes of the items before those of the descriptions.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace SeldeTia.BLL.CoreJournalTableAdapters
{
	internal abstract class CoreJournalTableAdapter<TTable> where TTable : DataTable
	{
		private readonly OleDbDataAdapter adapter = new OleDbDataAdapter();
		private OleDbConnection connection;
		private OleDbTransaction transaction;

		protected CoreJournalTableAdapter(string table, params string[] columns)
		{
			string list = string.Join(", ", columns);
			adapter.SelectCommand = new OleDbCommand("SELECT ID, " + list + " FROM " + table);
			adapter.InsertCommand = new OleDbCommand("INSERT INTO " + table + " (" + list + ") VALUES ("
				+ string.Join(", ", Array.ConvertAll(columns, c => "?")) + ")");
			adapter.UpdateCommand = new OleDbCommand("UPDATE " + table + " SET "
				+ string.Join(", ", Array.ConvertAll(columns, c => c + " = ?")) + " WHERE ID = ?");
			adapter.DeleteCommand = new OleDbCommand("DELETE FROM " + table + " WHERE ID = ?");
			foreach (string column in columns)
			{
				adapter.InsertCommand.Parameters.Add(new OleDbParameter { ParameterName = column, SourceColumn = column });
				adapter.UpdateCommand.Parameters.Add(new OleDbParameter { ParameterName = column, SourceColumn = column });
			}
			adapter.UpdateCommand.Parameters.Add(new OleDbParameter { ParameterName = "Original_ID", SourceColumn = "ID", SourceVersion = DataRowVersion.Original });
			adapter.DeleteCommand.Parameters.Add(new OleDbParameter { ParameterName = "Original_ID", SourceColumn = "ID", SourceVersion = DataRowVersion.Original });
			adapter.RowUpdated += SkipRowAlreadyDeleted;
		}

		private void SkipRowAlreadyDeleted(object sender, OleDbRowUpdatedEventArgs e)
		{
			if (e.StatementType == StatementType.Delete && e.RecordsAffected == 0)
			{
				e.Status = UpdateStatus.SkipCurrentRow;
				e.Row.AcceptChanges();
			}
		}

		internal OleDbDataAdapter Adapter { get { return adapter; } }

		public bool ClearBeforeFill { get; set; } = true;

		internal OleDbConnection Connection
		{
			get { return connection; }
			set
			{
				connection = value;
				foreach (OleDbCommand command in Commands)
					command.Connection = value;
			}
		}

		internal OleDbTransaction Transaction
		{
			get { return transaction; }
			set
			{
				transaction = value;
				foreach (OleDbCommand command in Commands)
					command.Transaction = value;
			}
		}

		private OleDbCommand[] Commands
		{
			get { return new OleDbCommand[] { adapter.SelectCommand, adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand }; }
		}

		public int Fill(TTable table)
		{
			if (ClearBeforeFill)
				table.Clear();
			return adapter.Fill(table);
		}

		public int Update(DataRow row)
		{
			return adapter.Update(new DataRow[] { row });
		}

		/// <summary>Writes the table's rows in the given states.</summary>
		internal int Update(DataTable table, DataViewRowState states)
		{
			DataRow[] rows = table.Select(null, null, states);
			return rows.Length == 0 ? 0 : adapter.Update(rows);
		}
	}

	internal class TopicDescriptionTableAdapter : CoreJournalTableAdapter<CoreJournal.TopicDescriptionDataTable>
	{
		public TopicDescriptionTableAdapter() : base("TopicDescription", "Name", "Description") { }
	}

	internal class InfoTypeDescriptionTableAdapter : CoreJournalTableAdapter<CoreJournal.InfoTypeDescriptionDataTable>
	{
		public InfoTypeDescriptionTableAdapter() : base("InfoTypeDescription", "Name", "Description") { }
	}

	internal class ItemTypeDescriptionTableAdapter : CoreJournalTableAdapter<CoreJournal.ItemTypeDescriptionDataTable>
	{
		public ItemTypeDescriptionTableAdapter() : base("ItemTypeDescription", "Name", "Description", "ItemTypeID") { }
	}

	internal class ItemTableAdapter : CoreJournalTableAdapter<CoreJournal.ItemDataTable>
	{
		public ItemTableAdapter()
			: base("Item", "DateCreated", "DateLastModified", "DateAssigned", "TopicID", "InfoTypeID", "ItemTypeID", "Content", "DocID") { }
	}

	internal class TableAdapterManager
	{
		public TopicDescriptionTableAdapter TopicDescriptionTableAdapter { get; set; }
		public InfoTypeDescriptionTableAdapter InfoTypeDescriptionTableAdapter { get; set; }
		public ItemTypeDescriptionTableAdapter ItemTypeDescriptionTableAdapter { get; set; }
		public ItemTableAdapter ItemTableAdapter { get; set; }
		public OleDbConnection Connection { get; set; }

		/// <summary>Writes every change of the data set in one transaction; returns the number of rows written.</summary>
		public int UpdateAll(CoreJournal dataSet)
		{
			if (!dataSet.HasChanges())
				return 0;

			bool wasOpen = Connection.State == ConnectionState.Open;
			if (!wasOpen)
				Connection.Open();
			OleDbTransaction transaction = Connection.BeginTransaction();
			SetUp(transaction, false);
			try
			{
				DataViewRowState changed = DataViewRowState.Added | DataViewRowState.ModifiedCurrent;
				int count = TopicDescriptionTableAdapter.Update(dataSet.TopicDescription, changed)
					+ InfoTypeDescriptionTableAdapter.Update(dataSet.InfoTypeDescription, changed)
					+ ItemTypeDescriptionTableAdapter.Update(dataSet.ItemTypeDescription, changed)
					+ ItemTableAdapter.Update(dataSet.Item, changed)
					+ ItemTableAdapter.Update(dataSet.Item, DataViewRowState.Deleted)
					+ TopicDescriptionTableAdapter.Update(dataSet.TopicDescription, DataViewRowState.Deleted)
					+ InfoTypeDescriptionTableAdapter.Update(dataSet.InfoTypeDescription, DataViewRowState.Deleted)
					+ ItemTypeDescriptionTableAdapter.Update(dataSet.ItemTypeDescription, DataViewRowState.Deleted);
				transaction.Commit();
				dataSet.AcceptChanges();
				return count;
			}
			catch
			{
				transaction.Rollback();
				throw;
			}
			finally
			{
				SetUp(null, true);
				if (!wasOpen)
					Connection.Close();
			}
		}

		private void SetUp(OleDbTransaction transaction, bool acceptChangesDuringUpdate)
		{
			TopicDescriptionTableAdapter.Transaction = transaction;
			InfoTypeDescriptionTableAdapter.Transaction = transaction;
			ItemTypeDescriptionTableAdapter.Transaction = transaction;
			ItemTableAdapter.Transaction = transaction;
			TopicDescriptionTableAdapter.Adapter.AcceptChangesDuringUpdate = acceptChangesDuringUpdate;
			InfoTypeDescriptionTableAdapter.Adapter.AcceptChangesDuringUpdate = acceptChangesDuringUpdate;
			ItemTypeDescriptionTableAdapter.Adapter.AcceptChangesDuringUpdate = acceptChangesDuringUpdate;
			ItemTableAdapter.Adapter.AcceptChangesDuringUpdate = acceptChangesDuringUpdate;
		}
	}
}
