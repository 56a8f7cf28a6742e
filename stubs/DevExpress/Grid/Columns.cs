// Stand-in for DevExpress (XtraGrid): grid columns, their options, sort and filter info, summary items and format rules.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowGroup { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public DefaultBoolean Printable { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
    }

    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
    public enum FilterPopupMode { Default, List, CheckedList, Date, DateSmart, DateAlt, Excel }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { FilterString = ""; DisplayText = ""; }
        public ColumnFilterInfo(string filterString) : this(filterString, "") { }
        public ColumnFilterInfo(string filterString, string displayText) { FilterString = filterString ?? ""; DisplayText = displayText ?? ""; }
        public string FilterString { get; }
        public string DisplayText { get; }
    }

    public class GridColumn
    {
        string fieldName = "";
        string caption;
        int visibleIndex = -1;
        int width = 75;

        public GridColumn() { }

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string FieldNameSortGroup { get; set; }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public GetCaption GetCaption() { return new GetCaption(Caption); }
        public string GetTextCaption() { return Caption; }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View?.VisibleColumns.Count ?? 0) : -1;
                Changed();
            }
        }

        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int AbsoluteIndex => View == null ? -1 : View.Columns.IndexOf(this);
        /// <summary>The index of the column's field among the data source's fields (-1 when unbound), as the data controller numbers them.</summary>
        public int ColumnHandle => View == null || UnboundType != UnboundColumnType.Bound ? -1 : View.FieldIndex(FieldName);
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public FixedStyle Fixed { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// This stub returns ColumnEdit as it is, so the result is null when no editor was assigned
        /// to the column. XtraGrid instead returns the default editor the grid creates for the
        /// column's data type.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem RealColumnEdit => ColumnEdit;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridSummaryItem SummaryItem => Summary.Count > 0 ? Summary[0] : Summary.AddItem();
        public ColumnSortOrder SortOrder { get { return View?.GetSortOrder(this) ?? ColumnSortOrder.None; } set { View?.SetSortOrder(this, value); } }
        /// <summary>
        /// The setter here looks only at the sign of the value. Zero or more turns on ascending
        /// sorting if the column is unsorted, and a negative value clears sorting. Unlike XtraGrid,
        /// it never moves the column to the given position in the sort list, so a column that is
        /// already sorted keeps its place in SortInfo.
        /// </summary>
        public int SortIndex { get { return View?.SortInfo.IndexOf(this) ?? -1; } set { if (value >= 0 && SortOrder == ColumnSortOrder.None) SortOrder = ColumnSortOrder.Ascending; if (value < 0) SortOrder = ColumnSortOrder.None; } }
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public int GroupIndex { get { return View?.GroupedColumns.IndexOf(this) ?? -1; } set { View?.SetGroupIndex(this, value); } }
        public DevExpress.XtraGrid.ColumnGroupInterval GroupInterval { get; set; }
        public ColumnFilterInfo FilterInfo { get; set; } = new ColumnFilterInfo();
        public Type ColumnType => View?.GetColumnType(this) ?? typeof(object);
        public bool ShowUnboundExpressionMenu { get; set; }
        public int ImageIndex { get; set; } = -1;
        public System.Drawing.Image Image { get; set; }
        public DevExpress.XtraGrid.Columns.ColumnImageOptions ImageOptions { get; } = new ColumnImageOptions();
        public bool IsSorted => SortOrder != ColumnSortOrder.None;

        public void BestFit() { View?.BestFitColumn(this); }
        public void ClearFilter() { FilterInfo = new ColumnFilterInfo(); View?.RefreshData(); }
        public override string ToString() { return Caption; }

        void Changed() { View?.ColumnChanged(); }
    }

    public class ColumnImageOptions
    {
        public System.Drawing.Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object SvgImage { get; set; }
        public System.Drawing.Size SvgImageSize { get; set; }
        public System.Drawing.StringAlignment Alignment { get; set; }
    }

    /// <summary>A caption wrapper, as the grid hands captions out.</summary>
    public class GetCaption
    {
        readonly string text;
        public GetCaption(string text) { this.text = text; }
        public override string ToString() { return text; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (var c in this) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (var c in this) if (c.Name == name) return c;
            return null;
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.ColumnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.ColumnChanged();
        }

        protected override void ClearItems()
        {
            foreach (var c in this) c.View = null;
            base.ClearItems();
            view.ColumnChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly ColumnView view;
        internal int GroupCountValue;
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public int GroupCount { get { return GroupCountValue; } }
        public GridColumnSortInfo this[GridColumn column] { get { foreach (var s in this) if (s.Column == column) return s; return null; } }
        public int IndexOf(GridColumn column) { for (int i = 0; i < Count; i++) if (this[i].Column == column) return i; return -1; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var s in infos) Add(s); }
        public void AddRange(GridColumnSortInfo[] infos, int groupCount) { AddRange(infos); GroupCountValue = groupCount; view.RefreshData(); }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder order) { var s = new GridColumnSortInfo(column, order); Add(s); return s; }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { ClearAndAddRange(infos, 0); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount) { Clear(); AddRange(infos, groupCount); }
        public void ClearSorting() { Clear(); }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); view.RefreshData(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (GroupCountValue > Count) GroupCountValue = Count; view.RefreshData(); }
        protected override void ClearItems() { base.ClearItems(); GroupCountValue = 0; view.RefreshData(); }
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : this(summaryType, fieldName, displayFormat, null) { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; Tag = tag;
        }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }
        public DefaultBoolean Mode { get; set; }
        public string GetDisplayText(object value, bool isForeign) { return Format(value); }

        internal string Format(object value)
        {
            if (value == null) return "";
            string f = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            try { return f.Contains("{") ? string.Format(f, value) : (value is IFormattable fm ? fm.ToString(f, null) : value.ToString()); }
            catch (FormatException) { return value.ToString(); }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat, tag) { }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat)
        { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        public GridSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var i = new GridSummaryItem(type, fieldName, displayFormat); Add(i); return i; }
    }

    public class GridColumnSummaryItemCollection : GridSummaryItemCollection
    {
        internal GridSummaryItem AddItem() { var i = new GridColumnSummaryItem(); Add(i); return i; }
    }

    public class GridGroupSummaryItemCollection : GridSummaryItemCollection
    {
    }

    /// <summary>A conditional appearance: applied to the cell (or the row) when its rule matches the value.</summary>
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public bool StopIfTrue { get; set; }
        public object Tag { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
    }

    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
        public void AddRange(GridFormatRule[] rules) { foreach (var r in rules) Add(r); }
    }
}
