// Stand-in for DevExpress, which no package registry serves: an unbound tree list shown by a Windows Forms
// TreeView (the first visible column's values are the node texts; no column headers).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowSize { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        /// <summary>
        /// Width, MinWidth and the options are only stored. No column is drawn here, and only one
        /// column's value becomes each node's text, while DevExpress shows every visible column in
        /// a cell of its own.
        /// </summary>
        public int Width { get; set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly TreeNode TreeNode;
        internal readonly object[] Values;
        private readonly TreeList _owner;

        internal TreeListNode(TreeList owner, object[] values)
        {
            _owner = owner;
            Values = values ?? new object[0];
            TreeNode = new TreeNode { Tag = this };
        }

        public int ImageIndex { get => TreeNode.ImageIndex; set => TreeNode.ImageIndex = value; }
        public int SelectImageIndex { get => TreeNode.SelectedImageIndex; set => TreeNode.SelectedImageIndex = value; }
        public bool Expanded { get => TreeNode.IsExpanded; set { if (value) TreeNode.Expand(); else TreeNode.Collapse(); } }
        public TreeListNode FirstNode => (TreeListNode)TreeNode.FirstNode?.Tag;
        public TreeListNode ParentNode => (TreeListNode)TreeNode.Parent?.Tag;

        public object GetValue(TreeListColumn column)
        {
            int index = _owner.Columns.IndexOf(column);
            return index >= 0 && index < Values.Length ? Values[index] : null;
        }
    }

    public class TreeListNodes
    {
        private readonly TreeList _owner;
        internal TreeListNodes(TreeList owner) { _owner = owner; }
        public void Clear() => _owner.ClearNodes();
    }
}

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Never read; this stub's tree never edits nodes, while DevExpress lets cells be edited in
        /// place when Editable is true.
        /// </summary>
        public bool Editable { get; set; }
        public bool ImmediateEditor { get; set; }
        public bool ResizeNodes { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        /// <summary>
        /// Never read; the tree shows no column headers whatever this is, while DevExpress shows
        /// the header row when this is true.
        /// </summary>
        public bool ShowColumns { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    /// <summary>
    /// A tree of nodes holding one value per column. AppendNode gives nodes ids in order of creation
    /// (Nodes.Clear starts again from 0); FocusedNodeChanged follows the selection.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        internal readonly TreeView Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = BorderStyle.None };
        private readonly List<TreeListNode> _byId = new List<TreeListNode>();
        private object _selectImageList;

        public TreeList()
        {
            Controls.Add(Tree);
            Nodes = new TreeListNodes(this);
            Tree.AfterSelect += delegate
            {
                FocusedNode = (TreeListNode)Tree.SelectedNode?.Tag;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(FocusedNode));
            };
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListNodes Nodes { get; }
        public TreeListNode FocusedNode { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public object SelectImageList { get => _selectImageList; set { _selectImageList = value; UpdateImages(); } }

        public TreeListNode AppendNode(object[] values, int parentNodeId)
            => AppendNode(values, parentNodeId >= 0 && parentNodeId < _byId.Count ? _byId[parentNodeId] : null);

        public TreeListNode AppendNode(object[] values, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, values);
            TreeListColumn shown = DisplayColumn();
            node.TreeNode.Text = Convert.ToString(shown != null ? node.GetValue(shown) : node.Values.FirstOrDefault());
            _byId.Add(node);
            (parentNode == null ? Tree.Nodes : parentNode.TreeNode.Nodes).Add(node.TreeNode);
            return node;
        }

        public void BeginUnboundLoad() => Tree.BeginUpdate();
        public void EndUnboundLoad() => Tree.EndUpdate();
        public void BeginInit() { }
        public void EndInit() => UpdateImages();

        internal void ClearNodes()
        {
            Tree.Nodes.Clear();
            _byId.Clear();
            FocusedNode = null;
        }

        private TreeListColumn DisplayColumn()
            => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault() ?? Columns.FirstOrDefault();

        private void UpdateImages()
        {
            List<Image> images = (_selectImageList as ImageCollection)?.Images;
            Tree.ImageList = null;
            if (images == null || images.Count == 0) return;
            Tree.ImageList = new ImageList { ImageSize = images[0].Size, ColorDepth = ColorDepth.Depth32Bit };
            Tree.ImageList.Images.AddRange(images.ToArray());
        }
    }
}
