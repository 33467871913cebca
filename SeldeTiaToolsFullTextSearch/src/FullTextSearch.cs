/*
 * Hosts the search panel for the open journal and implements ITool so the tool manager can dock
 * and activate it. InitTool must run first: it stores the controller, subscribes to its journal
 * and item events, and fills the grouping list whose order RefreshTreeLevels turns into the result
 * tree's levels. A search passes through CheckConditions, which builds the index if needed, then
 * runs a dtSearch SearchJob, and DisplaySearchResults adds one leaf per found document carrying
 * its hit positions. Next and previous hit navigation shares each leaf's CurrentHit counter and
 * moves to a neighbouring leaf once a document's hits run out.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using dtSearch.Engine;
using SeldeTia.AppSettings;
using SeldeTia.BLL;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using SeldeTia.ToolManager;
using Infragistics.Win.UltraWinToolbars;

#endregion

namespace SeldeTia.Tools
{
	public partial class FullTextSearch : UserControl, ITool
	{
		/// <summary>
		/// Chooses the swap offset in MoveListboxItem: up is -1 and down is +1.
		/// </summary>
		private enum MoveDirection
		{
			up,
			down
		}

		#region Constructor

		/// <summary>
		/// This constructor is used by the Visual Studio Designer to display the control in the designer.
		/// </summary>
		public FullTextSearch()
		{
// ReSharper disable DoNotCallOverridableMethodsInConstructor
			InitializeComponent ();
// ReSharper restore DoNotCallOverridableMethodsInConstructor
			Dock = DockStyle.Fill;
			// Runs after InitializeComponent because SearchResultsTree reads the tree inside
			// itemInfoTree1, which InitializeComponent creates.
			InitTreeSettings ();
			// The tooltip is bound to the inner tree, and NodeMouseHover fills in its text before
			// each Show.
			toolTip1 = new Infragistics.Win.ToolTip (SearchResultsTree);
			toolTip1.InitialDelay = 500;
			toolTip1.AutoPopDelay = 8000;
			itemInfoTree1.BackColor = SettingsManager.BackColor;
		}

		private void InitTreeSettings()
		{
            SearchResultsTree.AllowAutoDragScrolling = true;
		    SearchResultsTree.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.VerticalAsNeeded;
		    SearchResultsTree.AllowKeyboardSearch = true;
		    SearchResultsTree.HideSelection = false;
		    SearchResultsTree.ShowLines = true;
		}

        /// <summary>
        /// Every tree operation in this class goes through this inner control, while grouping and
        /// leaf lookups go through itemInfoTree1 itself.
        /// </summary>
        internal Infragistics.Win.UltraWinTree.UltraTree SearchResultsTree
        {
            get { return itemInfoTree1.TreeControl; }
        }

		#endregion

		#region Private Fields

		private IController _Controller;
	    private ItemInfoTree itemInfoTree1;
		private string toolKey;
		/// <summary>
		/// Set by the KeyDown handler and read by the KeyPress handler that follows it, so Ctrl+V
		/// can be told apart from a plain V.
		/// </summary>
		private bool ctrlPressed;

		#endregion

		#region Public Properties

		/// <summary>
		/// DoAdvancedSearch also writes to this, so the box shows the request that the dialog
		/// returned.
		/// </summary>
		public string SearchTerm
		{
			get { return ultraTextEditorSearchTerm.Text; }
			set { ultraTextEditorSearchTerm.Text = value; }
		}

		#endregion

		#region MainForm Interaction

		public IController Controller
		{
			get { return _Controller; }
			set { _Controller = value; }
		}

		#region ITool Interface

		#region Data Members

		public string Caption
		{
			// Tag is set to the panel title in InitializeComponent, and the cast throws if Tag is
			// ever given a non-string value.
			get { return (string) Tag; }
		}

		public string Key
		{
			get { return toolKey; }
			set { toolKey = value; }
		}

		public UserControl ToolControl
		{
			get { return this; }
		}

		public Image Image
		{
			// Index 4 is the same image the Advanced toolbar button uses.
			get { return imageListTool.Images[4]; }
		}

		/// <summary>
		/// This procedure is called after the Form_Load procedure has terminated.
		/// </summary>
		public void InitTool(IController controller)
		{
			if (controller == null)
			{
				throw new ArgumentNullException();
			}
			Controller = controller;
		    Controller.JournalOpened += OnJournalOpened;
		    Controller.JournalClosed += OnJournalClosed;
		    Controller.DayDeleted += OnDayDeleted;
		    Controller.DaySaved += OnDaySaved;
		    Controller.ActiveItemChanged += OnActiveItemChanged;
		    Controller.ItemDeleted += OnItemDeleted;
		    Controller.ItemClosed += OnItemClosed;
			// These names replace the designer's list items, and their order becomes the initial
			// grouping: date, then info type, then time.
			String[] levels = new[] {MetaItemInfo.PrettyNameFromDimension (MetaItemInfo.ItemDimension.DateOnly),
				MetaItemInfo.PrettyNameFromDimension (MetaItemInfo.ItemDimension.InfoType),
				MetaItemInfo.PrettyNameFromDimension (MetaItemInfo.ItemDimension.Time)};
			listBoxSortSequence.Items.Clear ();
			listBoxSortSequence.Items.AddRange (levels);
			// Selecting the first entry raises SelectedIndexChanged, which enables the up and down
			// buttons.
			listBoxSortSequence.SelectedIndex = 0;
			// Needs the three items added above, because RefreshTreeLevels reads Items[0] to
			// Items[2] directly.
			RefreshTreeLevels ();
		}

		#endregion

		#region Event Handling

		public void ItemDoubleClicked(ItemInfo iinfo, ItemTreeNodeInfo leafNodeInfo)
		{
			IPluginItem pluginDoc = Controller.NavigateTo (iinfo);
			if (pluginDoc != null)
			{
				// Only leaves built by DisplaySearchResults carry LeafNodeSearchInfo, so a
				// double-clicked group node opens the item without highlighting.
				var leafNodeData = leafNodeInfo as LeafNodeSearchInfo;
				if (leafNodeData != null)
				{
					pluginDoc.HighlightSearchHits (leafNodeData.DocHits, Controller.ActiveJournal.ParsingInfo);
				}
			}
		}

		Infragistics.Win.ToolTip toolTip1;
       
		public void NodeMouseHover(ItemTreeNodeInfo nodeInfo)
		{
			if (nodeInfo == null || nodeInfo.NodeKey == null)
			{
				return;
			}
			var node = SearchResultsTree.GetNodeByKey (nodeInfo.NodeKey);
			if (node == null)
			{
				return;
			}
			// For a group node the tooltip shows the title of its first leaf, and for a leaf it
			// shows the leaf's own title.
			Infragistics.Win.UltraWinTree.UltraTreeNode firstLeafNode = itemInfoTree1.GetFirstLeafNode (node);
			if (firstLeafNode == null)
			{
				return;
			}
			var leafNodeData = firstLeafNode.Tag as LeafNodeSearchInfo;
			if (leafNodeData != null)
			{
				// Wraps the title into lines of about 40 characters and appends an ellipsis.
				toolTip1.ToolTipText = FormatTip (leafNodeData.Title, 40, true);
				toolTip1.Show ();
			}
		}

		public void ToolActivated()
		{
			Control[] controls = new Control[] {ultraTextEditorSearchTerm};
			ActivateControls (controls);
			// Focus ends on the search box because it is focused last.
			if (listBoxSortSequence.CanFocus)
			{
				listBoxSortSequence.Focus ();
			}
			if (ultraTextEditorSearchTerm.CanFocus)
			{
				ultraTextEditorSearchTerm.Focus ();
			}
		}

		private void ActivateControls(Control[] controls)
		{
			Control parent;
			foreach (Control c in controls)
			{
				// Walks every ancestor up to the top, so the control cannot stay hidden or
				// disabled inside a hidden or disabled container.
				for (parent = c.Parent; parent != null; parent = parent.Parent)
				{
					parent.Enabled = true;
					parent.Visible = true;
				}
				c.Visible = true;
				c.Enabled = true;
			}
		}

		#region Event Handlers

		private void OnJournalOpened()
		{
			ResetSearch ();
		}

		private void OnJournalClosed()
		{
			ResetSearch ();
		}

		private void OnDayDeleted(object sender, DayEventArgs e)
		{
	        var fi = new ItemInfoFilter {Date = e.Date};
	        // Only the items that the controller returns for that date are removed from the tree,
	        // and each is matched through a copy of its ItemInfo.
	        JournalItem[] itemsToDelete = Controller.GetOpenJournalItems (fi);
			foreach (JournalItem item in itemsToDelete)
				itemInfoTree1.DeleteItemInfo (item.GetItemInfoCopy ());
		}

		private void OnDaySaved(object sender, DayEventArgs e)
		{
			// hack to get around problems with events not being delivered when closing journal, but tool closing
			if (Controller.IsClosing) return;
			// Runs the whole search again with the current box text instead of patching the tree,
			// so the saved day's new content is reflected; without a term there is nothing to redo.
			if (!string.IsNullOrEmpty (SearchTerm)) DoSearch (); // researches everything, including closed items
		}

		private void OnDayCreated(object sender, DayEventArgs e)
		{
            // as of now I do not think we have to do anything here, because
		    // there will be no search results.
		}

		private void OnItemCreated(object sender, ItemEventArgs e)
		{
            // as of now I do not think we have to do anything here, because
            // there will be no search results.
		}

		private void OnItemDeleted(object sender, ItemEventArgs e)
		{
			// this is a fine grained approach. Why not reset the search to be coarser grained? what if a search item is deleted? if we reset search that is covered.
			itemInfoTree1.DeleteItemInfo (e.ItemInfo);
		}

		private void OnItemClosed(object sender, ItemEventArgs e)
		{
			// this is a fine grained approach. Why not reset the search to be coarser grained? what if a search item is deleted? if we reset search that is covered.
			itemInfoTree1.CollapseBranch (e.ItemInfo);
		}

		private void OnActiveItemChanged(object sender, ItemEventArgs e)
		{
			// Acts only when the newly active item appears in the results and is not already the
			// active tree node, so selecting an item from the tree does not trigger this a second
			// time.
			if (itemInfoTree1.ExistsItem (e.ItemInfo) && !e.ItemInfo.Matches (itemInfoTree1.ItemInfoFromNode (SearchResultsTree.ActiveNode)))
			{
				itemInfoTree1.NavigateTo (e.ItemInfo);
					IPluginItem pluginDoc = Controller.GetPlugin (e.ItemInfo);
					Infragistics.Win.UltraWinTree.UltraTreeNode leafNode = itemInfoTree1.GetLeafNodeFromItemInfo (e.ItemInfo); //only leaf nodes have document search-hit info
					if (leafNode != null)
					{
						// The cast succeeds because GetLeafNodeFromItemInfo returns leaves, and
						// leaves added by DisplaySearchResults always carry LeafNodeSearchInfo.
						var leafNodeData = (LeafNodeSearchInfo) leafNode.Tag;
						if (pluginDoc != null && leafNodeData != null)
						{
							pluginDoc.HighlightSearchHits (leafNodeData.DocHits, Controller.ActiveJournal.ParsingInfo);
						}
					}
			}
		}

		#endregion

		#endregion

		#region UI event handlers

		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// These keys must match the ButtonTool keys created in InitializeComponent, and an
			// unmatched key does nothing.
			switch (e.Tool.Key)
			{
				case "ButtonDelete":
					// Clears highlights and empties the tree first, then the box, so no stale
					// results stay visible.
					ResetSearch ();
					ultraTextEditorSearchTerm.Clear ();
					break;
				case "ButtonPaste":
					ultraTextEditorSearchTerm.Focus ();
					ultraTextEditorSearchTerm.SelectAll ();
					ultraTextEditorSearchTerm.Paste ();
					break;
				case "ButtonAdvanced":
					DoAdvancedSearch ();
					break;
				case "ButtonExpand":
					SearchResultsTree.ExpandAll ();
					break;
				case "ButtonCollapse":
					SearchResultsTree.CollapseAll ();
					break;
				case "ButtonNextHit":
					NavigateToNextSearchHit ();
					break;
				case "ButtonPreviousHit":
					NavigateToPreviousSearchHit ();
					break;
			}
		}

		private void ultraButtonSearchGo_Click(object sender, EventArgs e)
		{
			Control_Click (sender, e);
			DoSearch ();
		}

		private void ultraTextEditorSearchTerm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				ctrlPressed = true;
				// Marking any Ctrl combination as handled keeps the editor from acting on it, and
				// Ctrl+V is then handled in KeyPress.
				e.Handled = true;
			}
			else
			{
				ctrlPressed = false;
			}
		}

		private void ultraTextEditorSearchTerm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter with an empty box is not handled here, so no empty-term message box appears
			// from the keyboard.
			if (e.KeyChar == '\r' && !string.IsNullOrEmpty (ultraTextEditorSearchTerm.Text))
			{
				e.Handled = true;
				DoSearch ();
			}
			else if (ctrlPressed && (e.KeyChar == 'V' || e.KeyChar == '\u0016'))
			{
				e.Handled = true;
				ultraTextEditorSearchTerm.Paste ();
			}
		}

		private void Control_Click(object sender, EventArgs e)
		{
			// Most panels and labels in the designer route their Click here so the tool manager
			// learns that this tool was clicked.
			ToolManager.ToolManager.ToolAreaClicked (this);
		}
		#endregion

		#endregion

		#endregion

		#region private procedures

		#region Search

		/// <summary>
		/// Needs Controller to be set, and it is called from the journal events, the Delete button
		/// and every result display.
		/// </summary>
		protected void ResetSearch()
		{
			labelFoundHits.Text = "";
			foreach (var pluginItem in Controller.OpenPluginItems)
			{
				if (pluginItem != null)
				{
					pluginItem.UnhighlightSearchHits ();
				}
			}
			// Init on itemInfoTree1 rebuilds the tree with no nodes, which is what actually clears
			// the old results.
			RefreshTreeLevels ();
		}

		/// <summary>
		/// The checks run in order: controller, open journal, non-empty term, then the index. Only
		/// a null controller throws; the other failures beep, show a message and return false.
		/// </summary>
		private bool CheckConditions(string searchTerm)
		{
			if (Controller == null)
			{
				throw new ToolInitException ("Controller is null");
			}
			if (Controller.ActiveJournal == null)
			{
				SystemSounds.Question.Play ();
				MessageBox.Show ("You need to open a journal before you can search.");
				return false;
			}
			if (string.IsNullOrEmpty (searchTerm))
			{
				SystemSounds.Question.Play ();
				MessageBox.Show ("You did not enter a search term.");
				return false;
			}
			if (Controller.ActiveJournal.FullTextSearchIndexExists () == false)
			{
				Cursor currentCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				// Builds the index synchronously with a wait cursor, so the first search on a
				// journal without an index waits for the whole build.
				Controller.ActiveJournal.BuildFullTextSearchIndex ();
				Cursor.Current = currentCursor;
			}
			return true;
		}

		internal void DoSearch()
		{
			DoSearch (SearchTerm);
		}

		/// <summary>
		/// Execute runs the dtSearch job synchronously against the journal's index folder before
		/// the results are shown.
		/// </summary>
		internal void DoSearch(string searchTerm)
		{
			if (!CheckConditions (searchTerm))
			{
				return;
			}
			var sj = new SearchJob ();
			sj.IndexesToSearch.Add (Controller.ActiveJournal.IndexPath);
			sj.Request = searchTerm;
			sj.Execute ();
			DisplaySearchResults (sj);
		}

		private void DoAdvancedSearch()
		{
			// Any non-empty string passes the empty-term check, so the dialog opens even when the
			// search box is empty.
			if (!CheckConditions ("dummy"))
			{
				return;
			}
			var sj = new SearchJob ();
			sj.IndexesToSearch.Add (Controller.ActiveJournal.IndexPath);
			sj.Request = SearchTerm;
			var asd = new SearchDialog (sj);
			// The dialog works on the same SearchJob object, so its request and results are read
			// back from sj after OK.
			if (asd.ShowDialog () == DialogResult.OK && !string.IsNullOrEmpty(sj.Request))
			{
				SearchTerm = sj.Request;
				DisplaySearchResults (sj);
			}
			asd.Dispose ();
		}

		private void DisplaySearchResults(SearchJob sj)
		{
			// Clears the old highlights and tree before the hit count is shown, so an empty result
			// still leaves a cleared panel and the zero count.
			ResetSearch ();
			SearchResults searchResults = sj.Results;
			DisplayNumberOfHits(sj.HitCount, sj.FileCount);
			if (searchResults == null || searchResults.Count == 0)
			{
				SystemSounds.Question.Play ();
				return;
			}
			RefreshTreeLevels ();
			for (int i = 0; i < searchResults.Count; i++)
			{
				// GetNthDoc makes document i current, so CurrentItem and DocHits below refer to
				// that document.
				searchResults.GetNthDoc (i);
				System.Collections.Specialized.StringDictionary fields = searchResults.CurrentItem.UserFields;
				// The document's user fields are turned back into the ItemInfo that places the
				// leaf under its groups.
				ItemInfo iinfo = MetaItemInfo.StringDictionaryToItemInfo (fields);
				var leafNodeData = new LeafNodeSearchInfo (iinfo, searchResults.DocHits, searchResults.CurrentItem.Title);
				itemInfoTree1.AddItemInfo (iinfo, leafNodeData);
			}
		    // Sorting runs once after all leaves are added, and only levels that RefreshTreeLevels
		    // marked Ascending are reordered.
		    itemInfoTree1.TreeControl.RefreshSort();
		}

		private void RefreshTreeLevels()
		{
			// Maps the list's current display order to dimensions. For example, the order Info
			// Type, Date, Time groups first by type, then by date, then by time.
			var sequence = new[] {
					MetaItemInfo.DimensionFromPrettyName (listBoxSortSequence.GetItemText (listBoxSortSequence.Items[0])),
					MetaItemInfo.DimensionFromPrettyName (listBoxSortSequence.GetItemText (listBoxSortSequence.Items[1])),
					MetaItemInfo.DimensionFromPrettyName (listBoxSortSequence.GetItemText (listBoxSortSequence.Items[2]))};
			var mii = new MetaItemInfo (sequence);
			itemInfoTree1.Init (mii);
			for (int i = 0; i < itemInfoTree1.NumberOfTreeLevels; i++)
			{
				// Only the info-type level is sorted ascending, and the other levels keep the
				// order in which DisplaySearchResults added their nodes.
				if (MetaItemInfo.ItemDimension.InfoType == sequence[i])
				{
					itemInfoTree1.TreeControl.NodeLevelOverrides[i].Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
				}
				else
				{
					itemInfoTree1.TreeControl.NodeLevelOverrides[i].Sort = Infragistics.Win.UltraWinTree.SortType.None;
				}
			}
		}

		#endregion

		#region Search Result Navigation

		private void NavigateToNextSearchHit()
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode activeNode = SearchResultsTree.ActiveNode;
			if (activeNode == null)
			{
				return;
			}
			// The active node may be a group, so navigation starts from the first leaf beneath it.
			Infragistics.Win.UltraWinTree.UltraTreeNode leafNode = itemInfoTree1.GetFirstLeafNode (activeNode);
			if (leafNode == null)
			{
				SystemSounds.Question.Play ();
				return;
			}
			if (NavigateToNextSearchHit (leafNode))
			{
				return;
			}
			// When this document's hits are used up, the next leaf becomes active and the call
			// starts over from it, where its counter goes from -1 to 0.
			leafNode = itemInfoTree1.GetNextLeafNode (leafNode);
			if (leafNode != null)
			{
				SearchResultsTree.ActiveNode = leafNode;
				NavigateToNextSearchHit ();
			}
			else
			{
				SystemSounds.Question.Play ();
			}
		}

		private void NavigateToPreviousSearchHit()
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode activeNode = SearchResultsTree.ActiveNode;
			if (activeNode == null)
			{
				return;
			}
			// Starting from the last leaf under a group lets backward navigation begin at the end
			// of that group.
			Infragistics.Win.UltraWinTree.UltraTreeNode leafNode = itemInfoTree1.GetLastLeafNode (activeNode); //the actual leaf node of the active node (which is NOT necessarily the same)
			if (leafNode == null)
			{
				SystemSounds.Question.Play ();
				return;
			}
			if (NavigateToPreviousSearchHit (leafNode))
			{
				return;
			}
			var leafNodeData = (LeafNodeSearchInfo) leafNode.Tag;
			// When this document has no earlier hit, the previous leaf becomes active and the call
			// starts over from it, beginning at that leaf's last hit.
			leafNode = itemInfoTree1.GetPreviousLeafNode (leafNode);
			if (leafNode != null)
			{
				SearchResultsTree.ActiveNode = leafNode;
				NavigateToPreviousSearchHit ();
			}
			else
			{
				SystemSounds.Question.Play ();
			}
		}

		/// <summary>
		/// Returns true when a hit was shown and false when the caller should move on. For a leaf
		/// with 3 hits, presses move CurrentHit from -1 to 0, 1 and 2, and a fourth press tries 3.
		/// </summary>
		private bool NavigateToNextSearchHit(Infragistics.Win.UltraWinTree.UltraTreeNode leafNode)
		{
			if (leafNode == null || !(leafNode.Tag is LeafNodeSearchInfo))
			{
				SystemSounds.Question.Play ();
				return false;
			}
			var leafNodeData = (LeafNodeSearchInfo) leafNode.Tag;
			// The counter advances before the document is opened, so CurrentHit always holds the
			// hit last requested.
			leafNodeData.CurrentHit = leafNodeData.CurrentHit + 1;
            // ActiveNode is not null here because both callers check it or set it just before the
            // call.
            SearchResultsTree.ActiveNode.Selected = false;
            SearchResultsTree.ActiveNode = leafNode; 
            SearchResultsTree.ActiveNode.Selected = true;           
			itemInfoTree1.ExpandBranch (leafNode);
			ItemInfo iinfo = itemInfoTree1.ItemInfoFromNode (leafNode);
			IPluginItem pluginDoc = Controller.NavigateTo (iinfo);
			if (pluginDoc != null)
			{
				pluginDoc.HighlightSearchHits (leafNodeData.DocHits, Controller.ActiveJournal.ParsingInfo);
				if (pluginDoc.NavigateToSearchHit (leafNodeData.CurrentHit))
				{
					return true;
				}
				// If even hit 0 could not be shown, this reports success and keeps the counter at
				// 0, so the caller stays on this leaf. Otherwise the counter goes back to -1, so
				// the next visit starts from the first hit.
				bool isFirstHit = leafNodeData.CurrentHit == 0;
				if (!isFirstHit)
				{
					leafNodeData.CurrentHit = -1;
				}
				return isFirstHit; //we successfully navigated to the last search hit in this document, but we did go past the first level. Hence we try with the parent node
			}
			return false;
		}

		private bool NavigateToPreviousSearchHit(Infragistics.Win.UltraWinTree.UltraTreeNode leafNode)
		{
			if (leafNode == null || !(leafNode.Tag is LeafNodeSearchInfo))
			{
				SystemSounds.Question.Play ();
				return false;
			}
			var leafNodeData = (LeafNodeSearchInfo) leafNode.Tag;
			// A counter of -1 means no hit has been shown yet, so it jumps to DocHits.Length. With
			// 3 hits it becomes 3, then 2 after the decrement, which is the last hit.
			if (leafNodeData.CurrentHit < 0)
			{
				leafNodeData.CurrentHit = leafNodeData.DocHits.Length;
			}
			leafNodeData.CurrentHit = leafNodeData.CurrentHit - 1;
			// After hit 0 the counter drops to -1 and this returns false, so the caller moves to
			// the previous leaf and a later visit starts again from the end.
			if (leafNodeData.CurrentHit < 0)
			{
				return false;
			}
            SearchResultsTree.ActiveNode.Selected = false;
            SearchResultsTree.ActiveNode = leafNode; 
            SearchResultsTree.ActiveNode.Selected = true;
            itemInfoTree1.ExpandBranch (leafNode);
			ItemInfo iinfo = itemInfoTree1.ItemInfoFromNode (leafNode);
			IPluginItem pluginDoc = Controller.NavigateTo (iinfo);
			if (pluginDoc != null)
			{
				pluginDoc.HighlightSearchHits (leafNodeData.DocHits, Controller.ActiveJournal.ParsingInfo);
				pluginDoc.NavigateToSearchHit (leafNodeData.CurrentHit);
				// The result of NavigateToSearchHit is not used here; success depends only on the
				// document having been opened.
				return true; //This time we always return true, because we cannot use currenthit as a way to determine whether to go to the parent node (since we start with -1 (to mark last (not next))
			}
			return false;
		}

		#endregion

		#region List stuff

		/// <summary>
		/// Swaps the selected entry with its neighbour. For example, Date, Info Type, Time with
		/// Date moved down becomes Info Type, Date, Time, and Date stays selected at index 1.
		/// Moving up from index 0 does nothing, and the tree levels change only at the next
		/// RefreshTreeLevels.
		/// </summary>
		private void MoveListboxItem(MoveDirection direction)
		{
			if (listBoxSortSequence.Items.Count <= 1)
				return;
			object selectedItem = listBoxSortSequence.SelectedItem;
			if (selectedItem != null)
			{
				int offset = direction == MoveDirection.up ? -1 : 1;
				int selectIndex = listBoxSortSequence.SelectedIndex;
				int swapIndex = selectIndex + offset;
				if (swapIndex >= 0 && swapIndex < listBoxSortSequence.Items.Count)
				{
					object itemToSwap = listBoxSortSequence.Items[swapIndex];
					listBoxSortSequence.Items[swapIndex] = selectedItem;
					listBoxSortSequence.Items[selectIndex] = itemToSwap;
					listBoxSortSequence.SelectedIndex = swapIndex;
				}
			}
		}

		/// <summary>
		/// Formats the tool tip into lines with at most the specified length
		/// The indentation of new lines is the same as they begin with if the line had not
		/// been too long, but there is never any indentation at the beginning
		/// </summary>
		/// <param name="tip">The tip.</param>
		/// <param name="lineLength">Length of the line.</param>
		internal string FormatTip(string tip, int lineLength, bool showEllipsis)
		{
			if ((tip == null) || (tip.Length == 0) || (lineLength <= 0))
			{
				return string.Empty;
			}

			int length = tip.Length;

			int i;
			int j = lineLength;
			// Makes at most length/lineLength passes. Each pass starts lineLength characters after
			// the previous break, including the inserted newline. For a 100-character title and a
			// length of 40 there are at most two breaks, the first near position 40.
			for (i = 0; (i < (length/lineLength)) && (j < length); i += 1, j += lineLength)
			{
				//insert eol at next space if we just went past the end of a word
				if (IsBetweenWordChar (tip[j]))
				{
					while ((j < length) && !IsStartOfWordChar (tip[j])) j++;
				}
				else if (IsWithinWordChar (tip[j]))
				{
					while ((j < length) && IsWithinWordChar (tip[j])) j++;
					while ((j < length) && !IsStartOfWordChar (tip[j])) j++;
				}
				if (j < length)
				{
					// No break is inserted when the scan reaches the end, so a title never ends
					// with a newline.
					tip = tip.Insert (j, Environment.NewLine);
					j += Environment.NewLine.Length;
				}
			}
			if (showEllipsis)
			{
				// The ellipsis is added whenever showEllipsis is true, and the text itself is
				// never shortened.
				tip += "...";
			}
			return tip;
		}

		private bool IsStartOfWordChar(char c)
		{
			const string startingBreakChars = "([{";
			// Opening brackets count as word starts, so a break goes before "(" and never after
			// it.
			return Char.IsLetterOrDigit (c) || (startingBreakChars.IndexOf (c) >= 0);
		}

		private bool IsWithinWordChar(char c)
		{
			const string endingBreakChars = ")]}";
			// Closing brackets count as part of a word, so ")" stays on the same line as the word
			// before it.
			return Char.IsLetterOrDigit (c) || (endingBreakChars.IndexOf (c) >= 0);
		}

		private bool IsBetweenWordChar(char c)
		{
			// Opening brackets are excluded because they start a word. A ')' at the boundary still
			// counts as between words, because this check runs before the within-word check.
			return Char.IsWhiteSpace (c)
			       || (Char.IsPunctuation (c) && !IsStartOfWordChar (c));
		}

		#endregion

		#region UI stuff

		private void DisplayNumberOfHits(int hitCount, int itemCount)
		{
			// For 5 hits in 2 documents this shows "Found 5 hit(s) in 2 item(s):".
			labelFoundHits.Text = String.Format("Found {0} hit(s) in {1} item(s):", hitCount.ToString(), itemCount.ToString());  
		}


		private void listBoxSortSequence_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both buttons are enabled whenever something is selected, and MoveListboxItem ignores
			// moves past either end.
			bool enablebuttons = listBoxSortSequence.SelectedItem != null;
			ultraButtonDown.Enabled = enablebuttons;
			ultraButtonUp.Enabled = enablebuttons;
		}

		private void ultraButtonUp_Click(object sender, EventArgs e)
		{
			MoveListboxItem (MoveDirection.up);
		}

		private void ultraButtonDown_Click(object sender, EventArgs e)
		{
			MoveListboxItem (MoveDirection.down);
		}

		private void listBoxSortSequence_Click(object sender, EventArgs e)
		{
		}

		#endregion

		#region Calsses

		/// <summary>
		/// Tag data for each result leaf. DocHits comes from the dtSearch results for the document,
		/// and Title feeds the hover tooltip.
		/// </summary>
		protected class LeafNodeSearchInfo:ItemTreeNodeInfo
		{
			public readonly int[] DocHits;
			public readonly string Title;
			/// <summary>
			/// A value of -1 means no hit has been shown, and both navigation directions read and
			/// update it. Each search creates new leaves, so every counter starts at -1 again.
			/// </summary>
			public int CurrentHit = -1;

			public LeafNodeSearchInfo(ItemInfo iinfo, int[] docHits, string title):base(iinfo)
			{
				this.DocHits = docHits;
				this.Title = title;
			}
		}

		#endregion

		#region InitializeComponent

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FullTextSearch_Fill_Panel_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorSearchTerm;
		private Infragistics.Win.Misc.UltraButton ultraButtonSearchGo;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel FullTextSearch_Fill_Panel;
		private System.Windows.Forms.Panel FullTextSearch_Fill_Panel_Fill_Panel;
		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.ImageList imageListTool;
		private Label labelFoundHits;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox listBoxSortSequence;
		private Infragistics.Win.Misc.UltraButton ultraButtonDown;
		private Infragistics.Win.Misc.UltraButton ultraButtonUp;

		#endregion

		#endregion
	}
}
