/*
 * Wraps a MultipleItemCollectionContainer behind IWorkArea and forwards item lookups, adds,
 * closes, activation and navigation to it. Most public members first check their arguments and the
 * container for null and then return null, false or an empty array instead of calling through.
 * Composite operations are built from the single-item ones: ModifyItem closes, changes and re-adds
 * an item, and the collection methods loop over the items a filter selects. The open days,
 * neighbor days and day-based navigation are all derived from the dates of the journal items the
 * container holds.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using SeldeTia.UIContainers;
using SeldeTia.SharedTypes;


namespace SeldeTia.WorkArea
{
	public class WorkArea:IWorkArea
	{
		/// <summary>
		/// Set once by the constructor and never reassigned; the null checks throughout let it be
		/// null.
		/// </summary>
		private MultipleItemCollectionContainer _MICContainer;
		private ActiveDateChangedEventHandler _ActiveDateChanged;
		
		public WorkArea(MultipleItemCollectionContainer micContainer)
		{
			_MICContainer = micContainer;
		}

		protected MultipleItemCollectionContainer MICContainer 
		{
			get	{ return _MICContainer;}
		}
		
		/// <summary>
		/// Explicit add/remove accessors keep the handlers in the private delegate field, and
		/// RaiseActiveDateChanged invokes it only when at least one handler is attached.
		/// </summary>
		public event ActiveDateChangedEventHandler ActiveDateChanged 
		{
			add{_ActiveDateChanged += value;}
			remove{_ActiveDateChanged -= value;} 
		}

		protected virtual void RaiseActiveDateChanged(ActiveDateChangedEventArgs e) 
		{
			if (_ActiveDateChanged!=null)
			{
				_ActiveDateChanged(this, e);
			}
		}

		public Control Control 
		{
			get 
			{
				if(MICContainer == null)
				{
					return null;
				}
				return MICContainer.UIContainer.Control;
			}
		}


		public System.DateTime ActiveDate
		{
			get 
			{
				// With no active item this returns default(DateTime), midnight of 1 January of
				// year 1, which HasActiveDate reads as having no active date.
				if(ActiveItemInfo == null)
				{
					return new DateTime();
				}
				return ActiveItemInfo.Date;
			}
		}

		public ItemInfo ActiveItemInfo
		{
			get 
			{
				if(MICContainer == null)
				{
					return null;
				}
				if(MICContainer.ActiveItem == null)
				{
					return null;
				}

				return MICContainer.ActiveItem.GetItemInfoCopy();
			}
		}


		public bool IsPluginDisplayed(ItemInfo iinfo)
		{
			if(iinfo == null)
			{
				return false;
			}

			if(MICContainer == null)
			{
				return false;
			}

			return MICContainer.IsPluginDisplayed(iinfo);
		}

		public bool HasActiveDate
		{
			get 
			{
				return ActiveDate != new DateTime();
			}
		}

		public bool ExistsDay(System.DateTime date)
		{
			foreach(JournalItem currItem in GetJournalItems())
			{
				// The item date is compared with the argument's midnight, so any time of day in
				// date is ignored and only items whose Date has no time part can match.
				if(currItem.Date == date.Date)
				{
					return true;
				}
			}

			return false;
		}

		public bool ExistsItem(ItemInfo iinfo)
		{
			if(iinfo == null)
			{
				return false;
			}
			return(GetJournalItem(iinfo) != null);
		}



		public bool CanReplaceActiveDateContainer(DateTime activeIn, DateTime leftIn, DateTime rightIn, DateTime newIn)
		{
			DateTime activeOut = activeIn.Date;
			DateTime leftOut = leftIn.Date;
			DateTime rightOut = rightIn.Date;
			DateTime newOut = newIn.Date;

			// All four values are cut to their day first. A true result comes from either case:
			// active is its own left neighbor and the new day is earlier, active is its own right
			// neighbor and the new day is later, or the new day lies strictly between the
			// neighbors. Example: left 3rd, active 5th, right 8th: new 6th gives true and new 8th
			// gives false; left 5th, active 5th, new 2nd gives true.
			if((activeOut == leftOut)&&(newOut < activeOut))
			{
				return true;
			}

			if((activeOut == rightOut)&&(newOut > activeOut))
			{
				return true;
			}

			if((newOut > leftOut)&&(newOut < rightOut))
			{
				return true;
			}

			return false;
		}


		public void BeginUpdate()
		{
			if(MICContainer == null)
			{
				return;
			}

			MICContainer.UIContainer.BeginUpdate();
		}

		public void EndUpdate()
		{
			if(MICContainer == null)
			{
				return;
			}

			MICContainer.UIContainer.EndUpdate();
		}
		public void AddItem(JournalItem jitem)
		{
			if(jitem == null)
			{
				return;
			}

			// Items added through this overload are not loaded and are not marked modified.
			AddItem(jitem, ItemLoadType.NoLoad, false);
		}

		public void AddItem(JournalItem jitem, ItemLoadType loadType, bool isModified)
		{
			if(jitem == null)
			{
				return;
			}

			if(MICContainer == null)
			{
				return;
			}

			// If the item's info already resolves to an open item, the add is skipped without
			// notice, so adding a duplicate does nothing.
			if(!ExistsItem(jitem.GetItemInfoCopy()))
			{
				MICContainer.AddItem(jitem, loadType, isModified);
			}
		}

		public bool CloseItem(ItemInfo iinfo)
		{
			if(iinfo == null)
			{
				return false;
			}

			if(MICContainer == null)
			{
				return false;
			}


			return MICContainer.CloseItem(iinfo);
		}

		public ItemInfo[] CloseItemCollection(ItemInfoFilter iiFilter)
		{
			ArrayList closeList = new ArrayList();
			ItemInfo closeInfo;
			
			foreach(JournalItem item in this.GetJournalItems(iiFilter))
			{
				// The info is captured before the close so that it can still be returned
				// afterwards; only items whose close succeeded are listed.
				closeInfo = item.GetItemInfoCopy();
				
				if(this.CloseItem(closeInfo))
				{
					closeList.Add(closeInfo);
				}
			}

			return (ItemInfo[])(closeList.ToArray(typeof(ItemInfo)));
		}

		public IPluginItem SetActiveItem(ItemInfo iinfo)
		{
			if(iinfo == null)
			{
				return null;
			}

			// An unknown item returns null without reaching the container.
			if(!ExistsItem(iinfo))
			{
				return null;
			}
								
			if(MICContainer == null)
			{
				return null;
			}


			return MICContainer.SetActiveItem(iinfo);
		}

		public JournalItem GetJournalItem(ItemInfo iinfo)
		{
			if(iinfo == null)
			{
				return null;
			}

			if(MICContainer == null)
			{
				return null;
			}

			return MICContainer.GetJournalItem(iinfo);
		}

		public JournalItem GetJournalItem(IPluginItem plugin)
		{
			if(plugin == null)
			{
				return null;
			}

			// The lookup goes through the plugin's ItemInfo, so a plugin whose info matches no
			// open item gives null.
			return GetJournalItem(plugin.ItemInfo);
		}

		public JournalItem[] GetJournalItems(ItemInfoFilter iinfo)
		{
			if(iinfo == null)
			{
				return new JournalItem[]{};
			}

			if(MICContainer == null)
			{
				return new JournalItem[]{};
			}

			return _MICContainer.GetJournalItems(iinfo);
		}


		public JournalItem[] GetJournalItems()
		{
			if(MICContainer == null)
			{
				return new JournalItem[]{};
			}

			return _MICContainer.GetJournalItems();
		}

		public ItemInfo[] GetItemInfos(ItemInfoFilter iiFilter)
		{
			if(iiFilter == null)
			{
				return new ItemInfo[]{};
			}

			if(MICContainer == null)
			{
				return new ItemInfo[]{};
			}

			return MICContainer.GetItemInfos(iiFilter);
		}

		public IPluginItem GetPluginItem(ItemInfo iinfo)
		{
			if(iinfo == null)
			{
				return null;
			}

			if(MICContainer == null)
			{
				return null;
			}

			return MICContainer.GetPluginItem(iinfo);
		}


		public IPluginItem[] GetPluginItems(ItemInfoFilter iinfo)
		{
			if(iinfo == null)
			{
				return new IPluginItem[]{};
			}

			if(MICContainer == null)
			{
				return new IPluginItem[]{};
			}

			return MICContainer.GetPluginItems(iinfo);
		}

		public IPluginItem[] GetPluginItems()
		{
			if(_MICContainer == null)
			{
				return new IPluginItem[]{};
			}

			return _MICContainer.GetPluginItems();
		}

		public ItemInfo GetActiveItemInfo()
		{
			if(MICContainer == null)
			{
				return null;
			}

			return MICContainer.GetActiveItemInfo();
		}

		public IPluginItem GetActivePluginItem()
		{
			if(MICContainer == null)
			{
				return null;
			}

			ItemInfo activeInfo = MICContainer.GetActiveItemInfo();

			if(activeInfo == null)
			{
				return null;
			}


			return MICContainer.GetPluginItem(activeInfo);
		}


		public bool ModifyItem(ItemInfo selectInfo, ItemInfoFilter changeTemplate)
		{
			if((selectInfo == null)||(changeTemplate == null))
			{
				return false;
			}

			JournalItem oldItem = this.GetJournalItem(selectInfo);

			if(oldItem == null)
			{
				return false;
			}

			
				
			// Closing has to come first, because selectInfo identifies the item only until Modify
			// changes its info.
			this.CloseItem(selectInfo);
			oldItem.Modify(changeTemplate);
			
			// The item is re-added loaded, displayed and marked modified, and the re-add is
			// wrapped in a UI update batch.
			this.BeginUpdate();
			this.AddItem(oldItem, ItemLoadType.LoadAndDisplay, true);
			this.EndUpdate();

			return true;
		}

		public JournalItem[] ModifyItemCollection(ItemInfoFilter selectFilter, ItemInfoFilter changeTemplate)
		{
			if((selectFilter == null)||(changeTemplate == null))
			{
				return new JournalItem[]{};
			}

			ArrayList modifyList = new ArrayList();
			
			foreach(JournalItem currItem in this.GetJournalItems(selectFilter))
			{
				// The returned array holds the same JournalItem objects, which are now modified.
				if(this.ModifyItem(currItem.GetItemInfoCopy(), changeTemplate))
				{
					modifyList.Add(currItem);
				}
			}
			

			
			return (JournalItem[])(modifyList.ToArray(typeof(JournalItem)));
		}



		public bool NavigateTo(ItemInfoBase iinfo)
		{
			if(MICContainer == null)
			{
				return false;
			}

			return MICContainer.NavigateTo(iinfo);
		}

		public bool NavigateTo(DateTime date)
		{
			// If the date falls on the active day, the call counts as already there and returns
			// true without navigating.
			if(date.Date == ActiveDate.Date)
			{
				return true;
			}

			if(!ExistsDay(date))
			{
				return false;
			}


			// Day navigation is tried only when the container is organized by date alone; the
			// filter sets only its Date.
			if(this.MICContainer.Dimension != MetaItemInfo.ItemDimension.DateOnly)
			{
				return false;
			}

			ItemInfoFilter iif = new ItemInfoFilter();
			iif.Date = date;

			return MICContainer.NavigateTo(iif);
		}


		/// <summary>
		/// Walks the open dates in the order they are returned: each date earlier than activeDate
		/// overwrites leftDate, an equal date sets rightDate and the walk goes on, and the first
		/// later date sets rightDate and ends it. Example: for dates 3rd, 5th and 8th with active
		/// 5th, the result is left 3rd and right 8th; with active 8th, the result is left 5th and
		/// right 8th.
		/// </summary>
		public void GetNeighborDates(DateTime activeDate, out DateTime leftDate, out DateTime rightDate)
		{
			leftDate = activeDate.Date;
			rightDate = activeDate.Date;

			DateTime currDate;
			currDate = new DateTime();


			foreach(DateTime date in GetOpenDates())
			{
				currDate = date;
				
				if(currDate >= activeDate)
				{
					rightDate = currDate;

					if(currDate > activeDate)
					{
						return;
					}
				}
				else
				{
					leftDate = currDate;
				}
			}
			return;
		}

		private DateTime[] GetOpenDates()
		{
			// Collects the distinct item dates in first-seen order without sorting them;
			// ArrayList.Contains compares the boxed DateTime values by value.
			ArrayList openDates= new ArrayList();

			foreach(JournalItem item in GetJournalItems())
			{
				if(!openDates.Contains(item.Date))
				{
					openDates.Add(item.Date);
				}
			}

			return (DateTime[]) openDates.ToArray(typeof(DateTime));
		}
	}
}
