using System;
using System.Windows.Forms;

using SeldeTia.Dialogs;
using SeldeTia.Exceptions;
using SeldeTia.ItemCollection;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	/// <summary>
	/// Days: the active day is the date of the work area's active item.
	/// </summary>
	public partial class Controller
	{
		/// <summary>The journal's items of that day.</summary>
		private JournalItemCollection DayCollection(DateTime date)
		{
			ItemInfoFilter filter = DayFilter(date);
			return new JournalItemCollection(this.activeJournal.GetJournalItems(filter), this.activeJournal.JournalPath, filter, string.Empty);
		}

		/// <summary>The open items of the active day, with the changes not yet saved.</summary>
		private JournalItemCollection ActiveDayCollection()
		{
			ItemInfoFilter filter = DayFilter(this.workArea.ActiveDate);
			return new JournalItemCollection(this.workArea.GetJournalItems(filter), this.activeJournal.JournalPath, filter, string.Empty);
		}

		private void CloseDay()
		{
			if (this.workArea.HasActiveDate)
			{
				this.CloseItemCollection(this.ActiveDayCollection());
			}
		}

		private void SaveDay()
		{
			if (this.workArea.HasActiveDate)
			{
				this.SaveItemCollection(this.ActiveDayCollection());
			}
		}

		/// <summary>
		/// Creates the default item on the selected day (or today).
		/// </summary>
		/// <exception cref="DayExistsException">The day has items already.</exception>
		private void CreateDay()
		{
			DateTime date = this.selectedDay != default(DateTime) ? this.selectedDay.Date : DateTime.Today;
			if (this.activeJournal.ExistsDay(date))
			{
				throw new DayExistsException(date.ToShortDateString());
			}
			this.CreateDefaultItem(date);
		}

		private void DeleteActiveDay()
		{
			if (this.workArea.HasActiveDate)
			{
				this.DeleteDay(this.workArea.ActiveDate);
			}
		}

		private void DeleteSelectedDay()
		{
			DateTime date = this.GetDayFromUser();
			if (date != default(DateTime))
			{
				this.DeleteDay(date);
			}
		}

		/// <summary>Deletes every item of the day, after the user retyped the date.</summary>
		private void DeleteDay(DateTime date)
		{
			string name = date.ToShortDateString();
			if (this.ConfirmUndoable(string.Format(Resources.DELETE_ACTIVE_ITEM, name), name))
			{
				this.DeleteItems(this.activeJournal.GetItemInfos(DayFilter(date)));
			}
		}

		private void RenameSelectedDay()
		{
			DateTime date = this.GetDayFromUser();
			if (date != default(DateTime))
			{
				this.RenameDay(date);
			}
		}

		/// <summary>Moves every item of the day to the day the user picks.</summary>
		private void RenameDay(DateTime date)
		{
			if (date == default(DateTime))
			{
				return;
			}
			DateTime target = this.GetDayFromUser();
			if (target == default(DateTime) || target.Date == date.Date)
			{
				return;
			}
			ItemInfoFilter template = new ItemInfoFilter();
			template.Date = target.Date;
			this.ModifyItemCollection(this.DayCollection(date), template);
			this.NavigateTo(target.Date);
		}

		/// <summary>A day from dlgSelectDay, or the default date on cancel.</summary>
		private DateTime GetDayFromUser()
		{
			using (dlgSelectDay dlg = new dlgSelectDay(this.GetJournalContent()))
			{
				return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedDate : default(DateTime);
			}
		}
	}
}
