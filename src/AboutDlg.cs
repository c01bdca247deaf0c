using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon
{
	/// <summary>
	/// The program's name, version, copyright and licence state, with a way to give a licence file.
	/// </summary>
	public class AboutDlg : XtraForm
	{
		private LabelControl infoLabelControl;
		private SimpleButton licenseButton;
		private SimpleButton closeButton;
		private OpenFileDialog openLicenseDialog;

		public AboutDlg()
		{
			InitializeComponent();
			ShowInfo();
		}

		private void ShowInfo()
		{
			string license;
			// IsTranslatorEdition already requires a licence, so it is tested first; the plain
			// licensee text covers any other licence.
			if (LicenseManager.Instance.IsTranslatorEdition())
			{
				license = Babylon.Properties.Resources.txt_TranslatorLicense;
			}
			else if (LicenseManager.Instance.HasLicense())
			{
				license = string.Format(Babylon.Properties.Resources.txt_License, LicenseManager.Instance.Licensee);
			}
			else
			{
				license = Babylon.Properties.Resources.txt_DemoLicense;
			}
			infoLabelControl.Text = Babylon.Properties.Resources.txt_ApplicationName + Environment.NewLine
				+ "Version " + typeof(AboutDlg).Assembly.GetName().Version + Environment.NewLine
				+ Babylon.Properties.Resources.txt_StandardCopyright + Environment.NewLine + Environment.NewLine
				+ license;
		}

		private void licenseButton_Click(object sender, EventArgs e)
		{
			if (openLicenseDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			if (!LicenseManager.Instance.InstallLicense(openLicenseDialog.FileName))
			{
				XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_InvalidLicense, openLicenseDialog.FileName),
					Babylon.Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Runs after a failed install too; InstallLicense then keeps the current licence, so
			// the text stays right.
			ShowInfo();
		}

		private void InitializeComponent()
		{
			this.infoLabelControl = new LabelControl();
			this.licenseButton = new SimpleButton();
			this.closeButton = new SimpleButton();
			this.openLicenseDialog = new OpenFileDialog();
			this.SuspendLayout();
			this.infoLabelControl.Location = new System.Drawing.Point(12, 12);
			this.infoLabelControl.Size = new System.Drawing.Size(300, 100);
			this.licenseButton.Location = new System.Drawing.Point(12, 120);
			this.licenseButton.Size = new System.Drawing.Size(110, 23);
			this.licenseButton.Text = "Enter licence...";
			this.licenseButton.Click += new EventHandler(this.licenseButton_Click);
			this.closeButton.DialogResult = DialogResult.OK;
			this.closeButton.Location = new System.Drawing.Point(237, 120);
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			this.openLicenseDialog.Filter = "Licence files (*.xml)|*.xml|All files (*.*)|*.*";
			this.AcceptButton = this.closeButton;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(324, 155);
			this.Controls.Add(this.infoLabelControl);
			this.Controls.Add(this.licenseButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
