/*
 * Shows a list of dotted resource file names as a tree, grouping names into folder nodes by their
 * leading segments, and reports the focused node's dotted name through an event. Setting
 * ResourceFiles calls RebuildTree, which adds a root labeled with ProjectName and lets BuildTree
 * recurse over the names. GetNodeFilePath walks from a node back up to join the labels into a
 * dotted name again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Babylon
{
	public class FileTreeControl : UserControl
	{
		string _projectName;
		private DevExpress.XtraTreeList.TreeList treeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn;
		private DevExpress.Utils.ImageCollection imageCollection;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// RebuildTree reads this list, so changes made to it in place show only after RebuildTree
		/// runs again.
		/// </summary>
		List<string> _resourceFiles = new List<string>();

		public FileTreeControl()
		{
			InitializeComponent();
			SetupControl();
		}

		public List<string> ResourceFiles
		{
			get { return _resourceFiles; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				_resourceFiles = value;
				RebuildTree();
			}
		}

		public string ProjectName
		{
			get { return _projectName; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				_projectName = value;
			}
		}

		private void SetupControl() 
		{
		
		}

		public void RebuildTree() 
		{
			treeList.Nodes.Clear();
			TreeListNode root = treeList.AppendNode(new object[] { this._projectName }, null);
			// Image 1 marks the root and folders; file nodes use image 0.
			root.ImageIndex = 1;
			root.SelectImageIndex = 1;
			BuildTree(ResourceFiles, root);
			root.Expanded = true;
			// Opens the root and its first child so the top two levels show.
			if (root.FirstNode != null)
				root.FirstNode.Expanded = true;
		}

		/// <summary>
		/// Names with three or more segments are stripped of their first segment and collected into
		/// a run. A run becomes a folder node, recursed on, when the first segment changes or the
		/// list ends. Shorter names become file nodes at once, so they come before folders at the
		/// same level. E.g. App.Forms.Main.resx, App.Strings.resx, Lib.Text.resx give folder App
		/// (Strings.resx, then folder Forms with Main.resx) and folder Lib (Text.resx).
		/// </summary>
		private void BuildTree(List<string> files, TreeListNode parentNode)
		{
			string previousNamespace = "";
			char delimiter = '.';
			List<string> rootNodes = new List<string>();
			foreach (string file in files)
			{
				string nameSpace = this.GetNamespace(file);
				if (nameSpace == "")
				{
					TreeListNode child = treeList.AppendNode(new object[] { file }, parentNode);
					child.ImageIndex = 0;
					child.SelectImageIndex = 0;
				}
				else
				{
					string current = nameSpace.Split(new char[] { delimiter }, 2)[0];
					if (previousNamespace != "")
					{
						// Only adjacent names join a run, so the same segment met later opens a
						// second folder. The folder label keeps the casing of the run's first
						// name.
						if (previousNamespace.ToLower() != current.ToLower())
						{
							TreeListNode child = treeList.AppendNode(new object[] { previousNamespace }, parentNode);
							child.ImageIndex = 1;
							child.SelectImageIndex = 1;
							BuildTree(rootNodes, child);
							rootNodes.Clear();
							previousNamespace = current;
							rootNodes.Add(file.Split(new char[] { delimiter }, 2)[1]);
						}
						else
						{
							rootNodes.Add(file.Split(new char[] { delimiter }, 2)[1]);
						}
					}
					else
					{
						previousNamespace = current;
						rootNodes.Add(file.Split(new char[] { delimiter }, 2)[1]);
					}
				}
			}
			// Flushes the last run, which no segment change closed.
			if (rootNodes.Count > 0)
			{
				TreeListNode child = treeList.AppendNode(new object[] { previousNamespace }, parentNode);
				child.ImageIndex = 1;
				child.SelectImageIndex = 1;
				BuildTree(rootNodes, child);
			}
		}

		public event EventHandler<FocusedNodeChangedEventArgs> FocusedNodeChanged;

		private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if (e.Node != null)
			{
				// A focused root still raises the event, with a null path.
				this.FireFocusedNodeChanged(this.GetNodeFilePath(e.Node));
			}

		}

		private void FireFocusedNodeChanged(string filepath)
		{
			// Raising is skipped when no handler is attached.
			if (FocusedNodeChanged != null)
				this.FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(filepath));
		}

		/// <summary>
		/// The path of the focused node, as FocusedNodeChanged reports it; null for the root or
		/// when no node is focused.
		/// </summary>
		public string GetSelectedFilePath()
		{
			return treeList.FocusedNode == null ? null : GetNodeFilePath(treeList.FocusedNode);
		}

		private string GetNodeFilePath(TreeListNode targetNode)
		{
			if (targetNode.ParentNode == null)
				return null;
			TreeListNode current = targetNode;
			string path = targetNode.GetValue(this.treeListColumn).ToString();
			// The loop stops below the root so the project name never enters the path. E.g.
			// Main.resx under Forms under App gives App.Forms.Main.resx. A folder node gives its
			// partial name, such as App.Forms.
			while (current.ParentNode != null && current.ParentNode.ParentNode != null)
			{
				current = current.ParentNode;
				path = current.GetValue(this.treeListColumn).ToString() + '.' + path;
			}
			return path;
		}

		/// <summary>
		/// Returns all segments but the last two, so A.B.Strings.resx gives A.B. Names with fewer
		/// than three non-empty segments give an empty string, which BuildTree treats as a file at
		/// its level.
		/// </summary>
		private string GetNamespace(string name)
		{
			string[] parts = name.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

			if (parts.Length < 3)
			{
				return "";
			}
			string nameSpace = "";
			for (int i = 0; i < parts.Length - 2; i++)
			{
				nameSpace += parts[i] + '.';
			}
			return nameSpace.TrimEnd(new char[] { '.' });
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileTreeControl));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn});
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "treeList";
            this.treeList.BeginUnboundLoad();
            this.treeList.AppendNode(new object[] {
            "test"}, -1);
            this.treeList.AppendNode(new object[] {
            "a"}, 0);
            this.treeList.AppendNode(new object[] {
            "b"}, 0);
            this.treeList.AppendNode(new object[] {
            "c"}, 0);
            this.treeList.AppendNode(new object[] {
            "d"}, 0);
            this.treeList.EndUnboundLoad();
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsBehavior.ImmediateEditor = false;
            this.treeList.OptionsBehavior.ResizeNodes = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.SelectImageList = this.imageCollection;
            this.treeList.Size = new System.Drawing.Size(382, 303);
            this.treeList.TabIndex = 0;
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            // 
            // treeListColumn
            // 
            this.treeListColumn.Caption = "Resource files";
            this.treeListColumn.FieldName = "Resource files";
            this.treeListColumn.MinWidth = 55;
            this.treeListColumn.Name = "treeListColumn";
            this.treeListColumn.OptionsColumn.AllowEdit = false;
            this.treeListColumn.OptionsColumn.AllowMove = false;
            this.treeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn.OptionsColumn.AllowSize = false;
            this.treeListColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn.Visible = true;
            this.treeListColumn.VisibleIndex = 0;
            this.treeListColumn.Width = 361;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // FileTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Name = "FileTreeControl";
            this.Size = new System.Drawing.Size(382, 303);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
