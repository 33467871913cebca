using System;
using SeldeTia.SharedTypes;

namespace SeldeTia.DAL
{
	/// <summary>
	/// A journal's items as the full-text indexing reads them; implemented by the Jet data access layer
	/// (JournalDatabase) and by the business layer's journal cache.
	/// </summary>
	public interface IJournalDatabase
	{
		bool IsClosed { get; }
		bool IsEmpty { get; }
		int NumberOfItems { get; }
		Guid[] DocIDs { get; }
		bool Rewind();
		JournalItem GetJournalItem();
		JournalItem[] GetLastModifiedJournalItems(DateTime lastSyncDate);
		JournalItem[] GetJournalItems(ItemInfoFilter iiFilter);
		JournalItem[] GetJournalItems(ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo);
		int GetItemID(ItemInfo iinfo);
		DateTime GetClosestDate(DateTime targetPointInTime, DateTime startPointInTime, DateSearchType searchType);
	}
}
