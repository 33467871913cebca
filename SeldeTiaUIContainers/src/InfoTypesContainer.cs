/*
 * Shows one tab per info type, and a tab's item info is turned into an info-type filter that the
 * controller navigates to. A right click also records the tab in RightClickedTab and opens a
 * context menu. Menu clicks use that recorded tab to fetch its open journal items and add, print,
 * export, rename or delete them through the controller. The mouse, menu and Escape handlers share
 * RightClickedTab, and the menu and Escape handlers clear it when they finish.
 */
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using SeldeTia.ItemCollection;
using SeldeTia.BLL;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers {
	public class InfoTypesContainer : TabbedItemCollectionContainer {
		private PopupMenuTool popupMenu;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InfoTypesContainer_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InfoTypesContainer_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InfoTypesContainer_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InfoTypesContainer_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		public InfoTypesContainer(IController controller) {
			// InitializeComponent must run first, because it creates ultraTabControl1 and
			// TabControl is then set to it.
			InitializeComponent();
			Controller	= controller;
			TabControl	= this.ultraTabControl1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddItem");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintInfoTypeTab");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportInfoTypeTab");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameInfoTypeTab");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteInfoTypeTab");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuInfoTypeTabContext");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintInfoTypeTab");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportInfoTypeTab");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenameInfoTypeTab");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteInfoTypeTab");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoTypesContainer));
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this._InfoTypesContainer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._InfoTypesContainer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._InfoTypesContainer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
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
			appearance13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			appearance13.BackColor2 = System.Drawing.Color.White;
			this.ultraTabControl1.HotTrackAppearance = appearance13;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			appearance11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			appearance11.BackColor2 = System.Drawing.Color.White;
			appearance11.FontData.BoldAsString = "True";
			this.ultraTabControl1.SelectedTabAppearance = appearance11;
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabControl1.Size = new System.Drawing.Size(496, 344);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
			this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			appearance12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			appearance12.BackColor2 = System.Drawing.Color.White;
			this.ultraTabControl1.TabHeaderAreaAppearance = appearance12;
			this.ultraTabControl1.TabIndex = 0;
			this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			this.ultraTabControl1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabControl1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
			this.ultraTabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTabControl1_MouseDown);
			this.ultraTabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTabControl1_KeyDown);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(496, 321);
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
			appearance18.Image = ((object)(0));
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance18;
			buttonTool7.SharedProps.Caption = "Add Item...";
			buttonTool7.SharedProps.Category = "ContextMenu";
			appearance19.Image = ((object)(1));
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance19;
			buttonTool8.SharedProps.Caption = "Print Info Type Tab";
			buttonTool8.SharedProps.Category = "ContextMenu";
			appearance20.Image = ((object)(2));
			buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance20;
			buttonTool9.SharedProps.Caption = "Export Info Type Tab...";
			buttonTool9.SharedProps.Category = "ContextMenu";
			appearance21.Image = ((object)(3));
			buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance21;
			buttonTool10.SharedProps.Caption = "Rename Info Type Tab...";
			buttonTool10.SharedProps.Category = "ContextMenu";
			appearance22.Image = ((object)(4));
			buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance22;
			buttonTool11.SharedProps.Caption = "Delete Info Type Tab...";
			buttonTool11.SharedProps.Category = "ContextMenu";
			popupMenuTool1.SharedProps.Caption = "Info Type Tab Context Menu";
			popupMenuTool1.SharedProps.Category = "ContextMenu";
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool1,
				buttonTool2,
				buttonTool3,
				buttonTool4,
				buttonTool5
			});
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool7,
				buttonTool8,
				buttonTool9,
				buttonTool10,
				buttonTool11,
				popupMenuTool1});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			this.ultraToolbarsManager1.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolDropdown);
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
			// _InfoTypesContainer_Toolbars_Dock_Area_Left
			// 
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.Name = "_InfoTypesContainer_Toolbars_Dock_Area_Left";
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 344);
			this._InfoTypesContainer_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _InfoTypesContainer_Toolbars_Dock_Area_Right
			// 
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(496, 0);
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.Name = "_InfoTypesContainer_Toolbars_Dock_Area_Right";
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 344);
			this._InfoTypesContainer_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _InfoTypesContainer_Toolbars_Dock_Area_Top
			// 
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.Name = "_InfoTypesContainer_Toolbars_Dock_Area_Top";
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(496, 0);
			this._InfoTypesContainer_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _InfoTypesContainer_Toolbars_Dock_Area_Bottom
			// 
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 344);
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.Name = "_InfoTypesContainer_Toolbars_Dock_Area_Bottom";
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(496, 0);
			this._InfoTypesContainer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// InfoTypesContainer
			// 
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this._InfoTypesContainer_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._InfoTypesContainer_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._InfoTypesContainer_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._InfoTypesContainer_Toolbars_Dock_Area_Bottom);
			this.Name = "InfoTypesContainer";
			this.Size = new System.Drawing.Size(496, 344);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ultraTabControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			System.Drawing.Point p		= new System.Drawing.Point(e.X, e.Y);
			// TabFromPoint gives null when the click misses every tab, and navigation happens only
			// if GetItemInfo returns non-null.
			UltraTab tab				= TabControl.TabFromPoint(p);
			ItemInfo itemInfo			= GetItemInfo(tab);

			if(itemInfo != null) {
				ItemInfoFilter filter		= Controller.MetaItemInfo.BuildFilter(itemInfo, SharedTypes.MetaItemInfo.ItemDimension.InfoType);
				Controller.NavigateTo(filter);
			}
			if(e.Button == System.Windows.Forms.MouseButtons.Right) {
				// This is stored even when tab is null, so a right click off the tabs replaces any
				// earlier recorded tab.
				RightClickedTab = tab;
				if(tab != null) {
					ultraToolbarsManager1.ShowPopup("mnuInfoTypeTabContext", this.ultraTabSharedControlsPage1);
					// Focus goes back to the tab control so its KeyDown handler can receive Escape
					// while the menu is open.
					TabControl.Focus();
				}
			}
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
			// Every case acts on the tab recorded at right click, so the filter and item
			// collection are built once before the switch.
			ItemInfo itemInfo				= GetItemInfo(RightClickedTab);
			ItemInfoFilter filter			= Controller.MetaItemInfo.BuildFilter(itemInfo, SharedTypes.MetaItemInfo.ItemDimension.InfoType);
			JournalItemCollection items		= new JournalItemCollection(Controller.GetOpenJournalItems(filter));

			switch (e.Tool.Key) {
				case "AddItem": {
					ItemInfo newItemInfo	= GetNewItemInfoFromUser(filter);
					if(newItemInfo != null) 
						Controller.CreateItem(newItemInfo);
					break;
				}

				case "PrintInfoTypeTab": {
					Controller.PrintItemCollection(items);
					break;
				}
			
				case "ExportInfoTypeTab": {
					Controller.ExportItemCollection(items);
					break;
				}

				case "RenameInfoTypeTab": {
					ItemInfoFilter newFilter	= new ItemInfoFilter();
					newFilter.InfoType		= Controller.GetInfoTypeFromUser("Rename selected tab's InfoType");
					// An empty name ends the rename with no change. Otherwise a missing info type
					// is added to the active journal before the items are moved to it.
					if(newFilter.InfoType != string.Empty) {
						if(!Controller.ActiveJournal.ExistsInfoType(newFilter.InfoType)) {
							Controller.ActiveJournal.AddInfoType(newFilter.InfoType);
						}
						Controller.ModifyItemCollection(items, newFilter);
					}
					break;
				}

				case "DeleteInfoTypeTab": {
					Controller.DeleteItemCollection(items);    
					break;
				}
			}
			// The recorded tab is cleared after any menu tool, and navigation returns to that
			// tab's item info.
			RightClickedTab = null;
			Controller.NavigateTo(itemInfo);
		}

		private void ultraTabControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Escape) { 
				if (popupMenu != null)
					popupMenu.ClosePopup();
				// Escape closes the remembered menu, navigates back to the recorded tab's info
				// type and then forgets the tab.
				ItemInfoFilter filter = Controller.MetaItemInfo.BuildFilter(
					GetItemInfo(RightClickedTab), SharedTypes.MetaItemInfo.ItemDimension.InfoType);
				Controller.NavigateTo(filter);
				RightClickedTab = null;
			}
		}

		private void ultraToolbarsManager1_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e) {
			// Only popup menus are kept, so that Escape can close the last one shown.
			PopupMenuTool t = e.Tool as PopupMenuTool;
			if(t != null)
				popupMenu = t;
		}
	}
}
