/*
 * The typed data set in which JournalCache holds a journal's items with their topics, info types and
 * item types, written by hand with the members JournalCache uses. Every ID is a writable key that
 * counts down from -1 for rows not yet saved (the adapters write the database's ID into the row once
 * it is inserted), and an item row's topic, info type and item type are its parent rows, so a new ID
 * reaches the items and deleting a description deletes its items. Dates are kept as they are set
 * (JournalCache stores UTC, the database hands back unspecified times). Item rows compare by
 * DateAssigned (a deleted row by its original value), which gives the journal's first and last item.
 */
using System;
using System.Data;

namespace SeldeTia.BLL
{
	/// <summary>
	/// The item table's key columns reference the three description tables through the relations
	/// added in the constructor, so a description row must exist before any item that points to it.
	/// </summary>
	internal class CoreJournal : DataSet
	{
		private readonly TopicDescriptionDataTable topicDescription = new TopicDescriptionDataTable();
		private readonly InfoTypeDescriptionDataTable infoTypeDescription = new InfoTypeDescriptionDataTable();
		private readonly ItemTypeDescriptionDataTable itemTypeDescription = new ItemTypeDescriptionDataTable();
		private readonly ItemDataTable item = new ItemDataTable();

		public CoreJournal()
		{
			DataSetName = "CoreJournal";
			// The tables have to belong to this DataSet before Relations.Add, which rejects
			// columns whose tables are in another set or in none.
			Tables.Add(topicDescription);
			Tables.Add(infoTypeDescription);
			Tables.Add(itemTypeDescription);
			Tables.Add(item);
			// the foreign keys these create cascade updates and deletes to the items
			Relations.Add("TopicDescriptionItem", topicDescription.IDColumn, item.TopicIDColumn);
			Relations.Add("InfoTypeDescriptionItem", infoTypeDescription.IDColumn, item.InfoTypeIDColumn);
			Relations.Add("ItemTypeDescriptionItem", itemTypeDescription.IDColumn, item.ItemTypeIDColumn);
		}

		public TopicDescriptionDataTable TopicDescription { get { return topicDescription; } }
		public InfoTypeDescriptionDataTable InfoTypeDescription { get { return infoTypeDescription; } }
		public ItemTypeDescriptionDataTable ItemTypeDescription { get { return itemTypeDescription; } }
		public ItemDataTable Item { get { return item; } }

		/// <summary>A table keyed by a writable ID that counts down from -1 until the database gives one.</summary>
		internal abstract class KeyedDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
		{
			/// <summary>
			/// Always the first column, which is why AddRow fills the values from column 1 onward.
			/// </summary>
			internal readonly DataColumn IDColumn;

			protected KeyedDataTable(string tableName)
			{
				TableName = tableName;
				IDColumn = Columns.Add("ID", typeof(int));
				// Each table keeps its own counter, so new rows get -1, -2, -3 and so on per
				// table, and a new topic and a new item can both hold -1. The key is unique only
				// within its table.
				IDColumn.AutoIncrement = true;
				IDColumn.AutoIncrementSeed = -1;
				IDColumn.AutoIncrementStep = -1;
				IDColumn.AllowDBNull = false;
				// Rows.Find in FindByID searches this key; a table without a primary key makes
				// Find throw MissingPrimaryKeyException.
				PrimaryKey = new DataColumn[] { IDColumn };
			}

			protected DataColumn AddColumn(string name, Type type)
			{
				DataColumn column = Columns.Add(name, type);
				// Only DateTime columns get a mode; it is set here, before the table holds any
				// row.
				if (type == typeof(DateTime))
					column.DateTimeMode = DataSetDateTime.Unspecified;
				return column;
			}

			/// <summary>
			/// Rows still holds rows marked Deleted until changes are accepted, so Count and the
			/// indexer include them.
			/// </summary>
			public int Count { get { return Rows.Count; } }

			public TRow this[int index] { get { return (TRow)Rows[index]; } }

			public TRow FindByID(int id)
			{
				// Find returns null when no row has the ID, and the cast passes the null through.
				return (TRow)Rows.Find(id);
			}

			/// <summary>Adds a row with the given values after its ID.</summary>
			protected TRow AddRow(params object[] values)
			{
				TRow row = (TRow)NewRow();
				// values[i] goes to column i + 1, so the argument order must follow the order in
				// which the columns were added after ID. For AddItemRow, DateCreated lands in
				// column 1 and DocID in column 8.
				for (int i = 0; i < values.Length; i++)
					row[i + 1] = values[i] ?? DBNull.Value;
				// Constraints are checked here: an item whose topic, info type or item type ID is
				// in none of the parent tables makes Add throw instead of adding the row.
				Rows.Add(row);
				return row;
			}

