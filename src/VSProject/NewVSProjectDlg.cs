/*
 * Modal dialog that asks for a project file and hands its path back to the caller. The button
 * inside the project field opens a file dialog, and the field rejects typing, so its text only
 * comes from that dialog. Choosing a file copies its path into the field and enables the create
 * button. When the form closes with an OK result, the field's text is saved for VSProjectFile, so
 * callers read it after the dialog returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Babylon.VSProject
{
    /// <summary>
    /// Summary description for NewVSProjectDlg.
    /// </summary>
    public class NewVSProjectDlg : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton createProjectButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit projectFileButtonEdit;
        private OpenFileDialog openVSProjectDialog = null ;

        /// <summary>
        /// Null until the form closes with an OK result.
        /// </summary>
        private string _vsProjectFile = null ;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewVSProjectDlg));
            this.createProjectButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.projectFileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.openVSProjectDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.projectFileButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // createProjectButton
            // 
            this.createProjectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.createProjectButton, "createProjectButton");
            this.createProjectButton.Name = "createProjectButton";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // projectFileButtonEdit
            // 
            resources.ApplyResources(this.projectFileButtonEdit, "projectFileButtonEdit");
            this.projectFileButtonEdit.Name = "projectFileButtonEdit";
            this.projectFileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.projectFileButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.projectFileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.projectFileButtonEdit_ButtonClick);
            // 
            // openVSProjectDialog
            // 
            this.openVSProjectDialog.DefaultExt = "csproj";
            resources.ApplyResources(this.openVSProjectDialog, "openVSProjectDialog");
            // 
            // NewVSProjectDlg
            // 
            this.AcceptButton = this.createProjectButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.projectFileButtonEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.createProjectButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewVSProjectDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewVSProjectDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.projectFileButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public string VSProjectFile
        {
            get { return _vsProjectFile ; }
        }

        public NewVSProjectDlg()
        {
            InitializeComponent();
        }

        private void projectFileButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            lock (this)
            {
				// Lets pending window messages run before the modal file dialog opens.
				Application.DoEvents() ;
				if (openVSProjectDialog.ShowDialog(this) == DialogResult.OK)
				{
					projectFileButtonEdit.Text = openVSProjectDialog.FileName ;
					createProjectButton.Enabled = true ;
				}
            }
        }

        private void NewVSProjectDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A cancelled or otherwise closed dialog stores nothing, so VSProjectFile keeps its
            // earlier value, null on first use.
            if (this.DialogResult == DialogResult.OK)
            {
                _vsProjectFile = projectFileButtonEdit.Text ;
            }
        }
    }
}
