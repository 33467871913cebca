/*
 * Lays out the all-day event area of a day view: it decides which appointments and holidays appear
 * there, which row each one occupies, and how tall each row and the whole area are. Data is
 * rebuilt lazily. Each accessor that needs the layout first calls RebuildAllDayEventInfo, which
 * does nothing unless the dirty flag is set or the visible owners version has changed. A rebuild
 * first collects events day by day and merges repeats of the same event into one entry. It then
 * gives each entry the lowest row that is free in every logical column it covers, tracked by one
 * bit array per column. Each row's height grows to fit the tallest event placed in it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	// not serializable
	internal class AllDayEventManager
	{
		#region Constants

		/// <summary>
		/// Padding added to each measured event or click-to-add text height when the view style is
		/// not Office2007.
		/// </summary>
		private static readonly int ALL_DAY_EVENT_VERTICAL_PADDING = 2;
		
		#endregion Constants
		
		#region Variables

		private UltraDayView dayView = null;
		/// <summary>
		/// One AllDayEvent per distinct appointment or holiday over the visible days. AddEvent
		/// fills the list and rows are assigned afterwards in list order.
		/// </summary>
		private ArrayList events = null;
		/// <summary>
		/// One LogicalColumnHelper per logical column, resized to the view's LogicalColumnCount on
		/// each rebuild; its bits mark the rows already taken in that column.
		/// </summary>
		private ArrayList logicalColumnHelpers = null;
		/// <summary>
		/// Last seen VisibleOwners.Version; a mismatch forces a rebuild even when dirty is false.
		/// </summary>
		private int visibleOwnersVersion = 0;
		/// <summary>
		/// Highest row assigned by the last rebuild; -1 when no event was placed, which makes
		/// TotalAllDayEventAreaRowsUsed 0.
		/// </summary>
		private int highestRowIndexUsed = 0;
		/// <summary>
		/// Starts true so the first access performs a rebuild.
		/// </summary>
		private bool dirty = true;
		/// <summary>
		/// Pixel height of each row, indexed by row; 0 means no event was placed in that row.
		/// </summary>
		private int[] rowHeights = new int[UltraDayView.MAX_ALL_DAY_EVENT_ROWS];
		/// <summary>
		/// Cached click-to-add indicator height; -1 means not yet measured, and every rebuild sets
		/// it back to -1.
		/// </summary>
		private int clickToAddIndicatorHeight = -1;

		#endregion Variables
			
		#region Constructor

		internal AllDayEventManager(UltraDayView dayView)
		{
			this.dayView = dayView;
			this.logicalColumnHelpers = new ArrayList(100);
			this.events = new ArrayList(10);
			this.ResetRowHeights();
		}

		#endregion Constructor
		
		#region Properties

		/// <summary>
		/// Returns 0 when all-day events are not allowed. Otherwise it adds a leading padding plus
		/// each nonzero row height with its own padding, and raises the total to
		/// DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT if it is smaller. With a padding of 2 and two rows of
		/// 18, the total is 2 + 20 + 20 = 42. The click-to-add height is added on top when that
		/// indicator is shown.
		/// </summary>
		internal int AllDayEventAreaHeight
		{
			get
			{
				if (!this.dayView.CalendarInfo.AllowAllDayEvents)
				{
					return 0;
				}

				int height = 0;

				// Reading TotalAllDayEventAreaRowsUsed triggers the rebuild, so rowHeights is
				// current by the time the loop below reads it.
				if ( this.TotalAllDayEventAreaRowsUsed < 1 )
				{
					height = UltraDayView.DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT;
				}
				else
				{
					int reqHeight = AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;
					foreach (int rowHeight in rowHeights)
					{
						if (rowHeight > 0)
						{
							reqHeight += rowHeight + AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;
						}
					}

					if (reqHeight < UltraDayView.DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT)
					{
						height = UltraDayView.DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT;
					}
					else
					{
						height = reqHeight;
					}
				}

				if ( this.dayView.ShowClickToAddIndicatorResolved )
					height += this.ClickToAddIndicatorHeight;

				return height;
			}
		}

		/// <summary>
		/// Measures "Wj" with the resolved click-to-add appearance and adds the padding for the
		/// view style. It uses the all-day event font when that font can be created, and the
		/// control's font otherwise. The result is cached until the next rebuild.
		/// </summary>
		internal int ClickToAddIndicatorHeight
		{
			get
			{
				if ( this.clickToAddIndicatorHeight == -1 )
				{
					AppearanceData appear = new AppearanceData();
					AppearancePropFlags flags = AppearancePropFlags.FontData
												|	AppearancePropFlags.Image
												|	AppearancePropFlags.ImageAlpha
												|	AppearancePropFlags.ImageBackground
												|	AppearancePropFlags.ImageBackgroundStyle;
					Font font = null;
					// A failure to create the font is swallowed; font stays null and the
					// measurement below falls back to the control's font.
					try
					{
						font = new Font(AllDayEventUIElement.FONT_NAME, AllDayEventUIElement.FONT_SIZE);
					}
					catch 
					{
					}
	
					this.dayView.ResolveClickToAddIndicatorAppearance(ref appear, ref flags, null, true);							
					bool isOffice2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;

					Size actSize = null != (object)font ? this.dayView.MeasureString(appear, font, "Wj")
															: this.dayView.MeasureString(appear, this.dayView.Font, "Wj");
					actSize.Height += (isOffice2007) ? ScheduleDrawUtility.OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING
							: AllDayEventManager.ALL_DAY_EVENT_VERTICAL_PADDING;

					this.clickToAddIndicatorHeight = actSize.Height;

					// Only the font created here is disposed; the control's own font is left
					// alone.
					if ( null != (object)font)
						font.Dispose();
				}
				
				return this.clickToAddIndicatorHeight;
			}
		}

		/// <summary>
		/// Rebuilds first, so the returned list matches the current visible days and owners.
		/// </summary>
		internal ArrayList Events
		{
			get 
			{
				this.RebuildAllDayEventInfo();
				return this.events;
			}
		}

		/// <summary>
		/// Setting this true makes the next accessor rebuild; a rebuild sets it back to false.
		/// </summary>
		internal bool Dirty
		{
			get 
			{
				return this.dirty;
			}
			set
			{
				this.dirty = value;
			}
		}

		#endregion Properties

		#region Methods
		
		/// <summary>
		/// Returns the vertical offset of targetRow inside the area: the leading padding plus each
		/// earlier row's height and padding. Row 0 yields just the padding. A targetRow above
		/// MAX_ALL_DAY_EVENT_ROWS throws from array indexing.
		/// </summary>
		internal int GetHeightOfPreceedingRows(int targetRow)
		{
			this.RebuildAllDayEventInfo();
			
			int height = AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;
			for (int i = 0; i < targetRow; i++)
			{
				height += this.rowHeights[i] + AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;
			}

			return height;
		}

		/// <summary>
		/// row must be in 0 to MAX_ALL_DAY_EVENT_ROWS - 1; the -1 given to unplaced events throws
		/// here.
		/// </summary>
		internal int GetRowHeight(int row)
		{
			this.RebuildAllDayEventInfo();
			return this.rowHeights[row];
		}

		/// <summary>
		/// Number of rows from 0 through the highest row used, so 0 when nothing was placed.
		/// </summary>
		private int TotalAllDayEventAreaRowsUsed
		{
			get 
			{
				this.RebuildAllDayEventInfo();
				return highestRowIndexUsed + 1;
			}
		}

		/// <summary>
		/// The order of steps is required. State is cleared first, then events are gathered for
		/// every visible day, and only then are rows assigned. AddEvent extends an event's EndDay
		/// on later days, so the row search must see each event's full span.
		/// </summary>
		private void RebuildAllDayEventInfo()
		{
			if (!this.dirty && this.visibleOwnersVersion == this.dayView.CalendarInfo.VisibleOwners.Version)
			{
				// Already up to date
				return;
			}

			// the click to add indicator height has to be recalculated as well
			this.clickToAddIndicatorHeight = -1;
			this.visibleOwnersVersion = this.dayView.CalendarInfo.VisibleOwners.Version;
			this.highestRowIndexUsed = -1;
			this.events.Clear();
			this.events.Capacity = 10;
			// Clears the row bits and matches the helper count to the current columns before any
			// event is placed.
			this.ResetAvailableAllDayEventRows();
			this.ResetRowHeights();

			Appointment autoCreatedAppointment = this.dayView.AutoCreatedAppointment;

			for (int visibleDayIndex = 0; visibleDayIndex < this.dayView.VisibleDays.Count; visibleDayIndex++)
			{
				DateTime dayCurDate = this.dayView.VisibleDays[visibleDayIndex].Date;
				Day curDay = this.dayView.CalendarInfo.GetDay(dayCurDate, false);

				// add auto created appointment event first
				if (null != autoCreatedAppointment &&
					this.dayView.DisplayAppointmentInAllDayEventArea(autoCreatedAppointment))
				{
					// The day range is the calendar day, or the logical day extent when logical
					// days differ. The auto-created appointment is added only if its span overlaps
					// that range. Adding it first puts it earlier in events, so it is given a row
					// before the others.
					DateTime earliestTimeOfDay = UltraCalendarInfo.ForceEarliestTimeOfDay(dayCurDate);
					DateTime latestTimeOfDay = UltraCalendarInfo.ForceLatestTimeOfDay(dayCurDate);
					if (this.dayView.CalendarInfo.IsLogicalDayDifferent)
					{
						this.dayView.CalendarInfo.GetLogicalDayExtent(dayCurDate, out earliestTimeOfDay, out latestTimeOfDay);
					}
					if (!(earliestTimeOfDay > autoCreatedAppointment.EndDateTime || 
					      latestTimeOfDay < autoCreatedAppointment.StartDateTime ))
						 {
						     AddEvent(autoCreatedAppointment, visibleDayIndex, dayCurDate);
						 }
				}

				// A day with no Day object contributes no appointments and no holidays, because
				// holidays are also looked up only inside this block.
				if (null != curDay)
				{
					// Add appointments
					AppointmentsSubsetCollection apptsInRange = curDay.Appointments;
					foreach (Appointment currentAppointment in apptsInRange)
					{
						if (currentAppointment.VisibleResolved && 
							this.dayView.DisplayAppointmentInAllDayEventArea(currentAppointment))
						{
							AddEvent(currentAppointment, visibleDayIndex, dayCurDate);
						}
					}
				
					// Add holidays
					HolidaysSubsetCollection holidaysInRange = this.dayView.CalendarInfo.GetHolidaysInRange(UltraCalendarInfo.ForceEarliestTimeOfDay(this.dayView.VisibleDays[visibleDayIndex].Date), UltraCalendarInfo.ForceLatestTimeOfDay(this.dayView.VisibleDays[visibleDayIndex].Date));
					foreach (Holiday currentHoliday in holidaysInRange)
					{
						AddEvent(currentHoliday, visibleDayIndex, dayCurDate);
					}
					// The subset collection is disposed only after the loop has finished reading
					// it.
					holidaysInRange.Dispose();
				}
			}

			// Now go through the events in an attempt to find an available row
			// for each.  We need to do this after adding all the events because we
			// may need to know what the heights are going to be of all the events in
			// a row before placing an event in it.
			foreach (AllDayEvent allDayEvent in this.events)
			{
				// An event that fits in no row gets -1, which leaves highestRowIndexUsed unchanged
				// through Math.Max.
				allDayEvent.Row = this.GetNextAvailableAllDayEventRow(allDayEvent);
				this.highestRowIndexUsed = Math.Max(this.highestRowIndexUsed, allDayEvent.Row);
			}

			// The area height may have changed, so the view's time slot scrollbar metrics are
			// reset.
			this.dayView.ResetTimeSlotScrollbarMetrics();


			this.dirty = false;
		}

		/// <summary>
		/// Either appends a new AllDayEvent or extends the existing entry for the same event.
		/// Appointments match through IsSameAppointment, and their EndDay moves only on the visible
		/// day that holds the appointment's end date. Other events match through Equals and always
		/// take this day as EndDay. A holiday seen on days 0, 1 and 2 therefore ends up as one
		/// entry with StartDay 0 and EndDay 2.
		/// </summary>
		private void AddEvent(object eventToAdd, int originatingDay, DateTime date)
		{
			// This avoids adding same events to the list that repeat over multiple days
			// in primary calendar.
			// 
			foreach (AllDayEvent allDayEvent in this.events)
			{
				if (allDayEvent.EventReference is Appointment && eventToAdd is Appointment)
				{
					Appointment allDayEventAppt = allDayEvent.EventReference as Appointment;
					Appointment toAddAppt = eventToAdd as Appointment;

					if (allDayEventAppt.IsSameAppointment(toAddAppt))
					{						
						// but when we encounter the event block that's used to be a new clickToAddAppt 
						// we need to set the originatingDay for the new block
						if ( originatingDay < this.dayView.VisibleDays.Count )
						{
							// need to grab the date of the new event block.
							DateTime eventBlockDate = this.dayView.VisibleDays[originatingDay].Date;
							if ( toAddAppt.EndDateTime.Date == eventBlockDate )
								allDayEvent.EndDay = originatingDay;
						}							
						return;
					}
				}
				else if (allDayEvent.EventReference.Equals(eventToAdd))
				{
					allDayEvent.EndDay = originatingDay;
					return;
				}
			}

			this.events.Add(new AllDayEvent(eventToAdd, originatingDay));
		}

		/// <summary>
		/// Scans rows from 0 upward and takes the first row not yet used in any logical column
		/// whose date the event covers. It then marks that row in those columns and updates the row
		/// height. With more than one visible owner and grouping that is not time based, an
		/// appointment checks and marks only its own owner's columns, so different owners can share
		/// a row. If every row is taken, it returns -1 and leaves row heights untouched.
		/// </summary>
		private int GetNextAvailableAllDayEventRow(AllDayEvent allDayEvent)
		{
			// Set flag if AllDayEventUIElement should be painted using Office2007-specific drawing.
			bool isOffice2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;

			bool resourceBased = allDayEvent.EventReference is Appointment && 
						this.dayView.GroupingStyle != GroupingStyle.TimeBased && 
						this.dayView.CalendarInfo.VisibleOwners.Count > 1;

			Owner curOwner = null;
			if (resourceBased)
				curOwner = ((Appointment)allDayEvent.EventReference).Owner;

			// Look through the available table to get the next available row
			for (int row = 0; row < UltraDayView.MAX_ALL_DAY_EVENT_ROWS; row++)
			{
				// Cycle through each logical column and see if there's an event that stops us from using this row
				bool rowAvailable = true;
				for (int logicalColumn = 0; logicalColumn < this.logicalColumnHelpers.Count; logicalColumn++)
				{
					if (resourceBased)
					{
						Owner ownerForCurrentLogicalColumn = this.dayView.GetOwnerAtLogicalColumn(logicalColumn);
						if (ownerForCurrentLogicalColumn != curOwner)
							continue;
					}

					if (allDayEvent.IsDateInRange(this.dayView.GetDateAtLogicalColumn(logicalColumn)) && 
						((LogicalColumnHelper)this.logicalColumnHelpers[logicalColumn]).RowsUsed[row])
					{
						rowAvailable = false;
						break;
					}
				}

				// We've found an available row, so update all appropriate logical columns to know
				// that we want to record this as an event in rows that they control
				if (rowAvailable)
				{
					for (int logicalColumn = 0; logicalColumn < this.logicalColumnHelpers.Count; logicalColumn++)
					{
						if (resourceBased)
						{
							Owner ownerForCurrentLogicalColumn = this.dayView.GetOwnerAtLogicalColumn(logicalColumn);
							if (ownerForCurrentLogicalColumn != curOwner)
								continue;
						}

						if (allDayEvent.IsDateInRange(this.dayView.GetDateAtLogicalColumn(logicalColumn)))
							((LogicalColumnHelper)this.logicalColumnHelpers[logicalColumn]).RowsUsed[row] = true; 
					}

					// Set the row height
					this.SetAllDayEventRowHeight(row, allDayEvent, isOffice2007);

					return row;
				}
			}
	
			return -1;
		}

		/// <summary>
		/// Measures "Wy" in the event's resolved font. If creating the font or measuring fails, it
		/// falls back to the default all-day event font, then to the control's font. The style
		/// padding is added and the result is stored on the event. The row's height is raised to
		/// that value when it is larger, so each row ends up as tall as its tallest event.
		/// </summary>
		private void SetAllDayEventRowHeight(int row, AllDayEvent allDayEvent, bool isOffice2007)
		{
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.FontData;
			this.dayView.ResolveAllDayEventAppearance(allDayEvent.EventReference, ref appearance, ref flags);

			Size measurements;

			
			Font aFont;
			try
			{
				aFont = new Font(appearance.FontData.Name, appearance.FontData.SizeInPoints);
				measurements = this.dayView.MeasureString(appearance, aFont, "Wy");
				aFont.Dispose();
			}
			catch
			{
				try
				{
					Font defFont = new Font(AllDayEventUIElement.FONT_NAME, AllDayEventUIElement.FONT_SIZE);
					measurements = this.dayView.MeasureString(appearance, defFont, "Wy");
					defFont.Dispose();
				}
				catch
				{
					measurements = this.dayView.MeasureString(appearance, this.dayView.Font, "Wy");
				}
			}
			
			measurements.Height += (isOffice2007) ? ScheduleDrawUtility.OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING
						: AllDayEventManager.ALL_DAY_EVENT_VERTICAL_PADDING;

			// Set the height of the event.  We'll use it later to determine area height.
			allDayEvent.Height = measurements.Height;

			if (measurements.Height > this.rowHeights[row])
			{
				this.rowHeights[row] = measurements.Height;
			}
		}

		/// <summary>
		/// Clears the row bits of every existing helper first, then trims or appends helpers to
		/// LogicalColumnCount. Existing helpers are reused, and new helpers start with all bits
		/// false.
		/// </summary>
		private void ResetAvailableAllDayEventRows()
		{
			// Zero the array used indicate row usage by each logical column
			int i = 0;
			for(; i < this.logicalColumnHelpers.Count; i++)
			{
				((LogicalColumnHelper)this.logicalColumnHelpers[i]).RowsUsed.SetAll(false);
			}

			// Resize array for logical column helpers
			int requestedSize = this.dayView.LogicalColumnCount;
			if(requestedSize < this.logicalColumnHelpers.Count)
			{
				this.logicalColumnHelpers.RemoveRange(requestedSize, this.logicalColumnHelpers.Count - requestedSize);
			}
			else if (requestedSize > this.logicalColumnHelpers.Count)
			{
				LogicalColumnHelper[] newHelpers = new LogicalColumnHelper[requestedSize - this.logicalColumnHelpers.Count];
				for ( i = 0; i < newHelpers.Length; i++)
				{
					newHelpers[i] = new LogicalColumnHelper();
				}
				this.logicalColumnHelpers.AddRange(newHelpers);
			}
		}

		/// <summary>
		/// Zeroes every row height; called by the constructor and at the start of each rebuild.
		/// </summary>
		private void ResetRowHeights()
		{
			for (int row = 0; row < UltraDayView.MAX_ALL_DAY_EVENT_ROWS; row++)
			{
				this.rowHeights[row] = 0;
			}
		}
		#endregion Methods



	}
}
