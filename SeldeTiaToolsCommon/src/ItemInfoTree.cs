/*
 * The tree the tools show journal items in (Journal Content, Full-Text Search). Init sets the
 * grouping levels (one MetaItemInfo dimension per level); each item becomes a leaf below one group
 * node per level, whose text is the item's value in that dimension. A leaf's Tag is the
 * ItemTreeNodeInfo given to AddItemInfo (or a new one), and its NodeKey is the leaf's key. A
 * double-click on a leaf and a hover on any node are passed to the ITool that holds this control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using SeldeTia.SharedTypes;
using SeldeTia.ToolManager;

namespace SeldeTia.Tools
{
	/// <summary>
	/// A tree of journal items grouped by the dimensions of a MetaItemInfo.
	/// </summary>
	public class ItemInfoTree : UserControl
	{
		private const char Separator = '\u001f';

		private UltraTree ultraTree1;
		private MetaItemInfo _Levels;
		/// <summary>Group nodes by the path of their values, leaves by the item they show.</summary>
		private Dictionary<string, UltraTreeNode> _Groups = new Dictionary<string, UltraTreeNode>();
		private Dictionary<string, UltraTreeNode> _Leaves = new Dictionary<string, UltraTreeNode>();
		private int _NextKey;

		public ItemInfoTree()
		{
			ultraTree1 = new UltraTree();
			ultraTree1.Dock = DockStyle.Fill;
			ultraTree1.HideSelection = false;
			ultraTree1.DoubleClick += new EventHandler(ultraTree1_DoubleClick);
			ultraTree1.MouseHover += new EventHandler(ultraTree1_MouseHover);
			ultraTree1.Click += new EventHandler(ultraTree1_Click);
			Controls.Add(ultraTree1);
			Name = "ItemInfoTree";
		}

		/// <summary>The tree control itself.</summary>
		public UltraTree TreeControl
		{
			get { return ultraTree1; }
		}

		/// <summary>The number of grouping levels set by the last Init.</summary>
		public int NumberOfTreeLevels
		{
			get { return _Levels == null ? 0 : _Levels.NumberOfDimensions; }
		}

		/// <summary>Empties the tree and groups the items added from now on by the given levels.</summary>
		public void Init(MetaItemInfo levels)
		{
			_Levels = levels;
			InitTree();
		}

		/// <summary>Removes all nodes and keeps the levels.</summary>
		public void InitTree()
		{
			ultraTree1.Nodes.Clear();
			_Groups.Clear();
			_Leaves.Clear();
		}

		/// <summary>
		/// Adds a leaf for the item, below its group nodes (made where missing).
		/// </summary>
		/// <returns>false if the tree has no levels or already shows the item.</returns>
		public bool AddItemInfo(ItemInfo iinfo, ItemTreeNodeInfo leafData)
		{
			if (iinfo == null || _Levels == null || _Leaves.ContainsKey(LeafKey(iinfo)))
			{
				return false;
			}
			TreeNodesCollection nodes = ultraTree1.Nodes;
			string path = string.Empty;
			for (int level = 0; level < _Levels.NumberOfDimensions; level++)
			{
				MetaItemInfo.ItemDimension dim = _Levels.GetDimension(level);
				path += iinfo[dim] + Separator;
				UltraTreeNode group;
				if (!_Groups.TryGetValue(path, out group))
				{
					group = nodes.Add(NewKey(), GroupText(iinfo, dim));
					_Groups.Add(path, group);
				}
				nodes = group.Nodes;
			}
			UltraTreeNode leaf = nodes.Add(NewKey(), iinfo[MetaItemInfo.ItemDimension.Time] + " " + iinfo.Topic);
			if (leafData == null)
			{
				leafData = new ItemTreeNodeInfo(iinfo);
			}
			leafData.NodeKey = leaf.Key;
			leaf.Tag = leafData;
			_Leaves.Add(LeafKey(iinfo), leaf);
			return true;
		}

		/// <summary>Removes the item's leaf and the group nodes left empty.</summary>
		public void DeleteItemInfo(ItemInfo iinfo)
		{
			UltraTreeNode node = GetLeafNodeFromItemInfo(iinfo);
			if (node == null)
			{
				return;
			}
			_Leaves.Remove(LeafKey(iinfo));
			while (node != null && !node.HasNodes)
			{
				UltraTreeNode parent = node.Parent;
				node.Remove();
				foreach (KeyValuePair<string, UltraTreeNode> group in _Groups)
				{
					if (group.Value == node)
					{
						_Groups.Remove(group.Key);
						break;
					}
				}
				node = parent;
			}
		}

		public bool ExistsItem(ItemInfo iinfo)
		{
			return GetLeafNodeFromItemInfo(iinfo) != null;
		}

		/// <summary>Opens the branch down to the item's leaf and makes it the active node.</summary>
		public void NavigateTo(ItemInfo iinfo)
		{
			UltraTreeNode leaf = GetLeafNodeFromItemInfo(iinfo);
			if (leaf == null)
			{
				return;
			}
			ExpandParents(leaf);
			ultraTree1.ActiveNode = leaf;
			leaf.BringIntoView();
		}

		/// <summary>
		/// Collapses the groups holding the item, up to the first one that holds another open branch.
		/// </summary>
		public void CollapseBranch(ItemInfo iinfo)
		{
			UltraTreeNode leaf = GetLeafNodeFromItemInfo(iinfo);
			for (UltraTreeNode node = leaf == null ? null : leaf.Parent; node != null; node = node.Parent)
			{
				node.Expanded = false;
				TreeNodesCollection siblings = node.Parent == null ? ultraTree1.Nodes : node.Parent.Nodes;
				foreach (UltraTreeNode sibling in siblings)
				{
					if (sibling.Expanded)
					{
						return;
					}
				}
			}
		}

		/// <summary>Shows the node and opens everything below it.</summary>
		public void ExpandBranch(UltraTreeNode node)
		{
			if (node == null)
			{
				return;
			}
			ExpandParents(node);
			node.ExpandAll();
		}

		/// <summary>Switches the sort order of the top level.</summary>
		public void ToggleSortOrder()
		{
			ToggleSortOrder(0);
		}

		/// <summary>Switches the sort order of the node's level.</summary>
		public void ToggleSortOrder(UltraTreeNode node)
		{
			if (node != null)
			{
				ToggleSortOrder(node.Level);
			}
		}

		/// <summary>The item a leaf shows; null for a group node or no node.</summary>
		public ItemInfo ItemInfoFromNode(UltraTreeNode node)
		{
			ItemTreeNodeInfo info = node == null ? null : node.Tag as ItemTreeNodeInfo;
			return info == null ? null : info.ItemInfo;
		}

		public UltraTreeNode GetLeafNodeFromItemInfo(ItemInfo iinfo)
		{
			UltraTreeNode leaf;
			return iinfo != null && _Leaves.TryGetValue(LeafKey(iinfo), out leaf) ? leaf : null;
		}

		/// <summary>The node itself if it is a leaf, else the first leaf below it.</summary>
		public UltraTreeNode GetFirstLeafNode(UltraTreeNode node)
		{
			while (node != null && !IsLeaf(node))
			{
				node = node.HasNodes ? node.Nodes[0] : null;
			}
			return node;
		}

		/// <summary>The node itself if it is a leaf, else the last leaf below it.</summary>
		public UltraTreeNode GetLastLeafNode(UltraTreeNode node)
		{
			while (node != null && !IsLeaf(node))
			{
				node = node.HasNodes ? node.Nodes[node.Nodes.Count - 1] : null;
			}
			return node;
		}

		/// <summary>The leaf after the given one in the tree's order, or null.</summary>
		public UltraTreeNode GetNextLeafNode(UltraTreeNode leaf)
		{
			for (UltraTreeNode node = leaf; node != null; node = node.Parent)
			{
				if (node.NextNode != null)
				{
					return GetFirstLeafNode((UltraTreeNode)node.NextNode);
				}
			}
			return null;
		}

		/// <summary>The leaf before the given one in the tree's order, or null.</summary>
		public UltraTreeNode GetPreviousLeafNode(UltraTreeNode leaf)
		{
			for (UltraTreeNode node = leaf; node != null; node = node.Parent)
			{
				if (node.PrevNode != null)
				{
					return GetLastLeafNode((UltraTreeNode)node.PrevNode);
				}
			}
			return null;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			ultraTree1.BackColor = BackColor;
		}

		private void ToggleSortOrder(int level)
		{
			NodeLevelOverride levelOverride = ultraTree1.NodeLevelOverrides[level];
			levelOverride.Sort = levelOverride.Sort == SortType.Ascending ? SortType.Descending : SortType.Ascending;
			ultraTree1.RefreshSort();
		}

		private static bool IsLeaf(UltraTreeNode node)
		{
			return node.Tag is ItemTreeNodeInfo;
		}

		private static void ExpandParents(UltraTreeNode node)
		{
			for (UltraTreeNode parent = node.Parent; parent != null; parent = parent.Parent)
			{
				parent.Expanded = true;
			}
		}

		/// <summary>An item is told apart by what ItemInfo.Matches compares.</summary>
		private static string LeafKey(ItemInfo iinfo)
		{
			return iinfo.DateTimeStamp.Ticks.ToString() + Separator + iinfo.Topic + Separator + iinfo.InfoType + Separator + iinfo.ItemType;
		}

		private string NewKey()
		{
			return (_NextKey++).ToString();
		}

		/// <summary>
		/// The item's value in the dimension; day and month with leading digits so that a level
		/// sorted by text is in calendar order, the item type as its plugin's name.
		/// </summary>
		private static string GroupText(ItemInfo iinfo, MetaItemInfo.ItemDimension dim)
		{
			switch (dim)
			{
				case MetaItemInfo.ItemDimension.Day:
					return iinfo.Date.ToString("dd");
				case MetaItemInfo.ItemDimension.Month:
					return iinfo.Date.ToString("MM MMM");
				case MetaItemInfo.ItemDimension.ItemType:
					return PluginManager.PluginManager.PrettyNameFromItemType(iinfo.ItemType);
				default:
					return iinfo[dim];
			}
		}

		/// <summary>The tool this tree is placed in, or null.</summary>
		private ITool GetTool()
		{
			Control parent = Parent;
			while (parent != null && !(parent is ITool))
			{
				parent = parent.Parent;
			}
			return parent as ITool;
		}

		private UltraTreeNode NodeUnderMouse()
		{
			return ultraTree1.GetNodeFromPoint(ultraTree1.PointToClient(Control.MousePosition));
		}

		private void ultraTree1_DoubleClick(object sender, EventArgs e)
		{
			UltraTreeNode node = NodeUnderMouse() ?? ultraTree1.ActiveNode;
			ITool tool = GetTool();
			if (tool != null && node != null && IsLeaf(node))
			{
				tool.ItemDoubleClicked(ItemInfoFromNode(node), (ItemTreeNodeInfo)node.Tag);
			}
		}

		private void ultraTree1_MouseHover(object sender, EventArgs e)
		{
			UltraTreeNode node = NodeUnderMouse();
			ITool tool = GetTool();
			if (tool == null || node == null)
			{
				return;
			}
			ItemTreeNodeInfo info = node.Tag as ItemTreeNodeInfo;
			if (info == null)
			{
				info = new ItemTreeNodeInfo(ItemInfoFromNode(GetFirstLeafNode(node)));
				info.NodeKey = node.Key;
			}
			tool.NodeMouseHover(info);
		}

		private void ultraTree1_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}
	}
}
