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
    public partial class AfterActiveDayChangedEventArgs : EventArgs
    {
        public AfterActiveDayChangedEventArgs() { }
        /// <summary>
        /// The Day argument is dropped and no property exposes it, so a handler cannot read the new
        /// active day from these args in this stub, unlike the library's args.
        /// </summary>
        public AfterActiveDayChangedEventArgs(Day value) { }
    }
    public partial class AfterActiveOwnerChangedEventArgs : EventArgs
    {
    }
    public partial class AfterAppointmentsMovedEventArgs : EventArgs
    {
    }
    public partial class AfterDayViewPerformActionEventArgs : EventArgs
    {
        public AfterDayViewPerformActionEventArgs() { }
        public AfterDayViewPerformActionEventArgs(UltraDayViewAction actionCode) { }
    }
    public partial class AfterDayViewScrollEventArgs : EventArgs
    {
        public AfterDayViewScrollEventArgs() { }
        public AfterDayViewScrollEventArgs(DateTime date, Owner owner, object column) { }
        public AfterDayViewScrollEventArgs(object a0) { }
    }
    public partial class AfterRecurringAppointmentDeletedEventArgs : EventArgs
    {
        public AfterRecurringAppointmentDeletedEventArgs() { }
        public AfterRecurringAppointmentDeletedEventArgs(Appointment deletedAppointmentOrRecurrence, bool recurrenceRemoved, bool hasBeenRemovedFromAppointmentCollection) { }
    }
    public partial class AppointmentDataErrorEventArgs : EventArgs
    {
    }
    public partial class AppointmentDataInitializedEventArgs : EventArgs
    {
    }
    public partial class AppointmentEditModeEnteredEventArgs : EventArgs
    {
        public AppointmentEditModeEnteredEventArgs() { }
        public AppointmentEditModeEnteredEventArgs(Appointment appt) { }
    }
    public partial class AppointmentEditModeExitedEventArgs : EventArgs
    {
        public AppointmentEditModeExitedEventArgs() { }
        public AppointmentEditModeExitedEventArgs(Appointment appointment) { }
    }
    public partial class AppointmentEnteringEditModeEventArgs : EventArgs
    {
        public AppointmentEnteringEditModeEventArgs() { }
        public AppointmentEnteringEditModeEventArgs(Appointment appt) { }
        public bool Cancel { get; set; }
    }
    public partial class AppointmentEventArgs : EventArgs
    {
        public AppointmentEventArgs() { }
        public AppointmentEventArgs(Appointment appointment) { }
    }
    public partial class AppointmentExitingEditModeEventArgs : EventArgs
    {
        public AppointmentExitingEditModeEventArgs() { }
        /// <summary>
        /// All four arguments are ignored here, so NewValue starts as null rather than the edited
        /// text. The library's args carry the passed new value.
        /// </summary>
        public AppointmentExitingEditModeEventArgs(Appointment appt, object subject, string newValue, object applyChanges) { }
        public bool Cancel { get; set; }
        public string NewValue { get; set; }
    }
    public partial class AppointmentsDragCompleteEventArgs : EventArgs
    {
    }
    public partial class AppointmentsDraggingEventArgs : EventArgs
    {
        public AppointmentsDraggingEventArgs() { }
        /// <summary>
        /// Every argument is ignored, so the drag phase, times, owners and modifier keys passed in
        /// cannot be read back from these args in this stub, unlike the library's args.
        /// </summary>
        public AppointmentsDraggingEventArgs(AppointmentDragPhase phase, object a1, DateTime originStartDateTime, DateTime newDateTime, Owner originOwner, Owner newOwner, Keys modifierKeys) { }
        public bool Cancel { get; set; }
        public bool AllowOwnerChange { get; set; }
        public bool AllowCopy { get; set; }
        public Cursor CopyCursor { get; set; }
        public Cursor MoveCursor { get; set; }
    }
    public partial class BeforeActiveDayChangedEventArgs : EventArgs
    {
        public BeforeActiveDayChangedEventArgs() { }
        public BeforeActiveDayChangedEventArgs(Day value) { }
        public bool Cancel { get; set; }
    }
    public partial class BeforeActiveOwnerChangedEventArgs : EventArgs
    {
    }
    public partial class BeforeAppointmentResizedEventArgs : EventArgs
    {
    }
    public partial class BeforeAppointmentsDeletedEventArgs : EventArgs
    {
        public BeforeAppointmentsDeletedEventArgs() { }
        public BeforeAppointmentsDeletedEventArgs(Appointment[] arrSelectedAppts, bool a1) { }
        public bool DisplayPromptMsg { get; set; }
        public bool Cancel { get; set; }
    }
    public partial class BeforeAppointmentToolTipDisplayedEventArgs : EventArgs
    {
    }
    public partial class BeforeDayViewPerformActionEventArgs : EventArgs
    {
        public BeforeDayViewPerformActionEventArgs() { }
        public BeforeDayViewPerformActionEventArgs(UltraDayViewAction actionCode) { }
        public bool Cancel { get; set; }
    }
    public partial class BeforeDayViewScrollEventArgs : EventArgs
    {
        public BeforeDayViewScrollEventArgs() { }
        public BeforeDayViewScrollEventArgs(DateTime date, Owner owner, object column) { }
        public bool Cancel { get; set; }
        public BeforeDayViewScrollEventArgs(object a0) { }
    }
    public partial class BeforeExitEditModeEventArgs : EventArgs
    {
        public bool ApplyChanges { get; set; }
        public bool Cancel { get; set; }
    }
    public partial class BeforeHolidayToolTipDisplayedEventArgs : EventArgs
    {
    }
    public partial class BeforeRecurringAppointmentDeletedEventArgs : EventArgs
    {
        public BeforeRecurringAppointmentDeletedEventArgs() { }
        public BeforeRecurringAppointmentDeletedEventArgs(Appointment appointment, object userSelect) { }
        public bool Cancel { get; set; }
        public RecurrenceEditType RecurrenceEditType { get; set; }
    }
    public partial class BeforeSelectedAppointmentsEventArgs : EventArgs
    {
    }
    public partial class BeforeSelectedDateRangeChangeEventArgs : EventArgs
    {
    }
    public partial class BeforeSelectedHolidaysEventArgs : EventArgs
    {
    }
    public partial class BeforeSelectedNotesEventArgs : EventArgs
    {
    }
    public partial class BeforeTimeSlotSelectionChangedEventArgs : EventArgs
    {
        public BeforeTimeSlotSelectionChangedEventArgs() { }
        public BeforeTimeSlotSelectionChangedEventArgs(SelectedTimeSlotRange selectedTimeSlotRange, SelectedTimeSlotRange newSelectedTimeSlotRange) { }
        public bool Cancel { get; set; }
    }
    public partial class CalendarInfoChangedEventArgs : EventArgs
    {
        public CalendarInfoChangedEventArgs() { }
        public CalendarInfoChangedEventArgs(PropChangeInfo pci) { }
    }
    public partial class CalendarInfoEventManager
    {
        public CalendarInfoEventManager() { }
        /// <summary>
        /// In this stub CanFireEvent always returns false, InProgress always returns false, and the
        /// increment and decrement calls change nothing. So code that raises an event only when
        /// CanFireEvent allows it never raises it here, and a nested call is never seen as in
        /// progress. The library's manager tracks each event's enabled and in-progress state.
        /// </summary>
        public bool CanFireEvent(object taskDataInitialized) { return default; }
        public void IncrementInProgress(object taskDataInitialized) { }
        public void DecrementInProgress(object taskDataInitialized) { }
        public bool InProgress(object beforeSelectedDateRangeChange) { return default; }
        public CalendarInfoEventManager(UltraCalendarInfo a0) { }
    }
    public partial class CalendarLookEventManager
    {
        public CalendarLookEventManager() { }
        public CalendarLookEventManager(UltraCalendarLook a0) { }
    }
    public partial class CancelableAppointmentEventArgs : EventArgs
    {
        public CancelableAppointmentEventArgs() { }
        public CancelableAppointmentEventArgs(Appointment appt) { }
        public bool Cancel { get; set; }
    }
    public partial class CancelableAppointmentsEventArgs : EventArgs
    {
    }
    public partial class CancelableHolidayEventArgs : EventArgs
    {
    }
    public partial class CancelableNoteEventArgs : EventArgs
    {
    }
    public partial class DayViewEventManager
    {
        public DayViewEventManager() { }
        public DayViewEventManager(UltraDayView a0) { }
    }
    public partial class DisplayAppointmentDialogEventArgs : EventArgs
    {
        public DisplayAppointmentDialogEventArgs() { }
        public DisplayAppointmentDialogEventArgs(Appointment appointment, bool a1) { }
        public bool Cancel { get; set; }
        public RecurrenceEditType RecurrenceEditType { get; set; }
        public Appointment Appointment { get; set; }
    }
    public partial class DisplayAppointmentRecurrenceDialogEventArgs : EventArgs
    {
    }
    public partial class HolidayEventArgs : EventArgs
    {
    }
    public partial class InitializeDayEventArgs : EventArgs
    {
    }
    public partial class InitializeMonthEventArgs : EventArgs
    {
    }
    public partial class InitializeWeekEventArgs : EventArgs
    {
        public InitializeWeekEventArgs() { }
        public InitializeWeekEventArgs(Week a0) { }
    }
    public partial class InitializeYearEventArgs : EventArgs
    {
    }
    public partial class NoteDataErrorEventArgs : EventArgs
    {
    }
    public partial class NoteDataInitializedEventArgs : EventArgs
    {
    }
    public partial class NoteEventArgs : EventArgs
    {
    }
    public partial class OwnerDataErrorEventArgs : EventArgs
    {
    }
    public partial class OwnerDataInitializedEventArgs : EventArgs
    {
    }
    public partial class PrimaryIntervalChangedEventArgs : EventArgs
    {
        public PrimaryIntervalChangedEventArgs() { }
        public PrimaryIntervalChangedEventArgs(DateTimeInterval primaryInt) { }
    }
    public partial class ProjectDataErrorEventArgs : EventArgs
    {
    }
    public partial class ProjectDataInitializedEventArgs : EventArgs
    {
    }
    public partial class TaskConstraintViolationEventArgs : EventArgs
    {
        public TaskConstraintViolationEventArgs() { }
        public bool PromptUser { get; set; }
        public string MessageBoxText { get; set; }
        public TaskConstraintViolationAction Action { get; set; }
        public string MessageBoxTitle { get; set; }
        public TaskConstraintViolationEventArgs(Task a0, TaskConstraint value, object dependencyConflict, object @override, object a4) { }
    }
    public partial class TasksCollectionChangedEventArgs : EventArgs
    {
        public TasksCollectionChangedEventArgs() { }
        public TasksCollectionChangedEventArgs(Task task, Project project, TasksCollectionChangeType changeType, int rowNumber, int level) { }
    }
    public partial class TimelineViewEventManager
    {
        public TimelineViewEventManager() { }
        public TimelineViewEventManager(UltraTimelineView a0) { }
        /// <summary>
        /// Does nothing in this stub, so no handler of the named event runs. The library's manager
        /// raises that event with the given args.
        /// </summary>
        public void FireEvent(object appointmentEditModeExited, object exitEventArgs) { }
    }
    public partial class ValidateAppointmentEventArgs : EventArgs
    {
    }
    public partial class ValidateAppointmentRecurrenceEventArgs : EventArgs
    {
    }
    public partial class VisibleDayEventArgs : EventArgs
    {
    }
}
