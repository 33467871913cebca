// Stand-in (compile-level) for parts of a commercial WinForms schedule library that folder InfragisticsWinUltraWinSchedule uses;
// written from InfragisticsWinUltraWinSchedule's calls: members it calls, harmless defaults.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule
{
    public partial class _TabNavigationCache
    {
        public bool HasVisibleActivity { get; set; }
        public ActivitiesArrayList Activities { get; set; }
    }
    public partial class ActivitiesArrayList
    {
        public ActivitiesArrayList() { }
        /// <summary>
        /// Returns -1 for every activity, so callers always see the activity as absent from the
        /// list.
        /// </summary>
        public int IndexOfActivity(object activity) => -1;
        public bool CanReuse(UltraCalendarInfo ci, DayUIElement[] dayElements, Owner owner) { return default; }
        public ActivitiesArrayList(int allocSize, UltraCalendarInfo ci, DateTime startDate, DateTime endDate) { }
        public DayUIElement[] DayUIElements { get; set; }
        public void SetActivityVersionNumbers(object version, object version1, object version2) { }
        public void SetLogicalDayInfo(TimeSpan logicalDayDuration, TimeSpan logicalDayOffset) { }
        public Owner Owner { get; set; }
        public void AddAppointments(AppointmentsSubsetCollection appointments) { }
        public void AddHolidays(HolidaysSubsetCollection holidays) { }
        public void AddNotes(NotesSubsetCollection notes) { }
        public int Count { get; set; }
        public void Sort(ActivitiesArrayList cachedActivities) { }
        public ArrayList GetActivitiesForDate(DateTime date, bool a1, bool a2) { return default; }
        public bool IsStartDate(object a0, object date) { return default; }
        public int GetNumberOfVisibleDaysActivitySpans(object a0, DateTime date) { return default; }
        public int GetActivityHeight(UltraMonthViewSingle calendar, object a1) { return default; }
        public bool IsMultiDay(object a0) { return default; }
        public bool IsEndDate(object a0, object date) { return default; }
    }
    public partial class ActivitiesDataBindingBase : DataBindingsBase
    {
        public ActivitiesDataBindingBase() { }
        public virtual string DateTimeFormatString { get; set; }
        public virtual IFormatProvider DateTimeFormatInfo { get; set; }
        public virtual DateSerializationMode AllPropertiesMemberSerializationMode { get; set; }
        public virtual DateSerializationMode DateMembersSerializationMode { get; set; }
        public ActivitiesDataBindingBase(UltraCalendarInfo ownerCalendarInfo, int propertyCount) : base(ownerCalendarInfo, propertyCount) { }
    }
    public partial class Activity : ActivityBase
    {
    }
    public partial class ActivityBase : SubObjectBase
    {
        /// <summary>
        /// Both Ceiling overloads return their argument unchanged. Floor returns TimeSpan.Zero, and
        /// SubtractOneSecond leaves its ref argument as it was. So this stub does no rounding and
        /// no one-second adjustment.
        /// </summary>
        public static DateTime Ceiling(DateTime value) => value;
        public static TimeSpan Ceiling(TimeSpan value) => value;
        public static void SubtractOneSecond(ref TimeSpan value) { }
        public static TimeSpan Floor(TimeSpan value) { return default; }
        public static TimeSpan OneSecond { get; } = TimeSpan.FromSeconds(1);
    }
    public partial class AllDayEventResizeInfo
    {
    }
    public partial class Appointment : Activity, IEditableActivity, IDataBoundItem
    {
        public Appointment() { }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public bool AllDayEvent { get; set; }
        public Owner Owner { get; set; }
        public bool IsSameAppointment(Appointment appt) { return default; }
        public AppointmentDialog apptDialog;
        public Appointment RecurringAppointmentRoot { get; set; }
        public Appointment(DateTime startDate, DateTime endDate) { }
        public bool DoesDateRangeHaveActivity(DateTime startTime, DateTime endTime, bool includeHidden) { return default; }
        public bool IsAssociatedWithOwners(Owner[] filterByOwners) { return default; }
        public bool LockedResolved { get; set; }
        public bool Selected { get; set; }
        public UltraCalendarInfo CalendarInfo { get; set; }
        public bool VisibleResolved { get; set; }
        public string Subject { get; set; }
        public Appointment(object ownerCalendarInfo, int listIndex, object listObject) { }
        public void DirtyBoundPropertyValue(AppointmentsDataBindingPropertyId currentPropertyId) { }
        public bool IsMultiDay { get; set; }
        public bool IsBeingReparented { get; set; }
        public ReminderDialog reminderDialog;
        public void SetAppearancesCollection(object a0) { }
        public void ClearCalendarInfo() { }
        public bool HasReminder { get; set; }
        public void CheckTimer() { }
        public static void AppendICalendarHeader(global::System.Text.StringBuilder sb) { }
        public void AppendAppointment(global::System.Text.StringBuilder sb) { }
        public static void AppendICalendarFooter(global::System.Text.StringBuilder sb) { }
        public bool IsVariance { get; set; }
        public bool IsRemoved { get; set; }
        public object Recurrence { get; set; }
        UltraTimelineView IEditableActivity.EditModeControl { get => default; set { } }
        object IDataBoundItem.ListObject { get => default; set { } }
        int IDataBoundItem.ListIndex { get => default; set { } }
        bool IDataBoundItem.DirtyItem(UltraCalendarInfo calendarInfo, bool checkValidity) { return default; }
        object IDataBoundItem.CloneItem() { return default; }
        void IDataBoundItem.DirtyPropertyCache() { }
    }
    public partial class AppointmentsCollection : SubObjectsCollectionBase
    {
        internal void RemoveAllAppointmentsForOwnerInternal(Owner owner) { }
        public AppointmentsCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public bool Contains(object appointment) { return default; }
        public bool DoesDateRangeHaveActivity(DateTime dateTimeFrom, DateTime dateTimeTo, bool includeHidden) { return default; }
        public void DirtyAllAppointments(bool a0) { }
        public void BumpVersionNumber() { }
        public void ClearHelper(bool a0) { }
        public int AddAppointmentHelper(Appointment a0, bool a1) { return default; }
        /// <summary>
        /// The getter returns null for any index and the setter discards its value, so the
        /// collection holds no appointments.
        /// </summary>
        public Appointment this[int a0] { get => default; set { } }
        public void RemoveHelper(object a0, bool a1) { }
        /// <summary>
        /// Returns null, so a foreach over this collection throws NullReferenceException instead of
        /// running zero times. The notes and owners collections below behave the same way.
        /// </summary>
        public IEnumerator GetEnumerator() { return default; }
        public void Clear() { }
        public int Version { get; set; }
        public bool Remove(Appointment appointment) { return default; }
        /// <summary>
        /// Stores nothing and returns null, not the appointment passed in. Contains still gives
        /// false for that appointment afterwards.
        /// </summary>
        public Appointment Add(Appointment appointment) { return default; }
        public AppointmentsCollection(UltraCalendarInfo a0) { }
    }
    public partial class AppointmentsSubsetCollection : SubObjectsCollectionBase
    {
        public AppointmentsSubsetCollection() { }
        public AppointmentsSubsetCollection(UltraCalendarInfo a0, DateTime startDateTime, DateTime endDateTime, bool a3, bool includeVisibleOwners, bool includeNonVisibleOwners, object a6) { }
        public AppointmentsSubsetCollection(UltraCalendarInfo a0, DateTime startDateTime, DateTime endDateTime, bool a3, bool a4, bool a5, Owner[] owners, bool adjustAllDayEvents) { }
        public int LogicalDayVersion { get; set; }
        public AppointmentsSubsetCollection(UltraCalendarInfo owningCalendarInfo, DateTime firstDate, DateTime lastDate, bool a3) { }
        public Appointment this[int a0] { get => default; set { } }
    }
    public partial class BarSettings : SubObjectBase
    {
    }
    public partial class BarSettingsMilestone : SubObjectBase
    {
    }
    public partial class CalendarInfoStreamer
    {
        public CalendarInfoStreamer() { }
        public CalendarInfoStreamer(UltraCalendarInfo a0) { }
        public Year[] DeserializedYears { get; set; }
    }
    public partial class CalendarInfoStreamerAllProps
    {
        public CalendarInfoStreamerAllProps() { }
        public TimeSpan logicalDayOffset;
        public TimeSpan logicalDayDuration;
        public AppearancesCollection appearances;
        public AppointmentsCollection appointments;
        public CalendarInfoStreamer calendarInfoStreamer;
        public DaysOfWeekCollection daysOfWeek;
        public DaysOfMonthCollection daysOfMonth;
        public DaysOfYearCollection daysOfYear;
        public WeeksOfYearCollection weeksOfYear;
        public MonthsOfYearCollection monthsOfYear;
        public HolidaysCollection holidays;
        public NotesCollection notes;
        public OwnersCollection owners;
        public RootTasksCollection tasks;
        public ProjectsCollection projects;
        public bool appointmentActionsEnabled;
        public bool allowRecurringAppointments;
        public FirstDayOfWeek firstDayOfWeek;
        public DateTime maxDate;
        public int maxSelectedDays;
        public DateTime minDate;
        public SelectType selectTypeActivity;
        public SelectType selectTypeDay;
        public object tagValue;
        public global::System.Globalization.CalendarWeekRule weekRule;
        public Image reminderImage;
        public bool allowAllDayaEvents;
        public CalendarInfoStreamerAllProps(UltraCalendarInfo a0, CalendarInfoCategories categories) { }
    }
    public partial class CalendarLookStreamer
    {
        public CalendarLookStreamer() { }
        public CalendarLookStreamer(UltraCalendarLook a0) { }
        public YearLook[] DeserializedYearLooks { get; set; }
    }
    // The look style of a calendar look component.
    public partial class CalendarLookStyle
    {
        /// <summary>
        /// Any non-null look converts to a new default style that carries none of the look's
        /// settings. A null look converts to null.
        /// </summary>
        public static implicit operator CalendarLookStyle(UltraCalendarLook look) => look == null ? null : new CalendarLookStyle();
    }
    public partial class DateRecurrence
    {
    }
    public abstract partial class DateTimeInterval : SubObjectBase
    {
        public DateTimeInterval() { }
        internal void SetControl(UltraScheduleControlBase control) => Control = control;
        /// <summary>
        /// Copies only Interval from the source. The notify flag and every other property are
        /// ignored.
        /// </summary>
        protected void InitializeFrom(DateTimeInterval source, bool notify) { Interval = source.Interval; }
        protected internal virtual int DefaultInterval { get; set; }
        public virtual TimeSpan NormalSpan { get; set; }
        protected internal virtual TimeSpan HorizontalScrollRange { get; set; }
        protected internal virtual TimeScaleResolution TimeScaleResolution { get; set; }
        internal virtual global::Infragistics.Win.UltraWinSchedule.Timeline.TimeSlotAppearanceResolutionContext GetTimeSlotAppearanceResolutionContext(Owner owner, DateTime startTime, DateTime endTime) { return default; }
        protected internal virtual bool HasFixedDuration { get; set; }
        internal virtual TimelineViewApplicationStylingRole ColumnHeaderAppStylingRole { get; set; }
        protected virtual string GetDefaultHeaderTextFormat() { return default; }
        protected virtual DateTime Floor(DateTime dateTime, out TimeSpan duration) { duration = default; return default; }
        public virtual DateTime GetNextDate(DateTime date, bool forward) { return default; }
        protected internal virtual void TranslateRangeForTimeZone(ref DateTime start, ref DateTime end) { }
        internal virtual bool HasUtcOffset { get; set; }
        public virtual DateTimeInterval Clone() { return default; }
        public DateTimeInterval(int interval) { Interval = interval; }
        public int Interval { get; set; }
        public UltraScheduleControlBase Control { get; set; }
        public void ResetDefaultHeaderTextFormat() { }
        public bool SupportsLogicalDay { get; set; }
        public bool IsPrimaryInterval { get; set; }
        public DateTimeInterval(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) { }
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) { }
    }
    public partial class DateTimeRange : SubObjectBase
    {
        public DateTimeRange() { }
        public TimeSpan Range { get; set; }
        public DateTimeRange(DateTime today, DateTime a1) { }
    }
    public partial class DayOfWeekSettings : SubObjectBase
    {
        public bool ShouldSerializeWorkDayStartTime() { return default; }
        public DateTime WorkDayStartTime { get; set; }
        public bool ShouldSerializeWorkDayEndTime() { return default; }
        public DateTime WorkDayEndTime { get; set; }
        public bool ShouldSerializeIsWorkDay() { return default; }
        public DefaultableBoolean IsWorkDay { get; set; }
        public DayOfWeekSettings this[DayOfWeekEnum day] { get => default; set { } }
        /// <summary>
        /// The cast keeps the numeric value of System.DayOfWeek, where Sunday is 0. The indexer it
        /// forwards to returns null for every day anyway.
        /// </summary>
        public DayOfWeekSettings this[global::System.DayOfWeek day] => this[(DayOfWeekEnum)day];
    }
    public partial class DaysCollection : SubObjectsCollectionBase
    {
        public DaysCollection() { }
        public DaysCollection(UltraCalendarInfo calendarInfo) { }
        public void Add(Day a0) { }
    }
    public partial class DaysOfMonthCollection : SubObjectsCollectionBase
    {
        public DaysOfMonthCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public bool Exists(int day) { return default; }
        public DayOfMonth this[int day] => null;
        public DaysOfMonthCollection(UltraCalendarInfo a0) { }
    }
    public partial class DaysOfMonthLookCollection : SubObjectsCollectionBase
    {
        public DaysOfMonthLookCollection() { }
        public DaysOfMonthLookCollection(UltraCalendarLook a0) { }
        public void ResetExistingItems() { }
    }
    public partial class DaysOfWeekLookCollection : SubObjectsCollectionBase
    {
        public DaysOfWeekLookCollection() { }
        public DaysOfWeekLookCollection(UltraCalendarLook a0) { }
        public void ResetExistingItems() { }
    }
    public partial class DaysOfYearCollection : SubObjectsCollectionBase
    {
        public DaysOfYearCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public bool Exists(int month, int day) { return default; }
        public DayOfYear this[int month, int day] => null;
        public DaysOfYearCollection(UltraCalendarInfo a0) { }
        public bool Exists(int i) { return default; }
        public DayOfYear this[int index] => null;
    }
    public partial class DaysOfYearLookCollection : SubObjectsCollectionBase
    {
        public DaysOfYearLookCollection() { }
        public DaysOfYearLookCollection(UltraCalendarLook a0) { }
        public void ResetExistingItems() { }
    }
    public partial class Holiday : Activity
    {
        public bool Visible { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int NumberOfDays { get; set; }
    }
    public partial class HolidaysCollection : SubObjectsCollectionBase
    {
        public HolidaysCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public void Clear() { }
        public int Version { get; set; }
        public HolidaysCollection(UltraCalendarInfo a0) { }
    }
    public partial class HolidaysSubsetCollection : SubObjectsCollectionBase
    {
        public HolidaysSubsetCollection() { }
        public HolidaysSubsetCollection(UltraCalendarInfo a0, DateTime startDateTime, DateTime endDateTime) { }
    }
    public partial interface IEditableActivity
    {
        UltraTimelineView EditModeControl { get; set; }
    }
    public partial class InViewColumn
    {
        public int Index { get; set; }
        public DateTime Date { get; set; }
        public Owner Owner { get; set; }
        public bool IsInSameGroup(DateTime firstDate, Owner firstOwner) { return default; }
        public bool IsInSameGroup(InViewColumn iColumn) { return default; }
    }
    public partial class InViewColumnsCollection : SubObjectsCollectionBase
    {
        public InViewColumnsCollection() { }
        public InViewColumn this[int a0] { get => default; set { } }
        public int IndexOf(object firstColumnDate, object firstColumnOwner) { return default; }
        public void ResetShowMoreItemsIndicators() { }
        public InViewColumnsCollection(UltraDayView a0) { }
    }
    public partial interface ITaskPropertyOverride
    {
        DateTime? Deadline { get; }
        TimeSpan? Duration { get; }
        float? PercentComplete { get; }
        DateTime? StartDateTime { get; }
    }
    public partial class LogicalDayDurationTypeConverter : TypeConverter
    {
    }
    public partial class LogicalDayDurationTypeEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
    public partial class LogicalDayOffsetTypeConverter : TypeConverter
    {
    }
    public partial class LogicalDayOffsetTypeEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
    public partial class MonthsOfYearCollection : SubObjectsCollectionBase
    {
        public MonthsOfYearCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public bool Exists(int month) { return default; }
        public MonthOfYear this[YearMonthEnum month] => null;
        public MonthsOfYearCollection(UltraCalendarInfo a0) { }
        public void ResetExistingItems() { }
    }
    public partial class MonthsOfYearLookCollection : SubObjectsCollectionBase
    {
        public MonthsOfYearLookCollection() { }
        public MonthsOfYearLookCollection(UltraCalendarLook a0) { }
        public void ResetExistingItems() { }
    }
    public partial class MonthViewMultiBaseBorderStyleCache
    {
        public UIElementBorderStyle borderStyleDay;
        public UIElementBorderStyle borderStyleMonthHeader;
        public UIElementBorderStyle borderStyleMonthPopup;
    }
    public partial class Note : Activity, IDataBoundItem
    {
        public Note() { }
        public bool VisibleResolved { get; set; }
        public DateTime Date { get; set; }
        public Owner Owner { get; set; }
        public bool Visible { get; set; }
        public Note(object ownerCalendarInfo, int listIndex, object listObject) { }
        internal void OnThisObjectChanged(PropChangeInfo propChange) { }
        public void DirtyBoundPropertyValue(NotesDataBindingPropertyId currentPropertyId) { }
        object IDataBoundItem.ListObject { get => default; set { } }
        int IDataBoundItem.ListIndex { get => default; set { } }
        bool IDataBoundItem.DirtyItem(UltraCalendarInfo calendarInfo, bool checkValidity) { return default; }
        object IDataBoundItem.CloneItem() { return default; }
        void IDataBoundItem.DirtyPropertyCache() { }
    }
    public partial class NotesCollection : SubObjectsCollectionBase
    {
        internal void RemoveAllNotesForOwnerInternal(Owner owner) { }
        public NotesCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public void DirtyAllNotes() { }
        public void CollectionChanged() { }
        public void ClearHelper(bool a0) { }
        public int AddNoteHelper(Note a0) { return default; }
        public Note this[int a0] { get => default; set { } }
        public void RemoveHelper(object a0, bool a1) { }
        public IEnumerator GetEnumerator() { return default; }
        public void Clear() { }
        public int Version { get; set; }
        public NotesCollection(UltraCalendarInfo a0) { }
    }
    public partial class NotesSubsetCollection : SubObjectsCollectionBase
    {
        public NotesSubsetCollection() { }
        public NotesSubsetCollection(UltraCalendarInfo a0, DateTime startDateTime, DateTime endDateTime, bool includeVisibleOwners, bool includeNonVisibleOwners, object a5) { }
        public NotesSubsetCollection(UltraCalendarInfo owningCalendarInfo, DateTime firstDate, DateTime lastDate) { }
    }
    public partial class Outlook2007ColorSchemeCollection : SubObjectsCollectionBase
    {
    }
    public partial class Outlook2007ColorSchemeManager
    {
        public Outlook2007ColorSchemeManager() { }
        public Outlook2007ColorSchemeManager(UltraCalendarInfo a0) { }
        public bool IsDirty { get; set; }
    }
    public partial class Owner : SubObjectBase, IDataBoundItem
    {
        public Owner() { }
        public DayOfWeekSettings DayOfWeekSettings { get; set; }
        public bool Locked { get; set; }
        public Owner(object ownerCalendarInfo, int listIndex, object listObject) { }
        internal void OnThisObjectChanged(PropChangeInfo propChange) { }
        public void DirtyBoundPropertyValue(OwnersDataBindingPropertyId currentPropertyId) { }
        public bool Visible { get; set; }
        public bool IsUnassigned { get; set; }
        public void SetKeyHelper(string a0, bool a1) { }
        public bool HasHeaderAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public bool IsInWorkingHours(DateTime date, TimeSpan timeOfDay, TimeSpan timeOfDay2, bool a3) { return default; }
        object IDataBoundItem.ListObject { get => default; set { } }
        int IDataBoundItem.ListIndex { get => default; set { } }
        bool IDataBoundItem.DirtyItem(UltraCalendarInfo calendarInfo, bool checkValidity) { return default; }
        object IDataBoundItem.CloneItem() { return default; }
        void IDataBoundItem.DirtyPropertyCache() { }
    }
    public partial class OwnerDateSettings : SubObjectBase
    {
        public OwnerDateSettings() { }
        public OwnerDateSettings(DateTime date) { }
        public DateTime Date { get; set; }
    }
    public partial class OwnerRecurringDateSettings : SubObjectBase
    {
        public OwnerRecurringDateSettings() { }
        public OwnerRecurringDateSettings(DateRecurrence recurrence) { }
        public bool HasOccurrence(DateTime date) { return default; }
        public DefaultableBoolean IsWorkDay { get; set; }
        public DefaultableBoolean IsInWorkingHours(ref TimeSpan timeSlotStart, ref TimeSpan timeSlotEnd) { return default; }
        public void ResolveTimeSlotAppearance(ref TimeSpan timeSlotStart, ref TimeSpan timeSlotEnd, ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }
    }
    public partial class OwnersCollection : SubObjectsCollectionBase
    {
        public OwnersCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public void DirtyAllOwners() { }
        public void BumpVersion() { }
        public void ClearHelper(bool a0) { }
        public int AddOwnerHelper(Owner a0) { return default; }
        public Owner this[int a0] { get => default; set { } }
        public void RemoveHelper(object a0) { }
        public IEnumerator GetEnumerator() { return default; }
        public int VersionOwnerPositions { get; set; }
        public int VersionOwnerVisibility { get; set; }
        public OwnersCollection(UltraCalendarInfo a0) { }
        public void Clear() { }
        public Owner UnassignedOwner { get; set; }
        public partial class OwnerEnumerator : DisposableObjectEnumeratorBase
        {
            public OwnerEnumerator(IEnumerable owners) : base(owners) { }
            public new Owner Current => (Owner)base.Current;
        }
    }
    public partial class Project : SubObjectBase
    {
        public DateTime StartDate { get; set; }
        public ReadOnlyTasksCollection Tasks { get; set; }
        public UltraCalendarInfo CalendarInfo { get; set; }
        public void OnTasksCollectionChanged(object a0, object sortCriteriaChanged) { }
        public string Key { get; set; }
        public bool IsUnassigned { get; set; }
        public Task GetNextPreviousSibling(Task a0, bool a1) { return default; }
    }
    public partial class ProjectsCollection : SubObjectsCollectionBase
    {
        public ProjectsCollection() { }
        public Project this[int a0] { get => default; set { } }
        public ProjectsCollection(UltraCalendarInfo a0) { }
        public void Reset(bool a0, bool isDisposing) { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public Project UnassignedProject { get; set; }
    }
    public partial class ProjectsDataBinding : DataBindingsBase
    {
        public ProjectsDataBinding() { }
        public ProjectsDataBinding(UltraCalendarInfo calendarInfo) : base(calendarInfo, 0) { }
    }
    public partial class ResourcesCollection : SubObjectsCollectionBase
    {
        public ResourcesCollection() { }
        public ResourcesCollection(OwnersCollection a0) { }
        public void InitOwnersCollection(OwnersCollection owners) { }
        public void Reset(bool a0) { }
        public ResourcesCollection Clone() { return default; }
        public void InitializeFrom(ResourcesCollection resources) { }
        public void Clear(bool a0) { }
    }
    public partial class ScheduleDrawUtility
    {
        public static int OFFICE2007_DAYVIEW_APPOINTMENT_HEIGHT_PADDING { get; set; }
        public static int OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING { get; set; }
    }
    public partial class SelectableTimeSlot
    {
        public SelectableTimeSlotType Type { get; set; }
        public void OffsetTimeSlot(int a0) { }
    }
    public partial class SelectedAppointmentsCollection : SubObjectsCollectionBase
    {
        public SelectedAppointmentsCollection() { }
        public Activity this[int a0] { get => default; set { } }
        public SelectedAppointmentsCollection(UltraCalendarInfo a0) { }
    }
    public partial class SelectedHolidaysCollection : SubObjectsCollectionBase
    {
        public SelectedHolidaysCollection() { }
        public SelectedHolidaysCollection(UltraCalendarInfo a0) { }
    }
    public partial class SelectedNotesCollection : SubObjectsCollectionBase
    {
        public SelectedNotesCollection() { }
        public SelectedNotesCollection(UltraCalendarInfo a0) { }
    }
    public partial class SelectedTimeSlotRange
    {
        public SelectedTimeSlotRange() { }
        public int EndDateTimeSlotIndexAsSelectedByUser { get; set; }
        public bool HasSelectionDate { get; set; }
        public DateTime SelectionDateEnd { get; set; }
        public DateTime EndDateTimeAsSelectedByUser { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public SelectedTimeSlotRange(UltraDayView a0, object startDateTime, object a2) { }
        public void OffsetStartAndEndDates(int a0) { }
        public SelectedTimeSlotRange Clone() { return default; }
        public DateTime StartDateTimeAsSelectedByUser { get; set; }
        public DateTime SelectionDateStart { get; set; }
        public int StartDateTimeSlotIndexAsSelectedByUser { get; set; }
        public int StartDateTimeSlotIndex { get; set; }
    }
    public partial class TaskDependenciesCollection : SubObjectsCollectionBase, global::System.Collections.Generic.IEnumerable<TaskDependency>
    {
        global::System.Collections.Generic.IEnumerator<TaskDependency> global::System.Collections.Generic.IEnumerable<TaskDependency>.GetEnumerator() { foreach (TaskDependency d in List) yield return d; }
        public TaskDependenciesCollection() { }
        public void InitPredecessors(global::System.Collections.Generic.Dictionary<Guid, Task> table) { }
        public TaskDependenciesCollection(Task a0) { }
        public void Remove(object predecessor) { }
        public TaskDependenciesCollection Clone(Task a0) { return default; }
        public void InitializeFrom(Task destination, TaskDependenciesCollection dependencies) { }
        public void Clear(bool a0) { }
        public object this[Task a0] { get => default; set { } }
        public void InitOwningTask(Task a0) { }
    }
    public partial class TaskDependency : SubObjectBase
    {
        public Task Predecessor { get; set; }
        public TaskDependencyType DependencyType { get; set; }
        public static string GetDisplayString(TaskDependencyType dependencyType, bool a1) { return default; }
        public partial class DependentTaskInfo
        {
            public Task Dependent { get; set; }
        }
        public partial class DependentList : IEnumerable
        {
            public DependentList() { }
            public int Count { get; set; }
            public TimeSpan Latest { get; set; }
            public DependentList(Task a0) { }
            public void UpdateRange() { }
            IEnumerator IEnumerable.GetEnumerator() { return default; }
        }
    }
    public partial class TimelineViewMetrics
    {
        public bool HasVerticalScrollBar(out bool verticalScrollBarEnabled) { verticalScrollBarEnabled = default; return default; }
        public Rectangle ClientArea { get; set; }
    }
    public partial class TimelineViewScrollManager
    {
        public global::Infragistics.Win.UltraWinScrollBar.ScrollBarInfo HScrollBarInfo { get; set; }
        public global::Infragistics.Win.UltraWinScrollBar.ScrollBarInfo VScrollBarInfo { get; set; }
        public DateTimeRange GetVisibleDateTimeRange() { return default; }
        public void ClearAllActivityScrollPositions() { }
    }
    public partial class TimeRange
    {
        public static bool IsTimeSpanInRange(TimeSpan start, TimeSpan end, TimeSpan rangeStart, TimeSpan rangeEnd) => start >= rangeStart && end <= rangeEnd;
    }
    public partial class TimeSlot : SubObjectBase
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Index { get; set; }
    }
    public partial class TimeSlotsCollection : SubObjectsCollectionBase
    {
        public TimeSlotsCollection() { }
        public TimeSlotsCollection(UltraDayView a0, TimeSlotInterval timeSlotInterval) { }
        public TimeSlotInterval TimeSlotInterval { get; set; }
        public TimeSlot this[int a0] { get => default; set { } }
    }
    public partial class TimeZoneInfoTypeEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
    public partial class TimeZoneStandardNameTypeConverter : TypeConverter
    {
    }
    public partial class TimeZoneUtcOffsetTypeConverter : TypeConverter
    {
    }
    public partial class TimeZoneUtcOffsetTypeEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
    public partial class Utilities
    {
        /// <summary>
        /// List&lt;T&gt;.Sort is an unstable sort. Items the comparer ranks as equal can come out
        /// in a different relative order from the one they went in with.
        /// </summary>
        public static void SortMergeGeneric<T>(global::System.Collections.Generic.List<T> list, global::System.Collections.Generic.IComparer<T> comparer) => list.Sort(comparer);
        public static bool CanAssert { get; set; }
        /// <summary>
        /// Returns null rather than a timer, so any caller that starts or hooks the result throws
        /// NullReferenceException.
        /// </summary>
        public static Timer CreateTimer() { return default; }
    }
    public partial class WeeksOfYearCollection : SubObjectsCollectionBase
    {
        public WeeksOfYearCollection() { }
        public void InitCalendarInfo(UltraCalendarInfo a0) { }
        public bool Exists(int week) { return default; }
        public WeekOfYear this[int week] => null;
        public WeeksOfYearCollection(UltraCalendarInfo a0) { }
        public void ResetExistingItems() { }
    }
    public partial class WeeksOfYearLookCollection : SubObjectsCollectionBase
    {
        public WeeksOfYearLookCollection() { }
        public WeeksOfYearLookCollection(UltraCalendarLook a0) { }
        public void ResetExistingItems() { }
    }
    public partial class YearLook : SubObjectBase
    {
        public int Year { get; set; }
        public void InitCalendarLook(UltraCalendarLook calendarLook) { }
    }
    public abstract partial class YearMonth : SubObjectBase
    {
        public bool Enabled { get; set; } = true;
    }
    public partial class YearWeek : Week
    {
        internal YearWeek(UltraCalendarInfo calendarInfo, Year year, int week) : base(calendarInfo, year, week) { }
        /// <summary>
        /// Unlike Enabled on YearMonth and DateSettingsBase, which starts as true, this one starts
        /// as false.
        /// </summary>
        public bool Enabled { get; set; }
    }
    // Settings for a day of a month, a day of a year, a month or a week of every year; the
    // collections hold none (Exists is false), so every date keeps its default settings.
    public abstract partial class DateSettingsBase : SubObjectBase
    {
        public bool Enabled { get; set; } = true;
    }
    public partial class DayOfMonth : DateSettingsBase { }
    public partial class DayOfYear : DateSettingsBase { }
    public partial class MonthOfYear : DateSettingsBase { }
    public partial class WeekOfYear : DateSettingsBase { }
}
