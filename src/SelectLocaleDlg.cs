/*
 * Fills the list when the form loads and reads the choice as it closes. Both the OK button and a
 * double-click close with DialogResult OK, and both pass through FormClosing, which keeps the
 * dialog open when nothing is selected. So a caller that gets OK always finds SelectedLocale set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon
{
	/// <summary>
	/// Lets the user pick one locale: from LocalesToDisplay when set (the neutral "" is never
	/// offered), otherwise from every culture not in LocalesToExclude.
	/// </summary>
	public class SelectLocaleDlg : XtraForm
	{
		private ListBoxControl localesListBoxControl;
		private SimpleButton okButton;
		private SimpleButton cancelButton;
		/// <summary>
		/// Load calls Contains on this list, so it must not be null.
		/// </summary>
		private List<string> _localesToExclude = new List<string>();
		/// <summary>
		/// Null by default, which makes Load offer every name from GlobalizationTools.
		/// </summary>
		private List<string> _localesToDisplay;
		private string _selectedLocale;

		public SelectLocaleDlg()
		{
			InitializeComponent();
		}

		public List<string> LocalesToExclude
		{
			get { return _localesToExclude; }
			set { _localesToExclude = value; }
		}

		public List<string> LocalesToDisplay
		{
			get { return _localesToDisplay; }
			set { _localesToDisplay = value; }
		}

		/// <summary>
		/// The chosen locale's name; null until the dialog closes with OK.
		/// </summary>
		public string SelectedLocale
		{
			get { return _selectedLocale; }
		}

		/// <summary>
		/// Runs once, when the dialog is first shown. Both locale lists must therefore be set
		/// before ShowDialog; later changes are not shown.
		/// </summary>
		private void SelectLocaleDlg_Load(object sender, EventArgs e)
		{
			List<string> locales = _localesToDisplay != null ? _localesToDisplay : GlobalizationTools.Instance.GetAllLocaleNames();
			foreach (string locale in locales)
			{
				// The empty-name check applies to both sources, including the GlobalizationTools
				// list.
				if (locale.Length > 0 && !_localesToExclude.Contains(locale))
				{
					localesListBoxControl.Items.Add(new LocaleEntry(locale));
				}
			}
		}

		private void SelectLocaleDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				// Cancelling the close stops OK with no selection from reaching the caller with
				// SelectedLocale still null.
				if (localesListBoxControl.SelectedItem == null)
				{
					e.Cancel = true;
					return;
				}
				_selectedLocale = ((LocaleEntry)localesListBoxControl.SelectedItem).Name;
			}
		}

		/// <summary>
		/// A list entry showing the culture's English name with its locale name.
		/// </summary>
		private class LocaleEntry
		{
			public readonly string Name;

			public LocaleEntry(string name)
			{
				Name = name;
			}

			public override string ToString()
			{
				// CultureInfo.GetCultureInfo throws CultureNotFoundException for a name .NET does
				// not know, and the list calls ToString to show each entry.
				return CultureInfo.GetCultureInfo(Name).EnglishName + " [" + Name + "]";
			}
		}

		/// <summary>
		/// The double-click handler only sets DialogResult OK, which closes the form through the
		/// same FormClosing check as the OK button.
		/// </summary>
		private void InitializeComponent()
		{
			this.localesListBoxControl = new ListBoxControl();
			this.okButton = new SimpleButton();
			this.cancelButton = new SimpleButton();
			this.SuspendLayout();
			this.localesListBoxControl.Location = new System.Drawing.Point(12, 12);
			this.localesListBoxControl.Size = new System.Drawing.Size(300, 300);
			this.localesListBoxControl.DoubleClick += delegate { this.DialogResult = DialogResult.OK; };
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(156, 320);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(237, 320);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "Cancel";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(324, 355);
			this.Controls.Add(this.localesListBoxControl);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select locale";
			this.Load += new EventHandler(this.SelectLocaleDlg_Load);
			this.FormClosing += new FormClosingEventHandler(this.SelectLocaleDlg_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
