/*
 * Hosts a project's localization grid inside a ribbon form, with docked panels around it: an item
 * editor and a project info view tabbed together at the bottom, and a file tree on the left. Setup
 * asks a BaseControlRequest subscriber for the container control, builds the panels and controls,
 * and wires their events. Teardown unhooks and disposes them. Picking a file in the tree filters
 * the grid to that file's items, and focusing a grid cell loads it into the editor and recomputes
 * project info. ReloadData, Refresh, FindText and GetPanels use controls that exist only after
 * Setup has completed with a container.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using Babylon.Properties;

namespace Babylon.VSProject
{
    #region VSProjectView Definition

    public class VSProjectView : IView
    {
        #region Private Variables

        /// <summary>
        /// Main grid, added straight to the base control rather than to a dock panel.
        /// </summary>
        private LocalizationControl _localizationControl;

        private DockManager _dockManager;
        private DockPanel _itemEditPanel;
        private DockPanel _projectInfoPanel;
        private DockPanel _fileTreePanel;
        private ResourceItemEditControl _resourceItemEditControl;
        private FileTreeControl _fileTreeControl;
        private ProjectInfoControl _projectInfoControl;

        /// <summary>
        /// Set by Setup to either accepted project type and cleared by Teardown.
        /// </summary>
        private LocalizationProject _project;
        private Control _baseControl;

        #endregion

        #region Event 'BaseControlRequest'

        /// <summary>
        /// Accessors lock on this instance, so subscribing and unsubscribing from different threads
        /// do not interleave.
        /// </summary>
        private EventHandler<ViewBaseControlRequestEventArgs> _viewBaseControlRequest;

        public event EventHandler<ViewBaseControlRequestEventArgs> BaseControlRequest
        {
            add
            {
                lock (this)
                {
                    _viewBaseControlRequest += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _viewBaseControlRequest -= value;
                }
            }
        }

        /// <summary>
        /// Every subscriber receives the same args object, so the result is whatever e.Control
        /// holds after all of them have run. With no subscribers the result is null, and Setup then
        /// stops before building any controls.
        /// </summary>
        private Control FireBaseControlRequest()
        {
            if (_viewBaseControlRequest != null)
            {
                var e = new ViewBaseControlRequestEventArgs();
                _viewBaseControlRequest(this, e);
                return e.Control;
            }
            return null;
        }

        #endregion

        #region IView Implementation

        #region IView Members

        public bool EnableHorizontalScrolling
        {
            get { return _localizationControl.EnableHorizontalScrolling; }
            set { _localizationControl.EnableHorizontalScrolling = value; }
        }

        public StatusBackcolor StatusBackcolor
        {
            get { return _localizationControl.StatusBackcolor; }
            set { _localizationControl.StatusBackcolor = value; }
        }

        /// <summary>
        /// Write-only; a null scope is rejected before it reaches the grid.
        /// </summary>
        public string StatusScope
        {
            set { if (value == null) throw new ArgumentNullException("value"); _localizationControl.StatusScope = value; }
        }

        #endregion

        #region IView Methods

        /// <summary>
        /// Only a VSLocalizationProject or a BinaryLocalizationProject is accepted; any other
        /// IProject is rejected before any state changes.
        /// </summary>
        public void Setup(IProject project)
        {
            if (project == null) throw new ArgumentNullException("project");
            if (!(project is VSLocalizationProject || project is BinaryProject.BinaryLocalizationProject)) throw new ArgumentException("project is not of type VSLocalizationProject");
            // The project is stored before the container is requested, so it is kept even if Setup
            // returns early.
            _project = project as LocalizationProject;
            _baseControl = FireBaseControlRequest();
            if (_baseControl == null) return;

            // The dock manager is attached to the form that owns the base control.
            _dockManager = new DockManager((_baseControl.Parent as RibbonForm));

            // Layout changes are batched until EndUpdate, after all three panels are configured.
            _dockManager.BeginUpdate();

            _itemEditPanel = _dockManager.AddPanel(DockingStyle.Bottom);
            _itemEditPanel.Text = Babylon.Properties.Resources.txt_ItemEditPanelCaption;
            _itemEditPanel.FloatSize = new Size(900, 230);

            _resourceItemEditControl = new ResourceItemEditControl();
            _resourceItemEditControl.Dock = DockStyle.Fill;
            // Leaving the editor commits its edits.
            _resourceItemEditControl.Leave += _resourceItemEditControl_Leave;

            _itemEditPanel.Height = 230;
            _itemEditPanel.Controls.Add(_resourceItemEditControl);

            _projectInfoPanel = _dockManager.AddPanel(DockingStyle.Bottom);
            _projectInfoPanel.Text = Babylon.Properties.Resources.txt_ProjectInfoPanelCaption;
            _projectInfoPanel.FloatSize = new Size(900, 230);

            _projectInfoControl = new ProjectInfoControl();
            _projectInfoControl.Dock = DockStyle.Fill;
            _projectInfoControl.ActiveLocales = _project.Locales;

            _projectInfoPanel.Controls.Add(_projectInfoControl);

            // Tabs the project info panel with the editor at the bottom, and the next line brings
            // the editor tab to the front.
            _projectInfoPanel.DockAsTab(_itemEditPanel);
            _dockManager.ActivePanel = _itemEditPanel;

            _fileTreePanel = _dockManager.AddPanel(DockingStyle.Left);
            _fileTreePanel.Text = Babylon.Properties.Resources.txt_FileTreePanelCaption;
            _fileTreePanel.Width = 300;
            _fileTreePanel.FloatSize = new Size(300, 700);

            _fileTreeControl = new FileTreeControl();
            _fileTreeControl.ProjectName = _project.Name;
            // The tree is filled from the sorted filename list; ReloadData repeats this step when
            // the data changes.
            _fileTreeControl.ResourceFiles = _project.GetResourceFilenamesSorted();
            _fileTreeControl.Dock = DockStyle.Fill;
            _fileTreeControl.FocusedNodeChanged += _fileTreeControl_FocusedNodeChanged;

            _fileTreePanel.Controls.Add(_fileTreeControl);

            _dockManager.EndUpdate();

            _localizationControl = new LocalizationControl();
            _localizationControl.Dock = DockStyle.Fill;
            _localizationControl.ShowFilenameColumn = false;
            // The grid starts with all project items unfiltered, the same view
            // DisplayItemsByFilePath gives for a null path.
            _localizationControl.Items = _project.Items;
            _localizationControl.ActiveLocales = _project.Locales;
            _localizationControl.ShowFilenameColumn = true;
            _localizationControl.FocusedLocaleItemChanged += _localizationControl_FocusedLocaleItemChanged;
            _localizationControl.DataChanged += _localizationControl_DataChanged;
            _baseControl.Controls.Add(_localizationControl);
            _baseControl.ResetText();
            // Runs once every control exists, pushing current locales and item statistics into the
            // grid and info panel.
            Refresh();
        }

        /// <summary>
        /// The project is cleared first; if Setup stopped early, nothing else was created and the
        /// method returns. Each control is unhooked, removed from its container, then disposed and
        /// nulled.
        /// </summary>
        public void Teardown()
        {
            _project = null;
            if (_baseControl == null) return;

            if (_localizationControl != null)
            {
                _localizationControl.FocusedLocaleItemChanged -= _localizationControl_FocusedLocaleItemChanged;
                _baseControl.Controls.Remove(_localizationControl);
                _localizationControl.Dispose();
                _localizationControl = null;
            }

            if (_resourceItemEditControl != null)
            {
                _resourceItemEditControl.Leave -= _resourceItemEditControl_Leave;
                _itemEditPanel.Controls.Remove(_resourceItemEditControl);
                _resourceItemEditControl.Dispose();
                _resourceItemEditControl = null;
            }

            if (_fileTreeControl != null)
            {
                _fileTreeControl.FocusedNodeChanged -= _fileTreeControl_FocusedNodeChanged;
                _fileTreeControl.Dispose();
                _fileTreeControl = null;
            }

            // Clearing the dock manager removes the panels that hold the remaining controls;
            // disposing it releases it from the host form.
            _dockManager.Clear();
            _dockManager.Dispose();
        }

        /// <summary>
        /// Re-reads the file list, rebuilds the tree and re-applies the filter for the node still
        /// selected. The finally restores the cursor even if a step throws. The inner
        /// DisplayItemsByFilePath call already resets the cursor to Default, before Refresh runs.
        /// </summary>
        public void ReloadData()
        {
            _fileTreeControl.Cursor = Cursors.WaitCursor;
            try
            {
                _fileTreeControl.ResourceFiles = _project.GetResourceFilenamesSorted();
                _fileTreeControl.RebuildTree();
                DisplayItemsByFilePath(_fileTreeControl.GetSelectedFilePath());
                Refresh();
            }
            finally
            {
                _fileTreeControl.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The info panel always reports on all project items, not only the subset the grid shows
        /// for the selected file.
        /// </summary>
        public void Refresh()
        {
            _localizationControl.Refresh();
            _localizationControl.ActiveLocales = _project.Locales;
            _projectInfoControl.ActiveLocales = _project.Locales;
            _projectInfoControl.DisplayInfo(_project.Items);
        }

        /// <summary>
        /// Enumerates the dock panels created in Setup.
        /// </summary>
        public IEnumerator GetPanels()
        {
            return _dockManager.Panels.GetEnumerator();
        }

        public void FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive)
        {
            _localizationControl.FindText(text, continueFind, selectAll, exactMatch, caseSensitive);
        }

        /// <summary>
        /// When a file is selected this is the filtered subset, not the full project list.
        /// </summary>
        public List<ResourceItem> DisplayedResourceItems
        {
            get { return _localizationControl.Items; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A null path shows every project item. Any other path limits the grid to items that
        /// ResourceItemListTools matches to that filename. The grid is redrawn after either
        /// assignment.
        /// </summary>
        private void DisplayItemsByFilePath(string filePath)
        {
            _fileTreeControl.Cursor = Cursors.WaitCursor;
            try
            {
                if (filePath != null)
                {
                    _localizationControl.Items = ResourceItemListTools.GetResourceItemsByFilename(_project.Items, filePath);
                }
                else
                {
                    _localizationControl.Items = _project.Items;
                }
                _localizationControl.Refresh();
            }
            finally
            {
                _fileTreeControl.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The editor receives the focused item together with its locale, and project statistics
        /// are recomputed because the focus change may follow an edit.
        /// </summary>
        private void _localizationControl_FocusedLocaleItemChanged(object sender, FocusedLocaleItemChangedEventArgs e)
        {
            //update item edit control
            _resourceItemEditControl.SetLocaleItem(e.ResourceItem, e.Locale);
            //update project status
            _projectInfoControl.DisplayInfo(_project.Items);
        }

        /// <summary>
        /// Fires when focus leaves the editor, for example when the user clicks back into the grid.
        /// </summary>
        private void _resourceItemEditControl_Leave(object sender, System.EventArgs e)
        {
            _resourceItemEditControl.SaveData();
        }

        private void _fileTreeControl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The tree's node path goes straight to the filter; a null path shows all items.
            DisplayItemsByFilePath(e.Filepath);
        }

        /// <summary>
        /// Only repaints the info panel; statistics are recomputed by DisplayInfo on focus changes
        /// and in Refresh.
        /// </summary>
        private void _localizationControl_DataChanged(object sender, System.EventArgs e)
        {
            _projectInfoControl.Refresh();
        }

        #endregion

        #endregion
    }

    #endregion
}
