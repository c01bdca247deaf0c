/*
 * Modeless, always-on-top search dialog that passes a search string and three option check boxes
 * to an IView's FindText. ShowFindDlg keeps one static instance: the first call builds and shows
 * it, and later calls only point it at the given view and make it visible again. When the user
 * closes it, the form is hidden rather than destroyed, so the typed text and options survive
 * between uses. A search runs from the Find button, from Enter through AcceptButton, or from F3
 * anywhere in the form, and Escape hides the dialog.
 */
using System ;
using System.ComponentModel ;
using System.Windows.Forms ;

using DevExpress.XtraEditors ;

namespace Babylon {
  /// <summary>
  /// Summary description for FindDlg.
  /// </summary>
  public class FindDlg : XtraForm {
    private System.ComponentModel.IContainer components ;

		#region Form Controls
    private DevExpress.XtraEditors.SimpleButton findButton ;
    private DevExpress.XtraEditors.LabelControl labelControl1 ;
    private DevExpress.XtraEditors.TextEdit findStringTextEdit ;
    private DevExpress.XtraEditors.CheckEdit caseSensitiveCheckEdit ;
    private DevExpress.XtraEditors.CheckEdit exactMatchCheckEdit ;
    private DevExpress.XtraEditors.CheckEdit selectAllCheckEdit ;
    private DevExpress.XtraEditors.GroupControl groupControl1 ;
		#endregion

