using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// (Internal Class) Object representing an all day event.
	/// </summary>
	internal class AllDayEvent
	{
		#region Variables

		private object allDayEvent;
		private int startDay;
		private int endDay;
		private int row;
		private int height;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="allDayEvent">The event to reference.</param>
		/// <param name="originatingDay">The day this event arises from.</param>
		internal AllDayEvent(object allDayEvent, int originatingDay)
		{
			this.allDayEvent = allDayEvent;
			this.startDay = originatingDay;
			this.endDay = originatingDay;
			this.row = -1;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// (Internal Property) The index of the day where this event begins.
		/// </summary>
		internal int StartDay
		{
			get { return this.startDay; }
			set { this.startDay = value; }
		}

		/// <summary>
		/// (Internal Property) The index of the day where this event ends.
		/// </summary>
		internal int EndDay
		{
			get { return this.endDay; }
			set { this.endDay = value; }
		}

		/// <summary>
		/// (Internal Property) The row where this event is placed.
		/// </summary>
		internal int Row
		{
			get { return this.row; }
			set { this.row = value; }
		}

		/// <summary>
		/// (Internal Property) The height of the event if it were placed in a row.
		/// </summary>
		internal int Height
		{
			get { return this.height; }
			set { this.height = value; }
		}

		/// <summary>
		/// (Internal Property) The total number of days this event spans.  If starting and ending on the same
		/// day, this property returns 1.
		/// </summary>
		internal int TotalDays
		{
			get { return this.endDay - this.startDay + 1; }
		}

		/// <summary>
		/// (Internal Property) Reference to the actual all day event.  Can be a Holiday or Appointment.
		/// </summary>
		internal object EventReference
		{
			get { return this.allDayEvent; }
			set { this.allDayEvent = value; }
		}

		/// <summary>
		/// (Internal Property) The start date/time of this event.
		/// </summary>
		internal DateTime StartTime
		{
			get 
			{
				if (this.allDayEvent is Appointment)
				{
					Appointment apt = this.allDayEvent as Appointment;
					if (apt.CalendarInfo != null &&
						apt.CalendarInfo.IsLogicalDayDifferent)
						return apt.StartDateTime;
					
					if (((Appointment)this.allDayEvent).AllDayEvent)
						return UltraCalendarInfo.ForceEarliestTimeOfDay(((Appointment)this.allDayEvent).StartDateTime);
					else
						return ((Appointment)this.allDayEvent).StartDateTime;
				}
				else if (this.allDayEvent is Holiday)
				{
					return UltraCalendarInfo.ForceEarliestTimeOfDay(((Holiday)this.allDayEvent).StartDate);
				}

				throw new InvalidOperationException(SR.GetString("LE_InvalidOperationException_82"));
			}
		}
		
		/// <summary>
		/// (Internal Property) The end date/time of this event.
		/// </summary>
		internal DateTime EndTime
		{
			get
			{
				if (this.allDayEvent is Appointment)
				{
					Appointment apt = this.allDayEvent as Appointment;
					if (apt.CalendarInfo != null &&
						apt.CalendarInfo.IsLogicalDayDifferent)
						return apt.EndDateTime;
					
					Appointment aptAllDay = this.allDayEvent as Appointment;
					if (aptAllDay.AllDayEvent)
					{
						if (aptAllDay.EndDateTime == aptAllDay.EndDateTime.Date &&
							aptAllDay.StartDateTime != aptAllDay.EndDateTime)
							return aptAllDay.EndDateTime;
						else
							return UltraCalendarInfo.ForceLatestTimeOfDay(((Appointment)this.allDayEvent).EndDateTime);
					}
					else
						return ((Appointment)this.allDayEvent).EndDateTime;
				}
				else if (this.allDayEvent is Holiday)
				{
					return UltraCalendarInfo.ForceLatestTimeOfDay(((Holiday)this.allDayEvent).EndDate);
				}

				throw new InvalidOperationException(SR.GetString("LE_InvalidOperationException_82"));
			}
		}

		#endregion Properties

		#region Methods

		internal bool IsDateInRange(DateTime date)
		{
			Appointment apt = this.EventReference as Appointment;
			if ( null != (object)apt && null != (object)apt.CalendarInfo && apt.CalendarInfo.IsLogicalDayDifferent )
			{
				DateTime logicalDayStart = date, logicalDayEnd = date;
				apt.CalendarInfo.GetLogicalDayExtent(date, out logicalDayStart, out logicalDayEnd );
				return UltraCalendarInfo.DoDateRangesIntersect( logicalDayStart, logicalDayEnd, apt.StartDateTime, apt.EndDateTime );
			}			
			
			DateTime startTime = this.StartTime;
			DateTime endTime = this.EndTime;
			if (startTime == endTime)
				return date.Date == startTime.Date;
			
			DateTime startDate = startTime.Date;
			DateTime endDate = UltraCalendarInfo.ForceLatestTimeOfDay(endTime);
			// We need to check to see if the date in question has a day part 
			// that matches either the beginning or ending of the event
			return date >= startDate && date <= endTime;		
		}

		#endregion Methods
	}
}
