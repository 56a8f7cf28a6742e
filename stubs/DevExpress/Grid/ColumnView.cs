// Stand-in for DevExpress (XtraGrid.Views.Base): BaseView and ColumnView, the shared logic of the grid views: rows of the
// data source, columns, focus, selection, editing (an editor over the cell), sorting, filtering, summaries and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        protected int initCount;

        public GridControl GridControl
        {
            get { return gridControl; }
            set { if (gridControl == value) return; gridControl = value; OnGridControlChanged(); }
        }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public bool IsLoading => initCount > 0;
        /// <summary>
        /// These are fixed here: every view reports itself as a top-level view (not a detail, no
        /// parent, level 0), whereas in DevExpress a detail clone view reports true, its master
        /// view and its nesting level.
        /// </summary>
        public bool IsDetailView => false;
        public BaseView ParentView => null;
        public BaseView SourceView => this;
        public bool IsFocusedView => gridControl != null && gridControl.ContainsFocus;
        public virtual bool IsEditing => false;
        public int DetailLevel => 0;
        public virtual BaseEdit ActiveEditor => null;
        public abstract object GetRow(int rowHandle);
        public object DataSource => gridControl?.ResolvedList();

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler DataSourceChanged;

        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) OnDataSourceChanged(); }
        public virtual void BeginUpdate() { initCount++; }
        public virtual void EndUpdate() { EndInit(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        public void CancelUpdate() { if (initCount > 0) initCount--; }
        /// <summary>
        /// LayoutChanged reloads the whole data source here (rows, filter, sort and focus are
        /// rebuilt), while in DevExpress it only recalculates the view's layout and leaves the data
        /// alone.
        /// </summary>
        public virtual void LayoutChanged() { OnDataSourceChanged(); }
        public virtual void RefreshData() { }
        public void Invalidate() { gridControl?.Grid.Invalidate(); }
        public void Focus() { gridControl?.Grid.Focus(); }
        public void ShowPrintPreview() { DevExpress.XtraPrinting.TableDocument.ShowPreview(GetPrintDocument(), false); }
        public void Print() { DevExpress.XtraPrinting.TableDocument.Print(GetPrintDocument(), null, false); }
        public void PrintDialog() { DevExpress.XtraPrinting.TableDocument.Print(GetPrintDocument(), null, true); }
        internal virtual DevExpress.XtraPrinting.TableDocument GetPrintDocument() { return new DevExpress.XtraPrinting.TableDocument(); }

        internal abstract void OnDataSourceChanged();
        protected virtual void OnGridControlChanged() { }

        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }
        internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal virtual void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal virtual void RaiseMouse(int kind, MouseEventArgs e)
        {
            if (kind == 0) MouseDown?.Invoke(this, e);
            else if (kind == 1) MouseUp?.Invoke(this, e);
            else MouseMove?.Invoke(this, e);
        }
        protected void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The column filters of a view (ActiveFilter): each column's criteria, joined with And.</summary>
    public class ViewFilter : IEnumerable
    {
        readonly ColumnView view;
        readonly List<KeyValuePair<GridColumn, ColumnFilterInfo>> items = new List<KeyValuePair<GridColumn, ColumnFilterInfo>>();
        internal ViewFilter(ColumnView view) { this.view = view; }
        public int Count => items.Count;
        public bool IsEmpty => items.Count == 0;
        public void Add(GridColumn column, ColumnFilterInfo info) { items.RemoveAll(p => p.Key == column); items.Add(new KeyValuePair<GridColumn, ColumnFilterInfo>(column, info)); view.RefreshData(); }
        public void Remove(GridColumn column) { items.RemoveAll(p => p.Key == column); view.RefreshData(); }
        public void Clear() { items.Clear(); view.RefreshData(); }
        public string Expression => string.Join(" And ", items.Where(p => p.Value.FilterString != "").Select(p => "(" + p.Value.FilterString + ")"));
        public IEnumerator GetEnumerator() { return items.Select(p => p.Value).GetEnumerator(); }
    }

    public abstract class ColumnView : BaseView
    {
        internal const int Invalid = GridControl.InvalidRowHandle;
        readonly List<object> rows = new List<object>();
        readonly Dictionary<object, Dictionary<GridColumn, object>> unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>();
        readonly HashSet<object> dirtyRows = new HashSet<object>();
        IList source;
        PropertyDescriptorCollection props;
        int focused = Invalid;
        GridColumn focusedColumn;
        object newRow;
        string activeFilterString = "", findFilterText = "";
        bool columnsDirty = true;
        BaseEdit editor;
        int editorRow = Invalid;
        GridColumn editorColumn;
        internal bool Updating;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public ViewFilter ActiveFilter { get; }
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        /// <summary>
        /// Items added to this collection are never calculated or shown, because CalcSummaries
        /// reads only each column's Summary collection, unlike DevExpress, where group summaries
        /// are computed and drawn for each group row.
        /// </summary>
        public GridSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public bool ActiveFilterEnabled { get; set; } = true;
        public int RowCount => rows.Count;
        public int DataRowCount => rows.Count;
        public int GroupCount => SortInfo.GroupCount;
        public int SelectedRowsCount => GetSelectedRows().Length;
        public int TopRowIndex { get { return Grid?.FirstDisplayedScrollingRowIndex ?? 0; } set { if (Grid != null && value >= 0 && value < Grid.RowCount) Grid.FirstDisplayedScrollingRowIndex = value; } }
        public override bool IsEditing => editor != null;
        public override BaseEdit ActiveEditor => editor;
        public object EditingValue { get { return editor?.EditValue; } set { if (editor != null) editor.EditValue = value; } }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle || (newRow != null && rowHandle >= 0 && rowHandle < rows.Count && rows[rowHandle] == newRow); }
        internal GridDataGridView Grid => GridControl?.Grid;

        public List<GridColumn> VisibleColumns => Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
        public List<GridColumn> GroupedColumns => SortInfo.Take(SortInfo.GroupCount).Select(s => s.Column).ToList();
        public GridColumn GetVisibleColumn(int index) { var v = VisibleColumns; return index >= 0 && index < v.Count ? v[index] : null; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler InitNewRow;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler EndSorting;
        public event EventHandler StartSorting;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        // ---------------------------------------------------------------- data
        internal override void OnDataSourceChanged()
        {
            if (IsLoading || GridControl == null) return;
            object list = GridControl.ResolvedList();
            if (list == null) source = null;
            else if (list is IList l) source = l;
            else if (list is IEnumerable en)
            {
                Type et = (list as IQueryable)?.ElementType ?? ListBindingHelper.GetListItemType(list);
                source = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                foreach (var o in en) source.Add(o);
            }
            else source = new List<object> { list };
            props = source == null ? null : ListBindingHelper.GetListItemProperties(source);
            if (props != null && props.Count == 0 && source.Count > 0) props = TypeDescriptor.GetProperties(source[0]);
            if (Columns.Count == 0 && props != null) PopulateColumns();
            unboundValues.Clear();
            columnsDirty = true;
            RefreshData();
            RaiseDataSourceChanged();
        }

        public void PopulateColumns()
        {
            if (props == null) return;
            initCount++;
            try
            {
                Columns.Clear();
                int i = 0;
                foreach (PropertyDescriptor p in props)
                {
                    if (!p.IsBrowsable || typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[])) continue;
                    Columns.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, Caption = SplitName(p.DisplayName), VisibleIndex = i++ });
                }
            }
            finally { initCount--; }
            columnsDirty = true;
            RefreshData();
        }

        public void PopulateColumns(object dataSource) { if (GridControl != null) GridControl.DataSource = dataSource; else PopulateColumns(); }

        static string SplitName(string n) { return Regex.Replace(n ?? "", "(?<=[a-z])(?=[A-Z])", " "); }

        internal void ColumnChanged()
        {
            columnsDirty = true;
            if (!IsLoading && Grid != null) RebuildColumns();
        }

        bool pushing, refreshQueued;
        public override void RefreshData()
        {
            if (IsLoading || Updating) return;
            // a handler of the value a cell is pushing refreshes after the grid has finished the click (Mono's
            // check-box cell still works on its row after the push, and a rebuild under it leaves a stale cell)
            if (pushing && Grid != null && Grid.IsHandleCreated)
            {
                if (!refreshQueued) { refreshQueued = true; Grid.BeginInvoke((Action)(() => { refreshQueued = false; RefreshData(); })); }
                return;
            }
            CloseEditor();
            object keep = focused >= 0 && focused < rows.Count ? rows[focused] : null;
            rows.Clear();
            if (source != null)
            {
                IEnumerable<object> items = source.Cast<object>();
                string filter = BuildFilter();
                if (filter != "") items = ApplyFilter(items.ToList(), filter);
                if (!string.IsNullOrWhiteSpace(findFilterText)) items = items.Where(MatchesFind).ToList();
                IOrderedEnumerable<object> ordered = null;
                foreach (var s in SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None))
                {
                    var col = s.Column;
                    Func<object, object> key = r => SortKey(GetValue(r, col));
                    if (ordered == null) ordered = s.SortOrder == ColumnSortOrder.Ascending ? items.OrderBy(key, ValueComparer.Instance) : items.OrderByDescending(key, ValueComparer.Instance);
                    else ordered = s.SortOrder == ColumnSortOrder.Ascending ? ordered.ThenBy(key, ValueComparer.Instance) : ordered.ThenByDescending(key, ValueComparer.Instance);
                }
                rows.AddRange(ordered ?? items);
                if (newRow != null && rows.Remove(newRow)) rows.Add(newRow);
            }
            int idx = keep != null ? rows.IndexOf(keep) : -1;
            if (idx < 0) idx = focused >= 0 ? Math.Min(focused, rows.Count - 1) : (rows.Count > 0 ? 0 : -1);
            SyncGrid(idx < 0 ? Invalid : idx);
            CalcSummaries();
        }

        static object SortKey(object v) { return v is DBNull ? null : v; }

        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
                if (a.GetType() != b.GetType() && a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                    try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); } catch { }
                if (a is IComparable c) try { return c.CompareTo(b); } catch (ArgumentException) { }
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            }
        }

        string BuildFilter()
        {
            if (!ActiveFilterEnabled) return "";
            var parts = new List<string>();
            if (!string.IsNullOrWhiteSpace(activeFilterString)) parts.Add(activeFilterString);
            if (!ActiveFilter.IsEmpty) parts.Add(ActiveFilter.Expression);
            foreach (var c in Columns) if (!string.IsNullOrEmpty(c.FilterInfo?.FilterString)) parts.Add(c.FilterInfo.FilterString);
            parts.RemoveAll(string.IsNullOrWhiteSpace);
            return parts.Count == 0 ? "" : string.Join(" And ", parts.Select(p => "(" + p + ")"));
        }

        /// <summary>Evaluates the filter criteria through a DataTable of the rows' field values (the criteria language and
        /// the DataTable expression language share their simple forms; Contains/StartsWith/EndsWith become Like).</summary>
        IEnumerable<object> ApplyFilter(List<object> items, string filter)
        {
            string expr = Regex.Replace(filter, @"(?i)\b(Contains|StartsWith|EndsWith)\(\s*(\[[^\]]+\])\s*,\s*'((?:[^']|'')*)'\s*\)", m =>
            {
                string f = m.Groups[1].Value.ToLowerInvariant(), v = m.Groups[3].Value.Replace("%", "[%]").Replace("*", "[*]");
                return m.Groups[2].Value + " Like '" + (f == "startswith" ? "" : "%") + v + (f == "endswith" ? "" : "%") + "'";
            });
            expr = Regex.Replace(expr, @"(?i)\bIsNullOrEmpty\(\s*(\[[^\]]+\])\s*\)", "IsNull($1, '') = ''");
            var table = new DataTable { Locale = CultureInfo.CurrentCulture };
            var fields = new List<KeyValuePair<string, GridColumn>>();
            foreach (Match m in Regex.Matches(expr, @"\[([^\]]+)\]"))
            {
                string name = m.Groups[1].Value;
                if (table.Columns.Contains(name)) continue;
                var col = Columns[name] ?? new GridColumn { FieldName = name };
                Type t = Nullable.GetUnderlyingType(GetColumnType(col)) ?? GetColumnType(col);
                if (t.IsEnum) t = typeof(string);
                table.Columns.Add(name, t == typeof(object) ? typeof(string) : t);
                fields.Add(new KeyValuePair<string, GridColumn>(name, col));
            }
            table.Columns.Add("__row", typeof(int));
            for (int i = 0; i < items.Count; i++)
            {
                var dr = table.NewRow();
                foreach (var f in fields)
                {
                    object v = GetValue(items[i], f.Value);
                    if (v == null || v is DBNull) dr[f.Key] = DBNull.Value;
                    else if (table.Columns[f.Key].DataType == typeof(string)) dr[f.Key] = Convert.ToString(v);
                    else try { dr[f.Key] = v; } catch (ArgumentException) { dr[f.Key] = DBNull.Value; }
                }
                dr["__row"] = i;
                table.Rows.Add(dr);
            }
            try { return table.Select(expr).Select(r => items[(int)r["__row"]]).ToList(); }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException) { return items; }
        }

        bool MatchesFind(object row)
        {
            foreach (var c in VisibleColumns)
                if (GetDisplayText(row, c, -1).IndexOf(findFilterText.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
            return false;
        }

        public string ActiveFilterString
        {
            get { return BuildFilter(); }
            set { activeFilterString = value ?? ""; RefreshData(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        }

        public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria
        {
            get { return DevExpress.Data.Filtering.CriteriaOperator.Parse(activeFilterString); }
            set { ActiveFilterString = value?.ToString(); }
        }

        public string FindFilterText
        {
            get { return findFilterText; }
            set { findFilterText = value ?? ""; RefreshData(); }
        }

        public void ApplyFindFilter(string text) { FindFilterText = text; }
        public void ClearColumnsFilter() { activeFilterString = ""; foreach (var c in Columns) c.FilterInfo = new ColumnFilterInfo(); ActiveFilter.Clear(); }
        public void ClearFindFilter() { FindFilterText = ""; }
        public void ClearSorting() { SortInfo.Clear(); }
        public void BeginSort() { initCount++; }
        public void EndSort() { if (initCount > 0) initCount--; RefreshData(); EndSorting?.Invoke(this, EventArgs.Empty); }

        internal ColumnSortOrder GetSortOrder(GridColumn c) { return SortInfo[c]?.SortOrder ?? ColumnSortOrder.None; }
        internal void SetSortOrder(GridColumn c, ColumnSortOrder order)
        {
            var s = SortInfo[c];
            if (order == ColumnSortOrder.None) { if (s != null) SortInfo.Remove(s); return; }
            if (s != null) { s.SortOrder = order; RefreshData(); }
            else SortInfo.Add(c, order);
        }

        internal void SetGroupIndex(GridColumn c, int index)
        {
            var s = SortInfo[c];
            int groups = SortInfo.GroupCount;
            if (s != null) { if (SortInfo.IndexOf(s) < groups) groups--; SortInfo.Remove(s); }
            SortInfo.GroupCountValue = groups;
            if (index < 0) { RefreshData(); return; }
            s = new GridColumnSortInfo(c, s != null && s.SortOrder != ColumnSortOrder.None ? s.SortOrder : ColumnSortOrder.Ascending);
            SortInfo.GroupCountValue = groups + 1;
            SortInfo.Insert(Math.Min(index, groups), s);
        }

        internal void OnColumnHeaderClick(int gridColumnIndex)
        {
            var c = Grid.Columns[gridColumnIndex].Tag as GridColumn;
            if (c == null || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            if (!CloseEditor()) return;
            StartSorting?.Invoke(this, EventArgs.Empty);
            var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            var keepGroups = SortInfo.Take(SortInfo.GroupCount).Where(s => s.Column != c).ToArray();
            initCount++;
            SortInfo.Clear();
            foreach (var g in keepGroups) SortInfo.Add(g);
            SortInfo.GroupCountValue = keepGroups.Length;
            SortInfo.Add(c, order);
            initCount--;
            RefreshData();
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        internal Type GetColumnType(GridColumn c)
        {
            var p = FindProperty(c.FieldName);
            if (p != null && c.UnboundType == UnboundColumnType.Bound) return p.PropertyType;
            switch (c.UnboundType)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Boolean: return typeof(bool);
                default: return typeof(object);
            }
        }

        PropertyDescriptor FindProperty(string field)
        {
            if (props == null || string.IsNullOrEmpty(field)) return null;
            return props.Find(field, true);
        }

        internal int FieldIndex(string field)
        {
            var p = FindProperty(field);
            return p == null ? -1 : props.IndexOf(p);
        }

        internal int SourceIndex(object row) { return source == null ? -1 : source.IndexOf(row); }

        /// <summary>The value of a field of a row object; unbound columns are asked through CustomUnboundColumnData.</summary>
        internal object GetValue(object row, GridColumn c)
        {
            if (row == null || c == null) return null;
            var p = c.UnboundType == UnboundColumnType.Bound ? FindProperty(c.FieldName) : null;
            if (p != null) return p.GetValue(row);
            if (c.UnboundType == UnboundColumnType.Bound && c.FieldName.Contains("."))
            {
                object v = row;
                foreach (var part in c.FieldName.Split('.'))
                {
                    if (v == null) return null;
                    var pp = TypeDescriptor.GetProperties(v).Find(part, true);
                    v = pp?.GetValue(v);
                }
                return v;
            }
            unboundValues.TryGetValue(row, out var store);
            object stored = null;
            store?.TryGetValue(c, out stored);
            if (CustomUnboundColumnData == null) return stored;
            var e = new CustomColumnDataEventArgs(c, SourceIndex(row), row, stored, true);
            CustomUnboundColumnData(this, e);
            return e.Value;
        }

        void SetValue(object row, GridColumn c, object value)
        {
            var p = c.UnboundType == UnboundColumnType.Bound ? FindProperty(c.FieldName) : null;
            if (p != null)
            {
                if (p.IsReadOnly) return;
                p.SetValue(row, ConvertTo(value, p.PropertyType));
                if (row is DataRowView drv && drv.IsEdit) drv.EndEdit();
                return;
            }
            if (!unboundValues.TryGetValue(row, out var store)) unboundValues[row] = store = new Dictionary<GridColumn, object>();
            store[c] = value;
            CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(c, SourceIndex(row), row, value, false));
        }

        internal static object ConvertTo(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s0 && s0.Trim() == "" && t != typeof(string)))
                return type == typeof(object) || !type.IsValueType || Nullable.GetUnderlyingType(type) != null ? (type == typeof(DBNull) ? DBNull.Value : null) : Activator.CreateInstance(type);
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s)
            {
                if (t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short))
                    return Convert.ChangeType(decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture), t);
                var conv = TypeDescriptor.GetConverter(t);
                if (conv.CanConvertFrom(typeof(string))) return conv.ConvertFromString(null, CultureInfo.CurrentCulture, s);
            }
            if (t.IsEnum) return Enum.ToObject(t, value);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        // ---------------------------------------------------------------- row API
        object RowAt(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle) return newRow;
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public bool IsValidRowHandle(int rowHandle) { return RowAt(rowHandle) != null; }
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
        /// <summary>
        /// No group rows are built: grouped columns only take part in sorting, so every valid
        /// handle is a data row at level 0 with no parent and no children, and a visible index
        /// equals its handle, unlike DevExpress, where grouping adds group rows with negative
        /// handles.
        /// </summary>
        public bool IsGroupRow(int rowHandle) { return false; }
        public bool IsRowVisible(int rowHandle) { return IsDataRow(rowHandle); }
        public override object GetRow(int rowHandle) { return RowAt(rowHandle); }
        public object GetFocusedRow() { return RowAt(focused); }
        public DataRow GetDataRow(int rowHandle) { return (RowAt(rowHandle) as DataRowView)?.Row; }
        public DataRow GetFocusedDataRow() { return GetDataRow(focused); }
        public int GetDataSourceRowIndex(int rowHandle) { return SourceIndex(RowAt(rowHandle)); }
        public int GetRowHandle(int dataSourceIndex) { if (source == null || dataSourceIndex < 0 || dataSourceIndex >= source.Count) return Invalid; int i = rows.IndexOf(source[dataSourceIndex]); return i < 0 ? Invalid : i; }
        public int GetVisibleIndex(int rowHandle) { return IsDataRow(rowHandle) ? rowHandle : -1; }
        public int GetVisibleRowHandle(int visibleIndex) { return IsDataRow(visibleIndex) ? visibleIndex : Invalid; }
        public int GetRowLevel(int rowHandle) { return 0; }
        public int GetParentRowHandle(int rowHandle) { return Invalid; }
        public int GetChildRowCount(int rowHandle) { return 0; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return Invalid; }
        public int GetRowHandleByObject(object row) { int i = rows.IndexOf(row); return i < 0 ? Invalid : i; }

        GridColumn Col(string fieldName) { return Columns[fieldName] ?? new GridColumn { FieldName = fieldName }; }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetValue(RowAt(rowHandle), column); }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetValue(RowAt(rowHandle), Col(fieldName)); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focused, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focused, fieldName); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) { return source != null && listSourceRowIndex >= 0 && listSourceRowIndex < source.Count ? GetValue(source[listSourceRowIndex], Col(fieldName)) : null; }
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) { return GetListSourceRowCellValue(listSourceRowIndex, column?.FieldName); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return GetDisplayText(RowAt(rowHandle), column, rowHandle); }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetDisplayText(RowAt(rowHandle), Col(fieldName), rowHandle); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(focused, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(focused, fieldName); }
        public string GetFocusedDisplayText() { return focusedColumn == null ? "" : GetRowCellDisplayText(focused, focusedColumn); }
        public object GetFocusedValue() { return focusedColumn == null ? null : GetRowCellValue(focused, focusedColumn); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { SetCell(rowHandle, column, value, false); }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetCell(rowHandle, Col(fieldName), value, false); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetCell(focused, column, value, false); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetCell(focused, Col(fieldName), value, false); }
        public void SetFocusedValue(object value) { if (focusedColumn != null) SetCell(focused, focusedColumn, value, false); }

        void SetCell(int rowHandle, GridColumn column, object value, bool byUser)
        {
            object row = RowAt(rowHandle);
            if (row == null || column == null) return;
            if (rowHandle == GridControl.NewItemRowHandle) rowHandle = rows.IndexOf(row);
            Updating = true;
            try { SetValue(row, column, value); GridControl?.NotifyItemChanged(row); }
            finally { Updating = false; }
            dirtyRows.Add(row);
            if (rowHandle >= 0 && Grid != null && rowHandle < Grid.RowCount) Grid.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            CalcSummaries();
        }

        /// <summary>A row's values changed in the data source: repaint and recount, the order stays.</summary>
        internal void OnItemChanged()
        {
            if (IsLoading) return;
            Grid?.Invalidate();
            CalcSummaries();
        }

        public void RefreshRow(int rowHandle) { if (Grid != null && IsDataRow(rowHandle) && rowHandle < Grid.RowCount) Grid.InvalidateRow(rowHandle); }
        /// <summary>
        /// The column argument is ignored and the whole row is repainted, while DevExpress repaints
        /// only the given cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public void InvalidateRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public void UpdateTotalSummary() { CalcSummaries(); }
        public void UpdateSummary() { CalcSummaries(); }
        public void UpdateGroupSummary() { CalcSummaries(); }

        public void AddNewRow()
        {
            if (source == null) return;
            CloseEditor();
            object row = null;
            if (source is IBindingList bl && bl.AllowNew) { row = bl.AddNew(); if (row is DataRowView drv) drv.EndEdit(); }
            else if (!source.IsFixedSize && !source.IsReadOnly)
            {
                Type t = ListBindingHelper.GetListItemType(source);
                row = t == typeof(object) && source.Count > 0 ? Activator.CreateInstance(source[0].GetType()) : Activator.CreateInstance(t);
                Updating = true;
                try { source.Add(row); } finally { Updating = false; }
            }
            if (row == null) return;
            newRow = row;
            RefreshData();
            int h = rows.IndexOf(row);
            FocusedRowHandle = h;
            InitNewRow?.Invoke(this, new DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs(h));
        }

        public void DeleteRow(int rowHandle)
        {
            object row = RowAt(rowHandle);
            if (row == null) return;
            CloseEditor();
            Updating = true;
            try
            {
                if (row is DataRowView drv) drv.Delete();
                else if (source != null && !source.IsFixedSize && !source.IsReadOnly) source.Remove(row);
            }
            finally { Updating = false; }
            if (row == newRow) newRow = null;
            dirtyRows.Remove(row);
            RefreshData();
        }

        public void DeleteSelectedRows()
        {
            var sel = GetSelectedRows().Select(RowAt).Where(r => r != null).ToList();
            foreach (var r in sel) DeleteRow(rows.IndexOf(r));
        }

        public void CancelUpdateCurrentRow()
        {
            CloseEditorCore(false);
            if (newRow != null) DeleteRow(rows.IndexOf(newRow));
        }

        public bool UpdateCurrentRow()
        {
            if (!PostEditor()) return false;
            return ValidateRowCore(focused);
        }

        bool ValidateRowCore(int rowHandle)
        {
            object row = RowAt(rowHandle);
            if (row == null || !dirtyRows.Contains(row)) return true;
            var e = new ValidateRowEventArgs(rowHandle, row);
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                var ie = new InvalidRowExceptionEventArgs(rowHandle, row, string.IsNullOrEmpty(e.ErrorText) ? "Invalid row" : e.ErrorText, null);
                InvalidRowException?.Invoke(this, ie);
                switch (ie.ExceptionMode)
                {
                    case DevExpress.XtraEditors.Controls.ExceptionMode.Ignore: break;
                    case DevExpress.XtraEditors.Controls.ExceptionMode.NoAction: return false;
                    case DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError:
                        MessageBox.Show(ie.ErrorText, ie.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false;
                    default: return false;
                }
            }
            dirtyRows.Remove(row);
            if (row == newRow) newRow = null;
            RowUpdated?.Invoke(this, new RowObjectEventArgs(rowHandle, row));
            return true;
        }

        // ---------------------------------------------------------------- focus and selection
        public int FocusedRowHandle
        {
            get { return focused; }
            set
            {
                if (value == GridControl.NewItemRowHandle && newRow != null) value = rows.IndexOf(newRow);
                if (!IsDataRow(value)) value = rows.Count == 0 ? Invalid : (value < 0 ? (value == Invalid ? Invalid : 0) : rows.Count - 1);
                if (value == focused) return;
                CloseEditor();
                SetFocus(value, true);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn ?? VisibleColumns.FirstOrDefault(); }
            set
            {
                if (value == focusedColumn) return;
                var prev = focusedColumn;
                focusedColumn = value;
                MoveGridCell();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
            }
        }

        void SetFocus(int handle, bool moveGrid)
        {
            int prev = focused;
            if (prev != handle && prev >= 0 && prev < rows.Count && !ValidateRowCore(prev)) { MoveGridCell(); return; }
            focused = handle;
            if (moveGrid) MoveGridCell();
            // the BindingSource's current item follows a focus move (handlers read bs.Current; Mono's list reset leaves it stale)
            if (prev != handle && GridControl?.DataSource is BindingSource bs && RowAt(handle) is object row && bs.IndexOf(row) is int i && i >= 0 && bs.Position != i && bs.Position < bs.Count) bs.Position = i;
            if (prev != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
            if (GridControl != null && GridControl.LevelTree.Nodes.Count > 0) GridControl.UpdateDetail(this);
        }

        /// <summary>The child rows of a master row for a relation: MasterRowGetChildList, a DataRelation or a list property.</summary>
        internal virtual IEnumerable GetChildList(int rowHandle, object row, string relationName, int relationIndex)
        {
            if (row is DataRowView drv && drv.Row.Table.ChildRelations.Contains(relationName)) return drv.CreateChildView(relationName);
            return GetValue(row, new GridColumn { FieldName = relationName }) as IEnumerable;
        }

        public BaseView GetDetailView(int rowHandle, int relationIndex) { return GridControl?.GetDetailView(this, rowHandle, relationIndex); }

        void MoveGridCell()
        {
            var g = Grid;
            if (g == null || g.Rebuilding || focused < 0 || focused >= g.RowCount || g.ColumnCount == 0) return;
            int ci = 0;
            while (ci < g.ColumnCount - 1 && !(g.Columns[ci].Tag is GridColumn)) ci++;
            if (focusedColumn != null) for (int i = 0; i < g.ColumnCount; i++) if (g.Columns[i].Tag == focusedColumn) ci = i;
            if (g.CurrentCell != null && g.CurrentCell.RowIndex == focused && g.CurrentCell.ColumnIndex == ci) return;
            g.Rebuilding = true;
            try
            {
                g.CurrentCell = g[ci, focused];
                if (!MultiSelectEnabled) { g.ClearSelection(); g.Rows[focused].Selected = true; }
            }
            catch (InvalidOperationException) { }
            finally { g.Rebuilding = false; }
        }

        internal void OnCurrentCellChanged()
        {
            var g = Grid;
            CloseEditor();
            int h = g.CurrentCell?.RowIndex ?? Invalid;
            var c = g.CurrentCell == null ? null : g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            if (c != null && c != focusedColumn)
            {
                var prev = focusedColumn; focusedColumn = c;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, c));
            }
            if (h != Invalid && h != focused) SetFocus(h, false);
        }

        internal void FollowCurrent(object row) { int h = row == null ? -1 : rows.IndexOf(row); if (h >= 0 && h != focused) FocusedRowHandle = h; }
        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = rows.Count - 1; }
        public void MoveLastVisible() { MoveLast(); }
        public void MoveNext() { if (focused < rows.Count - 1) FocusedRowHandle = focused + 1; }
        public void MovePrev() { if (focused > 0) FocusedRowHandle = focused - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = Math.Max(0, Math.Min(rows.Count - 1, focused + delta)); }
        public void MakeRowVisible(int rowHandle) { if (Grid != null && IsDataRow(rowHandle) && rowHandle < Grid.RowCount && !Grid.Rows[rowHandle].Displayed) Grid.FirstDisplayedScrollingRowIndex = rowHandle; }
        public void MakeRowVisible(int rowHandle, bool invalidate) { MakeRowVisible(rowHandle); }
        public int LocateByValue(string fieldName, object value) { return LocateByValue(0, Col(fieldName), value); }
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < rows.Count; i++)
                if (Equals(Norm(GetValue(rows[i], column)), Norm(value))) return i;
            return Invalid;
        }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int i = Math.Max(0, startRowHandle); i < rows.Count; i++)
                if (string.Equals(GetDisplayText(rows[i], column, i), text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return Invalid;
        }
        static object Norm(object v)
        {
            if (v is DBNull) return null;
            if (v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte) return Convert.ToDecimal(v);
            return v;
        }

        protected virtual bool MultiSelectEnabled => false;

        public int[] GetSelectedRows()
        {
            var g = Grid;
            if (g != null && g.SelectedRows.Count > 0)
                return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(IsDataRow).OrderBy(i => i).ToArray();
            if (g != null && g.SelectedCells.Count > 0)
                return g.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Where(IsDataRow).Distinct().OrderBy(i => i).ToArray();
            return IsDataRow(focused) && !CheckBoxSelector ? new[] { focused } : new int[0];     // with check boxes only the ticked rows are selected
        }

        public bool IsRowSelected(int rowHandle) { return GetSelectedRows().Contains(rowHandle); }
        public void SelectRow(int rowHandle) { if (Grid != null && IsDataRow(rowHandle) && rowHandle < Grid.RowCount) Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (Grid != null && IsDataRow(rowHandle) && rowHandle < Grid.RowCount) Grid.Rows[rowHandle].Selected = false; }
        public void SelectRows(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i); }
        public void SelectRange(int startRowHandle, int endRowHandle) { SelectRows(startRowHandle, endRowHandle); }
        public void SelectAll() { Grid?.SelectAll(); }
        public void ClearSelection() { Grid?.ClearSelection(); }
        public void InvertRowSelection(int rowHandle) { if (IsRowSelected(rowHandle)) UnselectRow(rowHandle); else SelectRow(rowHandle); }

        internal void OnSelectionChanged()
        {
            // Every selection change is reported as a Refresh of the focused row, while DevExpress
            // reports Add or Remove with the row whose selection changed and keeps Refresh for
            // changes to many rows at once.
            SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(DevExpress.Data.SelectionChangedAction.Refresh, focused));
        }

        // ---------------------------------------------------------------- display
        protected virtual bool ViewEditable => true;
        protected virtual bool ViewReadOnly => false;

        internal bool CanEdit(GridColumn c)
        {
            return ViewEditable && !ViewReadOnly && c != null && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && (c.ColumnEdit == null || !c.ColumnEdit.ReadOnly);
        }

        /// <summary>A read-only cell still opens its editor (its buttons work), as DevExpress does; only AllowEdit keeps it shut.</summary>
        internal bool CanOpen(GridColumn c) { return ViewEditable && c != null && c.OptionsColumn.AllowEdit; }

        internal string GetDisplayText(object row, GridColumn c, int rowHandle)
        {
            object v = GetValue(row, c);
            string text;
            if (c.ColumnEdit != null) text = c.DisplayFormat.IsEmpty ? c.ColumnEdit.GetDisplayText(v) : c.ColumnEdit.GetDisplayText(c.DisplayFormat, v);
            else if (!c.DisplayFormat.IsEmpty) text = c.DisplayFormat.GetDisplayText(v);
            else if (v is DateTime d) text = d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString("g");
            else if (v is byte[]) text = "";
            else text = Convert.ToString(v is DBNull ? null : v, CultureInfo.CurrentCulture) ?? "";
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, c, v, text, SourceIndex(row));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        static bool IsCheckColumn(GridColumn c, Type t)
        {
            if (c.ColumnEdit != null) return c.ColumnEdit is RepositoryItemCheckEdit;
            return (Nullable.GetUnderlyingType(t) ?? t) == typeof(bool);
        }

        protected override void OnGridControlChanged() { columnsDirty = true; }

        void SyncGrid(int focusHandle)
        {
            var g = Grid;
            if (g == null || GridControl.MainView != this)
            {
                SetFocus(focusHandle, false);
                return;
            }
            if (columnsDirty) RebuildColumns();
            g.Rebuilding = true;
            try
            {
                CloseEditorCore(false);
                g.RowCount = 0;
                g.RowCount = g.ColumnCount == 0 ? 0 : rows.Count;
                ApplyOptions(g);
                foreach (DataGridViewColumn dc in g.Columns)
                    if (dc.Tag is GridColumn gc)
                        dc.HeaderCell.SortGlyphDirection = gc.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : gc.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
            finally { g.Rebuilding = false; }
            SetFocus(focusHandle, true);
            g.Invalidate();
        }

        internal virtual void ApplyOptions(GridDataGridView g)
        {
            g.MultiSelect = MultiSelectEnabled;
        }

        internal void RebuildColumns()
        {
            var g = Grid;
            if (g == null) return;
            columnsDirty = false;
            g.Rebuilding = true;
            try
            {
                CloseEditorCore(false);
                g.RowCount = 0;
                g.Columns.Clear();
                foreach (var c in VisibleColumns)
                {
                    DataGridViewColumn dc = IsCheckColumn(c, GetColumnType(c)) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                    dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    dc.Width = Math.Max(c.Width, 20);
                    dc.FillWeight = Math.Max(c.Width, 20);
                    dc.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    dc.MinimumWidth = Math.Max(c.MinWidth, 5);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = !(dc is DataGridViewCheckBoxColumn && CanEdit(c));
                    dc.Frozen = c.Fixed == FixedStyle.Left;
                    dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    var h = c.AppearanceCell.TextOptions.HAlignment;
                    if (h == HorzAlignment.Far) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    else if (h == HorzAlignment.Center) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    else if (h == HorzAlignment.Default && !(dc is DataGridViewCheckBoxColumn) && IsNumeric(GetColumnType(c)) && !(c.ColumnEdit is RepositoryItemPopupBase)) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g.Columns.Add(dc);
                }
                if (g.ColumnCount > 0 && CheckBoxSelector)
                    g.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = SelectorColumn, HeaderText = "", ReadOnly = true, Width = SelectorWidth, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Resizable = DataGridViewTriState.False, SortMode = DataGridViewColumnSortMode.NotSortable });
                g.RowCount = g.ColumnCount == 0 ? 0 : rows.Count;
                ApplyOptions(g);
            }
            finally { g.Rebuilding = false; }
            MoveGridCell();
            CalcSummaries();
        }

        static bool IsNumeric(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
        }

        // Multi-selection with check boxes: a first column shows and toggles each row's selection.
        internal const string SelectorColumn = "__selector";
        internal virtual bool CheckBoxSelector => false;
        internal virtual int SelectorWidth => 30;

        internal bool ToggleSelectorAt(int gridColumnIndex, int rowIndex)
        {
            var g = Grid;
            if (!CheckBoxSelector || gridColumnIndex < 0 || g.Columns[gridColumnIndex].Name != SelectorColumn) return false;
            if (rowIndex < 0)
            {
                bool all = g.SelectedRows.Count < g.RowCount;
                if (all) g.SelectAll(); else g.ClearSelection();
            }
            else g.Rows[rowIndex].Selected = !g.Rows[rowIndex].Selected;
            g.InvalidateColumn(gridColumnIndex);
            return true;
        }

        internal void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (Grid.Columns[e.ColumnIndex].Name == SelectorColumn && e.RowIndex >= 0 && e.RowIndex < Grid.RowCount) { e.Value = Grid.Rows[e.RowIndex].Selected; return; }
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            if (Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                object v = GetValue(rows[e.RowIndex], c);
                if (c.ColumnEdit is RepositoryItemCheckEdit ce && !(v is bool)) e.Value = v != null && Equals(Norm(v), Norm(ConvertLike(ce.ValueChecked, v)));
                else e.Value = v is bool b ? b : (v != null && !(v is DBNull) && Convert.ToBoolean(v));
            }
            else e.Value = GetDisplayText(rows[e.RowIndex], c, e.RowIndex);
        }

        internal void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || !IsDataRow(e.RowIndex)) return;
            object v = e.Value;
            if (v is bool b && c.ColumnEdit is RepositoryItemCheckEdit ce) v = b ? ce.ValueChecked : ce.ValueUnchecked;
            pushing = true;
            try
            {
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, c, v));
                SetCell(e.RowIndex, c, v, true);
            }
            finally { pushing = false; }
        }

        /// <summary>While the grid hands a typed or ticked value in (pushing), a handler's EndUpdate rebinds after the grid's commit, which Mono's DataGridView does not survive.</summary>
        public override void EndUpdate()
        {
            if (pushing && initCount == 1 && Grid != null && Grid.IsHandleCreated) { initCount--; Grid.BeginInvoke((Action)OnDataSourceChanged); }
            else base.EndUpdate();
        }

        internal virtual void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { }

        internal AppearanceObject CellAppearance(int rowHandle, GridColumn c, AppearanceObject rowAppearance)
        {
            var a = new AppearanceObject();
            a.Assign(rowAppearance);
            if (c.AppearanceCell.Options.UseBackColor) a.BackColor = c.AppearanceCell.BackColor;
            if (c.AppearanceCell.Options.UseForeColor) a.ForeColor = c.AppearanceCell.ForeColor;
            if (c.AppearanceCell.Options.UseFont) a.Font = c.AppearanceCell.Font;
            foreach (var rule in FormatRules)
            {
                if (!rule.Enabled || rule.Rule == null) continue;
                bool applies = rule.ApplyToRow || (rule.ColumnApplyTo ?? rule.Column) == c;
                if (!applies) continue;
                if (RuleMatches(rule, rowHandle)) ApplyRuleAppearance(rule.Rule, a);
            }
            return a;
        }

        bool RuleMatches(GridFormatRule rule, int rowHandle)
        {
            object row = RowAt(rowHandle);
            if (row == null) return false;
            if (rule.Rule is FormatConditionRuleValue rv)
            {
                object v = rule.Column == null ? null : GetValue(row, rule.Column);
                int cmp(object x) { return ValueComparer.Instance.Compare(Norm(v), Norm(ConvertLike(x, v))); }
                switch (rv.Condition)
                {
                    case FormatCondition.Equal: return cmp(rv.Value1) == 0;
                    case FormatCondition.NotEqual: return cmp(rv.Value1) != 0;
                    case FormatCondition.Greater: return cmp(rv.Value1) > 0;
                    case FormatCondition.GreaterOrEqual: return cmp(rv.Value1) >= 0;
                    case FormatCondition.Less: return cmp(rv.Value1) < 0;
                    case FormatCondition.LessOrEqual: return cmp(rv.Value1) <= 0;
                    case FormatCondition.Between: return cmp(rv.Value1) >= 0 && cmp(rv.Value2) <= 0;
                    case FormatCondition.NotBetween: return cmp(rv.Value1) < 0 || cmp(rv.Value2) > 0;
                    case FormatCondition.Expression: return !string.IsNullOrEmpty(rv.Expression) && ApplyFilter(new List<object> { row }, rv.Expression).Any();
                    default: return false;
                }
            }
            if (rule.Rule is FormatConditionRuleExpression re)
                return !string.IsNullOrEmpty(re.Expression) && ApplyFilter(new List<object> { row }, re.Expression).Any();
            return false;
        }

        static object ConvertLike(object x, object sample)
        {
            if (x == null || sample == null || sample is DBNull) return x;
            try { return ConvertTo(x, sample.GetType()); } catch { return x; }
        }

        static void ApplyRuleAppearance(FormatConditionRuleBase rule, AppearanceObject a)
        {
            var ra = (rule as FormatConditionRuleAppearanceBase)?.Appearance;
            if (ra == null) return;
            if (ra.Options.UseBackColor || !ra.BackColor.IsEmpty) a.BackColor = ra.BackColor;
            if (ra.Options.UseForeColor || !ra.ForeColor.IsEmpty) a.ForeColor = ra.ForeColor;
            if (ra.Options.UseFont && ra.Font != null) a.Font = ra.Font;
        }

        // ---------------------------------------------------------------- summaries
        internal void CalcSummaries()
        {
            var parts = new List<string>();
            foreach (var c in Columns)
                foreach (var item in c.Summary)
                {
                    if (item.SummaryType == SummaryItemType.None) continue;
                    var field = string.IsNullOrEmpty(item.FieldName) ? c : Col(item.FieldName);
                    item.SummaryValue = CalcSummary(item, field);
                    if (c.VisibleIndex >= 0) parts.Add((c.Caption ?? "") + ": " + item.Format(item.SummaryValue));
                }
            ShowFooter(parts);
        }

        internal virtual void ShowFooter(List<string> parts) { }

        object CalcSummary(GridSummaryItem item, GridColumn field)
        {
            if (item.SummaryType == SummaryItemType.Custom)
            {
                var e = new CustomSummaryEventArgs(Invalid, null, item, CustomSummaryProcess.Start, null) { IsTotalSummary = true };
                CustomSummaryCalculate?.Invoke(this, e);
                for (int i = 0; i < rows.Count; i++)
                {
                    e.RowHandle = i; e.Row = rows[i]; e.FieldValue = GetValue(rows[i], field); e.SummaryProcess = CustomSummaryProcess.Calculate;
                    CustomSummaryCalculate?.Invoke(this, e);
                }
                e.RowHandle = Invalid; e.Row = null; e.FieldValue = null; e.SummaryProcess = CustomSummaryProcess.Finalize;
                CustomSummaryCalculate?.Invoke(this, e);
                return e.TotalValue;
            }
            if (item.SummaryType == SummaryItemType.Count) return rows.Count;
            var vals = rows.Select(r => GetValue(r, field)).Where(v => v != null && !(v is DBNull)).ToList();
            if (item.SummaryType == SummaryItemType.Min) return vals.Count == 0 ? null : vals.Min(v => v as IComparable);
            if (item.SummaryType == SummaryItemType.Max) return vals.Count == 0 ? null : vals.Max(v => v as IComparable);
            decimal sum = 0;
            int n = 0;
            foreach (var v in vals) { try { sum += Convert.ToDecimal(v); n++; } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { } }
            if (item.SummaryType == SummaryItemType.Average) return n == 0 ? 0m : sum / n;
            return sum;
        }

        public object GetRowSummaryValue(GridColumn column) { return column?.SummaryItem.SummaryValue; }

        // ---------------------------------------------------------------- editing (an editor made from the column's repository item, over the cell)
        internal void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            var ce = new CancelEventArgs(!CanEdit(c));
            if (!ce.Cancel) ShowingEditor?.Invoke(this, ce);
            e.Cancel = ce.Cancel;
        }


        public void ShowEditor()
        {
            var g = Grid;
            if (g == null || editor != null || !IsDataRow(focused)) return;
            var c = FocusedColumn;
            if (!CanOpen(c) || IsCheckColumn(c, GetColumnType(c))) return;
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            if (ce.Cancel) return;
            int ci = -1;
            for (int i = 0; i < g.ColumnCount; i++) if (g.Columns[i].Tag == c) ci = i;
            if (ci < 0) return;
            MakeRowVisible(focused);
            var rect = g.GetCellDisplayRectangle(ci, focused, false);
            if (rect.Width <= 0 || rect.Height <= 0) return;
            var item = c.ColumnEdit ?? new RepositoryItemTextEdit();
            var ed = item.CreateEditor();
            object v = GetValue(rows[focused], c);
            ed.Bounds = rect;
            g.Controls.Add(ed);
            ed.EditValue = v is DBNull ? null : v;
            editor = ed;
            editorRow = focused;
            editorColumn = c;
            ed.EditValueChanged += (s, a) => { if (editor == ed) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(editorRow, editorColumn, ed.EditValue)); };
            ed.KeyDown += Editor_KeyDown;
            // a one-line text box takes no Enter of its own (it goes to the grid as a dialog key): Editor_KeyDown gets it
            ed.PreviewKeyDown += (s, a) => { if (a.KeyCode == Keys.Enter) a.IsInputKey = true; };
            ed.Leave += (s, a) => { if (editor == ed && !ed.ContainsFocus) PostEditor(); };
            ed.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { e.Handled = true; HideEditor(); Grid?.Focus(); }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !(sender is DevExpress.XtraEditors.MemoEdit))
            {
                e.Handled = true;
                if (!CloseEditor()) return;
                var g = Grid;
                g?.Focus();
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter && GetOptionsEnterMovesDown()) MoveNext();
                else if (e.KeyCode == Keys.Up) MovePrev();
                else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter && GetOptionsEnterMovesNextColumn())
                {
                    var vis = VisibleColumns;
                    int i = vis.IndexOf(FocusedColumn) + (e.Shift ? -1 : 1);
                    if (i >= 0 && i < vis.Count) FocusedColumn = vis[i];
                    else if (i >= vis.Count && focused < rows.Count - 1) { MoveNext(); FocusedColumn = vis[0]; }
                }
                RaiseKeyDown(new KeyEventArgs(e.KeyData));
            }
        }

        internal virtual bool GetOptionsEnterMovesNextColumn() { return false; }
        internal virtual bool GetOptionsEnterMovesDown() { return false; }

        /// <summary>Writes the editor's value into the row; the editor stays open.</summary>
        public bool PostEditor()
        {
            var ed = editor;
            if (ed == null) return true;
            object v = ed.EditValue;
            if (ValidatingEditor != null)
            {
                var ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(v);
                ValidatingEditor(this, ve);
                if (!ve.Valid)
                {
                    var ie = new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs(ve.ErrorText, null, v);
                    InvalidValueException?.Invoke(this, ie);
                    if (ie.ExceptionMode == DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError)
                        MessageBox.Show(string.IsNullOrEmpty(ie.ErrorText) ? "Invalid value" : ie.ErrorText, ie.WindowCaption ?? "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (ie.ExceptionMode != DevExpress.XtraEditors.Controls.ExceptionMode.Ignore) return false;
                }
                v = ve.Value;
            }
            if (!CanEdit(editorColumn)) return true;
            object old = GetValue(RowAt(editorRow), editorColumn);
            if (Equals(Norm(old is DBNull ? null : old), Norm(v)) || (old == null || old is DBNull) && (v == null || v as string == "")) return true;
            try { SetCell(editorRow, editorColumn, v, true); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                MessageBox.Show("Invalid value: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public bool CloseEditor() { return CloseEditorCore(true); }
        public void HideEditor() { CloseEditorCore(false); }

        bool CloseEditorCore(bool post)
        {
            var ed = editor;
            if (ed == null) return true;
            if (ed is PopupBaseEdit pe && pe.IsPopupOpen) pe.CancelPopup();
            if (post && !PostEditor()) return false;
            if (editor != ed) return true;
            editor = null;
            ed.Parent?.Controls.Remove(ed);
            ed.Dispose();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            return true;
        }

        internal override void RaiseKeyPress(KeyPressEventArgs e)
        {
            base.RaiseKeyPress(e);
            if (e.Handled || editor != null || char.IsControl(e.KeyChar)) return;
            ShowEditor();
            if (editor is TextEdit te)
            {
                te.Text = e.KeyChar.ToString();
                te.SelectionStart = te.Text.Length;
                e.Handled = true;
            }
        }

        internal virtual void OnCellMouseClick(DataGridViewCellMouseEventArgs e) { }
        internal virtual void OnRowValidating(DataGridViewCellCancelEventArgs e) { }

        public void BestFitColumns() { Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        public void BestFitColumns(bool applyAutoWidth) { BestFitColumns(); }
        internal void BestFitColumn(GridColumn c)
        {
            var g = Grid;
            if (g == null) return;
            for (int i = 0; i < g.ColumnCount; i++) if (g.Columns[i].Tag == c) g.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
        }

        // ---------------------------------------------------------------- printing and export: the rows as a plain table
        internal override DevExpress.XtraPrinting.TableDocument GetPrintDocument()
        {
            var doc = new DevExpress.XtraPrinting.TableDocument { Title = ViewCaption ?? "" };
            var cols = VisibleColumns;
            doc.Headings.AddRange(cols.Select(c => c.Caption));
            for (int i = 0; i < rows.Count; i++)
            {
                int h = i;
                doc.Rows.Add(cols.Select(c => GetDisplayText(rows[h], c, h)).ToArray());
            }
            if (cols.Any(c => c.Summary.Count > 0))
                doc.Totals = cols.Select(c => string.Join(" ", c.Summary.Where(s => s.SummaryType != SummaryItemType.None).Select(s => s.Format(s.SummaryValue)))).ToArray();
            return doc;
        }

        public void ExportToPdf(string path) { GetPrintDocument().WritePdf(path); }
        public void ExportToCsv(string path) { GetPrintDocument().WriteCsv(path); }
        public void ExportToXlsx(string path) { GetPrintDocument().WriteXlsx(path); }
        /// <summary>
        /// The file is written in the XLSX format whatever the path's extension, unlike DevExpress,
        /// which writes the older binary XLS format here.
        /// </summary>
        public void ExportToXls(string path) { GetPrintDocument().WriteXlsx(path); }
        public void ExportToHtml(string path) { GetPrintDocument().WriteHtml(path); }
        public void ExportToText(string path) { GetPrintDocument().WriteCsv(path); }
    }
}
