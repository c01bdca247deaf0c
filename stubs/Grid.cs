// Stand-in for DevExpress, which no package registry serves: a grid control with one grid view, shown
// by a DataGridView in virtual mode. Bound columns read the row objects' properties, unbound columns go
// through CustomUnboundColumnData; filter and sort are System.Data DataView expressions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControlNavigator { public string Name { get; set; } }
    public class ViewRepositoryCollection : Collection<BaseView> { public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); } }

    /// <summary>Shows its MainView; the ContextMenuStrip opens on right clicks in the grid.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly GridHost Host;
        private object _dataSource;
        private BaseView _mainView;
        private int _initCount;

        public GridControl() { Host = new GridHost(this) { Dock = DockStyle.Fill }; Controls.Add(Host); }

        public object DataSource { get => _dataSource; set { if (_dataSource != value) { _dataSource = value; View?.RefreshData(true); } } }
        public BaseView MainView
        {
            get => _mainView;
            set { if (_mainView == value) return; _mainView = value; if (value != null) value.GridControl = this; View?.Attach(); }
        }
        internal GridView View => _mainView as GridView;
        internal bool IsLoading => _initCount > 0;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public bool FormsUseDefaultLookAndFeel { get; set; }

        /// <summary>Reads the rows again, re-applies filter and sort, and repaints.</summary>
        public void RefreshDataSource() => View?.RefreshData(false);
        public void BeginInit() => _initCount++;
        public void EndInit() { if (--_initCount <= 0) { _initCount = 0; View?.Attach(); } }
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); Host.ContextMenuStrip = ContextMenuStrip; }
    }

    /// <summary>The DataGridView showing a GridView; its column order is the display order.</summary>
    internal sealed class GridHost : DataGridView
    {
        internal static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;
        private const TextFormatFlags WrapFlags = TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl | TextFormatFlags.NoPrefix;
        private readonly GridControl _owner;
        private bool _editOnMouseUp;
        internal bool Syncing, AutoRowHeight, FillColumns;

        public GridHost(GridControl owner)
        {
            _owner = owner;
            VirtualMode = DoubleBuffered = true;
            AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            RowHeadersWidth = 24;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
        }

        private GridView View => _owner.View;
        internal GridColumn ColumnAt(int index) => index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null;
        internal DataGridViewColumn ColumnOf(GridColumn column) => Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
        private static bool Wraps(DataGridViewColumn column) => column.DefaultCellStyle.WrapMode == DataGridViewTriState.True;

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) { base.OnCellValueNeeded(e); e.Value = View?.GetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex)); }
        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e) { base.OnCellValuePushed(e); View?.PushValue(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value); }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { base.OnCellFormatting(e); View?.FormatCell(e, ColumnAt(e.ColumnIndex)); }
        protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); if (!Syncing) View?.SyncFocus(false); }
        protected override void OnScroll(ScrollEventArgs e) { base.OnScroll(e); FitDisplayedRows(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitColumnWidths(); FitDisplayedRows(); }
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = e.Cancel || View == null || !View.CanShowEditor(ColumnAt(e.ColumnIndex));
            base.OnCellBeginEdit(e);
        }

        // Mono's grid keeps the keyboard focus when an edit starts, so the editor takes it here.
        public override bool BeginEdit(bool selectAll)
        {
            bool started = base.BeginEdit(selectAll);
            if (started && EditingControl != null && ContainsFocus) EditingControl.Focus();
            return started;
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (Syncing || !(e.Column.Tag is GridColumn column)) return;
            column.StoreWidth(e.Column.Width);
            FitColumnWidths();
            FitDisplayedRows();
        }

        // A right click first selects and focuses an unselected cell; a click on the focused cell edits it.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            bool onCell = hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0 && hit.ColumnIndex >= 0;
            if (e.Button == MouseButtons.Right)
            {
                Focus();
                if (!onCell || this[hit.ColumnIndex, hit.RowIndex].Selected) return;
                EndEdit();
                ClearSelection();
                CurrentCell = this[hit.ColumnIndex, hit.RowIndex];
                CurrentCell.Selected = true;
                return;
            }
            _editOnMouseUp = e.Button == MouseButtons.Left && onCell && ModifierKeys == Keys.None && IsCurrent(hit.RowIndex, hit.ColumnIndex);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (_editOnMouseUp && IsCurrent(hit.RowIndex, hit.ColumnIndex)) BeginEdit(false);
            _editOnMouseUp = false;
        }

        private bool IsCurrent(int row, int column) => !IsCurrentCellInEditMode && CurrentCell?.RowIndex == row && CurrentCell.ColumnIndex == column;
        protected override bool ProcessDataGridViewKey(KeyEventArgs e) => ProcessEnter(e.KeyData) || base.ProcessDataGridViewKey(e);
        protected override bool ProcessDialogKey(Keys keyData) => ProcessEnter(keyData) || base.ProcessDialogKey(keyData);
        internal void EditorEnter(Keys keys) { if (IsCurrentCellInEditMode) ProcessDataGridViewKey(new KeyEventArgs(keys)); }

        // With EnterMoveNextColumn, Enter ends the edit and moves to the next cell on the right.
        private bool ProcessEnter(Keys keyData)
        {
            if (keyData != Keys.Enter || View?.OptionsNavigation.EnterMoveNextColumn != true || CurrentCell == null) return false;
            if (IsCurrentCellInEditMode && !EndEdit()) return true;
            int column = CurrentCell.ColumnIndex + 1, row = CurrentCell.RowIndex;
            if (column == ColumnCount && row + 1 < RowCount) { column = 0; row++; }
            Focus();
            if (column == ColumnCount) return true;
            ClearSelection();
            CurrentCell = this[column, row];
            CurrentCell.Selected = true;
            return true;
        }

        // With ColumnAutoWidth, the columns share the width in proportion to their Width.
        internal void FitColumnWidths()
        {
            var fill = Columns.Cast<DataGridViewColumn>().Where(c => c.Tag is GridColumn g && !g.OptionsColumn.FixedWidth).ToList();
            if (!FillColumns || fill.Count == 0) return;
            int space = ClientSize.Width - (RowHeadersVisible ? RowHeadersWidth : 0) - 2 - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0)
                - Columns.Cast<DataGridViewColumn>().Except(fill).Sum(c => c.Width);
            double total = fill.Sum(c => ((GridColumn)c.Tag).Width);
            bool syncing = Syncing;
            Syncing = true;
            foreach (DataGridViewColumn c in fill) c.Width = Math.Max(c.MinimumWidth, (int)(space * ((GridColumn)c.Tag).Width / total));
            Syncing = syncing;
        }

        // With RowAutoHeight, the rows on screen fit their wrapped text.
        internal void FitDisplayedRows()
        {
            if (!AutoRowHeight || RowCount == 0 || ColumnCount == 0) return;
            Font font = DefaultCellStyle.Font ?? Font;
            int space = ClientSize.Height - ColumnHeadersHeight;
            for (int i = Math.Max(0, FirstDisplayedScrollingRowIndex); i < RowCount && space > 0; i++)
            {
                int height = Math.Max(RowTemplate.Height, font.Height + 9);
                foreach (DataGridViewColumn c in Columns)
                {
                    string text = Wraps(c) ? Convert.ToString(this[c.Index, i].Value) : "";
                    if (text != "") height = Math.Max(height, TextRenderer.MeasureText(text, font, new Size(Math.Max(1, c.Width - 6), int.MaxValue), WrapFlags).Height + 7);
                }
                if (Rows[i].Height != height) Rows[i].Height = height;
                space -= height;
            }
        }

        // Wrapping columns draw their text on several lines (Mono's cells draw one line only).
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !Wraps(Columns[e.ColumnIndex])) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            Color color = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font ?? Font, Rectangle.Inflate(e.CellBounds, -3, -3), color, WrapFlags);
            e.Handled = true;
        }
    }

    /// <summary>The cell of a memo column: its editing control is a MemoEdit. On Mono the text box cell's own editor is bypassed.</summary>
    internal sealed class MemoCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(GridMemoEditor);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            if (!GridHost.OnMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
            if (!(DataGridView.EditingControl is GridMemoEditor editor)) return;
            editor.Bind((OwningColumn.Tag as GridColumn)?.ColumnEdit as RepositoryItemMemoEdit ?? new RepositoryItemMemoEdit());
            editor.Text = initialFormattedValue as string ?? "";
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle style,
            bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (!GridHost.OnMono) base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, style, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
            else if (DataGridView.EditingControl != null) DataGridView.EditingControl.Bounds = Rectangle.Inflate(cellBounds, -1, -1);
        }
    }

    /// <summary>The in-place memo editor; its keys reach the column's repository item.</summary>
    internal sealed class GridMemoEditor : MemoEdit, IDataGridViewEditingControl
    {
        public GridMemoEditor() { InGrid = true; BorderStyle = BorderStyle.None; Bind(Properties); }
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.IBeam;
        public bool RepositionEditingControlOnValueChange => false;
        public object EditingControlFormattedValue { get => Text; set => Text = Convert.ToString(value); }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) SelectAll(); else SelectionStart = TextLength; }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = style.Font;
            ForeColor = style.ForeColor;
            BackColor = style.BackColor.A == 255 ? style.BackColor : SystemColors.Window;
        }

        // Enter stays in the editor only when Properties.AcceptsReturn is set.
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Enter: return Properties.AcceptsReturn && (keyData & (Keys.Control | Keys.Alt)) == 0;
                case Keys.Tab: return Properties.AcceptsTab && (keyData & Keys.Control) == 0;
                case Keys.Left: return SelectionStart > 0 || SelectionLength > 0;
                case Keys.Right: return SelectionStart + SelectionLength < TextLength;
                case Keys.Up: return GetLineFromCharIndex(SelectionStart) > 0;
                case Keys.Down: return GetLineFromCharIndex(SelectionStart) < GetLineFromCharIndex(TextLength);
                case Keys.Home: case Keys.End: case Keys.Delete: return true;
                default: return !dataGridViewWantsInputKey;
            }
        }

        // Mono hands the editor an Enter it does not accept; the grid then ends the edit.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var grid = EditingControlDataGridView as GridHost;
            if (e.Handled || grid == null || e.KeyCode != Keys.Enter || e.Alt || e.Control || Properties.AcceptsReturn) return;
            e.Handled = e.SuppressKeyPress = true;
            Keys keys = e.KeyData;
            grid.BeginInvoke((Action)(() => grid.EditorEnter(keys)));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditingControlDataGridView == null) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    /// <summary>A view of a GridControl; it shows the control's DataSource.</summary>
    public abstract class BaseView : Component
    {
        private GridControl _gridControl;
        public string Name { get; set; }
        public object DataSource => _gridControl?.DataSource;
        public GridControl GridControl
        {
            get => _gridControl;
            set { if (_gridControl == value) return; _gridControl = value; if (value != null && value.MainView != this) value.MainView = this; }
        }
    }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetData; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Value { get; set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    /// <summary>The view's filter: a DataView RowFilter expression per column, all of which must hold.</summary>
    public class ViewFilter
    {
        private readonly List<KeyValuePair<GridColumn, ColumnFilterInfo>> _items = new List<KeyValuePair<GridColumn, ColumnFilterInfo>>();
        private int _updateCount;
        internal event EventHandler Changed;

        public void BeginUpdate() => _updateCount++;
        public void EndUpdate() { _updateCount = Math.Max(0, _updateCount - 1); Notify(); }
        public void Clear() { _items.Clear(); Notify(); }
        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            _items.RemoveAll(i => i.Key == column);
            _items.Add(new KeyValuePair<GridColumn, ColumnFilterInfo>(column, filter));
            Notify();
        }

        internal string Expression
        {
            get
            {
                var parts = _items.Select(i => i.Value?.FilterString).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
                return parts.Count == 1 ? parts[0] : string.Join(" AND ", parts.Select(s => "(" + s + ")"));
            }
        }

        private void Notify() { if (_updateCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        /// <summary>
        /// This stub only stores AllowFocus, so the cells of a column with AllowFocus false still
        /// take focus, unlike DevExpress, where such a column cannot be focused.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        /// <summary>
        /// This stub only stores AllowGroup and AllowMerge: it never groups rows or merges cells,
        /// which DevExpress can do under these settings.
        /// </summary>
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// This stub only stores AllowMove: the grid here never lets the user drag columns to new
        /// places, while DevExpress does when this is true.
        /// </summary>
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>A column of a GridView: a property of the row objects (FieldName) or an unbound value.</summary>
    public class GridColumn
    {
        private string _caption = "", _fieldName = "";
        private int _width = 75;
        private UnboundColumnType _unboundType;
        private RepositoryItem _columnEdit;
        internal bool VisibleFlag;
        internal int OrderKey = -1; // orders the visible columns
        internal GridView View;

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        /// <summary>
        /// Nothing in this stub reads AppearanceHeader, so column headers take no colours or font
        /// from it, unlike DevExpress.
        /// </summary>
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get => _caption; set { _caption = value ?? ""; Changed(); } }
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changed(); } }
        public int Width { get => _width; set { _width = Math.Max(1, value); Changed(); } }
        public UnboundColumnType UnboundType { get => _unboundType; set { _unboundType = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => _columnEdit; set { _columnEdit = value; Changed(); } }

        /// <summary>Showing a hidden column puts it at the end.</summary>
        public bool Visible
        {
            get => VisibleFlag;
            set { if (VisibleFlag == value) return; VisibleFlag = value; OrderKey = value ? int.MaxValue : -1; View?.OnVisibilityChanged(this, -1); }
        }

        /// <summary>The position among the visible columns, -1 when hidden; setting it shows the column there.</summary>
        public int VisibleIndex
        {
            get => !VisibleFlag ? -1 : View != null ? View.VisibleColumns.IndexOf(this) : Math.Max(0, (OrderKey + 1) / 2);
            set { VisibleFlag = value >= 0; OrderKey = value >= 0 ? 2 * value - 1 : -1; View?.OnVisibilityChanged(this, value); }
        }

        internal void StoreWidth(int width) => _width = width;
        private void Changed() => View?.OnLayoutChanged();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;
        private bool _adding;
        internal GridColumnCollection(GridView view) { _view = view; }

        public void AddRange(GridColumn[] columns)
        {
            _adding = true;
            try { foreach (GridColumn c in columns) Add(c); }
            finally { _adding = false; }
            _view.OnLayoutChanged();
        }

        /// <summary>Adds a new, hidden column showing the field.</summary>
        public GridColumn AddField(string fieldName) { var column = new GridColumn { FieldName = fieldName }; Add(column); return column; }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (item.View != _view) item.View?.Columns.Remove(item);
            base.InsertItem(index, item);
            item.View = _view;
            if (!_adding) _view.OnLayoutChanged();
        }

        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); _view.OnLayoutChanged(); }
        protected override void ClearItems() { foreach (GridColumn c in this) c.View = null; base.ClearItems(); _view.OnLayoutChanged(); }
        protected override void SetItem(int index, GridColumn item) { RemoveItem(index); InsertItem(index, item); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        internal event EventHandler Changed;
        /// <summary>
        /// Only AddRange raises Changed and so re-sorts the rows; Add, Remove and Clear from the
        /// base collection change the list without re-sorting, unlike DevExpress, which re-sorts on
        /// every change.
        /// </summary>
        public void AddRange(GridColumnSortInfo[] sortInfos) { foreach (GridColumnSortInfo s in sortInfos) Items.Add(s); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A filter given as a System.Data DataView RowFilter expression over the FieldNames.</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? ""; }
        public string FilterString { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>
    /// This stub only stores both settings: no incremental search happens, and the editor opens on
    /// a keystroke, on F2 or on a click of the focused cell, whatever EditorShowMode says, unlike
    /// DevExpress.
    /// </summary>
    public class GridOptionsBehavior { public bool AllowIncrementalSearch { get; set; } public EditorShowMode EditorShowMode { get; set; } }
    /// <summary>
    /// This stub only stores AllowGroup and never groups rows, unlike DevExpress, where this
    /// setting lets the user group by columns.
    /// </summary>
    public class GridOptionsCustomization { public bool AllowGroup { get; set; } = true; }
    public class GridOptionsFilter { public bool UseNewCustomFilterDialog { get; set; } }
    public class GridOptionsNavigation { public bool EnterMoveNextColumn { get; set; } }

    public class GridOptionsSelection
    {
        private bool _multiSelect;
        internal GridView View;
        public bool MultiSelect { get => _multiSelect; set { _multiSelect = value; View?.OnOptionsChanged(); } }
        /// <summary>
        /// This stub only stores MultiSelectMode: the grid always selects single cells, so
        /// RowSelect does not select whole rows as it does in DevExpress.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        private bool _columnAutoWidth = true, _rowAutoHeight;
        internal GridView View;
        public bool ColumnAutoWidth { get => _columnAutoWidth; set { _columnAutoWidth = value; View?.OnOptionsChanged(); } }
        public bool RowAutoHeight { get => _rowAutoHeight; set { _rowAutoHeight = value; View?.OnOptionsChanged(); } }
        /// <summary>
        /// This stub only stores ShowFilterPanelMode and never shows a filter panel; DevExpress
        /// shows one for an active filter unless this is Never.
        /// </summary>
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        /// <summary>
        /// This stub only stores EnableAppearanceOddRow, and FormatCell never applies
        /// Appearance.OddRow; DevExpress paints odd rows with that appearance when this is set.
        /// </summary>
        public bool EnableAppearanceOddRow { get; set; }
        /// <summary>
        /// This stub only stores ShowGroupPanel and shows no group panel, while DevExpress shows
        /// one above the column headers by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Rows and columns over the grid control's data source. Row handles are the visible row positions
    /// after filter and sort; GetDataSourceRowIndex maps them to list indexes.
    /// </summary>
    public class GridView : BaseView, ISupportInitialize
    {
        private const int InvalidRowHandle = int.MinValue;
        private int[] _rows = new int[0];
        private int _initCount, _focusedRow = InvalidRowHandle, _columnPanelRowHeight = -1;
        private GridColumn _focusedColumn;
        private bool _busy;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.View = OptionsSelection.View = this;
            SortInfo.Changed += delegate { RefreshData(false); };
            ActiveFilter.Changed += delegate { RefreshData(false); };
        }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CancelEventHandler ShowingEditor;

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ViewFilter ActiveFilter { get; } = new ViewFilter();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public object Images { get; set; }
        public int FixedLineWidth { get; set; }
        public int ColumnPanelRowHeight { get => _columnPanelRowHeight; set { _columnPanelRowHeight = value; OnOptionsChanged(); } }
        /// <summary>
        /// DevExpress also counts group rows in RowCount; this stub has no group rows, so RowCount
        /// and DataRowCount both give the number of rows left after filtering.
        /// </summary>
        public int RowCount => _rows.Length;
        public int DataRowCount => _rows.Length;

        private GridHost Host => GridControl?.Host;
        private bool HostReady => Host != null && !Loading;
        private bool Loading => _initCount > 0 || GridControl?.IsLoading == true;
        internal List<GridColumn> VisibleColumns => Columns.Where(c => c.VisibleFlag).OrderBy(c => c.OrderKey).ToList();
        private IList List => DataSource as IList ?? (DataSource as IListSource)?.GetList() ?? new object[0];

        public void BeginInit() => _initCount++;
        public void EndInit() { if (--_initCount <= 0) { _initCount = 0; Attach(); } }

        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Length ? _rows[rowHandle] : InvalidRowHandle;
        /// <summary>The value of the cell, for visible and hidden columns alike.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetListValue(GetDataSourceRowIndex(rowHandle), column);
        private static PropertyDescriptor Property(object item, GridColumn column) => item == null ? null : TypeDescriptor.GetProperties(item).Find(column.FieldName, true);

        private object GetListValue(int listIndex, GridColumn column)
        {
            IList list = List;
            if (listIndex < 0 || listIndex >= list.Count) return null;
            if (column.UnboundType == UnboundColumnType.Bound) return Property(list[listIndex], column)?.GetValue(list[listIndex]);
            var e = new CustomColumnDataEventArgs(column, listIndex, null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        // Writes an edited value back when it differs from the current one.
        internal void PushValue(int rowHandle, GridColumn column, object value)
        {
            int listIndex = GetDataSourceRowIndex(rowHandle);
            string text = value is DBNull ? "" : Convert.ToString(value);
            if (column == null || listIndex < 0 || listIndex >= List.Count || text == Convert.ToString(GetListValue(listIndex, column))) return;
            // For set data, Value here is the edited text as a string, not a value of the column's
            // UnboundType as DevExpress passes it.
            if (column.UnboundType != UnboundColumnType.Bound) CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, listIndex, text, false));
            else
            {
                object item = List[listIndex];
                PropertyDescriptor property = Property(item, column);
                if (property == null || property.IsReadOnly) return;
                try { property.SetValue(item, property.PropertyType == typeof(string) ? text : property.Converter.ConvertFromString(text)); }
                catch (Exception) { return; } // not convertible to the property type
            }
            if (rowHandle < Host?.RowCount) Host.InvalidateRow(rowHandle);
        }

        internal bool CanShowEditor(GridColumn column)
        {
            if (column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || column.ColumnEdit?.ReadOnly == true) return false;
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void FormatCell(DataGridViewCellFormattingEventArgs e, GridColumn column)
        {
            int handle = e.RowIndex;
            if (column == null || handle < 0 || handle >= _rows.Length) return;
            if (column.ColumnEdit is RepositoryItemImageComboBox imageCombo)
            {
                // This stub shows only the matching item's Description as text; DevExpress's image
                // combo box also draws the item's image.
                e.Value = imageCombo.Items.GetItem(e.Value)?.Description ?? "";
                e.FormattingApplied = true;
            }
            // Only the back and fore colours of these appearances reach the cell; their Font is
            // not applied here, while DevExpress also uses it.
            var appearances = new[] { OptionsView.EnableAppearanceEvenRow && handle % 2 == 1 ? Appearance.EvenRow : null, column.AppearanceCell, new AppearanceObject() };
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(handle, column, appearances[2]));
            // Only the normal colours change, so selected cells keep the selection colours.
            foreach (AppearanceObject a in appearances.Where(a => a != null))
            {
                if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            }
        }

        internal void RefreshData(bool newSource)
        {
            if (Loading) return;
            GridHost host = Host;
            if (host?.IsCurrentCellInEditMode == true) host.EndEdit(); // into the row it was made in
            _rows = ComputeRows();
            if (host == null) { SyncFocus(newSource); return; }
            Rebuild(delegate
            {
                int count = host.ColumnCount > 0 ? _rows.Length : 0;
                if (count < host.RowCount / 2) host.Rows.Clear();
                if (host.RowCount != count) host.RowCount = count;
                host.Invalidate();
            }, newSource);
        }

        // The list indexes of the rows to show, in order.
        private int[] ComputeRows()
        {
            int count = List.Count;
            string filter = ActiveFilter.Expression;
            var sorts = SortInfo.Where(s => s.Column?.View == this && s.SortOrder != ColumnSortOrder.None && s.Column.FieldName != "").ToList();
            if (count == 0 || (filter == "" && sorts.Count == 0)) return Enumerable.Range(0, count).ToArray();
            var fields = new List<RowQuery.Field>();
            foreach (GridColumn c in Columns)
                if ((sorts.Any(s => s.Column == c) || (c.FieldName != "" && filter.IndexOf(c.FieldName, StringComparison.OrdinalIgnoreCase) >= 0))
                    && !fields.Any(f => string.Equals(f.Name, c.FieldName, StringComparison.OrdinalIgnoreCase)))
                    fields.Add(new RowQuery.Field { Name = c.FieldName, Type = FieldType(c), Get = i => GetListValue(i, c) });
            return RowQuery.Run(count, fields, filter, string.Join(", ", sorts.Select(s => RowQuery.Quote(s.Column.FieldName) + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : ""))));
        }

        private Type FieldType(GridColumn column) => column.UnboundType != UnboundColumnType.Bound ? RowQuery.ColumnType(column.UnboundType)
            : RowQuery.ColumnType(Property(List.Cast<object>().FirstOrDefault(o => o != null), column)?.PropertyType);

        internal void Attach()
        {
            if (!HostReady) return;
            OnVisibilityChanged(null, -1);
            OnOptionsChanged();
            RefreshData(true);
        }

        internal void OnVisibilityChanged(GridColumn column, int index)
        {
            var ordered = VisibleColumns;
            if (index >= 0) { ordered.Remove(column); ordered.Insert(Math.Min(index, ordered.Count), column); }
            for (int i = 0; i < ordered.Count; i++) ordered[i].OrderKey = 2 * i;
            OnLayoutChanged();
        }

        internal void OnOptionsChanged()
        {
            GridHost host = Host;
            if (!HostReady) return;
            host.MultiSelect = OptionsSelection.MultiSelect;
            host.AutoRowHeight = OptionsView.RowAutoHeight;
            host.ColumnHeadersDefaultCellStyle.WrapMode = Appearance.HeaderPanel.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
            if (_columnPanelRowHeight > 0) host.ColumnHeadersHeight = Math.Max(_columnPanelRowHeight, 20);
            OnLayoutChanged();
        }

        // Makes the grid's columns match the visible columns, in VisibleIndex order.
        internal void OnLayoutChanged()
        {
            GridHost host = Host;
            if (!HostReady || _busy) return;
            Rebuild(delegate
            {
                List<GridColumn> visible = VisibleColumns;
                for (int i = host.Columns.Count - 1; i >= 0; i--)
                    if (!(host.Columns[i].Tag is GridColumn c) || !visible.Contains(c) || IsMemo(c) != host.Columns[i].CellTemplate is MemoCell) host.Columns.RemoveAt(i);
                for (int i = 0; i < visible.Count; i++)
                {
                    GridColumn column = visible[i];
                    DataGridViewColumn dc = host.ColumnOf(column);
                    bool place = dc == null || dc.Index != i; // (Mono does not clear DataGridView of a removed column)
                    if (place && dc != null) host.Columns.Remove(dc);
                    if (dc == null) dc = new DataGridViewColumn(IsMemo(column) ? new MemoCell() : new DataGridViewTextBoxCell()) { Tag = column, SortMode = DataGridViewColumnSortMode.NotSortable };
                    if (place) host.Columns.Insert(i, dc);
                    dc.HeaderText = column.OptionsColumn.ShowCaption ? (column.Caption != "" ? column.Caption : column.FieldName) : "";
                    dc.ValueType = column.ColumnEdit is RepositoryItemImageComboBox ? typeof(object) : typeof(string);
                    dc.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || column.ColumnEdit?.ReadOnly == true;
                    dc.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (!OptionsView.ColumnAutoWidth || column.OptionsColumn.FixedWidth) dc.Width = Math.Max(dc.MinimumWidth, column.Width);
                    bool wrap = OptionsView.RowAutoHeight && (IsMemo(column) || column.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap);
                    dc.DefaultCellStyle.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
                }
                // Mono's DisplayIndex setter only stores the value, so each column in turn moves past the last one.
                if (host.Columns.Cast<DataGridViewColumn>().Any(c => c.DisplayIndex != c.Index))
                    for (int i = 0; i < visible.Count; i++) host.Columns[i].DisplayIndex = GridHost.OnMono ? visible.Count + i : visible.Count - 1;
                host.FillColumns = OptionsView.ColumnAutoWidth;
                int count = host.ColumnCount > 0 ? _rows.Length : 0;
                if (host.RowCount != count) host.RowCount = count;
            }, false);
        }

        private static bool IsMemo(GridColumn column) => column.ColumnEdit is RepositoryItemMemoEdit;

        // Changes the grid's rows or columns with the focus events held back, puts focus and selection
        // back, then raises the focus events that apply.
        private void Rebuild(Action change, bool forceRowEvent)
        {
            GridHost host = Host;
            bool wasBusy = _busy;
            _busy = host.Syncing = true;
            try
            {
                var selection = host.SelectedCells.Cast<DataGridViewCell>().Select(c => new GridCell(c.RowIndex, host.ColumnAt(c.ColumnIndex))).ToList();
                if (host.IsCurrentCellInEditMode) host.EndEdit();
                change();
                if (host.RowCount > 0 && host.ColumnCount > 0)
                {
                    DataGridViewColumn dc = host.ColumnOf(FocusedColumn) ?? host.Columns[0];
                    int row = Math.Max(0, Math.Min(_focusedRow, host.RowCount - 1));
                    if (host.CurrentCell?.RowIndex != row || host.CurrentCell.ColumnIndex != dc.Index) host.CurrentCell = host[dc.Index, row];
                    host.ClearSelection();
                    foreach (GridCell cell in selection) SelectCell(cell.RowHandle, cell.Column);
                    if (host.SelectedCells.Count == 0 && host.CurrentCell != null) host.CurrentCell.Selected = true;
                }
            }
            finally { host.Syncing = false; _busy = wasBusy; }
            if (wasBusy) return;
            host.FitColumnWidths();
            host.FitDisplayedRows();
            SyncFocus(forceRowEvent);
        }

        // Takes the focused cell from the grid and raises the focus events for what changed.
        internal void SyncFocus(bool forceRowEvent)
        {
            DataGridViewCell current = Host?.CurrentCell;
            int row = _rows.Length == 0 ? InvalidRowHandle : current?.RowIndex ?? Math.Max(0, Math.Min(_focusedRow, _rows.Length - 1));
            GridColumn column = (current != null ? Host.ColumnAt(current.ColumnIndex) : null) ?? FocusedColumn;
            int prevRow = _focusedRow;
            GridColumn prevColumn = _focusedColumn;
            _focusedRow = row;
            _focusedColumn = column;
            if ((row != prevRow || forceRowEvent) && row >= 0) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prevRow, row));
            if (column != prevColumn && column != null) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prevColumn, column));
        }

        /// <summary>The focused column: the first visible one unless another visible one was focused.</summary>
        public GridColumn FocusedColumn
        {
            get => _focusedColumn?.View == this && _focusedColumn.VisibleFlag ? _focusedColumn : VisibleColumns.FirstOrDefault();
            set { if (value?.View == this && value.VisibleFlag && !MoveFocus(_focusedRow, value)) _focusedColumn = value; }
        }

        /// <summary>The focused row handle; negative when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get => _rows.Length == 0 ? InvalidRowHandle : _focusedRow;
            set { if (value >= 0 && value < _rows.Length && !MoveFocus(value, FocusedColumn)) _focusedRow = value; }
        }

        // Moves the grid's current cell, whose change raises the focus events; false when the grid shows no rows.
        private bool MoveFocus(int row, GridColumn column)
        {
            GridHost host = Host;
            DataGridViewColumn dc = HostReady ? host.ColumnOf(column) : null;
            if (dc == null || host.RowCount == 0) return false;
            row = Math.Max(0, Math.Min(row, host.RowCount - 1));
            if (host.IsCurrentCellInEditMode) host.EndEdit();
            if (host.CurrentCell?.RowIndex != row || host.CurrentCell.ColumnIndex != dc.Index) host.CurrentCell = host[dc.Index, row];
            return true;
        }

        public GridCell[] GetSelectedCells() => !HostReady ? new GridCell[0] : Host.SelectedCells.Cast<DataGridViewCell>()
            .Where(c => c.RowIndex >= 0 && c.RowIndex < _rows.Length && Host.ColumnAt(c.ColumnIndex) != null)
            .OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex).Select(c => new GridCell(c.RowIndex, Host.ColumnAt(c.ColumnIndex))).ToArray();

        public void SelectCell(int rowHandle, GridColumn column) { DataGridViewCell cell = HostCell(rowHandle, column); if (cell != null) cell.Selected = true; }
        public bool IsCellSelected(int rowHandle, GridColumn column) => HostCell(rowHandle, column)?.Selected == true;
        public void ClearSelection() => Host?.ClearSelection();

        // The grid cell showing the row and column; null for hidden columns and bad handles.
        private DataGridViewCell HostCell(int rowHandle, GridColumn column)
        {
            DataGridViewColumn dc = column == null ? null : Host?.ColumnOf(column);
            return dc != null && rowHandle >= 0 && rowHandle < Host.RowCount ? Host[dc.Index, rowHandle] : null;
        }
    }
}
