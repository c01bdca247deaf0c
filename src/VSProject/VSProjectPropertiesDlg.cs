/*
 * Shows a read-only summary of a project. The label text is built once, when Project is set, and
 * the single Close button returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.VSProject
{
	/// <summary>
	/// Shows the properties of a Visual Studio localization project.
	/// </summary>
	public class VSProjectPropertiesDlg : XtraForm
	{
		private LabelControl propertiesLabelControl;
		private SimpleButton closeButton;
		private VSLocalizationProject _project;

		public VSProjectPropertiesDlg()
		{
			InitializeComponent();
		}

		public VSLocalizationProject Project
		{
			get { return _project; }
			set
			{
				_project = value;
				// When the neutral "" comes first, the locales ["", "de"] join to ", de", and Trim
				// leaves "de".
				propertiesLabelControl.Text = string.Format(
					"Name: {0}\nVisual Studio project: {1}\nAssembly name: {2}\nLocales: {3}\nResource files: {4}\nItems: {5}",
					_project.Name, _project.VisualStudioProjectFilename, _project.AssemblyName,
					string.Join(", ", _project.Locales.ToArray()).Trim(' ', ','), _project.GetResourceFilenamesSorted().Count, _project.Items.Count);
			}
		}

		private void InitializeComponent()
		{
			this.propertiesLabelControl = new LabelControl();
			this.closeButton = new SimpleButton();
			this.SuspendLayout();
			this.propertiesLabelControl.Location = new System.Drawing.Point(12, 12);
			this.propertiesLabelControl.Size = new System.Drawing.Size(460, 110);
			this.closeButton.DialogResult = DialogResult.OK;
			this.closeButton.Location = new System.Drawing.Point(397, 130);
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			this.AcceptButton = this.closeButton;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(484, 165);
			this.Controls.Add(this.propertiesLabelControl);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Project properties";
			this.ResumeLayout(false);
		}
	}
}
