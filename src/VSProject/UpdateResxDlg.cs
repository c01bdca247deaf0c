/*
 * Shows the locales as checkboxes. On Update, the checked indices are mapped back to
 * ActiveLocales, and the open project's UpdateResourceFiles writes them. Success closes the dialog
 * with OK. A FileAccessException shows the failing file and message and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.VSProject
{
	/// <summary>
	/// Writes the chosen locales' texts of the open project into the locale files beside each of
	/// its resource files, creating the missing ones.
	/// </summary>
	public class UpdateResxDlg : XtraForm
	{
		private CheckedListBox localesCheckedListBox;
		private SimpleButton updateButton;
		private SimpleButton cancelButton;
		private List<string> _activeLocales = new List<string>();

		public UpdateResxDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The locales offered, all checked at first; "" is the neutral language.
		/// </summary>
		public List<string> ActiveLocales
		{
			get { return _activeLocales; }
			set
			{
				_activeLocales = value;
				// The list is rebuilt in the order of _activeLocales, so its indices match that
				// list, and updateButton_Click relies on this.
				localesCheckedListBox.Items.Clear();
				foreach (string locale in _activeLocales)
				{
					// Only the shown text becomes the neutral-language label; the value passed on
					// stays "".
					localesCheckedListBox.Items.Add(locale.Length == 0 ? Babylon.Properties.Resources.txt_NeutralLanguage : locale, true);
				}
			}
		}

		/// <summary>
		/// The Update button has no DialogResult of its own, so the dialog closes only when the
		/// update succeeds.
		/// </summary>
		private void updateButton_Click(object sender, EventArgs e)
		{
			List<string> locales = new List<string>();
			foreach (int index in localesCheckedListBox.CheckedIndices)
			{
				locales.Add(_activeLocales[index]);
			}
			// Only FileAccessException is caught; the finally block restores the cursor on every
			// path.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				(ProjectManager.Instance.Project as VSLocalizationProject).UpdateResourceFiles(locales);
				DialogResult = DialogResult.OK;
			}
			catch (FileAccessException exc)
			{
				XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorWritingFile, exc.Filename, exc.Message),
					Babylon.Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void InitializeComponent()
		{
			this.localesCheckedListBox = new CheckedListBox();
			this.updateButton = new SimpleButton();
			this.cancelButton = new SimpleButton();
			this.SuspendLayout();
			this.localesCheckedListBox.CheckOnClick = true;
			this.localesCheckedListBox.Location = new System.Drawing.Point(12, 12);
			this.localesCheckedListBox.Size = new System.Drawing.Size(260, 200);
			this.updateButton.Location = new System.Drawing.Point(116, 220);
			this.updateButton.Size = new System.Drawing.Size(75, 23);
			this.updateButton.Text = "Update";
			this.updateButton.Click += new EventHandler(this.updateButton_Click);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(197, 220);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "Cancel";
			this.AcceptButton = this.updateButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(284, 255);
			this.Controls.Add(this.localesCheckedListBox);
			this.Controls.Add(this.updateButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Update resource files";
			this.ResumeLayout(false);
		}
	}
}
