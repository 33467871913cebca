using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	// not serializable
	internal class AppointmentResizeData
	{
		#region Variables

		private bool resizingFromBottom = true;
		private int lastTotalTimeSlotsSpanned = 0;
		private bool resizing = false;
		private DateTime originalApptStartTime;
		private DateTime originalApptEndTime;
		private Appointment appointment;
		// used to calculate endpoints for resizing, contains the time slot which should be used when pivoting resizing
		private int pivotTimeSlotOverallPosition;
		private bool wasMoved;

		#endregion Variables

		/// <summary>
		/// Constructor
		/// </summary>
		internal AppointmentResizeData()
		{
		}

		/// <summary>
		/// Called when a resize has begun.  Stores off the appointment being resized and the date/time where
		/// the resizing should be done.
		/// </summary>
		/// <param name="resizingFromBottom">True if resizing the end of an appointment, false if resizing the beginning.</param>
		/// <param name="appointment">The appointment being resized.</param>
		/// <param name="pivotTimeSlotOverallPosition">The overall position of the time slot that should be used during resizing.</param>
		internal void StartResize(bool resizingFromBottom, Appointment appointment, int pivotTimeSlotOverallPosition)
		{
			if (appointment == null || appointment.LockedResolved)
				return;

			this.resizing = true;
			this.resizingFromBottom = resizingFromBottom;
			this.appointment = appointment;

			// Store off the original dates in case the user hits escape.
			// This way, we can reset the appointment back to its original state
			this.originalApptStartTime = appointment.StartDateTime;
			this.originalApptEndTime = appointment.EndDateTime;

			this.pivotTimeSlotOverallPosition = pivotTimeSlotOverallPosition;
		}

		/// <summary>
		/// Called when a resize is stopped.  This could be a result of dropping or inadvertently
		/// finishing the drag.
		/// </summary>
		internal void EndResize()
		{
			this.resizing = false;
			this.appointment = null;
			this.WasMoved = false;
		}

		/// <summary>
		/// (Internal Property) Returns the Appointment being resized.
		/// </summary>
		internal Appointment Appointment
		{
			get { return this.appointment; }
		}

		/// <summary>
		/// (Internal Property) Returns/sets the number of time slots that the appointment being resized spanned
		/// during the Drag operation.  Could be both positive and negative.
		/// </summary>
		internal int LastTotalTimeSlotsSpanned
		{
			get { return this.lastTotalTimeSlotsSpanned; }
			set { this.lastTotalTimeSlotsSpanned = value; }
		}

		/// <summary>
		/// (Internal Property) Read only. Returns true if an appointment is currently being resized.
		/// </summary>
		internal bool Resizing
		{
			get { return this.resizing; }
		}

		/// <summary>
		/// (Internal Property) Read only. True, if resizing from the bottom of the appointment, false, if resizing from the top.
		/// </summary>
		internal bool ResizingFromBottom
		{
			get { return this.resizingFromBottom; }
		}

		/// <summary>
		/// (Internal Property) Read only. The original start time of the appointment currently being resized.
		/// If an edit/drag is cancelled, this property is used to restore the appointment.
		/// </summary>
		internal DateTime OriginalAppointmentStartTime
		{
			get { return this.originalApptStartTime; }
		}

		/// <summary>
		/// (Internal Property)  Read only. The original end time of the appointment currently being resized.
		/// If an edit/drag is cancelled, this property is used to restore the appointment.
		/// </summary>
		internal DateTime OriginalAppointmentEndTime
		{
			get { return this.originalApptEndTime; }
		}

		/// <summary>
		/// (Internal Property) The position of the time slot that should be used for resizing.
		/// The time slot at this position is constant while the appointment is being resized.
		/// </summary>
		internal int PivotTimeSlotOverallPosition
		{
			get { return this.pivotTimeSlotOverallPosition; }
		}

		/// <summary>
		/// (Internal Property) Indicates if the appointment was moved. This is used to determine whether resizing should take place from the 
		/// original pivot or increment the appointment by time slot intervals.
		/// </summary>
		internal bool WasMoved
		{
			get { return this.wasMoved; }
			set { this.wasMoved = value; }
		}
	}
}
