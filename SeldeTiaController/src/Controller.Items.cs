using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SeldeTia.Dialogs;
using SeldeTia.Exceptions;
using SeldeTia.ItemCollection;
using SeldeTia.PluginManager;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	/// <summary>
	/// Items and item collections: create, open, close, save, delete and modify, with the events
	/// the tools follow.
	/// </summary>
	public partial class Controller
	{
		/// <summary>How an item opened by the controller goes into the work area: loaded and shown.</summary>
		private const ItemLoadType DisplayLoad = ItemLoadType.LoadAndDisplay;

		#region Queries

		/// <summary>Every item of the journal, or none with no journal.</summary>
		public ItemInfo[] GetJournalContent()
		{
			return this.activeJournal == null ? new ItemInfo[0] : this.activeJournal.GetItemInfos(new ItemInfoFilter());
		}

		public JournalItem[] GetOpenJournalItems()
		{
			return this.workArea.GetJournalItems();
		}

		public JournalItem[] GetOpenJournalItems(ItemInfoFilter iinfo)
		{
			return this.workArea.GetJournalItems(iinfo ?? new ItemInfoFilter());
		}

		public JournalItem GetOpenJournalItem(ItemInfo iinfo)
		{
			return this.workArea.GetJournalItem(iinfo);
		}

		public IPluginItem GetPlugin(ItemInfo iinfo)
		{
			return this.workArea.GetPluginItem(iinfo);
		}

		#endregion

		#region Create and open

		/// <summary>
		/// Asks for a new item (dlgNewItem) and creates it. A cancel does nothing: this can run
		/// from the command processor's exception handler.
		/// </summary>
		public void CreateItem()
		{
			this.CheckUserLoggedOn();
			this.CreateItemFromUser(this.selectedDay != default(DateTime) ? this.selectedDay
				: (this.workArea.HasActiveDate ? this.workArea.ActiveDate : DateTime.MinValue));
		}

		private bool CreateItemFromUser(DateTime date)
		{
			if (PluginManager.PluginManager.ItemTypes.Length == 0)
			{
				MessageBox.Show(Resources.NoPluginInstalled, Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			ItemInfo iinfo;
			using (dlgNewItem dlg = new dlgNewItem(this.activeJournal, this.activeUser, date))
			{
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				DateTime now = DateTime.Now;
				iinfo = new ItemInfo(dlg.Date.Date + dlg.Time.TimeOfDay, dlg.Topic, dlg.InfoType,
					PluginManager.PluginManager.ItemTypeFromPrettyName(dlg.ItemType), now, now, Guid.NewGuid());
			}
			return this.CreateItem(iinfo);
		}

		/// <summary>The user's default item on that day, at the present time of day.</summary>
		private bool CreateDefaultItem(DateTime date)
		{
			DateTime now = DateTime.Now;
			Guid itemType = this.activeUser.DefaultItemType != Guid.Empty ? this.activeUser.DefaultItemType : PluginManager.PluginManager.GetDefaultItemGuid();
			return this.CreateItem(new ItemInfo(date.Date + now.TimeOfDay, this.activeUser.DefaultTopic,
				this.activeUser.DefaultInfoType, itemType, now, now, Guid.NewGuid()));
		}

		/// <summary>
		/// Adds the item to the journal (ItemCreated), opens it in the work area (ItemOpened),
		/// tells of a new day (DayCreated) and makes it the active item.
		/// </summary>
		/// <exception cref="InvalidItemException">The item lacks a date, topic, info type or type.</exception>
		public bool CreateItem(ItemInfo iinfo)
		{
			this.CheckUserLoggedOn();
			if (!ItemInfo.Validate(iinfo))
			{
				throw new InvalidItemException("The new item lacks a date, topic, info type or item type.");
			}
			if (!this.MayWrite)
			{
				return false;
			}
			bool isNewDay = !this.activeJournal.ExistsDay(iinfo.Date);
			JournalItem jitem = new JournalItem(iinfo);
			this.activeJournal.AddOrUpdateItem(jitem);
			this.activeJournal.UpdateDatabase();
			ItemInfo created = jitem.GetItemInfoCopy();
			this.RaiseItemCreated(created);

			this.workArea.AddItem(jitem, DisplayLoad, false);
			this.RaiseItemOpened(created);
			if (isNewDay)
			{
				this.RaiseDayCreated(created.Date);
			}
			this.NavigateTo(created);
			return true;
		}

		/// <summary>Opens the journal's items that match the filter in the work area.</summary>
		public JournalItem[] OpenItemCollection(ItemInfoFilter selectFilter)
		{
			this.CheckUserLoggedOn();
			JournalItem[] jitems = this.activeJournal.GetJournalItems(selectFilter);
			this.workArea.BeginUpdate();
			try
			{
				foreach (JournalItem jitem in jitems)
				{
					if (!this.workArea.ExistsItem(jitem.GetItemInfoCopy()))
					{
						this.workArea.AddItem(jitem, DisplayLoad, false);
						this.RaiseItemOpened(jitem.GetItemInfoCopy());
					}
				}
			}
			finally
			{
				this.workArea.EndUpdate();
			}
			return jitems;
		}

		#endregion

		#region Close and save

		/// <summary>Saves the item when it was changed (and the user may write), then closes it.</summary>
		public void CloseItem(ItemInfo iinfo)
		{
			if (iinfo == null || !this.workArea.ExistsItem(iinfo))
			{
				return;
			}
			IPluginItem plugin = this.workArea.GetPluginItem(iinfo);
			if (plugin != null && plugin.NeedToSaveItemToJournal)
			{
				this.SaveItem(iinfo);
			}
			this.workArea.CloseItem(iinfo);
			this.RaiseItemClosed(iinfo);
		}

		public void CloseItemCollection(JournalItemCollection ic)
		{
			foreach (JournalItem jitem in ic.Items)
			{
				this.CloseItem(jitem.GetItemInfoCopy());
			}
		}

		/// <summary>Writes the open item's content to the journal and its index; DaySaved.</summary>
		public void SaveItem(ItemInfo iinfo)
		{
			if (this.SaveItemContent(iinfo))
			{
				this.activeJournal.UpdateDatabase();
				this.RaiseDaySaved(iinfo.Date);
			}
		}

		/// <summary>Saves every item of the collection; DaySaved once for each day.</summary>
		public void SaveItemCollection(JournalItemCollection ic)
		{
			this.SaveItems(ic.Items, false);
		}

		/// <summary>
		/// Saves the changed open items that match the filter (an empty filter: all of them), as the
		/// autosave timer and SaveDayAll do.
		/// </summary>
		public void SaveItemCollection(ItemInfoFilter filter)
		{
			if (this.IsUserLoggedOn)
			{
				this.SaveItems(this.workArea.GetJournalItems(filter), true);
			}
		}

		private void SaveItems(JournalItem[] jitems, bool onlyModified)
		{
			List<DateTime> days = new List<DateTime>();
			foreach (JournalItem jitem in jitems)
			{
				ItemInfo iinfo = jitem.GetItemInfoCopy();
				IPluginItem plugin = this.workArea.GetPluginItem(iinfo);
				if ((!onlyModified || (plugin != null && plugin.NeedToSaveItemToJournal)) && this.SaveItemContent(iinfo)
					&& !days.Contains(iinfo.Date))
				{
					days.Add(iinfo.Date);
				}
			}
			if (days.Count > 0)
			{
				this.activeJournal.UpdateDatabase();
			}
			foreach (DateTime day in days)
			{
				this.RaiseDaySaved(day);
			}
		}

		/// <summary>The plugin's content into the item, the item into the journal and the index.</summary>
		private bool SaveItemContent(ItemInfo iinfo)
		{
			JournalItem jitem = iinfo == null ? null : this.workArea.GetJournalItem(iinfo);
			if (jitem == null || !this.MayWrite)
			{
				return false;
			}
			IPluginItem plugin = this.workArea.GetPluginItem(iinfo);
			if (plugin != null)
			{
				plugin.StoreToItem(jitem);
				plugin.NeedToSaveItemToJournal = false;
			}
			this.activeJournal.AddOrUpdateItem(jitem);
			if (this.activeJournal.FullTextSearchIndexExists())
			{
				this.activeJournal.UpdateFullTextSearchIndex(jitem);
			}
			return true;
		}

		#endregion

		#region Delete

		/// <summary>Deletes the item after the user confirmed it.</summary>
		public void DeleteItem(ItemInfo iinfo)
		{
			if (iinfo == null)
			{
				return;
			}
			JournalItem open = this.workArea.GetJournalItem(iinfo);
			ItemInfo stored = open != null ? open.GetItemInfoCopy() : iinfo;
			if (Confirm(string.Format(Resources.DELETE_ACTIVE_ITEM, DisplayName(stored)), Caption))
			{
				this.DeleteItems(new ItemInfo[] { stored });
			}
		}

		/// <summary>Deletes the items of the collection after one confirmation.</summary>
		public void DeleteItemCollection(JournalItemCollection ic)
		{
			if (ic.Count == 0)
			{
				return;
			}
			List<string> names = new List<string>();
			foreach (JournalItem jitem in ic.Items)
			{
				names.Add(DisplayName(jitem.GetItemInfoCopy()));
			}
			if (Confirm(string.Format(Resources.DELETE_ACTIVE_ITEM, string.Join(Environment.NewLine, names.ToArray())), Caption))
			{
				this.DeleteItems(JournalItem.ToItemInfos(ic.Items));
			}
		}

		/// <summary>
		/// Removes the items from the work area, the journal and the index. Days left without
		/// items are told first (DayDeleted, while their items are still open), then each item
		/// closes (ItemClosed) and, once gone from the journal, ItemDeleted.
		/// </summary>
		private void DeleteItems(ItemInfo[] iinfos)
		{
			if (!this.MayWrite || iinfos.Length == 0)
			{
				return;
			}
			List<DateTime> days = new List<DateTime>();
			foreach (ItemInfo iinfo in iinfos)
			{
				if (!days.Contains(iinfo.Date))
				{
					days.Add(iinfo.Date);
				}
			}
			foreach (DateTime day in days)
			{
				ItemInfo[] left = Array.FindAll(this.activeJournal.GetItemInfos(DayFilter(day)), i => !Array.Exists(iinfos, d => d.Matches(i)));
				if (left.Length == 0)
				{
					this.RaiseDayDeleted(day);
				}
			}
			foreach (ItemInfo iinfo in iinfos)
			{
				if (this.workArea.ExistsItem(iinfo))
				{
					IPluginItem plugin = this.workArea.GetPluginItem(iinfo);
					if (plugin != null)
					{
						plugin.DeleteItem();
					}
					this.workArea.CloseItem(iinfo);
					this.RaiseItemClosed(iinfo);
				}
				this.activeJournal.DeleteItem(iinfo);
			}
			this.activeJournal.UpdateDatabase();
			if (this.activeJournal.FullTextSearchIndexExists())
			{
				this.activeJournal.RemoveFromFullTextSearchIndex(iinfos);
			}
			foreach (ItemInfo iinfo in iinfos)
			{
				this.RaiseItemDeleted(iinfo);
			}
		}

		#endregion

		#region Modify

		/// <summary>Asks for the item's new date, time, topic and info type (dlgModifyItem).</summary>
		private void ModifyItemFromUser(ItemInfo existing)
		{
			if (existing == null)
			{
				return;
			}
			using (dlgModifyItem dlg = new dlgModifyItem())
			{
				foreach (string topic in this.activeJournal.Topics)
					dlg.itemSelectorModified.ComboEditorTopic.Items.Add(topic);
				foreach (string infoType in this.activeJournal.InfoTypes)
					dlg.itemSelectorModified.ComboEditorInfoType.Items.Add(infoType);

				dlg.itemSelectorExisting.CalendarComboDate.Value = existing.Date;
				dlg.itemSelectorExisting.MaskedEditTime.Value = existing.Date + existing.Time;
				dlg.itemSelectorExisting.ComboEditorTopic.Value = existing.Topic;
				dlg.itemSelectorExisting.ComboEditorInfoType.Value = existing.InfoType;
				dlg.itemSelectorExisting.Enabled = false;
				ItemTypeInfo iti = PluginManager.PluginManager.ItemTypeInfoFromItemType(existing.ItemType);
				dlg.itemTypeSelector1.ComboEditorItemType.Items.Add(iti);
				dlg.itemTypeSelector1.ComboEditorItemType.Value = iti;
				dlg.itemTypeSelector1.ComboEditorItemType.ReadOnly = true;

				dlg.itemSelectorModified.CalendarComboDate.Value = existing.Date;
				dlg.itemSelectorModified.MaskedEditTime.Value = existing.Date + existing.Time;
				dlg.itemSelectorModified.ComboEditorTopic.Value = existing.Topic;
				dlg.itemSelectorModified.ComboEditorInfoType.Value = existing.InfoType;

				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				ItemInfoFilter template = new ItemInfoFilter(new ItemInfo(dlg.itemSelectorModified.Date.Date + dlg.itemSelectorModified.Time,
					dlg.itemSelectorModified.Topic, dlg.itemSelectorModified.InfoType, existing.ItemType,
					existing.DateCreated, DateTime.Now, existing.DocID));
				this.ModifyItem(this.workArea.GetJournalItem(existing), template);
			}
		}

		/// <summary>Gives the item the template's date, time, topic or info type; then makes it active.</summary>
		public void ModifyItem(JournalItem changingItem, ItemInfoFilter changeTemplate)
		{
			if (changingItem == null || changeTemplate == null)
			{
				return;
			}
			ItemInfo modified = this.ModifyItems(new JournalItem[] { changingItem }, changeTemplate);
			if (modified != null)
			{
				this.NavigateTo(modified);
			}
		}

		/// <summary>
		/// Gives every item of the collection the template's values (the collection's own filter
		/// is not used: some containers leave it empty).
		/// </summary>
		public void ModifyItemCollection(JournalItemCollection ic, ItemInfoFilter changeTemplate)
		{
			if (changeTemplate != null)
			{
				this.ModifyItems(ic.Items, changeTemplate);
			}
		}

		/// <summary>
		/// Moves the items in the journal and the work area. Each old place is gone (ItemDeleted)
		/// and each new one made (ItemCreated); an emptied day is told before, a new day after.
		/// </summary>
		/// <returns>The last item's new place, or null when nothing changed.</returns>
		private ItemInfo ModifyItems(JournalItem[] jitems, ItemInfoFilter changeTemplate)
		{
			if (!this.MayWrite || jitems.Length == 0)
			{
				return null;
			}
			List<ItemInfo> olds = new List<ItemInfo>();
			List<ItemInfo> news = new List<ItemInfo>();
			foreach (JournalItem jitem in jitems)
			{
				ItemInfo old = jitem.GetItemInfoCopy();
				ItemInfo changed = new ItemInfo(old);
				changed.Modify(changeTemplate);
				if (!changed.Matches(old))
				{
					olds.Add(old);
					news.Add(changed);
				}
			}
			if (olds.Count == 0)
			{
				return null;
			}

			List<DateTime> newDays = new List<DateTime>();
			foreach (ItemInfo changed in news)
			{
				if (!this.activeJournal.ExistsDay(changed.Date) && !newDays.Contains(changed.Date))
				{
					newDays.Add(changed.Date);
				}
			}
			List<DateTime> oldDays = new List<DateTime>();
			foreach (ItemInfo old in olds)
			{
				if (!oldDays.Contains(old.Date) && !news.Exists(n => n.Date == old.Date)
					&& Array.TrueForAll(this.activeJournal.GetItemInfos(DayFilter(old.Date)), i => olds.Exists(o => o.Matches(i))))
				{
					oldDays.Add(old.Date);
					this.RaiseDayDeleted(old.Date);
				}
			}

			for (int i = 0; i < olds.Count; i++)
			{
				// the work area re-adds a moved item unchanged: its unsaved content is stored first
				IPluginItem plugin = this.workArea.GetPluginItem(olds[i]);
				if (plugin != null && plugin.NeedToSaveItemToJournal)
				{
					this.SaveItemContent(olds[i]);
				}
				this.activeJournal.ModifyItemInfo(olds[i], news[i]);
				if (this.workArea.ExistsItem(olds[i]))
				{
					this.workArea.ModifyItem(olds[i], changeTemplate);
				}
			}
			this.activeJournal.UpdateDatabase();
			if (this.activeJournal.FullTextSearchIndexExists())
			{
				// the index keeps each item's day, topic and info type: the moved items are indexed at their new places
				this.activeJournal.UpdateFullTextSearchIndex(news.ConvertAll(this.activeJournal.GetJournalItem).ToArray());
			}

			for (int i = 0; i < olds.Count; i++)
			{
				this.RaiseItemDeleted(olds[i]);
				this.RaiseItemCreated(news[i]);
			}
			foreach (DateTime day in newDays)
			{
				this.RaiseDayCreated(day);
			}
			return news[news.Count - 1];
		}

		#endregion

		/// <summary>Copies the active item's content to the clipboard.</summary>
		private void CopyItem()
		{
			IPluginItem plugin = this.workArea.GetActivePluginItem();
			if (plugin != null)
			{
				plugin.CopyContent();
			}
		}
	}
}
