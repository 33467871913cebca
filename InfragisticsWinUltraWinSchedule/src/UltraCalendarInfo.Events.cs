#region Using directives

using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSpellChecker;
using Infragistics.Win.UltraWinTabControl;
using System.Configuration;

#endregion

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraCalendarInfo Class

	/// <summary>
	/// The UltraCalendarInfo class is the parent class for all of the Appointments, Holidays and Notes functionality for the <b>UltraCalendar</b>.
	/// </summary>
	public partial class UltraCalendarInfo : System.ComponentModel.Component, IUltraLicensedComponent, IPersistComponentSettings
	{
		#region OnAfterSelectedDateRangeChange

		/// <summary>
		/// Invokes the AfterSelectedDateRangeChange delegate.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected virtual void OnAfterSelectedDateRangeChange(EventArgs e)
		{
			System.EventHandler temp = this.cg;
			if (null == temp)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterSelectedDateRangeChange))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterSelectedDateRangeChange);

			try
			{
				temp(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterSelectedDateRangeChange);
			}
		}

		#endregion // OnAfterSelectedDateRangeChange

		#region OnValidateAppointment

		/// <summary>
		/// Invokes the ValidateAppointment delegate.
		/// </summary>
		/// <param name="e">An instance of <b>ValidateAppointmentEventArgs</b>.</param>
		protected virtual void OnValidateAppointment(ValidateAppointmentEventArgs e)
		{
			ValidateAppointmentEventHandler temp = this.bg;
			if (null == temp)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.ValidateAppointment))
				return;
		
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ValidateAppointment);

			try
			{
				temp(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ValidateAppointment);
			}
		}

		#endregion // OnValidateAppointment

		#region AfterCloseAppointmentDialog

		internal void FireValidateAppointment(ValidateAppointmentEventArgs e)
		{
			this.OnValidateAppointment(e);
		}

		internal void FireAfterCloseAppointmentDialog(Appointment appointment)
		{
			AppointmentEventArgs eventArgs = new AppointmentEventArgs(appointment);
			this.OnAfterCloseAppointmentDialog(eventArgs);
		}
		#endregion

		#region InitializeDay

		internal void FireInitializeDay(InitializeDayEventArgs e)
		{
			this.OnInitializeDay(e);
		}

		#endregion

		#region InitializeMonth

		internal void FireInitializeMonth(InitializeMonthEventArgs e)
		{
			this.OnInitializeMonth(e);
		}
		#endregion

		#region InitializeWeek

		internal void FireInitializeWeek(InitializeWeekEventArgs e)
		{
			this.OnInitializeWeek(e);
		}

		#endregion

		#region InitializeYear

		internal void FireInitializeYear(InitializeYearEventArgs e)
		{
			this.OnInitializeYear(e);
		}

		#endregion

		#region AfterCloseReminderDialog

		internal void FireAfterCloseReminderDialog()
		{
			System.EventArgs eventArgs = new System.EventArgs();
			this.OnAfterCloseReminderDialog(eventArgs);
		}
		#endregion

		#region BeforeInvokeAppointmentAction

		internal void FireBeforeInvokeAppointmentAction(CancelableAppointmentEventArgs e)
		{
			this.OnBeforeInvokeAppointmentAction(e);
		}
		#endregion

		#region AfterInvokeAppointmentAction

		internal void FireAfterInvokeAppointmentAction(AppointmentEventArgs e)
		{
			this.OnAfterInvokeAppointmentAction(e);
		}

		#endregion
		
		#region SelectedNotes

		internal void FireBeforeSelectedNotesChange(BeforeSelectedNotesEventArgs e)
		{
			this.OnBeforeSelectedNotesChange(e);
		}

		internal void FireAfterSelectedNotesChange(System.EventArgs e)
		{
			this.OnAfterSelectedNotesChange(e);
		}
		#endregion // SelectedNotes

		#region SelectedAppointments

		internal void FireBeforeSelectedAppointmentsChange(BeforeSelectedAppointmentsEventArgs e)
		{
			this.OnBeforeSelectedAppointmentsChange(e);
		}

		internal void FireAfterSelectedAppointmentsChange(System.EventArgs e)
		{
			this.OnAfterSelectedAppointmentsChange(e);
		}
		#endregion // SelectedAppointments

		#region SelectedHolidays

		internal void FireBeforeSelectedHolidaysChange(BeforeSelectedHolidaysEventArgs e)
		{
			this.OnBeforeSelectedHolidaysChange(e);
		}

		internal void FireAfterSelectedHolidaysChange(System.EventArgs e)
		{
			this.OnAfterSelectedHolidaysChange(e);
		}
		#endregion // SelectedHolidays

		#region BeforeAppointmentAdded

		internal void FireBeforeAppointmentAdded(CancelableAppointmentEventArgs e)
		{
			this.OnBeforeAppointmentAdded(e);
		}
		#endregion

		#region AfterAppointmentAdded

		internal void FireAfterAppointmentAdded(AppointmentEventArgs e)
		{
			this.OnAfterAppointmentAdded(e);
		}
		#endregion

		#region BeforeAppointmentRemoved

		internal void FireBeforeAppointmentRemoved(CancelableAppointmentEventArgs e)
		{
			this.OnBeforeAppointmentRemoved(e);
		}
		#endregion

		#region AfterAppointmentRemoved

		internal void FireAfterAppointmentRemoved(EventArgs e)
		{
			this.OnAfterAppointmentRemoved(e);
		}
		#endregion


		#region BeforeNoteAdded

		internal void FireBeforeNoteAdded(CancelableNoteEventArgs e)
		{
			this.OnBeforeNoteAdded(e);
		}
		#endregion

		#region AfterNoteAdded

		internal void FireAfterNoteAdded(NoteEventArgs e)
		{
			this.OnAfterNoteAdded(e);
		}
		#endregion

		#region BeforeNoteRemoved

		internal void FireBeforeNoteRemoved(CancelableNoteEventArgs e)
		{
			this.OnBeforeNoteRemoved(e);
		}
		#endregion

		#region AfterNoteRemoved

		internal void FireAfterNoteRemoved(EventArgs e)
		{
			this.OnAfterNoteRemoved(e);
		}
		#endregion
		
		#region BeforeHolidayAdded

		internal void FireBeforeHolidayAdded(CancelableHolidayEventArgs e)
		{
			this.OnBeforeHolidayAdded(e);
		}
		#endregion

		#region AfterHolidayAdded

		internal void FireAfterHolidayAdded(HolidayEventArgs e)
		{
			this.OnAfterHolidayAdded(e);
		}
		#endregion

		#region BeforeHolidayRemoved

		internal void FireBeforeHolidayRemoved(CancelableHolidayEventArgs e)
		{
			this.OnBeforeHolidayRemoved(e);
		}
		#endregion

		#region AfterHolidayRemoved
		
		internal void FireAfterHolidayRemoved(EventArgs e)
		{
			this.OnAfterHolidayRemoved(e);
		}
		#endregion

		#region Before/AfterSelectedDateRangeChange

		internal void FireBeforeSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
			this.OnBeforeSelectedDateRangeChange(e);
		}

		internal void FireAfterSelectedDateRangeChange(System.EventArgs e)
		{
			this.OnAfterSelectedDateRangeChange(e);
		}
		#endregion

		#region AfterCloseAppointmentRecurrenceDialog

		internal void FireAfterCloseAppointmentRecurrenceDialog(Appointment appointment)
		{
			AppointmentEventArgs eventArgs = new AppointmentEventArgs(appointment);
			this.OnAfterCloseAppointmentRecurrenceDialog(eventArgs);
		}
		#endregion

		#region BeforeDisplayAppointmentRecurrenceDialog

		internal void FireBeforeDisplayAppointmentRecurrenceDialog(DisplayAppointmentRecurrenceDialogEventArgs e)
		{
			this.OnBeforeDisplayAppointmentRecurrenceDialog(e);
		}

		#endregion

		#region Delete

		/// <summary>
		/// Invokes the BeforeRecurringAppointmentDeleted event.
		/// </summary>
		/// <param name="e">An instance of BeforeDeleteRecurringEventArgs.</param>
		protected virtual void OnBeforeRecurringAppointmentDeleted(BeforeRecurringAppointmentDeletedEventArgs e)
		{
            if ( e == null )
                throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_69"));

			BeforeRecurringAppointmentDeletedEventHandler temp = this.cn;
			if (null != temp)
			{
				if (this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeRecurringAppointmentDeleted))
				{
					this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeRecurringAppointmentDeleted);

					try
					{
						temp(this, e);
					}
					finally
					{
						this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeRecurringAppointmentDeleted);
					}
				}		
			}
		}

		/// <summary>
		/// Invokes the AfterRecurringAppointmentDeleted event.
		/// </summary>
		/// <param name="e">An instance of AfterRecurringAppointmentDeletedEventArgs.</param>
		protected virtual void OnAfterRecurringAppointmentDeleted(AfterRecurringAppointmentDeletedEventArgs e)
		{
            if ( e == null )
                throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_69"));

			AfterRecurringAppointmentDeletedEventHandler temp = this.co;
			if (null != temp)
			{
				if (this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterRecurringAppointmentDeleted) )
				{
					this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterRecurringAppointmentDeleted);

					try
					{
						temp(this, e);
					}
					finally
					{
						this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterRecurringAppointmentDeleted);
					}
				}		
			}
		}

		internal void FireBeforeRecurringAppointmentDeleted(BeforeRecurringAppointmentDeletedEventArgs e)
		{
			this.OnBeforeRecurringAppointmentDeleted(e);
		}

		internal void FireAfterRecurringAppointmentDeleted(AfterRecurringAppointmentDeletedEventArgs e)
		{
			this.OnAfterRecurringAppointmentDeleted(e);
		}
		#endregion

		#region BeforeAlternateSelectedDateRangeChange/AfterAlternateSelectedDateRangeChange

		/// <summary>
		/// Invokes the BeforeAlternateSelectedDateRangeChange delegate.
		/// </summary>
		/// <param name="e">An instance of <b>BeforeSelectedDateRangeChangeEventArgs</b>.</param>
		protected virtual void OnBeforeAlternateSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
			BeforeSelectedDateRangeChangeEventHandler temp = this.cr;
			if (null != temp)
			{
				if (this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange))
				{
					this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange);

					try
					{
						temp(this, e);
					}
					finally
					{
						this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange);
					}
				}					
			}
		}

        /// <summary>
        /// Invokes the AfterAlternateSelectedDateRangeChange delegate.
        /// </summary>
        /// <param name="e">An instance of <b>EventArgs</b>.</param>
		protected virtual void OnAfterAlternateSelectedDateRangeChange(System.EventArgs e)
		{
			System.EventHandler temp = this.cs;
			if (null != temp)
			{
				if (this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange))
				{
					this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange);

					try
					{
						temp(this, e);
					}
					finally
					{
						this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange);
					}
				}
			}
		}

		internal void FireBeforeAlternateSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
			this.OnBeforeAlternateSelectedDateRangeChange(e);
		}

		internal void FireAfterAlternateSelectedDateRangeChange(System.EventArgs e)
		{
			this.OnAfterAlternateSelectedDateRangeChange(e);
		}
		#endregion 

		#region OnValidateAppointmentRecurrence
		/// <summary>
		/// Invokes the ValidateappointmentRecurrence event.
		/// </summary>
		/// <param name="e">An instance of ValidateappointmentRecurrenceEventArgs</param>
		protected virtual void OnValidateAppointmentRecurrence(ValidateAppointmentRecurrenceEventArgs e)
		{
			ValidateAppointmentRecurrenceEventHandler temp = this.ct;
			if (null == temp)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.ValidateAppointmentRecurrence))
				return;
		
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ValidateAppointmentRecurrence);

			try
			{
				temp(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ValidateAppointmentRecurrence);
			}
		}

		internal void FireValidateAppointmentRecurrence(ValidateAppointmentRecurrenceEventArgs e)
		{
			this.OnValidateAppointmentRecurrence(e);
		}

		#endregion // OnValidateAppointmentRecurrence	

        #region AppointmentDataInitialized

        /// <summary>
        /// Invokes the AppointmentDataInitialized delegate.
        /// </summary>
        /// <param name="e">An instance of <b>AppointmentDataInitializedEventArgs</b>.</param>
        protected internal virtual void OnAppointmentDataInitialized(AppointmentDataInitializedEventArgs e)
        {
            AppointmentDataInitializedEventHandler temp = this.ch;

            if (null == temp)
                return;

            if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AppointmentDataInitialized))
                return;

            this.EventManager.IncrementInProgress(CalendarInfoEventIds.AppointmentDataInitialized);

            try
            {
                temp(this, e);
            }
            finally
            {
                this.EventManager.DecrementInProgress(CalendarInfoEventIds.AppointmentDataInitialized);
            }
        }

        #endregion // AppointmentDataInitialized		
    
        #region OwnerDataInitialized
      
        /// <summary>
        /// Invokes the OwnerDataInitialized delegate.
        /// </summary>
        /// <param name="e">An instance of <b>OwnerDataInitializedEventArgs</b>.</param>
        protected internal virtual void OnOwnerDataInitialized(OwnerDataInitializedEventArgs e)
        {
            OwnerDataInitializedEventHandler temp = this.ci; 
   
            if (null == temp)
                return;

            if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.OwnerDataInitialized))
                return;
        
            this.EventManager.IncrementInProgress(CalendarInfoEventIds.OwnerDataInitialized);

            try
            {
                temp(this, e);
            }
            finally
            {
                this.EventManager.DecrementInProgress(CalendarInfoEventIds.OwnerDataInitialized);
            }
        }

        #endregion // OwnerDataInitialized

        #region AppointmentDataError
  
        /// <summary>
        /// Invokes the AppointmentDataError delegate.
        /// </summary>
        /// <param name="e">An instance of <b>AppointmentDataErrorEventArgs</b>.</param>
        protected internal virtual void OnAppointmentDataError(AppointmentDataErrorEventArgs e)
        {
            AppointmentDataErrorEventHandler temp = this.cj;

            if (null == temp)
                return;

            if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AppointmentDataError))
                return;
        
            this.EventManager.IncrementInProgress(CalendarInfoEventIds.AppointmentDataError);

            try
            {
                temp(this, e);
            }
            finally
            {
                this.EventManager.DecrementInProgress(CalendarInfoEventIds.AppointmentDataError);
            }
        }

        #endregion // AppointmentDataError

        #region OwnerDataError
  
        /// <summary>
        /// Invokes the OwnerDataError delegate.
        /// </summary>
        /// <param name="e">An instance of <b>OwnerDataErrorEventArgs</b>.</param>
        protected internal virtual void OnOwnerDataError(OwnerDataErrorEventArgs e)
        {
            OwnerDataErrorEventHandler temp = this.ck; 
   
            if (null == temp)
                return;

            if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.OwnerDataError))
                return;
        
            this.EventManager.IncrementInProgress(CalendarInfoEventIds.OwnerDataError);

            try
            {
                temp(this, e);
            }
            finally
            {
                this.EventManager.DecrementInProgress(CalendarInfoEventIds.OwnerDataError);
            }
        }

        #endregion // OwnerDataError

        #region NoteDataInitialized

        /// <summary>
        /// Invokes the NoteDataInitialized delegate.
        /// </summary>
        /// <param name="e">An instance of <b>NoteDataInitializedEventArgs</b>.</param>
        protected internal virtual void OnNoteDataInitialized(NoteDataInitializedEventArgs e)
        {
            NoteDataInitializedEventHandler temp = this.cp; 
   
            if (null == temp)
                return;

            if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.NoteDataInitialized))
                return;
        
            this.EventManager.IncrementInProgress(CalendarInfoEventIds.NoteDataInitialized);

            try
            {
                temp(this, e);
            }
            finally
            {
                this.EventManager.DecrementInProgress(CalendarInfoEventIds.NoteDataInitialized);
            }
        }

        #endregion // NoteDataInitialized
    
        #region NoteDataError
  
        /// <summary>
        /// Invokes the NoteDataError delegate.
        /// </summary>
        /// <param name="e">An instance of <b>NoteDataErrorEventArgs</b>.</param>
        protected internal virtual void OnNoteDataError(NoteDataErrorEventArgs e)
        {
            NoteDataErrorEventHandler temp = this.cq; 
   
            if (null == temp)
                return;

            if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.NoteDataError))
                return;
        
            this.EventManager.IncrementInProgress(CalendarInfoEventIds.NoteDataError);

            try
            {
                temp(this, e);
            }
            finally
            {
                this.EventManager.DecrementInProgress(CalendarInfoEventIds.NoteDataError);
            }
        }

        #endregion // NoteDataError

        #region Export

        /// <summary>
		/// Exports the specified appointments to a string using the iCalendar format.
		/// </summary>
        /// <param name="appointment">The appointment to be exported to a string using the iCalendar format.</param>
        /// <returns>A string containing a representation of the specified <see cref="Appointment"/> using the iCalendar format.</returns>
        public static String ExportICalendar( Appointment appointment )
        {
            // Create a string builder to return the string from.
            StringBuilder sb = new StringBuilder();

            // Create a header for the iCalendar file.
            Appointment.AppendICalendarHeader(sb);
            
            // Add fields for a single appointment to the string builder.
            appointment.AppendAppointment(sb);
            
            // Create a footer for the iCalendar file.
            Appointment.AppendICalendarFooter(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Exports the specified appointments to the specified Stream using the iCalendar format.
        /// </summary>
        /// <param name="appointment">The appointment to be exported to the provided stream using the iCalendar format.</param>
        /// <param name="stream">The stream to save the appointment to.</param>
        public static void ExportICalendar( Appointment appointment, System.IO.Stream stream )
        {
            // Encode the data to a string using iCalendar format
            String str = ExportICalendar(appointment);

            // Write the characters to the stream 
            byte[] bytes = new System.Text.UTF8Encoding(false).GetBytes(str);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Exports the specified appointments to a string using the iCalendar format.
        /// </summary>
        /// <param name="appointments">The appointments to be exported to a string using the iCalendar format.</param>
        /// <returns>A string containing a representation of the specified <see cref="Appointment"/> using the iCalendar format.</returns>
        public static String ExportICalendar( Appointment[] appointments )
        {
            // Create a string builder to return the string from.
            StringBuilder sb = new StringBuilder();

            // Create a header for the iCalendar file.
            Appointment.AppendICalendarHeader(sb);

            // Add fields for each appointment to the string builder.
            foreach (Appointment appointment in appointments)
            {
                appointment.AppendAppointment(sb);
            }

            // Create a footer for the iCalendar file.
            Appointment.AppendICalendarFooter(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Exports the specified appointments to the specified Stream using the iCalendar format.
        /// </summary>
        /// <param name="appointments">The appointments to be exported to the provided stream using the iCalendar format.</param>
        /// <param name="stream">The stream to save the appointments to.</param>
        public static void ExportICalendar( Appointment[] appointments, System.IO.Stream stream )
        {
            // Encode the data to a string using iCalendar format
            String str = ExportICalendar(appointments);

            // Write the characters to the stream 
            byte[] bytes = new System.Text.UTF8Encoding(false).GetBytes(str);
            stream.Write(bytes, 0, bytes.Length);
        }

        #endregion // Export

        #region AllowRecurringAppointments

        /// <summary>
        /// Gets or sets whether the UltraCalendarInfo object allows recurring appointments from being created or displayed.
        /// </summary>
        /// <remarks>
        /// <p class="body">This property is used to filter out and exclude any recurring appointments from appearing in the user 
        /// interface of the control.  When this property is false recurring appointment data is still retained and can be 
        /// reference via object model for the purposes of saving and loading.</p> 
        /// </remarks>
        [LocalizedDescription("LD_P_UltraCalendarInfo_AllowRecurringAppointments")]
        [LocalizedCategory("LC_Behavior")]
        public bool AllowRecurringAppointments
        {
            get
            {
                return this.allowRecurringAppointments;
            }
            set
            {
                if (value != this.allowRecurringAppointments)
                {
                    this.allowRecurringAppointments = value;
                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.AllowRecurringAppointments);
                }
            }
        }		
		
		/// <summary>
		/// Called by the PropertyGrid to determine whether the AllowRecurringAppointments property should be serialized
		/// </summary>
		/// <returns>True if the property is set to a non-default value.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAllowRecurringAppointments()
		{
			return this.allowRecurringAppointments;
		}

		/// <summary>
		/// Restores the <see cref="AllowRecurringAppointments"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowRecurringAppointments()
		{
			this.AllowRecurringAppointments = false;
		}

        #endregion // AllowRecurringAppointments
    
		#region DeleteRecurringAppointment

		internal bool DeleteRecurringAppointment(Appointment appointment)
		{
			// If this is a recurring appointment, then prompt the end user  before basically destroying it.
			if (appointment.RecurringAppointmentRoot != null &&
				appointment.RecurringAppointmentRoot.Recurrence != null)
			{
				BeforeRecurringAppointmentDeletedEventArgs eventArgs = new BeforeRecurringAppointmentDeletedEventArgs(appointment, RecurrenceEditType.UserSelect);
				this.FireBeforeRecurringAppointmentDeleted(eventArgs);

				if (eventArgs.Cancel)
					return false;

				RecurrenceEditType recurrenceEditType = eventArgs.RecurrenceEditType;

				if (recurrenceEditType == RecurrenceEditType.UserSelect)
				{
					RecurrenceEditTypeDialogResult result = RecurrenceEditTypeDialogResult.Cancel;
					using (RecurrenceEditTypeDialog form = new RecurrenceEditTypeDialog(appointment, RecurrenceEditTypeDialogType.Delete))
					{
						form.StyleSetName = StyleSetName;
						form.UseAppStyling = UseAppStyling;

						form.ShowDialog();
						result = form.Result;
					}

					if (result == RecurrenceEditTypeDialogResult.Cancel)
						return false;

					recurrenceEditType = (RecurrenceEditType)
						(result == RecurrenceEditTypeDialogResult.Occurrence ? RecurrenceEditType.Occurrence : RecurrenceEditType.Series);
				}

				Appointment deletedAppointmentOrRecurrence = appointment;
				bool recurrenceRemoved = false;
				bool hasBeenRemovedFromAppointmentCollection = false;

				if ( recurrenceEditType == RecurrenceEditType.Occurrence )
				{
					recurrenceRemoved = appointment.IsVariance;
					appointment.IsRemoved = true;
				}
				else
				{
					Appointment root = appointment.RecurringAppointmentRoot;

					deletedAppointmentOrRecurrence = root;

					if ( root != null )
					{
						root.Recurrence = null;

						bool success = this.Appointments.Remove( root );

						hasBeenRemovedFromAppointmentCollection = true;
					
						if ( success == false )
							return false;
					}
				}

				this.FireAfterRecurringAppointmentDeleted( new AfterRecurringAppointmentDeletedEventArgs( deletedAppointmentOrRecurrence, recurrenceRemoved, hasBeenRemovedFromAppointmentCollection ) );
			}

			return true;
		}

		#endregion // DeleteRecurringAppointment

        #region AppointmentActionsEnabled

        /// <summary>
        /// Determines whether appointments in the control can be moved, resized, edited, etc.
        /// </summary>
        [LocalizedDescription("LD_UltraCalendarInfo_P_AppointmentActionsEnabled")]
        [LocalizedCategory("LC_Behavior")]		
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(true)]
        public bool AppointmentActionsEnabled
        {
            get
            {
                return this.appointmentActionsEnabled;
            }

            set
            {
                if (this.appointmentActionsEnabled != value)
                {
                    this.appointmentActionsEnabled = value;

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.AppointmentActionsEnabled);
                }
            }
        }
        #endregion // AppointmentActionsEnabled
		
		#region Owners

		/// <summary>
		/// Gets the owners in calendar.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property is read-only at run time.
		/// </p>
		/// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public OwnersCollection Owners
		{
			get
			{
				if ( this.owners == null )
				{
					this.owners = new OwnersCollection(this);
					this.owners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.dataBindingsForOwners != null )
					this.dataBindingsForOwners.SyncCallback();

				return this.owners;
			}
		}
		
		/// <summary>
		/// Called by the PropertyGrid to determine whether the Owners property should be serialized
		/// </summary>
		/// <returns>True if the collection holds more than one owner.</returns>
		protected bool ShouldSerializeOwners()
		{
			return this.owners != null && this.owners.Count > 1;
		}
		
		/// <summary>
		/// Restores the <see cref="Owners"/> property to its default value.			
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwners()
		{
			if (null != this.owners)
			{
				this.owners.Clear();

				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Owners);
			}
		}// ResetOwners

		#endregion

		#region VisibleOwners

		/// <summary>
		/// Returns a collection of all of the <see cref="Owner"/> objects in the calendar which are visible(<see cref="Owner.VisibleResolved"/>).
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
        [Browsable(false)]
		public VisibleOwnersCollection VisibleOwners
		{
			get
			{
				if (this.visibleOwners == null)
					this.visibleOwners = new VisibleOwnersCollection(this);

				return this.visibleOwners;
			}
		}

		#endregion // VisibleOwners

		#region DataBindingsForAppointments

		/// <summary>
		/// Gets the bindings used to bind the calendar to appointments.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_DataBindingsForAppointments")]
		[LocalizedCategory("LC_Data")]          
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppointmentsDataBinding DataBindingsForAppointments
		{
			get 
			{
				if (this.dataBindingsForAppointments == null)
				{
					this.dataBindingsForAppointments = new AppointmentsDataBinding(this);
					this.dataBindingsForAppointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			
				return this.dataBindingsForAppointments;
			}
		}

		/// <summary>
		/// Called by the PropertyGrid to determine whether the DataBindingsForAppointments property should be serialized
		/// </summary>
		/// <returns>True if the bindings hold non-default settings.</returns>
		protected bool ShouldSerializeDataBindingsForAppointments()
		{
			return this.dataBindingsForAppointments != null && this.dataBindingsForAppointments.ShouldSerialize();
		}

		/// <summary>
		/// Restores the <see cref="DataBindingsForAppointments"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForAppointments()
		{
			if (null != this.dataBindingsForAppointments)
				this.dataBindingsForAppointments.Reset();
		}
		#endregion

		#region DataBindingsForOwners

		/// <summary>
		/// Returns an object that defines the bindings used to bind the Calendar to owners.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property is read-only at run time.
		/// To resolve the owners it will first look at the DataBindingsForOwners object and see if a it is bound to a specific DataSource and DataMember. 
		/// If this is resolvable then it will return the data. If the DataBindingsForOwners is not bound to a valid DataSource and DataMember then it 
		/// will return the default collection of owners in the calendar.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_P_DataBindingsForOwners")]
		[LocalizedCategory("LC_Data")]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]		
		public OwnersDataBinding DataBindingsForOwners
		{
			get 
			{
				if (this.dataBindingsForOwners == null)
				{
					this.dataBindingsForOwners = new OwnersDataBinding(this);
					this.dataBindingsForOwners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForOwners;
			}
		}		
		
		/// <summary>
		/// Called by the PropertyGrid to determine whether the DataBindingsForOwners property should be serialized
		/// </summary>
		/// <returns>True if the bindings hold non-default settings.</returns>
		protected bool ShouldSerializeDataBindingsForOwners()
		{
			return this.dataBindingsForOwners != null && this.dataBindingsForOwners.ShouldSerialize();
		}		

		/// <summary>
		/// Restores the <see cref="DataBindingsForOwners"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForOwners()
		{
			if (null != this.dataBindingsForOwners)
				this.dataBindingsForOwners.Reset();
		}
		#endregion

		#region DesignMode property
		internal bool DesignMode
		{
			get
			{
				return base.DesignMode;
			}
		}

		#endregion

		#region DataBindingsForNotes

		/// <summary>
		/// Gets the bindings used to bind the calendar to notes.
		/// </summary>
        [LocalizedDescription("UltraCalendarInfo_P_DataBindingsForNotes")]
		[LocalizedCategory("LC_Data")]          
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]		
		public NotesDataBinding DataBindingsForNotes
		{
			get 
			{
				if (this.dataBindingsForNotes == null)
				{
					this.dataBindingsForNotes = new NotesDataBinding(this);
					this.dataBindingsForNotes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForNotes;
			}
		}

		/// <summary>
		/// Called by the PropertyGrid to determine whether the DataBindingsForNotes property should be serialized
		/// </summary>
		/// <returns>True if the bindings hold non-default settings.</returns>
		protected bool ShouldSerializeDataBindingsForNotes()
		{
			return this.dataBindingsForNotes != null && this.dataBindingsForNotes.ShouldSerialize();
		}

		/// <summary>
		/// Restores the <see cref="DataBindingsForNotes"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForNotes()
		{
			if (null != this.dataBindingsForNotes)
				this.dataBindingsForNotes.Reset();
		}
		#endregion

		#region SaveSettingsFormat

		/// <summary>
		/// Gets or sets the format used when the settings are saved.
		/// </summary>
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettingsFormat")]
		[LocalizedCategory("LC_Serialization")]
		[DefaultValue(SaveSettingsFormat.Binary)]
		public SaveSettingsFormat SaveSettingsFormat
		{
			get
			{
				return this.saveSettingsFormat;
			}
			set
			{
				this.saveSettingsFormat = value;
			}
		}

		#endregion // SaveSettingsFormat

		#region StyleSetName

		/// <summary>
		/// Determines the StyleSet appearance that is used by the dialogs displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specifies the name of the StyleSet that should be used by the dialogs displayed by the UltraCalendar.</p>
		/// </remarks>
        [LocalizedDescription("LD_P_StyleSetName")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string StyleSetName
		{
			get
			{
				return this.styleSetName;
			}
			set
			{
				if ( value != this.styleSetName )
				{
					this.styleSetName = value;

					if ( null != this.reminderDialog )
						this.reminderDialog.StyleSetName = value;

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.StyleSetName);
				}
			}
		}
		#endregion
		
		#region UseAppStyling

		/// <summary>
		/// Determines whether the control will resolve appearances using AppStyling.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specifies whether the control will resolve appearances using AppStyling.  If true, then the control may choose to use the ole StyleSets when appearances are not explicitly provided.</p>
		/// </remarks>
		/// <seealso cref="Infragistics.Win.AppStyling.AppStylingHelper.CurrentTheme"/>
		[LocalizedDescription("LD_P_UseAppStyling")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool UseAppStyling
		{
			get
			{
				return this.useAppStyling;
			}
			set
			{
				if ( value != this.useAppStyling )
				{
					this.useAppStyling = value;
		
					if (null != this.reminderDialog)
						this.reminderDialog.UseAppStyling = value;

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.UseAppStyling);
				}
			}
		}
		#endregion // UseAppStyling
		
		#region StyleLibraryName

		/// <summary>
		/// Determines the name of the StyleLibrary that should be used to resolve a particular style when the StyleSet is set to compose the style.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specifies the name of the StyleLibrary that's use to resolve individual styles that makeup a particular theme. This is only applicable if the UseAppStyling property of the control is true and the StyleSet is set to compose the style.</p>
		/// </remarks>
		/// <seealso cref="Infragistics.Win.AppStyling.AppStylingHelper.CurrentTheme"/>
		[LocalizedDescription("LD_P_StyleLibraryName")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string StyleLibraryName
		{
			get
			{
				return this.styleLibraryName;
			}
			set
			{
				// If value is null, then set it to an empty string.
				//
				if (value == null)
					value = string.Empty;

				if ( value != this.styleLibraryName )
				{
					this.styleLibraryName = value;

					if ( null != this.reminderDialog )
						this.reminderDialog.StyleLibraryName = value;

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.StyleLibraryName);
				}
			}
		}

		#endregion // StyleLibraryName

		// Helper functions for getting design mode info.
		// 
		internal bool IsDesignMode
		{
			get
			{
				return this.DesignMode;
			}
		}

		#region NextDayIsInMinMaxRange

		/// <summary>
		/// Determines whether the day following the ActiveDay is in valid range, i.e. between by the MinDate/MaxDate
		/// properties.
		/// </summary>
		internal bool NextDayIsInMinMaxRange
		{
			get
			{
				if (null != this.ActiveDay)
				{
					DateTime date = this.ActiveDay.Date;
					DateTime nextDate = date;
					return GetClosestSelectableDate(date, ClosestDayToReturn.After, ref nextDate);
				}

				return false;
			}
		} 

		#endregion // NextDayIsInMinMaxRange

		#region PreviousDayIsInMinMaxRange

		/// <summary>
		/// Determines whether the day before the ActiveDay is in valid range, i.e. between by the MinDate/MaxDate
		/// properties.
		/// </summary>
		internal bool PreviousDayIsInMinMaxRange
		{
			get
			{
				if (null != this.ActiveDay)
				{
					DateTime date = this.ActiveDay.Date;
					DateTime previousDate = date;
					return GetClosestSelectableDate(date, ClosestDayToReturn.Before, ref previousDate);
				}

				return false;
			}
		} 

		#endregion // PreviousDayIsInMinMaxRange

		#region IsLogicalDayDifferent

		internal bool IsLogicalDayDifferent
		{
			get
			{
				return TimeSpan.Zero != this.LogicalDayOffset
					|| defaultLogicalDayDuration != this.LogicalDayDuration;
			}
		}

		#endregion // IsLogicalDayDifferent

        #region ActiveDay

        /// <summary>
        /// Gets or sets the day the calendar displays in a day-level mode and to which appointments are added by default.
        /// </summary>
        /// <remarks>
        /// <p class="body">When the API's are used to select day(s) in the calendar, it is this day that is considered 
        /// the day that should have the focus and is the day in which ActiveAppointment's are added. </p>
        /// </remarks>
        /// <seealso cref="Infragistics.Win.UltraWinSchedule.Day.Date"/>
        /// <seealso cref="Infragistics.Win.UltraWinSchedule.Day.Enabled"/>                
        /// <seealso cref="Infragistics.Win.UltraWinSchedule.Day"/>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public Day ActiveDay
        {
            get
            {
                if (null == this.activeDay)
                    this.activeDay = GetClosestSelectableDay(DateTime.Today, ClosestDayToReturn.BeforeOnOrAfter);

                return this.activeDay;
            }

            set
            {
                if (this.activeDay != value)
                {
                    if(value == null)
                        throw new ArgumentNullException();

					// The activeday must be a valid day.
					// If they pass it a disabled day then find the closest selectable day.
					//
					if (null != value && !value.EnabledResolved)
						value = GetClosestSelectableDay(value.Date, ClosestDayToReturn.BeforeOnOrAfter);

					BeforeActiveDayChangedEventArgs beforeEvent = new BeforeActiveDayChangedEventArgs(value);
					this.OnBeforeActiveDayChanged(beforeEvent);

					if (!beforeEvent.Cancel)
					{
						// The active day is set before firing the event.
						// 
						this.activeDay = value;

						this.FireCalendarInfoChangedEventHelper(null, PropertyIds.ActiveDay);

						AfterActiveDayChangedEventArgs afterEvent = new AfterActiveDayChangedEventArgs(value);
						this.OnAfterActiveDayChanged(afterEvent);
					}
                }
            }
        }

        /// <summary>
        /// Resets the <see cref="ActiveDay"/> property to its default state which means that it will use the current day - <b>DateTime.Today</b>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetActiveDay()
        {
            this.activeDay = null;

            this.FireCalendarInfoChangedEventHelper(null, PropertyIds.ActiveDay);
        }

        #endregion

        #region VerifyActiveDay	
		private void VerifyActiveDay()
		{
			if (null != this.activeDay)
			{
				DateTime check = this.ActiveDay.Date;

				// Cannot assume that before a min date there can always be a valid date.
				// Instead call GetClosestSelectableDate off the min and max dates and that
				// will give us the closest valid date.
				// 
				if ( check < this.MinDate )
					GetClosestSelectableDate( this.MinDate, ClosestDayToReturn.OnOrAfter, ref check );
				else if ( check > this.MaxDate )
					GetClosestSelectableDate( this.MaxDate, ClosestDayToReturn.OnOrBefore, ref check );

				if (check != this.ActiveDay.Date)
					this.ActiveDay = this.GetDay( check, true );
			}
		}
		#endregion //VerifyActiveDay

		#region IsDateActive

		internal bool IsDateActive(System.DateTime date)
		{
			return null != this.activeDay && this.activeDay.Date == date.Date;
		}

		#endregion // IsDateActive

		#region ActivateDay

		/// <summary>
		/// Attempts to set the <see cref="ActiveDay"/>
		/// </summary>
		/// <param name="date">The date for the day that should be activated.</param>
		/// <returns>True if the day for the specified date is the active day afterwards.</returns>
		public bool ActivateDay(System.DateTime date)
		{
			if (null != this.activeDay && this.activeDay.Date == date.Date)
				return true;

			Day day = this.GetDay(date, true);
			this.ActiveDay = day;
			return this.activeDay == day;
		}

		#endregion // ActivateDay

		#region YearHash

		internal System.Collections.Hashtable YearHash
		{
			get
			{
				if (null == this.yearHash)
					this.yearHash = new System.Collections.Hashtable( 20 );

				return this.yearHash;
			}
		}

		#endregion // YearHash

		#region WeekVersion

		internal int WeekVersion
		{
			get
			{
				return this.weekVersion;
			}
		}

		#endregion // WeekVersion

        /// <summary>
		/// Gets or sets the Form that owns any dialogs which may be displayed by the <b>UltraCalendar</b>.
        /// </summary>
        /// <remarks>
        /// <p class="body">If the DialogOwner is non-null then all dialogs displayed by the <b>UltraCalendar</b> are displayed as modal dialogs
        /// owned by the specified form.</p>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Form DialogOwner
		{
			get
			{
				return this.dialogOwner;
			}
			set
			{
				this.dialogOwner = value;

			}
		}

		#region SpellChecker

		/// <summary>
		/// Gets or sets the spell checker that is used for spell checking the subject of the appointment in the Appointment Dialog.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Set this property to the UltraSpellChecker instance that will be used for spellchecking the subject of the appointment 
		/// when the AllowSpellCheck property of the Appointment is set to true.
		/// </p>
		/// </remarks>				
		[LocalizedDescription("LD_UltraCalendarInfo_P_SpellCheckerForAppointmentSubject")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(null)]
		public UltraWinSpellChecker.IUltraSpellChecker SpellCheckerForAppointmentSubject
		{
			get { return this.spellCheckerForAppointmentSubject; }
			set { this.spellCheckerForAppointmentSubject = value; }
		}

		/// <summary>
		/// Gets or sets the spell checker that is used for performing spellcheck on the ActivityDescription in Outlook dialog of appointment.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Set this property to the UltraSpellChecker instance that will be used for spell-checking the ActivityDescription
		/// in Outlook dialog of appointment when the AllowSpellCheck property of the Appointment is set to true.
		/// </p>
		/// </remarks>				
		[DefaultValue(null)]
		[LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraCalendarInfo_P_SpellCheckerForActivityDescription")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public UltraWinSpellChecker.IUltraSpellChecker SpellCheckerForActivityDescription
		{
			get { return this.spellCheckerForActivityDescription; }
			set { this.spellCheckerForActivityDescription = value; }
		}
		#endregion

		#region SubObjectPropChangeHandler

		/// <summary>
		/// Returns a reference to an OnSubObjectPropChanged delegate to which the 
		/// UltraCalendarInfo can hook up into to get notifications about property changes 
		/// in its sub objects such as ValueList or CalcReference(at design time). 
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}

		#endregion // SubObjectPropChangeHandler
	}

		#endregion // UltraCalendarInfo Class

}
