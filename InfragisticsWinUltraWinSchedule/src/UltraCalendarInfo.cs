/*
 * Declares a licensed Windows Forms component that holds calendar data and can persist its
 * settings through IPersistComponentSettings. Constants and static values fix the starting rules:
 * how many days may be selected, how weeks are numbered, the selection modes, the length of a
 * logical day and the work-day hours. Instance fields hold the date range, the appointment,
 * holiday, note, owner, project and task collections, their selections and data bindings, the
 * dialogs and the lifecycle flags. Every event field starts as null, and invoking a null delegate
 * throws, so any code that raises one must first check that it has subscribers.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Serialization;
using Infragistics.Win.UltraWinSpellChecker;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Component that holds information about calendars that will be used with an <see cref="UltraCalendarLook"/>.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// This component will be utilized by one or more instances of the control contained in the UltraWinSchedule suite.
	/// </p>
	/// <para class="body">
	/// One of the auxiliary UltraWinSchedule components, the <b>UltraCalendarInfo</b> contains properties for managing calendar 
	/// metadata information such as the current date, holidays and more.  It also provides events that notify the application when 
	/// the calendar date, and the display area, are about to or have changed.
	/// </para>
	/// </remarks>
	/// <seealso cref="Appearances"/>
	/// <seealso cref="CalendarInfoSettings"/>
	/// <seealso cref="AppointmentsCollection"/>
	/// <seealso cref="Holidays"/>
	/// <seealso cref="Notes"/>
	/// <seealso cref="SelectedAppointments"/>
	/// <seealso cref="SelectedHolidays"/>
	/// <seealso cref="SelectedNotes"/>
	/// <seealso cref="EventManager"/>
    [ LicenseProvider( typeof(UltraLicenseProvider) ), Designer("Infragistics.Win.UltraWinSchedule.UltraCalendarInfoDesigner, Infragistics.Win.v10.1.Design, Version=10.1.20101.2013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"), ToolboxBitmap( typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraCalendarInfo.bmp" ), DefaultEvent("InitializeDay"), DefaultProperty("MinDate")]
	[ ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow) ]
	[ UltraLicense( "UltraCalendarInfo" ) ]
    [LocalizedDescription("LD_UltraCalendarInfo")]
	public partial class UltraCalendarInfo : System.ComponentModel.Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
    {
		#region Internal variables

		/// <summary>
		/// Default cap on selected days, set at 500. Because it is a const, the value is compiled
		/// into every place in the assembly that reads it, so changing it needs a rebuild of those
		/// readers rather than a runtime change.
		/// </summary>
		internal const int				maxSelectedDaysDefault	= 500;
		/// <summary>
		/// FirstFourDayWeek makes week 1 the first week that holds at least four days of the new
		/// year. For example, with weeks starting on Monday and January 1 falling on a Friday,
		/// January 1 to 3 is only three days. Those days therefore count as the last week of the
		/// previous year, and week 1 starts on Monday, January 4.
		/// </summary>
		internal const CalendarWeekRule weekRuleDefault			= CalendarWeekRule.FirstFourDayWeek;
		/// <summary>
		/// Activities and days start with different selection modes: ExtendedAutoDrag for
		/// activities and Extended for days. Changing one default leaves the other unchanged.
		/// </summary>
		internal const SelectType		selectTypeActivityDefault = SelectType.ExtendedAutoDrag;
		internal const SelectType		selectTypeDayDefault	= SelectType.Extended;
		/// <summary>
		/// TimeSpan cannot be a const, so static readonly is used instead. 24 hours is 1,440
		/// minutes, which makes a default logical day exactly as long as a calendar day.
		/// </summary>
		internal static readonly TimeSpan defaultLogicalDayDuration = TimeSpan.FromHours(24.0);

		#endregion //Internal variables

		#region Private variables

		/// <summary>
		/// License object held for this instance, of the type that the component's
		/// IUltraLicensedComponent contract and license attributes deal with.
		/// </summary>
		private Infragistics.Shared.UltraLicense license;

		/// <summary>
		/// Internal rather than private, so other types in this assembly can read and change the
		/// appearances directly without going through a property.
		/// </summary>
		internal AppearancesCollection				appearances;

		/// <summary>
		/// Lower bound of the calendar range for this instance; together with maxDate it is meant
		/// to bound the dates the calendar offers.
		/// </summary>
		private DateTime				minDate;
		/// <summary>
		/// Static and not readonly, so one value is shared by every instance, and a change made
		/// through any of them is seen by all.
		/// </summary>
		internal static DateTime		minDateDefault;
		private DateTime				maxDate;
		internal static DateTime		maxDateDefault;
		/// <summary>
		/// First day of the week, held as the FirstDayOfWeek type rather than System.DayOfWeek.
		/// </summary>
		private FirstDayOfWeek			firstDayOfWeek;

		/// <summary>
		/// The three main data collections. Additions and removals on them are what the
		/// Before/After Added and Removed event pairs describe, and each Before pair uses a
		/// cancelable handler type.
		/// </summary>
		private AppointmentsCollection	appointments;
		private HolidaysCollection		holidays;
		private NotesCollection			notes;

		/// <summary>
		/// Five collections that each hold one entry per period: day of week, day of month, day of
		/// year, month of year and week of year.
		/// </summary>
		private DaysOfWeekCollection	daysOfWeek;
		private DaysOfMonthCollection	daysOfMonth;
		private DaysOfYearCollection	daysOfYear;
		private MonthsOfYearCollection	monthsOfYear;
		private WeeksOfYearCollection	weeksOfYear;

		/// <summary>
		/// Holds an arbitrary object for this instance; nothing in the declarations gives it
		/// calendar meaning.
		/// </summary>
		private object					tagValue;

		/// <summary>
		/// Event manager for this component. The class documentation links to it as EventManager.
		/// </summary>
		private CalendarInfoEventManager eventManager;
		/// <summary>
		/// Current active day. BeforeActiveDayChanged and AfterActiveDayChanged are declared around
		/// changes to it, and the Before handler can cancel the change.
		/// </summary>
		private Day						activeDay;

		/// <summary>
		/// Non-generic Hashtable, so keys and values are stored as object. Every read needs a cast,
		/// and value-type keys such as an int year are boxed when they are stored.
		/// </summary>
		private Hashtable				yearHash;
		/// <summary>
		/// Integer counter kept beside the week data. Like logicalDayVersion, it can be compared
		/// with a copy saved earlier to tell whether something changed in between.
		/// </summary>
		private int						weekVersion;
        /// <summary>
        /// Flag that marks when properties are being loaded from deserialized data, so that code
        /// can tell that load apart from ordinary property changes.
        /// </summary>
        private bool loadingDeserializedProps;

		/// <summary>
		/// DateTime.Parse on a string that has only a time fills in the current date when the type
		/// initializes, so only the time of day is fixed. Here 08:00 is 8 hours after midnight, and
		/// with the 18:00 end below the default work day spans 10 hours.
		/// </summary>
		internal static readonly DateTime	workDayStartTimeDefault = DateTime.Parse( "08:00" );
		internal static readonly DateTime	workDayEndTimeDefault = DateTime.Parse( "18:00" );
		/// <summary>
		/// Selected date ranges. The docs for BeforeSelectedDateRangeChange and
		/// AfterSelectedDateRangeChange name this collection as the one whose changes they report.
		/// </summary>
		private SelectedDateRanges			selectedDateRanges;

		/// <summary>
		/// Image used for reminders, set to null here. The static default below is also null, so
		/// neither supplies an image until one is assigned.
		/// </summary>
		private Image reminderImage = null;
		private static Image reminderImageDefault = null;

		/// <summary>
		/// Cached reference to active ReminderDialog box.
		/// </summary>
		private ReminderDialog				reminderDialog;

		/// <summary>
		/// Selected appointments, holidays and notes are kept in separate collections, each paired
		/// with its own Before/After selected-change events.
		/// </summary>
		private SelectedAppointmentsCollection	selectedAppointments;
		private SelectedHolidaysCollection		selectedHolidays;
		private SelectedNotesCollection			selectedNotes;
		/// <summary>
		/// Flag set while the year data is being reset. It lets work done during the reset be told
		/// apart from normal changes.
		/// </summary>
		private bool						isResettingYears;

		/// <summary>
		/// Data bindings for appointments and owners. The
		/// AppointmentDataInitialized/AppointmentDataError and OwnerDataInitialized/OwnerDataError
		/// events report how rows from their sources turn into objects.
		/// </summary>
		private AppointmentsDataBinding		dataBindingsForAppointments;
		private OwnersDataBinding			dataBindingsForOwners;

		/// <summary>
		/// All owners, as opposed to visibleOwners below, which is a separate collection type for
		/// the owners that are shown.
		/// </summary>
		private OwnersCollection			owners;

		private VisibleOwnersCollection		visibleOwners;
		/// <summary>
		/// Boolean, so it is false unless something sets it. The recurrence dialog and
		/// recurring-deletion events are declared alongside it.
		/// </summary>
		private bool						allowRecurringAppointments;

		/// <summary>
		/// IContainer reference from System.ComponentModel, the interface a component container
		/// implements.
		/// </summary>
		private System.ComponentModel.IContainer container;

		/// <summary>
		/// Notes binding, matched by the NoteDataInitialized and NoteDataError events.
		/// </summary>
		private NotesDataBinding			dataBindingsForNotes;

		/// <summary>
		/// Second selection collection of the same type as selectedDateRanges. It has its own
		/// BeforeAlternateSelectedDateRangeChange event, which reuses the same handler type as
		/// BeforeSelectedDateRangeChange.
		/// </summary>
		private SelectedDateRanges alternateSelectedDateRanges;
		/// <summary>
		/// Backs the SaveSettings flag that IPersistComponentSettings requires. That interface also
		/// requires SettingsKey and the methods LoadComponentSettings, SaveComponentSettings and
		/// ResetComponentSettings.
		/// </summary>
		private bool saveSettings;
		/// <summary>
		/// Settings object in which persisted values are held. saveSettingsFormat selects how they
		/// are written, and as an enum field it starts at its zero member.
		/// </summary>
		private UltraCalendarInfoApplicationSettings settings;
		private SaveSettingsFormat saveSettingsFormat;
		/// <summary>
		/// Counter for the logical day data, kept separately from weekVersion so that a change to
		/// one does not mark the other as changed.
		/// </summary>
		private int logicalDayVersion;
		/// <summary>
		/// Marks that disposal has finished. isDisposing below marks that disposal is still in
		/// progress, so code can tell the two states apart.
		/// </summary>
		private bool isDisposed;
		/// <summary>
		/// Two separate spell-checker references, one for appointment subjects and one for activity
		/// descriptions. Either can differ from the other or be left null.
		/// </summary>
		private IUltraSpellChecker spellCheckerForAppointmentSubject;
		private IUltraSpellChecker spellCheckerForActivityDescription;
		/// <summary>
		/// Form to use as the owner of dialogs. A Windows Forms dialog shown with an owner stays in
		/// front of that owner and minimizes with it.
		/// </summary>
		private System.Windows.Forms.Form dialogOwner;
		/// <summary>
		/// Manager for the Outlook 2007 color scheme held by this instance.
		/// </summary>
		private Outlook2007ColorSchemeManager colorSchemeManager;
		/// <summary>
		/// Non-generic Hashtable of disabled dates. As with yearHash, DateTime keys are boxed and
		/// reads need casts.
		/// </summary>
		private Hashtable disabledDates;
		/// <summary>
		/// Binder kept for use when data is deserialized.
		/// </summary>
		private Binder deserializationBinder;

		#region Project Support
		/// <summary>
		/// Set while disposal is under way, as distinct from isDisposed, which marks that it has
		/// finished.
		/// </summary>
		private bool isDisposing;
		/// <summary>
		/// Tasks are held in a RootTasksCollection, which is a different type from the collection
		/// used for projects.
		/// </summary>
		private RootTasksCollection tasks;
		private ProjectsCollection projects;
		/// <summary>
		/// Bindings for tasks and projects, kept apart from the appointment, owner and note
		/// bindings.
		/// </summary>
		private TasksDataBinding dataBindingsForTasks;

		private ProjectsDataBinding dataBindingsForProjects;

		/// <summary>
		/// Value lists for tasks: one for dependency types and two for constraints. The second
		/// constraint list is kept for summary tasks.
		/// </summary>
		private ValueList taskDependencyTypeValueList;
		private ValueList taskContraintValueList;
		private ValueList taskContraintValueListSummary;
		#endregion //Project Support

		/// <summary>
		/// Keeping one delegate instance lets the same object be attached to sub-objects' change
		/// events and later detached; removing a handler needs a delegate equal to the one that was
		/// added.
		/// </summary>
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		#endregion //Private variables

		#region Events

		/// <summary>
		/// Called just before the active day is changed (i.e. by the UltraCalendarLook for the CalendarInfo). You can use this event to cancel the action and prevent the change.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeActiveDayChanged")]
		public event BeforeActiveDayChangedEventHandler BeforeActiveDayChanged = null;
		/// <summary>
		/// Called after the active day is changed (i.e. by the UltraCalendarLook for the CalendarInfo).
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterActiveDayChanged")]
		public event AfterActiveDayChangedEventHandler AfterActiveDayChanged = null;
		/// <summary>
		/// Called after properties of the UltraCalendarInfo are changed and will have an impact on the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_CalendarInfoChanged")]
		public event CalendarInfoChangedEventHandler CalendarInfoChanged = null;

		#endregion //Events

		#region Linkable Events

		#region InitializeDay
		/// <summary>
		/// Called when the DayObject has been initialized (by the UltraCalendarLook for the CalendarInfo).
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeDay")]
		public event InitializeDayEventHandler InitializeDay = null;
		#endregion //InitializeDay

		#region InitializeWeek
		/// <summary>
		/// Called when the DayObject for the WeekNumber has been initialized (by the UltraCalendarLook for the CalendarInfo).
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeWeek")]
		public event InitializeWeekEventHandler InitializeWeek = null;
		#endregion //InitializeWeek

		#region InitializeMonth
		/// <summary>
		/// Called when the DayObject for the Month has been initialized (by the UltraCalendarLook for the CalendarInfo).
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeMonth")]
		public event InitializeMonthEventHandler InitializeMonth = null;
		#endregion //InitializeMonth

		#region InitializeYear
		/// <summary>
		/// Called when the DayObject for the Year has been initialized (by the UltraCalendarLook for the CalendarInfo).
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeYear")]
		public event InitializeYearEventHandler InitializeYear = null;
		#endregion //InitializeYear

		#region BeforeDisplayAppointmentDialog
		/// <summary>
		/// Called just before an Appointment dialog is showed to the user.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_event")]
		public event DisplayAppointmentDialogEventHandler BeforeDisplayAppointmentDialog = null;

		#endregion //BeforeDisplayAppointmentDialog

		#region ValidateAppointment
		/// <summary>
		/// Called after the appointment dialog is closed but before any changes are applied. Use this event to perform validation on the changes made to the Appointment(s).
		/// </summary>
		public event ValidateAppointmentEventHandler ValidateAppointment = null;
		#endregion //ValidateAppointment

		#region AfterCloseAppointmentDialog
		/// <summary>
		/// Called after the Appointment dialog is closed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterCloseAppointmentDialog")]
		public event AppointmentEventHandler AfterCloseAppointmentDialog = null;
		#endregion //AfterCloseAppointmentDialog

		#region BeforeDisplayReminderDialog
		/// <summary>
		/// Called before the Reminder dialog is showed to the user.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeDisplayReminderDialog")]
		public event CancelableAppointmentEventHandler BeforeDisplayReminderDialog = null;
		#endregion //BeforeDisplayReminderDialog

		#region AfterCloseReminderDialog
		/// <summary>
		/// Called after the Reminder dialog is closed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterCloseReminderDialog")]
		public event System.EventHandler AfterCloseReminderDialog = null;
		#endregion //AfterCloseReminderDialog

		#region BeforeInvokeAppointmentAction
		/// <summary>
		/// Called just before an Appointment has an action performed on it (i.e. when a delete action is performed on an appointment from the UI).
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeInvokeAppointmentAction")]
		public event CancelableAppointmentEventHandler BeforeInvokeAppointmentAction = null;
		#endregion //BeforeInvokeAppointmentAction

		#region AfterInvokeAppointmentAction
		/// <summary>
		/// Called after an action has been performed on an Appointment.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterInvokeAppointmentAction")]
		public event AppointmentEventHandler AfterInvokeAppointmentAction = null;
		#endregion // AfterInvokeAppointmentAction

		#region BeforeSelectedNotesChange
		/// <summary>
		/// Called just before the Selected Notes have been changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedNotesChange")]
		public event BeforeSelectedNotesChangeEventHandler BeforeSelectedNotesChange = null;
		#endregion //BeforeSelectedNotesChange

		#region AfterSelectedNotesChange
		/// <summary>
		/// Called after the Selected Notes have been changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedNotesChange")]
		public event System.EventHandler AfterSelectedNotesChange = null;
		#endregion //AfterSelectedNotesChange

		#region BeforeSelectedAppointmentsChange
		/// <summary>
		/// Called just before the Selected Appointments have been changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedAppointmentsChange")]
		public event BeforeSelectedAppointmentsChangeEventHandler BeforeSelectedAppointmentsChange = null;
		#endregion // BeforeSelectedAppointmentsChange

		#region AfterSelectedAppointmentsChange
		/// <summary>
		/// Called after the Selected Appointments have been changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedAppointmentsChange")]
		public event System.EventHandler AfterSelectedAppointmentsChange = null;
		#endregion //AfterSelectedAppointmentsChange

		#region BeforeSelectedHolidaysChange
		/// <summary>
		/// Called just before the Selected Holidays have been changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedHolidaysChange")]
		public event BeforeSelectedHolidaysChangeEventHandler BeforeSelectedHolidaysChange = null;
		#endregion //BeforeSelectedHolidaysChange

		#region AfterSelectedHolidaysChange
		/// <summary>
		/// Called after the Selected Holidays have been changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedHolidaysChange")]
		public event System.EventHandler AfterSelectedHolidaysChange = null;
		#endregion //AfterSelectedHolidaysChange

		#region BeforeAppointmentAdded
		/// <summary>
		/// Fires before an Appointment is added to the CalendarInfo's Appointments Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeAppointmentAdded")]
		public event CancelableAppointmentEventHandler BeforeAppointmentAdded = null;
		#endregion //BeforeAppointmentAdded

		#region AfterAppointmentAdded
		/// <summary>
		/// Fires after an Appointment has been added to the CalendarInfo's Appointments Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterAppointmentAdded")]
		public event AppointmentEventHandler AfterAppointmentAdded = null;
		#endregion //AfterAppointmentAdded

		#region BeforeAppointmentRemoved
		/// <summary>
		/// Fires before an Appointment is removed from the CalendarInfo's Appointments Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeAppointmentRemoved")]
		public event CancelableAppointmentEventHandler BeforeAppointmentRemoved = null;
		#endregion //BeforeAppointmentRemoved

		#region AfterAppointmentRemoved
		/// <summary>
		/// Fires after an Appointment has been removed from the CalendarInfo's Appointments Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterAppointmentRemoved")]
		public event System.EventHandler AfterAppointmentRemoved = null;
		#endregion //AfterAppointmentRemoved

		#region BeforeHolidayAdded
		/// <summary>
		/// Fires before a Holiday is added to the CalendarInfo's Holidays Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeHolidayAdded")]
		public event CancelableHolidayEventHandler BeforeHolidayAdded = null;
		#endregion //BeforeHolidayAdded

		#region AfterHolidayAdded
		/// <summary>
		/// Fires after a Holiday has been added to the CalendarInfo's Holidays Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterHolidayAdded")]
		public event HolidayEventHandler AfterHolidayAdded = null;
		#endregion //AfterHolidayAdded

		#region BeforeHolidayRemoved
		/// <summary>
		/// Fires before a Holiday is removed from the CalendarInfo's Holidays Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeHolidayRemoved")]
		public event CancelableHolidayEventHandler BeforeHolidayRemoved = null;
		#endregion //BeforeHolidayRemoved

		#region AfterHolidayRemoved
		/// <summary>
		/// Fires after a Holiday has been removed from the CalendarInfo's Holidays Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterHolidayRemoved")]
		public event System.EventHandler AfterHolidayRemoved = null;
		#endregion //AfterHolidayRemoved

		#region BeforeNoteAdded
		/// <summary>
		/// Fires before a Note is added to the CalendarInfo's Notes Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeNoteAdded")]
		public event CancelableNoteEventHandler BeforeNoteAdded = null;
		#endregion //BeforeNoteAdded

		#region AfterNoteAdded
		/// <summary>
		/// Fires after a Note has been added to the CalendarInfo's Notes Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterNoteAdded")]
		public event NoteEventHandler AfterNoteAdded = null;
		#endregion //AfterNoteAdded

		#region BeforeNoteRemoved
		/// <summary>
		/// Fires before a Note is removed from the CalendarInfo's Notes Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeNoteRemoved")]
		public event CancelableNoteEventHandler BeforeNoteRemoved = null;
		#endregion //BeforeNoteRemoved

		#region AfterNoteRemoved
		/// <summary>
		/// Fires after a Note has been removed from the CalendarInfo's Notes Collection.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterNoteRemoved")]
		public event System.EventHandler AfterNoteRemoved = null;
		#endregion //AfterNoteRemoved

		#region BeforeSelectedDateRangeChange
		/// <summary>
		/// Called just before the selection is changed.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event fires before the <see cref="SelectedDateRanges"/> collection has changed to allow you to cancel the change.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedDateRangeChange")]
		public event BeforeSelectedDateRangeChangeEventHandler BeforeSelectedDateRangeChange = null;
		#endregion //BeforeSelectedDateRangeChange

		#region AfterSelectedDateRangeChange
		/// <summary>
		/// Called after the selection has changed.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event fires after the <see cref="SelectedDateRanges"/> collection has changed.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedDateRangeChange")]
		public event System.EventHandler AfterSelectedDateRangeChange = null;
		#endregion //AfterSelectedDateRangeChange

		#region AppointmentDataInitialized
		/// <summary>
		/// Called after data from a data table specified by <b>AppointmentsSource</b> is converted into Appointment objects.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AppointmentDataInitialized")]
		public event AppointmentDataInitializedEventHandler AppointmentDataInitialized = null;
		#endregion //AppointmentDataInitialized

		#region OwnerDataInitialized
		/// <summary>
		/// Called after data from a data table specified by <b>OwnersSource</b> is converted into Owner objects.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_OwnerDataInitialized")]
		public event OwnerDataInitializedEventHandler OwnerDataInitialized = null;
		#endregion //OwnerDataInitialized

		#region AppointmentDataError
		/// <summary>
		/// Called if an error occurs while converting appointment data.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AppointmentDataError")]
		public event AppointmentDataErrorEventHandler AppointmentDataError = null;
		#endregion //AppointmentDataError

		#region OwnerDataError
		/// <summary>
		/// Called if an error occurs while converting owner data.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_OwnerDataError")]
		public event OwnerDataErrorEventHandler OwnerDataError = null;
		#endregion //OwnerDataError

		#region BeforeDisplayAppointmentRecurrenceDialog
		/// <summary>
		/// Called just before the Appointment Recurrence dialog is showed to the user.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeDisplayAppointmentRecurrenceDialog")]
		public event DisplayAppointmentRecurrenceDialogEventHandler BeforeDisplayAppointmentRecurrenceDialog = null;
		#endregion //BeforeDisplayAppointmentRecurrenceDialog

		#region AfterCloseAppointmentRecurrenceDialog
		/// <summary>
		/// Called after the Appointment Recurrence dialog is closed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterCloseAppointmentRecurrenceDialog")]
		public event AppointmentEventHandler AfterCloseAppointmentRecurrenceDialog = null;
		#endregion //AfterCloseAppointmentRecurrenceDialog

		#region BeforeRecurringAppointmentDeleted
		/// <summary>
		/// Called when a recurring Appointment is going to be deleted.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeRecurringAppointmentDeleted")]
		public event BeforeRecurringAppointmentDeletedEventHandler BeforeRecurringAppointmentDeleted = null;
		#endregion //BeforeRecurringAppointmentDeleted

		#region AfterRecurringAppointmentDeleted
		/// <summary>
		/// Called after a recurring Appointment has been deleted.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterRecurringAppointmentDeleted")]
		public event AfterRecurringAppointmentDeletedEventHandler AfterRecurringAppointmentDeleted = null;
		#endregion // AfterRecurringAppointmentDeleted

		#region NoteDataInitialized
		/// <summary>
		/// Called after data from a data table specified by <b>NotesSource</b> is converted into Note objects.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_NoteDataInitialized")]
		public event NoteDataInitializedEventHandler NoteDataInitialized = null;
		#endregion //NoteDataInitialized

		#region NoteDataError
		/// <summary>
		/// Called if an error occurs while converting note data.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_NoteDataError")]
		public event NoteDataErrorEventHandler NoteDataError = null;
		#endregion //NoteDataError

		#region BeforeAlternateSelectedDateRangeChange
		/// <summary>
		/// Fires before the AlternateSelectedDateRanges collection is changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeAlternateSelectedDateRangeChange")]
		public event BeforeSelectedDateRangeChangeEventHandler BeforeAlternateSelectedDateRangeChange = null;
		#endregion //BeforeAlternateSelectedDateRangeChange

		#endregion //Linkable Events
	}
}