			protected override Type GetRowType()
			{
				return typeof(TRow);
			}
		}

		internal class TopicDescriptionDataTable : KeyedDataTable<TopicDescriptionRow>
		{
			internal readonly DataColumn NameColumn;

			public TopicDescriptionDataTable() : base("TopicDescription")
			{
				NameColumn = AddColumn("Name", typeof(string));
				AddColumn("Description", typeof(string));
			}

			public TopicDescriptionRow AddTopicDescriptionRow(string Name, string Description)
			{
				return AddRow(Name, Description);
			}

			/// <summary>
			/// NewRow builds rows through this override, so it is what lets AddRow and the indexer
			/// cast to the typed row; the other tables override it the same way.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TopicDescriptionRow(builder);
			}
		}

		internal class InfoTypeDescriptionDataTable : KeyedDataTable<InfoTypeDescriptionRow>
		{
			internal readonly DataColumn NameColumn;

			public InfoTypeDescriptionDataTable() : base("InfoTypeDescription")
			{
				NameColumn = AddColumn("Name", typeof(string));
				AddColumn("Description", typeof(string));
			}

			public InfoTypeDescriptionRow AddInfoTypeDescriptionRow(string Name, string Description)
			{
				return AddRow(Name, Description);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new InfoTypeDescriptionRow(builder);
			}
		}

		internal class ItemTypeDescriptionDataTable : KeyedDataTable<ItemTypeDescriptionRow>
		{
			internal readonly DataColumn ItemTypeIDColumn;

			public ItemTypeDescriptionDataTable() : base("ItemTypeDescription")
			{
				AddColumn("Name", typeof(string));
				AddColumn("Description", typeof(string));
				// A Guid, unlike the item table's int ItemTypeID, which holds this row's ID.
				ItemTypeIDColumn = AddColumn("ItemTypeID", typeof(Guid));
			}

			public ItemTypeDescriptionRow AddItemTypeDescriptionRow(string Name, string Description, Guid ItemTypeID)
			{
				return AddRow(Name, Description, ItemTypeID);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ItemTypeDescriptionRow(builder);
			}
		}

		internal class ItemDataTable : KeyedDataTable<ItemRow>
		{
			internal readonly DataColumn DateCreatedColumn, DateLastModifiedColumn, DateAssignedColumn;
			internal readonly DataColumn TopicIDColumn, InfoTypeIDColumn, ItemTypeIDColumn, DocIDColumn;
			private readonly DataColumn contentColumn;

			public ItemDataTable() : base("Item")
			{
				DateCreatedColumn = AddColumn("DateCreated", typeof(DateTime));
				DateLastModifiedColumn = AddColumn("DateLastModified", typeof(DateTime));
				DateAssignedColumn = AddColumn("DateAssigned", typeof(DateTime));
				TopicIDColumn = AddColumn("TopicID", typeof(int));
				InfoTypeIDColumn = AddColumn("InfoTypeID", typeof(int));
				ItemTypeIDColumn = AddColumn("ItemTypeID", typeof(int));
				contentColumn = AddColumn("Content", typeof(string));
				DocIDColumn = AddColumn("DocID", typeof(Guid));
			}

			public DataColumn ContentColumn { get { return contentColumn; } }

			public ItemRow AddItemRow(DateTime DateCreated, DateTime DateLastModified, DateTime DateAssigned,
				TopicDescriptionRow parentTopicDescriptionRow, InfoTypeDescriptionRow parentInfoTypeDescriptionRow,
				ItemTypeDescriptionRow parentItemTypeDescriptionRow, string Content, Guid DocID)
			{
				// Only the parents' current IDs are stored, negative when unsaved; a null parent
				// throws NullReferenceException before any row is created.
				return AddRow(DateCreated, DateLastModified, DateAssigned, parentTopicDescriptionRow.ID,
					parentInfoTypeDescriptionRow.ID, parentItemTypeDescriptionRow.ID, Content, DocID);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ItemRow(builder);
			}
		}

		internal class TopicDescriptionRow : DataRow
		{
			internal TopicDescriptionRow(DataRowBuilder builder) : base(builder) { }

			private TopicDescriptionDataTable Owner { get { return (TopicDescriptionDataTable)Table; } }

			/// <summary>
			/// Reads the current version, so calling this on a deleted row throws
			/// DeletedRowInaccessibleException.
			/// </summary>
			public int ID { get { return (int)this[Owner.IDColumn]; } }
			public string Name
			{
				// The cast throws InvalidCastException when Name holds DBNull, unlike Content,
				// which maps DBNull to null.
				get { return (string)this[Owner.NameColumn]; }
				set { this[Owner.NameColumn] = value; }
			}
		}

