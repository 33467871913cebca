/*
 * Shows the open journal's items as a tree whose six grouping levels come from six combo boxes,
 * and keeps the tree and an item-count label in step with controller events. InitTool must run
 * first: it subscribes to the controller, fills the combos with rotated lists of dimension names,
 * then calls RefreshJournalContent, which reads the combos, rebuilds the tree and loads every
 * item. Item and day events then add or remove single items through AddItemInfo and
 * DeleteItemInfo, which also keep _numberOfItems and the label up to date. The combo handlers keep
 * the six choices a permutation by shifting displaced names along a chain, and toolbar clicks
 * expand, collapse, re-sort or rebuild the tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SeldeTia.AppSettings;
using SeldeTia.Exceptions;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using SeldeTia.SharedTypes;
using SeldeTia;
using SeldeTia.ToolManager;
using Infragistics.Win.UltraWinTree;



namespace SeldeTia.Tools
{
	#region Tool class

	/// <summary>
	/// This UserControl shows the content of the open journal as a tree whose levels
	/// can be rearranged by the user. It keeps the tree in sync with the controller's events.
	/// </summary>
	public class JournalContent : System.Windows.Forms.UserControl, ITool
	{
		#region Fields


		/// <summary>
		/// Set by InitTool; every event handler and RefreshJournalContent call through it, so they
		/// depend on InitTool having received a non-null controller.
		/// </summary>
		private SeldeTia.SharedTypes.IController _controller;
		/// <summary>
		/// Suffix appended to the count for the label, so 12 items shows "12 items in this
		/// journal:".
		/// </summary>
		private string _numberOfItemsText = " items in this journal:";
		private ItemInfoTree itemInfoTree1;

		/// <summary>
		/// True while InitTool fills the combos. Every ValueChanged handler then returns at once,
		/// so setting the defaults neither starts a shifting chain nor overwrites the Tag values.
		/// </summary>
		private bool _initializing;
		/// <summary>
		/// True from the user's first combo change until the chain of programmatic changes reaches
		/// the combo that used to hold the chosen name.
		/// </summary>
		private bool _comboUpdateInProgress;
		/// <summary>
		/// The name the user picked in the combo that started the current chain; a handler whose
		/// previous value equals it ends the chain.
		/// </summary>
		private string _triggerValue;

		//Keeps track of the overall number of Items found for this journal
		private int _numberOfItems;

		private string toolKey;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _JournalContent_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _JournalContent_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _JournalContent_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _JournalContent_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainer1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Label labelFoundItems;
        private Panel panel1;
        private Panel JournalContent_Fill_Panel;
        private ImageList imageList1;
        private IContainer components;
        private ImageList imageListToolGroup;


		#endregion Fields

		#region Constructor

		public JournalContent()
		{
			// InitializeComponent must run first because it creates itemInfoTree1. The designer's
			// tree colour is then replaced by the application setting.
			InitializeComponent();

			Dock = DockStyle.Fill;

			BackColor = AppSettings.SettingsManager.BackColor;
			itemInfoTree1.BackColor = AppSettings.SettingsManager.BackColor;

		}

		#endregion Constructor

		#region Properties


		/// <summary>
		/// Overall item count for this journal
		/// </summary>
		public int NumberOfItems
		{
			// Rises only when the tree accepts an item in AddItemInfo and falls by one on each
			// DeleteItemInfo call; RefreshJournalContent and OnJournalClosed set it back to zero.
			get{return _numberOfItems;}
		}

		public SeldeTia.SharedTypes.IController Controller
		{
			set {_controller = value;}
			get {return _controller;}
		}

		/// <summary>
		/// The name displayed by the tab control
		/// </summary>
		public string Caption
		{
			// Returns Tag, which InitializeComponent sets to the caption string for this panel.
			get {return (string) Tag;}
		}

		public string Key
		{
			get {return toolKey; } 
			set {toolKey = value;} 
		}		
		
		public System.Windows.Forms.UserControl ToolControl
		{
			get{return this;}
		}
		
		public System.Drawing.Image Image
		{
			// First image of imageListToolGroup, loaded from the resource stream in
			// InitializeComponent.
			get {return imageListToolGroup.Images[0];}
		}

		/// <summary>
		/// The ItemInfoTree contained in this UserControl
		/// </summary>
		internal ItemInfoTree ItemInfoTree
		{
			get { return itemInfoTree1; }
		}

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Initializes the tool and hooks up its needed events
		/// </summary>
		public void InitTool(SeldeTia.SharedTypes.IController controller)
		{
			// With a null controller the failure is published and nothing is subscribed, so
			// Controller stays unset and the combos stay empty.
			if (controller == null)
			{
				ExceptionManager.Publish(new ToolInitException());
				return;
			}

			//store the controller locally
			Controller = controller;
			//hook up journal events
			Controller.JournalOpened += new JournalOpenedEventHandler(OnJournalOpened);
			Controller.JournalClosed += new JournalClosedEventHandler(OnJournalClosed);
			Controller.DayCreated += new DayCreatedEventHandler(OnDayCreated);
			Controller.DayDeleted += new DayDeletedEventHandler(OnDayDeleted);
			Controller.ActiveItemChanged += new ActiveItemChangedEventHandler(OnActiveItemChanged);
			Controller.ItemCreated += new ItemCreatedEventHandler(OnItemCreated);
			Controller.ItemDeleted += new ItemDeletedEventHandler(OnItemDeleted);
			Controller.ItemClosed += new ItemClosedEventHandler(OnItemClosed);


			// Fill the combos with pretty names for all dimensions

            string[] prettyNames = new string[6];
            // The array index is each dimension's default level, from Year at level 1 down to Item Type
            // at level 6.
            prettyNames[0] = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.Year);
            prettyNames[1] = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.Month);
            prettyNames[2] = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.Day);
            prettyNames[3] = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.Topic);
            prettyNames[4] = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.InfoType);
            prettyNames[5] = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.ItemType);
            _initializing = true;
            // Each combo lists the six names rotated so that its own default comes first, e.g.
            // combo 3 shows Day, Topic, Info Type, Item Type, Year, Month. Tag stores the current value
            // so the handlers can later read it as the previous one.
            ultraComboEditor1.Items.Add(prettyNames[0]);
            ultraComboEditor1.Items.Add(prettyNames[1]);
			ultraComboEditor1.Items.Add(prettyNames[2]);
			ultraComboEditor1.Items.Add(prettyNames[3]);
            ultraComboEditor1.Items.Add(prettyNames[4]);
            ultraComboEditor1.Items.Add(prettyNames[5]);
            ultraComboEditor1.Value = prettyNames[0];
            ultraComboEditor1.Tag = prettyNames[0];

			ultraComboEditor2.Items.Add(prettyNames[1]);
            ultraComboEditor2.Items.Add(prettyNames[2]);
            ultraComboEditor2.Items.Add(prettyNames[3]);
			ultraComboEditor2.Items.Add(prettyNames[4]);
            ultraComboEditor2.Items.Add(prettyNames[5]);
            ultraComboEditor2.Items.Add(prettyNames[0]);
            ultraComboEditor2.Value = prettyNames[1];
            ultraComboEditor2.Tag = prettyNames[1];

			ultraComboEditor3.Items.Add(prettyNames[2]);
            ultraComboEditor3.Items.Add(prettyNames[3]);
			ultraComboEditor3.Items.Add(prettyNames[4]);
            ultraComboEditor3.Items.Add(prettyNames[5]);
            ultraComboEditor3.Items.Add(prettyNames[0]);
            ultraComboEditor3.Items.Add(prettyNames[1]);
			ultraComboEditor3.Value = prettyNames[2];
			ultraComboEditor3.Tag = prettyNames[2];

			ultraComboEditor4.Items.Add(prettyNames[3]);
            ultraComboEditor4.Items.Add(prettyNames[4]);
            ultraComboEditor4.Items.Add(prettyNames[5]);
            ultraComboEditor4.Items.Add(prettyNames[0]);
            ultraComboEditor4.Items.Add(prettyNames[1]);
            ultraComboEditor4.Items.Add(prettyNames[2]);
			ultraComboEditor4.Value = prettyNames[3];
			ultraComboEditor4.Tag = prettyNames[3];

            ultraComboEditor5.Items.Add(prettyNames[4]);
			ultraComboEditor5.Items.Add(prettyNames[5]);
            ultraComboEditor5.Items.Add(prettyNames[0]);
            ultraComboEditor5.Items.Add(prettyNames[1]);
			ultraComboEditor5.Items.Add(prettyNames[2]);
            ultraComboEditor5.Items.Add(prettyNames[3]);
			ultraComboEditor5.Value = prettyNames[4];
			ultraComboEditor5.Tag = prettyNames[4];

            ultraComboEditor6.Items.Add(prettyNames[5]);
            ultraComboEditor6.Items.Add(prettyNames[0]);
            ultraComboEditor6.Items.Add(prettyNames[1]);
            ultraComboEditor6.Items.Add(prettyNames[2]);
            ultraComboEditor6.Items.Add(prettyNames[3]);
            ultraComboEditor6.Items.Add(prettyNames[4]);
            ultraComboEditor6.Value = prettyNames[5];
			ultraComboEditor6.Tag = prettyNames[5];

			_initializing = false;

			// Must follow the filling, because RefreshJournalContent builds the level order from
			// the combos' Text.
			RefreshJournalContent();
		}

		
		#endregion Public Methods

		#region ITool Members

		/// <summary>
		/// An Item in the ItemInfoTree was double-clicked. 
		/// Navigate to the "clicked" Item
		/// </summary>
		/// <param name="iinfo"></param>
		/// <param name="leafInfo"></param>
		public void ItemDoubleClicked(SeldeTia.SharedTypes.ItemInfo iinfo,	ItemTreeNodeInfo leafInfo)
		{
			// leafInfo is not used; only the item info goes to the controller.
			Controller.NavigateTo(iinfo);
		}

		/// <summary>
		/// The mouse is currently hovering over the given node
		/// </summary>
		/// <param name="nodeInfo"></param>
		public void NodeMouseHover(ItemTreeNodeInfo nodeInfo)
		{
		}

		/// <summary>
		/// One of this Tool's tabs was activated by the user
		/// </summary>
		public void ToolActivated()
		{
			// Gives keyboard focus to the tree whenever the tab becomes active.
			itemInfoTree1.Focus();
		}

		#endregion

		#region Private event handlers to classes other than Controller

		/// <summary>
		/// Pushes the journal information into the current itemInfoTree
		/// </summary>
		private void OnJournalOpened()
		{
			// Rebuilds the tree from scratch using the level order currently shown in the combos.
			RefreshJournalContent();
		}

		/// <summary>
		/// Resets the tree and the item counter
		/// </summary>
		private void OnJournalClosed()
		{
			// InitTree empties the tree. The label is cleared rather than showing a zero count.
			itemInfoTree1.InitTree();
			_numberOfItems = 0;

			labelFoundItems.Text = string.Empty;
		}

		/// <summary>
		/// Remove the items of the given day from the tree
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDayDeleted(object sender, DayEventArgs e)
		{
			// The filter limits the controller query to the deleted day's date. Each returned item
			// goes through DeleteItemInfo, so the count drops once per item returned.
			ItemInfoFilter filter = new ItemInfoFilter();
			filter.Date = e.Date;

			JournalItem[] jItems = Controller.GetOpenJournalItems(filter);

			foreach (JournalItem jTmp in jItems)
			{
				DeleteItemInfo(jTmp.GetItemInfoCopy());
			}
		}

		/// <summary>
		/// Add the items of the given day to the tree
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDayCreated(object sender, DayEventArgs e)
		{
			// Same date query as OnDayDeleted. The ExistsItem check skips items the tree already
			// shows, so they are neither duplicated nor counted twice.
			ItemInfoFilter filter = new ItemInfoFilter();
			filter.Date = e.Date;

			JournalItem[] jItems = Controller.GetOpenJournalItems(filter);

			ItemInfo iinfo;
			foreach (JournalItem jTmp in jItems)
			{
				iinfo = jTmp.GetItemInfoCopy();

				if (!itemInfoTree1.ExistsItem(iinfo))				
				{
					AddItemInfo(iinfo);
				}
			}
		}


		/// <summary>
		/// Creates an item in the tree at the appropriate location. If the item
		/// already exists, this method will do nothing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnItemCreated(object sender, ItemEventArgs e)
		{
			// AddItemInfo counts an item only when the tree accepts it, so this check and that
			// return value both keep the count from growing on repeated events.
			if (!itemInfoTree1.ExistsItem(e.ItemInfo))
			{
				AddItemInfo(e.ItemInfo);
			}
		}


		/// <summary>
		/// Deletes an item in the tree at the appropriate location. If it is not
		/// found, this method will do nothing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnItemDeleted(object sender, ItemEventArgs e)
		{
			// The check matters because DeleteItemInfo lowers the count on every call.
			if (itemInfoTree1.ExistsItem(e.ItemInfo))
			{
				DeleteItemInfo(e.ItemInfo);
			}
		}



		/// <summary>
		/// Deletes the given ItemInfo from the tree.
		/// </summary>
		/// <param name="itemInfo"></param>
		private void DeleteItemInfo(ItemInfo itemInfo)
		{
			itemInfoTree1.DeleteItemInfo(itemInfo);

			// The count drops by one on every call, whether or not the tree held the item.
			_numberOfItems--;

			labelFoundItems.Text = _numberOfItems + _numberOfItemsText;
		}


		/// <summary>
		/// Adds the item into the content tree if it doesn't exist already
		/// </summary>
		/// <param name="itemInfo"></param>
		private void AddItemInfo(ItemInfo itemInfo)
		{
			// The tree reports whether it placed the item; on false the count and label stay as
			// they were.
			if (itemInfoTree1.AddItemInfo(itemInfo, null))
			{
				_numberOfItems++;

				labelFoundItems.Text = _numberOfItems + _numberOfItemsText;
			}

			//only increase the number of items if the given item was added!

		}




		/// <summary>
		/// Collapse the tree branch of the given item
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnItemClosed(object sender, ItemEventArgs e)
		{
			// Only the branch holding the closed item is collapsed; other expanded branches are
			// left alone.
			itemInfoTree1.CollapseBranch(e.ItemInfo);
		}


		/// <summary>
		/// A new item was found by the controller. This method will navigate the
		/// tree to that item.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnActiveItemChanged(object sender, ItemEventArgs e)
		{
			//The active item hasn't been shown in this tool yet; push it in
			//to the tree in case it does not yet exist!
			if (!itemInfoTree1.ExistsItem(e.ItemInfo))
			{
				// Adding a missing item first ensures a node exists for NavigateTo to select.
				AddItemInfo(e.ItemInfo);
			}
			itemInfoTree1.NavigateTo(e.ItemInfo);
		}


		#endregion Private event handlers to classes other than Controller

		#region Handlers for UI events

		/// <summary>
		/// Determine whether a swap is necessary. Either way don't change displayed text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UltraComboEditor1_ValueChanged(object sender, System.EventArgs e)
		{
			// The six combos always hold a permutation of the six names, and each combo's Tag
			// holds its previous value. Changing one combo pushes its old name to the next combo,
			// whose handler pushes its own old name on, until the displaced name lands in the
			// combo that held the picked one.
			if (_initializing)
				return;
            UltraComboEditor obj = sender as UltraComboEditor;
			string oldText = (string) obj.Tag;
			obj.Tag = obj.Value;

			// Only the first handler in a chain records the user's pick; handlers reached through
			// programmatic assignments keep it.
			if (!_comboUpdateInProgress)
			{
				_comboUpdateInProgress = true;
				_triggerValue = obj.Text;
			}

			// The tree is not rebuilt here; a new order takes effect only when
			// RefreshJournalContent runs on the RearrangeContent tool.
			if (oldText == _triggerValue)
			{
				_comboUpdateInProgress = false;
				return;
			}

			// a swap happened. switch combo 2
			ultraComboEditor2.Value = oldText;
		}

		/// <summary>
		/// Determine whether a swap is necessary. Either way don't change displayed text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UltraComboEditor2_ValueChanged(object sender, System.EventArgs e)
		{
			if (_initializing)
				return;
            // Example with Year, Month, Day, Topic, Info Type, Item Type: picking Topic here records
            // Topic and pushes Month into combo 3. Its handler pushes Day into combo 4, which
            // held Topic, so the chain stops. The result is Year, Topic, Month, Day, Info Type,
            // Item Type.
            UltraComboEditor obj = sender as UltraComboEditor;
			string oldText = (string) obj.Tag;
			obj.Tag = obj.Value;

			if (!_comboUpdateInProgress)
			{
				_comboUpdateInProgress = true;
				_triggerValue = obj.Text;
			}

			if (oldText == _triggerValue)
			{
				_comboUpdateInProgress = false;
				return;
			}

			// a swap happened. switch combo 3
			ultraComboEditor3.Value = oldText;
		}

		/// <summary>
		/// Determine whether a swap is necessary. Either way don't change displayed text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UltraComboEditor3_ValueChanged(object sender, System.EventArgs e)
		{
			if (_initializing)
				return;
            // Same chain step as the other handlers; this combo's previous name moves on to combo
            // 4 unless it is the name that started the chain.
            UltraComboEditor obj = sender as UltraComboEditor;
			string oldText = (string) obj.Tag;
			obj.Tag = obj.Value;

			if (!_comboUpdateInProgress)
			{
				_comboUpdateInProgress = true;
				_triggerValue = obj.Text;
			}

			if (oldText == _triggerValue)
			{
				_comboUpdateInProgress = false;
				return;
			}

			// a swap happened. switch combo 4
			ultraComboEditor4.Value = oldText;
		}

		/// <summary>
		/// Determine whether a swap is necessary. Either way don't change displayed text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UltraComboEditor4_ValueChanged(object sender, System.EventArgs e)
		{
			if (_initializing)
				return;
            // Passes this combo's previous name to combo 5. A chain started in an earlier combo
            // may pass through here before it ends.
            UltraComboEditor obj = sender as UltraComboEditor;
			string oldText = (string) obj.Tag;
			obj.Tag = obj.Value;

			if (!_comboUpdateInProgress)
			{
				_comboUpdateInProgress = true;
				_triggerValue = obj.Text;
			}

			if (oldText == _triggerValue)
			{
				_comboUpdateInProgress = false;
				return;
			}

			// a swap happened. switch combo 5
			ultraComboEditor5.Value = oldText;
		}

		/// <summary>
		/// Determine whether a swap is necessary. Either way don't change displayed text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UltraComboEditor5_ValueChanged(object sender, System.EventArgs e)
		{
			if (_initializing)
				return;
            // Passes this combo's previous name to combo 6, the last combo before the chain wraps
            // around.
            UltraComboEditor obj = sender as UltraComboEditor;
			string oldText = (string) obj.Tag;
			obj.Tag = obj.Value;

			if (!_comboUpdateInProgress)
			{
				_comboUpdateInProgress = true;
				_triggerValue = obj.Text;
			}

			if (oldText == _triggerValue)
			{
				_comboUpdateInProgress = false;
				return;
			}

			// a swap happened. switch combo 6
			ultraComboEditor6.Value = oldText;
		}

		/// <summary>
		/// Determine whether a swap is necessary. Either way don't change displayed text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UltraComboEditor6_ValueChanged(object sender, System.EventArgs e)
		{
			if (_initializing)
				return;
            // Wraps the chain back to combo 1. Example: picking Year in combo 5 pushes Info Type to
            // 6 and Item Type to 1; combo 1 held Year, so the chain ends with Item Type, Month, Day, Topic,
            // Year, Info Type.
            UltraComboEditor obj = sender as UltraComboEditor;
			string oldText = (string) obj.Tag;
			obj.Tag = obj.Value;

			if (!_comboUpdateInProgress)
			{
				_comboUpdateInProgress = true;
				_triggerValue = obj.Text;
			}

			if (oldText == _triggerValue)
			{
				_comboUpdateInProgress = false;
				return;
			}

			// a swap happened. switch combo 1
			ultraComboEditor1.Value = oldText;
		}

      
        private void UltraCheckEditor1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void labelFoundItems_Click(object sender, EventArgs e)
        {
            // Wired to Click and Enter of the control itself, the fill panel, the label and the
            // tree, so activity anywhere in the panel reports this tool to ToolManager.
            ToolManager.ToolManager.ToolAreaClicked(this);
        }

		
		private void UltraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// TreeControl is checked for null in every branch before use.
			UltraTree t = itemInfoTree1.TreeControl;
			UltraTreeNode node = null;
			
			switch (e.Tool.Key)
			{
				case "ExpandAll":

					
					// Equality with Keys.Control means Ctrl alone; Ctrl with Shift or Alt falls to
					// the else branch, which expands only the active node's branch and does
					// nothing if no node is active.
					if (Control.ModifierKeys == Keys.Control)
					{
						if (t != null) 
                            t.ExpandAll();
						}
					else
					{
						if (t != null)
						{
							node = t.ActiveNode;
							if (node != null)
								itemInfoTree1.ExpandBranch(node);
						}
					}
					break;

				case "CollapseAll":
					if (t != null) 
					{
						t.CollapseAll();
					}
					break;

				case "SortToggle":
					if (t != null) 
					{
						// With Ctrl, the parameterless toggle is used, which the button caption
						// ties to the top level. The active node is then scrolled back into view
						// because re-sorting can move it.
						if (Control.ModifierKeys == Keys.Control)
						{
							itemInfoTree1.ToggleSortOrder();
							if (t.ActiveNode != null)
								t.ActiveNode.BringIntoView();
						}
						else
						{
							// Without Ctrl the toggle applies to the active node; with no active
							// node nothing happens.
							if (t.ActiveNode != null)
							{
								itemInfoTree1.ToggleSortOrder(t.ActiveNode);
								t.ActiveNode.BringIntoView(true);
							}
						}
					}
					break;

				case "RearrangeContent":
					// Key of the popup tool that holds the six combos; clicking it rebuilds the
					// tree in the current combo order.
					RefreshJournalContent();
					break;

			}
		}
		#endregion Handlers for UI events

		/// <summary>
		/// Initializes the itemInfoTree which displays the content
		/// </summary>
		private void RefreshJournalContent()
		{
            // def[i] is the dimension for tree level i, taken from combo i+1's displayed name.
            MetaItemInfo.ItemDimension[] def = new MetaItemInfo.ItemDimension[6];
			def[0] = MetaItemInfo.DimensionFromPrettyName(ultraComboEditor1.Text);
			def[1] = MetaItemInfo.DimensionFromPrettyName(ultraComboEditor2.Text);
			def[2] = MetaItemInfo.DimensionFromPrettyName(ultraComboEditor3.Text);
			def[3] = MetaItemInfo.DimensionFromPrettyName(ultraComboEditor4.Text);
			def[4] = MetaItemInfo.DimensionFromPrettyName(ultraComboEditor5.Text);
			def[5] = MetaItemInfo.DimensionFromPrettyName(ultraComboEditor6.Text);

		
			// The tree gets the new level order before any sort is set, because NodeLevelOverrides
			// are indexed by these levels.
			MetaItemInfo smi = new MetaItemInfo(def);
			itemInfoTree1.Init(smi);
			_numberOfItems = 0;

			//sort the day and month levels descending, all other levels ascending
			for (int i = 0; i < itemInfoTree1.NumberOfTreeLevels; i++)
			{
                // With the default order, indexes 1 and 2 (Month, Day) sort descending, while
                // Year, Topic, Info Type and Item Type sort ascending.
                if (MetaItemInfo.ItemDimension.Month == def[i] || MetaItemInfo.ItemDimension.Day == def[i])
				{
					itemInfoTree1.TreeControl.NodeLevelOverrides[i].Sort = SortType.Descending;
				}
				else
				{
					itemInfoTree1.TreeControl.NodeLevelOverrides[i].Sort = SortType.Ascending;
				}
			}


			// A null result leaves the rebuilt tree with levels and sorting set but no items.
			ItemInfo[] itemInfoArray = Controller.GetJournalContent();
			if (itemInfoArray != null)
			{
				// BeginUpdate and EndUpdate keep the tree from repainting for every node during
				// the bulk load.
				itemInfoTree1.TreeControl.BeginUpdate();

				for (int i = 0; i < itemInfoArray.Length; i++)
				{
					// Each item goes through AddItemInfo, so the label is updated for every item
					// the tree accepts.
					AddItemInfo(itemInfoArray[i]);
				}

				itemInfoTree1.TreeControl.EndUpdate();
			}

			// Applies the per-level sort settings to the nodes already added.
			itemInfoTree1.TreeControl.RefreshSort();
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the toolbars manager, popup container and image lists created with
            // it; child controls are disposed by the base call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalContent));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("RearrangeContent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExpandAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CollapseAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SortToggle");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExpandAll");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CollapseAll");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SortToggle");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("RearrangeContent");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditor6 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.JournalContent_Fill_Panel = new System.Windows.Forms.Panel();
            this.labelFoundItems = new System.Windows.Forms.Label();
            this.ultraPopupControlContainer1 = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._JournalContent_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._JournalContent_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._JournalContent_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._JournalContent_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageListToolGroup = new System.Windows.Forms.ImageList(this.components);
            this.itemInfoTree1 = new SeldeTia.Tools.ItemInfoTree();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            this.JournalContent_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ultraLabel6);
            this.panel1.Controls.Add(this.ultraLabel5);
            this.panel1.Controls.Add(this.ultraLabel4);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.ultraComboEditor6);
            this.panel1.Controls.Add(this.ultraComboEditor5);
            this.panel1.Controls.Add(this.ultraComboEditor4);
            this.panel1.Controls.Add(this.ultraComboEditor3);
            this.panel1.Controls.Add(this.ultraComboEditor2);
            this.panel1.Controls.Add(this.ultraComboEditor1);
            this.panel1.Controls.Add(this.ultraCheckEditor1);
            this.panel1.Location = new System.Drawing.Point(8, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 240);
            this.panel1.TabIndex = 15;
            this.panel1.Visible = false;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(24, 179);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(16, 21);
            this.ultraLabel6.TabIndex = 26;
            this.ultraLabel6.Text = "6:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(24, 147);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(16, 21);
            this.ultraLabel5.TabIndex = 25;
            this.ultraLabel5.Text = "5:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(24, 115);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(16, 21);
            this.ultraLabel4.TabIndex = 24;
            this.ultraLabel4.Text = "4:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(24, 83);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(16, 21);
            this.ultraLabel3.TabIndex = 23;
            this.ultraLabel3.Text = "3:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(24, 51);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(16, 21);
            this.ultraLabel2.TabIndex = 22;
            this.ultraLabel2.Text = "2:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(24, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(16, 21);
            this.ultraLabel1.TabIndex = 21;
            this.ultraLabel1.Text = "1:";
            // 
            // ultraComboEditor6
            // 
            this.ultraComboEditor6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraComboEditor6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditor6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditor6.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor6.Location = new System.Drawing.Point(48, 176);
            this.ultraComboEditor6.Name = "ultraComboEditor6";
            this.ultraComboEditor6.Size = new System.Drawing.Size(142, 24);
            this.ultraComboEditor6.TabIndex = 5;
            this.ultraComboEditor6.ValueChanged += new System.EventHandler(this.UltraComboEditor6_ValueChanged);
            // 
            // ultraComboEditor5
            // 
            this.ultraComboEditor5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraComboEditor5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditor5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditor5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor5.Location = new System.Drawing.Point(48, 144);
            this.ultraComboEditor5.Name = "ultraComboEditor5";
            this.ultraComboEditor5.Size = new System.Drawing.Size(142, 24);
            this.ultraComboEditor5.TabIndex = 4;
            this.ultraComboEditor5.ValueChanged += new System.EventHandler(this.UltraComboEditor5_ValueChanged);
            // 
            // ultraComboEditor4
            // 
            this.ultraComboEditor4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraComboEditor4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditor4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditor4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor4.Location = new System.Drawing.Point(48, 112);
            this.ultraComboEditor4.Name = "ultraComboEditor4";
            this.ultraComboEditor4.Size = new System.Drawing.Size(142, 24);
            this.ultraComboEditor4.TabIndex = 3;
            this.ultraComboEditor4.ValueChanged += new System.EventHandler(this.UltraComboEditor4_ValueChanged);
            // 
            // ultraComboEditor3
            // 
            this.ultraComboEditor3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraComboEditor3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditor3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor3.Location = new System.Drawing.Point(48, 80);
            this.ultraComboEditor3.Name = "ultraComboEditor3";
            this.ultraComboEditor3.Size = new System.Drawing.Size(142, 24);
            this.ultraComboEditor3.TabIndex = 2;
            this.ultraComboEditor3.ValueChanged += new System.EventHandler(this.UltraComboEditor3_ValueChanged);
            // 
            // ultraComboEditor2
            // 
            this.ultraComboEditor2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraComboEditor2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditor2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditor2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor2.Location = new System.Drawing.Point(48, 48);
            this.ultraComboEditor2.Name = "ultraComboEditor2";
            this.ultraComboEditor2.Size = new System.Drawing.Size(142, 24);
            this.ultraComboEditor2.TabIndex = 1;
            this.ultraComboEditor2.ValueChanged += new System.EventHandler(this.UltraComboEditor2_ValueChanged);
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraComboEditor1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor1.Location = new System.Drawing.Point(48, 16);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(142, 24);
            this.ultraComboEditor1.TabIndex = 0;
            this.ultraComboEditor1.ValueChanged += new System.EventHandler(this.UltraComboEditor1_ValueChanged);
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.Enabled = false;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(16, 208);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(88, 20);
            this.ultraCheckEditor1.TabIndex = 20;
            this.ultraCheckEditor1.Text = "Flat dates";
            this.ultraCheckEditor1.CheckedChanged += new System.EventHandler(this.UltraCheckEditor1_CheckedChanged);
            // 
            // JournalContent_Fill_Panel
            // 
            this.JournalContent_Fill_Panel.Controls.Add(this.labelFoundItems);
            this.JournalContent_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.JournalContent_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JournalContent_Fill_Panel.Location = new System.Drawing.Point(0, 28);
            this.JournalContent_Fill_Panel.Name = "JournalContent_Fill_Panel";
            this.JournalContent_Fill_Panel.Size = new System.Drawing.Size(224, 444);
            this.JournalContent_Fill_Panel.TabIndex = 0;
            this.JournalContent_Fill_Panel.Click += new System.EventHandler(this.labelFoundItems_Click);
            this.JournalContent_Fill_Panel.Enter += new System.EventHandler(this.labelFoundItems_Click);
            // 
            // labelFoundItems
            // 
            this.labelFoundItems.Location = new System.Drawing.Point(8, 8);
            this.labelFoundItems.Name = "labelFoundItems";
            this.labelFoundItems.Size = new System.Drawing.Size(208, 16);
            this.labelFoundItems.TabIndex = 22;
            this.labelFoundItems.Click += new System.EventHandler(this.labelFoundItems_Click);
            // 
            // ultraPopupControlContainer1
            // 
            this.ultraPopupControlContainer1.PopupControl = this.panel1;
            // 
            // _JournalContent_Toolbars_Dock_Area_Left
            // 
            this._JournalContent_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JournalContent_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._JournalContent_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._JournalContent_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JournalContent_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._JournalContent_Toolbars_Dock_Area_Left.Name = "_JournalContent_Toolbars_Dock_Area_Left";
            this._JournalContent_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 444);
            this._JournalContent_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "Refresh 16 n m.bmp");
            this.imageList1.Images.SetKeyName(1, "Blue Plus 16 n m.bmp");
            this.imageList1.Images.SetKeyName(2, "Blue Minus 16 n m.bmp");
            this.imageList1.Images.SetKeyName(3, "Rotate CCW Blue 16 n m.bmp");
            // 
            // _JournalContent_Toolbars_Dock_Area_Right
            // 
            this._JournalContent_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JournalContent_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._JournalContent_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._JournalContent_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JournalContent_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(224, 28);
            this._JournalContent_Toolbars_Dock_Area_Right.Name = "_JournalContent_Toolbars_Dock_Area_Right";
            this._JournalContent_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 444);
            this._JournalContent_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _JournalContent_Toolbars_Dock_Area_Top
            // 
            this._JournalContent_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JournalContent_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._JournalContent_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._JournalContent_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JournalContent_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._JournalContent_Toolbars_Dock_Area_Top.Name = "_JournalContent_Toolbars_Dock_Area_Top";
            this._JournalContent_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(224, 28);
            this._JournalContent_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _JournalContent_Toolbars_Dock_Area_Bottom
            // 
            this._JournalContent_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JournalContent_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._JournalContent_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._JournalContent_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JournalContent_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 472);
            this._JournalContent_Toolbars_Dock_Area_Bottom.Name = "_JournalContent_Toolbars_Dock_Area_Bottom";
            this._JournalContent_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(224, 0);
            this._JournalContent_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // imageListToolGroup
            // 
            this.imageListToolGroup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolGroup.ImageStream")));
            this.imageListToolGroup.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListToolGroup.Images.SetKeyName(0, "List 16 n m.bmp");
            // 
            // itemInfoTree1
            // 
            this.itemInfoTree1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemInfoTree1.AutoScroll = true;
            this.itemInfoTree1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.itemInfoTree1.Location = new System.Drawing.Point(8, 56);
            this.itemInfoTree1.Name = "itemInfoTree1";
            this.itemInfoTree1.Size = new System.Drawing.Size(208, 408);
            this.itemInfoTree1.TabIndex = 5;
            this.itemInfoTree1.Click += new System.EventHandler(this.labelFoundItems_Click);
            this.itemInfoTree1.Enter += new System.EventHandler(this.labelFoundItems_Click);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupControlContainerTool2,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            ultraToolbar1.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = 1;
            buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool1.SharedProps.Caption = "Expand Selected Content Branch (Keep CTRL pressed to expand ALL content)";
            appearance2.Image = 2;
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool2.SharedProps.Caption = "Collapse All Content";
            appearance3.Image = 3;
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool3.SharedProps.Caption = "Sort Ascending/Descending (Keep CTRL pressed to toggle sort order of top level)";
            popupControlContainerTool1.AllowTearaway = true;
            popupControlContainerTool1.ControlName = "panel1";
            appearance4.Image = 0;
            popupControlContainerTool1.SharedProps.AppearancesSmall.Appearance = appearance4;
            popupControlContainerTool1.SharedProps.Caption = "Refresh Content";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            popupControlContainerTool1});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManager1_ToolClick);
            // 
            // JournalContent
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.itemInfoTree1);
            this.Controls.Add(this.JournalContent_Fill_Panel);
            this.Controls.Add(this._JournalContent_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._JournalContent_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._JournalContent_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._JournalContent_Toolbars_Dock_Area_Bottom);
            this.Name = "JournalContent";
            this.Size = new System.Drawing.Size(224, 472);
            this.Tag = "Journal Content";
            this.Click += new System.EventHandler(this.labelFoundItems_Click);
            this.Enter += new System.EventHandler(this.labelFoundItems_Click);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            this.JournalContent_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

	#endregion Tool class
}
