// Stand-in for DevExpress, which no package registry serves: a grid control with one grid view,
// shown by a DataGridView in virtual mode. Bound columns read the row objects' properties, unbound
// columns go through CustomUnboundColumnData; filter and sort use System.Data expressions.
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

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    /// <summary>Hosts the main view; the ContextMenuStrip opens on right clicks in the grid.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly GridHost Host;
        private readonly Label _filterPanel;
        private readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();
        private readonly ViewRepositoryCollection _viewCollection = new ViewRepositoryCollection();
        private readonly GridControlNavigator _navigator = new GridControlNavigator();
        private object _dataSource;
        private BaseView _mainView;
        private int _initCount;

        public GridControl()
        {
            Host = new GridHost(this) { Dock = DockStyle.Fill };
            _filterPanel = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(Host);
            Controls.Add(_filterPanel);
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource == value) return;
                _dataSource = value;
                if (View != null) View.RefreshData(true);
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value) return;
                _mainView = value;
                if (value != null) value.GridControl = this;
                if (View != null) View.Attach();
            }
        }

        internal GridView View { get { return _mainView as GridView; } }
        internal bool IsLoading { get { return _initCount > 0; } }
        public RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }
        public ViewRepositoryCollection ViewCollection { get { return _viewCollection; } }
        public GridControlNavigator EmbeddedNavigator { get { return _navigator; } }
        public bool FormsUseDefaultLookAndFeel { get; set; }

        /// <summary>Reads the rows again and re-applies filter and sort.</summary>
        public void RefreshDataSource() { if (View != null) View.RefreshData(false); }

        public void BeginInit() { _initCount++; }
        public void EndInit() { if (--_initCount <= 0) { _initCount = 0; if (View != null) View.Attach(); } }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Host.ContextMenuStrip = ContextMenuStrip;
        }

        internal void ShowFilterPanel(bool show, string text)
        {
            _filterPanel.Text = "  " + text;
            _filterPanel.Visible = show;
        }
    }

    /// <summary>The DataGridView showing a GridView; it forwards its events to the view.</summary>
    internal sealed class GridHost : DataGridView
    {
        private readonly GridControl _owner;
        private bool _editOnMouseUp;

        public GridHost(GridControl owner)
        {
            _owner = owner;
            VirtualMode = true;
            DoubleBuffered = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            RowHeadersWidth = 24;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
        }

        private GridView View { get { return _owner.View; } }
        internal bool Syncing;

        internal GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null;
        }

        internal DataGridViewColumn ColumnOf(GridColumn column)
        {
            foreach (DataGridViewColumn c in Columns) if (c.Tag == column) return c;
            return null;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (View != null) e.Value = View.GetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex));
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            if (View != null) View.PushValue(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (View != null) View.FormatCell(e, ColumnAt(e.ColumnIndex));
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (!e.Cancel && (View == null || !View.CanShowEditor(ColumnAt(e.ColumnIndex)))) e.Cancel = true;
            base.OnCellBeginEdit(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (View != null && !Syncing) View.SyncFocus(false);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            var column = e.Column.Tag as GridColumn;
            if (!Syncing && column != null && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) column.StoreWidth(e.Column.Width);
            if (!Syncing) FitDisplayedRows();
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button == MouseButtons.Left && View != null) View.ToggleSort(ColumnAt(e.ColumnIndex));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            bool onCell = hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0 && hit.ColumnIndex >= 0;
            if (e.Button == MouseButtons.Right)
            {
                // A right click selects and focuses an unselected cell, then the context menu opens.
                Focus();
                if (onCell && !this[hit.ColumnIndex, hit.RowIndex].Selected)
                {
                    if (IsCurrentCellInEditMode) EndEdit();
                    ClearSelection();
                    CurrentCell = this[hit.ColumnIndex, hit.RowIndex];
                    CurrentCell.Selected = true;
                }
                return;
            }
            _editOnMouseUp = e.Button == MouseButtons.Left && onCell && ModifierKeys == Keys.None && !IsCurrentCellInEditMode
                && CurrentCell != null && CurrentCell.RowIndex == hit.RowIndex && CurrentCell.ColumnIndex == hit.ColumnIndex;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_editOnMouseUp) return;
            _editOnMouseUp = false;
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (CurrentCell != null && !IsCurrentCellInEditMode && hit.RowIndex == CurrentCell.RowIndex && hit.ColumnIndex == CurrentCell.ColumnIndex)
                BeginEdit(false);
        }

        /// <summary>Gives the editor the keyboard focus (Mono's grid keeps it otherwise).</summary>
        public override bool BeginEdit(bool selectAll)
        {
            bool started = base.BeginEdit(selectAll);
            if (started && EditingControl != null && ContainsFocus && !EditingControl.Focused) EditingControl.Focus();
            return started;
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return ProcessEnter(e.KeyData) || base.ProcessDataGridViewKey(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return ProcessEnter(keyData) || base.ProcessDialogKey(keyData);
        }

        internal void EditorEnter(Keys keys) { if (IsCurrentCellInEditMode) ProcessDataGridViewKey(new KeyEventArgs(keys)); }

        /// <summary>With EnterMoveNextColumn, Enter ends the edit and moves to the next cell on the right.</summary>
        private bool ProcessEnter(Keys keyData)
        {
            if (keyData != Keys.Enter || View == null || !View.OptionsNavigation.EnterMoveNextColumn || CurrentCell == null) return false;
            if (IsCurrentCellInEditMode && !EndEdit()) return true;
            DataGridViewColumn next = Columns.GetNextColumn(CurrentCell.OwningColumn, DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            int row = CurrentCell.RowIndex;
            if (next == null && row + 1 < RowCount)
            {
                next = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                row++;
            }
            Focus();
            if (next != null)
            {
                ClearSelection();
                CurrentCell = this[next.Index, row];
                CurrentCell.Selected = true;
            }
            return true;
        }

        internal bool AutoRowHeight;
        private const TextFormatFlags WrapFlags = TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl | TextFormatFlags.NoPrefix;

        private static bool Wraps(DataGridViewColumn column) { return column.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }

        /// <summary>Fits the heights of the rows on screen to their wrapped text.</summary>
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

        /// <summary>Draws the text of wrapping columns on several lines (Mono draws one line only).</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !Wraps(Columns[e.ColumnIndex])) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font ?? Font, Rectangle.Inflate(e.CellBounds, -3, -3),
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, WrapFlags);
            e.Handled = true;
        }

        protected override void OnScroll(ScrollEventArgs e) { base.OnScroll(e); if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) FitDisplayedRows(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitDisplayedRows(); }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
        }
    }

    /// <summary>The cell of a memo column: its editing control is a MemoEdit.</summary>
    internal sealed class MemoCell : DataGridViewTextBoxCell
    {
        // Mono's text box cell sets up an editing control of its own, so there it is bypassed.
        internal static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        public override Type EditType { get { return typeof(GridMemoEditor); } }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            if (!OnMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
            var editor = DataGridView.EditingControl as GridMemoEditor;
            if (editor == null) return;
            var column = OwningColumn.Tag as GridColumn;
            editor.Bind(column != null && column.ColumnEdit is RepositoryItemMemoEdit ? (RepositoryItemMemoEdit)column.ColumnEdit : new RepositoryItemMemoEdit());
            editor.Text = initialFormattedValue as string ?? "";
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle style,
            bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (!OnMono)
            {
                base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, style, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
                return;
            }
            Control editor = DataGridView.EditingControl;
            if (editor != null) editor.Bounds = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, Math.Max(1, cellBounds.Width - 2), Math.Max(1, cellBounds.Height - 2));
        }
    }

    /// <summary>The in-place memo editor; its keys reach the column's repository item.</summary>
    internal sealed class GridMemoEditor : MemoEdit, IDataGridViewEditingControl
    {
        public GridMemoEditor()
        {
            InGrid = true;
            BorderStyle = BorderStyle.None;
            Bind(Properties);
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) { return Text; }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = style.Font;
            ForeColor = style.ForeColor;
            BackColor = style.BackColor.A == 255 ? style.BackColor : SystemColors.Window;
        }

        /// <summary>Enter stays in the editor only when Properties.AcceptsReturn is set.</summary>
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

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll) SelectAll();
            else SelectionStart = TextLength;
        }

        /// <summary>Mono gives the editor an Enter it does not accept; the grid then ends the edit.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var grid = EditingControlDataGridView as GridHost;
            if (e.Handled || grid == null || e.KeyCode != Keys.Enter || e.Alt || e.Control || Properties.AcceptsReturn) return;
            e.Handled = e.SuppressKeyPress = true;
            Keys keys = e.KeyData;
            grid.BeginInvoke((Action)delegate { grid.EditorEnter(keys); });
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

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value != null && value.MainView != this) value.MainView = this;
            }
        }

        public object DataSource { get { return _gridControl != null ? _gridControl.DataSource : null; } }
    }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetData;
        }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn;
        }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    /// <summary>The view's filter: one DataView RowFilter expression per column, all of them must hold.</summary>
    public class ViewFilter
    {
        private readonly List<KeyValuePair<GridColumn, ColumnFilterInfo>> _items = new List<KeyValuePair<GridColumn, ColumnFilterInfo>>();
        private int _updateCount;
        internal event EventHandler Changed;

        public void BeginUpdate() { _updateCount++; }
        public void EndUpdate() { if (--_updateCount <= 0) { _updateCount = 0; Notify(); } }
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
                var parts = _items.Select(i => i.Value == null ? "" : i.Value.FilterString).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
                return parts.Count == 1 ? parts[0] : string.Join(" AND ", parts.Select(s => "(" + s + ")"));
            }
        }

        private void Notify() { if (_updateCount == 0 && Changed != null) Changed(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = AllowFocus = AllowMove = AllowSize = ShowCaption = ShowInCustomizationForm = true;
            AllowGroup = AllowMerge = DefaultBoolean.Default;
        }
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    /// <summary>A column of a GridView: a property of the row objects (FieldName) or an unbound value.</summary>
    public class GridColumn
    {
        private readonly OptionsColumn _options = new OptionsColumn();
        private readonly AppearanceObject _appearanceCell = new AppearanceObject();
        private readonly AppearanceObject _appearanceHeader = new AppearanceObject();
        private string _caption = "", _fieldName = "";
        private int _width = 75;
        private UnboundColumnType _unboundType;
        private RepositoryItem _columnEdit;
        internal bool VisibleFlag;
        internal int OrderKey = -1;
        internal GridView View;

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get { return _options; } }
        public AppearanceObject AppearanceCell { get { return _appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return _appearanceHeader; } }
        public string Caption { get { return _caption; } set { _caption = value ?? ""; Changed(); } }
        public string FieldName { get { return _fieldName; } set { _fieldName = value ?? ""; Changed(); } }
        public int Width { get { return _width; } set { _width = Math.Max(1, value); Changed(); } }
        public UnboundColumnType UnboundType { get { return _unboundType; } set { _unboundType = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return _columnEdit; } set { _columnEdit = value; Changed(); } }

        public bool Visible
        {
            get { return VisibleFlag; }
            set
            {
                if (VisibleFlag == value) return;
                VisibleFlag = value;
                OrderKey = value ? int.MaxValue : -1; // shown again at the end
                if (View != null) View.OnVisibilityChanged(this, -1);
            }
        }

        /// <summary>The position among the visible columns, -1 when hidden; setting it shows the column there.</summary>
        public int VisibleIndex
        {
            get { return !VisibleFlag ? -1 : View != null ? View.VisibleColumns.IndexOf(this) : Math.Max(0, (OrderKey + 1) / 2); }
            set
            {
                VisibleFlag = value >= 0;
                OrderKey = value >= 0 ? 2 * value - 1 : -1;
                if (View != null) View.OnVisibilityChanged(this, value);
            }
        }

        internal void StoreWidth(int width) { _width = width; }
        private void Changed() { if (View != null) View.OnLayoutChanged(); }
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
            _view.OnColumnsChanged();
        }

        /// <summary>Adds a new (hidden) column showing the given field.</summary>
        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (item.View != null && item.View != _view) item.View.Columns.Remove(item);
            base.InsertItem(index, item);
            item.View = _view;
            if (!_adding) _view.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            _view.OnColumnsChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            this[index].View = null;
            base.SetItem(index, item);
            item.View = _view;
            _view.OnColumnsChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private bool _batch;
        internal event EventHandler Changed;

        public void AddRange(GridColumnSortInfo[] sortInfos) { Replace(Items.Concat(sortInfos).ToList()); }

        internal void Replace(IList<GridColumnSortInfo> sortInfos)
        {
            _batch = true;
            try { Clear(); foreach (GridColumnSortInfo s in sortInfos) Add(s); }
            finally { _batch = false; }
            Notify();
        }

        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); Notify(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
        protected override void ClearItems() { base.ClearItems(); Notify(); }
        protected override void SetItem(int index, GridColumnSortInfo item) { base.SetItem(index, item); Notify(); }
        private void Notify() { if (!_batch && Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>A filter given as a System.Data DataView RowFilter expression over the FieldNames.</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? ""; }
        public string FilterString { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; Appearance = appearance;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridOptionsBehavior
    {
        public bool AllowIncrementalSearch { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsCustomization { public bool AllowGroup { get; set; } }
    public class GridOptionsFilter { public bool UseNewCustomFilterDialog { get; set; } }
    public class GridOptionsNavigation { public bool EnterMoveNextColumn { get; set; } }

    public class GridOptionsSelection
    {
        internal GridView View;
        private void Changed() { if (View != null) View.OnOptionsChanged(); }
        private bool _multiSelect;
        private GridMultiSelectMode _mode;
        public bool MultiSelect { get { return _multiSelect; } set { _multiSelect = value; Changed(); } }
        public GridMultiSelectMode MultiSelectMode { get { return _mode; } set { _mode = value; Changed(); } }
    }

    public class GridOptionsView
    {
        internal GridView View;
        private void Changed() { if (View != null) View.OnOptionsChanged(); }
        private bool _columnAutoWidth = true, _rowAutoHeight, _evenRow, _oddRow, _showGroupPanel = true;
        private ShowFilterPanelMode _filterPanel;
        public bool ColumnAutoWidth { get { return _columnAutoWidth; } set { _columnAutoWidth = value; Changed(); } }
        public bool RowAutoHeight { get { return _rowAutoHeight; } set { _rowAutoHeight = value; Changed(); } }
        public bool EnableAppearanceEvenRow { get { return _evenRow; } set { _evenRow = value; Changed(); } }
        public bool EnableAppearanceOddRow { get { return _oddRow; } set { _oddRow = value; Changed(); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get { return _filterPanel; } set { _filterPanel = value; Changed(); } }
        public bool ShowGroupPanel { get { return _showGroupPanel; } set { _showGroupPanel = value; Changed(); } }
    }

    public class GridViewAppearances
    {
        private readonly AppearanceObject _evenRow = new AppearanceObject(), _oddRow = new AppearanceObject(), _headerPanel = new AppearanceObject();
        public AppearanceObject EvenRow { get { return _evenRow; } }
        public AppearanceObject OddRow { get { return _oddRow; } }
        public AppearanceObject HeaderPanel { get { return _headerPanel; } }
    }

    /// <summary>
    /// Rows and columns over the grid control's data source. Row handles are the visible row
    /// positions (after filter and sort); GetDataSourceRowIndex maps them to list indexes.
    /// </summary>
    public class GridView : BaseView, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        private readonly GridColumnCollection _columns;
        private readonly GridColumnSortInfoCollection _sortInfo = new GridColumnSortInfoCollection();
        private readonly ViewFilter _filter = new ViewFilter();
        private readonly GridOptionsView _optionsView = new GridOptionsView();
        private readonly GridOptionsSelection _optionsSelection = new GridOptionsSelection();
        private readonly GridViewAppearances _appearance = new GridViewAppearances();
        private int[] _rows = new int[0];
        private int _initCount, _focusedRow = InvalidRowHandle, _columnPanelRowHeight = -1;
        private GridColumn _focusedColumn;
        private bool _busy;

        public GridView()
        {
            _columns = new GridColumnCollection(this);
            _optionsView.View = this;
            _optionsSelection.View = this;
            _sortInfo.Changed += delegate { OnLayoutChanged(); RefreshData(false); };
            _filter.Changed += delegate { RefreshData(false); };
            OptionsBehavior = new GridOptionsBehavior();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsFilter = new GridOptionsFilter();
            OptionsNavigation = new GridOptionsNavigation();
        }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CancelEventHandler ShowingEditor;

        public GridColumnCollection Columns { get { return _columns; } }
        public GridColumnSortInfoCollection SortInfo { get { return _sortInfo; } }
        public ViewFilter ActiveFilter { get { return _filter; } }
        public GridOptionsView OptionsView { get { return _optionsView; } }
        public GridOptionsSelection OptionsSelection { get { return _optionsSelection; } }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridViewAppearances Appearance { get { return _appearance; } }
        public object Images { get; set; }
        public int FixedLineWidth { get; set; }
        public int ColumnPanelRowHeight { get { return _columnPanelRowHeight; } set { _columnPanelRowHeight = value; OnOptionsChanged(); } }

        public int RowCount { get { return _rows.Length; } }
        public int DataRowCount { get { return _rows.Length; } }

        private GridHost Host { get { return GridControl != null ? GridControl.Host : null; } }
        private bool Loading { get { return _initCount > 0 || (GridControl != null && GridControl.IsLoading); } }
        private bool HostReady { get { return Host != null && !Loading; } }

        internal List<GridColumn> VisibleColumns
        {
            get { return _columns.Where(c => c.VisibleFlag).OrderBy(c => c.OrderKey).ToList(); }
        }

        private IList List
        {
            get
            {
                object source = DataSource;
                var listSource = source as IListSource;
                return source as IList ?? (listSource != null ? listSource.GetList() : null) ?? new object[0];
            }
        }

        public void BeginInit() { _initCount++; }
        public void EndInit() { if (--_initCount <= 0) { _initCount = 0; Attach(); } }

        #region Values

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Length ? _rows[rowHandle] : InvalidRowHandle;
        }

        /// <summary>The value of the cell, for visible and hidden columns alike.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetListValue(GetDataSourceRowIndex(rowHandle), column);
        }

        private object GetListValue(int listIndex, GridColumn column)
        {
            IList list = List;
            if (listIndex < 0 || listIndex >= list.Count) return null;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, null, true);
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, e);
                return e.Value;
            }
            object item = list[listIndex];
            PropertyDescriptor property = item == null ? null : TypeDescriptor.GetProperties(item).Find(column.FieldName, true);
            return property == null ? null : property.GetValue(item);
        }

        /// <summary>Writes an edited value back when it differs from the current one.</summary>
        internal void PushValue(int rowHandle, GridColumn column, object value)
        {
            int listIndex = GetDataSourceRowIndex(rowHandle);
            if (column == null || listIndex < 0 || listIndex >= List.Count) return;
            string text = value == null || value is DBNull ? "" : Convert.ToString(value);
            object old = GetListValue(listIndex, column);
            if (text == (old == null ? "" : Convert.ToString(old))) return;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, listIndex, text, false));
            }
            else
            {
                object item = List[listIndex];
                PropertyDescriptor property = item == null ? null : TypeDescriptor.GetProperties(item).Find(column.FieldName, true);
                if (property == null || property.IsReadOnly) return;
                try { property.SetValue(item, property.PropertyType == typeof(string) ? text : property.Converter.ConvertFromString(text)); }
                catch (Exception) { return; } // text not convertible to the property type
            }
            if (Host != null && rowHandle < Host.RowCount) Host.InvalidateRow(rowHandle);
        }

        internal bool CanShowEditor(GridColumn column)
        {
            if (column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || (column.ColumnEdit != null && column.ColumnEdit.ReadOnly)) return false;
            var e = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, e);
            return !e.Cancel;
        }

        internal void FormatCell(DataGridViewCellFormattingEventArgs e, GridColumn column)
        {
            int handle = e.RowIndex;
            if (column == null || handle < 0 || handle >= _rows.Length) return;
            var imageCombo = column.ColumnEdit as RepositoryItemImageComboBox;
            if (imageCombo != null)
            {
                var item = imageCombo.Items.GetItem(e.Value);
                e.Value = item != null ? item.Description : "";
                e.FormattingApplied = true;
            }
            if (_optionsView.EnableAppearanceEvenRow && handle % 2 == 1 && !_appearance.EvenRow.BackColor.IsEmpty) e.CellStyle.BackColor = _appearance.EvenRow.BackColor;
            if (!column.AppearanceCell.BackColor.IsEmpty) e.CellStyle.BackColor = column.AppearanceCell.BackColor;
            if (!column.AppearanceCell.ForeColor.IsEmpty) e.CellStyle.ForeColor = column.AppearanceCell.ForeColor;
            if (RowCellStyle == null) return;
            var appearance = new AppearanceObject();
            RowCellStyle(this, new RowCellStyleEventArgs(handle, column, appearance));
            // The selection colours stay as they are, so selected cells keep the selection look.
            if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
        }

        #endregion

        #region Rows, filter and sort

        /// <summary>Reads the rows again, applies filter and sort, and repaints.</summary>
        internal void RefreshData(bool newSource)
        {
            if (Loading) return;
            GridHost host = Host;
            if (host != null && host.IsCurrentCellInEditMode) host.EndEdit(); // the edit goes to the row it was made in
            _rows = ComputeRows();
            if (host != null)
            {
                Rebuild(delegate
                {
                    int count = host.ColumnCount > 0 ? _rows.Length : 0;
                    if (count < host.RowCount / 2) host.Rows.Clear();
                    if (host.RowCount != count) host.RowCount = count;
                    host.Invalidate();
                }, newSource);
                ShowFilterPanel();
            }
            else SyncFocus(newSource);
        }

        private int[] ComputeRows()
        {
            int count = List.Count;
            string filter = _filter.Expression;
            var sorts = _sortInfo.Where(s => s.Column != null && s.Column.View == this && s.SortOrder != ColumnSortOrder.None && s.Column.FieldName != "").ToList();
            if (count == 0 || (filter == "" && sorts.Count == 0)) return Enumerable.Range(0, count).ToArray();
            var fields = new List<RowQuery.Field>();
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (GridColumn column in _columns)
            {
                GridColumn c = column;
                bool used = sorts.Any(s => s.Column == c) || (c.FieldName != "" && filter.IndexOf(c.FieldName, StringComparison.OrdinalIgnoreCase) >= 0);
                if (!used || !names.Add(c.FieldName)) continue;
                fields.Add(new RowQuery.Field { Name = c.FieldName, Type = FieldType(c), Get = i => GetListValue(i, c) });
            }
            string sort = string.Join(", ", sorts.Where(s => fields.Any(f => string.Equals(f.Name, s.Column.FieldName, StringComparison.OrdinalIgnoreCase)))
                .Select(s => RowQuery.Quote(s.Column.FieldName) + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
            return RowQuery.Run(count, fields, filter, sort);
        }

        private Type FieldType(GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound) return RowQuery.ColumnType(column.UnboundType);
            object item = List.Cast<object>().FirstOrDefault(o => o != null);
            PropertyDescriptor property = item == null ? null : TypeDescriptor.GetProperties(item).Find(column.FieldName, true);
            return RowQuery.ColumnType(property == null ? null : property.PropertyType);
        }

        internal void ToggleSort(GridColumn column)
        {
            if (column == null) return;
            bool ascending = _sortInfo.Any(s => s.Column == column && s.SortOrder == ColumnSortOrder.Ascending);
            _sortInfo.Replace(new[] { new GridColumnSortInfo(column, ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending) });
        }

        private void ShowFilterPanel()
        {
            string filter = _filter.Expression;
            bool show = _optionsView.ShowFilterPanelMode == ShowFilterPanelMode.ShowAlways
                || (_optionsView.ShowFilterPanelMode == ShowFilterPanelMode.Default && filter != "");
            GridControl.ShowFilterPanel(show, filter == "" ? "(no filter)" : "Filter: " + filter);
        }

        #endregion

        #region Layout

        internal void Attach()
        {
            if (!HostReady) return;
            var ordered = VisibleColumns;
            for (int i = 0; i < ordered.Count; i++) ordered[i].OrderKey = 2 * i;
            OnOptionsChanged();
            RefreshData(true);
        }

        internal void OnColumnsChanged() { OnLayoutChanged(); }

        internal void OnVisibilityChanged(GridColumn column, int index)
        {
            var ordered = VisibleColumns;
            if (index >= 0)
            {
                ordered.Remove(column);
                ordered.Insert(Math.Min(index, ordered.Count), column);
            }
            for (int i = 0; i < ordered.Count; i++) ordered[i].OrderKey = 2 * i;
            OnLayoutChanged();
        }

        internal void OnOptionsChanged()
        {
            GridHost host = Host;
            if (!HostReady) return;
            host.MultiSelect = _optionsSelection.MultiSelect;
            host.SelectionMode = _optionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect && _optionsSelection.MultiSelect
                ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            host.ScrollBars = ScrollBars.Both;
            host.AutoRowHeight = _optionsView.RowAutoHeight;
            host.ColumnHeadersDefaultCellStyle.WrapMode = Appearance.HeaderPanel.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
            if (_columnPanelRowHeight > 0) host.ColumnHeadersHeight = Math.Max(_columnPanelRowHeight, 20);
            OnLayoutChanged();
            if (!_busy) ShowFilterPanel();
        }

        /// <summary>Makes the grid's columns match the visible columns, in VisibleIndex order.</summary>
        internal void OnLayoutChanged()
        {
            GridHost host = Host;
            if (!HostReady || _busy) return;
            Rebuild(delegate
            {
                List<GridColumn> visible = VisibleColumns;
                for (int i = host.Columns.Count - 1; i >= 0; i--)
                {
                    var column = host.Columns[i].Tag as GridColumn;
                    if (column == null || !visible.Contains(column) || IsMemo(column) != host.Columns[i].CellTemplate is MemoCell) host.Columns.RemoveAt(i);
                }
                bool autoWidth = _optionsView.ColumnAutoWidth;
                if (!autoWidth) host.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                for (int i = 0; i < visible.Count; i++)
                {
                    GridColumn column = visible[i];
                    DataGridViewColumn dc = host.ColumnOf(column);
                    if (dc != null && dc.Index != i) host.Columns.Remove(dc);
                    if (dc == null) dc = new DataGridViewColumn(IsMemo(column) ? new MemoCell() : new DataGridViewTextBoxCell()) { Tag = column, SortMode = DataGridViewColumnSortMode.Programmatic };
                    if (dc.DataGridView == null) host.Columns.Insert(i, dc);
                    dc.HeaderText = column.OptionsColumn.ShowCaption ? (column.Caption != "" ? column.Caption : column.FieldName) : "";
                    dc.ValueType = column.ColumnEdit is RepositoryItemImageComboBox ? typeof(object) : typeof(string);
                    dc.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || (column.ColumnEdit != null && column.ColumnEdit.ReadOnly);
                    dc.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    bool fill = autoWidth && !column.OptionsColumn.FixedWidth;
                    dc.AutoSizeMode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
                    if (fill) dc.FillWeight = Math.Min(column.Width, 1000);
                    else dc.Width = Math.Max(dc.MinimumWidth, column.Width);
                    bool wrap = _optionsView.RowAutoHeight && (IsMemo(column) || column.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap);
                    dc.DefaultCellStyle.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
                    HorzAlignment align = column.AppearanceHeader.TextOptions.HAlignment;
                    dc.HeaderCell.Style.Alignment = align == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                        : align == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                    GridColumnSortInfo sort = _sortInfo.FirstOrDefault(s => s.Column == column);
                    dc.HeaderCell.SortGlyphDirection = sort == null || sort.SortOrder == ColumnSortOrder.None ? SortOrder.None
                        : sort.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                }
                // The display order is the collection order: each column in turn moves to the end
                // (Mono's DisplayIndex setter only stores the value, so it gets one past the last).
                if (host.Columns.Cast<DataGridViewColumn>().Any(c => c.DisplayIndex != c.Index))
                    for (int i = 0; i < visible.Count; i++) host.Columns[i].DisplayIndex = MemoCell.OnMono ? visible.Count + i : visible.Count - 1;
                if (autoWidth) host.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                int count = host.ColumnCount > 0 ? _rows.Length : 0;
                if (host.RowCount != count) host.RowCount = count;
            }, false);
        }

        private static bool IsMemo(GridColumn column) { return column.ColumnEdit is RepositoryItemMemoEdit; }

        /// <summary>
        /// Runs a change of the grid's rows or columns with the focus events held back, then puts
        /// focus and selection back where they were and raises the focus events that apply.
        /// </summary>
        private void Rebuild(Action change, bool forceRowEvent)
        {
            GridHost host = Host;
            bool wasBusy = _busy;
            _busy = true;
            host.Syncing = true;
            try
            {
                var selection = host.SelectedCells.Cast<DataGridViewCell>().Select(c => new GridCell(c.RowIndex, host.ColumnAt(c.ColumnIndex))).ToList();
                if (host.IsCurrentCellInEditMode) host.EndEdit();
                change();
                if (host.RowCount > 0 && host.ColumnCount > 0)
                {
                    DataGridViewColumn dc = host.ColumnOf(FocusedColumn) ?? host.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                    int row = Math.Max(0, Math.Min(_focusedRow, host.RowCount - 1));
                    if (host.CurrentCell == null || host.CurrentCell.RowIndex != row || host.CurrentCell.ColumnIndex != dc.Index)
                        host.CurrentCell = host[dc.Index, row];
                    host.ClearSelection();
                    foreach (GridCell cell in selection) SetSelected(cell.RowHandle, cell.Column, true);
                    if (host.SelectedCells.Count == 0) host.CurrentCell.Selected = true;
                }
            }
            finally
            {
                host.Syncing = false;
                _busy = wasBusy;
            }
            if (wasBusy) return;
            host.FitDisplayedRows();
            SyncFocus(forceRowEvent);
        }

        #endregion

        #region Focus and selection

        /// <summary>Takes the focused cell from the grid and raises the focus events for what changed.</summary>
        internal void SyncFocus(bool forceRowEvent)
        {
            GridHost host = Host;
            DataGridViewCell current = host != null ? host.CurrentCell : null;
            int row = _rows.Length == 0 ? InvalidRowHandle
                : current != null ? current.RowIndex : Math.Max(0, Math.Min(_focusedRow, _rows.Length - 1));
            GridColumn column = (current != null ? host.ColumnAt(current.ColumnIndex) : null) ?? FocusedColumn;
            int prevRow = _focusedRow;
            GridColumn prevColumn = _focusedColumn;
            _focusedRow = row;
            _focusedColumn = column;
            if ((row != prevRow || forceRowEvent) && row >= 0 && FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(prevRow, row));
            if (column != prevColumn && column != null && FocusedColumnChanged != null)
                FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(prevColumn, column));
        }

        /// <summary>The focused column; the first visible column unless another visible one was focused.</summary>
        public GridColumn FocusedColumn
        {
            get
            {
                if (_focusedColumn != null && _focusedColumn.View == this && _focusedColumn.VisibleFlag) return _focusedColumn;
                return VisibleColumns.FirstOrDefault();
            }
            set
            {
                if (value == null || value.View != this || !value.VisibleFlag) return;
                if (!MoveFocus(_focusedRow, value))
                {
                    GridColumn prev = _focusedColumn;
                    _focusedColumn = value;
                    if (prev != value && FocusedColumnChanged != null) FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(prev, value));
                }
            }
        }

        /// <summary>The focused row handle, or an invalid (negative) handle when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get { return _rows.Length == 0 ? InvalidRowHandle : _focusedRow; }
            set
            {
                if (value < 0 || value >= _rows.Length || MoveFocus(value, FocusedColumn)) return;
                int prev = _focusedRow;
                _focusedRow = value;
                if (prev != value && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, value));
            }
        }

        /// <summary>Moves the grid's current cell; false when there is no grid showing rows.</summary>
        private bool MoveFocus(int row, GridColumn column)
        {
            GridHost host = Host;
            DataGridViewColumn dc = host != null && !Loading ? host.ColumnOf(column) : null;
            if (dc == null || host.RowCount == 0) return false;
            row = Math.Max(0, Math.Min(row, host.RowCount - 1));
            if (host.IsCurrentCellInEditMode) host.EndEdit();
            if (host.CurrentCell == null || host.CurrentCell.RowIndex != row || host.CurrentCell.ColumnIndex != dc.Index)
                host.CurrentCell = host[dc.Index, row];
            return true;
        }

        public GridCell[] GetSelectedCells()
        {
            GridHost host = Host;
            if (host == null || Loading) return new GridCell[0];
            return host.SelectedCells.Cast<DataGridViewCell>()
                .Where(c => c.RowIndex >= 0 && c.RowIndex < _rows.Length && host.ColumnAt(c.ColumnIndex) != null)
                .OrderBy(c => c.RowIndex).ThenBy(c => c.OwningColumn.DisplayIndex)
                .Select(c => new GridCell(c.RowIndex, host.ColumnAt(c.ColumnIndex))).ToArray();
        }

        public void SelectCell(int rowHandle, GridColumn column) { SetSelected(rowHandle, column, true); }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            DataGridViewCell cell = HostCell(rowHandle, column);
            return cell != null && cell.Selected;
        }

        public void ClearSelection() { if (Host != null) Host.ClearSelection(); }

        private void SetSelected(int rowHandle, GridColumn column, bool selected)
        {
            DataGridViewCell cell = HostCell(rowHandle, column);
            if (cell != null) cell.Selected = selected;
        }

        /// <summary>The grid cell showing the row and column; null for hidden columns and bad handles.</summary>
        private DataGridViewCell HostCell(int rowHandle, GridColumn column)
        {
            GridHost host = Host;
            DataGridViewColumn dc = host != null && column != null ? host.ColumnOf(column) : null;
            return dc != null && rowHandle >= 0 && rowHandle < host.RowCount ? host[dc.Index, rowHandle] : null;
        }

        #endregion
    }
}
