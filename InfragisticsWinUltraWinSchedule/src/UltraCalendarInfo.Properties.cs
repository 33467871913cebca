using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Text;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using System.Collections;
using Infragistics.Shared.Serialization;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraCalendarInfo

    /// <summary>
    /// A non-visual control for storing and manipulating calendar-related information.
    /// </summary>
	/// <remarks>
	/// <para class="body">The UltraCalendarInfo component stores and manipulates calendar-related information,
	/// and should be linked to an instance of the UltraCalendarCombo or UltraMonthViewMulti control.
	/// UltraCalendarInfo gives you precise control
	/// over the year, month, and day information needed to display each month
	/// in the UltraCalendarCombo or UltraMonthViewMulti control. You also use the UltraCalendarInfo object
	/// to manipulate the selection of a days in the linked calendar control.
	/// </para>
	/// <para class="body">The UltraCalendarInfo component  provides the most flexibility in displaying different calendars.
	/// By hooking into the <see cref="UltraCalendarInfo.InitializeDay">InitializeDay</see> event, you can dynamically
	/// inject bold days, noteworthy days, valid days, null days, image files in each day,
	/// custom appearances for index holidays, etc. Likewise, all of the information provided
	/// in the calendar (months, days, glyphs, notes, etc.) can be fully customized to meet your business needs.
	/// Since calendar objects (years, months, calendarinfo, and days) expose every property that has an
	/// effect on the display of a calendar, you can make changes to the
	/// calendar as a result of any of the generated events. If you want to
	/// designate all Saturdays and Sundays as weekend days, for example, you would do
	/// it in the InitializeDay event by setting the day's
	/// <see cref="IDayOfWeekBase.ApplyWeekend">ApplyWeekend</see> property to
	/// <b>True</b>.
	/// </para>
    /// <para class="body">A variety of collections may be accessed from the UltraCalendarInfo component.</para>
    /// <para class="body">
    /// The <see cref="UltraCalendarInfo.Appointments">Appointments</see> collection contains
    /// <see cref="Appointment">Appointment</see> objects. Appointments are individual events scheduled to occur at a
    /// certain time. The start and end time of an appointment may differ,
    /// depending on the <see cref="Appointment.Duration">Duration</see> property of the appointment.
    /// The UltraCalendarInfo object contains an Appointments collection, that
    /// can be accessed programmatically at run time and at design time. Alternatively,
    /// you may choose to data bind the Appointments collection to any valid data
    /// source through the DataBindingsForAppointments object.<br/>
    /// Here are the major properties of an Appointment:
    /// <see cref="Appointment.AppointmentDisplay">AppointmentDisplay</see>, which controls how the appointment
    /// would like to display within the intervals of the day, <see cref="Appointment.Contacts">Contacts</see>, which
    /// is a collection of Infragistics.Win.UltraWinSchedule.Resource objects for which the appointment was created,
    /// <see cref="Appointment.DataKey">DataKey</see>, which returns the primary key within the underlying database
    /// for this appointment,
    /// <see cref="Appointment.DateTimeMask">DateTimeMask</see>, which determines what
    /// to display regarding the start or end time of the appointment,
    /// <see cref="Appointment.Description">Description</see>, a freeform text property which displays as the body
    /// text of the appointment when the appointment is displayed in the UltraWinCalendarMultiDay control,
    /// <see cref="Appointment.Location">Location</see>, a freeform text property displayed at design time and in the
    /// properties window at run time when an appointment is selected in the UltraCalendarInfo object or in
    /// the UltraWinCalendarCombo control,
    /// <see cref="Appointment.Owner">Owner</see>, which is a single Infragistics.Win.UltraWinSchedule.Resource
    /// object associated with the appointment and returns the creator of the object,
    /// <see cref="Appointment.Recurrence">Recurrence</see>, which returns an
    /// object implementing the IRecurrenceInfo interface that controls how appointments recur,
    /// <see cref="Appointment.Reminder">Reminder</see>, which sets the reminder for a time before the start time
    /// of the appointment,
    /// <see cref="Appointment.ReminderImage">ReminderImage</see>, which is the image that appears and the left side
    /// of the appointment that indicates that a reminder is set for the appointment,
    /// <see cref="Appointment.Tag">Tag</see>, an integer value that can be set as a user-defined ID,
    /// <see cref="Appointment.TimeZone">TimeZone</see>, an Infragistics.Win.UltraWinSchedule.TimeZoneInfo object
    /// associated with the appointment,
    /// <see cref="Appointment.Title">Title</see>, a freeform text property which is displayed at design time and
    /// in the properties window,
    /// <see cref="Appointment.Type">Type</see>, which determines whether the appointment displays in the UltraCalendarCombo
    /// or UltraMonthViewMulti controls,
    /// <see cref="Appointment.AllDayEvent">AllDayEvent</see>, which determines whether the appointment has a duration
    /// of a full day or more,
    /// <see cref="Appointment.StartDateTime">StartDateTime</see>, which is the date and time that the appointment
    /// starts,
    /// <see cref="Appointment.EndDateTime">EndDateTime</see>, which is the computed date and time which the appointment
    /// ends (calculated using the start date and time, the number of minutes and any recurrence information).
    /// </para>
    /// <para class="body">The SelectedAppointments collection contains <see cref="Appointment">Appointment</see>
    /// objects that are selected.</para>
    /// <para class="body">The <see cref="UltraCalendarInfo.Holidays">Holidays</see> collection contains
    /// <see cref="Holiday">Holiday</see> objects. Holidays are similar to appointments,
    /// but they are normally recurring events (such as the Fourth of July), and generally last all day.
    /// Holidays can either be normal events, index events (appointments that take place on different
    /// dates for each year, like Memorial Day, Labor Day, etc which get set through
    /// the InitializeDay event) or simple custom display event. The Holidays collection may be populated at design time
    /// or at run time and accessed programatically. Alternatively, you may choose to data bind the Holidays
    /// collection to any valid data source through the DataBindingsForHolidays object.<br/>
    /// Here are some of the major properties of a Holiday in addition
    /// to the properties generic to all activities
    /// (<see cref="Holiday.BackColor">BackColor</see>,
    /// <see cref="Holiday.ForeColor">ForeColor</see>, etc.):
    /// <see cref="Holiday.DisplayName">DisplayName</see>, which is the text applied to individual days
    /// in the month of occurrence,
    /// <see cref="Holiday.IsIndexEvent">IsIndexEvent</see>, which applies custom appearances and glyphs to days specified
    /// as index holidays,
    /// <see cref="Holiday.NumericDate">NumericDate</see>, which is either the day of the week on which the holiday falls,
    /// or the day of the month on which the holiday falls,
    /// <see cref="Holiday.Occurrence">Occurrence</see>, which specifies what number of NumericDate this holiday falls on
    /// </para>
    /// <para class="body">The SelectedHolidays collection contains <see cref="Holiday">Holiday</see>
    /// objects that are selected.</para>
    /// <para class="body">The <see cref="UltraCalendarInfo.Notes">Notes</see> collection contains
    /// <see cref="Note">Note</see> objects which can be associated with specific dates.
    /// This collection may be populated at design time or at run time and accessed programatically.
    /// Alternatively, you may choose to data bind the Notes
    /// collection to any valid data source through the DatabindingsForNotes object.
    /// <br/>
    /// Here are the major properties of a Note:
    /// <see cref="Note.BackColor">BackColor</see>, <see cref="Note.Text">Text</see>,
    /// <see cref="Note.NoteDate">NoteDate</see>, <see cref="Note.NoteDate">NoteDate</see>.</para>
    /// <para class="body">The SelectedNotes collection contains <see cref="Note">Note</see>
    /// objects that are selected.</para>
    /// <para class="body">The <see cref="UltraCalendarInfo.DaysOfMonth">DaysOfMonth</see>,
    /// <see cref="UltraCalendarInfo.DaysOfWeek">DaysOfWeek</see>,
    /// <see cref="UltraCalendarInfo.DaysOfYear">DaysOfYear</see>,
    /// <see cref="UltraCalendarInfo.MonthsOfYear">MonthsOfYear</see>, and
    /// <see cref="UltraCalendarInfo.WeeksOfYear">WeeksOfYear</see>
    /// collections contain a set of IDayOfWeekBase objects (<see cref="DayOfMonth">DayOfMonth</see>,
    /// <see cref="DayOfWeek">DayOfWeek</see>, <see cref="DayOfYear">DayOfYear</see>, and/or
    /// <see cref="WeekOfYear">WeekOfYear</see>), which have properties applying
    /// to either the day of week (like holidays--Sunday, Monday, etc.),
    /// day of month (1, 2, 3, etc.),
    /// day of year (1-365), month of year (Jan, Feb, Mar (1)) and week of year
    /// (setting specific settings on Week 1, Week 2 ...)  depending on the collection.
    /// <br/>
    /// Each collection consists of a fixed number of days which are all initialized in advance
    /// (except for the DaysOfYear collection which is initialized on demand).
    /// Individual days may be set as active or inactive using the <see cref="Day.Activate">Activate</see>
    /// property of the <see cref="Day">Day</see> objects in the DaysOfMonth,
    /// DaysOfWeek, and WeeksOfYear collections.
    /// It is important to note, however, that each collection is independent from the other, with the
    /// exception of the DaysOfMonth
    /// and DaysOfWeek collections. These two collections are dependent because their Days overlap each other.
    /// All other collections have no relationship to each other, and the
    /// values of days that overlap collections do not need to match.
    /// <br/>
    /// The DaysOfMonth, DaysOfWeek, and WeeksOfYear collections allow you to globally set day information.
    /// For example, if you want to set all Wednesdays
    /// to display in a special font, you could do so in the IDayOfWeekBase object that represents Wednesday
    /// in the DaysOfWeek collection. Any day of the type IDayOfWeekBase,
    /// will have these settings applied to them, unless they are specifically overridden.
    /// <br/>
    /// Other types of global settings, however, can only be applied to the
    /// DaysOfYear and MonthsOfYear collections. For example, you may want
    /// to apply a custom color to a month, or set a month to be a nonselectable month.
    /// Unlike any other collection, the DaysOfYear collection does not have any
    /// day objects initially represented within (with the exception of DaysOfYear (365)).
    /// Day objects are added specifically in the DaysOfYear collection as the calendar control
    /// is enumerated for visible days. Otherwise,
    /// if you have a unique set of rules that you would like to apply to
    /// specfic months ,such as January 1, the first Monday in Setpember,
    /// and Easter, then you can use the DaysOfYear collection to apply those
    /// unique rules globally. Calendar info changes that affect the DaysOfYear collection
    /// will force the DaysOfYear object in memory to be eliminated.
    /// The next time the calendar control requests the new calendar date will it be repopulated.
    /// (The same is true for changes to the holidays collection and the WeeksOfYear,
    /// DaysOfWeek, and DaysOfMonth collections).
    ///<br/>
    /// To aid the use of fonts, the Day object has a Font object that can be manipulated,
    /// as opposed to setting the individual Font properties for each day.
    /// If you would like to display all regularly scheduled
    /// Saturday and Sundays in regular weekend font, and then handle your company's
    /// Saturday workdays differently, you would approach that situation in the following way:
    /// 1. In Design view,
    /// 	* Enable the ApplyWeekend property of the DaysOfWeek object representing Saturday.
    /// This eliminates the need for the application to constantly set
    /// Saturday as a weekend day (i.e. in the InitializeDay event).
    /// Of course, if only one or two Saturdays are normally worked, that solution
    /// might be inappropriate, but there are a variety of other ways to
    /// perform normal weekend handling (for example the DaysOfWeek (6) could set
    /// the Activate = false and ApplyWeekend = true,
    /// with Activate = true and ApplyWeekend = false in DaysOfMonth(#)
    /// being used to designate unusual workdays (i.e. notations to possible Saturday workdays).
    /// </para>
    /// <para class="body">At run time:
    /// * Once all the Saturdays have been printed to the combo or Monthview control as
    /// being part of the weekend, use the DaysOfMonth collection to
    /// apply specific changes to each Saturday that should become a workday.
    /// (DaysOfWeek(Saturday).DaysOfMonth(#) or DaysOfMonth(#) if set for regular workdays
    /// The DaysOfMonth(#).Day.Appearance object = the Saturday work day appearance.
    /// </para>
    /// </remarks>
	public partial class UltraCalendarInfo : System.ComponentModel.Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
	{

		#region Public Instance Properties

		#region MinDate
		/// <summary>
		/// Resets MinDate to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMinDate()
        {
            this.MinDate = minDateDefault;
        }
		#endregion //MinDate

		#region MaxDate
		/// <summary>
		/// Datetime object, which is used to specify the to date of the calendar until which the dates have to be disabled. (latest selectable date for the calendar )
		/// </summary>
        /// <seealso cref="UltraCalendarInfo.MinDate"/>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_MaxDate")  	 	 
         , LocalizedCategory("LC_Behavior")
		]
        public DateTime MaxDate
        {
            get
            {
                return this.maxDate <= DateTime.MinValue
                    ? UltraCalendarInfo.maxDateDefault
                    : this.maxDate;
            }
            set
            {
                if (value != this.maxDate)
                {
                    if (value < this.minDate)
                        this.minDate = value;

                    this.maxDate = value;

                    this.VerifyActiveDay();

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.MaxDate);
                }
            }
        }

		/// <summary>
		/// Returns true if MaxDate has been changed from its default value.
		/// </summary>
        protected bool ShouldSerializeMaxDate()
        {
            return this.maxDate != UltraCalendarInfo.maxDateDefault;
        }

		/// <summary>
		/// Resets MaxDate to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMaxDate()
        {
            this.MaxDate = UltraCalendarInfo.maxDateDefault;
        }
		#endregion //MaxDate

		#region MaxSelectedDays
		/// <summary>
		/// The maximum number of days a user is allowed to select at run time
		/// </summary>
		/// <remarks>
		/// <p class="body">The MaxSelectedDays property allows you to change the maximum number of days
		/// a user will be allowed to select at run time. By default, up to 500 dates may be chosen.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior")  	 	 
         , LocalizedDescription("LD_UltraCalendarInfo_P_MaxSelectedDays")
		]
		public int MaxSelectedDays
		{
			get
			{
				return this.maxSelectedDays;
			}
			set
			{
				if( value != this.maxSelectedDays )
				{
					if( value < 0 )
					{
						StringBuilder errorStatement = new StringBuilder( 100 );
						errorStatement.Append("The value supplied for MaxSelectedDays must be 0 or greater (0 = unlimited)" );
                        
						throw new System.ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_40"), errorStatement.ToString() );
					}
					
					//if a calendarinfo event is in progress, exit
					if( this.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedDateRangeChange ) )
					{
						throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_41"));
					}
				
					//if a property is being changed to preclude the increased maxSelectedDays value, exit
					if( value < this.SelectedDateRanges.SelectedDaysCount && value != 0 )
					{
						throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_42"));
					}	
					this.maxSelectedDays = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.MaxSelectedDays );

					//no reason to delete any selected days when the property is set lower
				}
			}
		}
		/// <summary>
		/// Returns true if MaxSelectedDays has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeMaxSelectedDays()
		{
			return !( this.maxSelectedDays == maxSelectedDaysDefault );
		}
        /// <summary>
        /// Resets MaxSelectedDays to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaxSelectedDays()
		{
			this.MaxSelectedDays = maxSelectedDaysDefault;
		}
		#endregion //MaxSelectedDays

		#region WeekRule
		/// <summary>
		/// Determines the version of GetWeekOfYear() to use.
		/// </summary>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_WeekRule")
		, LocalizedCategory("LC_Behavior")
		]
		public CalendarWeekRule WeekRule 
		{
			get
			{
				return this.weekRule;
			}
			set
			{
				if( value != this.weekRule )
				{
					if(!Enum.IsDefined(typeof(CalendarWeekRule), value))
						throw new ArgumentException();
					
					this.weekRule = value;
					
					//increment the weekVersion
					this.weekVersion++;
					
					FireCalendarInfoChangedEventHelper( null, PropertyIds.WeekRule );
				}
			}
		}
		
		/// <summary>
		/// Returns true if WeekRule has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeWeekRule()
		{
			return !( this.weekRule == System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule );
		}
		/// <summary>
		/// Resets WeekRule to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeekRule()
		{
			this.WeekRule = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule;
		}
		#endregion //WeekRule
		
		#region FirstDayOfWeek
		/// <summary>
		/// Returns the resolved FirstDayOfWeek
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DayOfWeekEnum FirstDayOfWeekResolved
		{
			get
			{
				if ( FirstDayOfWeek == Infragistics.Win.UltraWinSchedule.FirstDayOfWeek.Default )
				{
					return (DayOfWeekEnum)
						DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
				}
				return (DayOfWeekEnum)FirstDayOfWeek;
			}
		}

		/// <summary>
		/// Returns the read/write FirstDayOfWeek
		/// </summary>
		/// <remarks>
		/// <p class="body">You can choose any date to be the first day of week, this allows you to 
		/// increment and decrement months based on non standard week periods. When a calendar month
		/// is printed, leading and trailing days to complete the first and last weeks of the calendar
		/// are also displayed. FirstDayOfWeek controls how the number of leading and trailing
		/// day vary based on which day is the first day of the week.</p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_FirstDayOfWeek")
		, LocalizedCategory("LC_Appearance")]		
		public FirstDayOfWeek FirstDayOfWeek
		{
			get{return this.firstDayOfWeek;}
			set
			{
				if( value != this.firstDayOfWeek )
				{
					if(!Enum.IsDefined(typeof(FirstDayOfWeek), value))
						throw new ArgumentException();
					
					this.firstDayOfWeek = value;
					this.weekVersion++;

					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.FirstDayOfWeek );
				}
			}
		}

		/// <summary>
		/// Returns true if FirstDayOfWeek has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeFirstDayOfWeek()
		{
			return !( this.firstDayOfWeek == FirstDayOfWeek.Default );
		}

		/// <summary>
		/// Resets FirstDayOfWeek to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFirstDayOfWeek()
		{
			this.FirstDayOfWeek = FirstDayOfWeek.Default;
		}

		#endregion FirstDayOfWeek		

		#region SelectTypeActivity

		/// <summary>
		/// Determines the method by which activities are selected when the SelectActivity method is called.
		/// </summary>
		[ LocalizedCategory("LC_Behavior")  	 	 
		, LocalizedDescription("LD_UltraCalendarInfo_P_SelectTypeActivity")
		]
		public SelectType SelectTypeActivity
		{
			get{return this.selectTypeActivity;}
			set
			{
				if( value != this.selectTypeActivity )
				{
					if(!Enum.IsDefined(typeof(SelectType), value))
						throw new System.ArgumentException();

					//if an appointment event is in progress, exit	
					if( this.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedAppointmentsChange ) )
					{
						throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_43"));
					}				
			    
					//if a notes event is in progress, exit	
					if( this.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedNotesChange ) )
					{
						throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_44"));
					}
					
					//if a holiday event is in progress, exit	
					if( this.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedHolidaysChange ) )
					{					
						throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_45"));
					}	

					//no other definition for a default value - default = ExtendedAutoDrag
					this.selectTypeActivity = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.SelectTypeActivity );
				}
			}
		}
		
		/// <summary>
		/// Returns true if SelectTypeActivity has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeSelectTypeActivity()
		{
			return !( this.selectTypeActivity == SelectType.ExtendedAutoDrag );
		}
		/// <summary>
		/// Resets SelectTypeActivity to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectTypeActivity()
		{
			this.SelectTypeActivity = SelectType.ExtendedAutoDrag;
		}
		#endregion //SelectTypeActivity

		#region SelectTypeDay

		/// <summary>
		/// Determines the method by which days are selected when the SelectDays method is called
		/// </summary>
		[ LocalizedCategory("LC_Behavior")  	 	 
		, LocalizedDescription("LD_UltraCalendarInfo_P_SelectTypeDay")
		]
		public SelectType SelectTypeDay
		{
			get{return this.selectTypeDay;}
			set
			{
				if( value != this.selectTypeDay )
				{
					if(!Enum.IsDefined(typeof(SelectType), value))
						throw new System.ArgumentException();

					//if a datetime range event is in progress, exit	
					if( this.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedDateRangeChange ) )
					{
						throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_46"));
					}

					//if the property is being changed to preclude existing selections, exit
					switch( value )
					{
						case SelectType.None:
						{
							if( this.SelectedDateRanges.SelectedDaysCount > 0 )
							{					
								throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_47"));
							}
							break;
						}
						case SelectType.Single:
						{
							if( this.SelectedDateRanges.SelectedDaysCount > 1 )
							{					
								throw new System.NotSupportedException(SR.GetString("LE_NotSupportedException_48"));
							}
							break;
						}
					}

					//no other definition for a default value - default = Extended
					this.selectTypeDay = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.SelectTypeDay );
				}
			}
		}
		
		/// <summary>
		/// Returns true if SelectTypeDay has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeSelectTypeDay()
		{
			return !( this.selectTypeDay == SelectType.Extended );
		}

		/// <summary>
		/// Resets SelectTypeDay to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectTypeDay()
		{
			this.SelectTypeDay = SelectType.Extended;
		}
		#endregion //SelectTypeDay
		
		#region Appointments

		/// <summary>
		/// A collection of Appointment objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">Appointments can be defined either at design time or at run time, and can take
		/// place either on one specific datetime (for example April 19, 2000 at 7:23 a.m.) or on a recurring
		/// basis (for example, 1st Tuesday of each month at 7:23 a.m.)</p>
		/// <p class="body">Appointments automatically fire events to validate any calculated days (for example
		/// when calculating recurring days associated with the reminder) on an as-needed basis.
		/// The calendar does not store appointments independently, it collects them
		/// on a month-by-month basis as the user interface scrolls through the calendar
		/// (the appointment collection is cleared and the current month is refreshed).
		/// In effect this architecture allows you have an infinite set
		/// of recurring appointments and an infinite amount of time in
		/// which to schedule them. However, all calculations with recurring
		/// appointments are driven by the event, which means that like
		/// footnotations an appointment will only be collected if the calendar control (or info)
		/// request it for.  The actual process of calculation is done by the recurrence info object
		/// which an appointment object references.  This means that all methods
		/// available with the recurrence object will also be available to the
		/// appointment object.</p>
		/// <p class="body">Appointments are really meant for scheduling on a particular day or set of particular days.
		/// Appointments that have been scheduled on particular days or sets of particular days in the calendar control
		/// will appear as a list of appointments immediately beneath the calendar control.
		/// The BoldScheduledDays property of the control will bold the appearance of the day cell background
		/// for any day which contains an appointment or holiday as well as a leading and trailing day which contains
		/// an appointment if the period of time that the appointment is scheduled for happens to spill
		/// into a leading or trailing day.</p>
		/// <p class="body">Appointments are used together with resources to define areas of overlap and
		/// general conflict scheduling when you are using the UltraMonthCalendarMultiDay or 
		/// UltraWeekCalendar controls.  Otherwise they provide relatively
		/// little value outside of a list that is descriptive of
		/// conflicting activities for the control. (if in fact it is desirable).
		/// </p>
		/// <p class="body">You can access the Appointments object either at design time or in code. To add an Appointment to the collection
		/// using code, you can use the Add method of the Appointments object. This method has two overloads, one
		/// of which takes no parameters, and simply adds a new appointment to the collection. The second
		/// overload takes a single DateTime parameter and initializes the new Appointment using that DateTime.
		/// </p>
		/// </remarks>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppointmentsCollection Appointments
		{
			get
			{
				if( this.appointments == null )
				{
					this.appointments = new AppointmentsCollection( this );

					this.appointments.SubObjectPropChanged += this.SubObjectPropChangeHandler; 
				}

				if ( this.dataBindingsForAppointments != null && !this.dataBindingsForAppointments.IsInOnBindingListChanged )
					this.dataBindingsForAppointments.SyncCallback();

				return this.appointments;
			}
		}
		/// <summary>
		/// Returns true if Appointments has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeAppointments()
		{
			return 
				this.appointments != null && 
				this.appointments.Count > 0;
		}
		/// <summary>
		/// Resets Appointments to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointments()
		{
			if ( null != this.appointments )
			{
				this.appointments.Clear( );

				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.Appointments );
			}
			
		}
		#endregion //Appointments

		#region AllowAllDayEvents
		/// <summary>
		/// If false, appointments cannot be marked as all day events.
		/// </summary>
		/// <remarks>
		/// <p class="body">Each Appointment object contains a property called AllDayEvent.
		/// AllowAllDayEvents represents a global setting that can be changed and modified.
		/// Therefore, no matter how many individual appointments are scheduled for calendar,
		/// none of them will be able to have a AllDayEvents if this property is false.</p>
		/// </remarks>
		/// <seealso cref="Appointment.AllDayEvent"/>
		[ LocalizedCategory("LC_Behavior")  	 	 
         , LocalizedDescription("LD_UltraCalendarInfo_P_AllowAllDayEvents")
		]
		public bool AllowAllDayEvents
		{
			get
			{
				return this.allowAllDayEvents;
			}
			set
			{
				if( value != this.allowAllDayEvents )
				{
					this.allowAllDayEvents = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.AllowAllDayEvents );
				}
			}
		}
		/// <summary>
		/// Returns true if AllowAllDayEvents has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeAllowAllDayEvents()
		{
			return !allowAllDayEvents;
		}

		/// <summary>
		/// Resets AllowAllDayEvents to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowAllDayEvents()
		{
			this.AllowAllDayEvents = true;
		}
		#endregion //AllowAllDayEvents

		#region AlternateSelectTypeDay

		/// <summary>
		/// Determines the method by which alternate selected days are selected when the AlternateSelectDays method is called
		/// </summary>
		[ LocalizedCategory("LC_Behavior")  	 	 
		, LocalizedDescription("LD_UltraCalendarInfo_P_AlternateSelectTypeDay")
		]
		public SelectType AlternateSelectTypeDay
		{
			get{return this.alternateSelectTypeDay;}
			set
			{
				if( value != this.alternateSelectTypeDay )
				{
					if(!Enum.IsDefined(typeof(SelectType), value))
						throw new System.ArgumentException();

					//if a datetime range event is in progress, exit	
					if( this.EventManager.InProgress( CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange ) )
					{
						throw new System.NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_AlternateSelectTypeDay_1"));
					}


					//if the property is being changed to preclude existing selections, exit
					switch( value )
					{
						case SelectType.None:
						{
							if( this.AlternateSelectedDateRanges.SelectedDaysCount > 0 )
							{					
								throw new System.NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_AlternateSelectTypeDay_2"));
							}
							break;
						}
						case SelectType.Single:
						{
							if( this.AlternateSelectedDateRanges.SelectedDaysCount > 1 )
							{					
								throw new System.NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_AlternateSelectTypeDay_3"));
							}
							break;
						}
					}

					//no other definition for a default value - default = Extended
					this.alternateSelectTypeDay = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.AlternateSelectTypeDay );
				}
			}
		}
		
		/// <summary>
		/// Returns true if AlternateSelectTypeDay has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeAlternateSelectTypeDay()
		{
			return !( this.alternateSelectTypeDay == SelectType.Extended );
		}
		/// <summary>
		/// Resets AlternateSelectTypeDay to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAlternateSelectTypeDay()
		{
			this.AlternateSelectTypeDay = SelectType.Extended;
		}

		#endregion //AlternateSelectTypeDay

		#region Holidays

		/// <summary>
		/// A collection of Holiday objects.  
		/// </summary>
		/// <remarks>
		/// <p class="body">Holidays are similar to appointment objects in that they are assigned specific
		/// times and  days.  However, unlike appointments which are active when their activation dates range
		/// between the minimum and maximum dates of the calendar, holidays are only active on certain months
		/// in the calendar as the calendar is rebased from month to month.  For claritie's sake, hollidays
		/// are normally set to hold true for 12 months of any year (like New Years Day, Christmas, etc.); however
		/// it is possible to make and control holidays that are based on a ranged which is set in some other manner.</p>
		/// <p class="body">Holidays that have been scheduled on particular days or sets of particular days in the calendar control
		/// will appear as a list of holidays immediately beneath the calendar control.
		/// The BoldScheduledDays property of the control will bold the appearance of the day cell background
		/// for any day with a holiday or appointment as well as a leading and trailing day with an appointment
		/// if the period of time that the appointment is scheduled for happens to spill
		/// into a leading or trailing day.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HolidaysCollection Holidays
		{
			get
			{
				if( this.holidays == null )
				{
					this.holidays= new HolidaysCollection( this );
					this.holidays.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				
				return this.holidays;
			}
		}

		/// <summary>
		/// Returns true if Holidays has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeHolidays()
		{
			return 
				this.holidays != null && 
				this.holidays.Count > 0;
		}
		/// <summary>
		/// Resets Holidays to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHolidays()
		{
			if ( null != this.holidays )
			{
				this.holidays.Clear( );

				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.Holidays );
			}

			
		}
		#endregion //Holidays
		
		#region Notes

		/// <summary>
		/// A collection of Note objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">Notes may be used to include noteworthy information (a line or two) for a particular
		/// day on the calendar.  </p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_Notes")
		, LocalizedCategory("LC_Data")  	 	 
		, Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NotesCollection Notes
		{
			get
			{
				if( this.notes == null )
				{
					this.notes = new NotesCollection( this );

					this.notes.SubObjectPropChanged += this.SubObjectPropChangeHandler; 
				}
				
				if ( this.dataBindingsForNotes != null && !this.dataBindingsForNotes.IsInOnBindingListChanged )
					this.dataBindingsForNotes.SyncCallback();

				return this.notes;
			}
		}

		/// <summary>
		/// Returns true if Notes has been changed from its default value.  
		/// </summary>
		protected bool ShouldSerializeNotes()
		{
			return 
				this.notes != null && 
				this.notes.Count > 0;
		}
		/// <summary>
		/// Resets Notes to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNotes()
		{
			if ( null != this.notes )
			{
				this.notes.Clear( );

				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.Notes );
			}
		}
		#endregion //Notes

		#region DaysOfWeek

		/// <summary>
		/// A collection of DayOfWeek objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">DayOfWeek objects are really a set of structured settings for the overall calendar.
		/// They do not necessarily represent an actual day or set of days. For example,
		/// if one value of DayofWeek is set to locked and selectable false, but the value of
		/// Locked = false and Selectable = True in DayOfMonth, then nothing will happen
		/// (unless ahem the InitializeDay event has been coded to make the DayOfMonth
		/// override the setting initially set in the DayOfWeek object).  In that capacity,
		/// a DayOfWeek settings may get applied, yet are overridden later in the day with
		/// any collection in the hierarchy which affects that day.</p>
		/// <p class="body">DayOfWeek objects can be made to apply iteratively to any number of days in the calendar.
		/// For example if you want to OnlyWithinRange dates to be selectable (for the CalendarBase to fire the SelectDays
		/// event only when OnlyWithinRange is true), then you would set that property of the desired
		/// DayOfWeek objects to true in the DaysOfWeek collection.  The settings of DayOfWeekBase always
		/// apply unless they are overridden in some other way.  For example, if you would like to enforce certain settings on workdays
		/// (Monday, Tuesday, Wednesday) and other settings on weekends (Saturday, Sunday), you could do both in different ways.
		///<br/>
		/// In terms of fonts and appearances, the Day object has a Font object that can be manipulated,
		/// as opposed to setting the individual Font properties for each day.
		/// If you would like to display all regularly scheduled
		/// Saturday and Sundays in regular weekend font, and then handle your company's
		/// Saturday workdays differently, you would approach that situation in the following way:
		/// 1. In Design view:
		/// * Enable the ApplyWeekend property of the DaysOfWeek object representing Saturday.
		/// This eliminates the need for the application to constantly set Saturday as a weekend day (i.e. in the InitializeDay event).
		/// Of course, if only one or two Saturdays are normally worked, that solution might be inappropriate, but there are
		/// a variety of other ways to perform normal weekend handling (for example the DayOfWeek(6) could set
		/// the Activate = false and ApplyWeekend = true, with Activate = true and ApplyWeekend = false in DaysOfMonth(#)
		/// being used to designate unusual workdays (i.e. notations to possible Saturday workdays).</p>
		/// <p class="body">At run time:
		/// * Once all the Saturdays have been printed to the combo or Monthview control as
		/// being part of the weekend, use the DaysOfMonth collection to
		/// apply specific changes to each Saturday that should become a workday.
		/// (DaysOfWeek(Saturday).DaysOfMonth(#) or DaysOfMonth(#) if set for regular workdays
		/// The DaysOfMonth(#).Day.Appearance object = the Saturday work day appearance.
		/// </p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_DaysOfWeek")
		, LocalizedCategory("LC_Data")  	 	 
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DaysOfWeekCollection DaysOfWeek
		{
			get
			{
				if( this.daysOfWeek == null )
				{
					this.daysOfWeek = new DaysOfWeekCollection( this );
					this.daysOfWeek.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				
				return this.daysOfWeek;
			}
		}

		/// <summary>
		/// Returns true if DaysOfWeek has been changed from its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDaysOfWeek()
		{
			return this.daysOfWeek != null && this.daysOfWeek.ShouldSerialize();
		}
		/// <summary>
		/// Resets DaysOfWeek to its default value.  
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfWeek()
		{
			//Deleting individual and custom DayOfWeek objects is not allowed.
			//However, it is possible to revert back to the original settings
			//of the DayOfWeek objects in the master collection.			
			// 
			// Check for null before accessing the property to avoid the lazy instantiation.
			// 
			if ( null != this.daysOfWeek )
			{
				this.daysOfWeek.ResetExistingItems();				
				FireCalendarInfoChangedEventHelper(null, PropertyIds.DaysOfWeek);						
			}
		}
		#endregion //DaysOfWeek

		#region DaysOfMonth 

		/// <summary>
		/// A collection of DayOfMonth objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">The DaysOfMonth collection contains a setting for every day of the month (1 - 31)/</p>
		/// <p class="body">DaysOfMonth objects can be made to apply iteratively to any number of days in the calendar.
		/// For example if you want to <b>Locked</b> February 30 on all years (no matter
		/// how many years have passed), you would do so by setting that property of the
		/// desired DayOfMonth object to true.  The behavior of a <b>DayOfMonth</b> object would
		/// only appear on non existent days when <b>Date</b> equals zero (0).  If the DayOfMonth
		/// day is non existent because the next month doesn\'t have that as a date (i.e. April 30th), then
		/// the day (April 30th) will just be put in the specialized glyph mode by the underlying control code
		/// for the property in question, but will not appear when <b>Date</b> equals zero (0).</p>
		/// <p class="body">The DaysOfMonth object is a collection of <b>DayOfMonth</b> objects and can be accessed
		/// directly from the calendarinfo object.
		/// </p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_DaysOfMonth")
		, LocalizedCategory("LC_Data")  	 	 
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DaysOfMonthCollection DaysOfMonth
		{
			get
			{
				if( this.daysOfMonth == null )
				{
					this.daysOfMonth = new DaysOfMonthCollection( this );
					this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}				
				return this.daysOfMonth;
			}
		}
		/// <summary>
		/// Returns true if DaysOfMonth has been changed from its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDaysOfMonth()
		{
			return
				this.daysOfMonth != null && this.daysOfMonth.ShouldSerialize();
		}
		/// <summary>
		/// Resets DaysOfMonth to its default value.  
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfMonth()
		{
			//Deleting individual and custom DayOfMonth objects is not allowed.
			//However, it is possible to revert back to the original settings
			//of the Day objects in the master collection.			
			// 
			// Check for null before accessing the property to avoid the lazy instantiation.
			// 
			if ( null != this.daysOfMonth )
			{
				for( int i = 1; i <= DaysOfMonth.Count; i++)
				{
					//Look only through days that have actually been added
					if( this.daysOfMonth.Exists( i ) )
					{
						this.daysOfMonth[i].Reset();					
					}
				}
				
				//force resetting a few properties down the chain
				FireCalendarInfoChangedEventHelper(null, PropertyIds.DaysOfMonth);		
			}
		}
		#endregion //DaysOfMonth

		#region DaysOfYear

		/// <summary>
		/// A collection of DayOfYear objects.
		/// </summary>
		/// <remarks>
		/// The DaysOfYear collection contains a setting for every day of the year (1-365).
		/// It is usually created on demand for specialized settings.
		/// when enumerating within the calendar control for date ranges.
		/// </remarks>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_DaysOfYear")
		, LocalizedCategory("LC_Data")  	 	 
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]		
		public DaysOfYearCollection DaysOfYear
		{
			get
			{
				if( this.daysOfYear == null )
				{
					this.daysOfYear = new DaysOfYearCollection( this );

					this.daysOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				
				return this.daysOfYear;
			}
		}

		/// <summary>
		/// Returns true if DaysOfYear has been changed from its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDaysOfYear()
		{
			return this.daysOfYear != null &&  daysOfYear.ShouldSerialize();
		}
		/// <summary>
		/// Resets DaysOfYear to its default value.  
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfYear()
		{
			if( null != this.daysOfYear )
			{
				for( int i = 1; i <= this.DaysOfYear.Count; i++)
				{
					//Look only through days that have actually been added
					if( this.daysOfYear.Exists( i ) )
					{
						this.daysOfYear[i].Reset() ;					
					}
				}

				//force resetting a few properties down the chain
				FireCalendarInfoChangedEventHelper(null, PropertyIds.DaysOfYear);		
			}					
		}

		#endregion //DaysOfYear

		#region MonthsOfYear

		/// <summary>
		/// A collection of MonthOfYear objects.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		, LocalizedDescription("LD_UltraCalendarInfo_P_MonthsOfYear")
		, LocalizedCategory("LC_Data")]		
		public MonthsOfYearCollection MonthsOfYear
		{
			get
			{
				if( this.monthsOfYear == null )
				{
					this.monthsOfYear = new MonthsOfYearCollection( this );
					this.monthsOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				
				return this.monthsOfYear;
			}
		}

		/// <summary>
		/// Returns true if MonthsOfYear has been changed from its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMonthsOfYear()
		{
			return this.monthsOfYear != null && this.monthsOfYear.ShouldSerialize();			
		}
		/// <summary>
		/// Resets MonthsOfYear to its default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMonthsOfYear()
		{
			//Deleting individual and custom MonthOfYear objects is not allowed.
			//However, it is possible to revert back to the original settings
			//of the Day objects in the master collection.			
			// 
			// Check for null before accessing the property to avoid the lazy instantiation.
			// 
			if ( null != this.monthsOfYear )
			{
				this.monthsOfYear.ResetExistingItems();				
				FireCalendarInfoChangedEventHelper(null, PropertyIds.MonthsOfYear);						
			}
		}
		#endregion //MonthsOfYear

		#region WeeksOfYear 

		/// <summary>
		/// A collection of WeekOfYear objects.
		/// </summary>
		/// <remarks>
		/// The WeeksOfYear collection contains a setting for each week (Week 1-53) within the 
		/// year. It is used to apply global settings and appearances to particular weeks. It can also be used
		/// to apply global settings to the week number seletion button normally found on the
		/// far left side of the calendar control.
		/// </remarks>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_WeeksOfYear")
		, LocalizedCategory("LC_Data")  	 	 
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WeeksOfYearCollection WeeksOfYear
		{
			get
			{
				if( this.weeksOfYear == null )
				{
					this.weeksOfYear = new WeeksOfYearCollection( this );
					this.weeksOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				
				return this.weeksOfYear;
			}
		}

		/// <summary>
		/// Returns true if WeeksOfYear has been changed from its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWeeksOfYear()
		{
			return this.weeksOfYear != null && weeksOfYear.ShouldSerialize();
		}
		/// <summary>
		/// Resets WeeksOfYear to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeeksOfYear()
		{
			//Deleting individual and custom WeekOfYear objects is not allowed.
			//However, it is possible to revert back to the original settings
			//of the Day objects in the master collection.			
			// 
			// Check for null before accessing the property to avoid the lazy instantiation.
			// 
			if ( null != this.weeksOfYear )
			{
				this.weeksOfYear.ResetExistingItems();				
				FireCalendarInfoChangedEventHelper(null, PropertyIds.WeeksOfYear);						
			}
		}
		#endregion //WeeksOfYear
		
		#region CalendarInfoStreamer
        /// <summary>
        /// CalendarInfoSteamer can be used to move all calendar information to or from another UltraCalendarInfo controls.
        /// </summary>
        /// <remarks>
        /// <p class="body">This convenience property provides an isolated instance of the CalendarInfoStreamer object.
        /// The <see cref="CalendarInfoStreamer"/> class can be used to serialize and deserialize years between
        /// calendar info controls.  It is also used internally to design time serialization for
        /// the UltraCalendarInfo contorl which contains years with pre-programmed settings.
        /// (These design-time set calendar years should then be converted to Invariant Culture
        /// to avoid reserilaization under different language settings).</p>
        /// </remarks>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorBrowsable(EditorBrowsableState.Never)]
		public CalendarInfoStreamer CalendarInfoStreamer
		{
			get
			{
				CalendarInfoStreamer calendarInfoStreamer = new Infragistics.Win.UltraWinSchedule.CalendarInfoStreamer(this);

				return calendarInfoStreamer;
			}
			set
			{
				// First clear anything that might
				// already exist in the current calendar
				//
				if (this.yearHash != null)
				{
					this.ResetYears();

					if (this.yearHash != null)
						this.yearHash.Clear();
				}

				// there had better be something in there
				if (value == null || value.DeserializedYears == null)
					return;

				// Loop thru and add the deserialized years
				// to our year hash
				//
				for (int i=0; i<=value.DeserializedYears.GetUpperBound(0); i++)
				{
					this.YearHash.Add(value.DeserializedYears[i].YearNumber.ToString(), value.DeserializedYears[i]);

					// be sure to call this initialization
					value.DeserializedYears[i].InitCalendarInfo( this );

					value.DeserializedYears[i].SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				
			}
		}

		/// <summary>
		/// Returns true if CalendarInfoStreamer has been changed from its default value  (used by designer)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCalendarInfoStreamer()
		{
			foreach(DictionaryEntry de in this.YearHash)
			{
				// if any of the years have values that are different
				// from the default, then return true
				//
				if (((Year)de.Value).ShouldSerialize())
					return true;
			}
			
			// if we got here, then nothing was different
			//
			return false;
		}
		
		#endregion // CalendarInfoStreamer

		/// <summary>
		/// Represents a value that remains associated with the object and can be used by user code.
		/// </summary>
		[ TypeConverterAttribute( typeof(System.ComponentModel.StringConverter) )
		, LocalizedDescription("LD_UltraCalendarInfo_P_Tag")
		, LocalizedCategory("LC_Data")  	 	 
		]
		public object Tag 
		{
			get
			{
				return this.tagValue;
			}
			set
			{
				//fire the property changed event
				if ( value != this.tagValue )
				{	
					this.tagValue = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.Tag );
				}
			}
		}
		/// <summary>
		/// Returns true if Tag has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeTag()
		{
			return Utils.IsSafelySerializable(this.Tag);
		}
		/// <summary>
		/// Resets Tag to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTag()
		{
			this.Tag = null;
		}
		#region EventManager
		
		/// <summary>
		/// Exposes the CalendarInfoEventManager.
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CalendarInfoEventManager EventManager
		{
			get
			{
				if( this.eventManager == null )
				{
					this.eventManager = new CalendarInfoEventManager( this );
				}
				return this.eventManager;
			}
		}
		
		#endregion //EventManager

		#region ResetYears

		/// <summary>
		/// Resets the years in the UltraCalendarInfo's YearHash.
		/// </summary>
		/// <remarks>
		/// <p class="body">Resets all the year objects in the CalendarInfo year hash and calls
		/// initialization events for active day, month and year.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetYears( )
		{
            if ( null != this.disabledDates )
            {
                this.disabledDates.Clear( );
                this.disabledDates = null;
            }
            
            if ( null == this.yearHash )
				return;

			try
			{
				this.isResettingYears = true;

				foreach ( System.Collections.DictionaryEntry e in this.yearHash )
				{
					Year year = e.Value as Year;
					if ( null != year )
						year.Reset( true );
				}
			}
			finally
			{
				this.isResettingYears = false;
			}

			if ( null != this.activeDay )
			{
				if ( null != this.activeDay.Month )
				{
					if ( null != this.activeDay.Month.Year )
						this.activeDay.Month.Year.VerifyInitializeEventWasInvoked( );
					
					this.activeDay.Month.VerifyInitializeEventWasInvoked( );
				}

				this.activeDay.VerifyInitializeEventWasInvoked( );
			}

			this.FireCalendarInfoChangedEventHelper( null, PropertyIds.YearsList );
		}
		#endregion // ResetYears

		#region SelectedDateRanges
		/// <summary>
		/// A collection of SelectedDateRange objects
		/// </summary>
		[ Browsable(false)
		, LocalizedDescription("LD_UltraCalendarInfo_P_SelectedDateRanges")
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public SelectedDateRanges SelectedDateRanges
		{
			get
			{
				if( this.selectedDateRanges == null )
				{
					this.selectedDateRanges = new SelectedDateRanges( this, false );
					this.selectedDateRanges.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.selectedDateRanges;
			}
		}
		#endregion //SelectedDateRanges
		
		#region AlternateSelectedDateRanges
		/// <summary>
		/// Alternate selected date range that can be set separately from the selected date range. This collection represents the alternate selected date ranges that are used for selections done the AlternateSelectDays method.
		/// </summary>
		[Browsable(false),
		LocalizedDescription("LD_UltraCalendarInfo_P_AlternateSelectedDateRanges")
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedDateRanges AlternateSelectedDateRanges
		{
			get
			{
				if( this.alternateSelectedDateRanges == null )
				{
					this.alternateSelectedDateRanges = new SelectedDateRanges( this, true );
					this.alternateSelectedDateRanges.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.alternateSelectedDateRanges;
			}
        } 
        #endregion //AlternateSelectedDateRanges

        #region MaxAlternateSelectedDays

        /// <summary>
        /// Maximum number of alternate selected days than an end-user can select.
        /// </summary>
        [ LocalizedDescription("LD_UltraCalendarInfo_P_AlternateMaxSelectedDays")
        , LocalizedCategory("LC_Behavior")
        ]
        public int MaxAlternateSelectedDays
        {
            get
            {
                return this.maxAlternateSelectedDays;
            }
            set
            {
                if (value != this.maxAlternateSelectedDays)
                {
                    if (value < 0)
                    {
                        StringBuilder errorStatement = new StringBuilder(100);
                        errorStatement.Append("The value supplied for MaxAlternateSelectedDays must be 0 or greater (0 = unlimited)");

                        throw new System.ArgumentOutOfRangeException(SR.GetString("LE_UltraCalendarInfo_PropertyName_MaxAlternateSelectedDays"), errorStatement.ToString());
                    }

                    //if a calendarinfo event is in progress, exit
                    if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange))
                    {
                        throw new System.NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_MaxAlternateSelectedDays_1"));
                    }

                    //if a property is being changed to preclude the increased maxSelectedDays value, exit
                    if (value < this.AlternateSelectedDateRanges.SelectedDaysCount && value != 0)
                    {
                        throw new System.NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_MaxAlternateSelectedDays_2"));
                    }
                    this.maxAlternateSelectedDays = value;
                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.MaxAlternateSelectedDays);

                    //no reason to delete any selected days when the property is set lower
                }
            }
        }
        /// <summary>
        /// Returns true if MaxAlternateSelectedDays has been changed from its default value.
        /// </summary>
        protected bool ShouldSerializeMaxAlternateSelectedDays()
        {
            return !(this.maxAlternateSelectedDays == UltraCalendarInfo.maxSelectedDaysDefault);
        }
        /// <summary>
        /// Resets MaxAlternateSelectedDays to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMaxAlternateSelectedDays()
        {
            this.MaxAlternateSelectedDays = UltraCalendarInfo.maxSelectedDaysDefault;
        }
        #endregion //MaxAlternateSelectedDays

		#region ReminderImage
		/// <summary>
		/// Image that will be used for all activities unless specifically
		/// set for the individual activity
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_ReminderImage")]
		[LocalizedCategory("LC_Appearance")]
		public System.Drawing.Image ReminderImage 
		{
			get
			{	
				if(this.reminderImage == null)
					return UltraCalendarInfo.reminderImageDefault;

				return this.reminderImage;
			}
            set
            {
                if ((object)this.reminderImage != (object)value)
                {
                    this.reminderImage = value;

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.DefaultReminderImage);
                }
			}
		}
		/// <summary>
		/// Resets ReminderImage to its default value.  
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetReminderImage()
		{
            this.ReminderImage = UltraCalendarInfo.reminderImageDefault;
		}
		/// <summary>
		/// Returns true if ReminderImage has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeReminderImage()
		{
            return !((object)this.reminderImage == (object)UltraCalendarInfo.reminderImageDefault);
		}
		#endregion ReminderImage

		#region SelectedAppointments
		/// <summary>
		/// A collection of Appointments that are currently selected.
		/// </summary>
		[ Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedAppointmentsCollection SelectedAppointments
		{
			get
			{
				if(this.selectedAppointments == null)
				{
					this.selectedAppointments= new SelectedAppointmentsCollection(this);
					this.selectedAppointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.selectedAppointments;
			}
		}
		#endregion SelectedAppointments
		
		#endregion Public Instance Properties		

	}
	#endregion UltraCalendarInfo
}
