/*
 * The documents that FTSIndexingEngine's index jobs read: one per journal item, named after the
 * item's DocID (so an item indexed again replaces itself and can be removed by name). Its text is
 * what the item's plugin gives as plain text, the same words in the same order as the plugin shows,
 * so that the word numbers of search hits point at the right words there. Its stored fields are the
 * item's DateAssigned (UTC, round-trip format), Topic, InfoType and ItemType, from which
 * MetaItemInfo.StringDictionaryToItemInfo gets the ItemInfo of a search hit back.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using dtSearch.Engine;
using SeldeTia.DAL;
using SeldeTia.SharedTypes;

namespace SeldeTia.BLL
{
	internal abstract class IndexDataSource : DataSource
	{
		private JournalItem[] jitems = new JournalItem[0];
		private int next;

		public static string MakeDocNameFromId(Guid docID)
		{
			return docID.ToString("B");
		}

		/// <summary>The items to index.</summary>
		protected abstract JournalItem[] SelectItems();

		public override bool Rewind()
		{
			jitems = SelectItems() ?? new JournalItem[0];
			next = 0;
			return jitems.Length > 0;
		}

		public override bool GetNextDoc()
		{
			while (next < jitems.Length)
			{
				JournalItem jitem = jitems[next++];
				// an item never saved has no DocID, so nothing could find or remove it
				if (jitem == null || jitem.DocID == Guid.Empty)
					continue;

				DocName = MakeDocNameFromId(jitem.DocID);
				DocText = PlainText(jitem);
				DocFields = new StringDictionary();
				DocFields.Add("DateAssigned", jitem.DateTimeStamp.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture));
				DocFields.Add("Topic", jitem.Topic);
				DocFields.Add("InfoType", jitem.InfoType);
				DocFields.Add("ItemType", jitem.ItemType.ToString());
				DocModifiedDate = jitem.DateLastModified;
				return true;
			}
			return false;
		}

		private static string PlainText(JournalItem jitem)
		{
			IPluginItem plugin = PluginManager.PluginManager.GetReusablePlugin(jitem.GetItemInfoCopy());
			if (plugin == null)
				return string.Empty;
			try
			{
				return plugin.ToPlainText(jitem) ?? string.Empty;
			}
			finally
			{
				PluginManager.PluginManager.ReleaseReusablePlugin(plugin);
			}
		}
	}

	/// <summary>Every item of the journal.</summary>
	internal class JournalDataSource : IndexDataSource
	{
		protected readonly IJournalDatabase journal;

		public JournalDataSource(IJournalDatabase journal)
		{
			this.journal = journal;
		}

		protected override JournalItem[] SelectItems()
		{
			return journal.GetJournalItems(new ItemInfoFilter());
		}
	}

	/// <summary>The items of the journal changed since a date.</summary>
	internal class DateLastModifiedJournalDataSource : JournalDataSource
	{
		private readonly DateTime lastSyncDate;

		public DateLastModifiedJournalDataSource(IJournalDatabase journal, DateTime lastSyncDate) : base(journal)
		{
			this.lastSyncDate = lastSyncDate;
		}

		protected override JournalItem[] SelectItems()
		{
			return journal.GetLastModifiedJournalItems(lastSyncDate);
		}
	}

	/// <summary>The items of the journal between two filters.</summary>
	internal class FilteredJournalDataSource : JournalDataSource
	{
		private readonly ItemInfoFilter filterFrom, filterTo;

		public FilteredJournalDataSource(IJournalDatabase journal, ItemInfoFilter filterFrom, ItemInfoFilter filterTo) : base(journal)
		{
			this.filterFrom = filterFrom;
			this.filterTo = filterTo;
		}

		protected override JournalItem[] SelectItems()
		{
			return journal.GetJournalItems(filterFrom, filterTo);
		}
	}

	/// <summary>The items given.</summary>
	internal class ItemCollectionDataSource : IndexDataSource
	{
		private readonly JournalItem[] jitems;

		public ItemCollectionDataSource(JournalItem[] jitems)
		{
			this.jitems = jitems;
		}

		protected override JournalItem[] SelectItems()
		{
			return jitems;
		}
	}

	/// <summary>One item.</summary>
	internal class RecordDataSource : ItemCollectionDataSource
	{
		public RecordDataSource(JournalItem jitem) : base(new JournalItem[] { jitem }) { }
	}
}
