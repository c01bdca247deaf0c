/*
 * Lets the user copy translated texts from one locale of a separately saved VS localization
 * project into another locale of the currently open project. Picking a file deserializes it into
 * _sourceProject and fills the source list with that project's locales; the target list is filled
 * once on Load with every locale name GlobalizationTools returns. The Import button is enabled
 * only when a source project is loaded and both lists have a selection. After the user confirms
 * with Yes, ImportFromVSLocalizationProject matches items by binary search, writes the texts and
 * reports how many were copied.
 */
using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Drawing ;
using System.Windows.Forms ;
using System.Xml.Serialization ;
using System.Globalization ;

using DevExpress.XtraEditors ;
using DevExpress.XtraEditors.Controls ;
using Babylon.VSProject ;
using Babylon.Properties ;

namespace Babylon {
  /// <summary>
  /// Summary description for ImportDlg.
  /// </summary>
  public class ImportDlg : XtraForm {
    /// <summary>
    /// The project read from the chosen file. It is null until a file loads, is reset to null when
    /// the file box is empty, and keeps its previous value when a load fails.
    /// </summary>
    private VSLocalizationProject _sourceProject = null ;

    private System.ComponentModel.IContainer components ;

    private DevExpress.XtraEditors.SimpleButton importButton ;
    private DevExpress.XtraEditors.SimpleButton cancelButton ;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControl ;
    private DevExpress.XtraEditors.ButtonEdit selectFileButtonEdit ;
    private DevExpress.XtraEditors.LabelControl labelControl1 ;
    private DevExpress.XtraEditors.ComboBoxEdit sourceComboBoxEdit ;
    private DevExpress.XtraEditors.LabelControl labelControl2 ;
    private DevExpress.XtraEditors.LabelControl labelControl3 ;
    private DevExpress.XtraEditors.ComboBoxEdit targetComboBoxEdit ;
    private DevExpress.XtraEditors.LabelControl labelControl4 ;

    /// <summary>
    /// PopulateSourceComboBox reads this dialog's FileName, not the text box, so the two must
    /// agree; they do because the box is filled only from this dialog.
    /// </summary>
    private OpenFileDialog openFileDialog;

    public ImportDlg ( ) {
      InitializeComponent ( ) ;
    }

    private void SetupForm ( ) {
      PopulateTargetComboBox ( );
      UpdateControls ( ) ;
    }

    /// <summary>
    /// Runs after each change of the file or of either selection. Both combo boxes share
    /// sourceComboBoxEdit_SelectedIndexChanged, so a change in either one re-checks the rule.
    /// </summary>
    private void UpdateControls ( ) {
      importButton.Enabled = _sourceProject != null && sourceComboBoxEdit.SelectedIndex >= 0 && targetComboBoxEdit.SelectedIndex >= 0 ;
    }

    private void ImportDlg_Load ( object sender, System.EventArgs e ) {
      SetupForm ( );
    }

    /// <summary>
    /// Cancelling the file dialog leaves the box text as it was. PopulateSourceComboBox then
    /// reloads the earlier file from openFileDialog.FileName, which also keeps its last value.
    /// </summary>
    private void selectFileButtonEdit_ButtonClick ( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e ) {
      if ( openFileDialog.ShowDialog ( ) == DialogResult.OK )
        selectFileButtonEdit.Text = openFileDialog.FileName ;

      UpdateControls ( );
      PopulateSourceComboBox ( ) ;
    }

