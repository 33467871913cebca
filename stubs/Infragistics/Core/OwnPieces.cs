// Stand-in (compile-level) for parts of a commercial WinForms schedule library that folder 009 uses;
// written from 009's calls: members 009 calls, harmless defaults.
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
    partial class OwnerDateSettingsCollection
    {
        public object tagValue;
    }
    partial class OwnerRecurringDateSettingsCollection
    {
        public object tagValue;
    }
    partial class SubObjectBaseWithAppearanceManager
    {
        public dynamic tagValue;
    }
    partial class Task
    {
        public dynamic tagValue;
    }
    partial class TasksCollection
    {
        public dynamic tagValue;
    }
    partial class UltraCalendarInfo
    {
        public dynamic cu;
        public dynamic cw;
        public dynamic cv;
        public dynamic cx;
        public dynamic cy;
        public dynamic ba;
        public dynamic onCalendarInfoChanged;
        public dynamic onInitializeDay;
        public dynamic onInitializeWeek;
        public dynamic onInitializeMonth;
        public dynamic onInitializeYear;
        public dynamic onAfterActiveDayChanged;
        public dynamic onBeforeActiveDayChanged;
        public dynamic beforeDisplayAppointmentDialog;
        public dynamic afterCloseAppointmentDialog;
        public dynamic beforeDisplayAppointmentRecurrenceDialog;
        public dynamic afterCloseAppointmentRecurrenceDialog;
        public dynamic beforeDisplayReminderDialog;
        public dynamic afterCloseReminderDialog;
        public dynamic beforeInvokeAppointmentAction;
        public dynamic afterInvokeAppointmentAction;
        public dynamic beforeSelectedNotesChange;
        public dynamic afterSelectedNotesChange;
        public dynamic beforeSelectedHolidaysChange;
        public dynamic afterSelectedHolidaysChange;
        public dynamic beforeSelectedAppointmentsChange;
        public dynamic afterSelectedAppointmentsChange;
        public dynamic beforeAppointmentAdded;
        public dynamic afterAppointmentAdded;
        public dynamic beforeAppointmentRemoved;
        public dynamic afterAppointmentRemoved;
        public dynamic beforeNoteAdded;
        public dynamic afterNoteAdded;
        public dynamic beforeNoteRemoved;
        public dynamic afterNoteRemoved;
        public dynamic beforeHolidayAdded;
        public dynamic afterHolidayAdded;
        public dynamic beforeHolidayRemoved;
        public dynamic afterHolidayRemoved;
        public dynamic beforeSelectedDateRangeChange;
        public EventHandler cg;
        public ValidateAppointmentEventHandler bg;
        public BeforeRecurringAppointmentDeletedEventHandler cn;
        public AfterRecurringAppointmentDeletedEventHandler co;
        public BeforeSelectedDateRangeChangeEventHandler cr;
        public EventHandler cs;
        public ValidateAppointmentRecurrenceEventHandler ct;
        public AppointmentDataInitializedEventHandler ch;
        public OwnerDataInitializedEventHandler ci;
        public AppointmentDataErrorEventHandler cj;
        public OwnerDataErrorEventHandler ck;
        public NoteDataInitializedEventHandler cp;
        public NoteDataErrorEventHandler cq;
        public IEnumerable VisibleOwners { get; set; }
    }
    partial class UltraCalendarLook
    {
        public void LoadComponentSettings() { }
        public void SaveComponentSettings() { }
        public void ResetComponentSettings() { }
        public string SettingsKey { get; set; }
        public dynamic SubObjectPropChangeHandler { get; set; }
        public void FireCalendarLookChangedHelper(object a0, object appearances) { }
        public AppearanceBase GetAppearance(object activeDay) { return default; }
        public void SetAppearance(object activeDay, AppearanceBase value) { }
        public bool HasAppearance(object activeDay) { return default; }
        public bool ShouldSerializeAppearance(object activeDay) { return default; }
        public void ResetAppearance(object activeDay) { }
        public dynamic YearLookHash { get; set; }
        public CalendarLookCategories saveSettingsCatagories;
        public UltraLicense License { get; set; }
    }
    partial class UltraDayView
    {
        public static ShowEditorButtons defaultShowEditorButtons;
        public Appointment clickToAddAppointment;
        public void SelectItem(object selectableItem, bool a1) { }
        public void UnselectItem(object selectableItem, bool a1) { }
    }
    partial class UltraMonthViewMultiBase
    {
        public UIElementBorderStyle borderStyleMonthHeader;
        public UIElementBorderStyle borderStyleMonthPopup;
        public DayOfWeekCaptionStyle dayOfWeekCaptionStyle;
        public DayOfWeekDisplayStyle dayOfWeekDisplayStyle;
        public DayDisplayStyle dayDisplayStyle;
        public bool monthHeadersVisible;
        public bool placeHoldersVisible;
        public bool scrollButtonsVisible;
        public bool trailingDaysVisible;
        public bool weekNumbersVisible;
        public Size minimumDaySize;
        public dynamic minimumDaySizeDefault;
        public Size monthDimensions;
        public dynamic resizeModeValue;
        public dynamic monthDimensionsDefault;
        public MonthHeaderCaptionStyle monthHeaderCaptionStyle;
        public Size monthHeaderPadding;
        public dynamic monthHeaderPaddingDefault;
        public MonthOrientation monthOrientation;
        public dynamic monthPopupAppearance;
        public Size monthPadding;
        public dynamic monthPaddingDefault;
        public bool overrideFontSettings;
        public dynamic scrollButtonAppearance;
        public int scrollChange;
        public TipStyleDay tipStyle;
        public void DoDragScrollHorizontal(int timerInterval) { }
        public bool ActivateItem(ISelectableItem item) { return default; }
        public void ClearInitialSelection() { }
        public void EnterSnakingMode(ISelectableItem item) { }
        public void DoDragScrollVertical(int timerInterval) { }
        public void SelectItem(object selectableItem, bool a1) { }
        public void UnselectItem(object selectableItem, bool a1) { }
    }
    partial class UltraTimelineView
    {
        public void BeginInit() { }
        public void EndInit() { }
        public TimelineViewActivityToolTipVisibility appointmentToolTipVisibility;
        public TimelineViewAppointmentVisibility appointmentVisibility;
        public bool autoAppointmentCreate;
        public bool autoAppointmentDialog;
        public TimelineViewColumnAutoSizing columnAutoSizing;
        public dynamic columnHeaderImageSize;
        public bool columnHeaderImageVisible;
        public TimelineViewColumnScrollBarVisibility columnScrollBarVisibility;
        public TimelineViewColumnSizing columnSizing;
        public int columnWidth;
        public dynamic activeOwner;
        public dynamic selectedDateTimeRange;
        public dynamic embeddableEditorManager;
        public bool allowAppointmentResize;
        public dynamic appointmentResizingManager;
        public dynamic eventManager;
        public TimelineViewActivityToolTipVisibility holidayToolTipVisibility;
        public TimelineViewHolidayVisibility holidayVisibility;
        public dynamic hScrollSettings;
        public dynamic keyActionMappings;
        public TimelineViewOwnerGroupingStyle ownerGroupingStyle;
        public dynamic ownerHeaderImageSize;
        public bool ownerHeaderImageVisible;
        public dynamic primaryInterval;
        public dynamic defaultPrimaryInterval;
        public int minimumColumnResizeWidth;
        public int minimumRowResizeHeight;
        public TimelineViewActivityScrollButtonVisibility activityScrollButtonVisibility;
        public dynamic scrollManager;
        public int maximumOwnersInView;
        public TimeSpan minimumActivityDuration;
        public dynamic minimumAppointmentResizeDuration;
        public DefaultableBoolean ownerHeadersVisible;
        public TextOrientationInfo ownerHeaderTextOrientation;
        public dynamic defaultOwnerHeaderTextOrientation;
        public TimelineViewOwnerScrollBarVisibility ownerScrollBarVisibility;
        public TimelineViewOwnerSizing ownerSizing;
        public dynamic additionalIntervals;
        public DefaultableBoolean synchronizeWithActiveDay;
        public TabNavigation tabNavigation;
        public dynamic CalendarInfo { get; set; }
        public UltraLicense License { get; set; }
        public void DoDragScrollHorizontal(int timerInterval) { }
        public bool ActivateItem(ISelectableItem item) { return default; }
        public void ClearInitialSelection() { }
        public void EnterSnakingMode(ISelectableItem item) { }
        public void DoDragScrollVertical(int timerInterval) { }
        public void SelectItem(object selectableItem, bool a1) { }
        public void UnselectItem(object selectableItem, bool a1) { }
    }
}

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    partial class DayAreaUIElement
    {
        public dynamic childElementsCollection;
    }
    partial class DayHeaderAreaUIElement
    {
        public dynamic childElementsCollection;
    }
    partial class MainUIElement
    {
        public dynamic childElementsCollection;
    }
}

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    partial class WeekUIElement
    {
        public dynamic childElementsCollection;
        public dynamic parentElement;
    }
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    partial class UltraTimelineViewUIElement
    {
        public dynamic childElementsCollection;
    }
}
