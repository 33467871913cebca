/*
 * Holds the state of one appointment drag in a day view: the primary appointment, its original
 * start, end and owner, and the last time slot, owner and date reached. The constructor snapshots
 * every currently selected appointment into an AppointmentInfo with its original times, all-day
 * flags, owner and an offset. GetAppointmentInfo later finds a snapshot through IsSameAppointment
 * and returns null when none matches.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	// not serializable
	internal class AppointmentDragData
	{
		#region Variables

		private UltraDayView	dayView;

		internal Appointment	PrimaryAppointment;

		internal DateTime LastAllDayEventAreaDragDate;
		
		internal TimeSlotUIElement LastTimeSlot;

		internal ArrayList		DuplicatedAppointments;
		
		internal ArrayList		HoldAppointmentInfo;
		
		internal bool ReceivedInitialTimeSlotDrag;

		internal DateTime OriginStartDateTime;
		
		internal DateTime OriginEndDateTime;

		internal Owner OriginOwner;

		// Keep track of the original time slot that was underneath the mouse
		internal TimeSlotUIElement InitialTimeSlot;

		// Track the last owner.
		internal Owner LastOwner;

		internal DateTime LastDateTime = DateTime.MinValue;
		#endregion Variables
		
		#region Constructor
		internal AppointmentDragData(UltraDayView dayView, Appointment primaryAppointment, DateTime originStartDateTime, DateTime originEndDateTime, Owner originalOwner)
		{
			this.dayView				= dayView;
			this.PrimaryAppointment		= primaryAppointment;
			this.OriginStartDateTime	= originStartDateTime;
			this.OriginEndDateTime		= originEndDateTime;
			this.OriginOwner			= originalOwner;
			this.LastOwner				= this.OriginOwner;

			this.DuplicatedAppointments = new ArrayList(this.dayView.CalendarInfo.SelectedAppointments.Count);
			this.HoldAppointmentInfo = new ArrayList(this.dayView.CalendarInfo.SelectedAppointments.Count);

			TimeSpan offsetFromPrimary = new TimeSpan(0);
			foreach (Appointment appointment in this.dayView.CalendarInfo.SelectedAppointments)
			{
				bool displayAsAllDay = this.dayView.DisplayAppointmentInAllDayEventArea(appointment);
				DateTime basedate = originStartDateTime;

				if (displayAsAllDay)
				{
					basedate = basedate.Add(appointment.StartDateTime.TimeOfDay);
					basedate = basedate.Subtract(originStartDateTime.TimeOfDay);
				}
				// The offset is basedate minus the appointment's start. For a timed appointment,
				// basedate is the primary's origin start, so an appointment starting 2 hours after
				// it gets -2 hours. For one shown in the all-day area, basedate keeps the origin
				// date but takes the appointment's own time of day, so the offset is a whole
				// number of days.
				offsetFromPrimary = basedate - appointment.StartDateTime;

				this.HoldAppointmentInfo.Add(
					new AppointmentInfo(
						appointment, 
						appointment.StartDateTime, 
						appointment.EndDateTime,
						appointment.AllDayEvent, 
						displayAsAllDay, 
						offsetFromPrimary, 
						appointment.Owner
					)
				);
			}

			// DateTime(1, 1, 1) equals DateTime.MinValue, the same initial value LastDateTime has.
			this.LastAllDayEventAreaDragDate = new DateTime(1, 1, 1);
			this.ReceivedInitialTimeSlotDrag = false;
		}
		#endregion Constructor

		#region Methods
		internal AppointmentInfo GetAppointmentInfo(Appointment appt)
		{
			AppointmentInfo retVal = null;
			foreach (object o in this.HoldAppointmentInfo)
			{
				if (((AppointmentInfo)o).Appt.IsSameAppointment(appt))
				{
					retVal = o as AppointmentInfo;
					break;
				}
			}

			return retVal;
		}
		#endregion Methods

		internal bool LastDragWasInAllDayEventArea;

		// Sometimes we receive multiple keydowns in between dragovers.
		//
		internal bool CopyStatusChangingProcessedForKeyDown;
	}
}