    /// <summary>
    /// An empty or whitespace-only box means there is no source project. Otherwise the file is
    /// deserialized and the source list is rebuilt with one LocaleDescription per locale of that
    /// project, in the project's own order.
    /// </summary>
    private void PopulateSourceComboBox ( ) {
      if ( selectFileButtonEdit.Text.Trim ( ).Length == 0 ) {
        _sourceProject = null ;
        return ;
      }

      try {
        this.Cursor = Cursors.WaitCursor ;

        // If deserialization throws one of the three caught exceptions, the assignment never
        // happens, so _sourceProject and the existing source list stay as they were and an error
        // box names the file. Any other exception type leaves this method after the cursor is
        // reset.
        _sourceProject = VSLocalizationProjectSerializer.DeserializeProject ( openFileDialog.FileName ) ;

        sourceComboBoxEdit.Properties.Items.Clear ( ) ;
        foreach ( string s in _sourceProject.Locales ) {
          sourceComboBoxEdit.Properties.Items.Add ( new LocaleDescription ( s ) ) ;
        }

      } catch ( FileAccessException fax ) {
        XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, fax.Filename, fax.Message),
          Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
      } catch ( FileNotFoundException fnfx ) {
        XtraMessageBox.Show(string.Format(Resources.txt_FileNotFound, fnfx.Filename, fnfx.Message),
          Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
      } catch ( FileReadException frx ) {
        XtraMessageBox.Show(string.Format(Resources.txt_FileReadError, frx.Filename, frx.Message),
          Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
      } finally {
        this.Cursor = Cursors.Default ;
      }
    }

    /// <summary>
    /// Combo box entry that pairs a culture name with its display text. ToString supplies what the
    /// list shows, and Name is what the import uses.
    /// </summary>
    private struct LocaleDescription {
      public string Name ;
      public string EnglishName ;

      public LocaleDescription ( string name ) {
        this.Name = name ;
        // For example, "fr-FR" gives "French (France)[fr-FR]". GetCultureInfo throws for a name
        // the framework does not know, so every listed locale must be a valid culture name.
        this.EnglishName = CultureInfo.GetCultureInfo ( this.Name ).EnglishName + "[" + this.Name + "]" ;
      }

      public override string ToString ( ) {
        return this.EnglishName ;
      }

      /// <summary>
      /// Orders entries by display text with the current culture's string comparison, for use by
      /// List.Sort.
      /// </summary>
      public static int Compare ( LocaleDescription x, LocaleDescription y ) {
        return x.EnglishName.CompareTo ( y.EnglishName ) ;
      }
    }

    /// <summary>
    /// Lists every locale name from GlobalizationTools, sorted by display text. The list is cleared
    /// first so repeated calls add no duplicates, and layout is resumed in finally even if building
    /// a description throws.
    /// </summary>
    private void PopulateTargetComboBox ( ) {
      try {
        this.Cursor = Cursors.WaitCursor ;
        targetComboBoxEdit.SuspendLayout ( );
        targetComboBoxEdit.Properties.Items.Clear ( );
        List<string> locales = GlobalizationTools.Instance.GetAllLocaleNames ( );
        List<LocaleDescription> ld = new List<LocaleDescription> ( );
        foreach ( string s in locales ) {
          ld.Add ( new LocaleDescription ( s ) ) ;
        }
        ld.Sort ( LocaleDescription.Compare ) ;
        targetComboBoxEdit.Properties.Items.AddRange ( ld );

      } finally {
        targetComboBoxEdit.ResumeLayout ( ) ;
        this.Cursor = Cursors.Default ;
      }
    }

    private void sourceComboBoxEdit_SelectedIndexChanged ( object sender, System.EventArgs e ) {
      UpdateControls ( ) ;
    }

    /// <summary>
    /// Copies the sourceLocale text of each source item into targetLocale of the matching item in
    /// the open project. Items with no text for sourceLocale, or with no match, are skipped and not
    /// counted.
    /// </summary>
    private void ImportFromVSLocalizationProject ( string sourceLocale, string targetLocale ) {
      VSLocalizationProject p = ProjectManager.Instance.Project as VSLocalizationProject ;

      ResourceItemComparer resourceComparer = new ResourceItemComparer ( ) ;

      // The bar runs from 0 to the number of source items and advances by the Step of 1 set in
      // InitializeComponent, once per item whether or not it is imported; for example, 250 items
      // fill it in 250 steps.
      this.progressBarControl.Position = 0 ;
      this.progressBarControl.Properties.Maximum = _sourceProject.Items.Count ;
      int importedItems = 0 ;
      foreach ( ResourceItem item in _sourceProject.Items ) {
        LocaleItem localeItem = item.GetLocaleItem ( sourceLocale ) ;
        progressBarControl.PerformStep ( ) ;
        // DoEvents lets the form repaint the bar and handle input while this loop runs on the UI
        // thread.
        Application.DoEvents ( ) ;
        if ( localeItem != null ) {
          // BinarySearch finds the match only if p.Items is sorted in the order
          // ResourceItemComparer defines; a negative index means no match.
          int index = p.Items.BinarySearch(item, resourceComparer);
          if (index >= 0) {
            p.Items[index].SetLocaleText(targetLocale, localeItem.Text, true);
            importedItems++;
          }
        }
      }

      // The target locale is added only when at least one text was imported and the locale is not
      // already listed, so an import with zero matches leaves the project's locale list unchanged.
      if ( p.Locales.Contains ( targetLocale ) == false && importedItems > 0 ) {
        p.Locales.Add ( targetLocale ) ;
      }

      XtraMessageBox.Show(string.Format(Resources.txt_ImportResult, importedItems, sourceLocale, targetLocale),
        Resources.txt_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Nothing happens unless the user answers Yes.
    /// </summary>
    private void importButton_Click ( object sender, System.EventArgs e ) {
      if ( XtraMessageBox.Show ( Resources.txt_ImportConfirmation, Resources.txt_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes ) {
        // Unboxes the selected entries. This relies on both lists having a selection, which holds
        // because UpdateControls enables the button only then and re-checks it on every selection
        // change.
        LocaleDescription src = (LocaleDescription)sourceComboBoxEdit.SelectedItem ;
        LocaleDescription target = (LocaleDescription)targetComboBoxEdit.SelectedItem ;

        ImportFromVSLocalizationProject ( src.Name, target.Name ) ;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose ( bool disposing ) {
      if ( disposing && components != null ) {
        components.Dispose ( );
      }
      base.Dispose ( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ( ) {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDlg));
      this.importButton = new DevExpress.XtraEditors.SimpleButton();
      this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
      this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
      this.selectFileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.sourceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.targetComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectFileButtonEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sourceComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.targetComboBoxEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // importButton
      // 
      this.importButton.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.importButton.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.importButton, "importButton");
      this.importButton.Name = "importButton";
      this.importButton.Click += new System.EventHandler(this.importButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.Name = "cancelButton";
      // 
      // progressBarControl
      // 
      resources.ApplyResources(this.progressBarControl, "progressBarControl");
      this.progressBarControl.Name = "progressBarControl";
      this.progressBarControl.Properties.Step = 1;
      // 
      // selectFileButtonEdit
      // 
      resources.ApplyResources(this.selectFileButtonEdit, "selectFileButtonEdit");
      this.selectFileButtonEdit.Name = "selectFileButtonEdit";
      this.selectFileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      // DisableTextEditor stops typing in the box, so its text comes only from the file dialog.
      this.selectFileButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.selectFileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.selectFileButtonEdit_ButtonClick);
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // sourceComboBoxEdit
      // 
      resources.ApplyResources(this.sourceComboBoxEdit, "sourceComboBoxEdit");
      this.sourceComboBoxEdit.Name = "sourceComboBoxEdit";
      this.sourceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sourceComboBoxEdit.Properties.Buttons"))))});
      this.sourceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.sourceComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.sourceComboBoxEdit_SelectedIndexChanged);
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // targetComboBoxEdit
      // 
      resources.ApplyResources(this.targetComboBoxEdit, "targetComboBoxEdit");
      this.targetComboBoxEdit.Name = "targetComboBoxEdit";
      this.targetComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("targetComboBoxEdit.Properties.Buttons"))))});
      // Sorted makes the control itself keep its items in order by display text.
      this.targetComboBoxEdit.Properties.Sorted = true;
      this.targetComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // Changes to the target reuse the source handler, since both only need UpdateControls.
      this.targetComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.sourceComboBoxEdit_SelectedIndexChanged);
      // 
      // labelControl4
      // 
      this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl4.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // openFileDialog
      // 
      resources.ApplyResources(this.openFileDialog, "openFileDialog");
      // 
      // ImportDlg
      // 
      this.AcceptButton = this.importButton;
      resources.ApplyResources(this, "$this");
      ((System.Windows.Forms.ContainerControl)(this)).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.labelControl4,
                                                                  this.labelControl3,
                                                                  this.targetComboBoxEdit,
                                                                  this.labelControl2,
                                                                  this.sourceComboBoxEdit,
                                                                  this.labelControl1,
                                                                  this.selectFileButtonEdit,
                                                                  this.progressBarControl,
                                                                  this.cancelButton,
                                                                  this.importButton});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ImportDlg";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.ImportDlg_Load);
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectFileButtonEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sourceComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.targetComboBoxEdit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
