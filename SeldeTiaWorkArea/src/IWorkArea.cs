/*
 * Defines the work area contract: access to the hosting control, the active date and item, and
 * lookup, add, close, modify and navigate operations over journal items and their plugin items,
 * chosen by item info or by filter. The delegate gives the signature for handlers of active-date
 * changes. Callers can wrap a batch of changes between BeginUpdate and EndUpdate, as
 * WorkArea.ModifyItem does around its re-add.
 */
using System;

namespace SeldeTia.WorkArea
{
	public delegate void ActiveDateChangedEventHandler(object sender, ActiveDateChangedEventArgs e);

	public interface IWorkArea
	{
		System.Windows.Forms.Control Control{get;}

		System.DateTime ActiveDate {get;}

		SharedTypes.ItemInfo ActiveItemInfo {get;}

		bool IsPluginDisplayed(SharedTypes.ItemInfo iinfo);

		bool HasActiveDate {get;}

		bool ExistsDay(System.DateTime date);

		bool ExistsItem(SharedTypes.ItemInfo iinfo);

		/// <summary>
		/// Takes the active date, its neighbors as GetNeighborDates reports them, and a candidate
		/// date; WorkArea compares only their calendar days.
		/// </summary>
		bool CanReplaceActiveDateContainer(System.DateTime activeDate, System.DateTime leftDate, System.DateTime rightDate, System.DateTime newDate);

		void AddItem(SharedTypes.JournalItem jitem);

		void AddItem(SharedTypes.JournalItem jitem, SharedTypes.ItemLoadType loadType, bool isModified);

		bool CloseItem(SharedTypes.ItemInfo iinfo);

		bool ModifyItem(SharedTypes.ItemInfo oldInfo, SharedTypes.ItemInfoFilter newInfo);

		SharedTypes.IPluginItem SetActiveItem(SharedTypes.ItemInfo iinfo);

		SharedTypes.ItemInfo GetActiveItemInfo();

		SharedTypes.JournalItem GetJournalItem(SharedTypes.ItemInfo iinfo);

		SharedTypes.JournalItem GetJournalItem(SharedTypes.IPluginItem plugin);

		SharedTypes.JournalItem[] GetJournalItems(SharedTypes.ItemInfoFilter iiFilter);

		SharedTypes.JournalItem[] GetJournalItems();
	
		SharedTypes.ItemInfo[] GetItemInfos(SharedTypes.ItemInfoFilter iiFilter);

		SharedTypes.IPluginItem GetActivePluginItem();

		SharedTypes.IPluginItem GetPluginItem(SharedTypes.ItemInfo iinfo);

		SharedTypes.IPluginItem[] GetPluginItems(SharedTypes.ItemInfoFilter iiFilter);

		SharedTypes.IPluginItem[] GetPluginItems();
	
		SharedTypes.JournalItem[] ModifyItemCollection(SharedTypes.ItemInfoFilter iinfoOld, SharedTypes.ItemInfoFilter iinfoNew);

		SharedTypes.ItemInfo[] CloseItemCollection(SharedTypes.ItemInfoFilter iinfo);

		bool NavigateTo(System.DateTime date);

		bool NavigateTo(SharedTypes.ItemInfoBase iinfo);

		/// <summary>
		/// Both out values fall back to the day of activeDate when no open date lies on that side.
		/// </summary>
		void GetNeighborDates(DateTime activeDate, out DateTime leftDate, out DateTime rightDate);

		void BeginUpdate();

		void EndUpdate();
	}
}
