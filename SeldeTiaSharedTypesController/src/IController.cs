/*
 * Declares the contract for a journal controller: opening a journal and tracking logon state,
 * navigating to days and items, creating, saving, deleting, modifying, printing and exporting
 * single items or collections, and managing topics and info types. Callers read state through the
 * get-only flags and counters and react to the change events instead of polling. Day events
 * deliver a DayEventArgs and item events an ItemEventArgs.
 */
namespace SeldeTia.SharedTypes
{
	using System;

	using SeldeTia.BLL;
	using SeldeTia.ItemCollection;

	/// <summary>
	/// Result returned by OpenJournal, telling LoggedOn apart from the three other outcomes.
	/// </summary>
	public enum LogonState
	{
		LogonFailed,
		FileDoesNotExist,
		UserCanceled,
		LoggedOn
	}

	/// <summary>
	/// The journal-level delegates take no arguments, so handlers must query the controller itself
	/// for the new state.
	/// </summary>
	public delegate void JournalOpenNoUserEventHandler();
	public delegate void JournalOpenedEventHandler();
	public delegate void JournalClosedEventHandler();
	/// <summary>
	/// Day and item delegates follow the sender plus EventArgs pattern, carrying a date or an
	/// ItemInfo.
	/// </summary>
	public delegate void DayCreatedEventHandler(object sender, DayEventArgs e);
	public delegate void DayDeletedEventHandler(object sender, DayEventArgs e);
	public delegate void DaySavedEventHandler(object sender, DayEventArgs e);
	public delegate void ItemCreatedEventHandler(object sender, ItemEventArgs e);
	public delegate void ItemDeletedEventHandler(object sender, ItemEventArgs e);
	public delegate void ItemAddedEventHandler(object sender, ItemEventArgs e);
	public delegate void ItemClosedEventHandler(object sender, ItemEventArgs e);
	public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);

	public interface IController 
	{
		Journal ActiveJournal { get;set; }
		UserInfo ActiveUser { get; }
		int NumberOfItems { get; }
		MetaItemInfo MetaItemInfo { get;set; }
		IPluginItem[] OpenPluginItems { get; }
		bool IsLogonInProgress { get; }
		bool IsJournalOpen { get; }
		bool IsUserLoggedOn { get; }
		bool IsClosing { get; }
		
		bool ExistsDay(DateTime date);
		bool IsDayOpen(DateTime date);

		event JournalOpenNoUserEventHandler JournalOpenNoUser;
		event JournalOpenedEventHandler JournalOpened;
		event JournalClosedEventHandler JournalClosed;
		event DayCreatedEventHandler DayCreated;
		event DayDeletedEventHandler DayDeleted;
		event DaySavedEventHandler DaySaved;
		event ItemCreatedEventHandler ItemCreated;
		event ItemDeletedEventHandler ItemDeleted;
		/// <summary>
		/// ItemOpened is typed with ItemAddedEventHandler, so subscribers must supply that delegate
		/// type.
		/// </summary>
		event ItemAddedEventHandler ItemOpened;
		event ItemClosedEventHandler ItemClosed;
		event ActiveItemChangedEventHandler ActiveItemChanged;

		/// <summary>
		/// Commands arrive as a caller ID plus a string action name rather than as typed methods.
		/// </summary>
		void DoCommand(int callerID, string action);
		/// <summary>
		/// A date target returns only a success flag, while the ItemInfo and ItemInfoFilter
		/// overloads return the plugin item reached.
		/// </summary>
		bool NavigateTo(DateTime date);
		IPluginItem NavigateTo(ItemInfo iinfo);
		IPluginItem NavigateTo(ItemInfoFilter iinfo);
		LogonState OpenJournal(string journalPathAndName);
		ItemInfo[] GetJournalContent();
		JournalItem[] GetOpenJournalItems();
		JournalItem[] GetOpenJournalItems(ItemInfoFilter iinfo);
		JournalItem GetOpenJournalItem(ItemInfo iinfo);
		IPluginItem GetPlugin(ItemInfo iinfo);

		void CreateItem();
		/// <summary>
		/// Unlike the parameterless overload, this one reports success as a bool.
		/// </summary>
		bool CreateItem(ItemInfo iinfo);
		void CloseItem(ItemInfo iinfo);
		void SaveItem(ItemInfo iinfo);
		void DeleteItem(ItemInfo iinfo);
		void ModifyItem(JournalItem changingItem, ItemInfoFilter changeTemplate);
		void PrintItem(ItemInfo iinfo);
		void ExportItem(ItemInfo iinfo);

		JournalItem[] OpenItemCollection(ItemInfoFilter selectFilter);
		void CloseItemCollection(JournalItemCollection ic);
		void SaveItemCollection(JournalItemCollection ic);
		void DeleteItemCollection(JournalItemCollection ic);
		void ModifyItemCollection(JournalItemCollection ic, ItemInfoFilter changeTemplate);
		void PrintItemCollection(JournalItemCollection ic);
		void ExportItemCollection(JournalItemCollection ic);

		void CreateTopic(string topic);
		void DeleteTopic(string topic);

		void CreateInfoType(string infoType);
		void DeleteInfoType(string infoType);
		string GetInfoTypeFromUser(string title);
		string GetTopicFromUser(string title);

		/// <summary>
		/// ReLogon exchanges an earlier caller ID for a new int; ValidateUser returns a UserInfo
		/// for a name and password.
		/// </summary>
		int ReLogon(int oldCallerID);
		UserInfo ValidateUser(string userName, string passWord);

	}
}