		internal class InfoTypeDescriptionRow : DataRow
		{
			internal InfoTypeDescriptionRow(DataRowBuilder builder) : base(builder) { }

			private InfoTypeDescriptionDataTable Owner { get { return (InfoTypeDescriptionDataTable)Table; } }

			public int ID { get { return (int)this[Owner.IDColumn]; } }
			public string Name
			{
				get { return (string)this[Owner.NameColumn]; }
				set { this[Owner.NameColumn] = value; }
			}
		}

		internal class ItemTypeDescriptionRow : DataRow
		{
			internal ItemTypeDescriptionRow(DataRowBuilder builder) : base(builder) { }

			private ItemTypeDescriptionDataTable Owner { get { return (ItemTypeDescriptionDataTable)Table; } }

			public int ID { get { return (int)this[Owner.IDColumn]; } }
			public Guid ItemTypeID
			{
				get { return (Guid)this[Owner.ItemTypeIDColumn]; }
				set { this[Owner.ItemTypeIDColumn] = value; }
			}
		}

		internal class ItemRow : DataRow, IComparable<ItemRow>, IComparable
		{
			internal ItemRow(DataRowBuilder builder) : base(builder) { }

			private ItemDataTable Owner { get { return (ItemDataTable)Table; } }

			public int ID { get { return (int)this[Owner.IDColumn]; } }
			public DateTime DateCreated { get { return (DateTime)this[Owner.DateCreatedColumn]; } }
			public DateTime DateLastModified
			{
				get { return (DateTime)this[Owner.DateLastModifiedColumn]; }
				set { this[Owner.DateLastModifiedColumn] = value; }
			}
			public DateTime DateAssigned
			{
				get { return (DateTime)this[Owner.DateAssignedColumn]; }
				set { this[Owner.DateAssignedColumn] = value; }
			}
			/// <summary>
			/// The int ID of the item-type description row, not that row's Guid.
			/// </summary>
			public int ItemTypeID { get { return (int)this[Owner.ItemTypeIDColumn]; } }
			public string Content
			{
				get { return IsNull(Owner.ContentColumn) ? null : (string)this[Owner.ContentColumn]; }
				// A null is written as DBNull, so Content round-trips null in both directions.
				set { this[Owner.ContentColumn] = (object)value ?? DBNull.Value; }
			}
			/// <summary>
			/// AddItemRow always passes a Guid value, so through that path DocID never holds DBNull
			/// and the cast succeeds.
			/// </summary>
			public Guid DocID { get { return (Guid)this[Owner.DocIDColumn]; } }

			public TopicDescriptionRow TopicDescriptionRow
			{
				get { return (TopicDescriptionRow)GetParentRow("TopicDescriptionItem"); }
				// Writes the parent's current ID into the item's key column for this relation.
				set { SetParentRow(value, Table.ParentRelations["TopicDescriptionItem"]); }
			}
			public InfoTypeDescriptionRow InfoTypeDescriptionRow
			{
				get { return (InfoTypeDescriptionRow)GetParentRow("InfoTypeDescriptionItem"); }
				set { SetParentRow(value, Table.ParentRelations["InfoTypeDescriptionItem"]); }
			}
			public ItemTypeDescriptionRow ItemTypeDescriptionRow
			{
				get { return (ItemTypeDescriptionRow)GetParentRow("ItemTypeDescriptionItem"); }
				set { SetParentRow(value, Table.ParentRelations["ItemTypeDescriptionItem"]); }
			}

			private DateTime SortDate
			{
				get
				{
					// A deleted row's current values can't be read, but its original ones can.
					// Deleting a row that was only added removes it from the table entirely, so a
					// row in the Deleted state always has an original version.
					DataRowVersion version = RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
					return (DateTime)this[Owner.DateAssignedColumn, version];
				}
			}

			public int CompareTo(ItemRow other)
			{
				// A null other sorts first, since comparing to null gives 1. DateTime.CompareTo
				// compares ticks and ignores Kind, so a UTC time and an unspecified time with the
				// same clock value compare as equal. An item assigned at 10:00 compared with one
				// at 09:00 gives 1.
				return other == null ? 1 : SortDate.CompareTo(other.SortDate);
			}

			int IComparable.CompareTo(object other)
			{
				// Any object that isn't an ItemRow turns into null here and so compares as 1
				// instead of throwing.
				return CompareTo(other as ItemRow);
			}
		}
	}
}
