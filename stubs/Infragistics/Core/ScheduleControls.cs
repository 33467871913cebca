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
    public partial class AllDayEventAreaDayUIElement : UIElement
    {
    }
    public partial class AllDayEventAreaUIElement : UIElement
    {
        public static int ALLDAYEVENT_VERTICAL_PADDING { get; set; }
    }
    public partial class AllDayEventUIElement : UIElement
    {
        public static string FONT_NAME { get; set; }
        public static float FONT_SIZE { get; set; }
    }
    public partial class AppointmentDialog : Form
    {
        public AppointmentDialog() { }
        public static string TimeFormatString { get; set; }
        public AppointmentDialog(UltraCalendarInfo a0, Appointment appointment, bool a2) { }
        public bool UseAppStyling { get; set; }
        public string StyleSetName { get; set; }
    }
    public partial class AppointmentSelectedUIElement : UIElement
    {
        public AppointmentSelectedUIElement() { }
        public AppointmentSelectedUIElement(global::Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekUIElement a0, Appointment app) { }
        public void Initialize(Appointment app) { }
        public static Rectangle GetRect(MultiDayAppointmentUIElement uiElement, bool a1) { return default; }
    }
    public partial class ControlWithActivityBase : UltraScheduleControlBase
    {
        internal virtual UIElement DateElementFromPoint(Point point) { return default; }
        public void ResolveMinuteElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }
        public int GetColumnWidth(int i) { return default; }
        public void ResolveDayHeaderAppearance(DateTime minValue, ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }
        public bool HasAppearance { get; set; }
        public Appearance Appearance { get; set; }
        public void ScrollBy(int a0) { }
        public void ResolveControlAppearanceHelper(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UltraDayViewRole a2) { }
        public void ConfigureColumnGroupScrollBar() { }
        public bool UseFlatModeResolved { get; set; }
        public bool IsAppointmentGroupingInEffect { get; set; }
        public bool DisplayAppointmentInAllDayEventArea(Appointment appointment) { return default; }
        /// <summary>
        /// Raises nothing in this stub, so handlers for the before and after events passed here
        /// never run. In the library, this call fires the event.
        /// </summary>
        public void FireEvent(object beforePerformAction, object beforeArgs) { }
        public bool PerformKeyActionHelper(UltraDayViewAction actionCode, bool shift, bool control) { return default; }
        public UIElement ControlUIElement { get; set; }
        public void SetDefaultSelectedTimeSlotRange() { }
        public void DirtyTimeSlots(bool hasDirtyTimeSlots) { }
        public object AppointmentEditorComponent { get; set; }
        public dynamic EditorInfoProvider { get; set; }
        public void VerifyCurrentTimeIndicatorVisibility() { }
        public const int MAX_ALL_DAY_EVENT_ROWS = 4;
        public Owner ActiveOwner { get; set; }
        public static int DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT { get; set; }
        public bool ShowClickToAddIndicatorResolved { get; set; }
        public object AppointmentEditor { get; set; }
        public EmbeddableEditorBase AppointmentEditorResolved { get; set; }
        /// <summary>
        /// Returns null here, and the matching ReleaseCachedGraphics does nothing. In the library,
        /// callers get a Graphics object they can measure or draw with.
        /// </summary>
        public Graphics GetCachedGraphics() { return default; }
        public void ResolveHourElementAppearance(ref AppearanceData hourAppData, ref AppearancePropFlags hourFlags) { }
        /// <summary>
        /// Always returns SizeF.Empty in this stub, whatever the text or font. Text measurement in
        /// the library gives a non-zero size for non-empty text.
        /// </summary>
        public SizeF MeasureStringF(Graphics g, string a1, Font hourFont) { return default; }
        /// <summary>
        /// Always returns Size.Empty in this stub and ignores all three arguments.
        /// </summary>
        public Size MeasureString(object g, object a1, object minuteFont) { return default; }
        public void ReleaseCachedGraphics(Graphics g) { }
        public void ResetTimeSlotScrollbarMetrics() { }
        public bool IsInHorizontalDragScrollArea(Point pt, out int diffFromLeft, out int diffFromRight) { diffFromLeft = default; diffFromRight = default; return default; }
        public void OnColumnGroupScroll(global::Infragistics.Win.UltraWinScrollBar.ScrollBarInfo vsbInfo, ScrollEventArgs scrollEventArgs) { }
        public void VerifyColumnGroupScrollPositions() { }
        public AppearanceBase GetAppearance(int a0) { return default; }
        public bool SetAppearance(int a0, AppearanceBase value) { return default; }
        public bool GetHasAppearance(int a0) { return default; }
        public bool GetShouldSerializeAppearance(int a0) { return default; }
        public void ResetAppearance(int a0) { }
        public DateTime GetDateAtLogicalColumn(int newDayColumn) { return default; }
        public Owner GetOwnerAtLogicalColumn(int newDayColumn) { return default; }
        public void ResetColumnGroupScrollbarMetrics() { }
        public static Size DefaultImageSize { get; set; }
        public void ResolveClickToAddIndicatorAppearance(ref AppearanceData appear, ref AppearancePropFlags flags, object a2, bool a3) { }
        public dynamic Metrics { get; set; }
        public Appointment LastSelectedActivityToReceiveMouseDown { get; set; }
        public void ClearSelections(bool a0, bool a1, bool a2, bool a3, bool a4) { }
        public UIElement GetUIElementFromAppointment(Appointment appt, DateTime date) { return default; }
        public dynamic SelectionManager { get; set; }
        public void ResolveAppointmentFontProperties(ref string fontName, ref float fontSize) { }
        /// <summary>
        /// Always returns 0 here, so any loop bounded by the time slot count runs no times. In the
        /// library, this is the number of time slots the day view shows.
        /// </summary>
        public int GetTotalTimeSlots() { return default; }
        public int TimeSlotsInFirstHour { get; set; }
        public TabNavigation TabNavigationResolved { get; set; }
        public _TabNavigationCache TabNavigationCache { get; set; }
        public bool IsAppointmentInView(Appointment appointment, DateTime appointmentDate) { return default; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool IsDisposedOrDisposing { get; set; }
        public dynamic AppearanceManager { get; set; }
        public bool PerformActionHelper(UltraTimelineViewAction a0, bool shift, bool control, object uIM_MSG_UI_ACTION) { return default; }
        public TimelineViewScrollManager ScrollManager { get; set; }
        public bool DisplayToolTipHelper(UIElement element, ref ToolTipInfo toolTipInfo) { return default; }
        public VisibleOwnersCollection VisibleOwners { get; set; }
        public object EmbeddableEditorOwner { get; set; }
        public Size DefaultControlSize { get; set; }
        public void ConfigureTimeSlotScrollBar() { }
        public void ResolveAllDayEventAppearance(object eventReference, ref AppearanceData appearance, ref AppearancePropFlags flags) { }
        public void ResolveOwnerHeaderAppearance(object a0, ref AppearanceData appData, ref AppearancePropFlags requestedValues) { }
        public void ResolveDayHeaderFontProperties(ref string fontName, ref float fontSize) { }
        public bool HideMoreActivityIndicator { get; set; }
        public void DirtyCachedHeights() { }
        public global::Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement DayAreaNearestPoint(Point pt) { return default; }
        public UIElement TimeSlotNearestPoint(Point point, bool selectableOnly) { return default; }
        public object EVENT_BEFOREAPPOINTMENTEDITED { get; set; }
        public object EVENT_AFTERAPPOINTMENTEDITED { get; set; }
        public object EVENT_BEFOREAPPOINTMENTSMOVED { get; set; }
        public object EVENT_AFTERAPPOINTMENTSMOVED { get; set; }
        public object EVENT_BEFOREAPPOINTMENTRESIZED { get; set; }
        public object EVENT_AFTERAPPOINTMENTRESIZED { get; set; }
        public object EVENT_BEFORETIMESLOTSELECTIONCHANGED { get; set; }
        public object EVENT_AFTERTIMESLOTSELECTIONCHANGED { get; set; }
        public object EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED { get; set; }
        public object EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED { get; set; }
        public object EVENT_BEFOREAPPOINTMENTSDELETED { get; set; }
        public object EVENT_AFTERAPPOINTMENTSDELETED { get; set; }
        public object EVENT_BEFORESCROLL { get; set; }
        public object EVENT_AFTERSCROLL { get; set; }
        public object EVENT_INITIALIZEVISIBLEDAY { get; set; }
        public object EVENT_BEFOREACTIVEOWNERCHANGED { get; set; }
        public object EVENT_AFTERACTIVEOWNERCHANGED { get; set; }
        public object EVENT_AFTERPERFORMACTION { get; set; }
        public object EVENT_BEFOREPERFORMACTION { get; set; }
        public object EVENT_APPOINTMENTSDRAGCOMPLETE { get; set; }
        public dynamic ReadOnlyAppointmentsCollection { get; set; }
        public void OnDragOperationEnded(bool a0, bool a1) { }
        public Cursor DragPlusCursor { get; set; }
        public Cursor DragCursor { get; set; }
        public void VerifyAllDaysInSelectedTimeSlotRangeVisible() { }
        public bool EnsureTimeSlotVisible(int index, bool scrollIntoView) { return default; }
        public global::Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement TimeSlotFromDateAndIndex(DateTime selectedDate, int a1) { return default; }
        public void ScrollVisibleDays(bool a0, bool a1, bool a2) { }
        public void EnsureColumnInView(DateTime closestDate, object activeOwner, bool a2) { }
        public void InvalidateDayArea(bool a0) { }
        public bool IsInitializing { get; set; }
        public bool IsUpdating { get; set; }
        public void InvalidateAllDayEventArea(bool a0, bool a1) { }
        public UIElementBorderStyle GetResolvedControlBorderStyle(object a0, object none) { return default; }
        public void DirtyColumnGroupScrollbar() { }
        public bool ActiveOwnerLocked { get; set; }
        public void ReloadVisibleDays(bool a0, bool a1) { }
    }
    public partial class DayHeaderUIElement : UIElement
    {
        public DayHeaderUIElement() { }
        public DayHeaderUIElement(global::Infragistics.Win.UltraWinSchedule.DayView.DayHeaderAreaUIElement a0, DateTime date, bool isGroupHeader, bool isFirstHeader, bool isLastHeader, Owner owner) { }
        public void Initialize(DateTime date, bool isGroupHeader, bool isFirstHeader, bool isLastHeader, Owner owner) { }
        public static float FONT_SIZE { get; set; }
        public static string FONT_NAME { get; set; }
    }
    public partial class DayUIElement : UIElement
    {
        public DayUIElement() { }
        public DayUIElement(global::Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement a0, bool a1, object date, object owner) { }
        public bool IsFirstVisibleDay { get; set; }
        public void Initialize(object date, object owner) { }
        public InViewColumn InViewColumn { get; set; }
        public void VerifyChildElements(bool a0) { }
        public DateTime Date { get; set; }
        public Rectangle MultiDayActivityArea { get; set; }
        public void DecreaseMultiDayActivityAreaHeight(int a0) { }
        public Rectangle GetNextSingleDayActivityArea(int a0) { return default; }
        public DayUIElement(global::Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekUIElement a0, int visiblePosition, DateTime date) { }
        public void InitDate(int visiblePosition, DateTime date) { }
        public bool MoreActivityIndicatorVisible { get; set; }
    }
    public partial class MoreActivityIndicatorUIElement : UIElement
    {
        public MoreActivityIndicatorUIElement() { }
        public MoreActivityIndicatorUIElement(global::Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekUIElement a0, object date) { }
        public DateTime Date { get; set; }
    }
    public partial class MultiDayAppointmentUIElement : UIElement
    {
        public MultiDayAppointmentUIElement() { }
        public DateTime startDate;
        public int daysSpanned;
        public void Initialize(Appointment appointment, bool hasStartDate, bool hasEndDate) { }
        public MultiDayAppointmentUIElement(global::Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekUIElement a0, Appointment appointment, bool hasStartDate, bool hasEndDate) { }
    }
    public partial class MultiDayHolidayUIElement : UIElement
    {
        public MultiDayHolidayUIElement() { }
        public DateTime startDate;
        public int daysSpanned;
        public void Initialize(Holiday holiday, bool hasStartDate, bool hasEndDate) { }
        public MultiDayHolidayUIElement(global::Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekUIElement a0, Holiday holiday, bool hasStartDate, bool hasEndDate) { }
    }
    public partial class Office2007MoreActivityIndicatorUIElement : UIElement
    {
        public Office2007MoreActivityIndicatorUIElement() { }
        public Office2007MoreActivityIndicatorUIElement(global::Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekUIElement a0, object date) { }
    }
    public partial class OwnerHeaderUIElement : UIElement
    {
        public OwnerHeaderUIElement() { }
        public OwnerHeaderUIElement(global::Infragistics.Win.UltraWinSchedule.DayView.DayHeaderAreaUIElement a0, Owner owner, bool isGroupHeader, bool isFirstHeader, bool isLastHeader, DateTime date) { }
        public void Initialize(Owner owner, bool isGroupHeader, bool isFirstHeader, bool isLastHeader, DateTime date) { }
    }
    public partial class OwnerUIElement : UIElement
    {
        public Owner Owner { get; set; }
    }
    public partial class RecurrenceEditTypeDialog : Form
    {
        public RecurrenceEditTypeDialog() { }
        public RecurrenceEditTypeDialog(Appointment appointment, object open) { }
        public string StyleSetName { get; set; }
        public bool UseAppStyling { get; set; }
        public RecurrenceEditTypeDialogResult Result { get; set; }
    }
    public partial class ReminderDialog : Form
    {
        public ReminderDialog() { }
        public ReminderDialog(UltraCalendarInfo a0) { }
        public void AddAppointmentReminder(Appointment appointment) { }
        public string StyleSetName { get; set; }
        public bool UseAppStyling { get; set; }
        public string StyleLibraryName { get; set; }
    }
    public partial class TimeSlotDescriptorAreaContainerUIElement : UIElement
    {
        public TimeSlotDescriptorAreaContainerUIElement() { }
        public TimeSlotDescriptorAreaContainerUIElement(global::Infragistics.Win.UltraWinSchedule.DayView.MainUIElement a0) { }
    }
    public partial class TopLeftAreaUIElement : UIElement
    {
        public TopLeftAreaUIElement() { }
        public TopLeftAreaUIElement(global::Infragistics.Win.UltraWinSchedule.DayView.MainUIElement a0) { }
    }
    public partial class UltraCalendarCombo : UltraControlBase
    {
        public UIElementBorderStyle BorderStyleDropDown { get; set; }
        public UIElementBorderStyle BorderStyleDropDownResolved { get; set; }
        public AppearanceBase DateButtonAppearance { get; set; }
        public bool HasDateButtonAppearance { get; set; }
        public void ResetDateButtonAppearance() { }
        public AppearanceBase DateButtonAreaAppearance { get; set; }
        public bool HasDateButtonAreaAppearance { get; set; }
        public void ResetDateButtonAreaAppearance() { }
        public AppearanceBase DropDownAppearance { get; set; }
        public bool HasDropDownAppearance { get; set; }
        public void ResetDropDownAppearance() { }
        public SpinIncrementUnit SpinButtonIncrement { get; set; }
        public int SpinButtonIncrementValue { get; set; }
        public bool SpinButtonsVisible { get; set; }
    }
    public partial class UltraCalendarLookApplicationSettings : UltraApplicationSettingsBase
    {
    }
    public partial class UltraDayViewKeyActionMapping
    {
        public UltraDayViewKeyActionMapping() { }
        public UltraDayViewKeyActionMapping(Keys keyCode, UltraDayViewAction action, UltraDayViewState disallowedState, UltraDayViewState requiredState, SpecialKeys disallowedSpecialKeys, SpecialKeys requiredSpecialKeys) { }
    }
    public partial class UltraDayViewRole : UltraScheduleControlRoleBase
    {
    }
    public partial class UltraMonthViewMultiBaseRole : UltraScheduleControlRoleBase
    {
    }
    public partial class UltraMonthViewSingle : UltraMonthViewSingleBase
    {
        /// <summary>
        /// Always returns null in this stub, so no accessible object is ever made for the element,
        /// unlike WinForms controls in the library, which give accessibility clients an
        /// AccessibleObject for the element.
        /// </summary>
        internal AccessibleObject CreateAccessibilityInstance(UIElement element) => null;
        public ActivityDisplayStyleEnum ActivityDisplayStyle { get; set; }
        public void AdjustActivityDateRange(ref DateTime firstDay, ref DateTime lastDay) { }
        public int HorizontalActivityPadding { get; set; }
        public int VerticalActivityPadding { get; set; }
        public WeekendDisplayStyleEnum WeekendDisplayStyleResolved { get; set; }
        public bool HideMoreActivityIndicator { get; set; }
        public Appointment clickToAddAppointment;
        public int GetNumberOfVisibleHeaders() { return default; }
        public WeekendDisplayStyleEnum InternalGetWeekendDisplayStyle() { return default; }
        public int WeekDisplayMode { get; set; }
        public bool IsWeekendDay(DateTime date) { return default; }
        public DateTime GetNextVisibleDay(DateTime date) { return default; }
        public DateTime RemoveTime(DateTime date) => date.Date;
        public UIElementBorderStyle BorderStyleDayResolved { get; set; }
        public int GetVisibleDayOfWeekCount() { return default; }
        public void SelectItem(object selectableItem, bool extendSelection, bool addSelection) { }
    }
    public partial class UltraMonthViewSingleBase : UltraScheduleControlBase
    {
    }
    public partial class UltraMonthViewSingleUIElement : ControlUIElementBase
    {
    }
    public partial class UltraScheduleControlBase : UltraControlBase
    {
        public UltraScheduleControlRoleBase ScheduleControlRole { get; set; }
        public object HotTrackingElement { get; set; }
        public bool UseAlternateSelectedDateRanges { get; set; }
        public MonthViewMultiBaseBorderStyleCache BorderStyleCache { get; } = new MonthViewMultiBaseBorderStyleCache();
        public UIElementBorderStyle BorderStyleDay { get; set; }
        /// <summary>
        /// Ignores uiRole and resInfo. It returns defaultValue when value is
        /// UIElementBorderStyle.Default and returns value otherwise, so Default with a default of
        /// Solid gives Solid. The library also resolves the border style through the
        /// application-styling role, which this stub never consults.
        /// </summary>
        public static UIElementBorderStyle GetResolvedBorderStyleHelper(global::Infragistics.Win.AppStyling.UIRole uiRole, global::Infragistics.Win.AppStyling.ResolutionOrderInfo resInfo, UIElementBorderStyle value, UIElementBorderStyle defaultValue) => value == UIElementBorderStyle.Default ? defaultValue : value;
        public void MetricsChanged() { }
        public void AdjustSizeIfPossible() { }
        public void NotifyPropChange(object borderStyleMonthHeader) { }
        public UltraCalendarLook CalendarLook { get; set; }
        public ViewStyle ViewStyleResolved { get; set; }
        public dynamic PrintDocument { get; set; }
        public object ComponentRole { get; set; }
        public void InvalidateCalendarControlUIElement() { }
        public void DirtyCalendarElements() { }
        public VisibleMonthsCollection VisibleMonths { get; } = new VisibleMonthsCollection();
        public UltraCalendarInfo CalendarInfo { get; set; }
        public ResizeMode CalendarResizeMode { get; set; }
        public MonthSizeInfo MonthSizeInfo { get; } = new MonthSizeInfo();
        /// <summary>
        /// Sets every out value to its default (DateTime.MinValue and TimeSpan.Zero) and returns
        /// false, whatever calendar info or date is passed. The library works out the logical day
        /// from the calendar info's logical day offset and duration.
        /// </summary>
        public static bool GetLogicalDayExtent(object calendarInfo, object primaryInterval, DateTime result, out DateTime logicalDayStart, out DateTime logicalDayEnd, out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration) { logicalDayStart = default; logicalDayEnd = default; logicalDayOffset = default; logicalDayDuration = default; return default; }
        protected void SubObjectPropChangeHandler(PropChangeInfo propChange) { }
        public AppearancesCollection Appearances { get; set; }
        public void HideDayToolTip() { }
        public bool IsPrint { get; set; }
    }
    public partial class UltraScheduleControlRoleBase : global::Infragistics.Win.AppStyling.UIRole
    {
        public global::Infragistics.Win.AppStyling.UIRole GetRole(object key) { return default; }
        public global::Infragistics.Win.AppStyling.ResolutionOrderInfo GetResolutionOrderInfo() { return default; }
        public global::Infragistics.Win.AppStyling.ViewStyle ViewStyle { get; set; }
    }
    public partial class UltraTimelineViewKeyActionMappings : KeyActionMappingsBase
    {
    }
    public partial class UltraTimelineViewRole : UltraScheduleControlRoleBase
    {
    }
    public partial class WeekNumberUIElement : UIElement
    {
    }
    // The months a month view shows.
    public partial class VisibleMonthsCollection : SubObjectsCollectionBase { }
    // Sizes of the months of a month view; none measured yet.
    public partial class MonthSizeInfo
    {
        public int MaxMonthColumns { get; set; }
        public int MaxMonthRows { get; set; }
        public Size MonthHeaderPadding { get; set; }
    }
}
