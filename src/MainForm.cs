/*
 * The main window of a localization editor: ribbon and menu handlers forward to private methods
 * that create, open, save and close a project through ProjectManager.Instance and build an IView
 * to display it. The current view is kept in _view. Each new or opened project gets a fresh view
 * wired to view_BaseControlRequest, which hands it mainPanelControl, and its project's HasChanged
 * event is wired to refresh the ribbon. After a project is created, opened or closed,
 * UpdateControls, UpdateStatusBarEditItem and UpdateWindowMenuItems run in that order to re-sync
 * the ribbon items, the status-scope combo and the Windows submenu. Closing offers to save changed
 * work, and a cancelled close also cancels form closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using Babylon.Properties;
using Babylon.VSProject;
using Babylon.BinaryProject;


namespace Babylon
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// View of the current project, replaced on every new or open. Handlers that use it (status
		/// scope, scrolling, colours, find, verify) depend on UpdateControls disabling their items
		/// while no project is open.
		/// </summary>
		IView _view;
		/// <summary>
		/// Re-entrancy flag for OpenProject. It is set for the whole body and cleared in a finally
		/// block, so a second open started while one is running returns at once.
		/// </summary>
		bool _busy;
		List<ResourceItem> _items = new List<ResourceItem>();
		List<ResourceFile> _files = new List<ResourceFile>();

		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A view raises this to ask where to place its controls, and every view is given the same
		/// mainPanelControl.
		/// </summary>
		private void view_BaseControlRequest(object sender, ViewBaseControlRequestEventArgs e)
		{
			e.Control = mainPanelControl;
		}

		private void newBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			NewVSProject();
		}

		private void newBinaryBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			NewBinaryProject();
		}

		private void openBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			OpenProject(null);
		}

		private void saveBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SaveProject();
		}

		private void closeBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CloseProject();
		}

		private void ExitBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Exit();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			UpdateControls();			
		}

		/// <summary>
		/// Subscribed to each project's HasChanged, so the Save enablement and the document caption
		/// follow edits as they happen.
		/// </summary>
		private void Project_HasChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}
        
        private void addLocaleBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddLocale();
        }

        private void removeLocaleBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RemoveLocale();
        }

		/// <summary>
		/// Maps the combo selection to the view's StatusScope. Picking the all-locales entry sets
		/// the scope to "", and picking "de" sets "de". A null value appears while
		/// UpdateStatusBarEditItem clears the combo and is ignored.
		/// </summary>
		private void statusBarEditItem_EditValueChanged(object sender, EventArgs e)
		{
			if (statusBarEditItem.EditValue == null)
			{
				return;
			}
			string value = statusBarEditItem.EditValue.ToString();
			if (value == Babylon.Properties.Resources.txt_StatusScopeAllLocales)
			{
				value = "";
			}
			_view.StatusScope = value;
		}

		private void horizontalScrollBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A checked item turns horizontal scrolling on.
			_view.EnableHorizontalScrolling = (e.Item as BarCheckItem).Checked;
		}
        
        /// <summary>
        /// The two colour toggles act as a mutually exclusive pair. The guard keeps this handler
        /// away from _view when no project is open, which is the case when CloseProject unchecks
        /// both items.
        /// </summary>
        private void qualityStatusColorsBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ProjectManager.Instance.IsProjectOpen())
            { return; }

            if ((e.Item as BarCheckItem).Checked)
            {
                // The other toggle is unchecked before the colour is assigned. If that raises the
                // other handler, it sets None first, and the next line still leaves QualityStatus
                // in effect.
                this.translationStatusBackcolorsBarCheckItem.Checked = false;
                _view.StatusBackcolor = StatusBackcolor.QualityStatus;
            }
            else
            {
                _view.StatusBackcolor = StatusBackcolor.None;
            }
        }

        private void translationStatusBackcolorsBarCheckItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ProjectManager.Instance.IsProjectOpen())
            { return; }

            if ((e.Item as BarCheckItem).Checked)
            {
                // Same ordering as the quality handler, so TranslationStatus is the value left in
                // effect.
                this.qualityStatusColorsBarCheckItem.Checked = false;
                _view.StatusBackcolor = StatusBackcolor.TranslationStatus;
            }
            else
            {
                _view.StatusBackcolor = StatusBackcolor.None;
            }
        }

        private void synchBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SynchronizeProject();
        }

		/// <summary>
		/// A close that the user cancels at the save prompt, or whose save does not succeed, keeps
		/// the form open.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ((ProjectManager.Instance.IsProjectOpen()) && (!CloseProject()))
			{
				e.Cancel = true;
			}
		}

		private void updateBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			UpdateResourceFiles();
		}

		/// <summary>
		/// Each dynamically built window item carries its DockPanel in Tag, and this handler shows
		/// that panel.
		/// </summary>
		private void windowItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			(e.Item.Tag as DockPanel).Show();
		}

		private void generateBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			GenerateSatelliteAssemblies();
		}

		private void findBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			FindText();
		}

		private void projectPropertiesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenProjectProperties();
		}

		private void verifyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Verify();
		}

		private void importBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Import();
		}
		
		private void copyrightBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowAbout();
		}

		private void helpBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// GetCommandLineArgs puts the executable path at index 0, so for "app.exe proj.vslp" the
		/// project opened is proj.vslp. Any further arguments are ignored.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			string[] args = Environment.GetCommandLineArgs();
			if (args.Length > 1)
			{
				OpenProject(args[1]);
			}
		}

		/// <summary>
		/// Derives every item's enabled state from three inputs: whether a project is open, the
		/// project's capabilities, and whether the translator edition is running. For example, a
		/// translator with a project that has Synchronize and Update gets Synchronize disabled but
		/// Verify enabled.
		/// </summary>
		private void UpdateControls()
		{
			bool isProjectOpen = ProjectManager.Instance.IsProjectOpen();
			IProject project = ProjectManager.Instance.Project;
			bool isTranslator = LicenseManager.Instance.IsTranslatorEdition();

			if (isProjectOpen)
			{
				this.ribbonControl.ApplicationCaption = Babylon.Properties.Resources.txt_ApplicationName;
				this.ribbonControl.ApplicationDocumentCaption = project.Name;
			}
			else
			{
				this.ribbonControl.ApplicationCaption = Babylon.Properties.Resources.txt_ApplicationName;
				this.ribbonControl.ApplicationDocumentCaption = "";
			}

			closeBarButtonItem.Enabled = isProjectOpen;
			closeAppMenuBarButtonItem.Enabled = closeBarButtonItem.Enabled;

			// Save is offered only while the open project reports unsaved changes, and the
			// application-menu copy mirrors it.
			saveBarButtonItem.Enabled = (isProjectOpen && ProjectManager.Instance.Project.Changed);
			saveAppMenuBarButtonItem.Enabled = saveBarButtonItem.Enabled;

			addLocaleBarButtonItem.Enabled = isProjectOpen && project.HasCapability(ProjectCapabilities.AddRemoveLocale);
			removeLocaleBarButtonItem.Enabled = isProjectOpen && project.HasCapability(ProjectCapabilities.AddRemoveLocale);
			
			statusBarEditItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.ItemStatus));
			horizontalScrollBarCheckItem.Enabled = isProjectOpen;
			qualityStatusColorsBarCheckItem.Enabled = isProjectOpen && project.HasCapability(ProjectCapabilities.ItemStatus);
			translationStatusBackcolorsBarCheckItem.Enabled = isProjectOpen && project.HasCapability(ProjectCapabilities.ItemStatus);

			// The translator edition blocks Synchronize, Update, Properties, Import and New,
			// whatever the project can do.
			synchBarButtonItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.Synchronize) && !isTranslator);
			updateBarButtonItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.Update) && !isTranslator);
			verifyBarButtonItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.Update));
			generateBarButtonItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.Generate));
			projectPropertiesBarButtonItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.Properties) && !isTranslator);
			
			importBarButtonItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.Synchronize) && !isTranslator);
			// Find is gated by the ImportExport capability.
			findBarButtonItem.Enabled = (isProjectOpen && project.HasCapability(ProjectCapabilities.ImportExport));

            newBarButtonItem.Enabled = !isTranslator;
            newAppMenuBarButtonItem.Enabled = newBarButtonItem.Enabled;

			// The status-bar caption shows the licensee, a demo notice, or the translator notice.
			if (!isTranslator)
			{
				if (LicenseManager.Instance.HasLicense())
				{
					licenseBarStaticItem.Caption = String.Format(Babylon.Properties.Resources.txt_License, LicenseManager.Instance.Licensee);
				}
				else
				{
					licenseBarStaticItem.Caption = Babylon.Properties.Resources.txt_DemoLicense;
				}
			}
			else
			{
				licenseBarStaticItem.Caption = Babylon.Properties.Resources.txt_TranslatorLicense;
			}

			copyrightBarButtonItem.Caption = Babylon.Properties.Resources.txt_StandardCopyright;
		}

		/// <summary>
		/// Rebuilds the scope combo from scratch. With locales {"", "de", "fr"}, the items become
		/// [all-locales, de, fr], and the empty locale is skipped. The value is set to null and
		/// then to all-locales. If the edit item raises EditValueChanged for these assignments, the
		/// null is ignored and the view's scope resets to "".
		/// </summary>
		private void UpdateStatusBarEditItem()
		{
			(statusBarEditItem.Edit as RepositoryItemComboBox).Items.Clear();
			statusBarEditItem.EditValue = null;
			if (ProjectManager.Instance.IsProjectOpen())
			{
				(statusBarEditItem.Edit as RepositoryItemComboBox).Items.Add(Babylon.Properties.Resources.txt_StatusScopeAllLocales);
				statusBarEditItem.EditValue = Babylon.Properties.Resources.txt_StatusScopeAllLocales;
				foreach (string locale in ProjectManager.Instance.Project.Locales)
				{
					if (locale != "")
					{
						(statusBarEditItem.Edit as RepositoryItemComboBox).Items.Add(locale);
					}
				}
			}
		}

		/// <summary>
		/// Resource-file views have no dock panels, so the submenu is left untouched for them.
		/// Otherwise it is rebuilt from the view's panels.
		/// </summary>
		private void UpdateWindowMenuItems()
		{
			if (_view is ResourceFileView)
			{
				return;
			}
			windowsBarSubItem.ItemLinks.Clear();

			IEnumerator en; 
			// Any view other than a VS project view is treated as a binary project view here.
			if (_view is VSProjectView)
			{
				en = (_view as VSProjectView).GetPanels();
			}
			else
			{
				en = (_view as BinaryProjectView).GetPanels();
			}
			while (en.MoveNext())
			{
				// Only panels that have a ControlContainer get a menu entry.
				if ((en.Current as DockPanel).ControlContainer != null)
				{
					BarButtonItem windowItem = new BarButtonItem();
					windowItem.Caption = (en.Current as DockPanel).Text;
					windowItem.Tag = en.Current;
					windowItem.ItemClick += new ItemClickEventHandler(windowItem_ItemClick);
					windowsBarSubItem.AddItem(windowItem);
				}
			}
		}

        /// <summary>
        /// A current project must close successfully first, so a cancelled save prompt aborts the
        /// new project. Cancelling the dialog also leaves things as they are.
        /// </summary>
        private void NewVSProject()
        {
            if ((ProjectManager.Instance.IsProjectOpen()) && (!CloseProject()))
            { return; }

            NewVSProjectDlg newProjectDlg = new NewVSProjectDlg();
            if (newProjectDlg.ShowDialog(this) != DialogResult.OK)
            { return; }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Returning here still restores the cursor through finally, but it skips the
                // control updates below.
                if (!ProjectManager.Instance.CreateVSLocalizationProject(newProjectDlg.VSProjectFile))
                { return; }

                _view = new VSProjectView();
                // The handler is subscribed before Setup, so a base-control request raised during
                // Setup finds mainPanelControl.
                _view.BaseControlRequest += new EventHandler<ViewBaseControlRequestEventArgs>(this.view_BaseControlRequest);
                _view.Setup(ProjectManager.Instance.Project as VSLocalizationProject);
                ProjectManager.Instance.Project.HasChanged += new EventHandler(Project_HasChanged);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            UpdateControls();
            UpdateStatusBarEditItem();
            UpdateWindowMenuItems();
        }

		private void NewBinaryProject()
		{
			if ((ProjectManager.Instance.IsProjectOpen()) && (!CloseProject()))
			{ return; }

			// The dialog is shared, so its extension, filter and title are set again each time,
			// and FileName is cleared so no earlier choice is preselected.
			openProjectDialog.DefaultExt = Babylon.Properties.Resources.txt_BinaryDefaultExtension;
			openProjectDialog.Filter = Babylon.Properties.Resources.txt_BinaryFileFilter;
			openProjectDialog.Title = Babylon.Properties.Resources.txt_SelectAssembly;
			openProjectDialog.FileName = "";
			if (openProjectDialog.ShowDialog(this) != DialogResult.OK)
			{ return; }
            
			try
			{
				this.Cursor = Cursors.WaitCursor;

				if (!ProjectManager.Instance.CreateBinaryLocalizationProject(openProjectDialog.FileName))
				{ return; }

				_view = new BinaryProjectView();
                _view.BaseControlRequest += new EventHandler<ViewBaseControlRequestEventArgs>(this.view_BaseControlRequest);
				_view.Setup(ProjectManager.Instance.Project as BinaryLocalizationProject);
                ProjectManager.Instance.Project.HasChanged += new EventHandler(Project_HasChanged);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		
			UpdateControls();
            UpdateStatusBarEditItem();
            UpdateWindowMenuItems();
		}
		
		/// <summary>
		/// A null filename shows the open dialog, and a non-null one comes from the command line.
		/// The lock does not stop a re-entrant call on the same thread, since monitors are
		/// re-entrant per thread, which is why _busy also guards the body.
		/// </summary>
		private void OpenProject(string filename)
		{
            if (_busy)
            { return; }

			lock (this)
			{
				try
				{
					_busy = true;

					if ((ProjectManager.Instance.IsProjectOpen()) && (!CloseProject()))
					{ return; }

					string sProjectToOpen = filename;
					if (filename == null)
					{
						if (openFileDialog.ShowDialog(this) != DialogResult.OK)
						{ return; }
						sProjectToOpen = openFileDialog.FileName;
					}

					try
					{
						this.Cursor = Cursors.WaitCursor;
							
						// GetExtension keeps the dot, and ToLower makes the match
						// case-insensitive. "Foo.VSLP" opens as a VS project, ".resx" opens as a
						// single resource file, and any other extension is opened as a binary
						// project.
						string ext = Path.GetExtension(sProjectToOpen).ToLower();
						if (ext == ".resx")
						{
							if (!ProjectManager.Instance.OpenResourceFile(sProjectToOpen))
							{ return; }
							_view = new ResourceFileView();
                            _view.BaseControlRequest += new EventHandler<ViewBaseControlRequestEventArgs>(this.view_BaseControlRequest);
							_view.Setup(ProjectManager.Instance.Project as ResourceFileProject);
                            ProjectManager.Instance.Project.HasChanged += new EventHandler(Project_HasChanged);
						}
						else if (ext == ".vslp")
						{
							if (!ProjectManager.Instance.OpenVSLocalizationProject(sProjectToOpen))
							{ return; }
							_view = new VSProjectView();
                            _view.BaseControlRequest += new EventHandler<ViewBaseControlRequestEventArgs>(this.view_BaseControlRequest);
							_view.Setup(ProjectManager.Instance.Project as VSLocalizationProject);
                            ProjectManager.Instance.Project.HasChanged += new EventHandler(Project_HasChanged);
						}
						else
						{
							if (!ProjectManager.Instance.OpenBinaryLocalizationProject(sProjectToOpen))
							{ return; }
							_view = new BinaryProjectView();
                            _view.BaseControlRequest += new EventHandler<ViewBaseControlRequestEventArgs>(this.view_BaseControlRequest);
							_view.Setup(ProjectManager.Instance.Project as BinaryLocalizationProject);
                            ProjectManager.Instance.Project.HasChanged += new EventHandler(Project_HasChanged);
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
                
					UpdateControls();
                    UpdateStatusBarEditItem();
                    UpdateWindowMenuItems();
				}
				finally
				{
					_busy = false;
				}
			} // lock
		}

		/// <summary>
		/// Resource-file projects are saved with an empty path. Other projects reuse their stored
		/// filename, and a null filename (a project never saved) prompts with a type-specific
		/// filter, defaulting to the project name. Cancelling that prompt returns before
		/// UpdateControls, and the project stays changed.
		/// </summary>
		private void SaveProject()
		{
			if (ProjectManager.Instance.Project is ResourceFileProject)
			{
				ProjectManager.Instance.SaveProject("");
			}
			else
			{
				string sSaveTo = ProjectManager.Instance.ProjectFilename;
				if (sSaveTo == null)
				{
					if (ProjectManager.Instance.Project is VSLocalizationProject)
					{
						saveFileDialog.Filter = Babylon.Properties.Resources.txt_VSSaveFileFilter;
						saveFileDialog.Title = Babylon.Properties.Resources.txt_SaveVSProject;
						saveFileDialog.DefaultExt = Babylon.Properties.Resources.txt_VSSaveDefaultExtension;
					}
					else
					{
						saveFileDialog.Filter = Babylon.Properties.Resources.txt_BinarySaveFileFilter;
						saveFileDialog.Title = Babylon.Properties.Resources.txt_SaveBinaryProject;
						saveFileDialog.DefaultExt = Babylon.Properties.Resources.txt_BinarySaveDefaultExtension;
					}
					saveFileDialog.FileName = ProjectManager.Instance.Project.Name;
					if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
					{ return; }
					sSaveTo = saveFileDialog.FileName;
				}
            
				try
				{
					this.Cursor = Cursors.WaitCursor;						
					ProjectManager.Instance.SaveProject(sSaveTo);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
					
			UpdateControls();
		}
	
		/// <summary>
		/// Returns true only when the project was actually closed. The project must be open, since
		/// Changed is read at once. Every caller checks IsProjectOpen first.
		/// </summary>
		private bool CloseProject()
		{
			if (ProjectManager.Instance.Project.Changed)
			{
				switch (XtraMessageBox.Show(Babylon.Properties.Resources.txt_SaveProjectQuestion, Babylon.Properties.Resources.txt_Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
				{
					// No discards the changes and falls through to close.
					case DialogResult.No:
						break;

					case DialogResult.Yes:
						SaveProject();
						// A cancelled or failed save leaves the project changed, and it stays open.
						if (ProjectManager.Instance.Project.Changed)
						{ return false; }
						break;
						
					case DialogResult.Cancel:
						return false;
				}
			}

			// The project is closed before the view is torn down, and the ribbon is refreshed
			// afterwards so its items reflect the closed state.
			ProjectManager.Instance.CloseProject();
			_view.Teardown();
		
			UpdateControls();
			UpdateStatusBarEditItem();
			UpdateWindowMenuItems();
			// These run after the project is closed, so the colour handlers hit their early return
			// instead of touching the torn-down view.
			qualityStatusColorsBarCheckItem.Checked = false;
			translationStatusBackcolorsBarCheckItem.Checked = false;

			return true;			
		}

		/// <summary>
		/// Exits only when there is nothing to close or the close succeeds.
		/// </summary>
		private void Exit()
		{
			if ((ProjectManager.Instance.IsProjectOpen()) && (!CloseProject()))
			{ return; }
			
			this.Close();
		}

		private void AddLocale()
		{
			SelectLocaleDlg dlg = new SelectLocaleDlg();
			// Locales already in the project are excluded, so the dialog offers only new ones.
			dlg.LocalesToExclude = ProjectManager.Instance.Project.Locales;
			if (dlg.ShowDialog() != DialogResult.OK)
			{ return; }

			ProjectManager.Instance.Project.AddLocale(dlg.SelectedLocale);
			// The scope combo is rebuilt so it lists the new locale before the view refreshes.
			UpdateStatusBarEditItem();
			try
			{
				this.Cursor = Cursors.WaitCursor;						
				_view.Refresh();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void RemoveLocale()
		{
			SelectLocaleDlg dlg = new SelectLocaleDlg();
			// Only the project's own locales are offered for removal.
			dlg.LocalesToDisplay = ProjectManager.Instance.Project.Locales;
			if (dlg.ShowDialog() != DialogResult.OK)
			{ return; }

			ProjectManager.Instance.Project.RemoveLocale(dlg.SelectedLocale);
			UpdateStatusBarEditItem();
			try
			{
				this.Cursor = Cursors.WaitCursor;						
				_view.Refresh();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void SynchronizeProject()
		{
			// Synchronizing applies only to VS localization projects. UpdateControls enables the
			// item only when the project has the Synchronize capability.
			VSLocalizationProject project = ProjectManager.Instance.Project as VSLocalizationProject;
            
            try
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // The three file exceptions below are reported in a message box. Any other
                    // exception propagates, but the finally block still reloads the view and
                    // restores the cursor.
                    project.SynchronizeWithVSProject();
                }
                catch (FileAccessException exc)
                {
                    XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorReadingFile, exc.Filename, exc.Message), Babylon.Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (FileNotFoundException exc)
                {
                    XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileNotFound, exc.Filename, exc.Message), Babylon.Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (FileReadException exc)
                {
                    XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileReadError, exc.Filename, exc.Message), Babylon.Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // The data is reloaded even after a failure, so the view shows whatever state
                // synchronization left behind.
                _view.ReloadData();
                this.Cursor = Cursors.Default;
            }
		}

		private void UpdateResourceFiles()
		{
			UpdateResxDlg dlg = new UpdateResxDlg();
			// The dialog receives the project's locales. Nothing is refreshed afterwards.
			dlg.ActiveLocales = ProjectManager.Instance.Project.Locales;
			dlg.ShowDialog(this);
		}
		
		private void GenerateSatelliteAssemblies()
		{
			VSLocalizationProject project = ProjectManager.Instance.Project as VSLocalizationProject;
			// Items are grouped by resource filename, and the output goes to the folder of the
			// Visual Studio project file. For example, src/App/App.csproj gives src/App.
			SatelliteAssembliesGenerator.Generate(ResourceItemListTools.GetAllResourceItemsGroupedByFilename(project.Items), project.Locales, project.AssemblyName, Path.GetDirectoryName(project.VisualStudioProjectFilename));
		}

		private void FindText()
		{
			FindDlg.ShowFindDlg(this, _view);
		}

		private void OpenProjectProperties()
        {
			VSProjectPropertiesDlg dlg = new VSProjectPropertiesDlg();
			dlg.Project = ProjectManager.Instance.Project as VSLocalizationProject;

			dlg.ShowDialog();
		}

		private void Verify()
		{
			// Only the items the view is currently displaying are verified, across all project
			// locales. The view is then refreshed to show the results.
			IVerifier verifier = new Verifier(_view.DisplayedResourceItems, ProjectManager.Instance.Project.Locales);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                verifier.Verify();
                _view.Refresh();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
		}

		private void Import()
		{
			ImportDlg dlg = new ImportDlg();
			dlg.ShowDialog();
			// The scope combo is rebuilt and the view refreshed whatever the dialog returned, so
			// any locales or items it added appear.
			UpdateStatusBarEditItem();
			try
			{
				this.Cursor = Cursors.WaitCursor;						
				_view.Refresh();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void ShowHelp()
		{
			try
			{
				// The help path is relative to the startup folder. Any exception from starting it,
				// such as a missing file or no associated program, ends in the error box.
				Process.Start(Path.Combine(Application.StartupPath, @"help/index.html"));
			}
			catch
			{
				XtraMessageBox.Show(Babylon.Properties.Resources.txt_CannotShowHelp, Babylon.Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ShowAbout()
		{
			AboutDlg dlg = new AboutDlg();
			dlg.ShowDialog(this);
			// After the dialog closes, UpdateControls re-reads the license state for the
			// status-bar caption.
			UpdateControls();
		}
	}
}
