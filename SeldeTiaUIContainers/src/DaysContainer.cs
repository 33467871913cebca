/*
 * Hosts the day tabs in a tab control and turns mouse and key input on them into controller calls.
 * Any mouse press on a tab navigates to that tab's day. A right press also records the tab and
 * opens a context menu. That menu's tool clicks build a date-only filter for the recorded day,
 * gather its open journal items and hand them to the controller to add, close, save, delete, move,
 * print or export. A move can also come from the calendar combo inside the menu, whose close-up
 * handler moves the selected tab's items. _MenuCanceled and _PopupMenu are shared by the key
 * handlers and that close-up handler.
 */
using System;
using System.Collections.Generic;
using SeldeTia.SharedTypes;
using System.Windows.Forms;
using System.Drawing;
using SeldeTia.AppSettings;

namespace SeldeTia.UIContainers
{
	/// <summary>
	/// The Tab control is the control on the left part of the Journal tab containing all the day tabs
	/// </summary>
	public class DaysContainer : TabbedItemCollectionContainer
	{
		/// <summary>
		/// Created in InitializeComponent and then handed to TabControl by the constructor, so both
		/// names refer to the same control.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Kept hidden on the shared page and shown through the "MoveDay" container tool, whose
		/// ControlName points at it; picking a date here performs the move.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ultraCalendarCombo_MoveDay;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
		private System.ComponentModel.IContainer components;	// Required designer variable.
		/// <summary>
		/// Set by Escape in either key handler and reset by the next AfterCloseUp, so only one
		/// close-up is skipped.
		/// </summary>
		private bool _MenuCanceled = false;
	/// <summary>
	/// Last popup menu seen by BeforeToolDropdown; it stays null until a popup menu has dropped
	/// down once.
	/// </summary>
	private Infragistics.Win.UltraWinToolbars.PopupMenuTool _PopupMenu = null;

		public DaysContainer(IController controller)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			Controller = controller;
		
			TabControl = ultraTabControl1;

