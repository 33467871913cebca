// Stand-in for the base layer of a commercial WinForms control library that folder InfragisticsWinUltraWinSchedule uses
// (UI elements, appearances, editors, data bindings, key mappings), written from InfragisticsWinUltraWinSchedule's calls:
// compile-level shells with harmless defaults; appearances, FontData, ToolTip and DataBindingUtils work.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win
{
    /// <summary>
    /// Imitates the base layer of the WinForms control library only as far as the schedule controls
    /// need in order to compile. Most members are empty shells that do nothing or return default
    /// values, so calls for layout, drawing, editing, key mapping and data binding have no effect
    /// here. A few parts do real work. Appearances keep their colours and a FontData object that is
    /// created the first time it is read, so ShouldSerialize becomes true once a colour is set or
    /// FontData has been read; AppearanceHolder creates its Appearance the same way.
    /// UIElement.GetAncestor walks the parentElement chain that the UIElement(UIElement parent)
    /// constructor fills in. ToolTip wraps a WinForms ToolTip shown just below the mouse,
    /// DataBindingUtils converts data-source values and reports failure through its out flag and a
    /// null result instead of throwing, and TimeZoneInfo finds a zone among the system's zones by
    /// standard name or id.
    /// </summary>
    [Flags] public enum AppearancePropFlags { BackColor = 1, AllRenderAndCursor = 2, FontData = 4, Image = 8, ImageAlpha = 16, ImageBackground = 32, ImageBackgroundStyle = 64, ImageVAlign = 128 }
    public enum ColorRenderMode { Default, BlackAndWhite }
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, RaisedSoft, Raised, Dashed, Dotted }
    public partial class ActionStateMapping
    {
        public ActionStateMapping() { }
        public ActionStateMapping(object sameTimeSlotsNextDayForSelectedAppointments, object a1, long a2) { }
    }
    public partial class ActionStateMappingsCollection : SubObjectsCollectionBase
    {
    }
    // How an element looks: colours and font settings; unset values stay empty.
    public partial class Appearance : AppearanceBase
    {
        public Appearance() { }
    }
    public abstract partial class AppearanceBase : SubObjectBase
    {
        private FontData fontData;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public FontData FontData => fontData ?? (fontData = new FontData());
        public virtual object Clone() => MemberwiseClone();
        public override bool ShouldSerialize() => !BackColor.IsEmpty || !ForeColor.IsEmpty || fontData != null;
        public override void Reset() { BackColor = Color.Empty; ForeColor = Color.Empty; fontData = null; }
        /// <summary>
        /// In this stub, only BackColor is merged, and only when the target's BackColor is still
        /// empty; requestedProps is never read or changed. The library's MergeData also fills the
        /// other requested properties, such as ForeColor and font data, so merged appearances here
        /// carry less than they would with the real controls.
        /// </summary>
        public void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (appearance.BackColor.IsEmpty && !BackColor.IsEmpty) appearance.BackColor = BackColor;
        }
    }
    // Font settings of an appearance.
    public partial class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public DefaultableBoolean Strikeout { get; set; }
    }
    public partial class AppearanceData
    {
        public bool HasPropertyBeenSet(object backColor) { return default; }
        public Color BackColor { get; set; }
        public Font CreateFont(Font font) { return default; }
        public FontData FontData { get; set; }
        public object Image { get; set; }
    }
    // Holds an appearance, made when first asked for.
    public partial class AppearanceHolder : SubObjectBase
    {
        private AppearanceBase appearance;
        public AppearancesCollection Collection { get; set; }
        public AppearanceBase Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public AppearanceBase RootAppearance => Appearance;
        public bool HasAppearance => appearance != null;
        public override bool ShouldSerialize() => appearance != null && appearance.ShouldSerialize();
        public override void Reset() => appearance = null;
    }
    public partial class AppearancesCollection : KeyedSubObjectsCollectionBase
    {
        public AppearancesCollection() { }
        public AppearancesCollection(object a0) { }
    }
    public partial class AppearancesManager : SubObjectBase
    {
        public AppearancesManager() { }
        public AppearanceBase GetAppearance(object index) { return default; }
        public void SetAppearance(object index, AppearanceBase value) { }
        public bool HasAppearance(object index) { return default; }
        public bool ShouldSerializeAppearance(object index) { return default; }
        public void ResetAppearance(object index) { }
        public void Initialize(object a0, Enum[] appearanceManagerPropIds) { }
        public AppearancesCollection Appearances { get; set; }
        public AppearancesManager(Enum[] appearanceManagerPropIds) { }
    }
    public partial class ClientAreaUIElement : UIElement
    {
        public ClientAreaUIElement() { }
        public ClientAreaUIElement(global::Infragistics.Win.UltraWinSchedule.TimelineView.UltraTimelineViewUIElement a0) { }
    }
    public partial class ControlUIElementBase : UIElement
    {
        public ControlUIElementBase() { }
        protected virtual void DrawImageBackground(ref UIElementDrawParams drawParams) { }
        public virtual UIElementBorderStyle BorderStyle { get; set; }
        public virtual Border3DSide BorderSides { get; set; }
        protected virtual int ChildElementArrayCapacity { get; set; }
        protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }
        protected virtual bool OnPreMouseDown(ref MouseMessageInfo msgInfo) { return default; }
        protected virtual long CurrentState { get; set; }
        protected virtual KeyActionMappingsBase KeyActionMappings { get; set; }
        protected virtual bool PerformKeyAction(Enum actionCode, bool shift, bool control) { return default; }
        public virtual bool IsPrint { get; set; }
        public virtual ColorRenderMode PrintColorMode { get; set; }
        public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get; set; }
        protected virtual void PositionChildElements() { }
        protected virtual bool OnBeforeDisplayToolTip(IUltraControl ultraControl, UIElement element, ref ToolTipInfo toolTipInfo, ToolTipTrigger trigger) { return default; }
        public ControlUIElementBase(UltraTimelineView timeLineView, UltraTimelineView timeLineView1) { }
        public void ProcessKeyDown(KeyEventArgs e) { }
    }
    public partial class DataBindingsBase : SubObjectBase
    {
        // The control whose BindingContext the bound list is read through.
        public Control BindingContextControl { get; set; }
        public DataBindingsBase() { }
        internal virtual DataBoundItemsBase ItemList { get; set; }
        protected virtual PropertyDescriptor ItemPropertyDescriptorCreator(Type type, string name) { return default; }
        internal virtual IDataBoundItem DataBoundItemCreator(int listIndex, object listObject, out bool isValidItem) { isValidItem = default; return default; }
        protected internal virtual void OnDataSourceRemoved() { }
        protected virtual void FullSynchronization(IList itemList, IList boundList) { }
        internal virtual void ClearKeys() { }
        public DataBindingsBase(UltraCalendarInfo calendarInfo, int propertyCount) { OwnerCalendarInfo = calendarInfo; }
        public UltraCalendarInfo OwnerCalendarInfo { get; set; }
        public string[] PropertyNames { get; set; }
        public void InitializePropertyDescriptors() { }
        public IBindingList BindingList { get; set; }
        public PropertyDescriptorCollection PropertyDescriptors { get; set; }
        public bool ShowErrorMessageBox { get; set; }
        public static object ConvertDateTimeHelper(object rawValue, DateSerializationMode dateSerializationMode, DateDeserializationMode dateDeserializationMode, string formatString, IFormatProvider formatInfo) { return default; }
        public void WireDataSource(bool a0) { }
        public static void BeginEdit(object item) { }
        public static void EndEdit(object item) { }
        public bool IsSynchronizingWithDataSource { get; set; }
        public bool IsInOnBindingListChanged { get; set; }
        public void SyncCallback() { }
        public static void SetValueOnPropertyDescriptor(PropertyDescriptor memberDescriptor, object row, object a2, TasksDataBindingPropertyIds a3) { }
        public void SetDataBinding(object a0, object a1) { }
        public BindingContext BindingContext { get; set; }
    }
    public partial class DataBoundItemsBase
    {
        public virtual void DirtyList(bool dirtyEveryItem) { }
        public virtual void Clear() { }
        public virtual int Add(object value) { return default; }
        public virtual int Count { get; set; }
        public virtual void RemoveAt(int index) { }
        public virtual object this[int index] { get => default; set { } }
        public virtual IEnumerator GetEnumerator() { return default; }
        internal virtual void Add_FullSynchronization(object value) { }
    }
    public partial class DataErrorEventArgsBase : EventArgs
    {
        public DataErrorEventArgsBase() { }
        public bool ShowMessageBox { get; set; }
        public DataErrorEventArgsBase(bool showMessageBox, string memberName, object boundValue, string message) { }
    }
    public partial class EmbeddableEditorBase
    {
        public bool CanEditType(Type a0) { return default; }
        public void EnterEditMode(EmbeddableUIElementBase embeddableElement) { }
        public bool Disposed { get; set; }
        public event EventHandler ValueChanged;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event EventHandler AfterExitEditMode;
        public event KeyEventHandler KeyDown;
        public bool ExitEditMode(bool forceExit, bool applyChanges) { return default; }
        public bool IsValid { get; set; }
        public object Value { get; set; }
        public string DataValueToText(object curValue, EmbeddableEditorOwnerBase a1, Appointment appt) { return default; }
        public EmbeddableUIElementBase ElementBeingEdited { get; set; }
        public bool SupportsSelectableText { get; set; }
        public void SelectAll() { }
        public partial class EmbeddableEditorControlConverter
        {
        }
    }
    public partial class EmbeddableEditorOwnerBase
    {
    }
    public partial class EmbeddableUIElementBase : UIElement
    {
        public bool IsInEditMode { get; set; }
        public bool Disposed { get; set; }
        public object OwnerContext { get; set; }
    }
    public partial class FormatProviderEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
    public partial class FormatProviderTypeConverter : TypeConverter
    {
    }
    public partial class GroupUIElement : UIElement
    {
        public GroupUIElement() { }
        public DateTime FirstColumnDate { get; set; }
        public Owner FirstColumnOwner { get; set; }
        public InViewColumn FirstColumn { get; set; }
        public GroupUIElement(global::Infragistics.Win.UltraWinSchedule.DayView.MainUIElement a0, UltraDayView control, object date, object owner) { }
        public void Initialize(object date, object owner) { }
    }
    public partial class HeadingAreaUIElement : UIElement
    {
        public HeadingAreaUIElement() { }
        public HeadingAreaUIElement(global::Infragistics.Win.UltraWinSchedule.DayView.MainUIElement a0) { }
    }
    public partial interface IDataBoundItem
    {
        object ListObject { get; set; }
        int ListIndex { get; set; }
        bool DirtyItem(UltraCalendarInfo calendarInfo, bool checkValidity);
        object CloneItem();
        void DirtyPropertyCache();
    }
    public partial interface IEmbeddableEditorOwner
    {
    }
    public partial interface IImageListProvider
    {
    }
    public partial class ImageUIElement : UIElement
    {
        public ImageUIElement() { }
        public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get; set; }
        public ImageUIElement(UIElement parent, Image a1) { }
        public void InitImageElement(Image image) { }
    }
    public partial interface IProvidesEmbeddableEditor
    {
        object Editor { get; }
    }
    public partial interface ISelectionManager
    {
        void DoDragScrollHorizontal(int timerInterval);
        bool ActivateItem(ISelectableItem item);
        void ClearInitialSelection();
        void EnterSnakingMode(ISelectableItem item);
        void DoDragScrollVertical(int timerInterval);
        void SelectItem(ISelectableItem item, bool clearExistingSelection);
        void UnselectItem(ISelectableItem item, bool clearExistingSelection);
    }
    public partial interface ISelectionStrategy
    {
        void ProcessKeyBoardItem(object sti, bool a1, bool a2);
    }
    public partial interface ISilentTextBoxOwner
    {
    }
    public partial interface IUltraControl
    {
    }
    public partial interface IValidatorClient
    {
    }
    public partial interface IValueList
    {
    }
    public partial interface IValueListTypeConverter
    {
    }
    public partial class KeyActionMappingsBase : IEnumerable
    {
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
        public KeyActionMappingsBase() { }
        public virtual void LoadDefaultMappings() { }
        protected virtual KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection() { return default; }
        public KeyActionMappingsBase(int a0) { }
        public void Add(UltraDayViewKeyActionMapping mapping) { }
        public void VerifyMappingsAreLoaded() { }
        public object GetItem(int index) { return default; }
        protected ArrayList List { get; } = new ArrayList();
        public void CopyTo(UltraDayViewKeyActionMapping[] array, int index) { }
        public bool IsActionAllowed(UltraDayViewAction actionCode, long a1) { return default; }
        public partial class ActionStateMappingsCollection
        {
            public ActionStateMappingsCollection() { }
            public ActionStateMappingsCollection(ActionStateMapping[] actionStateMapping) { }
        }
    }
    public partial class MouseMessageInfo
    {
    }
    public partial class NativeWindowMethods
    {
        public static void SetFocusApi(IntPtr handle) { }
        public static void SetCaptureApi(IntPtr handle) { }
        public static void Beep() { }
    }
    public partial class SelectionStrategyContiguous : ISelectionStrategy
    {
        public SelectionStrategyContiguous() { }
        public SelectionStrategyContiguous(ISelectionManager a0) { }
        public void ProcessKeyBoardItem(SelectableTimeSlot selectableTimeSlot, bool shift, bool control) { }
        void ISelectionStrategy.ProcessKeyBoardItem(object sti, bool a1, bool a2) { }
    }
    public partial class TextOrientationInfo
    {
        public TextOrientationInfo() { }
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection) { }
    }
    public partial class TextUIElement : UIElement
    {
        public TextUIElement() { }
        protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }
        public TextUIElement(UIElement parent, string a1) { }
    }
    public partial class TimerServer
    {
        public static void CheckAppointmentReminders(DateTime a0) { }
    }
    public partial class ToolTipInfo
    {
    }
    public partial class UIElement
    {
        protected internal UIElementsCollection childElementsCollection;
        protected internal UIElement parentElement;
        public UIElement() { }
        protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }
        protected virtual void PositionChildElements() { }
        public virtual bool IsAccessibleElement { get; set; }
        public virtual AccessibleObject AccessibilityInstance { get; set; }
        public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get; set; }
        public virtual Border3DSide BorderSides { get; set; }
        public virtual UIElementBorderStyle BorderStyle { get; set; }
        protected virtual void DrawBorders(ref UIElementDrawParams drawParams) { }
        protected virtual void DrawForeground(ref UIElementDrawParams drawParams) { }
        protected virtual bool ClipChildren { get; set; }
        protected virtual void DrawBackColor(ref UIElementDrawParams drawParams) { }
        protected virtual void DrawImageBackground(ref UIElementDrawParams drawParams) { }
        protected virtual void OnMousePanVertical(int delta) { }
        protected virtual bool SupportsVerticalMousePanning { get; set; }
        protected virtual void OnMouseEnter() { }
        protected virtual void OnMouseLeave() { }
        public UIElement(UIElement parent) { parentElement = parent; }
        public Rectangle RectInsideBorders { get; set; }
        public UIElementsCollection ChildElements { get; set; }
        public UIElement GetAncestor(Type type) { for (var e = parentElement; e != null; e = e.parentElement) if (type.IsInstanceOfType(e)) return e; return null; }
        public Rectangle Rect { get; set; }
        public Control Control { get; set; }
        public static object ExtractExistingElement(UIElementsCollection oldElements, Type a1, bool a2) { return default; }
        public void VerifyChildElements() { }
        public void VerifyChildElements(bool recursive) { }
        public void Invalidate(bool a0) { }
        public UIElement GetDescendant(Type type, params object[] contexts) { return default; }
        public UIElement ElementFromPoint(Point location) { return default; }
        public object GetContext(Type a0) { return default; }
        public object PrimaryContext { get; set; }
        public void DirtyChildElements(bool a0) { }
        public static object ExtractExistingElement(UIElementsCollection oldElements, Type type, bool remove, object context) { return default; }
        public Rectangle ClipRect { get; set; }
        public ISelectableItem SelectableItem { get; set; }
        public AccessibleObject HitTest(int x, int y) { return default; }
        public AccessibleObject Navigate(AccessibleNavigation navdir, Type[] a1) { return default; }
        public void DirtyChildElements() { }
    }
    public partial class UIElementAccessibleObject : AccessibleObject
    {
        public UIElementAccessibleObject() { }
        public UIElementAccessibleObject(UIElement element, AccessibleRole role, string name, string description) { }
        public AccessibleObject AccessibleObject { get; set; }
        public UIElementAccessibleObject(global::Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekUIElement weekUIElement, AccessibleRole grouping) { }
    }
    public partial class UIElementDrawParams
    {
        public Pen GetPen(object dayHeaderUIElement_BorderLeft, Color controlLightLight) { return default; }
        public Graphics Graphics { get; set; }
    }
    public partial class UIElementsCollection : IEnumerable
    {
        public int Count { get; set; }
        public UIElement this[int index] { get => default; set { } }
        public void Add(object headerElem) { }
        public void RemoveAt(int i) { }
        IEnumerator IEnumerable.GetEnumerator() { return default; }
    }
    public partial class UltraApplicationSettingsBase : global::System.Configuration.ApplicationSettingsBase
    {
        public UltraApplicationSettingsBase() { }
        public UltraApplicationSettingsBase(IComponent owner, string settingsKey) { }
    }
    public partial class UltraControlBase : Control
    {
    }
    public partial class ValueList : SubObjectBase, IValueList
    {
    }
    public partial class ValueListEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
}

