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
    /// <summary>
    /// Holds only None in this stub. The library's enum names the actions that PerformActionHelper
    /// can carry out.
    /// </summary>
    public enum UltraTimelineViewAction { None }
    [Flags] public enum ActivityDisplayStyleEnum { Appointments = 1, Holidays = 2, Notes = 4, None = 0 }
    public enum AppointmentDragPhase { Moving }
    public enum AppointmentsDataBindingPropertyId { StartDateTimeMember, EndDateTimeMember, SubjectMember, DescriptionMember, AllDayEventMember, ReminderEnabledMember, ReminderIntervalMember, ReminderUnitsMember, OwnerKeyMember, DataKeyMember, RecurrenceMember, RecurrenceIdMember, OriginalStartDateTimeMember, AllPropertiesMember }
    [Flags] public enum BarDragActions { Default = 1, All = 2, Deadline = 4, EndDateTime = 8, PercentComplete = 16, StartDateTime = 32, None = 0 }
    [Flags] public enum CalendarInfoCategories { General = 1, AppearancesCollection = 2, DaysOfWeek = 4, DaysOfMonth = 8, DaysOfYear = 16, MonthsOfYear = 32, WeeksOfYear = 64, None = 0, Appointments = 128, Years = 256, Holidays = 512, Notes = 1024, Owners = 2048, Tasks = 4096, Projects = 8192 }
    public enum CalendarInfoEventIds { TaskDataInitialized, ProjectDataInitialized, TaskDataError, ProjectDataError, TaskConstraintViolation, CalendarInfoChanged, InitializeDay, InitializeWeek, InitializeMonth, InitializeYear, AfterActiveDayChanged, BeforeActiveDayChanged, BeforeDisplayAppointmentDialog, AfterCloseAppointmentDialog, BeforeDisplayAppointmentRecurrenceDialog, AfterCloseAppointmentRecurrenceDialog, BeforeDisplayReminderDialog, AfterCloseReminderDialog, BeforeInvokeAppointmentAction, AfterInvokeAppointmentAction, BeforeSelectedNotesChange, AfterSelectedNotesChange, BeforeSelectedHolidaysChange, AfterSelectedHolidaysChange, BeforeSelectedAppointmentsChange, AfterSelectedAppointmentsChange, BeforeAppointmentAdded, AfterAppointmentAdded, BeforeAppointmentRemoved, AfterAppointmentRemoved, BeforeNoteAdded, AfterNoteAdded, BeforeNoteRemoved, AfterNoteRemoved, BeforeHolidayAdded, AfterHolidayAdded, BeforeHolidayRemoved, AfterHolidayRemoved, BeforeSelectedDateRangeChange, BeforeAlternateSelectedDateRangeChange, AfterSelectedDateRangeChange, ValidateAppointment, BeforeRecurringAppointmentDeleted, AfterRecurringAppointmentDeleted, AfterAlternateSelectedDateRangeChange, ValidateAppointmentRecurrence, AppointmentDataInitialized, OwnerDataInitialized, AppointmentDataError, OwnerDataError, NoteDataInitialized, NoteDataError }
    public enum CalendarLookAppearanceIndex { ActiveDay, AllDayEvent, AlternateMonth, AlternateMonthDay, AlternateMonthHeader, Appointment, Day, DayHeader, AlternateMonthDayHeader, DayHeaderHotTracking, WeekHeaderHotTracking, DayOfWeekHeader, DayWithActivity, Holiday, Month, MonthHeader, Note, SelectedAppointment, SelectedDay, SelectedHoliday, SelectedNote, Today, TrailingDay, Week, WeekHeader, MonthDay, TodayHeader, OwnerHeader }
    public enum CalendarLookCategories { All }
    [Flags] public enum ClosestDayToReturn { CurrentDay = 1, Before = 2, After = 4, BeforeOrAfter = 6, OnOrBefore = 3, OnOrAfter = 5, BeforeOnOrAfter = 7 }
    public enum ControlWithActivityBaseEventIds { AppointmentsDragging }
    public enum DateDeserializationMode { Default }
    public enum DateSerializationMode { SerializeDatesAsUniversalTime, SerializeDatesAsLocalTime }
    public enum DayDisplayStyle { DayNumber }
    public enum DayOfWeekCaptionStyle { FirstLetter }
    public enum DayOfWeekDisplayStyle { AllMonths }
    public enum DayOfWeekEnum { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
    public enum DayViewColumnScrolling { ColumnsAcrossGroups, ColumnsAndGroupsSeparately, GroupScrollButtonsOnly, None, GroupScrollbarOnly, ColumnsWithinGroupsOnly, Default }
    public enum DayViewEventIds { BeforePerformAction, AfterPerformAction, BeforeScroll, AfterScroll, BeforeAppointmentEdited, BeforeTimeSlotSelectionChanged, AfterTimeSlotSelectionChanged, BeforeAppointmentsDeleted, AfterAppointmentsDeleted }
    public enum DayViewGroupingStyle { OwnerWithinDate, ByCalendar, DateWithinOwner, None, GroupByDate, NoGrouping, TimeBased }
    public enum DayViewScrollType { Column, Group }
    public enum FirstDayOfWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Default }
    public enum GridSettingsPropertyIds { ColumnSettings, AllowColumnMoving, AllowChangeIndentation, CellAppearance, ColumnHeaderAppearance, RowAppearance, RowSelectorAppearance, RowSelectorHeaderAppearance, RowSelectorHeaderStyle, SelectionOverlayColor, SelectionOverlayBorderColor, SelectionOverlayBorderThickness }
    public enum MonthHeaderCaptionStyle { LongDescription }
    public enum MonthOrientation { AcrossThenDown }
    public enum NotesDataBindingPropertyId { DateMember, DataKeyMember, DescriptionMember, OwnerKeyMember, AllPropertiesMember }
    public enum OwnersDataBindingPropertyId { AllPropertiesMember, EmailAddressMember, NameMember, VisibleMember, KeyMember }
    public enum PropertyIds { SelectedDays, DateSerializationMode, DateDeserializationMode, DateTimeFormatString, DateTimeFormatInfo, Tasks, Appearances, LogicalDayOffset, LogicalDayDuration, CalendarInfoStreamer, WorkingHourTimeSlotAppearance, TimeSlotDescriptorAppearance, Tag, TimeSlotInterval, ShowEditorButtons, DaysOfWeekLook, DaysOfMonthLook, AdditionalTimeZoneLabel, DaysOfYearLook, WeeksOfYearLook, CurrentTimeZoneLabel, MonthsOfYearLook, AdditionalTimeZoneUtcOffset, AdditionalTimeZoneVisible, AppointmentShadowVisible, YearLook, ScrollBarLook, MinDate, CurrentTimeIndicatorVisible, ViewStyle, DayTextFormat, ShowOwnerHeader, Enabled, TimeSlotDescriptorLabelStyle, AllPropertiesMember, DateMember, DescriptionMember, OwnerKeyMember, DataKeyMember, StartDateTimeMember, EndDateTimeMember, SubjectMember, AllDayEventMember, ReminderEnabledMember, ReminderIntervalMember, ReminderUnitsMember, RecurrenceMember, RecurrenceIdMember, OriginalStartDateTimeMember, Appointment, Note, OwnerDateSettingsCollection, KeyMember, NameMember, EmailAddressMember, VisibleMember, Owner, BorderStyleMonthHeader, Text, VisibleDays, BorderStyleMonthPopup, OwnerRecurringDateSettingsCollection, DayOfWeekCaptionStyle, DayOfWeekDisplayStyle, DayDisplayStyle, MonthHeaderVisible, PlaceHoldersVisible, ScrollButtonsVisible, TrailingDaysVisible, WeekNumbersVisible, MinimumDaySize, YearsList, Appointments, Holidays, Notes, DaysOfWeek, DaysOfMonth, DaysOfYear, MonthsOfYear, WeeksOfYear, SelectedDateRanges, AlternateSelectedDateRanges, SelectedAppointments, SelectedHolidays, SelectedNotes, DataBindingsForAppointments, DataBindingsForOwners, Owners, Projects, Visible, MaxDate, MonthDimensions, MonthHeaderCaptionStyle, MonthHeaderPadding, MonthOrientation, TabNavigation, MonthPopupAppearance, MonthPadding, OverrideFontSettings, ScrollButtonAppearance, ScrollChange, TipStyle, MaxSelectedDays, WeekRule, FirstDayOfWeek, SelectTypeActivity, SelectTypeDay, AllowAllDayEvents, AlternateSelectTypeDay, MaxAlternateSelectedDays, DefaultReminderImage, AllowRecurringAppointments, AppointmentActionsEnabled, StyleSetName, UseAppStyling, StyleLibraryName, ActiveDay, ColumnScrolling, EditAppearance, FirstVisibleTimeSlot, GroupingStyle, ScrollbarVisible, HideTimeSlotDescriptorArea, IdleTimeBarColor, Task, MaximumVisibleDays, MinimumColumnWidth, MinimumVisibleTimeSlots, NonWorkingHourTimeSlotAppearance, PreferredColumnWidth, PreferredInViewColumnCount, PreferredInViewGroupCount, SelectedVisibleDayAppearance, SelectedTimeSlotAppearance }
    public enum RecurrenceEditType { Unspecified, Series, UserSelect, Occurrence }
    public enum RecurrenceEditTypeDialogResult { Cancel, Occurrence }
    public enum RecurrenceEditTypeDialogType { Open, Delete }
    public enum ResizeMode { ResizeToAutoSize, UseMonthDimensions, ResizeView }
    public enum RowSelectorHeaderStyle { Default, ColumnChooserButton }
    public enum SaveSettingsFormat { Binary, Xml, BinaryFile, XmlFile }
    public enum ScheduleControlBaseApplicationStylingRole { MoreItemsIndicator_Up, MoreItemsIndicator_Down, ScheduleDayBase, ScheduleMonthHeader, ScheduleWeek }
    public enum SelectableTimeSlotType { TimeSlotSelection, AppointmentResizing }
    public enum SelectType { ExtendedAutoDrag, Extended, None, Single }
    /// <summary>
    /// Has no members in this stub, so only casts and the default value zero exist. The library's
    /// enum has named values.
    /// </summary>
    public enum ShowEditorButtons {  }
    public enum SortableTaskField { Constraint, ConstraintDateTime, Deadline, Duration, EndDateTime, Milestone, Name, PercentComplete, StartDateTime }
    public enum SpinIncrementUnit { Days }
    public enum TabNavigation { NextControl, NextActivity, NextControlOnLastActivity }
    public enum TaskBoundPropertyIds { All, Duration, Name, StartDateTime, ParentTaskId, ProjectKey, Constraint, ConstraintDateTime, Deadline, Milestone, Notes, PercentComplete, None, Id }
    public enum TaskCellSettingsPropertyIds { Appearance }
    public enum TaskColumnSettingsPropertyIds { CellAppearance, HeaderAppearance, Editor, Format, FormatInfo, ImeMode, ValueList, Visible, VisiblePosition, Width }
    public enum TaskConstraint { AsLateAsPossible, AsSoonAsPossible, StartNoEarlierThan, StartNoLaterThan, FinishNoEarlierThan, FinishNoLaterThan, MustStartOn, MustFinishOn, Auto, NotSet }
    public enum TaskConstraintViolationAction { Override, Abort, Ignore }
    public enum TaskConstraintViolationReason { DependencyConflict, StartDateTimeConflict, ProjectStartDateConflict, None, SummaryConflict, SubTaskConflict }
    public enum TaskDependencyType { FinishToStart, FinishToFinish, StartToStart, StartToFinish }
    public enum TaskField { Dependencies, Duration, EndDateTime, Name, Resources, StartDateTime, Constraint, ConstraintDateTime, Deadline, Milestone, Notes, PercentComplete, RowNumber }
    public enum TaskFieldSettingsBasePropertyIds { Enabled, ReadOnly }
    public enum TaskGridSettingsPropertyIds { CellSettings, RowAppearance }
    public enum TaskPropertyIds { Tasks, SortedFields, None, StartDateTime, EndDateTime, Expanded, Constraint, DependencyType, ConstraintDateTime, Deadline, Duration, Milestone, Name, Notes, PercentComplete, Project, RowHeight, Task, Dependencies, GridSettings, TaskSettings, TimelineSettings, Level }
    public enum TasksCollectionChangeType { SortCriteriaChanged, Add, Remove, Expanded, Collapsed, Clear, ProjectRemoved, ProjectAdded, TaskMovedTo, TaskMovedFrom }
    public enum TasksDataBindingPropertyIds { AllPropertiesMember, StartDateTimeMember, ConstraintMember, ConstraintDateTimeMember, DeadlineMember, MilestoneMember, NotesMember, PercentCompleteMember, NameMember, IdMember, ParentTaskIdMember, ProjectKeyMember, DurationMember, None }
    public enum TaskSettingsPropertyIds { AllowAddNew, AllowDelete, AllowEditDeadline, AllowEditDuration, AllowEditPercentComplete, AllowEditStartDateTime, Enabled, ReadOnly }
    [Flags] public enum TaskUIActions { All = 1, None = 0, DragDeadline = 2, DragDuration = 4, DragProgress = 8, DragMove = 16 }
    public enum TimeIntervalUnits { Minutes, Hours }
    public enum TimelineSettingsPropertyIds { AllowedDragActions, BarSettings, BarSettingsMilestone, BarSettingsSummary }
    public enum TimelineViewActivityScrollButtonVisibility { Hide, Show }
    public enum TimelineViewActivityToolTipVisibility { Default, OnlyWhenNeeded, Always }
    public enum TimelineViewApplicationStylingRole { TimelineViewControlArea, TimelineViewColumnHeaderMinutes, TimelineViewColumnHeaderHours }
    public enum TimelineViewAppointmentVisibility { Default, HideAllDayEvents, Show }
    public enum TimelineViewColumnAutoSizing { PrimaryIntervalOnly, None }
    public enum TimelineViewColumnScrollBarVisibility { Show, Hide }
    [Flags] public enum TimelineViewColumnSizing { Header = 1 }
    public enum TimelineViewEventIds { AppointmentEditModeExited, AppointmentExitingEditMode, AppointmentEditModeEntered, AppointmentEnteringEditMode, PrimaryIntervalChanged }
    public enum TimelineViewHolidayVisibility { ShowForUnassignedOwner }
    public enum TimelineViewOwnerGroupingStyle { Separate, Default, Merged }
    public enum TimelineViewOwnerScrollBarVisibility { ShowOnlyWhenNeeded }
    public enum TimelineViewOwnerSizing { None, HeaderOrRow }
    public enum TimelineViewPropertyIds { TimeZone, IntervalUnits, DateTimeInterval_InitializeFrom, AppointmentToolTipVisibility, AppointmentVisibility, AutoAppointmentCreate, AutoAppointmentDialog, ColumnAutoSizing, ColumnHeaderAppearance, ColumnHeaderImageSize, ColumnHeaderImageVisible, ColumnScrollBarVisibility, ColumnSizing, ColumnWidth, HolidayToolTipVisibility, HolidayVisibility, OwnerGroupingStyle, OwnerHeaderAppearance, OwnerHeaderImageSize, ActivityScrollButtonVisibility, MaximumOwnersInView, MinimumActivityDuration, MinimumAppointmentResizeDuration, MinimumColumnResizeWidth, MinimumRowResizeHeight, OwnerHeaderImageVisible, OwnerHeadersVisible, OwnerHeaderTextOrientation, NonWorkingHourAppearance, OwnerScrollBarVisibility, OwnerSizing, PrimaryInterval, SelectedDateTimeRangeAppearance, SynchronizeWithActiveDay, WorkingHourAppearance }
    public enum TimeScaleResolution { Hour, Minute }
    public enum TimeSlotDescriptorLabelStyle { Default, EveryTimeSlot, HourOnly }
    public enum TimeSlotInterval { FifteenMinutes, OneHour }
    /// <summary>
    /// Has no members in this stub, unlike the library's enum of day tooltip styles. Only zero or
    /// cast values can be used here.
    /// </summary>
    public enum TipStyleDay {  }
    /// <summary>
    /// Empty in this stub, so any value of this type is a bare number. The library defines named
    /// triggers.
    /// </summary>
    public enum ToolTipTrigger {  }
    public enum UIAction { MouseDoubleClick, UIM_MSG_UI_ACTION }
    public enum UltraDayViewAction { SameTimeSlotsNextDayForSelectedAppointments, SameTimeSlotsPreviousDayForSelectedAppointments, SameTimeSlotNextDay, SameTimeSlotPreviousDay, PreviousTimeSlot, PreviousTimeSlotForFirstSelectedAppointment, NextTimeSlot, NextTimeSlotForLastSelectedAppointment, FirstWorkingHourTimeSlot, LastWorkingHourTimeSlot, PageUp, PageDown, NextVisibleDay, PreviousVisibleDay, DeleteSelectedAppointments, EndCurrentEditSaveChanges, EndCurrentEditDiscardChanges, EnterEditMode, NextColumn, PreviousColumn, SameTimeSlotNextColumn, SameTimeSlotPreviousColumn, CreateAppointmentAndEnterEditMode }
    [Flags] public enum UltraDayViewState { AppointmentInEdit = 1, VisibleDaySelected = 2, Grouping = 4, ActiveOwnerLocked = 8, AppointmentsSelected = 16, NextDayIsInMinMaxRange = 32, PreviousDayIsInMinMaxRange = 64, TimeSlotSelected = 128, None = 0, DraggingAppointments = 256, ResizingAppointment = 512, AutoAppointmentCreate = 1024, SelectingTimeSlots = 2048 }
    [Flags] public enum UltraTimelineViewState { None = 0, MultipleOwners = 1, NonVisibleOwners = 2, ActiveOwner = 4, ActiveOwnerLocked = 8, DateTimeRangeSelected = 16, ActivitySelected = 32, SingleAppointmentSelected = 64, OnlyAppointmentsSelected = 128, AppointmentEditing = 256, AutoAppointmentCreate = 512, AutoAppointmentDialog = 1024, AppointmentResizing = 2048, TabKeyNavigatesPrevious = 4096, TabKeyNavigatesNext = 8192 }
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007, MonthView }
    public enum WeekendDisplayStyleEnum { Compressed }
    public enum YearMonthEnum { January = 1, February, March, April, May, June, July, August, September, October, November, December }
    public delegate void AfterActiveDayChangedEventHandler(object sender, AfterActiveDayChangedEventArgs e);
    public delegate void AfterActiveOwnerChangedEventHandler(object sender, AfterActiveOwnerChangedEventArgs e);
    public delegate void AfterAppointmentEditedEventHandler(object sender, EventArgs e);
    public delegate void AfterAppointmentResizedEventHandler(object sender, EventArgs e);
    public delegate void AfterAppointmentsDeletedEventHandler(object sender, EventArgs e);
    public delegate void AfterAppointmentsMovedEventHandler(object sender, AfterAppointmentsMovedEventArgs e);
    public delegate void AfterDayViewPerformActionEventHandler(object sender, AfterDayViewPerformActionEventArgs e);
    public delegate void AfterDayViewScrollEventHandler(object sender, AfterDayViewScrollEventArgs e);
    public delegate void AfterRecurringAppointmentDeletedEventHandler(object sender, AfterRecurringAppointmentDeletedEventArgs e);
    public delegate void AfterTimeSlotSelectionChangedEventHandler(object sender, EventArgs e);
    public delegate void AppointmentDataErrorEventHandler(object sender, AppointmentDataErrorEventArgs e);
    public delegate void AppointmentDataInitializedEventHandler(object sender, AppointmentDataInitializedEventArgs e);
    public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);
    public delegate void AppointmentsDragCompleteEventHandler(object sender, AppointmentsDragCompleteEventArgs e);
    public delegate void BeforeActiveDayChangedEventHandler(object sender, BeforeActiveDayChangedEventArgs e);
    public delegate void BeforeActiveOwnerChangedEventHandler(object sender, BeforeActiveOwnerChangedEventArgs e);
    public delegate void BeforeAppointmentEditedEventHandler(object sender, EventArgs e);
    public delegate void BeforeAppointmentResizedEventHandler(object sender, BeforeAppointmentResizedEventArgs e);
    public delegate void BeforeAppointmentsDeletedEventHandler(object sender, BeforeAppointmentsDeletedEventArgs e);
    public delegate void BeforeAppointmentsMovedEventHandler(object sender, EventArgs e);
    public delegate void BeforeAppointmentToolTipDisplayedEventHandler(object sender, BeforeAppointmentToolTipDisplayedEventArgs e);
    public delegate void BeforeDayViewPerformActionEventHandler(object sender, BeforeDayViewPerformActionEventArgs e);
    public delegate void BeforeDayViewScrollEventHandler(object sender, BeforeDayViewScrollEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public delegate void BeforeHolidayToolTipDisplayedEventHandler(object sender, BeforeHolidayToolTipDisplayedEventArgs e);
    public delegate void BeforeRecurringAppointmentDeletedEventHandler(object sender, BeforeRecurringAppointmentDeletedEventArgs e);
    public delegate void BeforeSelectedAppointmentsChangeEventHandler(object sender, EventArgs e);
    public delegate void BeforeSelectedDateRangeChangeEventHandler(object sender, BeforeSelectedDateRangeChangeEventArgs e);
    public delegate void BeforeSelectedHolidaysChangeEventHandler(object sender, EventArgs e);
    public delegate void BeforeSelectedNotesChangeEventHandler(object sender, EventArgs e);
    public delegate void BeforeTimeSlotSelectionChangedEventHandler(object sender, BeforeTimeSlotSelectionChangedEventArgs e);
    public delegate void CalendarInfoChangedEventHandler(object sender, CalendarInfoChangedEventArgs e);
    public delegate void CancelableAppointmentEventHandler(object sender, CancelableAppointmentEventArgs e);
    public delegate void CancelableHolidayEventHandler(object sender, CancelableHolidayEventArgs e);
    public delegate void CancelableNoteEventHandler(object sender, CancelableNoteEventArgs e);
    public delegate void DisplayAppointmentDialogEventHandler(object sender, DisplayAppointmentDialogEventArgs e);
    public delegate void DisplayAppointmentRecurrenceDialogEventHandler(object sender, DisplayAppointmentRecurrenceDialogEventArgs e);
    public delegate void HolidayEventHandler(object sender, HolidayEventArgs e);
    public delegate void InitializeDayEventHandler(object sender, InitializeDayEventArgs e);
    public delegate void InitializeMonthEventHandler(object sender, InitializeMonthEventArgs e);
    public delegate void InitializeVisibleDayEventHandler(object sender, EventArgs e);
    public delegate void InitializeWeekEventHandler(object sender, InitializeWeekEventArgs e);
    public delegate void InitializeYearEventHandler(object sender, InitializeYearEventArgs e);
    public delegate void NoteDataErrorEventHandler(object sender, NoteDataErrorEventArgs e);
    public delegate void NoteDataInitializedEventHandler(object sender, NoteDataInitializedEventArgs e);
    public delegate void NoteEventHandler(object sender, NoteEventArgs e);
    public delegate void OwnerDataErrorEventHandler(object sender, OwnerDataErrorEventArgs e);
    public delegate void OwnerDataInitializedEventHandler(object sender, OwnerDataInitializedEventArgs e);
    public delegate void ProjectDataErrorHandler(object sender, ProjectDataErrorEventArgs e);
    public delegate void ProjectDataInitializedHandler(object sender, ProjectDataInitializedEventArgs e);
    public delegate void TaskConstraintViolationHandler(object sender, TaskConstraintViolationEventArgs e);
    public delegate void TaskDataErrorHandler(object sender, EventArgs e);
    public delegate void TaskDataInitializedHandler(object sender, EventArgs e);
    public delegate void TasksCollectionChangedHandler(object sender, TasksCollectionChangedEventArgs e);
    public delegate void ValidateAppointmentEventHandler(object sender, ValidateAppointmentEventArgs e);
    public delegate void ValidateAppointmentRecurrenceEventHandler(object sender, ValidateAppointmentRecurrenceEventArgs e);
}

namespace Infragistics.Win.UltraWinSchedule
{
    // Day view grouping values under the other name InfragisticsWinUltraWinSchedule compares them with.
    public static class GroupingStyle
    {
        public const DayViewGroupingStyle None = DayViewGroupingStyle.None;
        public const DayViewGroupingStyle TimeBased = DayViewGroupingStyle.TimeBased;
    }
}