			Dock = DockStyle.Fill;
			// Runs after InitializeComponent, so this colour replaces the header colour set there.
			ultraTabControl1.TabHeaderAreaAppearance.BackColor =
												   SettingsManager.BackColor;
		} 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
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
         Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddItem");
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("mnuDayTabContext");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddItem");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDay");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDay");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintDay");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDay");
         Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("MoveDay");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteDay");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseDay");
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDay");
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintDay");
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDay");
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteDay");
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("MoveDay");
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaysContainer));
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
         this.ultraCalendarCombo_MoveDay = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
         this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
         this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
         this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
         this.imageList1 = new System.Windows.Forms.ImageList(this.components);
         this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
         ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo_MoveDay)).BeginInit();
         this.ultraTabSharedControlsPage1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
         this.ultraTabControl1.SuspendLayout();
         this.SuspendLayout();
         // 
         // ultraCalendarCombo_MoveDay
         // 
         this.ultraCalendarCombo_MoveDay.BackColor = System.Drawing.SystemColors.Window;
         this.ultraCalendarCombo_MoveDay.CalendarLook = this.ultraCalendarLook1;
         this.ultraCalendarCombo_MoveDay.DateButtons.Add(dateButton1);
         this.ultraCalendarCombo_MoveDay.DropDownAlignRight = false;
         this.ultraCalendarCombo_MoveDay.Format = "D";
         this.ultraCalendarCombo_MoveDay.Location = new System.Drawing.Point(25, 35);
         this.ultraCalendarCombo_MoveDay.Name = "ultraCalendarCombo_MoveDay";
         this.ultraCalendarCombo_MoveDay.NonAutoSizeHeight = 23;
         this.ultraCalendarCombo_MoveDay.Size = new System.Drawing.Size(176, 25);
         this.ultraCalendarCombo_MoveDay.TabIndex = 4;
         this.ultraCalendarCombo_MoveDay.Visible = false;
         this.ultraCalendarCombo_MoveDay.WeekNumbersVisible = true;
         this.ultraCalendarCombo_MoveDay.AfterCloseUp += new System.EventHandler(this.ultraCalendarCombo_MoveDay_AfterCloseUp);
         this.ultraCalendarCombo_MoveDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraCalendarCombo_MoveDay_KeyDown);
         // 
         // ultraCalendarLook1
         // 
         this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;
         // 
         // ultraTabSharedControlsPage1
         // 
         this.ultraTabSharedControlsPage1.Controls.Add(this.ultraCalendarCombo_MoveDay);
         this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 25);
         this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
         this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(256, 185);
         // 
         // ultraToolbarsManager1
         // 
         this.ultraToolbarsManager1.DesignerFlags = 1;
         this.ultraToolbarsManager1.DockWithinContainer = this;
         this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
         this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.DoubleAnimation;
         this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
         this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.IE60;
         appearance1.Image = 6;
         buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance1;
         buttonTool1.SharedProps.Caption = "Add Item...";
         popupMenuTool1.SharedProps.Caption = "Day Tab Context Menu";
         buttonTool3.InstanceProps.IsFirstInGroup = true;
         popupControlContainerTool2.InstanceProps.IsFirstInGroup = true;
         popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            popupControlContainerTool2,
            buttonTool7});
         appearance2.Image = 2;
         buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance2;
         buttonTool8.SharedProps.Caption = "Close Day";
         appearance3.Image = 0;
         buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance3;
         buttonTool9.SharedProps.Caption = "Save Day";
         appearance4.Image = 3;
         buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance4;
         buttonTool10.SharedProps.Caption = "Print Day";
         appearance5.Image = 4;
         buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance5;
         buttonTool11.SharedProps.Caption = "Export Day...";
         appearance6.Image = 1;
         buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance6;
         buttonTool12.SharedProps.Caption = "Delete Day";
         popupControlContainerTool1.ControlName = "ultraCalendarCombo_MoveDay";
         popupControlContainerTool1.SharedProps.AllowMultipleInstances = false;
         appearance7.Image = 5;
         popupControlContainerTool1.SharedProps.AppearancesSmall.Appearance = appearance7;
         popupControlContainerTool1.SharedProps.Caption = "Move Day To...";
         buttonTool13.SharedProps.Caption = "Cancel";
         buttonTool13.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Del;
         buttonTool13.SharedProps.Visible = false;
         this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            popupMenuTool1,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            popupControlContainerTool1,
            buttonTool13});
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
         this.imageList1.Images.SetKeyName(5, "");
         this.imageList1.Images.SetKeyName(6, "");
         // 
         // ultraTabControl1
         // 
         this.ultraTabControl1.BackColorInternal = System.Drawing.SystemColors.Window;
         this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
         this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
         appearance8.BackColor2 = System.Drawing.Color.White;
         this.ultraTabControl1.HotTrackAppearance = appearance8;
         this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
         this.ultraTabControl1.Name = "ultraTabControl1";
         appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
         appearance9.BackColor2 = System.Drawing.Color.White;
         appearance9.FontData.BoldAsString = "True";
         this.ultraTabControl1.SelectedTabAppearance = appearance9;
         this.ultraTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraCalendarCombo_MoveDay});
         this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
         this.ultraTabControl1.Size = new System.Drawing.Size(260, 212);
         this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007RibbonOrange;
         appearance10.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
         this.ultraTabControl1.TabHeaderAreaAppearance = appearance10;
         this.ultraTabControl1.TabIndex = 48;
         this.ultraTabControl1.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRow;
         this.ultraTabControl1.TabPageMargins.Left = 0;
         this.ultraTabControl1.TabPageMargins.Right = 0;
         this.ultraTabControl1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
         this.ultraTabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTabControl1_MouseDown);
         this.ultraTabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTabControl1_KeyDown);
         // 
         // DaysContainer
         // 
         this.BackColor = System.Drawing.SystemColors.Control;
         this.Controls.Add(this.ultraTabControl1);
         this.Name = "DaysContainer";
         this.Size = new System.Drawing.Size(260, 212);
         ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo_MoveDay)).EndInit();
         this.ultraTabSharedControlsPage1.ResumeLayout(false);
         this.ultraTabSharedControlsPage1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
         this.ultraTabControl1.ResumeLayout(false);
         this.ResumeLayout(false);

		}
		#endregion

		private void ultraTabControl1_MouseDown(object sender, MouseEventArgs e)
		{
			Point point = new Point(e.X, e.Y);

			// Find the tab that was clicked on and select it
			Infragistics.Win.UltraWinTabControl.UltraTab tab = TabControl.TabFromPoint(point);
			// When the point is on no tab, or no item info comes back, no navigation happens, but
			// a right press still reaches the menu logic.
			ItemInfo clicked_iinfo = GetItemInfo(tab);
			if (clicked_iinfo != null)
			{
				Controller.NavigateTo(clicked_iinfo.Date);
			}

			// Check to see if Right Button was clicked, if so, show the pop up menu
			if (e.Button == MouseButtons.Right)
			{
				// Recorded even when tab is null, which clears any earlier right-clicked tab;
				// ToolClick and the Escape handler read it.
				RightClickedTab = tab;

				if (tab != null)
				{
					ultraToolbarsManager1.ShowPopup("mnuDayTabContext", ultraTabSharedControlsPage1);
					TabControl.Focus();		// Set focus to the tab control to enable
					// the ESC key.
				}
			}
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Works on the tab recorded at right click rather than the selected tab.
			ItemInfo clicked_iinfo = GetItemInfo(RightClickedTab);		// Get item info from day tab

			
			// Create an item filter for day (or tab), used in the call to ModifyItemCollection()
			ItemInfoFilter iinfoFilter = Controller.MetaItemInfo.BuildFilter(clicked_iinfo, MetaItemInfo.ItemDimension.DateOnly);

			// Create the 'item collection' using a filter for the journal item collection
			// owned by this user control.  Have added some new JournalItemCollection
			// constructors that will perform a 'get all the journals that match this
			// filter criteria.
			ItemCollection.JournalItemCollection dayItems = new ItemCollection.JournalItemCollection(
												Controller.GetOpenJournalItems(iinfoFilter),
												Controller.ActiveJournal.JournalPath,
												iinfoFilter,
												"JournalItemCollection");
            
			// Keys match the tools built in InitializeComponent; "Cancel" has no case and only
			// clears RightClickedTab below.
			switch (e.Tool.Key)
			{
				case "AddItem":
					ItemInfo new_iinfo = GetNewItemInfoFromUser(iinfoFilter);

					if (new_iinfo == null)
						break;

					Controller.CreateItem(new_iinfo);
					break;

				case "CloseDay":
					Controller.CloseItemCollection(dayItems);
					break;

				case "SaveDay":
					Controller.SaveItemCollection(dayItems);
					// Save, print and export navigate back to the clicked day afterwards; close,
					// delete and move do not.
					Controller.NavigateTo(clicked_iinfo);
					break;

				case "DeleteDay":
					Controller.DeleteItemCollection(dayItems);
					break;

				case "MoveDay":
					ItemInfoFilter filter = new ItemInfoFilter();
					filter.Date = GetNewDateFromUser();

					// DateTime.MinValue is read as "no date chosen", so the move is abandoned.
					if (filter.Date == DateTime.MinValue)
						break;
					
					Controller.ModifyItemCollection(dayItems, filter);
					break;

				case "PrintDay":
					Controller.PrintItemCollection(dayItems);
					Controller.NavigateTo(clicked_iinfo);
					break;
				
				case "ExportDay":
					Controller.ExportItemCollection(dayItems);
					Controller.NavigateTo(clicked_iinfo);
					break;
			}
		
			// Cleared after every tool, so a later click without a new right press works on a null
			// tab.
			RightClickedTab = null;
		}

		private void ultraToolbarsManager1_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
		{
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popUp = e.Tool as
									   Infragistics.Win.UltraWinToolbars.PopupMenuTool;
			if (popUp != null)
			{
				// Only popup menus are kept; other tools that drop down leave the stored menu
				// unchanged.
				_PopupMenu = popUp;
			}
		}

		private void ultraCalendarCombo_MoveDay_AfterCloseUp(object sender, EventArgs e)
		{
			// An Escape in the combo or tab control sets the flag first; it is consumed here so
			// that close-up moves nothing.
			if (_MenuCanceled)
			{
				_MenuCanceled = false;
				return;
			}
			
			if (ultraCalendarCombo_MoveDay.Value == null)
				return;

			DateTime dt = new DateTime();

			try
			{
				// A value that cannot be converted, or converts to DateTime.MinValue, ends the
				// handler without a move.
				dt = Convert.ToDateTime(ultraCalendarCombo_MoveDay.Value);
				if (dt == DateTime.MinValue)		// not sure why and how this happens, but it does.
					return;
			}
			catch (Exception) {return;}
			
			// To close all the menus you need to call a ClosePopup function for each of the nested menus.
			if (_PopupMenu != null)
			{
				// The move below runs only when a menu was captured and a tab is selected, and it
				// uses the selected tab, not RightClickedTab.
				_PopupMenu.ClosePopup();

				if (ultraTabControl1.SelectedTab != null)
				{
					ItemInfo clicked_iinfo = GetItemInfo(ultraTabControl1.SelectedTab);

					if (clicked_iinfo != null)
					{
						// Create an item filter for day (or tab), used in the call to ModifyItemCollection()
						ItemInfoFilter iinfoFilter = Controller.MetaItemInfo.BuildFilter(clicked_iinfo, MetaItemInfo.ItemDimension.DateOnly);

						// Create a new item info with the date that the user selected
						ItemInfoFilter filter = new ItemInfoFilter();
						filter.Date = dt;

						// Create the 'item collection' using a filter for the journal item collection
						// owned by this user control.  Have added some new JournalItemCollection
						// constructors that will perform a 'get all the journals that match this
						// filter criteria.
						ItemCollection.JournalItemCollection dayItems = new ItemCollection.JournalItemCollection(
							Controller.GetOpenJournalItems(iinfoFilter));
    
						// The collection here is built from the open items alone, unlike the
						// four-argument construction in ToolClick.
						Controller.ModifyItemCollection(dayItems, filter);
					}
				}
			}
		}

		private void ultraCalendarCombo_MoveDay_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Marks the coming close-up as cancelled so AfterCloseUp does not move the day.
				_MenuCanceled = true;

				if (_PopupMenu != null)
				{
					_PopupMenu.ClosePopup();
				}
			}
		}

		private void ultraTabControl1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				_MenuCanceled = true;

				if (_PopupMenu != null)
				{
					_PopupMenu.ClosePopup();
				}

				// After cancelling, navigates back to the right-clicked tab's day and then forgets
				// that tab.
				ItemInfoFilter iinfoFilter = Controller.MetaItemInfo.BuildFilter(GetItemInfo(RightClickedTab), MetaItemInfo.ItemDimension.DateOnly);
				Controller.NavigateTo(iinfoFilter);
				RightClickedTab = null;
			}
		}
	}
}
