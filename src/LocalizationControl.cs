/*
 * Shows a list of resource items in a DevExpress grid, one row per item. Name, file and category
 * are bound columns; the neutral text, the two integer status columns and one string column per
 * non-empty active locale are unbound. The grid fills and stores unbound cells through
 * gridView_CustomUnboundColumnData, which reads and writes ResourceItem and LocaleItem objects in
 * _items, the same list used as the grid's data source. Items must be set before any row handler
 * runs, and setting ActiveLocales rebuilds the locale columns. Context-menu commands change the
 * selected cells' items, call Refresh so derived cells are recomputed, then raise DataChanged;
 * focus moves raise FocusedLocaleItemChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Globalization;

namespace Babylon
{
    public class LocalizationControl : XtraUserControl
    {
        /// <summary>
        /// Width given to each locale column that SetActiveLocales adds.
        /// </summary>
        private const int LocaleColumnsWidth = 300;

        /// <summary>
        /// The list shown in the grid. SetItems also makes it gridControl.DataSource, so an index
        /// from GetDataSourceRowIndex points straight into it. It is null until Items is set.
        /// </summary>
        List<ResourceItem> _items;
        /// <summary>
        /// Chooses which status gridView_RowCellStyle uses to color locale cells. Any value other
        /// than QualityStatus or TranslationStatus leaves those cells with their default colors.
        /// </summary>
        private StatusBackcolor _statusBackcolor;
        /// <summary>
        /// Carries the row item and the column's field name when focus moves onto a string-unbound
        /// cell, and nulls when focus moves onto any other column.
        /// </summary>
        public event EventHandler<FocusedLocaleItemChangedEventArgs> FocusedLocaleItemChanged;

        /// <summary>
        /// Locale names shown as columns; an empty entry stands for the neutral column. The same
        /// list is passed to the status getters and walked by copy-to-all-locales.
        /// </summary>
        List<string> _activeLocales = new List<string>();
        public event EventHandler DataChanged;
        /// <summary>
        /// Row and column-collection index of the last FindText match. A continued search resumes
        /// from the cell after it.
        /// </summary>
        int _lastFindRowHandle;
        int _lastFindColumnIndex;

        /// <summary>
        /// Empty means the status columns summarize the row over all active locales; otherwise it
        /// names the one locale whose own status is shown.
        /// </summary>
        private string _statusScope = "";

        public LocalizationControl()
        {
            // Must come first, because SetupControl fills the combo box repository items that
            // InitializeComponent creates.
            InitializeComponent();
            SetupControl();
        }

        /// <summary>
        /// Gives each status enum value one combo item, so the integer a status column supplies is
        /// shown as a description with an image.
        /// </summary>
        private void SetupControl()
        {
            foreach (TranslationStatus status in Enum.GetValues(typeof(TranslationStatus)))
            {
                var itm = new ImageComboBoxItem();
                itm.Description = ResourceTools.GetEnumItemText(typeof(TranslationStatus), status.ToString());
                // Image index and value both equal the enum's integer, so one integer selects both
                // the text and the image for translation status.
                itm.ImageIndex = (int)status;
                itm.Value = (int)status;
                this.repositoryItemTranslationStatusComboBox.Items.Add(itm);
            }
            foreach (QualityStatus status in Enum.GetValues(typeof(QualityStatus)))
            {
                var itm = new ImageComboBoxItem();
                itm.Description = ResourceTools.GetEnumItemText(typeof(QualityStatus), status.ToString());
                // Quality images are offset by one. A quality status with integer value 3 uses
                // image 2, so the first image belongs to value 1.
                itm.ImageIndex = (int)status - 1;
                itm.Value = (int)status;
                this.repositoryItemQualityStatusComboBox.Items.Add(itm);
            }
        }

        /// <summary>
        /// Runs each time the context menu opens and sets its enabled and checked states from the
        /// current focus and selection.
        /// </summary>
        private void UpdateControls()
        {
            // A locale column is string-unbound but not the neutral one. allowEdit also admits the
            // neutral column, so copy-to-all works from the neutral text too.
            bool onLocaleColumn = (gridView.FocusedColumn.UnboundType == DevExpress.Data.UnboundColumnType.String
                                    && gridView.FocusedColumn.FieldName != ResourceItem.NeutralLocale);
            bool allowEdit = (gridView.FocusedColumn.UnboundType == DevExpress.Data.UnboundColumnType.String);

            // Quality and changed-flag commands need the quality column shown, which
            // ShowStatusColumns controls.
            bool statusColumnEnabled = qualityStatusGridColumn.Visible;

            // Reset before the scan, so the check reflects only the current selection. With
            // nothing selected it stays unchecked.
            doNotTranslateToolStripMenuItem.Checked = false;
            // One flagged row is enough to set the check. For example, three selected cells with
            // one flagged row show as checked, and clicking then clears the flag on all three
            // rows.
            foreach (GridCell cell in gridView.GetSelectedCells())
            {
                if (_items[gridView.GetDataSourceRowIndex(cell.RowHandle)].DoNotTranslate)
                {
                    doNotTranslateToolStripMenuItem.Checked = true;
                }
            }

            qualityStatusToolStripMenuItem.Enabled = statusColumnEnabled && onLocaleColumn && !doNotTranslateToolStripMenuItem.Checked;
            toReviewToolStripMenuItem.Enabled = statusColumnEnabled && onLocaleColumn && !doNotTranslateToolStripMenuItem.Checked;
            errorToolStripMenuItem.Enabled = statusColumnEnabled && onLocaleColumn && !doNotTranslateToolStripMenuItem.Checked;
            approvedToolStripMenuItem.Enabled = statusColumnEnabled && onLocaleColumn && !doNotTranslateToolStripMenuItem.Checked;
            clearChangedFlagToolStripMenuItem.Enabled = statusColumnEnabled && onLocaleColumn && !doNotTranslateToolStripMenuItem.Checked;
            doNotTranslateToolStripMenuItem.Enabled = statusColumnEnabled;
            // Copying is only offered when every selected cell lies in one column.
            // IsCellSelectionInOneColumn returns false for an empty selection, which keeps this
            // item disabled.
            copyToAllLocalesToolStripMenuItem.Enabled = allowEdit && !doNotTranslateToolStripMenuItem.Checked
                                                        && IsCellSelectionInOneColumn();
        }

        internal List<ResourceItem> Items
        {
            get { return _items; }
            // Goes through SetItems, which rejects null and rebinds the grid.
            set { SetItems(value); }
        }
       
        public List<string> ActiveLocales
        {
            // Returns the list the control holds, not a copy. Edits to it change status and copy
            // results, but columns are only rebuilt when the property is set again.
            get { return _activeLocales; }
            set { SetActiveLocales(value); }
        }

        public bool ShowFilenameColumn
        {
            get { return filenameGridColumn.Visible; }
            set { filenameGridColumn.Visible = value; }
        }
       
        public bool ShowStatusColumns
        {
            // The getter reads only the translation column; the setter shows or hides both status
            // columns together.
            get { return translationStatusGridColumn.Visible; }
            set
            {
                translationStatusGridColumn.Visible = value;
                qualityStatusGridColumn.Visible = value;
            }
        }

        public bool EnableHorizontalScrolling
        {
            // The inverse of ColumnAutoWidth. With auto width off, columns keep their widths and
            // the grid scrolls sideways.
            get { return !gridView.OptionsView.ColumnAutoWidth; }
            set
            {
                gridView.OptionsView.ColumnAutoWidth = !value;
            }
        }

        public StatusBackcolor StatusBackcolor
        {
            get { return _statusBackcolor; }
            set
            {
                _statusBackcolor = value;
                // Refresh repaints, so gridView_RowCellStyle recolors every cell with the new
                // choice.
                Refresh();
            }
        }
        public string StatusScope
        {
            // Write-only. Null is rejected because the status handlers test the scope against ""
            // to choose between all locales and one locale.
            set 
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                _statusScope = value;
                Refresh();
            }
        }
        private void SetItems(List<ResourceItem> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            _items = items;
            // Replaces the bindingSource assigned in InitializeComponent with the list itself.
            // Grid row indices then map to list positions.
            gridControl.DataSource = _items;
            // Makes the grid query the unbound columns again for the new rows.
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Removes every locale column, then adds one per non-empty entry after the kept columns.
        /// An empty entry only decides whether the neutral column is shown.
        /// </summary>
        private void SetActiveLocales(List<string> locales)
        {
            if (locales == null)
            {
                throw new ArgumentNullException("locales");
            }

            _activeLocales = locales;

            // Counts the kept columns, so that new locale columns follow them. With the six
            // designer columns kept, locales "de" and "fr" get visible indices 6 and 7.
            int columnIndex = 0; 
            // remove locale columns
            for (int ic = gridView.Columns.Count - 1; ic >= 0; ic--)
            {
                // The neutral column is also string-unbound, so its field name keeps it. Status
                // columns are Integer and the other designer columns are Bound, so they stay as
                // well.
                if (gridView.Columns[ic].UnboundType == DevExpress.Data.UnboundColumnType.String
                    && gridView.Columns[ic].FieldName != ResourceItem.NeutralLocale)
                {
                    gridView.Columns.RemoveAt(ic);
                }
                else
                {
                    columnIndex++;
                }
            }
                       
            // Saved so that the caller's scrolling choice survives the rebuild.
            bool columnAutoWidth = gridView.OptionsView.ColumnAutoWidth;
            gridView.OptionsView.ColumnAutoWidth = false;
            // Auto width is off at this point, so each new column keeps its fixed width. It is
            // set back as it was once all columns are added.
            bool addNeutral = false;
            foreach (string locale in _activeLocales)
            {
                // add new locale columns
                if (locale == string.Empty)
                {
                    addNeutral = true;
                }
                else
                {
                    GridColumn col = gridView.Columns.AddField(locale);
                    col.ColumnEdit = repositoryItemMemoEdit;
                    col.FieldName = locale;
                    // For example "de" gives "German [de]". A name that GetCultureInfo cannot
                    // resolve gives an empty display name, so the caption becomes " [xx]".
                    col.Caption = string.Format("{0} [{1}]", GetCultureDisplayName(locale), locale);
                    col.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    col.Visible = true;
                    col.VisibleIndex = columnIndex++;
                    col.Width = LocaleColumnsWidth;
                }
            }
            gridView.OptionsView.ColumnAutoWidth = columnAutoWidth;
            // When no empty entry is in the list, the neutral column is hidden.
            neutralGridColumn.Visible = addNeutral;
        }

        /// <summary>
        /// The grid calls this to get and set every unbound cell. Any unbound column that is not a
        /// status column, the neutral one included, is treated as a locale column keyed by its
        /// field name.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == translationStatusGridColumn)
            {
                ProcessTranslationStatusColumn(sender, e);
            }
            else if (e.Column == qualityStatusGridColumn)
            {
                ProcessQualityStatusColumn(sender, e);
            }
            else
            {
                ProcessLocaleColumn(sender, e);
            }
        }

        private void filterCheckedChanged(object sender, System.EventArgs e)
        {
            // Any one check box rebuilds the whole filter from the current state of all six boxes.
            SetFilter(captionsCheckEdit.Checked, textsCheckEdit.Checked, tooltipsCheckEdit.Checked, editMasksCheckEdit.Checked, emptyItemsCheckEdit.Checked, otherItemsCheckEdit.Checked);
        }

        /// <summary>
        /// AcceptsReturn follows Shift. Shift+Enter inserts a line break, while Enter alone leaves
        /// the memo, and the grid moves to the next column because EnterMoveNextColumn is on.
        /// </summary>
        private void repositoryItemMemoEdit_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as MemoEdit).Properties.AcceptsReturn = e.Shift;
        }

        /// <summary>
        /// Sets AcceptsReturn again on release, so letting go of Shift before pressing Enter
        /// restores the plain Enter behavior.
        /// </summary>
        private void repositoryItemMemoEdit_KeyUp(object sender, KeyEventArgs e)
        {
            (sender as MemoEdit).Properties.AcceptsReturn = e.Shift;
        }

        /// <summary>
        /// Each status command changes the data first, refreshes so status cells and colors are
        /// recomputed, then tells listeners the data changed.
        /// </summary>
        private void toReviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFocusedLocaleQualityStatus(QualityStatus.ToReview);
            Refresh();
            FireDataChanged();
        }

        private void errorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFocusedLocaleQualityStatus(QualityStatus.Error);
            Refresh();
            FireDataChanged();
        }

        private void approvedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFocusedLocaleQualityStatus(QualityStatus.Approved);
            Refresh();
            FireDataChanged();
        }

        private void clearChangedFlagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearChangedFlag();
            Refresh();
            FireDataChanged();
        }

        /// <summary>
        /// Colors cells by status. Cells in a DoNotTranslate row get silver text and no status
        /// color. Other locale cells get a back color only when they are not selected, so the
        /// selection highlight stays visible.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            int rowIndex = (sender as GridView).GetDataSourceRowIndex(e.RowHandle);
            var resourceItems = (sender as GridView).DataSource as List<ResourceItem>;
            // Skips handles that do not map to a position in the list.
            if (rowIndex < 0 || rowIndex >= resourceItems.Count)
            {
                return;
            }
            var rowItem = resourceItems[rowIndex];
            if (rowItem.DoNotTranslate)
            {
                // Applies to every string-unbound column, the neutral text included.
                if (e.Column.UnboundType == DevExpress.Data.UnboundColumnType.String)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Silver;
                    return;
                }
            }
            if (e.Column.UnboundType == DevExpress.Data.UnboundColumnType.String
                && e.Column != neutralGridColumn
                && !gridView.IsCellSelected(e.RowHandle, e.Column))
            {
                // The row may have no item for this locale; the cell then keeps its default color.
                var locItem = rowItem.GetLocaleItem(e.Column.FieldName);
                if (locItem != null)
                {
                    if (_statusBackcolor == StatusBackcolor.QualityStatus)
                    {
                        switch (locItem.QualityStatus)
                        {
                            case QualityStatus.Error:
                                // BackColor2 is set to the same color as BackColor, so a gradient
                                // fill still draws as one solid color.
                                e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                                e.Appearance.BackColor2 = System.Drawing.Color.OrangeRed;
                                break;
                            case QualityStatus.Warning:
                                e.Appearance.BackColor = System.Drawing.Color.Yellow;
                                e.Appearance.BackColor2 = System.Drawing.Color.Yellow;
                                break;
                            case QualityStatus.AutoTranslated:
                                e.Appearance.BackColor = System.Drawing.Color.PowderBlue;
                                e.Appearance.BackColor2 = System.Drawing.Color.PowderBlue;
                                break;
                            case QualityStatus.Approved:
                                e.Appearance.BackColor = System.Drawing.Color.PaleGreen;
                                e.Appearance.BackColor2 = System.Drawing.Color.PaleGreen;
                                break;
                            case QualityStatus.ToReview:
                                e.Appearance.BackColor = System.Drawing.Color.Orange;
                                e.Appearance.BackColor2 = System.Drawing.Color.Orange;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (_statusBackcolor == StatusBackcolor.TranslationStatus)
                    {
                        switch (locItem.TranslationStatus)
                        {
                            case TranslationStatus.Changed:
                                e.Appearance.BackColor = System.Drawing.Color.Yellow;
                                e.Appearance.BackColor2 = System.Drawing.Color.Yellow;
                                break;
                            case TranslationStatus.Translated:
                                e.Appearance.BackColor = System.Drawing.Color.PaleGreen;
                                e.Appearance.BackColor2 = System.Drawing.Color.PaleGreen;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        private void doNotTranslateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleDoNotTranslate();
            Refresh();
            FireDataChanged();
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The menu's states are computed fresh from the selection as it stands when the menu
            // opens.
            UpdateControls();
        }

        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // With no rows there is no focused row whose item could be looked up in _items.
            if (gridView.RowCount < 1)
            {
                return;
            }
            // Locale cells in a DoNotTranslate row cannot be edited, but the neutral text of that
            // row still can.
            if (gridView.FocusedColumn != null
                && gridView.FocusedColumn.UnboundType == DevExpress.Data.UnboundColumnType.String
                && gridView.FocusedColumn != this.neutralGridColumn
                && _items[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)].DoNotTranslate)
            {
                e.Cancel = true;
                return;
            }
            // Bound columns (name, file, category) are never edited in place. The integer status
            // columns are not cancelled here; their combo boxes are ReadOnly.
            if (gridView.FocusedColumn != null 
                && (gridView.FocusedColumn.UnboundType == DevExpress.Data.UnboundColumnType.Bound))
            {
                e.Cancel = true;
            }
        }

        private void gridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (gridView.RowCount < 1)
            {
                return;
            }
            // No event is raised until a data source is present.
            if ((sender as GridView).DataSource != null)
            {
                if (gridView.FocusedColumn != null 
                    && gridView.FocusedColumn.UnboundType == DevExpress.Data.UnboundColumnType.String)
                {
                    int rowIndex = gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle);
                    var resourceItems = (sender as GridView).DataSource as List<ResourceItem>;
                    var rowItem = resourceItems[rowIndex];

                    // The neutral column is string-unbound too, so focusing it reports the row
                    // with the neutral field name.
                    FireFocusedLocaleItemChanged(rowItem, e.FocusedColumn.FieldName);
                }
                else
                {
                    // Focus on a status or bound column sends nulls, so listeners can clear what
                    // they show.
                    FireFocusedLocaleItemChanged(null, null);
                }
            }
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView.RowCount < 1)
            {
                return;
            }
            if ((sender as GridView).DataSource != null)
            {
                if (gridView.FocusedColumn != null
                    && gridView.FocusedColumn.UnboundType == DevExpress.Data.UnboundColumnType.String)
                {
                    int rowIndex = gridView.GetDataSourceRowIndex(e.FocusedRowHandle);
                    var resourceItems = (sender as GridView).DataSource as List<ResourceItem>;
                    // Leaves without raising the event when the new handle does not map to a list
                    // position.
                    if (rowIndex < 0 || rowIndex >= resourceItems.Count)
                    {
                        return;
                    }
                    var rowItem = resourceItems[rowIndex];

                    FireFocusedLocaleItemChanged(rowItem, gridView.FocusedColumn.FieldName);
                }
                else
                {
                    FireFocusedLocaleItemChanged(null, null);
                }
            }
        }

        private void copyToAllLocalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copying needs a single source column, which the menu state already requires.
            if (!IsCellSelectionInOneColumn())
            {
                // this should never happen because the context menu is
                // disabled when selected cells are not in the same column.
                return;
            }

            int rowIndex;
            object cellValue;
            LocaleItem localeItem;

            // for selected cells in one column, copy selected cell content into
            // every other locale columns
            foreach (GridCell cell in gridView.GetSelectedCells())
            {
                rowIndex = gridView.GetDataSourceRowIndex(cell.RowHandle);
                cellValue = gridView.GetRowCellValue(cell.RowHandle, cell.Column);
                if (cellValue != null)
                {
                    foreach (string locale in _activeLocales)
                    {
                        localeItem = _items[rowIndex].GetLocaleItem(locale);
                        // When the row has no item for this locale yet, SetLocaleText creates one
                        // and it is looked up again before its Text is set.
                        if (localeItem == null)
                        {
                            _items[rowIndex].SetLocaleText(locale, cellValue.ToString(), false);
                            localeItem = _items[rowIndex].GetLocaleItem(locale);
                        }
                        localeItem.Text = cellValue.ToString();
                    }
                }
            }
            // The grid caches the unbound values, so it must re-read them to show the copied text.
            Refresh();
            FireDataChanged();
        }

        /// <summary>
        /// Reading returns the LocaleItem text for the column's field name, or null when the row
        /// has none, which shows as an empty cell. Writing stores the edited value's string form
        /// through SetLocaleText.
        /// </summary>
        private void ProcessLocaleColumn(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                LocaleItem localeItem = ((sender as GridView).DataSource as List<ResourceItem>)[e.ListSourceRowIndex]
                    .GetLocaleItem(e.Column.FieldName);
                if (localeItem != null)
                {
                    e.Value = localeItem.Text;
                }
                else
                {
                    e.Value = null;
                }
            }
            else
            {
                ((sender as GridView).DataSource as List<ResourceItem>)[e.ListSourceRowIndex]
                    .SetLocaleText(e.Column.FieldName, e.Value.ToString(), false);
                return;
            }
        }

        private void ProcessTranslationStatusColumn(object sender, CustomColumnDataEventArgs e) 
        { 
            // The column is read-only, so only reads are answered.
            if (!e.IsSetData)
            {
                var resourceItems = (sender as GridView).DataSource as List<ResourceItem>;

                ResourceItem rowItem = resourceItems[e.ListSourceRowIndex];

                // The row-level DoNotTranslate status wins over any scope. Otherwise the status is
                // that of all active locales or of the scoped one. For example, with scope "de"
                // and no "de" item, the cell shows NotApplicable.
                if (rowItem.GetTranslationStatus(_activeLocales) == TranslationStatus.DoNotTranslate)
                {
                    // Stored as an int, because the combo items use the enum's integer as their
                    // value.
                    e.Value = (int)TranslationStatus.DoNotTranslate;
                }
                else if (_statusScope == "")
                {
                    e.Value = (int)rowItem.GetTranslationStatus(_activeLocales);
                }
                else
                {
                    LocaleItem locItem = rowItem.GetLocaleItem(_statusScope);
                    if (locItem != null)
                    {
                        e.Value = (int)locItem.TranslationStatus;
                    }
                    else
                    {
                        e.Value = (int)TranslationStatus.NotApplicable;
                    }
                }
            }
        }

        private void ProcessQualityStatusColumn(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsSetData)
            {
                var resourceItems = (sender as GridView).DataSource as List<ResourceItem>;

                ResourceItem rowItem = resourceItems[e.ListSourceRowIndex];

                // For DoNotTranslate rows e.Value is left unset, so no quality status is shown.
                if (rowItem.DoNotTranslate)
                {
                    return;
                }

                if (_statusScope == "")
                {
                    e.Value = (int)rowItem.GetQualityStatus(_activeLocales);
                }
                else
                {
                    LocaleItem locItem = rowItem.GetLocaleItem(_statusScope);
                    if (locItem != null)
                    {
                        e.Value = (int)locItem.QualityStatus;
                    }
                    else
                    {
                        // A scoped locale that the row lacks shows NotApplicable, as in the
                        // translation column.
                        e.Value = (int)QualityStatus.NotApplicable;
                    }
                }
            }
        }

        /// <summary>
        /// Compares field names, not column objects. An empty selection returns false.
        /// </summary>
        private bool IsCellSelectionInOneColumn()
        {
            var cells = gridView.GetSelectedCells();

            if (cells.Length < 1)
            {
                return false;
            }

            string columnName = cells[0].Column.FieldName;
            foreach (var cell in cells)
            {
                if (cell.Column.FieldName != columnName)
                {
                    return false;
                }
            }
            return true;
        }

        private string GetCultureDisplayName(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (name.Trim().Length == 0)
            {
                throw new ArgumentException("name cannot be empty string");
            }

            // A name that GetCultureInfo rejects makes this return an empty string, so the column
            // caption is only the bracketed code.
            try
            {
                return System.Globalization.CultureInfo.GetCultureInfo(name).EnglishName;
            }
            catch
            {
                // culture is not installed
                return "";
            }
        }

        /// <summary>
        /// Acts on every selected cell, not only the focused one. Cells for which GetLocaleItem
        /// returns null are skipped.
        /// </summary>
        private void SetFocusedLocaleQualityStatus(QualityStatus status)
        {
            var cells = gridView.GetSelectedCells();

            foreach (var cell in cells)
            {
                var resourceItem = _items[gridView.GetDataSourceRowIndex(cell.RowHandle)];
                var localeItem = resourceItem.GetLocaleItem(cell.Column.FieldName);
                if (localeItem != null)
                {
                    localeItem.QualityStatus = status;
                }
            }
        }

        /// <summary>
        /// Like SetFocusedLocaleQualityStatus, it works on every selected cell that has a locale
        /// item and skips the rest.
        /// </summary>
        private void ClearChangedFlag()
        {
            var cells = gridView.GetSelectedCells();

            foreach (var cell in cells)
            {
                var resourceItem = _items[gridView.GetDataSourceRowIndex(cell.RowHandle)];
                var localeItem = resourceItem.GetLocaleItem(cell.Column.FieldName);
                if (localeItem != null)
                {
                    localeItem.ClearChanged();
                }
            }
        }
        private void ToggleDoNotTranslate()
        {
            // Flips the check that UpdateControls set from the selection when the menu opened,
            // then writes the new value to each selected row.
            doNotTranslateToolStripMenuItem.Checked = !doNotTranslateToolStripMenuItem.Checked;

            var cells = gridView.GetSelectedCells();

            foreach (var cell in cells)
            {
                var resourceItem = _items[gridView.GetDataSourceRowIndex(cell.RowHandle)];
                // A row with several selected cells is set more than once, always to the same
                // value.
                resourceItem.DoNotTranslate = doNotTranslateToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// Builds a filter on the category column. Each chosen category adds " or ..."; the leading
        /// connector is removed before the empty-items condition is joined to the group.
        /// </summary>
        public void SetFilter(bool caption, bool text, bool tooltip, bool editMask, bool emptyItems, bool otherItems)
        {
            // BeginUpdate and EndUpdate make clearing and re-adding one change, so the grid
            // filters only once.
            gridView.ActiveFilter.BeginUpdate();
            gridView.ActiveFilter.Clear();

            string filter = "";
            if (caption)
            {
                filter = "ResourceCategory='Caption'";
            }
            if (text)
            {
                filter += " or ResourceCategory='Text'";
            }
            if (tooltip)
            {
                filter += " or ResourceCategory='Tooltip'";
            }
            if (editMask)
            {
                filter += " or ResourceCategory='EditMask'";
            }
            if (otherItems)
            {
                filter += " or (ResourceCategory <>'Text' and ResourceCategory <>'Caption' and ResourceCategory<>'Tooltip' and ResourceCategory<>'EditMask')";
            }
            // Removes the leading " or " (four characters). With only Text and Tooltip checked,
            // the string becomes "ResourceCategory='Text' or ResourceCategory='Tooltip'".
            if (filter.StartsWith(" or"))
            {
                filter = filter.Remove(0, 4);
            }
            if (!emptyItems)
            {
                // Keeps rows whose neutral text sorts after a single space, which hides empty and
                // null neutral texts. The category terms are grouped first, since "and" binds
                // before "or" and would otherwise narrow only the last term.
                filter = (filter.Length > 0 ? "(" + filter + ")" : "") + " and [nn-nn] > ' '";
            }
            // When no category is checked and empty items are hidden, the string starts with " and
            // ". Removing five characters leaves "[nn-nn] > ' '". With nothing checked and empty
            // items shown, the filter is an empty string.
            if (filter.StartsWith(" and"))
            {
                filter = filter.Remove(0, 5);
            }
            // The whole expression is attached to the category column, although it can also test
            // the neutral field.
            gridView.ActiveFilter.Add(categoryGridColumn, new ColumnFilterInfo(filter));
            gridView.ActiveFilter.EndUpdate();
        }
        
        /// <summary>
        /// Besides repainting, it re-reads the data source so unbound cells are computed again. The
        /// property setters and menu commands rely on this.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            gridControl.RefreshDataSource();
        }

        private void FireFocusedLocaleItemChanged(ResourceItem item, string locale)
        {
            // Raised only when someone is subscribed.
            if (this.FocusedLocaleItemChanged != null)
            {
                this.FocusedLocaleItemChanged(this, new FocusedLocaleItemChangedEventArgs(item, locale));
            }
        }
        private void FireDataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// Scans rows by handle from 0 to DataRowCount-1, and columns in collection order rather
        /// than visible order. Integer status columns are skipped, and cell text is compared as
        /// strings. In single mode the first match is focused and true is returned. With selectAll
        /// every match is selected and false is returned.
        /// </summary>
        public bool FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            object cellValueObject;
            int rowCount = gridView.DataRowCount;
            int rowIndex = 0;
            int columnIndex = 0;
            string filterText = text;
            if (!caseSensitive)
            {
                // Both the search text and each cell's text are lowercased, so the match ignores
                // case.
                filterText = filterText.ToLower();
            }

            // For example, if the last match was in row 4 at the last column index, the search
            // resumes at row 5, column 0. Otherwise it resumes at row 4, one column to the right.
            if (continueFind)
            {
                rowIndex = _lastFindRowHandle;
                if (_lastFindColumnIndex == gridView.Columns.Count - 1)
                {
                    rowIndex++;
                    columnIndex = 0;
                }
                else
                {
                    columnIndex = _lastFindColumnIndex + 1;
                }
            }
            for (int iRow = rowIndex; iRow < rowCount; iRow++)
            {
                for (int iCol = columnIndex; iCol < gridView.Columns.Count; iCol++)
                {
                    // Reset inside the loop, so only the first row scanned starts partway along;
                    // every later row starts at column 0.
                    columnIndex = 0;
                    if (gridView.Columns[iCol].UnboundType != DevExpress.Data.UnboundColumnType.Integer)
                    {
                        cellValueObject = gridView.GetRowCellValue(iRow, gridView.Columns[iCol]);
                        bool matches = false;
                        if (cellValueObject != null)
                        {
                            string cellValueString = cellValueObject.ToString();
                            if (!caseSensitive)
                            {
                                cellValueString = cellValueString.ToLower();
                            }
                            
                            if (exactMatch)
                            {
                                matches = cellValueString.Equals(filterText);
                            }
                            else
                            {
                                matches = (cellValueString.Contains(filterText));
                            }
                        }                        
                        if (matches)
                        {
                            // Single mode leaves only the match selected and focused.
                            if (!selectAll)
                            {
                                gridView.ClearSelection();
                                gridView.FocusedColumn = gridView.Columns[iCol];
                                gridView.FocusedRowHandle = iRow;
                            }
                            gridView.SelectCell(iRow, gridView.Columns[iCol]);
                            _lastFindColumnIndex = iCol;
                            _lastFindRowHandle = iRow;
                            if (!selectAll)
                            {
                                return true;
                            }
                        }
                    }
                }
                // Reset after each row that ends without returning. After a full pass with no
                // match, a continued search restarts at row 0, column 1.
                _lastFindColumnIndex = 0;
                _lastFindRowHandle = 0;
            }
            // In select-all mode the selected matches are kept.
            if (!selectAll)
            {
                gridView.ClearSelection();
            }
            return false;
        }

        /// <summary>
        /// Holds the designer components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn filenameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn neutralGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColumn;
        private DevExpress.XtraEditors.PanelControl filterChecksPanelControl;
        private DevExpress.XtraEditors.CheckEdit emptyItemsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit editMasksCheckEdit;
        private DevExpress.XtraEditors.CheckEdit tooltipsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit textsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit captionsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit otherItemsCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn translationStatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn qualityStatusGridColumn;
        private DevExpress.Utils.ImageCollection translationStatusImageCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemTranslationStatusComboBox;
        private DevExpress.Utils.ImageCollection qualityStatusImageCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemQualityStatusComboBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem qualityStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toReviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem errorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem approvedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearChangedFlagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doNotTranslateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToAllLocalesToolStripMenuItem;

        /// <summary>
        /// Releases the designer container before the base control cleans up.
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
        /// Builds the grid with cell multi-selection, which every selected-cell command depends on,
        /// and sorts it by the neutral column. It wires all the handlers above. It also binds the
        /// grid to bindingSource until SetItems replaces it with the item list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizationControl));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToAllLocalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qualityStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toReviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.approvedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearChangedFlagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doNotTranslateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.filenameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.neutralGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.translationStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTranslationStatusComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.translationStatusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.qualityStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemQualityStatusComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.qualityStatusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.filterChecksPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.otherItemsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.emptyItemsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.editMasksCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tooltipsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.textsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.captionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTranslationStatusComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.translationStatusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemQualityStatusComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterChecksPanelControl)).BeginInit();
            this.filterChecksPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.otherItemsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyItemsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMasksCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tooltipsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.contextMenuStrip;
            this.gridControl.DataSource = this.bindingSource;
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.EmbeddedNavigator.Name = "";
            this.gridControl.FormsUseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit,
            this.repositoryItemTranslationStatusComboBox,
            this.repositoryItemQualityStatusComboBox});
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToAllLocalesToolStripMenuItem,
            this.qualityStatusToolStripMenuItem,
            this.clearChangedFlagToolStripMenuItem,
            this.doNotTranslateToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // copyToAllLocalesToolStripMenuItem
            // 
            this.copyToAllLocalesToolStripMenuItem.Image = global::Babylon.Properties.Resources.row;
            this.copyToAllLocalesToolStripMenuItem.Name = "copyToAllLocalesToolStripMenuItem";
            resources.ApplyResources(this.copyToAllLocalesToolStripMenuItem, "copyToAllLocalesToolStripMenuItem");
            this.copyToAllLocalesToolStripMenuItem.Click += new System.EventHandler(this.copyToAllLocalesToolStripMenuItem_Click);
            // 
            // qualityStatusToolStripMenuItem
            // 
            this.qualityStatusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toReviewToolStripMenuItem,
            this.errorToolStripMenuItem,
            this.approvedToolStripMenuItem});
            resources.ApplyResources(this.qualityStatusToolStripMenuItem, "qualityStatusToolStripMenuItem");
            this.qualityStatusToolStripMenuItem.Name = "qualityStatusToolStripMenuItem";
            // 
            // toReviewToolStripMenuItem
            // 
            resources.ApplyResources(this.toReviewToolStripMenuItem, "toReviewToolStripMenuItem");
            this.toReviewToolStripMenuItem.Name = "toReviewToolStripMenuItem";
            this.toReviewToolStripMenuItem.Click += new System.EventHandler(this.toReviewToolStripMenuItem_Click);
            // 
            // errorToolStripMenuItem
            // 
            resources.ApplyResources(this.errorToolStripMenuItem, "errorToolStripMenuItem");
            this.errorToolStripMenuItem.Name = "errorToolStripMenuItem";
            this.errorToolStripMenuItem.Click += new System.EventHandler(this.errorToolStripMenuItem_Click);
            // 
            // approvedToolStripMenuItem
            // 
            resources.ApplyResources(this.approvedToolStripMenuItem, "approvedToolStripMenuItem");
            this.approvedToolStripMenuItem.Name = "approvedToolStripMenuItem";
            this.approvedToolStripMenuItem.Click += new System.EventHandler(this.approvedToolStripMenuItem_Click);
            // 
            // clearChangedFlagToolStripMenuItem
            // 
            resources.ApplyResources(this.clearChangedFlagToolStripMenuItem, "clearChangedFlagToolStripMenuItem");
            this.clearChangedFlagToolStripMenuItem.Name = "clearChangedFlagToolStripMenuItem";
            this.clearChangedFlagToolStripMenuItem.Click += new System.EventHandler(this.clearChangedFlagToolStripMenuItem_Click);
            // 
            // doNotTranslateToolStripMenuItem
            // 
            this.doNotTranslateToolStripMenuItem.Checked = true;
            this.doNotTranslateToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.doNotTranslateToolStripMenuItem, "doNotTranslateToolStripMenuItem");
            this.doNotTranslateToolStripMenuItem.Name = "doNotTranslateToolStripMenuItem";
            this.doNotTranslateToolStripMenuItem.Click += new System.EventHandler(this.doNotTranslateToolStripMenuItem_Click);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(ResourceItem);
            // 
            // gridView
            // 
            this.gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(241)))), ((int)(((byte)(217)))));
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView.ColumnPanelRowHeight = 34;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.filenameGridColumn,
            this.categoryGridColumn,
            this.neutralGridColumn,
            this.translationStatusGridColumn,
            this.qualityStatusGridColumn});
            this.gridView.FixedLineWidth = 1;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Images = this.translationStatusImageCollection;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridView.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.neutralGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView_FocusedColumnChanged);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowEdit = false;
            this.nameGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // filenameGridColumn
            // 
            this.filenameGridColumn.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.filenameGridColumn, "filenameGridColumn");
            this.filenameGridColumn.FieldName = "ResourceName";
            this.filenameGridColumn.Name = "filenameGridColumn";
            this.filenameGridColumn.OptionsColumn.AllowEdit = false;
            this.filenameGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // categoryGridColumn
            // 
            resources.ApplyResources(this.categoryGridColumn, "categoryGridColumn");
            this.categoryGridColumn.FieldName = "ResourceCategory";
            this.categoryGridColumn.Name = "categoryGridColumn";
            this.categoryGridColumn.OptionsColumn.AllowEdit = false;
            this.categoryGridColumn.OptionsColumn.AllowFocus = false;
            this.categoryGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.categoryGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.categoryGridColumn.OptionsColumn.AllowMove = false;
            this.categoryGridColumn.OptionsColumn.AllowSize = false;
            this.categoryGridColumn.OptionsColumn.FixedWidth = true;
            this.categoryGridColumn.OptionsColumn.ReadOnly = true;
            this.categoryGridColumn.OptionsColumn.ShowCaption = false;
            this.categoryGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // neutralGridColumn
            // 
            this.neutralGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.neutralGridColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.neutralGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.neutralGridColumn, "neutralGridColumn");
            this.neutralGridColumn.ColumnEdit = this.repositoryItemMemoEdit;
            this.neutralGridColumn.FieldName = "nn-nn";
            this.neutralGridColumn.Name = "neutralGridColumn";
            this.neutralGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // repositoryItemMemoEdit
            // 
            this.repositoryItemMemoEdit.AcceptsReturn = false;
            this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
            this.repositoryItemMemoEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.repositoryItemMemoEdit_KeyUp);
            this.repositoryItemMemoEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemMemoEdit_KeyDown);
            // 
            // translationStatusGridColumn
            // 
            this.translationStatusGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.translationStatusGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.translationStatusGridColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.translationStatusGridColumn, "translationStatusGridColumn");
            this.translationStatusGridColumn.ColumnEdit = this.repositoryItemTranslationStatusComboBox;
            this.translationStatusGridColumn.FieldName = "translationStatusGridColumn";
            this.translationStatusGridColumn.Name = "translationStatusGridColumn";
            this.translationStatusGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // repositoryItemTranslationStatusComboBox
            // 
            resources.ApplyResources(this.repositoryItemTranslationStatusComboBox, "repositoryItemTranslationStatusComboBox");
            this.repositoryItemTranslationStatusComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons"))), global::Babylon.Properties.Resources.QualityStatus_NotApplicable, ((int)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons1"))), ((bool)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons2"))), ((bool)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons3"))), ((bool)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons4"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemTranslationStatusComboBox.Buttons5"))), ((System.Drawing.Image)(null)))});
            this.repositoryItemTranslationStatusComboBox.HotTrackItems = false;
            this.repositoryItemTranslationStatusComboBox.Name = "repositoryItemTranslationStatusComboBox";
            this.repositoryItemTranslationStatusComboBox.ReadOnly = true;
            this.repositoryItemTranslationStatusComboBox.SmallImages = this.translationStatusImageCollection;
            // 
            // translationStatusImageCollection
            // 
            this.translationStatusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("translationStatusImageCollection.ImageStream")));
            // 
            // qualityStatusGridColumn
            // 
            this.qualityStatusGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.qualityStatusGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qualityStatusGridColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.qualityStatusGridColumn, "qualityStatusGridColumn");
            this.qualityStatusGridColumn.ColumnEdit = this.repositoryItemQualityStatusComboBox;
            this.qualityStatusGridColumn.FieldName = "qualityStatusGridColumn";
            this.qualityStatusGridColumn.Name = "qualityStatusGridColumn";
            this.qualityStatusGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // repositoryItemQualityStatusComboBox
            // 
            resources.ApplyResources(this.repositoryItemQualityStatusComboBox, "repositoryItemQualityStatusComboBox");
            this.repositoryItemQualityStatusComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons"))), global::Babylon.Properties.Resources.QualityStatus_NotApplicable, ((int)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons1"))), ((bool)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons2"))), ((bool)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons3"))), ((bool)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons4"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemQualityStatusComboBox.Buttons5"))), ((System.Drawing.Image)(null)))});
            this.repositoryItemQualityStatusComboBox.HotTrackItems = false;
            this.repositoryItemQualityStatusComboBox.Name = "repositoryItemQualityStatusComboBox";
            this.repositoryItemQualityStatusComboBox.ReadOnly = true;
            this.repositoryItemQualityStatusComboBox.SmallImages = this.qualityStatusImageCollection;
            // 
            // qualityStatusImageCollection
            // 
            this.qualityStatusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("qualityStatusImageCollection.ImageStream")));
            // 
            // filterChecksPanelControl
            // 
            resources.ApplyResources(this.filterChecksPanelControl, "filterChecksPanelControl");
            this.filterChecksPanelControl.Controls.Add(this.otherItemsCheckEdit);
            this.filterChecksPanelControl.Controls.Add(this.emptyItemsCheckEdit);
            this.filterChecksPanelControl.Controls.Add(this.editMasksCheckEdit);
            this.filterChecksPanelControl.Controls.Add(this.tooltipsCheckEdit);
            this.filterChecksPanelControl.Controls.Add(this.textsCheckEdit);
            this.filterChecksPanelControl.Controls.Add(this.captionsCheckEdit);
            this.filterChecksPanelControl.Name = "filterChecksPanelControl";
            // 
            // otherItemsCheckEdit
            // 
            resources.ApplyResources(this.otherItemsCheckEdit, "otherItemsCheckEdit");
            this.otherItemsCheckEdit.Name = "otherItemsCheckEdit";
            this.otherItemsCheckEdit.Properties.AutoWidth = true;
            this.otherItemsCheckEdit.Properties.Caption = resources.GetString("otherItemsCheckEdit.Properties.Caption");
            this.otherItemsCheckEdit.CheckedChanged += new System.EventHandler(this.filterCheckedChanged);
            // 
            // emptyItemsCheckEdit
            // 
            resources.ApplyResources(this.emptyItemsCheckEdit, "emptyItemsCheckEdit");
            this.emptyItemsCheckEdit.Name = "emptyItemsCheckEdit";
            this.emptyItemsCheckEdit.Properties.AutoWidth = true;
            this.emptyItemsCheckEdit.Properties.Caption = resources.GetString("emptyItemsCheckEdit.Properties.Caption");
            this.emptyItemsCheckEdit.CheckedChanged += new System.EventHandler(this.filterCheckedChanged);
            // 
            // editMasksCheckEdit
            // 
            resources.ApplyResources(this.editMasksCheckEdit, "editMasksCheckEdit");
            this.editMasksCheckEdit.Name = "editMasksCheckEdit";
            this.editMasksCheckEdit.Properties.AutoWidth = true;
            this.editMasksCheckEdit.Properties.Caption = resources.GetString("editMasksCheckEdit.Properties.Caption");
            this.editMasksCheckEdit.CheckedChanged += new System.EventHandler(this.filterCheckedChanged);
            // 
            // tooltipsCheckEdit
            // 
            resources.ApplyResources(this.tooltipsCheckEdit, "tooltipsCheckEdit");
            this.tooltipsCheckEdit.Name = "tooltipsCheckEdit";
            this.tooltipsCheckEdit.Properties.AutoWidth = true;
            this.tooltipsCheckEdit.Properties.Caption = resources.GetString("tooltipsCheckEdit.Properties.Caption");
            this.tooltipsCheckEdit.CheckedChanged += new System.EventHandler(this.filterCheckedChanged);
            // 
            // textsCheckEdit
            // 
            resources.ApplyResources(this.textsCheckEdit, "textsCheckEdit");
            this.textsCheckEdit.Name = "textsCheckEdit";
            this.textsCheckEdit.Properties.AutoWidth = true;
            this.textsCheckEdit.Properties.Caption = resources.GetString("textsCheckEdit.Properties.Caption");
            this.textsCheckEdit.CheckedChanged += new System.EventHandler(this.filterCheckedChanged);
            // 
            // captionsCheckEdit
            // 
            resources.ApplyResources(this.captionsCheckEdit, "captionsCheckEdit");
            this.captionsCheckEdit.Name = "captionsCheckEdit";
            this.captionsCheckEdit.Properties.AutoWidth = true;
            this.captionsCheckEdit.Properties.Caption = resources.GetString("captionsCheckEdit.Properties.Caption");
            this.captionsCheckEdit.CheckedChanged += new System.EventHandler(this.filterCheckedChanged);
            // 
            // LocalizationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.filterChecksPanelControl);
            this.Name = "LocalizationControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTranslationStatusComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.translationStatusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemQualityStatusComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityStatusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterChecksPanelControl)).EndInit();
            this.filterChecksPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.otherItemsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyItemsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editMasksCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tooltipsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
