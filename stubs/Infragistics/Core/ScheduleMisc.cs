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

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    internal sealed class _Ns { }
    public partial class CalendarComboEditor : EmbeddableEditorBase
    {
        public event EventHandler AfterCloseUp;
        public event EventHandler AfterDropDown;
        public event CancelEventHandler BeforeDropDown;
    }
}

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    public partial class AppointmentUIElement : UIElement
    {
        public static float FONT_SIZE { get; set; }
        public static string FONT_NAME { get; set; }
    }
    public partial class TimeSlotDescriptorUIElement : UIElement
    {
        public static DefaultableBoolean SMALL_FONT_BOLD { get; set; }
        public static DefaultableBoolean SMALL_FONT_ITALIC { get; set; }
        public static DefaultableBoolean SMALL_FONT_STRIKEOUT { get; set; }
        public static DefaultableBoolean SMALL_FONT_UNDERLINE { get; set; }
        public static string SMALL_FONT_NAME { get; set; }
        public static float SMALL_FONT_SIZE { get; set; }
    }
    public partial class TimeSlotUIElement : UIElement
    {
        public static int COLOR_BAR_WIDTH { get; set; }
    }
    public partial class UltraDayViewUIElement : ControlUIElementBase
    {
        /// <summary>
        /// Empty here: no child elements are created or refreshed. In the library this call brings
        /// the element's children up to date.
        /// </summary>
        public void VerifyChildElements(bool a0) { }
    }
}

namespace Infragistics.Win.UltraWinSchedule.MiscUIElements
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinSchedule.RecurrentAppointmentDialog
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinSchedule.Serialization
{
    internal sealed class _Ns { }
    public partial class Binder : global::System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName) => Type.GetType(typeName + ", " + assemblyName, false);
    }
}

namespace Infragistics.Win.UltraWinSchedule.TaskUI
{
    public enum BarTextField { ConstraintDateTime, StartDateTime, Deadline, EndDateTime, Name, PercentComplete, ResourceNames }
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
    internal sealed class _Ns { }
    public partial interface ITimelineControl
    {
        UltraCalendarInfo CalendarInfo { get; }
        DateTimeInterval PrimaryInterval { get; set; }
    }
    public partial class TimeSlotAppearanceResolutionContext
    {
        public static TimeSlotAppearanceResolutionContext TimeSlotNonWorkingHour { get; set; }
        public static TimeSlotAppearanceResolutionContext TimeSlotWorkingHour { get; set; }
    }
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    public partial class ActivityAreaUIElement : UIElement
    {
        /// <summary>
        /// Always returns null in this stub, whatever the point, so callers never get an element.
        /// The library finds the time slot element nearest the point.
        /// </summary>
        public UIElement GetNearestTimeSlotElement(Point point, bool a1) { return default; }
    }
    public partial class HorizontalScrollSettings : SubObjectBase
    {
    }
    public partial class AppointmentUIElement : UIElement
    {
    }
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
    public partial class DateTimeIntervalTypeConverter : TypeConverter
    {
    }
    public partial class TimeSpanTypeEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
    internal sealed class _Ns { }
    public partial interface IUIActionNotifier
    {
    }
}

namespace Infragistics.Win.UltraWinSchedule.TimeZoneSupport
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinScheduleDialogs
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinGanttView
{
    public enum BarAppearanceIndex { Row }
}
