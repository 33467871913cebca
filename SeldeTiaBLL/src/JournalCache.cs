/*
 * Keeps an in-memory copy of a journal database: item rows plus the topic, info-type and item-type
 * description tables they refer to, loaded through OleDb table adapters that share one connection.
 * Callers first call Init, which wires the connection, hooks the insert handlers and fills the
 * tables. After that, reads, lookups, filters, deletes and edits work on the cached rows.
 * Description rows are written to the database as soon as they are added or deleted. Item changes
 * stay pending in the cache until UpdateDatabase or Refresh pushes them. Item timestamps are kept
 * in UTC in the rows and converted to local time whenever an ItemInfo or JournalItem is built or
 * matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeTia.SharedTypes;
using SeldeTia.DAL;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.PluginManager;

namespace SeldeTia.BLL
{
    internal class JournalCache : IJournalDatabase
    {
        /// <summary>
        /// The single connection handed to the manager and all four adapters in Init, and also used
        /// for the identity query after inserts, so every command runs against the same database.
        /// </summary>
        private System.Data.OleDb.OleDbConnection Connection = new System.Data.OleDb.OleDbConnection();
        /// <summary>
        /// The cache itself: every read, search and edit in this class works on these tables rather
        /// than querying the database.
        /// </summary>
        private CoreJournal DataSetItems = new CoreJournal();
        private SeldeTia.BLL.CoreJournalTableAdapters.TableAdapterManager TableAdapterManager = new SeldeTia.BLL.CoreJournalTableAdapters.TableAdapterManager();
        private SeldeTia.BLL.CoreJournalTableAdapters.ItemTableAdapter ItemTableAdapter = new SeldeTia.BLL.CoreJournalTableAdapters.ItemTableAdapter();
        private SeldeTia.BLL.CoreJournalTableAdapters.TopicDescriptionTableAdapter TopicDescriptionTableAdapter
            = new SeldeTia.BLL.CoreJournalTableAdapters.TopicDescriptionTableAdapter();
        private SeldeTia.BLL.CoreJournalTableAdapters.InfoTypeDescriptionTableAdapter InfoTypeDescriptionTableAdapter
            = new SeldeTia.BLL.CoreJournalTableAdapters.InfoTypeDescriptionTableAdapter();
        private SeldeTia.BLL.CoreJournalTableAdapters.ItemTypeDescriptionTableAdapter ItemTypeDescriptionTableAdapter
            = new SeldeTia.BLL.CoreJournalTableAdapters.ItemTypeDescriptionTableAdapter();

        // Row cursor used by GetJournalItem
        private int rowCursor = -1;
        

        internal JournalCache()
        {
            // With this off, a later Fill adds to or updates the description rows already in these
            // tables instead of emptying them first, so rows that cached items point at stay in
            // place. Only the three description adapters are switched; the item adapter keeps its
            // own setting.
            TopicDescriptionTableAdapter.ClearBeforeFill = false;
            InfoTypeDescriptionTableAdapter.ClearBeforeFill = false;
            ItemTypeDescriptionTableAdapter.ClearBeforeFill = false;

            // The manager needs every adapter registered so UpdateAll can save all four tables in
            // one call.
            this.TableAdapterManager.ItemTableAdapter = ItemTableAdapter;
            this.TableAdapterManager.TopicDescriptionTableAdapter = TopicDescriptionTableAdapter;
            this.TableAdapterManager.InfoTypeDescriptionTableAdapter = InfoTypeDescriptionTableAdapter;
            this.TableAdapterManager.ItemTypeDescriptionTableAdapter = ItemTypeDescriptionTableAdapter;
        }

        /// <summary>
        /// Must run before any method that reads or saves data; until then the adapters have no
        /// connection string and the tables are empty.
        /// </summary>
        internal void Init(string connectionString)
        {
           Connection.ConnectionString = connectionString;
           TableAdapterManager.Connection = Connection;

           TopicDescriptionTableAdapter.Connection = Connection;
           // Each handler fires per saved row and lets inserted rows pick up the key the database
           // assigned.
           TopicDescriptionTableAdapter.Adapter.RowUpdated += TopicDescriptionTableAdapter_RowUpdated;

           InfoTypeDescriptionTableAdapter.Connection = Connection;
           InfoTypeDescriptionTableAdapter.Adapter.RowUpdated += InfoTypeDescriptionTableAdapter_RowUpdated;

           ItemTypeDescriptionTableAdapter.Connection = Connection;
           ItemTypeDescriptionTableAdapter.Adapter.RowUpdated += ItemTypeDescriptionTableAdapter_RowUpdated;

           ItemTableAdapter.Connection = Connection;
           ItemTableAdapter.Adapter.RowUpdated += ItemTableAdapter_RowUpdated;

           // Clear before Load, so a second Init does not mix rows from an earlier connection with
           // the new ones.
           Clear();
           Load();
        }

        void ItemTableAdapter_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
        {
            System.Data.OleDb.OleDbTransaction transaction = TopicDescriptionTableAdapter.Transaction;
            UpdatePrimaryKeyFromDatabase(transaction, e);
        }


        void TopicDescriptionTableAdapter_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
        {
            System.Data.OleDb.OleDbTransaction transaction = TopicDescriptionTableAdapter.Transaction;
            UpdatePrimaryKeyFromDatabase(transaction, e);
        }

        void InfoTypeDescriptionTableAdapter_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
        {
            System.Data.OleDb.OleDbTransaction transaction = InfoTypeDescriptionTableAdapter.Transaction;
            UpdatePrimaryKeyFromDatabase(transaction, e);
        }

        void ItemTypeDescriptionTableAdapter_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
        {
            System.Data.OleDb.OleDbTransaction transaction = ItemTypeDescriptionTableAdapter.Transaction;
            UpdatePrimaryKeyFromDatabase(transaction, e);
        }

        /// <summary>
        /// After an INSERT, asks the database for the identity value it just generated and writes
        /// it into the row's ID column. The query runs on the shared connection inside the given
        /// transaction, so it reads the value produced by that insert. Updates and deletes pass
        /// through untouched.
        /// </summary>
        void UpdatePrimaryKeyFromDatabase(System.Data.OleDb.OleDbTransaction transaction, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
        {
            if (e.StatementType == System.Data.StatementType.Insert)
            {
                System.Data.OleDb.OleDbConnection cn = this.Connection;
                System.Data.OleDb.OleDbCommand select = new System.Data.OleDb.OleDbCommand("SELECT @@IDENTITY", cn, transaction);
                e.Row["ID"] = (int)select.ExecuteScalar();
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets all items whose UTC timestamp falls on the given local calendar day; the
        /// getter returns null for the default DateTime or for a day with no items.
        /// </summary>
        internal JournalDay this[DateTime localDate]
        {
            get
            {
                if (localDate == new DateTime())
                {
                    return null;
                }


                // The window is local midnight converted to UTC, plus 23:59:59, with both ends
                // inclusive. In a zone two hours ahead of UTC, a local day runs from 22:00:00 to
                // 21:59:59 UTC on the UTC calendar.
                DateTime utcDateFrom = localDate.Date.ToUniversalTime();
                DateTime utcDateTo = utcDateFrom + new TimeSpan(23, 59, 59);
                var rows = from itemRow in DataSetItems.Item
                           where itemRow.RowState != System.Data.DataRowState.Deleted
                                    && itemRow.DateAssigned >= utcDateFrom
                                    && itemRow.DateAssigned <= utcDateTo
                           select itemRow;

                JournalDay journalDay = new JournalDay(localDate);
                foreach (CoreJournal.ItemRow itemRow in rows)
                {
                    JournalItem newJournalItem = new JournalItem();

                    newJournalItem.DateTimeStamp = itemRow.DateAssigned.ToLocalTime();
                    newJournalItem.Topic = itemRow.TopicDescriptionRow.Name;
                    newJournalItem.InfoType = itemRow.InfoTypeDescriptionRow.Name;
                    newJournalItem.ItemType = itemRow.ItemTypeDescriptionRow.ItemTypeID;
                    newJournalItem.DateCreated = itemRow.DateCreated;
                    newJournalItem.DateLastModified = itemRow.DateLastModified;
                    newJournalItem.DocID = itemRow.DocID;
                    // Content is stored as a Base64 string; a database null becomes a null byte
                    // array rather than an empty one.
                    newJournalItem.Content = (itemRow[DataSetItems.Item.ContentColumn] == DBNull.Value)
                        ? null
                        : Convert.FromBase64String(itemRow.Content);

                    journalDay.AddItem(newJournalItem);
                }

                return ((journalDay.IsEmpty) ? null : journalDay);
            }

            // Makes sure each item's topic, info type and item type exist as description rows,
            // saving any new ones at once, before the item row is added or updated in the cache.
            set
            {
                foreach (JournalItem itemInfo in value.Items)
                {
                    // add topic if necessary
                    AddTopicIfNecessary(itemInfo.Topic);
                    // add infotype if necessary
                    AddInfoTypeIfNecessary(itemInfo.InfoType);
                    // add itemtype if necessary
                    AddItemTypeIfNecessary(itemInfo.ItemType);
                    
                    AddOrUpdateItem(itemInfo);
                }
            }
        }

        /// <summary>
        /// Counts every row in the item table, including rows marked deleted that have not yet been
        /// saved, so the cache is not reported empty while deletions are still pending.
        /// </summary>
        public int NumberOfItems
        {
            get
            {
                return DataSetItems.Item.Count;
            }
        }

        /// <summary>
        /// Earliest item time in local time, or the default DateTime when there are no items; which
        /// row counts as smallest comes from the row type's own comparison.
        /// </summary>
        internal DateTime FirstDate
        {
            get
            {
                if(DataSetItems.Item.Count ==0)
                {
                    return new DateTime();
                }
                CoreJournal.ItemRow row = DataSetItems.Item.Min();
                // A deleted row's values cannot be read, so pending changes are saved first. That
                // removes deleted rows from the table, and the minimum is taken again from what
                // remains.
                if (row.RowState == System.Data.DataRowState.Deleted)
                {
                    TableAdapterManager.UpdateAll(DataSetItems);
                    row = DataSetItems.Item.Min();
                }

                // Saving can leave the table empty, so this check is repeated after the save.
                if (DataSetItems.Item.Count == 0)
                {
                    return new DateTime();
                }
                return row.DateAssigned.ToLocalTime();
            }
        }

        /// <summary>
        /// Mirrors FirstDate, using the largest row instead of the smallest.
        /// </summary>
        internal DateTime LastDate
        {
            get
            {
                if (DataSetItems.Item.Count == 0)
                {
                    return new DateTime();
                }
                CoreJournal.ItemRow row = DataSetItems.Item.Max();
                if (row.RowState == System.Data.DataRowState.Deleted)
                {
                    TableAdapterManager.UpdateAll(DataSetItems);
                    row = DataSetItems.Item.Max();
                }

                if (DataSetItems.Item.Count == 0)
                {
                    return new DateTime();
                }
                return row.DateAssigned.ToLocalTime();
            }
        }

        /// <summary>
        /// Names of all topics not marked deleted, in table order.
        /// </summary>
        internal string[] Topics
        {
            get
            {
                return (from t in DataSetItems.TopicDescription
                                  where t.RowState != System.Data.DataRowState.Deleted
                                  select t.Name).ToArray();
            }
        }

        internal string[] InfoTypes
        {
            get
            {
                return (from i in DataSetItems.InfoTypeDescription
                                  where i.RowState != System.Data.DataRowState.Deleted
                                  select i.Name).ToArray();
            }
        }

        internal Guid[] ItemTypes
        {
            get
            {
                return (from i in DataSetItems.ItemTypeDescription
                                  where i.RowState != System.Data.DataRowState.Deleted
                                  select i.ItemTypeID).ToArray();
            }
        }
        #endregion
        #region Is Exist Checks
        
        internal bool ExistsDay(DateTime date)
        {
            return IsDayCached(date);
        }

        /// <summary>
        /// Uses the same local-day-to-UTC window as the indexer getter, with both ends inclusive;
        /// the default DateTime is never treated as cached.
        /// </summary>
        private bool IsDayCached(DateTime date)
        {
            if (date == new DateTime())
                return false;

            DateTime utcDateFrom = date.Date.ToUniversalTime();
            DateTime utcDateTo = utcDateFrom + new TimeSpan(23, 59, 59);
            var rows = from itemRow in DataSetItems.Item
                       where itemRow.RowState != System.Data.DataRowState.Deleted 
                                && itemRow.DateAssigned >= utcDateFrom
                                && itemRow.DateAssigned <= utcDateTo
                       select itemRow.ID;

            return (rows.Count() > 0);
        }

        /// <summary>
        /// Joins each item with its three description rows and matches by topic name, info-type
        /// name, item-type Guid and exact UTC timestamp; all four must agree.
        /// </summary>
        internal bool IsItemCached(ItemInfo iinfo)
        {
            if (iinfo == null)
                return false;

            var rows = from item in DataSetItems.Item
                       from topic in DataSetItems.TopicDescription
                       from infoType in DataSetItems.InfoTypeDescription
                       from itemType in DataSetItems.ItemTypeDescription
                       where item.RowState != System.Data.DataRowState.Deleted
                             && item.TopicDescriptionRow == topic && item.InfoTypeDescriptionRow == infoType
                             && item.ItemTypeDescriptionRow == itemType
                             && topic.Name == iinfo.Topic
                             && infoType.Name == iinfo.InfoType
                             && itemType.ItemTypeID == iinfo.ItemType
                             && item.DateAssigned == iinfo.DateTimeStamp.ToUniversalTime()
                       select item.ItemTypeID;

            return( rows.Count() > 0 );
        }

        internal bool IsTopicCached(string topic)
        {
            var rows = from t in DataSetItems.TopicDescription
                       where t.RowState != System.Data.DataRowState.Deleted
                             && t.Name == topic
                       select t.ID;

            return (rows.Count() > 0);
        }

        internal bool IsInfoTypeCached(string infoType)
        {
            var rows = from i in DataSetItems.InfoTypeDescription
                       where i.RowState != System.Data.DataRowState.Deleted
                             && i.Name == infoType
                       select i.ID;

            return (rows.Count() > 0);
        }

        /// <summary>
        /// Item types are keyed by Guid, whereas topics and info types are looked up by name.
        /// </summary>
        private bool IsItemTypeCached(Guid guid)
        {
            var rows = from i in DataSetItems.ItemTypeDescription
                       where i.RowState != System.Data.DataRowState.Deleted
                             && i.ItemTypeID == guid
                       select i.ID;

            return (rows.Count() > 0);
        }
        #endregion
        #region Modifications
        internal void Clear()
        {
            DataSetItems.Clear();
        }

        /// <summary>
        /// Returns the non-deleted topic row with this name. If none exists, it creates one, and
        /// AddTopic saves it to the database immediately. The same lookup-or-create pattern is used
        /// for info types and item types below.
        /// </summary>
        private CoreJournal.TopicDescriptionRow GetTopicRow(string topic)
        {
            var rows = from t in DataSetItems.TopicDescription
                       where t.RowState != System.Data.DataRowState.Deleted
                             && t.Name == topic
                       select t.ID;

            CoreJournal.TopicDescriptionRow topicRow;

            if (rows.Count() == 0)
            {
                topicRow = this.AddTopic(topic);
            }
            else
            {
                // FindByID does a primary-key lookup, using the ID of the first matching row.
                topicRow = DataSetItems.TopicDescription.FindByID(rows.First());
            }
            return topicRow;
        }

        private CoreJournal.InfoTypeDescriptionRow GetInfoTypeRow(string infoType)
        {
            var rows = from i in DataSetItems.InfoTypeDescription
                       where i.RowState != System.Data.DataRowState.Deleted
                             && i.Name == infoType
                       select i.ID;

            CoreJournal.InfoTypeDescriptionRow infoTypeRow;

            if (rows.Count() == 0)
            {
                infoTypeRow = this.AddInfoType(infoType);
            }
            else
            {
                infoTypeRow = DataSetItems.InfoTypeDescription.FindByID(rows.First());
            }
            return infoTypeRow;
        }

        private CoreJournal.ItemTypeDescriptionRow GetItemTypeRow(Guid guid)
        {
            var rows = from i in DataSetItems.ItemTypeDescription
                       where i.RowState != System.Data.DataRowState.Deleted
                             && i.ItemTypeID == guid
                       select i.ID;

            CoreJournal.ItemTypeDescriptionRow itemTypeRow;

            if (rows.Count() == 0)
            {
                itemTypeRow = this.AddItemType(guid);
            }
            else
            {
                itemTypeRow = DataSetItems.ItemTypeDescription.FindByID(rows.First());
            }
            return itemTypeRow;
        }

        /// <summary>
        /// Pushes all pending inserts, edits and deletes in one UpdateAll. It returns true without
        /// touching the database when the item table has no rows at all. Any exception is published
        /// and reported as false, and the cache keeps its unsaved changes.
        /// </summary>
        internal bool UpdateDatabase()
        {
            if(IsEmpty) return true;
            try
            {
                TableAdapterManager.UpdateAll(DataSetItems);
            }
            catch (System.Data.DBConcurrencyException dbcex)
            {
                ExceptionManager.Publish(dbcex);
                return false;
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
                return false;
            }
            return true;
        }

        internal void Refresh()
        {
            // a reload after a failed update would drop the changes not yet saved
            if (UpdateDatabase())
                Load();
        }

        /// <summary>
        /// Description tables are filled before items, so each item row can find its topic,
        /// info-type and item-type parent rows as it arrives.
        /// </summary>
        private void Load()
        {
            TopicDescriptionTableAdapter.Fill(DataSetItems.TopicDescription);
            InfoTypeDescriptionTableAdapter.Fill(DataSetItems.InfoTypeDescription);
            ItemTypeDescriptionTableAdapter.Fill(DataSetItems.ItemTypeDescription);
            ItemTableAdapter.Fill(DataSetItems.Item);
        }
        #endregion

        #region Data Manipulations

        #region GetJournal

        /// <summary>
        /// Finds the first live row matching the item's UTC timestamp, topic, info type and item
        /// type. The returned item takes its metadata from the argument; only DocID and Content are
        /// read from the row.
        /// </summary>
        internal JournalItem GetJournalItem(ItemInfo iinfo)
        {
            if (iinfo == null)
                return null;

            var row = from item in DataSetItems.Item
                      where item.RowState != System.Data.DataRowState.Deleted
                         && item.DateAssigned == iinfo.DateTimeStamp.ToUniversalTime()
                         && item.TopicDescriptionRow.Name == iinfo.Topic
                         && item.InfoTypeDescriptionRow.Name == iinfo.InfoType
                         && item.ItemTypeDescriptionRow.ItemTypeID == iinfo.ItemType
                      select item;

            JournalItem reqItem = null;
            if (row.FirstOrDefault() != null)
            {
                reqItem = new JournalItem(iinfo);
                reqItem.DocID = row.FirstOrDefault().DocID;
                reqItem.Content = (row.FirstOrDefault()[DataSetItems.Item.ContentColumn] == DBNull.Value) 
                    ? null 
                    : Convert.FromBase64String(row.FirstOrDefault().Content);
            }

            return reqItem;
        }

		/// <summary>
		/// Deleted rows convert to null and are skipped, so the result holds only live items, in
		/// table order.
		/// </summary>
		public JournalItem[] GetJournalItems()
		{
			List<JournalItem> journalItems = new List<JournalItem>();
			JournalItem journalItem;
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                journalItem = ItemRowToJournalItem(itemRow);
				if(journalItem!= null)
                    journalItems.Add(journalItem);
            }

			return journalItems.ToArray();
		}

        internal ItemInfo[] GetItemInfos()
        {
            List<ItemInfo> itemInfos = new List<ItemInfo>();
            ItemInfo itemInfo;
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                itemInfo = ItemRowToItemInfo(itemRow);
                if(itemInfo != null)
                    itemInfos.Add(itemInfo);
            }

            return itemInfos.ToArray();
        }

        /// <summary>
        /// Matching is left entirely to ItemInfo.Matches; this method only converts rows and skips
        /// the deleted ones.
        /// </summary>
        internal ItemInfo[] GetItemInfos(ItemInfoFilter selectFilter)
        {
            List<ItemInfo> itemInfos = new List<ItemInfo>();
            ItemInfo itemInfo;
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                itemInfo = ItemRowToItemInfo(itemRow);
                if (itemInfo != null && itemInfo.Matches(selectFilter))
                {
                    itemInfos.Add(itemInfo);
                }
            }

            return itemInfos.ToArray();
        }

		internal ItemInfo[] GetItemInfos(ItemInfoFilter iinfoFrom, ItemInfoFilter iinfoTo)
		{
			List<ItemInfo> itemInfos = new List<ItemInfo>();
			ItemInfo itemInfo;
			foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
			{
				itemInfo = ItemRowToItemInfo(itemRow);
				if (itemInfo != null && itemInfo.Matches(iinfoFrom, iinfoTo))
				{
					itemInfos.Add(itemInfo);
				}
			}

			return itemInfos.ToArray();
		}

        /// <summary>
        /// Returns row IDs rather than item data, in table order, for rows whose ItemInfo matches
        /// the filter.
        /// </summary>
        internal int[] GetItemIDs(ItemInfoFilter selectFilter)
        {
            List<int> ids = new List<int>();
            ItemInfo itemInfo;
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                itemInfo = ItemRowToItemInfo(itemRow);
                if (itemInfo != null && itemInfo.Matches(selectFilter))
                {
                    ids.Add(itemRow.ID);
                }
            }

            return ids.ToArray();
        }

        #endregion
        #region Delete
        /// <summary>
        /// Builds a pair of filters from local midnight to 23:59:59 of the same date and deletes
        /// whatever matches between them. The default DateTime is reported through ExceptionManager
        /// and yields an empty result.
        /// </summary>
        internal ItemInfo[] DeleteDay(DateTime date)
        {
            if (date == new DateTime())
            {
                ExceptionManager.Publish(new ArgumentNullException("date", "Cannot remove a day with null date"));
                return new ItemInfo[0];
            }
            ItemInfoFilter filterFrom = new ItemInfoFilter();
            filterFrom.Date = date.Date;
            ItemInfoFilter filterTo = new ItemInfoFilter();
            filterTo.Date = filterFrom.Date + new TimeSpan(23, 59, 59);
            return DeleteItems(filterFrom, filterTo);
        }

        /// <summary>
        /// Collects the topic's live items as ItemInfos before the topic row is deleted, then
        /// deletes the topic row and saves that deletion to the database at once. The item rows
        /// themselves are not deleted by the code in this method.
        /// </summary>
        internal ItemInfo[] DeleteTopic(string topic)
        {
            if (string.IsNullOrEmpty(topic))
            {
                ExceptionManager.Publish(new ArgumentNullException("topic", "Cannot delete a null or empty Topic"));
                return new ItemInfo[0];
            }
            var r = from t in DataSetItems.TopicDescription
                    where t.RowState != System.Data.DataRowState.Deleted
                          && t.Name == topic
                    select t;

            CoreJournal.TopicDescriptionRow TDRow = r.FirstOrDefault();
            ItemInfo[] deleteditems = new ItemInfo[0];
            
            if (TDRow != null)
            {
                // Must run before TDRow.Delete, because the deleted parent row's name can no
                // longer be read afterwards.
                deleteditems = (from itemRow in DataSetItems.Item
                                      where itemRow.RowState != System.Data.DataRowState.Deleted && itemRow.TopicDescriptionRow == TDRow
                                      select new ItemInfo(itemRow.DateAssigned.ToLocalTime(), itemRow.TopicDescriptionRow.Name,
                                          itemRow.InfoTypeDescriptionRow.Name, itemRow.ItemTypeDescriptionRow.ItemTypeID,
                                          itemRow.DateCreated, itemRow.DateLastModified, itemRow.DocID)).ToArray();

                TDRow.Delete();
                TopicDescriptionTableAdapter.Update(TDRow);
            }
            return deleteditems;
        }

        /// <summary>
        /// Same flow as DeleteTopic, applied to an info-type row.
        /// </summary>
        internal ItemInfo[] DeleteInfoType(string infoType)
        {
            if (string.IsNullOrEmpty(infoType))
            {
                ExceptionManager.Publish(new ArgumentNullException("infoType", "Cannot remove an InfoType denoted by an empty string"));
                return new ItemInfo[0];
            }
            var r = from t in DataSetItems.InfoTypeDescription
                    where t.RowState != System.Data.DataRowState.Deleted
                          && t.Name == infoType
                    select t;

            CoreJournal.InfoTypeDescriptionRow infoTypeDRow = r.FirstOrDefault();
            ItemInfo[] deleteditems = new ItemInfo[0];
            if (infoTypeDRow != null)
            {
                deleteditems = (from itemRow in DataSetItems.Item
                                      where itemRow.RowState != System.Data.DataRowState.Deleted && itemRow.InfoTypeDescriptionRow == infoTypeDRow
                                      select new ItemInfo(itemRow.DateAssigned.ToLocalTime(), itemRow.TopicDescriptionRow.Name,
                                          itemRow.InfoTypeDescriptionRow.Name, itemRow.ItemTypeDescriptionRow.ItemTypeID,
                                          itemRow.DateCreated, itemRow.DateLastModified, itemRow.DocID)).ToArray();
                
                infoTypeDRow.Delete();
                InfoTypeDescriptionTableAdapter.Update(infoTypeDRow);
            }

            return deleteditems;
        }

        /// <summary>
        /// Marks the matching row deleted in the cache only; the database sees the deletion at the
        /// next UpdateDatabase. The extra Matches check gives ItemInfo the final say on whether the
        /// found row is the one meant.
        /// </summary>
        internal void DeleteItem(ItemInfo iinfo)
        {
            if (iinfo == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("iinfo", "ItemInfo cannot be null"));
                return;
            }

            CoreJournal.ItemRow itemRow = FindItemRow(iinfo);
            if (itemRow != null && ItemRowToItemInfo(itemRow).Matches(iinfo))
            {
                itemRow.Delete();
            }

        }

        /// <summary>
        /// Marks every live row whose ItemInfo falls between the two filters as deleted, and
        /// returns their infos as they were before deletion.
        /// </summary>
        internal ItemInfo[] DeleteItems(ItemInfoFilter filterFrom, ItemInfoFilter filterTo)
        {
            // Copies the rows to an array first. Deleting a newly added row removes it from the
            // table, which would otherwise break iteration over the live collection.
            var delRows = (from ItemRow in DataSetItems.Item
                           select ItemRow).ToArray();

            List<ItemInfo> items = new List<ItemInfo>();
            ItemInfo itemInfo;

            foreach (CoreJournal.ItemRow itemRow in delRows)
            {
                itemInfo = ItemRowToItemInfo(itemRow);
                if (itemInfo != null && itemInfo.Matches(filterFrom, filterTo))
                {
                    // The info is built again before Delete because, once a row is marked deleted,
                    // ItemRowToItemInfo returns null for it.
                    items.Add(ItemRowToItemInfo(itemRow));
                    itemRow.Delete();
                }
            }

            return items.ToArray();

         }

        #endregion
        #region Modify

        /// <summary>
        /// writes a new ItemInfo at the oldItemInfo location.  
        /// </summary>
        internal void ModifyItemInfo(ItemInfo oldItemInfo, ItemInfo newItemInfo)
        {
            if (oldItemInfo == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("oldItemInfo", "The ItemInfo to be modified cannot be null"));
                return;
            }
            if (newItemInfo == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("newItemInfo", "The new ItemInfo cannot be null"));
                return;
            }
            // The new ItemInfo is wrapped as a filter and used as a change template, so its topic,
            // date, time and other fields overwrite the found row's values.
            CoreJournal.ItemRow itemRow = FindItemRow(oldItemInfo);
            if (itemRow != null)
            {
                ItemInfoFilter changeTemplate = new ItemInfoFilter(newItemInfo);
                ModifyItemRow(itemRow, changeTemplate);
            }
        }

        private CoreJournal.ItemRow FindItemRow(ItemInfo iinfo)
        {
            var rows = from row in DataSetItems.Item
                       where row.RowState != System.Data.DataRowState.Deleted
                                && row.DateAssigned == iinfo.DateTimeStamp.ToUniversalTime()
                                && row.TopicDescriptionRow.Name == iinfo.Topic
                                && row.InfoTypeDescriptionRow.Name == iinfo.InfoType
                                && row.ItemTypeDescriptionRow.ItemTypeID == iinfo.ItemType
                       select row;

            return (rows.FirstOrDefault());
        }

        /// <summary>
        /// Applies one change template to every live item matching selectFilter. Null or empty
        /// arguments are published as errors and nothing changes. Description rows needed by the
        /// template are created and saved before any item is touched.
        /// </summary>
        internal void ModifyItemCollection(ItemInfoFilter selectFilter, ItemInfoFilter changeTemplate)
        {
            if (selectFilter == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("selectFilter", "selectFilter = null"));
                return;
            }
            if (changeTemplate == null)
            {
                ExceptionManager.Publish(new ArgumentNullException("changeTemplate", "changeTemplate = null"));
                return;
            }
            if (changeTemplate.IsEmpty)
            {
                ExceptionManager.Publish(new ArgumentNullException("changeTemplate", "changeTemplate is empty"));
                return;
            }

            if (!changeTemplate.IsWildCard(MetaItemInfo.ItemDimension.Topic))
            {
                AddTopicIfNecessary(changeTemplate.Topic);
            }
            if (!changeTemplate.IsWildCard(MetaItemInfo.ItemDimension.InfoType))
            {
                AddInfoTypeIfNecessary(changeTemplate.InfoType);
            }
            if (!changeTemplate.IsWildCard(MetaItemInfo.ItemDimension.ItemType))
            {
                AddItemTypeIfNecessary(changeTemplate.ItemType);
            }

            ItemInfo itemInfo;
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                itemInfo = ItemRowToItemInfo(itemRow);
                if (itemInfo != null && itemInfo.Matches( selectFilter ))
                {
                    ModifyItemRow(itemRow, changeTemplate);
                }
            }
        }

        /// <summary>
        /// Changes only the fields the template sets: a non-default Date, a Time other than the
        /// one-tick-negative sentinel, a non-empty topic or info type, and a non-empty item type.
        /// </summary>
        private void ModifyItemRow(CoreJournal.ItemRow itemRow, ItemInfoFilter changeTemplate)
        {
            if (itemRow == null || itemRow.RowState == System.Data.DataRowState.Deleted || changeTemplate == null)
                return;
            if (changeTemplate.Date != new DateTime())
            {
                // Moves the item to the template's date but keeps its local time of day. For
                // example, an item at local 14:30 moves to 14:30 local on the new date, and that
                // value is then stored in UTC.
                itemRow.DateAssigned = (changeTemplate.Date + itemRow.DateAssigned.ToLocalTime().TimeOfDay).ToUniversalTime();
            }
            if (changeTemplate.Time != new TimeSpan(-1))
            {
                // Runs after any date change, so a template with both date and time set gives that
                // date at that time, taken in local time and then converted to UTC.
                itemRow.DateAssigned = itemRow.DateAssigned.ToLocalTime().Date + changeTemplate.Time;
                itemRow.DateAssigned = itemRow.DateAssigned.ToUniversalTime();
            }
            if (!string.IsNullOrEmpty(changeTemplate.Topic))
            {
                itemRow.TopicDescriptionRow = GetTopicRow(changeTemplate.Topic);
            }
            if (!string.IsNullOrEmpty(changeTemplate.InfoType))
            {
                itemRow.InfoTypeDescriptionRow = GetInfoTypeRow(changeTemplate.InfoType);
            }
            if (changeTemplate.ItemType != Guid.Empty)
            {
                itemRow.ItemTypeDescriptionRow = GetItemTypeRow(changeTemplate.ItemType);
            }
        }

        /// <summary>
        /// Central row-to-metadata conversion used by nearly every query here. Null or deleted rows
        /// return null, and the timestamp is converted to local time.
        /// </summary>
        private ItemInfo ItemRowToItemInfo(CoreJournal.ItemRow itemRow)
        {
            if (itemRow == null || itemRow.RowState == System.Data.DataRowState.Deleted)
            {
                return null;
            }

            return new ItemInfo(itemRow.DateAssigned.ToLocalTime(), itemRow.TopicDescriptionRow.Name,
                            itemRow.InfoTypeDescriptionRow.Name, itemRow.ItemTypeDescriptionRow.ItemTypeID,
                            itemRow.DateCreated, itemRow.DateLastModified, itemRow.DocID);
        }

        private JournalItem ItemRowToJournalItem(CoreJournal.ItemRow itemRow)
        {
            if (itemRow == null || itemRow.RowState == System.Data.DataRowState.Deleted)
            {
                return null;
            }

			ItemInfo iinfo = ItemRowToItemInfo(itemRow);
            // Same Base64 decoding as elsewhere; a database null in Content becomes a null array.
            return new JournalItem(iinfo) { Content = (itemRow[DataSetItems.Item.ContentColumn] == DBNull.Value) ? null : Convert.FromBase64String(itemRow.Content) };
        }

        /// <summary>
        /// Null or empty names are published as errors and ignored; an existing topic is left as it
        /// is.
        /// </summary>
        internal void AddTopicIfNecessary(string topic)
        {
            if (string.IsNullOrEmpty(topic))
            {
                ExceptionManager.Publish(new ArgumentNullException("topic", "Cannot add an empty or null string as a topic"));
                return;
            }
            if (!IsTopicCached(topic))
                this.AddTopic(topic);
        }

        /// <summary>
        /// Adds the row with an empty description and saves it immediately. The RowUpdated handler
        /// then replaces the row's ID with the one the database assigned.
        /// </summary>
        private CoreJournal.TopicDescriptionRow AddTopic(string topic)
        {
            string newTopic = string.Copy(topic);
            string description = "";
            CoreJournal.TopicDescriptionRow newTopicRow =
                            DataSetItems.TopicDescription.AddTopicDescriptionRow(newTopic, description);
            TopicDescriptionTableAdapter.Update(newTopicRow);
            return newTopicRow;
        }

        internal void AddInfoTypeIfNecessary(string infoType)
        {
            if (string.IsNullOrEmpty(infoType))
            {
                ExceptionManager.Publish(new ArgumentNullException("infoType", "Cannot add an empty or null string as an InfoType"));
                return;
            }
            if (!IsInfoTypeCached(infoType))
                this.AddInfoType(infoType);
        }

        private CoreJournal.InfoTypeDescriptionRow AddInfoType(string infoType)
        {
            string newInfoType = string.Copy(infoType);
            string description = "";
            CoreJournal.InfoTypeDescriptionRow newInfoTypeRow =
                            DataSetItems.InfoTypeDescription.AddInfoTypeDescriptionRow(newInfoType, description);
            InfoTypeDescriptionTableAdapter.Update(newInfoTypeRow);
            return newInfoTypeRow;
        }

        private void AddItemTypeIfNecessary(Guid guid)
        {
            if (guid == System.Guid.Empty)
            {
                ExceptionManager.Publish(new ArgumentNullException("guid", "Cannot add an empty Guid as an ItemType"));
                return;
            }
            if (!IsItemTypeCached(guid))
                this.AddItemType(guid);
        }

        /// <summary>
        /// Display name and description come from the plugin manager for the Guid; an unknown type
        /// gets the fixed name "Unnamed ItemType".
        /// </summary>
        private CoreJournal.ItemTypeDescriptionRow AddItemType(Guid guid)
        {
            string name = PluginManager.PluginManager.PrettyNameFromItemType(guid);
            if (string.IsNullOrEmpty(name))
                name = "Unnamed ItemType";
            
            string description = PluginManager.PluginManager.DescriptionFromItemType(guid);
            CoreJournal.ItemTypeDescriptionRow newItemTypeRow =
                            DataSetItems.ItemTypeDescription.AddItemTypeDescriptionRow(name, description, guid);
            ItemTypeDescriptionTableAdapter.Update(newItemTypeRow);
            return newItemTypeRow;
        }

        /// <summary>
        /// Upserts by timestamp, topic, info type and item type. An existing row gets only new
        /// content and a new modification time. A new row gets creation and modification times set
        /// to now and a fresh DocID. Both paths also write these values back into the caller's
        /// JournalItem. The change stays in the cache until UpdateDatabase.
        /// </summary>
        internal void AddOrUpdateItem(JournalItem jitem)
        {
            string content = null;
            byte[] contentBytes = jitem.Content;
            if (contentBytes != null)
            {
                content = Convert.ToBase64String(contentBytes);
            }

            CoreJournal.ItemRow itemRow = FindItemRow(jitem.GetItemInfoCopy());
            if (itemRow != null)
            {
                // Item already stored in this date => update it
                jitem.DateLastModified = DateTime.Now;
                itemRow.DateLastModified = jitem.DateLastModified.ToUniversalTime();
                itemRow.Content = content;
            }
            else
            {
                // New item => add it
                DateTime dT = jitem.DateTimeStamp.ToUniversalTime();
                // These calls create and save any missing description rows, so the new item row
                // always has parents to refer to.
                CoreJournal.TopicDescriptionRow topicRow = GetTopicRow(jitem.Topic);
                CoreJournal.InfoTypeDescriptionRow infoTypeRow = GetInfoTypeRow(jitem.InfoType);
                CoreJournal.ItemTypeDescriptionRow itemTypeRow = GetItemTypeRow(jitem.ItemType);

                jitem.DateCreated = DateTime.Now;
                DateTime dtCreated = jitem.DateCreated.ToUniversalTime();
                jitem.DateLastModified = jitem.DateCreated;
                DateTime dtLastModified = jitem.DateLastModified.ToUniversalTime();
                jitem.DocID = Guid.NewGuid();
                DataSetItems.Item.AddItemRow(dtCreated, dtLastModified, dT, topicRow, infoTypeRow, itemTypeRow, content, jitem.DocID);
            }
        }

        /// <summary>
        /// Writes the whole cache, including rows not yet saved, through DataSet.WriteXml.
        /// </summary>
        internal void ExportItemsXML(string fileName)
        {
            DataSetItems.WriteXml(fileName);
        }

        /// <summary>
        /// Reads the file into a separate dataset, with DTD processing prohibited and no resolver,
        /// then merges it into the cache. Rows whose primary keys already exist are merged into the
        /// existing rows, and the rest are added. Nothing reaches the database until
        /// UpdateDatabase.
        /// </summary>
        internal void ImportItemsXML(string fileName)
        {
            CoreJournal tempJA = new CoreJournal();
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fileName, settings))
            {
                tempJA.ReadXml(reader);
            }
            DataSetItems.Merge(tempJA);
            tempJA.Dispose();
        }
        #endregion
        #endregion

        #region IJournalDatabase Members

        public bool IsClosed
        {
            get
            {
                if (Connection != null)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// DocIDs of all live items, in table order.
        /// </summary>
        public Guid[] DocIDs
        {
            get
            {
                var rows = from itemRow in DataSetItems.Item
                           where itemRow.RowState != System.Data.DataRowState.Deleted
                           select itemRow.DocID;

                return rows.ToArray();
            }
        }

        public bool IsEmpty
        {
            get
            {
                return (NumberOfItems == 0);
            }
        }

        /// <summary>
        /// Puts the GetJournalItem cursor back on the first row.
        /// </summary>
        public bool Rewind()
        {
            try
            {
                this.rowCursor = 0;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Forward-only cursor over the item table. A cursor of -1 means not started, so the first
        /// call rewinds. Deleted rows are skipped. Reaching the end returns null and resets the
        /// cursor to -1, so the next call starts again from the first row. Adding or removing rows
        /// while iterating shifts positions, because the cursor is a plain index.
        /// </summary>
        public JournalItem GetJournalItem()
        {
            if (this.rowCursor < 0)
                Rewind();

            if (this.rowCursor >= this.NumberOfItems)
            {
                this.rowCursor = -1;
                return null;
            }

            while (this.rowCursor < this.NumberOfItems)
            {
                CoreJournal.ItemRow itemRow = this.DataSetItems.Item[this.rowCursor];
                if ( itemRow.RowState != System.Data.DataRowState.Deleted )
                {
                    JournalItem jitem = ItemRowToJournalItem(itemRow);
                    this.rowCursor++;
                    return jitem;
                }
                this.rowCursor++;
            }
            return null;
        }

        /// <summary>
        /// Returns live items whose stored DateLastModified is at or after lastSyncDate. Stored
        /// values are UTC and are compared with the argument as given, without conversion.
        /// </summary>
        public JournalItem[] GetLastModifiedJournalItems(DateTime lastSyncDate)
        {
            List<JournalItem> journalItems = new List<JournalItem>();
            JournalItem journalItem;

            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                if (itemRow.RowState == System.Data.DataRowState.Deleted)
                    continue;
                if (itemRow.DateLastModified < lastSyncDate)
                    continue;

                journalItem = new JournalItem( ItemRowToItemInfo(itemRow)) { Content = (itemRow[DataSetItems.Item.ContentColumn] == DBNull.Value) 
                    ? null 
                    : Convert.FromBase64String(itemRow.Content) };
                journalItems.Add(journalItem);
                
            }

            return journalItems.ToArray();
        }

        public JournalItem[] GetJournalItems(ItemInfoFilter iiFilter)
        {
            List<JournalItem> journalItems = new List<JournalItem>();
            JournalItem journalItem;
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                // This conversion happens before the deleted check, but a deleted row gives a null
                // info that is skipped before Matches is called, so the null is never used.
                ItemInfo itemInfo = ItemRowToItemInfo(itemRow);
                if (itemRow.RowState == System.Data.DataRowState.Deleted)
                    continue;
                if (!itemInfo.Matches(iiFilter))
                    continue;

                journalItem = new JournalItem( itemInfo) { Content = (itemRow[DataSetItems.Item.ContentColumn] == DBNull.Value) 
                    ? null 
                    : Convert.FromBase64String(itemRow.Content) };

                journalItems.Add(journalItem);
            }

            return journalItems.ToArray();
        }

        public JournalItem[] GetJournalItems(ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo)
        {
            List<JournalItem> journalItems = new List<JournalItem>();
            JournalItem journalItem;
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                if (itemRow.RowState == System.Data.DataRowState.Deleted)
                    continue;
                if (!MatchesRow(itemRow, iiFilterFrom, iiFilterTo))
                    continue;

                journalItem = new JournalItem( ItemRowToItemInfo(itemRow)) { Content = (itemRow[DataSetItems.Item.ContentColumn] == DBNull.Value) 
                    ? null 
                    : Convert.FromBase64String(itemRow.Content) };
                journalItems.Add(journalItem);
            }

            return journalItems.ToArray();
        }

        /// <summary>
        /// Returns false for null or deleted rows; otherwise ItemInfo.Matches decides against the
        /// two bounds.
        /// </summary>
        private bool MatchesRow(CoreJournal.ItemRow row, ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo)
        {
            ItemInfo itemInfo = ItemRowToItemInfo(row);
            if (itemInfo == null)
            {
                return false;
            }

            return itemInfo.Matches(iiFilterFrom, iiFilterTo);
        }

        /// <summary>
        /// Returns the ID of the first live row matching selectInfo in table order, or -1 when none
        /// matches.
        /// </summary>
        public int GetItemID(ItemInfo selectInfo)
        {
            foreach (CoreJournal.ItemRow itemRow in DataSetItems.Item)
            {
                ItemInfo itemInfo = ItemRowToItemInfo(itemRow);
                if (itemInfo != null && itemInfo.Matches(selectInfo))
                    return itemRow.ID;
            }
            return -1;
        }

        /// <summary>
        /// Passes every live item date, in UTC and newest first, to DateHelper together with UTC
        /// versions of both reference times. A found date is converted back to local time; the
        /// default DateTime is returned unchanged, meaning nothing was found.
        /// </summary>
        public DateTime GetClosestDate(DateTime targetPointInTime, DateTime startPointInTime, DateSearchType dateSearchType)
        {
            var dates = (from row in DataSetItems.Item
                         where row.RowState != System.Data.DataRowState.Deleted
                         orderby row.DateAssigned descending
                         select row.DateAssigned).ToArray();
            DateTime validDate = DateHelper.GetClosestDate(targetPointInTime.ToUniversalTime(), startPointInTime.ToUniversalTime(), dateSearchType, dates);
            if(validDate != new DateTime())
                validDate =validDate.ToLocalTime();
            return validDate;
        }

        #endregion
    }
}