    /// <summary>
    /// The one dialog shared by every caller; it is created on the first ShowFindDlg call and never
    /// reset in this class.
    /// </summary>
    private static FindDlg _instance ;
    /// <summary>
    /// The view the next search runs against. Every ShowFindDlg call replaces it, so the one dialog
    /// serves whichever view opened it last.
    /// </summary>
    private IView _view ;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindDlg));
      this.findButton = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.findStringTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.caseSensitiveCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.exactMatchCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.selectAllCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      ((System.ComponentModel.ISupportInitialize)(this.findStringTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.exactMatchCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectAllCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // findButton
      // 
      resources.ApplyResources(this.findButton, "findButton");
      this.findButton.Name = "findButton";
      this.findButton.Click += new System.EventHandler(this.findButton_Click);
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // findStringTextEdit
      // 
      resources.ApplyResources(this.findStringTextEdit, "findStringTextEdit");
      this.findStringTextEdit.Name = "findStringTextEdit";
      // Caps the search string at 100 characters.
      this.findStringTextEdit.Properties.MaxLength = 100;
      // 
      // caseSensitiveCheckEdit
      // 
      resources.ApplyResources(this.caseSensitiveCheckEdit, "caseSensitiveCheckEdit");
      this.caseSensitiveCheckEdit.Name = "caseSensitiveCheckEdit";
      this.caseSensitiveCheckEdit.Properties.Caption = resources.GetString("caseSensitiveCheckEdit.Properties.Caption");
      // 
      // exactMatchCheckEdit
      // 
      resources.ApplyResources(this.exactMatchCheckEdit, "exactMatchCheckEdit");
      this.exactMatchCheckEdit.Name = "exactMatchCheckEdit";
      this.exactMatchCheckEdit.Properties.Caption = resources.GetString("exactMatchCheckEdit.Properties.Caption");
      // 
      // selectAllCheckEdit
      // 
      resources.ApplyResources(this.selectAllCheckEdit, "selectAllCheckEdit");
      this.selectAllCheckEdit.Name = "selectAllCheckEdit";
      this.selectAllCheckEdit.Properties.Caption = resources.GetString("selectAllCheckEdit.Properties.Caption");
      // 
      // groupControl1
      // 
      resources.ApplyResources(this.groupControl1, "groupControl1");
      this.groupControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
                  this.caseSensitiveCheckEdit,
                  this.selectAllCheckEdit,
                  this.exactMatchCheckEdit});
      this.groupControl1.Name = "groupControl1";
      // 
      // FindDlg
      // 
      this.AcceptButton = this.findButton;
      resources.ApplyResources(this, "$this");
      ((System.Windows.Forms.ContainerControl)(this)).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                  this.groupControl1,
                  this.findStringTextEdit,
                  this.labelControl1,
                  this.findButton});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      // KeyPreview passes key presses to FindDlg_KeyUp before the focused control gets them, which
      // lets F3 and Escape work while the text box has focus.
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FindDlg";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      // Keeps the dialog above the window being searched while it stays open between searches.
      this.TopMost = true;
      this.Load += new System.EventHandler(this.FindDlg_Load);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FindDlg_KeyUp);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindDlg_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.findStringTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.caseSensitiveCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.exactMatchCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectAllCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Requires a non-null view. The owner is used only on the first call, where it is passed to
    /// Show, so later calls keep that first owner.
    /// </summary>
    public static void ShowFindDlg ( IWin32Window owner, IView view ) {
      if ( view == null )
        throw new ArgumentNullException ( "view" ) ;

      // If this is the first time we show this form
      if ( _instance == null ) {
        _instance = new FindDlg ( ) ;
        _instance._view = view ;
        // Show, not ShowDialog, makes the dialog modeless, so the caller returns at once. Load
        // fires here, which means SetupForm runs only this one time.
        _instance.Show ( owner ) ;
      } else {
        _instance._view = view ;
        // Showing the form again through Visible keeps the earlier search text and check boxes,
        // because Load and SetupForm do not run again.
        _instance.Visible = true ;
        _instance.findStringTextEdit.Focus ( ) ;
      }
    }

    /// <summary>
    /// Private so that ShowFindDlg is the only way to get the dialog.
    /// </summary>
    private FindDlg ( ) {
      InitializeComponent ( ) ;
    }

    /// <summary>
    /// Resets the search to empty text with all three options off and puts the caret in the text
    /// box; it is called only from Load.
    /// </summary>
    private void SetupForm ( ) {
      this.findStringTextEdit.Text =  "" ;
      this.caseSensitiveCheckEdit.Checked = false ;
      this.selectAllCheckEdit.Checked = false ;
      this.exactMatchCheckEdit.Checked = false ;

      this.findStringTextEdit.Focus ( );
    }

    private void FindDlg_Load ( object sender, System.EventArgs e ) {
      SetupForm ( ) ;
    }

    private void findButton_Click ( object sender, System.EventArgs e ) {
      Find ( ) ;
    }

    /// <summary>
    /// The select-all box is passed both ways: unchecked sends true then false as the second and
    /// third arguments, and checked sends false then true, so exactly one of the two modes is
    /// requested. Empty text is passed on unchanged to the view.
    /// </summary>
    private void Find ( ) {
      try {
        // The wait cursor shows for the whole search, and the finally block restores the default
        // cursor even if FindText throws.
        this.Cursor = Cursors.WaitCursor ;

        _view.FindText ( findStringTextEdit.Text,         // What to look for
          selectAllCheckEdit.Checked == false,            // Find next
          selectAllCheckEdit.Checked == true,             // Select all
          exactMatchCheckEdit.Checked == true,            // Exact match
          caseSensitiveCheckEdit.Checked == true ) ;      // Case sensitive
      } finally {
        this.Cursor = Cursors.Default ;
      }
    }

    private void FindDlg_FormClosing ( object sender, System.Windows.Forms.FormClosingEventArgs e ) {
      // Instead of closing the form, hide it
      if ( this.Visible == true && e.CloseReason == CloseReason.UserClosing ) {
        // Only a visible dialog closed by the user is kept alive this way; a close request while
        // it is hidden, or from its owner or the application, goes through.
        this.Visible = false ;
        e.Cancel = true ;
      }
    }

    /// <summary>
    /// F3 repeats the search with the current options. Escape goes through Close, which
    /// FindDlg_FormClosing turns into a hide.
    /// </summary>
    private void FindDlg_KeyUp ( object sender, System.Windows.Forms.KeyEventArgs e ) {
      if ( e.KeyCode == Keys.F3 ) {
        Find ( ) ;
      } else if ( e.KeyCode == Keys.Escape ) {
        this.Close ( ) ;
      }
    }
  }
}
