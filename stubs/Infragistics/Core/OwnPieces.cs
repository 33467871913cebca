// Members that folder InfragisticsWinUltraWinSchedule's own classes use but that none of InfragisticsWinUltraWinSchedule's pieces declares (event
// fields, private fields, interface members), written as extra partial pieces of those classes.
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinSchedule
{
    partial class UltraCalendarInfo
    {
        internal TaskDataInitializedHandler cu;
        internal ProjectDataInitializedHandler cw;
        internal TaskDataErrorHandler cv;
        internal ProjectDataErrorHandler cx;
        internal TaskConstraintViolationHandler cy;
        internal CalendarInfoChangedEventHandler ba;
        internal CalendarInfoChangedEventHandler onCalendarInfoChanged;
        internal InitializeDayEventHandler onInitializeDay;
        internal InitializeWeekEventHandler onInitializeWeek;
        internal InitializeMonthEventHandler onInitializeMonth;
        internal InitializeYearEventHandler onInitializeYear;
        internal AfterActiveDayChangedEventHandler onAfterActiveDayChanged;
        internal BeforeActiveDayChangedEventHandler onBeforeActiveDayChanged;
        internal DisplayAppointmentDialogEventHandler beforeDisplayAppointmentDialog;
        internal AppointmentEventHandler afterCloseAppointmentDialog;
        internal DisplayAppointmentRecurrenceDialogEventHandler beforeDisplayAppointmentRecurrenceDialog;
        internal AppointmentEventHandler afterCloseAppointmentRecurrenceDialog;
        internal CancelableAppointmentEventHandler beforeDisplayReminderDialog;
        internal EventHandler afterCloseReminderDialog;
        internal CancelableAppointmentEventHandler beforeInvokeAppointmentAction;
        internal AppointmentEventHandler afterInvokeAppointmentAction;
        internal BeforeSelectedNotesChangeEventHandler beforeSelectedNotesChange;
        internal EventHandler afterSelectedNotesChange;
        internal BeforeSelectedHolidaysChangeEventHandler beforeSelectedHolidaysChange;
        internal EventHandler afterSelectedHolidaysChange;
        internal BeforeSelectedAppointmentsChangeEventHandler beforeSelectedAppointmentsChange;
        internal EventHandler afterSelectedAppointmentsChange;
        internal CancelableAppointmentEventHandler beforeAppointmentAdded;
        internal AppointmentEventHandler afterAppointmentAdded;
        internal CancelableAppointmentEventHandler beforeAppointmentRemoved;
        internal EventHandler afterAppointmentRemoved;
        internal CancelableNoteEventHandler beforeNoteAdded;
        internal NoteEventHandler afterNoteAdded;
        internal CancelableNoteEventHandler beforeNoteRemoved;
        internal EventHandler afterNoteRemoved;
        internal CancelableHolidayEventHandler beforeHolidayAdded;
        internal HolidayEventHandler afterHolidayAdded;
        internal CancelableHolidayEventHandler beforeHolidayRemoved;
        internal EventHandler afterHolidayRemoved;
        internal BeforeSelectedDateRangeChangeEventHandler beforeSelectedDateRangeChange;
        internal EventHandler cg;
        internal ValidateAppointmentEventHandler bg;
        internal BeforeRecurringAppointmentDeletedEventHandler cn;
        internal AfterRecurringAppointmentDeletedEventHandler co;
        internal BeforeSelectedDateRangeChangeEventHandler cr;
        internal EventHandler cs;
        internal ValidateAppointmentRecurrenceEventHandler ct;
        internal AppointmentDataInitializedEventHandler ch;
        internal OwnerDataInitializedEventHandler ci;
        internal AppointmentDataErrorEventHandler cj;
        internal OwnerDataErrorEventHandler ck;
        internal NoteDataInitializedEventHandler cp;
        internal NoteDataErrorEventHandler cq;
    }

    partial class UltraDayView
    {
        internal static ShowEditorButtons defaultShowEditorButtons;
        internal Appointment clickToAddAppointment;
        /// <summary>
        /// Empty in this stub, so selecting or unselecting an item through the day view leaves its
        /// selection as it was; the Infragistics UltraDayView changes its selected items here.
        /// </summary>
        public void SelectItem(ISelectableItem item, bool clearExistingSelection) { }
        public void UnselectItem(ISelectableItem item, bool clearExistingSelection) { }
    }

    partial class UltraMonthViewMultiBase
    {
        internal UIElementBorderStyle borderStyleMonthHeader;
        internal UIElementBorderStyle borderStyleMonthPopup;
        internal DayOfWeekCaptionStyle dayOfWeekCaptionStyle;
        internal DayOfWeekDisplayStyle dayOfWeekDisplayStyle;
        internal DayDisplayStyle dayDisplayStyle;
        internal bool monthHeadersVisible;
        internal bool placeHoldersVisible;
        internal bool scrollButtonsVisible;
        internal bool trailingDaysVisible;
        internal bool weekNumbersVisible;
        internal Size minimumDaySize;
        internal Size minimumDaySizeDefault;
        internal Size monthDimensions;
        internal ResizeMode resizeModeValue;
        internal Size monthDimensionsDefault = new Size(1, 1);
        internal MonthHeaderCaptionStyle monthHeaderCaptionStyle;
        internal Size monthHeaderPadding;
        internal Size monthHeaderPaddingDefault;
        internal MonthOrientation monthOrientation;
        internal AppearanceHolder monthPopupAppearance;
        internal Size monthPadding;
        internal Size monthPaddingDefault;
        internal bool overrideFontSettings;
        internal AppearanceHolder scrollButtonAppearance;
        internal int scrollChange;
        internal TipStyleDay tipStyle;
        /// <summary>
        /// The selection and drag-scroll members below do nothing in this stub, and ActivateItem
        /// always returns false; in the Infragistics month view these members scroll, activate and
        /// select the item they are given.
        /// </summary>
        public void DoDragScrollHorizontal(int timerInterval) { }
        public bool ActivateItem(ISelectableItem item) => false;
        public void ClearInitialSelection() { }
        public void EnterSnakingMode(ISelectableItem item) { }
        public void DoDragScrollVertical(int timerInterval) { }
        public void SelectItem(ISelectableItem item, bool clearExistingSelection) { }
        public void UnselectItem(ISelectableItem item, bool clearExistingSelection) { }
    }

    partial class UltraTimelineView
    {
        /// <summary>
        /// Empty in this stub; the Infragistics control uses the BeginInit and EndInit pair to
        /// defer its setup until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        internal TimelineViewActivityToolTipVisibility appointmentToolTipVisibility;
        internal TimelineViewAppointmentVisibility appointmentVisibility;
        internal bool autoAppointmentCreate;
        internal bool autoAppointmentDialog;
        internal TimelineViewColumnAutoSizing columnAutoSizing;
        internal Size? columnHeaderImageSize;
        internal bool columnHeaderImageVisible;
        internal TimelineViewColumnScrollBarVisibility columnScrollBarVisibility;
        internal TimelineViewColumnSizing columnSizing;
        internal int columnWidth;
        internal Owner activeOwner;
        internal DateTimeRange selectedDateTimeRange;
        internal EmbeddableEditorManager embeddableEditorManager;
        internal bool allowAppointmentResize;
        internal AppointmentResizingManager appointmentResizingManager;
        internal TimelineViewEventManager eventManager;
        internal TimelineViewActivityToolTipVisibility holidayToolTipVisibility;
        internal TimelineViewHolidayVisibility holidayVisibility;
        internal HorizontalScrollSettings hScrollSettings;
        internal UltraTimelineViewKeyActionMappings keyActionMappings;
        internal TimelineViewOwnerGroupingStyle ownerGroupingStyle;
        internal Size? ownerHeaderImageSize;
        internal bool ownerHeaderImageVisible;
        internal DateTimeInterval primaryInterval;
        internal TimeInterval defaultPrimaryInterval;
        internal int minimumColumnResizeWidth;
        internal int minimumRowResizeHeight;
        internal TimelineViewActivityScrollButtonVisibility activityScrollButtonVisibility;
        internal TimelineViewScrollManager scrollManager;
        internal int maximumOwnersInView;
        internal TimeSpan minimumActivityDuration;
        internal TimeSpan? minimumAppointmentResizeDuration;
        internal DefaultableBoolean ownerHeadersVisible;
        internal TextOrientationInfo ownerHeaderTextOrientation;
        internal TextOrientationInfo defaultOwnerHeaderTextOrientation;
        internal TimelineViewOwnerScrollBarVisibility ownerScrollBarVisibility;
        internal TimelineViewOwnerSizing ownerSizing;
        internal List<DateTimeInterval> additionalIntervals;
        internal DefaultableBoolean synchronizeWithActiveDay;
        internal TabNavigation tabNavigation;
        /// <summary>
        /// Always null in this stub; the Infragistics control returns its license object here.
        /// </summary>
        public UltraLicense License => null;
        public void DoDragScrollHorizontal(int timerInterval) { }
        public bool ActivateItem(ISelectableItem item) => false;
        public void ClearInitialSelection() { }
        public void EnterSnakingMode(ISelectableItem item) { }
        public void DoDragScrollVertical(int timerInterval) { }
        public void SelectItem(ISelectableItem item, bool clearExistingSelection) { }
        public void UnselectItem(ISelectableItem item, bool clearExistingSelection) { }
    }

    internal sealed class AppointmentResizingManager
    {
        /// <summary>
        /// Always false in this stub, so no appointment resize is ever reported as in progress; the
        /// Infragistics manager reports true while a resize is under way.
        /// </summary>
        internal bool IsResizing => false;
    }
}
