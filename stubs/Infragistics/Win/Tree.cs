// Stand-in for the Infragistics WinForms control library (Infragistics.Win.UltraWinTree), written for this project
// over System.Windows.Forms: only the types and members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
    public enum ExpandAllType { Always, OnlyNodesWithChildren }
    public enum NodeStyle { Default, CheckBox }
    public enum TipStyleNode { Default, Show }

    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; }
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(UltraTreeNode node) { NewSelection = node; }
        /// <summary>
        /// NewSelection here is one internal node, unlike Infragistics, where it is a public
        /// collection of the newly selected nodes.
        /// </summary>
        internal UltraTreeNode NewSelection { get; }
    }

    // Settings for a tree, a node collection or a node; images set here show on the nodes they cover.
    public class Override
    {
        Appearance nodeAppearance, expandedNodeAppearance;
        NodeStyle nodeStyle;
        internal event EventHandler Changed;

        void OnChanged(object sender, EventArgs e) => Changed?.Invoke(this, EventArgs.Empty);

        public Appearance NodeAppearance
        {
            get { if (nodeAppearance == null) NodeAppearance = new Appearance(); return nodeAppearance; }
            set { if (nodeAppearance != null) nodeAppearance.Changed -= OnChanged; nodeAppearance = value; if (value != null) value.Changed += OnChanged; OnChanged(this, EventArgs.Empty); }
        }

        public Appearance ExpandedNodeAppearance
        {
            get { if (expandedNodeAppearance == null) ExpandedNodeAppearance = new Appearance(); return expandedNodeAppearance; }
            set { if (expandedNodeAppearance != null) expandedNodeAppearance.Changed -= OnChanged; expandedNodeAppearance = value; if (value != null) value.Changed += OnChanged; OnChanged(this, EventArgs.Empty); }
        }

        public NodeStyle NodeStyle { get => nodeStyle; set { nodeStyle = value; OnChanged(this, EventArgs.Empty); } }
        public TipStyleNode TipStyleNode { get; set; }

        internal Image Image(bool expanded) =>
            (expanded ? expandedNodeAppearance?.ImageValue : null) ?? nodeAppearance?.ImageValue;

        internal void CopyFrom(Override o)
        {
            if (o.nodeAppearance != null) NodeAppearance = (Appearance)o.nodeAppearance.Clone();
            if (o.expandedNodeAppearance != null) ExpandedNodeAppearance = (Appearance)o.expandedNodeAppearance.Clone();
            nodeStyle = o.nodeStyle;
            TipStyleNode = o.TipStyleNode;
        }
    }

    // The nodes of a tree or of a node, kept in the WinForms node collection they stand for.
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        readonly TreeNodeCollection nodes;
        readonly Func<TreeView> tree;
        Override @override;

        internal TreeNodesCollection(TreeNodeCollection nodes, Func<TreeView> tree)
        {
            this.nodes = nodes;
            this.tree = tree;
        }

        public int Count => nodes.Count;
        public UltraTreeNode this[int index] => (UltraTreeNode)nodes[index].Tag;

        public Override Override
        {
            get
            {
                if (@override == null)
                {
                    @override = new Override();
                    @override.Changed += (s, e) => (tree() as UltraTree)?.RefreshNodes();
                }
                return @override;
            }
        }

        internal Override OverrideOrNull => @override;

        public void Add(UltraTreeNode node)
        {
            node.Collection = this;
            nodes.Add(node.Node);
            (tree() as UltraTree)?.RefreshNodes();
        }

        public UltraTreeNode Add(string key, string text)
        {
            var node = new UltraTreeNode(key, text);
            Add(node);
            return node;
        }

        public void Clear() => nodes.Clear();

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            foreach (TreeNode n in nodes) yield return (UltraTreeNode)n.Tag;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraTreeNode : KeyedSubObjectBase
    {
        internal readonly TreeNode Node;
        readonly TreeNodesCollection nodes;
        Override @override;

        public UltraTreeNode() : this(null, null) { }

        public UltraTreeNode(string key, string text)
        {
            Node = new TreeNode(text ?? "") { Tag = this, Name = key ?? "" };
            Key = key;
            nodes = new TreeNodesCollection(Node.Nodes, () => Node.TreeView);
        }

        internal TreeNodesCollection Collection { get; set; }

        public string Text { get => Node.Text; set => Node.Text = value; }
        public TreeNodesCollection Nodes => nodes;
        public UltraTreeNode Parent => Node.Parent?.Tag as UltraTreeNode;
        public bool IsRootLevelNode => Node.Parent == null;

        public bool Selected
        {
            get => Node.TreeView != null && Node.TreeView.SelectedNode == Node;
            // Setting false does nothing in this stub, unlike Infragistics, where it takes the
            // node out of the selection.
            set { if (value && Node.TreeView != null) Node.TreeView.SelectedNode = Node; }
        }

        public CheckState CheckedState
        {
            get => Node.Checked ? CheckState.Checked : CheckState.Unchecked;
            // Indeterminate is stored as unchecked and reads back as Unchecked, unlike
            // Infragistics, whose nodes keep all three check states.
            set => Node.Checked = value == CheckState.Checked;
        }

        public Override Override
        {
            get
            {
                if (@override == null)
                {
                    @override = new Override();
                    @override.Changed += (s, e) => (Node.TreeView as UltraTree)?.RefreshNodes();
                }
                return @override;
            }
        }

        internal Override OverrideOrNull => @override;

        // A copy of this node and its descendants, in no tree.
        public object Clone()
        {
            var copy = new UltraTreeNode(Key, Text);
            copy.Node.Checked = Node.Checked;
            if (@override != null) copy.Override.CopyFrom(@override);
            if (nodes.OverrideOrNull != null) copy.Nodes.Override.CopyFrom(nodes.OverrideOrNull);
            foreach (var child in nodes) copy.Nodes.Add((UltraTreeNode)child.Clone());
            if (Node.IsExpanded) copy.Node.Expand();
            return copy;
        }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        readonly TreeNodesCollection nodes;
        readonly Override @override = new Override();
        Size rightImagesSize;
        bool refreshing;

        public UltraTree()
        {
            nodes = new TreeNodesCollection(base.Nodes, () => this);
            @override.Changed += (s, e) => RefreshNodes();
            HideSelection = false;
        }

        public new TreeNodesCollection Nodes => nodes;
        public Override Override => @override;

        public UltraTreeNode ActiveNode
        {
            get => SelectedNode?.Tag as UltraTreeNode;
            set => SelectedNode = value?.Node;
        }

        public Size LeftImagesSize
        {
            get => ImageList?.ImageSize ?? Size.Empty;
            set { EnsureImageList().ImageSize = value; }
        }

        public Size RightImagesSize { get => rightImagesSize; set => rightImagesSize = value; }

        public new event AfterNodeChangedEventHandler AfterCheck;
        public new event AfterNodeChangedEventHandler AfterCollapse;
        public new event AfterNodeChangedEventHandler AfterExpand;
        public new event AfterNodeSelectEventHandler AfterSelect;

        public new void ExpandAll() => base.ExpandAll();

        public void ExpandAll(ExpandAllType type)
        {
            if (type == ExpandAllType.Always) base.ExpandAll();
            else foreach (var n in nodes) ExpandWithChildren(n);
        }

        static void ExpandWithChildren(UltraTreeNode node)
        {
            if (node.Nodes.Count == 0) return;
            node.Node.Expand();
            foreach (var child in node.Nodes) ExpandWithChildren(child);
        }

        ImageList EnsureImageList()
        {
            if (ImageList == null) ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            return ImageList;
        }

        // Shows on each node the image its own, its collection's or the tree's settings give it.
        internal void RefreshNodes()
        {
            if (refreshing) return;
            refreshing = true;
            try
            {
                // Only the tree's own Override chooses check boxes and tool tips, and it does so
                // for every node at once. NodeStyle and TipStyleNode set on a node or a node
                // collection are ignored in this stub, unlike Infragistics, where they apply to
                // the nodes they cover.
                bool checkBoxes = @override.NodeStyle == NodeStyle.CheckBox, tips = @override.TipStyleNode == TipStyleNode.Show;
                if (CheckBoxes != checkBoxes) CheckBoxes = checkBoxes;
                if (ShowNodeToolTips != tips) ShowNodeToolTips = tips;
                foreach (var n in nodes) RefreshNode(n, nodes);
            }
            finally { refreshing = false; }
        }

        void RefreshNode(UltraTreeNode node, TreeNodesCollection collection)
        {
            bool expanded = node.Node.IsExpanded;
            var image = node.OverrideOrNull?.Image(expanded) ?? collection.OverrideOrNull?.Image(expanded) ?? @override.Image(expanded);
            string key = "";
            if (image != null)
            {
                var list = EnsureImageList();
                key = "img" + image.GetHashCode();
                if (!list.Images.ContainsKey(key)) list.Images.Add(key, image);
            }
            if (node.Node.ImageKey != key) { node.Node.ImageKey = key; node.Node.SelectedImageKey = key; }
            if (ShowNodeToolTips && node.Node.ToolTipText != node.Text) node.Node.ToolTipText = node.Text;
            foreach (var child in node.Nodes) RefreshNode(child, node.Nodes);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            AfterCheck?.Invoke(this, new NodeEventArgs(e.Node?.Tag as UltraTreeNode));
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            RefreshNodes();
            AfterCollapse?.Invoke(this, new NodeEventArgs(e.Node?.Tag as UltraTreeNode));
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            RefreshNodes();
            AfterExpand?.Invoke(this, new NodeEventArgs(e.Node?.Tag as UltraTreeNode));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new SelectEventArgs(e.Node?.Tag as UltraTreeNode));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
