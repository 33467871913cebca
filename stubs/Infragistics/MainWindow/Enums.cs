// Stand-in for the Infragistics enums that the main window's designer code sets (toolbars, docking,
// status bar, explorer bar, tabs, tool tips). Own code written from the callers; the values are
// cosmetic and kept only so the designer code compiles.
namespace Infragistics.Win
{
    public enum ToolTipDisplayStyle { Standard, Office2007 }
    public enum ToolTipImage { Default, None }
    public enum UIElementButtonStyle { Default, VisualStudio2005Button, WindowsXPCommandButton }
    public enum SoundEvents { Default, Exit }
    public enum SaveSettingsFormat { Binary, Xml }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum MenuAnimationStyle { Default, DoubleAnimation, Fade }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }
    public enum ToolDisplayStyle { Default, ImageAndText, TextOnlyInMenus }
    public enum ToolbarEventIds { PropertyChanged, ToolValueChanged }
    /// <summary>
    /// Holds only the styles that the designer code sets; the Infragistics ToolbarStyle enum has
    /// more members than these.
    /// </summary>
    public enum ToolbarStyle { Default, IE60, Office2003, Office2007, OfficeXP, VisualStudio2005 }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum CaptionStyle { Default, VS2005 }
    public enum DockAreaLayoutStyle { Default, VisualStudio2005 }
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum DragIndicatorStyle { Default, WindowsMessenger }
    public enum DragWindowStyle { Default, TransparentWindow }
    public enum WindowStyle { Default, VisualStudio2005DocumentHost }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Text, Marquee, ProgressBar }
    public enum ViewStyle { Default, Office2007 }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum AutoScrollStyle { Default, BringActiveControlIntoView }
    public enum GroupStyle { Default, ControlContainer }
    public enum UltraExplorerBarStyle { Default, Toolbox }
    public enum UltraExplorerBarViewStyle { Default, Office2007 }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Excel, Office2003, Office2007RibbonOrange, VisualStudio }
    public enum ViewStyle { Default, Office2007, VisualStudio }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle { SingleRowAutoSize, MultiRow }
    public enum TabOrientation { TopLeft, BottomLeft, RightTop }
    public enum TabStyle { Default, VisualStudio }
}
