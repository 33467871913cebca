/*
 * Shows each item in a tab of the inherited tab control and passes tab clicks, context-menu
 * choices and Escape on to the inherited Controller. A mouse down on a tab navigates to that tab's
 * item. A right click also stores the tab in RightClickedTab and shows the "mnuTimeTabContext"
 * popup. ToolClick and the Escape handler read RightClickedTab, act on its item, navigate, and
 * then clear it. BeforeToolDropdown keeps the popup that last dropped down so that Escape can
 * close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{   
  /// <summary>
  ///  Container for holding items. 
  ///  Each item will be placed in its own tab
  /// </summary>
  public class ItemsContainer : TabbedItemCollectionContainer
  {
    /// <summary>
    /// Set only by ultraToolbarsManager1_BeforeToolDropdown and read by the Escape handler, which
    /// closes it. It is never reset to null, so it keeps pointing at the last popup that dropped
    /// down, even after that popup closes.
    /// </summary>
    private PopupMenuTool popupMenu;
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ItemsContainer_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ItemsContainer_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ItemsContainer_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ItemsContainer_Toolbars_Dock_Area_Bottom;
    /// <summary>
    /// The four button tools take their small images from this list by index: Export uses 0, Print
    /// 1, Modify 2 and Delete 3.
    /// </summary>
    private System.Windows.Forms.ImageList imageList1;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
    /// <summary>
    /// Besides being the tab control's shared page, this is the control passed to ShowPopup when
    /// the context menu opens.
    /// </summary>
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    /// <summary>
    /// The popup's four entries reuse the keys of the root button tools registered here, and those
    /// root tools carry the captions and images.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

    
    /// <summary>
    /// Every handler in this class except BeforeToolDropdown reads the Controller passed in here.
    /// </summary>
    public ItemsContainer(IController controller) 
    {
      this.InitializeComponent();
      this.Controller = controller;
      // ultraTabControl1 exists only after InitializeComponent, so TabControl must be assigned
      // after that call; the handlers reach the tabs through TabControl.
      this.TabControl = this.ultraTabControl1;
    }

    protected override void Dispose( bool disposing )
    {
      // The components container holds the image list and toolbars manager, and it is disposed
      // only on an explicit Dispose, not from a finalizer.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // The base class is disposed in both paths, after the components.
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemsContainer));
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuTimeTabContext");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintItem");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportItem");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ModifyItem");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteItem");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintItem");
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportItem");
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ModifyItem");
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteItem");
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._ItemsContainer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ItemsContainer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ItemsContainer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ItemsContainer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
      this.ultraTabControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraTabControl1
      // 
      this.ultraTabControl1.BackColorInternal = System.Drawing.SystemColors.Window;
      this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
      this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
      appearance1.BackColor2 = System.Drawing.Color.White;
      this.ultraTabControl1.HotTrackAppearance = appearance1;
      this.ultraTabControl1.Location = new System.Drawing.Point(0, 30);
      this.ultraTabControl1.Name = "ultraTabControl1";
      appearance2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
      appearance2.BackColor2 = System.Drawing.Color.White;
      appearance2.FontData.BoldAsString = "True";
      this.ultraTabControl1.SelectedTabAppearance = appearance2;
      this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
      this.ultraTabControl1.Size = new System.Drawing.Size(150, 120);
      this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
      this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
      appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
      appearance3.BackColor2 = System.Drawing.Color.White;
      this.ultraTabControl1.TabHeaderAreaAppearance = appearance3;
      this.ultraTabControl1.TabIndex = 0;
      this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.RightTop;
      this.ultraTabControl1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.ultraTabControl1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
      this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
      this.ultraTabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTabControl1_MouseDown);
      this.ultraTabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTabControl1_KeyDown);
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(150, 97);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
      this.imageList1.Images.SetKeyName(0, "");
      this.imageList1.Images.SetKeyName(1, "");
      this.imageList1.Images.SetKeyName(2, "");
      this.imageList1.Images.SetKeyName(3, "");
      this.imageList1.Images.SetKeyName(4, "");
      // 
      // ultraToolbarsManager1
      // 
      this.ultraToolbarsManager1.DesignerFlags = 1;
      this.ultraToolbarsManager1.DockWithinContainer = this;
      this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
      this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
      this.ultraToolbarsManager1.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.True;
      this.ultraToolbarsManager1.ShowShortcutsInToolTips = true;
      this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
      popupMenuTool1.SharedProps.Caption = "Item Tab Context Menu";
      popupMenuTool1.SharedProps.Category = "Context Menus";
      buttonTool5.InstanceProps.IsFirstInGroup = true;
      popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool3,
                                                                                        buttonTool4,
                                                                                        buttonTool5,
                                                                                        buttonTool6});
      appearance16.Image = 1;
      buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance16;
      buttonTool7.SharedProps.Caption = "Print Item";
      buttonTool7.SharedProps.Category = "Context Menus";
      appearance17.Image = 0;
      buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance17;
      buttonTool8.SharedProps.Caption = "Export Item...";
      buttonTool8.SharedProps.Category = "Context Menus";
      appearance18.Image = 2;
      buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance18;
      buttonTool9.SharedProps.Caption = "Modify Item...";
      buttonTool9.SharedProps.Category = "Context Menus";
      appearance19.Image = 3;
      buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance19;
      buttonTool10.SharedProps.Caption = "Delete Item";
      buttonTool10.SharedProps.Category = "Context Menus";
      this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                                   popupMenuTool1,
                                                                                                   buttonTool7,
                                                                                                   buttonTool8,
                                                                                                   buttonTool9,
                                                                                                   buttonTool10});
      this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
      this.ultraToolbarsManager1.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolDropdown);
      // 
      // _ItemsContainer_Toolbars_Dock_Area_Left
      // 
      this._ItemsContainer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ItemsContainer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._ItemsContainer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._ItemsContainer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ItemsContainer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 30);
      this._ItemsContainer_Toolbars_Dock_Area_Left.Name = "_ItemsContainer_Toolbars_Dock_Area_Left";
      this._ItemsContainer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 120);
      this._ItemsContainer_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _ItemsContainer_Toolbars_Dock_Area_Right
      // 
      this._ItemsContainer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ItemsContainer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._ItemsContainer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._ItemsContainer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ItemsContainer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(150, 30);
      this._ItemsContainer_Toolbars_Dock_Area_Right.Name = "_ItemsContainer_Toolbars_Dock_Area_Right";
      this._ItemsContainer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 120);
      this._ItemsContainer_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _ItemsContainer_Toolbars_Dock_Area_Top
      // 
      this._ItemsContainer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ItemsContainer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._ItemsContainer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._ItemsContainer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ItemsContainer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._ItemsContainer_Toolbars_Dock_Area_Top.Name = "_ItemsContainer_Toolbars_Dock_Area_Top";
      this._ItemsContainer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(150, 30);
      this._ItemsContainer_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _ItemsContainer_Toolbars_Dock_Area_Bottom
      // 
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 150);
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.Name = "_ItemsContainer_Toolbars_Dock_Area_Bottom";
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(150, 0);
      this._ItemsContainer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // ItemsContainer
      // 
      this.Controls.Add(this.ultraTabControl1);
      this.Controls.Add(this._ItemsContainer_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._ItemsContainer_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._ItemsContainer_Toolbars_Dock_Area_Top);
      this.Controls.Add(this._ItemsContainer_Toolbars_Dock_Area_Bottom);
      this.Name = "ItemsContainer";
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
      this.ultraTabControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Any mouse button navigates to the pressed tab's item. A right click also records the tab and
    /// opens the menu. For example, a left click on a tab only navigates, while a right click on a
    /// tab navigates, stores the tab and shows the popup.
    /// </summary>
    private void ultraTabControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      Point point = new Point(e.X, e.Y);
      // The mouse coordinates are relative to the tab control, and TabFromPoint yields null when
      // the press lands outside every tab.
      UltraTab ultrat = TabControl.TabFromPoint(point);
      ItemInfo sel = this.GetItemInfo(ultrat);
      // Navigation happens only when GetItemInfo yields an item for the pressed point.
      if (sel != null)
      {
        // The filter selects by the item's Time dimension (the level of these tabs), so navigation
        // targets that item.
        ItemInfoFilter filter 
          = Controller.MetaItemInfo.BuildFilter(sel, MetaItemInfo.ItemDimension.Time);
        Controller.NavigateTo(filter);
      }

      if (e.Button == MouseButtons.Right)
      {
        // This is stored even when it is null, so a right click on empty space replaces the tab
        // recorded earlier.
        this.RightClickedTab = ultrat;
        if (ultrat != null)
        {
          
          // The key must match the PopupMenuTool registered in InitializeComponent, and the menu's
          // tool clicks arrive in ultraToolbarsManager1_ToolClick.
          this.ultraToolbarsManager1.ShowPopup("mnuTimeTabContext", this.ultraTabSharedControlsPage1);
          
          // Focus goes back to the tab control so that its KeyDown handler receives Escape while
          // the menu is open.
          this.TabControl.Focus();
        }
      }
    }

    /// <summary>
    /// Every tool click, including a key that matches no case, ends by clearing RightClickedTab and
    /// navigating. This navigation uses the ItemInfo itself rather than a Time filter.
    /// </summary>
    private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      // The item is read once, before RightClickedTab is cleared, so the chosen action and the
      // final navigation use the same item.
      ItemInfo sel = this.GetItemInfo(this.RightClickedTab);
      
      // The cases must match the ButtonTool keys created in InitializeComponent.
      switch (e.Tool.Key)
      {
        case "PrintItem":
          Controller.PrintItem(sel);
          break;
        case "ExportItem":
          Controller.ExportItem(sel);
          break;

        case "ModifyItem":
          // A null result means no template was given, and then the item is left unchanged.
          ItemInfoFilter ciif = this.GetChangeTemplateFromUser(sel);
          if (ciif != null)
          {
            // ModifyItem is given the open journal item that the controller returns for sel, not
            // sel itself, together with the template.
            Controller.ModifyItem(Controller.GetOpenJournalItem(sel), ciif);
          }
          break;

        case "DeleteItem":
          Controller.DeleteItem(sel);
          break;
      }

      // The tab is cleared before the navigation call, so RightClickedTab is already null while
      // NavigateTo runs.
      this.RightClickedTab = null;
      Controller.NavigateTo(sel);
    }

    private void ultraTabControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Escape closes the open popup menu and, as it would do when no popup is open,
      // navigation is passed on through the controller
      if (e.KeyCode == Keys.Escape)
      {
        // This stays null until BeforeToolDropdown has run for the first time.
        if (this.popupMenu != null)
        {
          this.popupMenu.ClosePopup();
        }
        
        // The filter comes from the tab recorded by the last right click, not from the tab that
        // currently has focus.
        ItemInfoFilter filter = Controller.MetaItemInfo.BuildFilter(this.GetItemInfo(this.RightClickedTab), MetaItemInfo.ItemDimension.Time);
        Controller.NavigateTo(filter);
        // Unlike in ToolClick, the tab is still set while NavigateTo runs and is cleared only
        // afterwards.
        this.RightClickedTab = null;
      }
    }

    /// <summary>
    /// Runs for every tool of the manager that drops down.
    /// </summary>
    private void ultraToolbarsManager1_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
    {
      // Only popup menu tools are kept, and the field keeps the latest one until another popup
      // drops down.
      PopupMenuTool menu = e.Tool as PopupMenuTool;
      if (menu != null)
      {
        // Any non-popup tool that drops down leaves the stored menu unchanged.
        this.popupMenu = menu;
      }
    }
  }


  /// <summary>
  /// Pairs a JournalItem with an IPluginItem, and the one-argument constructor leaves PluginItem
  /// null.
  /// </summary>
  public class PluginItemInfo
  {
    /// <summary>
    /// Both fields can be replaced later through the public setters, which accept null without
    /// checks.
    /// </summary>
    private JournalItem _JournalItem;
    private IPluginItem _PluginItem;

    public PluginItemInfo(JournalItem jitem, IPluginItem plugin)
    {
      this._JournalItem = jitem;
      this._PluginItem = plugin;
    }

    /// <summary>
    /// Use this overload when no plugin item is known yet; PluginItem can be assigned later.
    /// </summary>
    public PluginItemInfo(JournalItem jitem)
    {
      this._JournalItem = jitem;
      this._PluginItem = null;
    }

    public JournalItem JournalItem
    {
      get {return this._JournalItem; }
      set { this._JournalItem = value; }
    }

    /// <summary>
    /// A null value is expected here whenever the one-argument constructor was used.
    /// </summary>
    public IPluginItem PluginItem
    {
      get { return this._PluginItem; }
      set { this._PluginItem = value; }
    }
  }

}
