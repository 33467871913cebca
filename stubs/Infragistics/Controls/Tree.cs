// Stand-in for Infragistics.Win.UltraWinTree of the commercial Infragistics WinForms library: a
// keyed tree on the WinForms TreeView, with per-level sorting, written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum SortType { None, Ascending, Descending }
    public enum Scrollbar { Default, VerticalAsNeeded }

    public class NodeLevelOverride
    {
        public SortType Sort { get; set; }
    }

    /// <summary>One override per tree level, made on first use.</summary>
    public class NodeLevelOverridesCollection
    {
        readonly List<NodeLevelOverride> levels = new List<NodeLevelOverride>();

        public NodeLevelOverride this[int level]
        {
            get
            {
                while (levels.Count <= level)
                    levels.Add(new NodeLevelOverride());
                return levels[level];
            }
        }

        internal SortType SortOf(int level)
        {
            return level < levels.Count ? levels[level].Sort : SortType.None;
        }
    }

    /// <summary>The child nodes of a tree or node. A node added to a sorted level goes to its
    /// sorted place.</summary>
    public class TreeNodesCollection : IEnumerable
    {
        readonly TreeNodeCollection nodes;
        readonly UltraTree tree;
        readonly UltraTreeNode parent;

        internal TreeNodesCollection(TreeNodeCollection nodes, UltraTree tree, UltraTreeNode parent)
        {
            this.nodes = nodes;
            this.tree = tree;
            this.parent = parent;
        }

        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index]; } }

        public UltraTreeNode this[string key]
        {
            get { int i = nodes.IndexOfKey(key); return i < 0 ? null : (UltraTreeNode)nodes[i]; }
        }

        public bool Exists(string key) { return nodes.ContainsKey(key); }

        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            UltraTree owner = tree ?? (parent == null ? null : parent.Control);
            SortType sort = owner == null ? SortType.None : owner.NodeLevelOverrides.SortOf(parent == null ? 0 : parent.Level + 1);
            int index = nodes.Count;
            if (sort != SortType.None)
                while (index > 0 && UltraTree.Compare(sort, (UltraTreeNode)nodes[index - 1], node) > 0)
                    index--;
            nodes.Insert(index, node);
            return node;
        }

        public void Remove(UltraTreeNode node) { nodes.Remove(node); }
        public void Clear() { nodes.Clear(); }

        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    /// <summary>A TreeNode with a Key (the TreeNode's Name).</summary>
    public class UltraTreeNode : TreeNode
    {
        public UltraTreeNode() { }

        public UltraTreeNode(string key, string text) : base(text)
        {
            Name = key;
        }

        public string Key
        {
            get { return Name; }
            set { Name = value; }
        }

        public new TreeNodesCollection Nodes
        {
            get { return new TreeNodesCollection(base.Nodes, null, this); }
        }

        public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }

        public UltraTree Control { get { return TreeView as UltraTree; } }

        public bool HasNodes { get { return base.Nodes.Count > 0; } }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set
            {
                if (TreeView == null)
                    return;
                if (value)
                    TreeView.SelectedNode = this;
                else if (IsSelected)
                    TreeView.SelectedNode = null;
            }
        }

        public void BringIntoView() { EnsureVisible(); }
        public void BringIntoView(bool includeChildren) { EnsureVisible(); }
    }

    /// <summary>A TreeView of UltraTreeNodes: ActiveNode is the selected node; RefreshSort orders
    /// each level by text as its NodeLevelOverride says.</summary>
    public class UltraTree : TreeView
    {
        readonly NodeLevelOverridesCollection nodeLevelOverrides = new NodeLevelOverridesCollection();

        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes, this, null); } }
        public NodeLevelOverridesCollection NodeLevelOverrides { get { return nodeLevelOverrides; } }
        public bool AllowAutoDragScrolling { get; set; }
        public bool AllowKeyboardSearch { get; set; }

        public new Scrollbar Scrollable { get; set; }

        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set { SelectedNode = value; }
        }

        public UltraTreeNode GetNodeByKey(string key)
        {
            TreeNode[] found = base.Nodes.Find(key, true);
            return found.Length == 0 ? null : found[0] as UltraTreeNode;
        }

        public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeAt(point) as UltraTreeNode; }

        public void RefreshSort()
        {
            TreeNode selected = SelectedNode;
            BeginUpdate();
            Sort(base.Nodes, 0);
            EndUpdate();
            SelectedNode = selected;
        }

        void Sort(TreeNodeCollection nodes, int level)
        {
            SortType sort = nodeLevelOverrides.SortOf(level);
            if (sort != SortType.None && nodes.Count > 1)
            {
                List<TreeNode> list = new List<TreeNode>();
                foreach (TreeNode node in nodes)
                    list.Add(node);
                List<TreeNode> sorted = new List<TreeNode>(list);
                StableSort(sorted, sort);
                bool moved = false;
                for (int i = 0; i < list.Count; i++)
                    moved |= list[i] != sorted[i];
                if (moved)
                {
                    List<TreeNode> expanded = new List<TreeNode>();
                    foreach (TreeNode node in list)
                        CollectExpanded(node, expanded);
                    nodes.Clear();
                    nodes.AddRange(sorted.ToArray());
                    foreach (TreeNode node in expanded)
                        node.Expand();
                }
            }
            foreach (TreeNode node in nodes)
                Sort(node.Nodes, level + 1);
        }

        static void CollectExpanded(TreeNode node, List<TreeNode> expanded)
        {
            if (node.IsExpanded)
                expanded.Add(node);
            foreach (TreeNode child in node.Nodes)
                CollectExpanded(child, expanded);
        }

        /// <summary>A stable sort: nodes of equal text keep their order.</summary>
        static void StableSort(List<TreeNode> list, SortType sort)
        {
            for (int i = 1; i < list.Count; i++)
            {
                TreeNode node = list[i];
                int j = i;
                while (j > 0 && Compare(sort, list[j - 1], node) > 0)
                {
                    list[j] = list[j - 1];
                    j--;
                }
                list[j] = node;
            }
        }

        internal static int Compare(SortType sort, TreeNode a, TreeNode b)
        {
            int c = string.Compare(a.Text, b.Text, StringComparison.CurrentCulture);
            return sort == SortType.Descending ? -c : c;
        }
    }
}
