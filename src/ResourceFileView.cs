/*
 * Shows a ResourceFileProject in one LocalizationControl that fills the host control the main
 * window hands over. Setup asks for that host through BaseControlRequest and gives the grid the
 * project's Items and Locales lists. Teardown removes and disposes the grid. Every other member
 * forwards to the grid, so it expects Setup to have run with a host and no Teardown since.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Babylon
{
	/// <summary>
	/// Shows a ResourceFileProject in the grid alone, with no dock panels.
	/// </summary>
	public class ResourceFileView : IView
	{
		private LocalizationControl _localizationControl;
		private ResourceFileProject _project;
		private Control _baseControl;

		public event EventHandler<ViewBaseControlRequestEventArgs> BaseControlRequest;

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

		public string StatusScope
		{
			set { _localizationControl.StatusScope = value; }
		}

		public List<ResourceItem> DisplayedResourceItems
		{
			get { return _localizationControl.Items; }
		}

		public void Setup(IProject project)
		{
			if (project == null) throw new ArgumentNullException("project");
			if (!(project is ResourceFileProject)) throw new ArgumentException("project is not of type ResourceFileProject");
			_project = project as ResourceFileProject;

			ViewBaseControlRequestEventArgs e = new ViewBaseControlRequestEventArgs();
			if (BaseControlRequest != null)
			{
				BaseControlRequest(this, e);
			}
			_baseControl = e.Control;
			// With no handler or no control returned, no grid is made, though the project is kept.
			if (_baseControl == null) return;

			_localizationControl = new LocalizationControl();
			_localizationControl.Dock = DockStyle.Fill;
			_localizationControl.ShowFilenameColumn = false;
			_localizationControl.Items = _project.Items;
			_localizationControl.ActiveLocales = _project.Locales;
			_baseControl.Controls.Add(_localizationControl);
		}

		public void Teardown()
		{
			_project = null;
			if (_localizationControl != null)
			{
				// The grid exists only when Setup got a host, so _baseControl is set here.
				_baseControl.Controls.Remove(_localizationControl);
				_localizationControl.Dispose();
				_localizationControl = null;
			}
		}

		public void ReloadData()
		{
			// Reloading only redraws; nothing is read from the files again.
			Refresh();
		}

		public void Refresh()
		{
			// Locales are handed over again so the grid gets the project's current list before it
			// redraws.
			_localizationControl.ActiveLocales = _project.Locales;
			_localizationControl.Refresh();
		}

		public void FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive)
		{
			_localizationControl.FindText(text, continueFind, selectAll, exactMatch, caseSensitive);
		}
	}
}
