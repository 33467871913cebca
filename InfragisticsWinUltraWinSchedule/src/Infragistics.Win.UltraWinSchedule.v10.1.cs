using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;
using System.Globalization;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.Reflection;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// The UltraCalendarInfo component provides the object model for calendars, appointments,
    /// holidays, notes and other calendar information used by the schedule controls.
    /// It exposes <see cref="Year"/>, <see cref="Month"/>, <see cref="Week"/> and <see cref="Day"/>
    /// objects, which are created on demand the first time they are requested.
    /// </summary>
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings
	{
        #region Events

		/// <summary>
		/// Occurs after the alternate selected date range has changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterAlternateSelectedDateRangeChange")]
		public event EventHandler AfterAlternateSelectedDateRangeChange;

		/// <summary>
		/// Occurs when the recurrence of an appointment needs to be validated.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_ValidateAppointmentRecurrence")]
		public event ValidateAppointmentRecurrenceEventHandler ValidateAppointmentRecurrence;

		/// <summary>
		/// Occurs when the data of a task has been initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskDataInitialized")]
		public event TaskDataInitializedHandler TaskDataInitialized;

		/// <summary>
		/// Occurs when an error occurs with the data of a task.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskDataError")]
		public event TaskDataErrorHandler TaskDataError;

		/// <summary>
		/// Occurs when the data of a project has been initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_ProjectDataInitialized")]
		public event ProjectDataInitializedHandler ProjectDataInitialized;

		/// <summary>
		/// Occurs when an error occurs with the data of a project.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_ProjectDataError")]
		public event ProjectDataErrorHandler ProjectDataError;

		/// <summary>
		/// Occurs when a task constraint is violated.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskConstraintViolation")]
		public event TaskConstraintViolationHandler TaskConstraintViolation;

		#endregion // Events

        #region Private Variables


		private int maxSelectedDays = 500;
		private CalendarWeekRule weekRule = CalendarWeekRule.FirstFourDayWeek;
		private SelectType selectTypeActivity = SelectType.ExtendedAutoDrag;		
		private SelectType selectTypeDay = SelectType.Extended;
		private bool	allowAllDayEvents = true;
		private bool	appointmentActionsEnabled = true;
		private SelectType		alternateSelectTypeDay = SelectType.Extended;
		private int maxAlternateSelectedDays = 500;

		private string				settingsKey				= "";
		private CalendarInfoCategories	saveSettingsCatagories	= CalendarInfoCategories.General |
																  CalendarInfoCategories.AppearancesCollection |
																  CalendarInfoCategories.DaysOfWeek |
																  CalendarInfoCategories.DaysOfMonth |
																  CalendarInfoCategories.DaysOfYear |
																  CalendarInfoCategories.MonthsOfYear |
																  CalendarInfoCategories.WeeksOfYear;

		TimeSpan logicalDayOffset = TimeSpan.Zero;
		TimeSpan logicalDayDuration = defaultLogicalDayDuration;

		// Added support for skins.
		string styleSetName = string.Empty;

		// Added support for UseAppStyling to enable users to deselect the use of the 
		// Appstyling
		bool useAppStyling = true;

		// Added support for multiple Style Libs
		//
		string styleLibraryName = string.Empty;

		int visibleActivityVersion = int.MinValue;
		int minDateMaxDateVersion = int.MinValue;

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// Constructor. Instantiates a CalendarInfo object.
		/// </summary>
		public UltraCalendarInfo() 
		{
			// Resolve the license manager to see if runtime did not verify the developer license.
			//
			try 
			{
				this.license = System.ComponentModel.LicenseManager.Validate(typeof(UltraCalendarInfo), this) as UltraLicense;
			}
			// The above line throws this exception when a run-time developer enters the license key,
			// even when the license is valid. So catch the exception and ignore it.
			//
			catch ( System.IO.FileNotFoundException ) { }

			this.Reset();
		}

		/// <summary>
		/// Constructor that takes in an IContainer instance.
		/// </summary>
		/// <param name="container">IContainer that contains this instance of UltraCalendarInfo.</param>
		        public UltraCalendarInfo(IContainer container) : this()
		{
			this.container = container;
            if (this.container != null)
			{
				this.container.Add(this);
			}
		}

		internal UltraCalendarInfo(object owner)
		{
			if (owner == null)
				throw new ArgumentException(SR.GetString("LE_ArgumentException_38"), SR.GetString("LE_V2_Exception_136"));
			Type t = owner.GetType();
			while (!DisposableObject.HasSamePublicKey(t))
			{
				if (t != typeof(System.ComponentModel.Component) && t.IsSubclassOf(typeof(System.ComponentModel.Component)))
				{
					t = t.BaseType;
				}				
				else
					throw new ArgumentException(SR.GetString("LE_ArgumentException_38"), SR.GetString("LE_V2_Exception_136"));
			}
			this.Reset();
		}

		protected override void Dispose( bool disposing )
		{
            try
            {
                this.isDisposing = true;
                if (disposing)
                {
                    // We need to save the settings here, before the Dispose method of the base
                    // class is called.
                    //
                    if (this.saveSettings)
                    {
                        SaveComponentSettings();
                    }

                    if (null != this.license)
                    {
                        this.license.Dispose();
                        this.license = null;
                    }

                    if (null != this.dataBindingsForAppointments)
                    {
                        dataBindingsForAppointments.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                        dataBindingsForAppointments.SetDataBinding(null, null);
                        dataBindingsForAppointments.BindingContext = null;
                        this.dataBindingsForAppointments = null;
                    }

                    if (null != this.dataBindingsForOwners)
                    {
                        dataBindingsForOwners.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                        dataBindingsForOwners.SetDataBinding(null, null);
                        dataBindingsForOwners.BindingContext = null;
                        this.dataBindingsForOwners = null;
                    }

                    if (null != this.dataBindingsForTasks)
                    {
                        dataBindingsForTasks.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                        dataBindingsForTasks.SetDataBinding(null, null);
                        dataBindingsForTasks.BindingContext = null;
                        this.dataBindingsForTasks = null;
                    }

                    if (null != this.reminderDialog)
                    {
                        // Call dispose method on the reminder dialog to make sure the calendar
                        // reference is removed first
                        this.reminderDialog.Dispose();
                        this.reminderDialog = null;
                    }

                    if (this.appointments != null)
                    {
                        ((SubObjectBase)this.appointments).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.appointments.Clear();
					    this.appointments = null;
				    }

				    if (this.notes != null)
				    {
                        ((SubObjectBase)this.notes).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.notes.Clear();
					    this.notes = null;
				    }

				    if (this.holidays != null)
				    {
                        ((SubObjectBase)this.holidays).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.holidays.Clear();
					    this.holidays = null;
				    }

				    if (this.appearances != null)
				    {
                        ((SubObjectBase)this.appearances).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.appearances = null;
				    }

				    if (this.daysOfMonth != null)
				    {
                        ((SubObjectBase)this.daysOfMonth).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.daysOfMonth = null;
				    }

				    if (this.daysOfWeek != null)
				    {
                        ((SubObjectBase)this.daysOfWeek).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.daysOfWeek = null;
				    }

				    if (this.daysOfYear != null)
				    {
                        ((SubObjectBase)this.daysOfYear).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.daysOfYear = null;
				    }
				    
				    if (this.monthsOfYear != null)
				    {
                        ((SubObjectBase)this.monthsOfYear).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.monthsOfYear = null;
				    }
				    
				    if (this.weeksOfYear != null)
				    {
                        ((SubObjectBase)this.weeksOfYear).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.weeksOfYear = null;
				    }
				    
				    if (this.selectedDateRanges != null)
				    {
                        ((SubObjectBase)this.selectedDateRanges).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.selectedDateRanges = null;
				    }

				    if (this.alternateSelectedDateRanges != null)
				    {
                        ((SubObjectBase)this.alternateSelectedDateRanges).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.alternateSelectedDateRanges = null;
				    }
				    
				    if (this.selectedAppointments != null)
				    {
                        ((SubObjectBase)this.selectedAppointments).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.selectedAppointments = null;
				    }
				    
				    if (this.selectedHolidays != null)
				    {
                        ((SubObjectBase)this.selectedHolidays).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.selectedHolidays = null;
				    }
				    
				    if (this.selectedNotes != null)
				    {
                        ((SubObjectBase)this.selectedNotes).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.selectedNotes = null;
				    }
				    
				    if (this.owners != null)
				    {
                        ((SubObjectBase)this.owners).SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					    this.owners = null;
				    }
				   	
				    if (this.visibleOwners != null)
					    this.visibleOwners = null;

				    if (null != this.taskContraintValueList)
				    {
					    this.taskContraintValueList.Dispose();
					    this.taskContraintValueList = null;
				    }

				    if (null != this.taskContraintValueListSummary)
				    {
					    this.taskContraintValueListSummary.Dispose();
					    this.taskContraintValueListSummary = null;
				    }

				    if (null != this.taskDependencyTypeValueList)
				    {
					    this.taskDependencyTypeValueList.Dispose();
					    this.taskDependencyTypeValueList = null;
				    }

				    this.activeDay = null;

				    this.ResetYears();
                }

                base.Dispose( disposing );
            }
            finally
            {
                this.isDisposing = false;
            }

			this.isDisposed = true;
		}

        internal bool IsDisposed
        {
            get
            {
                return this.isDisposed;
            }
        }

        internal bool IsDisposedOrDisposing
        {
            get
            {
                return this.isDisposed || this.isDisposing;
            }
        }
        #endregion // Constructor

		#region About property
		/// <summary>
		/// Exposes an 'About' class to display information about the control at DesignTime.
		/// </summary>
		[
		LocalizedCategory("LC_Design"),
		LocalizedDescription("LD_UltraCalendarInfo_P_About"),
		Editor(typeof(AboutDialogEditor), typeof (System.Drawing.Design.UITypeEditor)),
		DesignOnly(true),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ParenthesizePropertyName(true)
		]
		public object About
		{
			get { return null;	}
		}
		#endregion //About

		#region IUltraLicensedComponent.License


		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion //IUltraLicensedComponent.License

		#region Static constructor

		static UltraCalendarInfo()
		{	
			defaultLogicalDayDuration = TimeSpan.FromMinutes( 1440 );
			minDateDefault = new DateTime( 1753, 1, 1 );
			maxDateDefault = new DateTime( 9998, 12, 31 );
			workDayStartTimeDefault = new DateTime( 2001, 12, 31, 8, 0, 0 );
			workDayEndTimeDefault = new DateTime( 2001, 12, 31, 17, 0, 0 );
			reminderImageDefault = null;

			Type t = typeof( UltraCalendarInfo );
			System.IO.Stream ms = t.Module.Assembly.GetManifestResourceStream( t, "calendar.ico" );

			System.Drawing.Icon icon = new System.Drawing.Icon( ms, 16, 16 );
			reminderImageDefault = icon.ToBitmap();
			ms.Close();
		}

        #endregion Static constructor

		#region Reset

		/// <summary>
		/// Resets all properties to their default values, unless there is an 
		/// Appearance object assigned at a higher level in which case it is reset to 
		/// null.
		/// </summary>
		public void Reset()
		{
			this.ResetActiveDay();
			this.ResetAppearances();
			this.ResetAppointments();
			this.ResetFirstDayOfWeek();
			this.ResetHolidays();
			this.ResetMaxDate();
			this.ResetMaxSelectedDays();
			this.ResetMinDate();
			this.ResetNotes();
			this.ResetSelectTypeActivity();
			this.ResetSelectTypeDay();
			this.ResetTag();
			this.ResetWeekRule();
			this.ResetReminderImage();
			this.ResetDaysOfMonth();
			this.ResetDaysOfWeek();
			this.ResetDaysOfYear();
			this.ResetMonthsOfYear();
			this.ResetWeeksOfYear();
			this.ResetYears();
			this.ResetAllowAllDayEvents();

			this.appointmentActionsEnabled = true;
			
			this.ResetAllowRecurringAppointments();
			this.ResetLogicalDayOffset();
			this.ResetLogicalDayDuration();
			this.ResetTasks();
			this.ResetProjects();

		}

        #endregion // Reset

        #region ShouldSerialize

        protected bool ShouldSerialize()
		{
			return
				!appointmentActionsEnabled ||
				this.ShouldSerializeAppearances() ||
				this.ShouldSerializeAppointments() ||
				this.ShouldSerializeCalendarInfoStreamer() ||
				this.ShouldSerializeDaysOfWeek() ||
				this.ShouldSerializeDaysOfMonth() ||
				this.ShouldSerializeDaysOfYear() ||
				this.ShouldSerializeMonthsOfYear() ||
				this.ShouldSerializeWeeksOfYear() ||
				this.ShouldSerializeFirstDayOfWeek() ||
				this.ShouldSerializeHolidays() ||
				this.ShouldSerializeMaxDate() ||
				this.ShouldSerializeMaxSelectedDays() ||
				this.ShouldSerializeMinDate() ||
				this.ShouldSerializeNotes() ||
				this.ShouldSerializeSelectTypeActivity() ||
				this.ShouldSerializeSelectTypeDay() ||
				this.ShouldSerializeTag() ||
				this.ShouldSerializeWeekRule() ||
				this.ShouldSerializeReminderImage() 
				|| this.ShouldSerializeAllowAllDayEvents()
				|| this.ShouldSerializeAllowRecurringAppointments()
				|| this.ShouldSerializeLogicalDayOffset()
				|| this.ShouldSerializeLogicalDayDuration()
				|| this.ShouldSerializeTasks()
				|| this.ShouldSerializeProjects();
		}

		#endregion // ShouldSerialize

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when any sub object of the component (e.g. an appearance object) has one of its properties set.
		/// Overriding this member allows you to perform actions in response to a sub object property change.
		/// </summary>
		/// <param name="propChangeInfo">Describes the sub object property change.</param>
		protected virtual void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
		{			
			if (isResettingYears)
				return;

			// mark the envt as dirty only in designtime.
			if (this.DesignMode)
			{
				try
				{
					System.ComponentModel.Design.IComponentChangeService cs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
					if (cs != null)
						cs.OnComponentChanged(this, null, null, null);
				}
				catch (System.Exception)
				{
					// may occur if serialization of this control is not supported by the host environment
				}
			}

			DayOfWeek dow;
			DateTime date;

			if ((propChangeInfo.Source as DaysOfWeekCollection) != null)
			{
				dow = propChangeInfo.FindSource(typeof(DayOfWeek)) as DayOfWeek;

				if (dow != null && (!dow.Visible || !dow.Enabled) && this.activeDay != null &&
                    (int)this.activeDay.Date.DayOfWeek == (int)dow.DayOfTheWeek)
				{
					//find next available day
					date = this.activeDay.Date;
					GetClosestSelectableDate(date, ClosestDayToReturn.After, ref date);
					this.activeDay = GetDay(date, true);
				}
			} 

			if (propChangeInfo.FindPropId(PropertyIds.Enabled) != null) 
			{

                Day activeDay = this.ActiveDay;

				if(!activeDay.EnabledResolved)
				{
					date = activeDay.Date;
					GetClosestSelectableDate(date, ClosestDayToReturn.After, ref date);
					if(date != activeDay.Date)
					{
						this.ActiveDay = GetDay(date, true);
					}
				}
			}

			if (this.ba != null)
			{
				Object src = propChangeInfo.Source;

				//
				// Setting properties on sub objects
				//
				if (src.GetType() == typeof(Year))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.YearsList);
				}
				else if (src.GetType() == typeof(AppearancesCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Appearances);
				}
				else if (src.GetType() == typeof(AppointmentsCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Appointments);
				}
				else if (src.GetType() == typeof(HolidaysCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Holidays);
				}
				else if (src.GetType() == typeof(NotesCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Notes);
				}
				else if (src.GetType() == typeof(DaysOfWeekCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DaysOfWeek);
				}
				else if (src.GetType() == typeof(DaysOfMonthCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DaysOfMonth);
				}
				else if (src.GetType() == typeof(DaysOfYearCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DaysOfYear);
				}
				else if (src.GetType() == typeof(MonthsOfYearCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.MonthsOfYear);
				}
				else if (src.GetType() == typeof(WeeksOfYearCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.WeeksOfYear);
				}
				else if (src.GetType() == typeof(SelectedDateRanges))
				{
					PropertyIds prop;
					if (src == this.SelectedDateRanges)
						prop = PropertyIds.SelectedDateRanges;
					else
						prop = PropertyIds.AlternateSelectedDateRanges;
					FireCalendarInfoChangedEventHelper(propChangeInfo, prop);
				}
				else if (src.GetType() == typeof(SelectedAppointmentsCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.SelectedAppointments);
				}
				else if (src.GetType() == typeof(SelectedHolidaysCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.SelectedHolidays);
				}
				else if (src.GetType() == typeof(SelectedNotesCollection))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.SelectedNotes);
				}
				else if (src.GetType() == typeof(AppointmentsDataBinding))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DataBindingsForAppointments);
				}
				else if (src.GetType() == typeof(OwnersDataBinding))
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DataBindingsForOwners);
				}
				else if (src == this.owners)
				{
					if (this.colorSchemeManager != null)
						this.Outlook2007ColorSchemeManager.IsDirty = true;

					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Owners);
				}
				else if (src == this.tasks)
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Tasks);
				}
				else if (src == this.projects)
				{
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Projects);
				}
			}
		}


		private void FireCalendarInfoChangedEventHelper(PropChangeInfo propChangeInfo, PropertyIds propId)
		{
			//  If the date of an Appointment, Holiday or Note was changed, increment
			//  the version number of the collection to notifu proxy collections.
			if(propId == PropertyIds.CalendarInfoStreamer)
				Appointments.BumpVersionNumber();

			switch (propId)
			{
				case PropertyIds.Appointments:
				case PropertyIds.Notes:
				case PropertyIds.Holidays:
                    PropChangeInfo triggerPropChange = (propChangeInfo != null) ? propChangeInfo.Trigger : null;

                    if (triggerPropChange != null && triggerPropChange.PropId is PropertyIds && ((PropertyIds)triggerPropChange.PropId) == PropertyIds.Visible)
					{
						visibleActivityVersion ++;
						
						if (visibleActivityVersion == 0)
							visibleActivityVersion = int.MinValue;
					}
					break;
			}

			if( propId == PropertyIds.MinDate || propId == PropertyIds.MaxDate)
			{
				this.BumpMinDateMaxDateVersion();
			}

			if (this.loadingDeserializedProps)
				return;

			if (this.ba == null)
				return;

			PropChangeInfo pci = new PropChangeInfo(this, propId, propChangeInfo);
			CalendarInfoChangedEventArgs e = new CalendarInfoChangedEventArgs( pci );
				
			this.OnCalendarInfoChanged( e );
		}


		#endregion // OnSubObjectPropChanged

        #region GetDay

        /// <summary>
		/// Returns the <see cref="Day"/> object for the specified date.
		/// </summary>
		/// <param name="date">The DateTime to the object to be returned.</param>
		/// <param name="createIfNull">Specifies whether the object will be created if it hasn't been allocated already.</param>
		/// <returns>A Day object.</returns>
		public Day GetDay(DateTime date, bool createIfNull)
        {
            return GetYear(date.Year).GetMonth(date.Month).GetDay(date.Day, createIfNull);
        }
		#endregion // GetDay

		#region GetYear

		/// <summary>
		/// Returns the <see cref="Year"/> object, allocating it first if it hasn't been allocated already. 
		/// <para>Before the Year object is returned, it verifies that its initialize event has been invoked.</para>
		/// </summary>
		/// <param name="year">The year</param>
		/// <returns>A Year object.</returns>
		public Year GetYear(int year)
		{
			//Attempt to Reference the Year if it exists
			if (YearHash.ContainsKey (year.ToString()))
			{
				Year knownYear = (Year)YearHash[(Object)year.ToString()];
				knownYear.VerifyInitializeEventWasInvoked();
				return knownYear;
			}
			
			//Create the Year, add it to the collection and return it.
			Year newYear = new Year(this,year);
			YearHash.Add((Object)year.ToString(), newYear);
			newYear.SubObjectPropChanged +=new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
			newYear.VerifyInitializeEventWasInvoked();			
			return newYear;
		}
		
		#endregion // GetYear

		#region GetMonth

		/// <summary>
		/// Returns the <see cref="Month"/> object specified. 
		/// <para>This is a convenient shorthand for GetYear(year).GetMonth(month).</para>
		/// </summary>
		/// <param name="month">The month</param>
		/// <param name="year">The year</param>
		/// <returns>A Month object.</returns>
		public Month GetMonth( int month, int year )
		{
			return GetYear(year).GetMonth(month);
		}

		/// <summary>
		/// Returns the <see cref="Month"/> object specified. 
		/// <para>This is a convenient shorthand for GetYear(year).GetMonth(month).</para>
		/// </summary>
		/// <param name="month">The month</param>
		/// <param name="year">The year</param>
		/// <returns>A Month object.</returns>
		public Month GetMonth( YearMonthEnum month, int year )
		{
			return GetYear(year).GetMonth((int)month);
		}

		/// <summary>
		/// Returns the <see cref="Month"/> object which holds the day specified by date. 
		/// <para>This is a convenient shorthand for GetYear(date.Year).GetMonth(date.Month).</para>
		/// </summary>
        /// <param name="date">The date</param>
		/// <returns>A Month object.</returns>
		public Month GetMonth(DateTime date)
		{
			return GetYear(date.Year).GetMonth(date.Month);
		}

		#endregion // GetMonth

		#region GetWeek

		/// <summary>
		/// Returns the <see cref="Week"/> object specified. 
		/// <para>This is a convenient shorthand for <code>GetYear(year).GetWeek(week)</code>.</para>
		/// </summary>
		/// <param name="week">The Week ( of the year )</param>
		/// <param name="year">The year</param>
		/// <returns>A Week object.</returns>
		public Week GetWeek( int week, int year )
        {
			return GetYear(year).GetWeek(week);
        }

		/// <summary>
		/// Returns the <see cref="Week"/> object which holds the day specified by date. 
		/// <para>The week number and the year of the week are determined from the date.</para>
		/// </summary>
		/// <param name="date">The DateTime value</param>
		/// <returns>A Week object.</returns>
		public Week GetWeek( DateTime date )
        {
			int week, year;
			week = this.GetWeekNumberForDate( date, out year );
			return GetYear( year ).GetWeek( week );
        }

		#endregion // GetWeek

		#region GetClosestSelectableDate

		/// <summary>
		/// Gets the closest selectable date from a specific date in a specific direction.
		/// </summary>
		/// <param name="startDate">The start date</param>
		/// <param name="direction">The direction to examina</param>
		/// <param name="closestDate">The closest selectable date</param>
		/// <returns>Whether or not a closest selectable date has been found.</returns>
		public bool GetClosestSelectableDate( DateTime startDate, ClosestDayToReturn direction, ref DateTime closestDate )
        {
			// First check to see if the startDate itself is selectable
			//
			if ( this.IsDateSelectable( startDate ) &&
				( direction & ClosestDayToReturn.CurrentDay ) == ClosestDayToReturn.CurrentDay )
			{
				closestDate = startDate;
				return true;
			}
			else if ( (direction & ClosestDayToReturn.BeforeOrAfter) == 0 )
				return false;

			// Since the startDate itself isn't selectable, look at the previos and the next dates
			//
			if ( startDate < this.minDate ) 
			{
				return this.GetClosestSelectableDate( this.minDate, ClosestDayToReturn.OnOrAfter, ref closestDate );
			}
            
			if ( startDate > this.maxDate ) 
			{
				return this.GetClosestSelectableDate( this.maxDate, ClosestDayToReturn.OnOrBefore, ref closestDate );

			}

			try
			{
				if( ( direction & ClosestDayToReturn.BeforeOrAfter ) == ClosestDayToReturn.After )
				{
					DateTime after = startDate;
					do
					{
						after = after.AddDays( 1 );
						if( this.IsDateSelectable( after ) )
						{
							closestDate = after;
							return true;
						}
					} while( after <= this.maxDate );
				}
				else if( ( direction & ClosestDayToReturn.BeforeOrAfter ) == ClosestDayToReturn.Before )
				{
					DateTime before = startDate;
					do
					{
						before = before.AddDays( -1 );
						if( this.IsDateSelectable( before ) )
						{
							closestDate = before;
							return true;
						}
					} while( before >= this.minDate );
				}
				else if( ( direction & ClosestDayToReturn.BeforeOrAfter ) == ClosestDayToReturn.BeforeOrAfter )
				{
					DateTime before = startDate;
					DateTime after = startDate;
					bool beforeValid = true;
					bool afterValid = true;
					do
					{
                        beforeValid = before != DateTime.MinValue;
						afterValid = after != DateTime.MaxValue;
						if ( beforeValid )
						{
							before = before.AddDays(-1);
							if ( this.IsDateSelectable(before) )
							{
								closestDate = before;
								return true;
							}
						}
						if ( afterValid )
						{
							after = after.AddDays(1);
							if ( this.IsDateSelectable(after) )
							{
								closestDate = after;
								return true;
							}
						}
					}
					while ( beforeValid || afterValid );
				}
			}
			catch ( ArgumentException )
			{
				// AddDays() operation took the date past maxDate 12/31/9999 
				// or below minDate 1/1/0001. If so we fall thru to return false
			}

			return false;
        }
		#endregion // GetClosestSelectableDate

		#region GetClosestSelectableDay

		/// <summary>
		/// Gets the closest selectable day from a specific date in a specific direction.
		/// </summary>
		/// <param name="date">The DateTime value</param>
		/// <param name="direction">The direction to examina</param>
		/// <returns>The closest selectable day, or null if no selectable day has been found.</returns>
		public Day GetClosestSelectableDay( DateTime date, ClosestDayToReturn direction )
        {
			DateTime temp = DateTime.Today;
			bool temp1 = GetClosestSelectableDate(date, direction, ref temp);
			if(temp1)
				return this.GetDay( temp, true );
			else
				return null;

        }
		#endregion // GetClOsestSelectableDay

		#region RemoveSeconds
		/// <summary>
		/// Internal method to remove seconds and ms from date(s)
		/// </summary>
		internal static DateTime RemoveSeconds(DateTime dateTime) 
		{
			if ( dateTime.Second == 0 && dateTime.Millisecond == 0 )
				return dateTime;
			else
			{
				// Constructing a whole new DateTime using the constructor
				//
				DateTime constructedDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
				return constructedDateTime;
			}
		}

		#endregion // RemoveSeconds

		#region RemoveTime
		/// <summary>
		/// Internal method to remove the time from the passed in DateTime.
		/// </summary>
		/// <param name="dateTime">The DateTime.</param>
		/// <returns>DateTime without the time.</returns>
		internal static DateTime RemoveTime( DateTime dateTime )
		{
			return dateTime.Date;
		}
        #endregion // RemoveTime

		#region RemoveDate

		/// <summary>
		/// Internal method to remove the date from the passed in DateTime.
		/// </summary>
		/// <param name="dateTime">The DateTime.</param>
		/// <returns>DateTime without the date.</returns>
		internal static DateTime RemoveDate( DateTime dateTime )
		{
			return new DateTime( 2001, 12, 31, dateTime.Hour, dateTime.Minute, 0 );
		}

		#endregion // RemoveDate

		#region ForceLatestTimeOfDay

		/// <summary>
		/// Returns a DateTime value with a Time element that is forced to the latest for that day.
		/// </summary>
		/// <param name="dateTime">The DateTime.</param>
		/// <returns>DateTime forced to latest date in the day.</returns>
		public static DateTime ForceLatestTimeOfDay( DateTime dateTime )
		{
			return new DateTime( dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59 );
		}

		#endregion // ForceLatestTimeOfDay

		#region ForceEarliestTimeOfDay

		/// <summary>
		/// Returns a DateTime value with a Time element that is forced to the earliest for that day.
		/// </summary>
		/// <param name="dateTime">The DateTime.</param>
		/// <returns>DateTime forced to earliest date in the day.</returns>
		public static DateTime ForceEarliestTimeOfDay( DateTime dateTime )
		{
			return dateTime.Date;
		}

		#endregion // ForceEarliestTimeOfDay

        #region Load
        /// <summary>
		/// Loads the calendar info from a System.IO.Stream supplied by the caller, which holds data
		/// written with binary serialization by the <b>Save</b> method. 
		/// <para>The categories parameter defines which categories of properties to load.</para>
		/// </summary>
		/// <example>
		/// This example loads all the appearances, appointments, holidays, notes, etc.
		/// from the stream:
		/// <code>
		///	UltraCalendarInfo calendarInfo = new UltraCalendarInfo( );
		///	calendarInfo.Load( filename, CalendarInfoCategories.All );
		/// </code>
		/// This example loads only appointments and notes and leaves the other categories
		/// as they are: 
		/// <code>
		///	UltraCalendarInfo calendarInfo = new UltraCalendarInfo( );
		///	calendarInfo.Load( filename, CalendarInfoCategories.Appointments | CalendarInfoCategories.Notes );
		/// </code>
		/// </example>
		/// <param name="stream">The input src of the serialized data which must be opened before being passed into the Load method and closed by the calling method after use.</param>
		/// <param name="categories">Enumeration of calendarinfo load categories. 
		/// If a category is not specified, it is not loaded from the 
		/// stream. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		/// calendarInfo.Load( stream, CalendarInfoCategories.Appointments | CalendarInfoCategories.Notes );<br>
		/// </br>
		/// The categories currently supported are listed below:<br>
		/// <br>1.	General category loads general category properties from original file including First Day Of Week, Max/Min Dates, Select Types and Week Rules.</br>
		/// <br>2.	Appearance category loads all the appearance collection objects from original file.</br>
		/// <br>3.	Appointment category loads all the appointment collection objects from original file.</br>
		/// <br>4.	DayOfWeek category loads all the day of week collection objects from original file.</br>
		/// <br>5.	DayOfMonth category loads all the day of month collection objects from original file.</br>
		/// <br>6.	DayOfYear category loads all the day of year collection objects from original file.</br>
		/// <br>7.	MonthOfYear category loads all the month of year collection objects from original file.</br>
		/// <br>8.	WeekOfYear category loads all the week of year collection objects from original file.</br>
		/// <br>9.	Holiday category loads all the holiday collection objects from original file.</br>
		/// <br>10.	Note category loads all the notes collection objects from original file.</br>
		/// <br>11.	LogicalClock category loads the properties related to configuring the logical day maintained by the calendarinfo.</br>
		/// </br>
		/// </param>
		public void Load( System.IO.Stream stream, CalendarInfoCategories categories )
		{
			if ( categories == CalendarInfoCategories.None )
				return;

			//deserialize the stream into calendar props
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			CalendarInfoStreamerAllProps calInfoProps = null;
			bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			// Use our own SerializationBinder.
			//
			bf.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();
			calInfoProps = bf.Deserialize( stream ) as CalendarInfoStreamerAllProps;

			//deserialize our calendar props into our calendarinfo object hierarchy
			if( null != calInfoProps )
				DeSerializationHelper( calInfoProps, categories );

			this.FireCalendarInfoChangedEventHelper( null, PropertyIds.CalendarInfoStreamer );
		}

		/// <summary>
		/// Loads the calendar info from a file supplied by the caller. 
		/// <para>
		/// This call is equivalent to opening a stream
		/// against the file, calling the stream version of <b>Load()</b>, then closing the stream.</para>
		/// </summary>
		/// <param name="filename">The name of the file containing the serialized data.</param>
		/// <param name="categories">Enumeration of calendarinfo load categories. 
		/// If a category is not specified, it is not loaded from the 
		/// file. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		/// calendarInfo.Load( filename, CalendarInfoCategories.Appointments | CalendarInfoCategories.Notes );<br>
		/// </br>
		/// </br>
		/// </param>
		public void Load( string filename, CalendarInfoCategories categories )
		{
			System.IO.FileStream fs = new System.IO.FileStream ( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read );
			try
			{
				this.Load ( fs, categories );
			}
			finally
			{
				fs.Close();
			}
		}

        #endregion Load  
  
        #region Save
        /// <summary>
		/// Saves the calendar info into a System.IO.Stream supplied by the caller 
		/// using binary serialization. 
		/// <para>The categories parameter defines which categories of properties to save.</para>
		/// </summary>
		/// <example>
		/// This example will save all the settings:
		/// <code>
		///	calendarInfo.Save(stream, CalendarInfoCategories.All );
		/// </code>
		/// This example will save out only appointments and notes and skip everything else.
		/// <code>
		///	calendarInfo.Save(stream, CalendarInfoCategories.Appointments | CalendarInfoCategories.Notes );
		/// </code>
		/// </example>
		/// <param name="stream">The output src of the serialized data which must be opened before being passed into the Save method and closed by the calling method after use.</param>
		/// <param name="categories">Enumeration of  calendarinfo save categories.
		/// If a category is not specified, it is not saved to the 
		/// stream. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		///	calendarInfo.Save( stream, CalendarInfoCategories.Appearances|
		///	CalendarInfoCategories.DaysOfWeek);</br>
		/// <para>The categories currently supported are listed below:</para>
		/// <br>1.	General category saves general category properties to the file, including First Day Of Week, Max/Min Dates, Select Types and Week Rules.</br>
		/// <br>2.	Appearance category saves all the appearance collection objects to the file.</br>
		/// <br>3.	Appointment category saves all the appointment collection objects to the file.</br>
		/// <br>4.	DayOfWeek category saves all the day of week collection objects to the file.</br>
		/// <br>5.	DayOfMonth category saves all the day of month collection objects to the file.</br>
		/// <br>6.	DayOfYear category saves all the day of year collection objects to the file.</br>
		/// <br>7.	MonthOfYear category saves all the month of year collection objects to the file.</br>
		/// <br>8.	WeekOfYear category saves all the week of year collection objects to the file.</br>
		/// <br>9.	Holiday category saves all the holiday collection objects to the file.</br>
		/// <br>10.	Note category saves all the notes collection objects to the file.</br>
		/// <br>11.	LogicalClock category saves the properties related to configuring the logical day maintained by the calendarinfo.</br>
		/// </param>
		public void Save( System.IO.Stream stream, CalendarInfoCategories categories )
		{
			this.Save( stream, categories, false );
		}

		/// <summary>
		/// Saves the calendar info into a System.IO.Stream supplied by the caller 
		/// using binary serialization. 
		/// </summary>
		/// <param name="stream">The output src of the serialized data which must be opened before being passed into the Save method and closed by the calling method after use.</param>
		/// <param name="categories">Enumeration of  calendarinfo save categories.
		/// If a category is not specified, it is not saved to the 
		/// stream. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		///	calendarInfo.Save( stream, CalendarInfoCategories.Appearances|
		///	CalendarInfoCategories.DaysOfWeek);</br>
		/// <para>The categories currently supported are listed below:</para>
		/// <br>1.	General category saves general category properties to the file, including First Day Of Week, Max/Min Dates, Select Types and Week Rules.</br>
		/// <br>2.	Appearance category saves all the appearance collection objects to the file.</br>
		/// <br>3.	Appointment category saves all the appointment collection objects to the file.</br>
		/// <br>4.	DayOfWeek category saves all the day of week collection objects to the file.</br>
		/// <br>5.	DayOfMonth category saves all the day of month collection objects to the file.</br>
		/// <br>6.	DayOfYear category saves all the day of year collection objects to the file.</br>
		/// <br>7.	MonthOfYear category saves all the month of year collection objects to the file.</br>
		/// <br>8.	WeekOfYear category saves all the week of year collection objects to the file.</br>
		/// <br>9.	Holiday category saves all the holiday collection objects to the file.</br>
		/// <br>10.	Note category saves all the notes collection objects to the file.</br>
		/// <br>11.	LogicalClock category saves the properties related to configuring the logical day maintained by the calendarinfo.</br>
		/// </param>
		/// <param name="serializeDatesAsUniversalTime">Passed to the serialization context; if 'true' the dates are serialized as universal time.</param>
		public void Save( System.IO.Stream stream, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime )
		{
			if ( categories == CalendarInfoCategories.None )
				return;

			CalendarInfoStreamerAllProps calInfoProps = new CalendarInfoStreamerAllProps ( this, categories );
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(null
				, new StreamingContext(StreamingContextStates.Persistence, serializeDatesAsUniversalTime));
			bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			bf.Serialize( stream, calInfoProps );
		}

		/// <summary>
		/// Saves the calendar info to a file supplied by the caller 
		/// using binary serialization. 
		/// </summary>
		/// <param name="filename">The filename to where the serialized data is supposed to be saved.</param>
		/// <param name="categories">Enumeration of  calendarinfo save categories.
		/// If a category is not specified, it is not saved to the 
		/// file. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		///	calendarInfo.Save( filename, CalendarInfoCategories.Appearances|
		///	CalendarInfoCategories.DaysOfWeek);</br>
		/// </param>
		public void Save( string filename, CalendarInfoCategories categories )
		{
			this.Save( filename, categories, false );
		}

		/// <summary>
		/// Saves the calendar info to a file supplied by the caller 
		/// using binary serialization. 
		/// </summary>
		/// <param name="filename">The filename to where the serialized data is supposed to be saved.</param>
		/// <param name="categories">Enumeration of  calendarinfo save categories.
		/// If a category is not specified, it is not saved to the 
		/// file. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		///	calendarInfo.Save( filename, CalendarInfoCategories.Appearances|
		///	CalendarInfoCategories.DaysOfWeek);</br>
		/// </param>
		/// <param name="serializeDatesAsUniversalTime">Passed to the serialization context; if 'true' the dates are serialized as universal time.</param>
		public void Save( string filename, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime )
		{		
			System.IO.FileStream fs = new System.IO.FileStream ( filename, System.IO.FileMode.Create, System.IO.FileAccess.Write );
			try
			{
				this.Save ( fs, categories, serializeDatesAsUniversalTime );
			}
			finally
			{
				fs.Close();
			}
		}
        #endregion // Save

        #region SaveAsXml

		/// <summary>
		/// Saves the calendar info into an XML stream supplied by the caller 
		/// using SOAP serialization. 
		/// There's no external eventing in this method.
		/// </summary>
		/// <param name="stream">The output src of the serialized data which must be opened before being passed into the Save method and closed by the calling method after use.</param>
		/// <param name="categories">Enumeration of  calendarinfo save categories.
		/// If a category is not specified, it is not saved to the 
		/// stream. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		///	calendarInfo.SaveAsXml( stream, CalendarInfoCategories.Appearances|
		///	CalendarInfoCategories.DaysOfWeek);</br>
		/// </param>
		public void SaveAsXml( System.IO.Stream stream, CalendarInfoCategories categories )
		{
			this.SaveAsXml( stream, categories, false );
		}

		/// <summary>
		/// Saves the calendar info into an XML stream supplied by the caller 
		/// using SOAP serialization. 
		/// There's no external eventing in this method.
		/// </summary>
		/// <param name="stream">The output src of the serialized data which must be opened before being passed into the Save method and closed by the calling method after use.</param>
		/// <param name="categories">Enumeration of  calendarinfo save categories.
		/// If a category is not specified, it is not saved to the 
		/// stream. It is possible to specify categories by using the
		/// CalendarInfoCategories enum OR'ing two or more values
		/// together. For Example: <br>
		///	calendarInfo.SaveAsXml( stream, CalendarInfoCategories.Appearances|
		///	CalendarInfoCategories.DaysOfWeek);</br>
		/// </param>
		/// <param name="serializeDatesAsUniversalTime">Passed to the serialization context; if 'true' the dates are serialized as universal time.</param>
		public void SaveAsXml( System.IO.Stream stream, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime )
		{
			if (categories == CalendarInfoCategories.None)
				return;

			CalendarInfoStreamerAllProps calInfoProps = new CalendarInfoStreamerAllProps ( this, categories );
			System.Runtime.Serialization.Formatters.Soap.SoapFormatter sf = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter(null
				, new StreamingContext(StreamingContextStates.Persistence, serializeDatesAsUniversalTime));
			sf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			sf.Serialize( stream, calInfoProps );
		}
        #endregion // SaveAsXml
    }
}
