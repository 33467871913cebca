using System;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	internal class AppointmentInfo
	{
		internal Appointment Appt;
		internal Owner OriginalOwner;
		internal DateTime OriginalStartDateTime;
		internal DateTime OriginalEndDateTime;
		internal bool OriginalAllDayEvent;
		internal bool OriginalDisplayInAllDayEventArea;
		internal TimeSpan OriginalOffsetFromPrimaryAppointment;
		// Flag to indicate if an appointment's dates have been 
		// adjusted - this particularly occurs when day, week or month
		// columns have been resized in which case the end date of
		// the appointment is ajusted to be one day less than the start date
		// (start date of next column) if there is no duration.
		//
		internal bool DatesAdjusted;
 
		internal AppointmentInfo(Appointment appt, 
			DateTime startTime, DateTime endTime, bool allDayEvent, 
			bool displayInAllDayEventArea, 
			TimeSpan originalOffsetFromPrimaryAppointment, Owner originalOwner)
		{		
			this.Appt							= appt;
			this.OriginalStartDateTime			= startTime;
			this.OriginalEndDateTime			= endTime;
			this.OriginalAllDayEvent			= allDayEvent;
			this.OriginalDisplayInAllDayEventArea	= displayInAllDayEventArea;
			this.OriginalOffsetFromPrimaryAppointment = originalOffsetFromPrimaryAppointment;
			this.DatesAdjusted					= false;
			this.OriginalOwner					= originalOwner;
		}
	}
}
