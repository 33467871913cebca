/*
 * Shows journal items grouped by topic as bottom-aligned tabs and lets the user act on one topic
 * tab through a right-click menu. Pressing a mouse button on a tab navigates the controller to
 * that topic. A right press also stores the tab in RightClickedTab and opens the menu. Choosing an
 * entry gathers that topic's open items into a collection for the controller to print, export,
 * rename or delete, or asks the user for a new item. Escape closes the menu recorded by
 * BeforeToolDropdown and clears the stored tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using SeldeTia.ItemCollection;
using SeldeTia.AppSettings.Constants;
using SeldeTia.AppSettings;
using SeldeTia.SharedTypes;

namespace SeldeTia.UIContainers
{
	public class TopicsContainer : TabbedItemCollectionContainer
	{
		//variables for the context pop-up menu
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenu;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Owns the toolbars manager and the image list created with it, so disposing it releases
		/// both.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TopicsContainer_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TopicsContainer_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TopicsContainer_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TopicsContainer_Toolbars_Dock_Area_Bottom;

		/// <summary>
		/// InitializeComponent must run first because it creates ultraTabControl1, which TabControl
		/// and the back-color setting refer to; the settings color replaces the header color set by
		/// the designer.
		/// </summary>
		public TopicsContainer( IController controller )
		{
			this.InitializeComponent();
			this.Controller = controller;
			this.TabControl = ultraTabControl1;

			//apply back color settings
			ultraTabControl1.TabHeaderAreaAppearance.BackColor = SettingsManager.BackColor;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _ContextMenuTabJournal = new Infragistics.Win.UltraWinToolbars.PopupMenuTool( "mnuTopicTabContext" );
			Infragistics.Win.UltraWinToolbars.ButtonTool AddItem = new Infragistics.Win.UltraWinToolbars.ButtonTool( "AddItem" );
			Infragistics.Win.UltraWinToolbars.ButtonTool PrintTopicTab = new Infragistics.Win.UltraWinToolbars.ButtonTool( "PrintTopicTab" );
			Infragistics.Win.UltraWinToolbars.ButtonTool ExportTopicTab = new Infragistics.Win.UltraWinToolbars.ButtonTool( "ExportTopicTab" );
			Infragistics.Win.UltraWinToolbars.ButtonTool RenameTopicTab = new Infragistics.Win.UltraWinToolbars.ButtonTool( "RenameTopicTab" );
			Infragistics.Win.UltraWinToolbars.ButtonTool DeleteTopicTab = new Infragistics.Win.UltraWinToolbars.ButtonTool( "DeleteTopicTab" );
			Infragistics.Win.UltraWinToolbars.ButtonTool DeleteTopicTab2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "DeleteTopicTab" );
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool RenameTopicTab2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "RenameTopicTab" );
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ExportTopicTab2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "ExportTopicTab" );
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool PrintTopicTab2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "PrintTopicTab" );
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool AddItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "AddItem" );
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopicsContainer));
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this._TopicsContainer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TopicsContainer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TopicsContainer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TopicsContainer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabControl1
			// 
			appearance20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			appearance20.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.ultraTabControl1.ActiveTabAppearance = appearance20;
			this.ultraTabControl1.BackColorInternal = System.Drawing.SystemColors.Window;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			appearance21.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			appearance21.BackColor2 = System.Drawing.Color.White;
			this.ultraTabControl1.HotTrackAppearance = appearance21;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			appearance22.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			appearance22.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			appearance22.FontData.BoldAsString = "True";
			this.ultraTabControl1.SelectedTabAppearance = appearance22;
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(576, 432);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Excel;
			appearance23.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			appearance23.BackColor2 = System.Drawing.Color.White;
			this.ultraTabControl1.TabHeaderAreaAppearance = appearance23;
			this.ultraTabControl1.TabIndex = 0;
			this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			this.ultraTabControl1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
			this.ultraTabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTabControl1_MouseDown);
			this.ultraTabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTabControl1_KeyDown);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 2);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(572, 405);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.True;
			this.ultraToolbarsManager1.ShowShortcutsInToolTips = true;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			_ContextMenuTabJournal.SharedProps.Caption = "Topic Tab Context Menu";
			_ContextMenuTabJournal.SharedProps.Category = "Context Menus";
			PrintTopicTab.InstanceProps.IsFirstInGroup = true;
			RenameTopicTab.InstanceProps.IsFirstInGroup = true;
			_ContextMenuTabJournal.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									   AddItem,
																									   PrintTopicTab,
																									   ExportTopicTab,
																									   RenameTopicTab,
																									   DeleteTopicTab});
			appearance1.Image = 0;
			DeleteTopicTab2.SharedProps.AppearancesLarge.Appearance = appearance1;
			appearance2.Image = 0;
			DeleteTopicTab2.SharedProps.AppearancesSmall.Appearance = appearance2;
			DeleteTopicTab2.SharedProps.Caption = "Delete Topic Tab";
			DeleteTopicTab2.SharedProps.Category = "Context Menus";
			appearance3.Image = 1;
			RenameTopicTab2.SharedProps.AppearancesLarge.Appearance = appearance3;
			appearance4.Image = 1;
			RenameTopicTab2.SharedProps.AppearancesSmall.Appearance = appearance4;
			RenameTopicTab2.SharedProps.Caption = "Rename Topic Tab...";
			RenameTopicTab2.SharedProps.Category = "Context Menus";
			appearance5.Image = 3;
			ExportTopicTab2.SharedProps.AppearancesLarge.Appearance = appearance5;
			appearance6.Image = 3;
			ExportTopicTab2.SharedProps.AppearancesSmall.Appearance = appearance6;
			ExportTopicTab2.SharedProps.Caption = "Export Topic Tab...";
			ExportTopicTab2.SharedProps.Category = "Context Menus";
			appearance7.Image = 2;
			PrintTopicTab2.SharedProps.AppearancesLarge.Appearance = appearance7;
			appearance8.Image = 2;
			PrintTopicTab2.SharedProps.AppearancesSmall.Appearance = appearance8;
			PrintTopicTab2.SharedProps.Caption = "Print Topic Tab";
			PrintTopicTab2.SharedProps.Category = "Context Menus";
			appearance9.Image = 4;
			AddItem2.SharedProps.AppearancesSmall.Appearance = appearance9;
			AddItem2.SharedProps.Caption = "Add Item...";
			AddItem2.SharedProps.Category = "Context Menus";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										   _ContextMenuTabJournal,
																										   DeleteTopicTab2,
																										   RenameTopicTab2,
																										   ExportTopicTab2,
																										   PrintTopicTab2,
																										   AddItem2});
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
			// _TopicsContainer_Toolbars_Dock_Area_Left
			// 
			this._TopicsContainer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TopicsContainer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._TopicsContainer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._TopicsContainer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TopicsContainer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._TopicsContainer_Toolbars_Dock_Area_Left.Name = "_TopicsContainer_Toolbars_Dock_Area_Left";
			this._TopicsContainer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 432);
			this._TopicsContainer_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TopicsContainer_Toolbars_Dock_Area_Right
			// 
			this._TopicsContainer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TopicsContainer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._TopicsContainer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._TopicsContainer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TopicsContainer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(576, 0);
			this._TopicsContainer_Toolbars_Dock_Area_Right.Name = "_TopicsContainer_Toolbars_Dock_Area_Right";
			this._TopicsContainer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 432);
			this._TopicsContainer_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TopicsContainer_Toolbars_Dock_Area_Top
			// 
			this._TopicsContainer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TopicsContainer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._TopicsContainer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._TopicsContainer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TopicsContainer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._TopicsContainer_Toolbars_Dock_Area_Top.Name = "_TopicsContainer_Toolbars_Dock_Area_Top";
			this._TopicsContainer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(576, 0);
			this._TopicsContainer_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TopicsContainer_Toolbars_Dock_Area_Bottom
			// 
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 432);
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.Name = "_TopicsContainer_Toolbars_Dock_Area_Bottom";
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(576, 0);
			this._TopicsContainer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// TopicsContainer
			// 
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this._TopicsContainer_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._TopicsContainer_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._TopicsContainer_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._TopicsContainer_Toolbars_Dock_Area_Bottom);
			this.Name = "TopicsContainer";
			this.Size = new System.Drawing.Size(576, 432);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs for every mouse button; navigation is skipped when GetItemInfo returns null for the
		/// pressed point.
		/// </summary>
		private void ultraTabControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point point = new Point(e.X,e.Y);
			UltraTab RightTab = this.TabControl.TabFromPoint( point );

			//select the tab in Explorer Control
			ItemInfo info = GetItemInfo(RightTab);
			if(info != null)
			{
				ItemInfoFilter filter = Controller.MetaItemInfo.BuildFilter( info, MetaItemInfo.ItemDimension.Topic);
				Controller.NavigateTo( filter );
			}

			if( e.Button == MouseButtons.Right )
			{
				this.RightClickedTab = RightTab;

				// The menu opens only when the press hit a tab; focus then returns to the tab
				// control so its KeyDown handler can catch Escape.
				if( this.RightClickedTab != null )
				{
					this.ultraToolbarsManager1.ShowPopup( "mnuTopicTabContext", this.ultraTabSharedControlsPage1 );
					this.TabControl.Focus();
				}
			}
		}			
		/// <summary>
		/// Acts on RightClickedTab, not on the selected tab; the collection of open items matching
		/// the topic filter is built before the tool key is examined.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			ItemInfo info = GetItemInfo(RightClickedTab);
			ItemInfoFilter filter = this.Controller.MetaItemInfo.BuildFilter( info, MetaItemInfo.ItemDimension.Topic);

			JournalItemCollection ItemCol;
			ItemCol = new JournalItemCollection(this.Controller.GetOpenJournalItems( filter ),
				this.Controller.ActiveJournal.JournalPath, 
				filter,
				Strings.EmptyString);

			// These keys must match the ButtonTool keys given in InitializeComponent, or a click
			// falls through with no action.
			switch( e.Tool.Key )
			{
				case "AddItem":	// add item
					ItemInfo newItem = GetNewItemInfoFromUser( filter );
					if( newItem != null )
					{
						Controller.CreateItem( newItem );
					}
					break;

				case "PrintTopicTab":	//print
					Controller.PrintItemCollection( ItemCol );
					break;

				case "ExportTopicTab":	//export
					Controller.ExportItemCollection( ItemCol );
					break;

				case "RenameTopicTab":	//rename

					//rename topic attribute
					ItemInfoFilter renameFilter = new ItemInfoFilter();
					renameFilter.Topic = this.Controller.GetTopicFromUser("Rename selected tab's Topic");
					// An empty string from the prompt means no new topic, so nothing is renamed;
					// an unknown topic is added to the journal before the items are moved to it.
					if( renameFilter.Topic != Strings.EmptyString)
					{
						if( !this.Controller.ActiveJournal.ExistsTopic( renameFilter.Topic ) )
						{
							this.Controller.ActiveJournal.AddTopic( renameFilter.Topic );
						}
					
						this.Controller.ModifyItemCollection( ItemCol, renameFilter );
					}

					break;

				case "DeleteTopicTab":

					this.Controller.DeleteItemCollection( ItemCol );
					break;
			}

			// Clearing the stored tab ends the menu interaction, and navigation then returns to
			// the item of the tab that was acted on.
			RightClickedTab = null;
			this.Controller.NavigateTo( info );
		}

		private void ultraTabControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape cancels the menu: it closes the last dropped-down popup and navigates back to
			// the right-clicked tab's topic.
			if (e.KeyCode == Keys.Escape)
			{
				if( popupMenu != null )
					popupMenu.ClosePopup() ;

				ItemInfoFilter filter = this.Controller.MetaItemInfo.BuildFilter( GetItemInfo(RightClickedTab), MetaItemInfo.ItemDimension.Topic );
				this.Controller.NavigateTo( filter );
				RightClickedTab = null;
			}
		}

		/// <summary>
		/// Records the popup being opened so the Escape handler can close it; other tool kinds
		/// leave the field unchanged.
		/// </summary>
		private void ultraToolbarsManager1_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
		{	
			// Get the dropdown's tool
			Infragistics.Win.UltraWinToolbars.PopupMenuTool Tool = e.Tool as Infragistics.Win.UltraWinToolbars.PopupMenuTool;

			//set popupMenu to the dropdown's tool
			if (Tool != null)
				popupMenu = Tool;
		}
	}
}
