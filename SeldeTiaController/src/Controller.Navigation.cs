using System;
using System.Windows.Forms;

using SeldeTia.Dialogs;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	/// <summary>
	/// Navigation: open and activate days and items, following the navigation option for a day
	/// without items and the browse option for the day tabs.
	/// </summary>
	public partial class Controller
	{
		public bool ExistsDay(DateTime date)
		{
			return this.activeJournal != null && this.activeJournal.ExistsDay(date);
		}

		/// <summary>True when the day has items open in the work area.</summary>
		public bool IsDayOpen(DateTime date)
		{
			return this.workArea != null && this.workArea.ExistsDay(date);
		}

		/// <summary>
		/// Shows the day: an open day is activated, a day of the journal is opened, and for a day
		/// without items the navigation option decides.
		/// </summary>
		/// <returns>True when the day is shown.</returns>
		public bool NavigateTo(DateTime date)
		{
			return this.NavigateTo(date, this.navigationOption);
		}

		private bool NavigateTo(DateTime date, NavigationOption option)
		{
			if (!this.IsUserLoggedOn || date == default(DateTime))
			{
				return false;
			}
			date = date.Date;
			if (!this.workArea.ExistsDay(date))
			{
				if (this.activeJournal.ExistsDay(date))
				{
					this.OpenDay(date);
				}
				else
				{
					return this.NavigateToMissingDay(date, option);
				}
			}
			bool shown = this.workArea.NavigateTo(DayFilter(date));
			this.RaiseActiveItemChanged();
			return shown;
		}

		private bool NavigateToMissingDay(DateTime date, NavigationOption option)
		{
			switch (option)
			{
				case NavigationOption.Ask:
					using (dlgNavOptionAsk dlg = new dlgNavOptionAsk())
					{
						if (dlg.ShowDialog() != DialogResult.OK || dlg.ultraOptionSet1.Value == null)
						{
							return false;
						}
						NavigationOption choice = (NavigationOption)Enum.Parse(typeof(NavigationOption), dlg.ultraOptionSet1.Value.ToString());
						if (dlg.ultraCheckEditor1.Checked)
						{
							this.NavigationOption = choice;
						}
						return choice != NavigationOption.Ask && this.NavigateTo(date, choice);
					}
				case NavigationOption.CreateDefault:
					return this.MayWrite && this.CreateDefaultItem(date);
				case NavigationOption.CreateSelect:
					return this.MayWrite && this.CreateItemFromUser(date);
				case NavigationOption.Closest:
					DateTime closest = this.activeJournal.GetClosestDate(date, date, DateSearchType.Absolute);
					return closest != DateHelper.InvalidDate && this.NavigateTo(closest.Date, NavigationOption.Ignore);
				default:
					return false;
			}
		}

		/// <summary>
		/// Opens the day's items. To reuse tabs, the active day is closed first when the new day
		/// takes its place among the open days.
		/// </summary>
		private void OpenDay(DateTime date)
		{
			if (this.browseOption == BrowseOption.Reuse && this.workArea.HasActiveDate)
			{
				DateTime active = this.workArea.ActiveDate;
				DateTime left, right;
				this.workArea.GetNeighborDates(active, out left, out right);
				if (this.workArea.CanReplaceActiveDateContainer(active, left, right, date))
				{
					this.CloseDay();
				}
			}
			this.OpenItemCollection(DayFilter(date));
		}

		/// <summary>Opens the item when needed and makes it the active one.</summary>
		/// <returns>The item's plugin, or null.</returns>
		public IPluginItem NavigateTo(ItemInfo iinfo)
		{
			if (iinfo == null || !this.IsUserLoggedOn)
			{
				return null;
			}
			if (!this.workArea.ExistsItem(iinfo))
			{
				JournalItem jitem = this.activeJournal.GetJournalItem(iinfo);
				if (jitem == null)
				{
					return null;
				}
				this.workArea.AddItem(jitem, DisplayLoad, false);
				this.RaiseItemOpened(jitem.GetItemInfoCopy());
			}
			IPluginItem plugin = this.workArea.SetActiveItem(iinfo);
			this.RaiseActiveItemChanged();
			return plugin;
		}

		/// <summary>Activates the open item the filter selects (an empty filter: the active one).</summary>
		/// <returns>The active item's plugin, or null.</returns>
		public IPluginItem NavigateTo(ItemInfoFilter iinfo)
		{
			if (iinfo == null || !this.IsUserLoggedOn)
			{
				return null;
			}
			this.workArea.NavigateTo(iinfo);
			this.RaiseActiveItemChanged();
			return this.workArea.GetActivePluginItem();
		}

		/// <summary>The first or last day of the journal; nothing in an empty journal.</summary>
		private void NavigateToJournalDate(DateTime date)
		{
			if (date != default(DateTime))
			{
				this.NavigateTo(date.Date, NavigationOption.Ignore);
			}
		}

		/// <summary>The journal's next day with items after (or before) the active day or today.</summary>
		private void NavigateOneDay(bool forward)
		{
			DateTime start = this.workArea.HasActiveDate ? this.workArea.ActiveDate.Date : DateTime.Today;
			DateTime found = default(DateTime);
			foreach (ItemInfo iinfo in this.GetJournalContent())
			{
				DateTime day = iinfo.Date;
				if (forward ? day > start && (found == default(DateTime) || day < found)
					: day < start && day > found)
				{
					found = day;
				}
			}
			if (found == default(DateTime))
			{
				System.Media.SystemSounds.Beep.Play();
				return;
			}
			this.NavigateTo(found, NavigationOption.Ignore);
		}
	}
}