namespace Infragistics.Win.AppointmentRecurrenceDialog
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.AppStyling
{
    public enum ViewStyle { Default, Office2003, VisualStudio2005, Office2007 }
    public enum ResolutionOrder { SkinOverAll }
    public partial class ResolutionOrderInfo
    {
        public ResolutionOrderInfo() { }
        public bool UseStyleBefore { get; set; }
        public bool UseControlInfo { get; set; }
        public bool UseStyleAfter { get; set; }
        public ResolutionOrderInfo(ResolutionOrder order) { }
    }
    public partial class UIRole
    {
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.Design.Shared
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.EmbeddableEditors
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.Layout
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.Misc
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.Printing
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UIActionNotification
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraDataGridView
{
    public partial class UltraColumnBase : DataGridViewColumn
    {
        public partial class ColumnOwner : EmbeddableEditorOwnerBase
        {
        }
    }
    public partial class UltraTextEditorColumnBase : UltraColumnBase
    {
        public UltraTextEditorColumnBase() { }
        protected virtual EmbeddableEditorBase CreateEditor() { return default; }
        protected virtual void InitializeEditor() { }
        protected virtual UltraColumnBase.ColumnOwner CreateOwner() { return default; }
        protected virtual void InitializeFrom(UltraColumnBase source) { }
        public UltraTextEditorColumnBase(IContainer container) { }
        public object Editor { get; set; }
        protected EventHandlerList Events { get; } = new EventHandlerList();
        public partial class ColumnOwner : UltraColumnBase.ColumnOwner
        {
            public ColumnOwner() { }
            public ColumnOwner(UltraCalendarComboColumn column) { }
            public object Column { get; set; }
        }
    }
}

namespace Infragistics.Win.UltraMessageBox
{
    internal sealed class _Ns { }
    public partial class UltraMessageBoxManager : Component
    {
        public static void Show(string message, object a1) { }
        public static DialogResult Show(object messageBoxText, object messageBoxTitle, MessageBoxButtons yesNo, MessageBoxIcon asterisk, MessageBoxDefaultButton defaultButton) { return default; }
    }
}

namespace Infragistics.Win.UltraWinActivityControlBase.Serialization
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinEditors
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinGrid
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    internal sealed class _Ns { }
    public partial class ScrollBarInfo
    {
        public int Value { get; set; }
        public int SmallChange { get; set; }
        public int MaximumDragValue { get; set; }
        public int Minimum { get; set; }
    }
    public partial class ScrollBarLook : SubObjectBase
    {
        public ScrollBarLook() { }
        public ScrollBarLook(AppearancesCollection appearances) { }
        public void InitializeAppearances(AppearancesCollection appearances) { }
    }
    public partial class ScrollBarUIElement : UIElement
    {
        public ScrollBarUIElement() { }
        public ScrollBarUIElement(UIElement parent, ScrollBarInfo scrollBarInfo) : base(parent) { }
        public Orientation Orientation { get; set; }
        public bool Enabled { get; set; }
    }
}

namespace Infragistics.Win.UltraWinSpellChecker
{
    internal sealed class _Ns { }
    public partial interface IUltraSpellChecker
    {
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win.UltraWinToolbars
{
    internal sealed class _Ns { }
}

namespace Infragistics.Win
{
    // A tool tip shown for one control (a WinForms ToolTip underneath).
    public partial class ToolTip
    {
        private readonly Control control;
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        public ToolTip(Control control) { this.control = control; }
        public string ToolTipText { get; set; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public void Show()
        {
            if (control == null || control.IsDisposed) return;
            var p = control.PointToClient(Control.MousePosition);
            tip.Show(ToolTipText ?? string.Empty, control, p.X, p.Y + 20, tip.AutoPopDelay);
        }
        public void Hide() { if (control != null) tip.Hide(control); }
    }

    // Conversions used when values are read from a data source.
    public static partial class DataBindingUtils
    {
        public static object GetObjectForComparison(object row) => row is System.Data.DataRowView v ? v.Row : row;
        public static string StripMember(string name) => name == null ? null : name.Substring(name.LastIndexOf('.') + 1);
        public static object DataBindConvert(object value, Type type, System.Globalization.CultureInfo culture, string format, IFormatProvider formatInfo, out bool success)
        {
            success = true;
            try
            {
                if (value == null || value is DBNull || type.IsInstanceOfType(value)) return value is DBNull ? null : value;
                if (type == typeof(TimeSpan)) return value is string s ? TimeSpan.Parse(s, formatInfo ?? culture) : TimeSpan.FromTicks(Convert.ToInt64(value));
                if (type == typeof(Guid)) return new Guid(value.ToString());
                return Convert.ChangeType(value, type, (IFormatProvider)culture ?? formatInfo);
            }
            catch (Exception) { success = false; return null; }
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    // A time zone known by its standard name (the local zone or one of the system's zones).
    public partial class TimeZoneInfo
    {
        private readonly System.TimeZoneInfo zone;
        private TimeZoneInfo(System.TimeZoneInfo zone) { this.zone = zone; }
        public string StandardName => zone.StandardName;
        public static TimeZoneInfo FromStandardName(string standardName, bool throwIfNotFound)
        {
            foreach (var z in System.TimeZoneInfo.GetSystemTimeZones())
                if (z.StandardName == standardName || z.Id == standardName) return new TimeZoneInfo(z);
            if (throwIfNotFound) throw new ArgumentException(standardName);
            return null;
        }
        public DateTime ToLocalTime(DateTime dateTime, DateTimeKind kind)
            => System.TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(dateTime, kind), kind == DateTimeKind.Utc ? System.TimeZoneInfo.Utc : System.TimeZoneInfo.Local, zone);
    }
}

namespace Infragistics.Win
{
    [Flags] public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, All = 7 }
    public enum TextFlowDirection { Horizontal, Vertical }

    // Pens cached for drawing.
    public static partial class DrawCache
    {
        public enum PenType { DayHeaderUIElement_BorderLeft, DayHeaderUIElement_BorderRight }
    }

    public static partial class TimelineControlAppearanceManagerBase
    {
        public const AppearancePropFlags ControlElementProperties = AppearancePropFlags.BackColor;
    }

    public static partial class VisualStudio2005ColorTable
    {
        public static Office2007Colors Colors { get; } = new Office2007Colors();
        public sealed class Office2007Colors
        {
            public Color DockManagerTabAreaGradientLight => SystemColors.ControlLightLight;
            public Color DockManagerTabAreaGradientDark => SystemColors.ControlDark;
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    public enum MonthViewMultiBaseApplicationStylingRole { MonthViewMultiMonthPopup }

    internal static partial class Outlook2003Colors
    {
        internal static Color WorkingHourTimeSlotBackColor => Color.FromArgb(255, 255, 213);
        internal static Color NonWorkingHourTimeSlotBackColor => Color.FromArgb(255, 244, 188);
    }

    internal static partial class MoreActivityIndicator
    {
        internal static readonly Size imageSize = new Size(16, 16);
        internal static Image GetMoreActivityIndicator(UltraScheduleControlRoleBase role, bool down) => null;
    }

    internal static partial class Office2007MoreItemsIndicatorUIElement
    {
        internal static readonly Size elementSize = new Size(16, 16);
        internal static readonly Size defaultPadding = new Size(2, 2);
    }

    internal static partial class DayOfWeekHeaderAreaUIElement
    {
        internal static void GetVisibleHeaderInfo(int weekDisplayMode, ref int numDays, out int indexOfFirstVisible, out int indexOfLastVisible)
        {
            indexOfFirstVisible = 0;
            indexOfLastVisible = numDays - 1;
        }
    }

    partial class UltraDayView
    {
        internal static class DayViewAccessibleObject
        {
            internal static void GetDescendantUIElements(UIElement element, Type type, ref System.Collections.ArrayList found, bool recursive) { }
        }
    }
}
