// Stand-in for DevExpress (XtraEditors): popup editors (combo, lookups, date, checked combo, popup container) on a ToolStripDropDown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override EditorButton CreateDefaultButton() { return new EditorButton(ButtonPredefines.Combo); }
        public override string EditorTypeName => "PopupBaseEdit";
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        /// <summary>
        /// PopupSizeable and CloseOnOuterMouseClick are only stored: the drop-down has no size
        /// grip, and AutoClose always closes it on an outside click, whereas DevExpress honours
        /// both settings.
        /// </summary>
        public bool PopupSizeable { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        internal void RaiseQueryPopUp(object s, CancelEventArgs e) { QueryPopUp?.Invoke(s, e); }
        internal void RaiseQueryCloseUp(object s, CancelEventArgs e) { QueryCloseUp?.Invoke(s, e); }
        internal void RaisePopup(object s) { Popup?.Invoke(s, EventArgs.Empty); }
        internal void RaiseCloseUp(object s, CloseUpEventArgs e) { CloseUp?.Invoke(s, e); }
        internal void RaiseClosed(object s, ClosedEventArgs e) { Closed?.Invoke(s, e); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupBase p) { QueryPopUp = p.QueryPopUp; QueryCloseUp = p.QueryCloseUp; Popup = p.Popup; CloseUp = p.CloseUp; Closed = p.Closed; }
        }
    }
    public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase { }

    public class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        public RepositoryItemComboBox() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName => "ComboBoxEdit";
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        /// <summary>
        /// Sorted is only stored, so the popup lists the items in collection order, where
        /// DevExpress sorts them by text. AutoComplete, DropDownItemHeight and HighlightedItemStyle
        /// are ignored too, and the popup rows are always 20 pixels high.
        /// </summary>
        public bool Sorted { get; set; }
        public bool AutoComplete { get; set; } = true;
        public bool HighlightedItemStyle { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object s) { SelectedIndexChanged?.Invoke(s, EventArgs.Empty); SelectedValueChanged?.Invoke(s, EventArgs.Empty); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c) { Items.Assign(c.Items.Cast<object>()); SelectedIndexChanged = c.SelectedIndexChanged; SelectedValueChanged = c.SelectedValueChanged; }
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName => "ImageComboBoxEdit";
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        /// <summary>
        /// SmallImages, LargeImages and GlyphAlignment are only stored: the popup and the editor
        /// show each item's Description without its image, whereas DevExpress draws the item
        /// images.
        /// </summary>
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object editValue)
        {
            var i = Items.FirstOrDefault(x => LookUpEditBase.KeyEquals(x.Value, editValue));
            return i != null ? base.GetDisplayText(DisplayFormat, i.Description) : base.GetDisplayText(editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemImageComboBox c) Items.Assign(c.Items);
        }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox { public override string EditorTypeName => "MRUEdit"; }

    /// <summary>Settings of a lookup: a value (ValueMember) picked from the rows of DataSource, shown by DisplayMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBaseAutoSearchEdit
    {
        object dataSource; string displayMember = "", valueMember = "";
        IList cachedList; object cachedFor;
        public object DataSource { get { return dataSource; } set { dataSource = value; cachedList = null; OnPropertiesChanged(); OnDataSourceChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public int PopupWidth { get; set; }
        /// <summary>
        /// BestFitMode and ShowFooter are only stored, so popup columns share the width and no
        /// footer is shown, where DevExpress uses them to fit column widths and to show a footer.
        /// </summary>
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public bool ShowFooter { get; set; } = true;
        public bool HighlightedItemStyle { get; set; }
        public event ProcessNewValueEventHandler ProcessNewValue;
        public event EventHandler DataSourceChanged;
        protected void OnDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        internal bool RaiseProcessNewValue(object s, ProcessNewValueEventArgs e) { ProcessNewValue?.Invoke(s, e); return e.Handled; }

        /// <summary>The rows of DataSource (a list, BindingSource, DataTable/DataView or any IEnumerable).</summary>
        public IList GetList()
        {
            if (dataSource == null) return new object[0];
            if (cachedList != null && ReferenceEquals(cachedFor, dataSource) && !(dataSource is IList)) return cachedList;
            object l = ListBindingHelper.GetList(dataSource, null);
            if (l is IList list) return list;
            var a = new ArrayList();
            if (l is IEnumerable en) foreach (var o in en) a.Add(o);
            cachedList = a; cachedFor = dataSource;
            return a;
        }
        public static object GetFieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            if (row is System.Data.DataRowView dv) return dv.Row.Table.Columns.Contains(field) ? dv[field] : null;
            if (row is System.Data.DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd?.GetValue(row);
        }
        Dictionary<object, int> keyIndex; IList keyIndexList; int keyIndexCount; string keyIndexMember;
        /// <summary>Row index of a key; large lists are indexed once (grids ask for every cell) and re-indexed when they change.</summary>
        public int GetIndexByKeyValue(object keyValue)
        {
            if (keyValue == null || keyValue is DBNull) return -1;
            var list = GetList();
            if (list.Count < 32)
            {
                for (int i = 0; i < list.Count; i++) if (LookUpEditBase.KeyEquals(GetFieldValue(list[i], valueMember), keyValue)) return i;
                return -1;
            }
            if (keyIndex == null || !ReferenceEquals(keyIndexList, list) || keyIndexCount != list.Count || keyIndexMember != valueMember)
            {
                keyIndex = new Dictionary<object, int>();
                for (int i = list.Count - 1; i >= 0; i--) { var k = IndexKey(GetFieldValue(list[i], valueMember)); if (k != null) keyIndex[k] = i; }
                keyIndexList = list; keyIndexCount = list.Count; keyIndexMember = valueMember;
                if (list is IBindingList bl) bl.ListChanged += (s, e) => { if (ReferenceEquals(keyIndexList, s)) keyIndex = null; };
            }
            return keyIndex.TryGetValue(IndexKey(keyValue) ?? "", out int idx) ? idx : -1;
        }
        static object IndexKey(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte)
                return Convert.ToDecimal(v);
            return v is string || v is ValueType ? v : (object)v;
        }
        public object GetDataSourceRowByKeyValue(object keyValue) { int i = GetIndexByKeyValue(keyValue); return i < 0 ? null : GetList()[i]; }
        public object GetDataSourceRowByDisplayValue(object displayValue)
        {
            foreach (var r in GetList()) if (LookUpEditBase.KeyEquals(GetFieldValue(r, displayMember), displayValue)) return r;
            return null;
        }
        public object GetDisplayValueByKeyValue(object keyValue) { var r = GetDataSourceRowByKeyValue(keyValue); return r == null ? null : GetFieldValue(r, displayMember); }
        public object GetKeyValueByDisplayValue(object displayValue) { var r = GetDataSourceRowByDisplayValue(displayValue); return r == null ? null : GetFieldValue(r, valueMember); }
        public object GetKeyValueByDisplayText(string text)
        {
            foreach (var r in GetList()) if (string.Equals(Convert.ToString(GetFieldValue(r, displayMember)), text, StringComparison.CurrentCultureIgnoreCase)) return GetFieldValue(r, valueMember);
            return null;
        }
        public object GetDataSourceValue(string fieldName, int rowIndex) { var l = GetList(); return rowIndex >= 0 && rowIndex < l.Count ? GetFieldValue(l[rowIndex], fieldName) : null; }
        public object GetDataSourceValue(object column, int rowIndex) { return GetDataSourceValue(column is LookUpColumnInfo c ? c.FieldName : Convert.ToString(column), rowIndex); }
        public object GetKeyValue(int rowIndex) { return GetDataSourceValue(valueMember, rowIndex); }
        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return base.GetDisplayText(editValue);
            var r = GetDataSourceRowByKeyValue(editValue);
            if (r == null) return base.GetDisplayText(editValue is string || dataSource == null ? editValue : null);
            return base.GetDisplayText(GetFieldValue(r, displayMember) ?? "");
        }
        /// <summary>
        /// An empty body here. In DevExpress it finishes the editor's initialization so its data
        /// can be read early, while this stub reads DataSource through GetList whenever it is
        /// asked.
        /// </summary>
        public void ForceInitialize() { }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase l) { dataSource = l.dataSource; displayMember = l.displayMember; valueMember = l.valueMember; ProcessNewValue = l.ProcessNewValue; }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { NullText = "[EditValue is null]"; }
        public override string EditorTypeName => "LookUpEdit";
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public void PopulateColumns()
        {
            Columns.Clear();
            var l = GetList();
            var props = ListBindingHelper.GetListItemProperties(DataSource);
            foreach (PropertyDescriptor p in props) Columns.Add(new LookUpColumnInfo(p.Name));
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEdit l) Columns.Assign(l.Columns);
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        XtraGrid.Views.Grid.GridView view;
        public RepositoryItemGridLookUpEdit() { NullText = "[EditValue is null]"; }
        public override string EditorTypeName => "GridLookUpEdit";
        public XtraGrid.Views.Grid.GridView View { get { return view ?? (view = new XtraGrid.Views.Grid.GridView()); } set { view = value; } }
        public bool AutoComplete { get; set; }
        public bool ShowClearButton { get; set; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemGridLookUpEdit g) view = g.view;
        }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit
    {
        public override string EditorTypeName => "SearchLookUpEdit";
        /// <summary>
        /// PopupFilterMode is only stored: the search box always matches rows whose cells contain
        /// the typed text anywhere, whereas DevExpress matches only the start of cells when
        /// StartsWith is chosen.
        /// </summary>
        public PopupFilterMode PopupFilterMode { get; set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName => "CheckedComboBoxEdit";
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public char SeparatorChar { get; set; } = ',';
        public bool AllowMultiSelect { get; set; }
        public int DropDownRows { get; set; } = 7;
        /// <summary>
        /// One OK button is always added to the popup whatever ShowButtons holds, while DevExpress
        /// shows its OK and Cancel buttons only when ShowButtons is true.
        /// </summary>
        public bool ShowButtons { get; set; } = true;
        public event ItemCheckEventHandler ItemCheck;
        internal void RaiseItemCheck(object s, ItemCheckEventArgs e) { ItemCheck?.Invoke(s, e); }
        /// <summary>The items (from Items, or the rows of DataSource).</summary>
        internal IList<CheckedListBoxItem> GetItems()
        {
            if (DataSource == null) return Items;
            var rows = (ListBindingHelper.GetList(DataSource, null) as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            if (dsFor != DataSource || rows.Count != Items.Count)
            {
                dsFor = DataSource;
                var state = new Dictionary<string, CheckState>();
                foreach (var i in Items) state[Convert.ToString(i.Value)] = i.CheckState;
                Items.BeginUpdate();
                Items.Clear();
                foreach (var r in rows)
                {
                    var v = RepositoryItemLookUpEditBase.GetFieldValue(r, ValueMember);
                    var item = new CheckedListBoxItem(v, Convert.ToString(RepositoryItemLookUpEditBase.GetFieldValue(r, DisplayMember)));
                    if (state.TryGetValue(Convert.ToString(v), out CheckState cs)) item.CheckState = cs;
                    Items.Add(item);
                }
                Items.CancelUpdate();
            }
            return Items;
        }
        object dsFor;
        public object GetCheckedItems()
        {
            var vals = GetItems().Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)).ToArray();
            return string.Join(SeparatorChar + " ", vals);
        }
        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText ?? "";
            var keys = Convert.ToString(editValue).Split(SeparatorChar).Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            var items = GetItems();
            return string.Join(SeparatorChar + " ", keys.Select(k => items.FirstOrDefault(i => Convert.ToString(i.Value) == k)?.ToString() ?? k));
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "d";
            Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime; Mask.EditMask = "d";
        }
        public override string EditorTypeName => "DateEdit";
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        /// <summary>
        /// CalendarTimeProperties, CalendarView, ShowClear and FirstDayOfWeek are only stored: the
        /// popup is a standard MonthCalendar with no time editing and no Clear button, starting the
        /// week as the system does, where DevExpress applies all of them.
        /// </summary>
        public CalendarView CalendarView { get; set; }
        public ShowClear ShowClear { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        /// <summary>
        /// DateOnError is only stored. Text that does not parse keeps the previous EditValue, while
        /// DevExpress picks today, NullDate or the previous value by this setting.
        /// </summary>
        public DateOnError DateOnError { get; set; }
        public override string GetDisplayText(object editValue)
        {
            // NullText is shown only for DateTime.MinValue, and only while NullDate is MinValue
            // too. DevExpress shows NullText for any value equal to NullDate, whatever NullDate
            // is.
            if (editValue is DateTime d && d == NullDate && NullDate == DateTime.MinValue && d == DateTime.MinValue) return NullText ?? "";
            return base.GetDisplayText(editValue);
        }
    }
    public enum CalendarView { Default, Classic, Vista, TouchUI, Fluent }
    public enum ShowClear { Default, True, False }
    public enum DateOnError { Today, NullDate, Undo }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "CalcEdit";
        public bool ShowCloseButton { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "PopupContainerEdit";
        public PopupContainerControl PopupControl { get; set; }
        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        internal object RaiseQueryResultValue(object s, object v) { if (QueryResultValue == null) return v; var e = new QueryResultValueEventArgs(v); QueryResultValue(s, e); return e.Value; }
        internal string RaiseQueryDisplayText(object s, object v, string t) { if (QueryDisplayText == null) return t; var e = new QueryDisplayTextEventArgs(v, t); QueryDisplayText(s, e); return e.DisplayText; }
    }

}

namespace DevExpress.XtraEditors.Controls
{
    public class QueryResultValueEventArgs : EventArgs { public QueryResultValueEventArgs(object v) { Value = v; } public object Value { get; set; } }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object v, string t) { EditValue = v; DisplayText = t; }
        public object EditValue { get; }
        public string DisplayText { get; set; }
    }
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum FindMode { Default, Always, FindClick }
    public enum PopupFilterMode { Default, StartsWith, Contains }

    /// <summary>An editor with a drop-down part, shown in a ToolStripDropDown under the editor.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        bool closing;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event CancelEventHandler QueryPopUp { add { Properties.QueryPopUp += value; } remove { Properties.QueryPopUp -= value; } }
        public event CancelEventHandler QueryCloseUp { add { Properties.QueryCloseUp += value; } remove { Properties.QueryCloseUp -= value; } }
        public event EventHandler Popup { add { Properties.Popup += value; } remove { Properties.Popup -= value; } }
        public event CloseUpEventHandler CloseUp { add { Properties.CloseUp += value; } remove { Properties.CloseUp -= value; } }
        public event ClosedEventHandler Closed { add { Properties.Closed += value; } remove { Properties.Closed -= value; } }
        public bool IsPopupOpen => dropDown != null;

        /// <summary>The control the popup shows; null when there is nothing to show.</summary>
        protected virtual Control CreatePopupControl() { return null; }
        /// <summary>The value the popup holds when it is accepted.</summary>
        protected virtual object GetPopupValue() { return EditValue; }
        protected virtual bool IsPopupButton(EditorButton b) { return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown; }

        public virtual void ShowPopup()
        {
            if (dropDown != null || !Enabled || !IsHandleCreated) return;
            if (Properties.ReadOnly && !AllowPopupWhenReadOnly) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            var content = CreatePopupControl();
            if (content == null) return;
            if (!Properties.PopupFormSize.IsEmpty) content.Size = Properties.PopupFormSize;
            var size = content.Size;
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty };
            if (!(content is MonthCalendar)) { host.AutoSize = false; host.Font = Font; host.Size = size; }
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => { if (!closing) FinishPopup(false, PopupCloseMode.Cancel); };
            dropDown.Show(this, new Point(0, Height));
            content.Focus();
            OnPopupShown();
            Properties.RaisePopup(this);
        }
        protected virtual bool AllowPopupWhenReadOnly => false;
        public void ClosePopup() { FinishPopup(true, PopupCloseMode.Normal); }
        public void CancelPopup() { FinishPopup(false, PopupCloseMode.Cancel); }
        public void ClosePopup(PopupCloseMode mode) { FinishPopup(mode != PopupCloseMode.Cancel, mode); }
        protected void FinishPopup(bool accept, PopupCloseMode mode)
        {
            if (dropDown == null || closing) return;
            if (accept)
            {
                var q = new CancelEventArgs();
                Properties.RaiseQueryCloseUp(this, q);
                if (q.Cancel) return;
            }
            closing = true;
            var dd = dropDown;
            try
            {
                object value = accept ? GetPopupValue() : EditValue;
                var cu = new CloseUpEventArgs(value, accept, mode);
                Properties.RaiseCloseUp(this, cu);
                dd.Close();
                // Mono leaves a closed drop-down as its keyboard capture (in a modal dialog's loop too), which then
                // gets the keys, and the next click asks the disposed one for its handle: let the capture go.
                var capture = typeof(Application).GetProperty("KeyboardCapture", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                if (capture != null && capture.GetValue(null) == dd) capture.SetValue(null, null);
                dropDown = null;
                ReleasePopupControl();
                dd.Dispose();
                if (accept && cu.AcceptValue) { EditValue = cu.Value; IsModified = true; }
                OnPopupClosed(accept && cu.AcceptValue);
                // the picked text comes back selected, as callers read it through SelectedText
                if (accept && cu.AcceptValue) SelectAll();
                Properties.RaiseClosed(this, new ClosedEventArgs(mode));
                if (TextBox.CanFocus) TextBox.Focus();
            }
            finally { closing = false; dropDown = null; }
        }
        protected virtual void OnPopupClosed(bool accepted) { }
        protected virtual void OnPopupShown() { }
        /// <summary>Takes a control that the popup must not dispose out of it.</summary>
        protected virtual void ReleasePopupControl() { }

        protected override void OnClickButton(EditorButton button)
        {
            if (IsPopupButton(button)) { if (dropDown == null) ShowPopup(); else ClosePopup(); }
            else base.OnClickButton(button);
        }
        protected override void OnButtonPressed(EditorButton button) { if (!IsPopupButton(button)) base.OnButtonPressed(button); }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (dropDown == null && (TextLocked || Properties.ShowDropDown == ShowDropDown.SingleClick && Properties.TextEditStyle != TextEditStyles.Standard)) ShowPopup();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IsPopupOpen && (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape))
            {
                if (e.KeyCode == Keys.Enter) ClosePopup(); else CancelPopup();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
            if (e.Handled) return;
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4) { ShowPopup(); e.Handled = true; }
        }
    }

    /// <summary>Shared part of the list editors: the popup is a searchable list of rows, each with a value.</summary>
    public abstract class PopupBaseAutoSearchEdit : PopupBaseEdit
    {
        protected class PopupRow
        {
            public object Value;
            public string[] Cells;
        }
        List<PopupRow> shown = new List<PopupRow>();
        ListGrid grid;
        TextBox search;

        /// <summary>The popup list; Enter picks the row, Escape cancels.</summary>
        class ListGrid : DataGridView
        {
            public event EventHandler Accept, Cancel;
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (keyData == Keys.Enter) { Accept?.Invoke(this, EventArgs.Empty); return true; }
                if (keyData == Keys.Escape) { Cancel?.Invoke(this, EventArgs.Empty); return true; }
                return base.ProcessDialogKey(keyData);
            }
            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) { Accept?.Invoke(this, EventArgs.Empty); return true; }
                return base.ProcessDataGridViewKey(e);
            }
        }

        /// <summary>Column captions of the popup list (one column without header when null).</summary>
        protected virtual string[] GetPopupColumns() { return null; }
        protected abstract List<PopupRow> GetPopupRows();
        protected virtual int DropDownRows => 7;
        protected virtual int PopupWidthHint => 0;
        protected virtual bool ShowSearchBox => false;

        protected override Control CreatePopupControl()
        {
            var rows = GetPopupRows();
            var cols = GetPopupColumns();
            grid = new ListGrid
            {
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Dock = DockStyle.Fill, BackgroundColor = SystemColors.Window,
                ColumnHeadersVisible = cols != null, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BorderStyle = System.Windows.Forms.BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.None, StandardTab = true
            };
            grid.RowTemplate.Height = 20;
            foreach (var c in cols ?? new[] { "" }) grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = c, SortMode = DataGridViewColumnSortMode.NotSortable });
            var panel = new Panel();
            panel.Controls.Add(grid);
            bool withSearch = ShowSearchBox || rows.Count > DropDownRows;
            if (withSearch)
            {
                search = new TextBox { Dock = DockStyle.Top };
                search.TextChanged += (s, e) => Fill(rows, search.Text);
                search.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Down) { grid.Focus(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; }
                };
                panel.Controls.Add(search);
            }
            else search = null;
            grid.CellClick += (s, e) => { if (e.RowIndex >= 0) ClosePopup(); };
            grid.Accept += (s, e) => ClosePopup();
            grid.Cancel += (s, e) => CancelPopup();
            Fill(rows, "");
            int visible = Math.Max(1, Math.Min(rows.Count, DropDownRows));
            int h = visible * grid.RowTemplate.Height + (cols != null ? grid.ColumnHeadersHeight : 0) + (withSearch ? 22 : 0) + 4;
            int w = Math.Max(Math.Max(Width, PopupWidthHint), (cols?.Length ?? 1) * 90);
            panel.Size = new Size(w, h);
            return panel;
        }
        void Fill(List<PopupRow> rows, string filter)
        {
            grid.Rows.Clear();
            shown = string.IsNullOrEmpty(filter) ? rows
                : rows.Where(r => r.Cells.Any(c => c != null && c.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
            foreach (var r in shown) grid.Rows.Add(r.Cells.Cast<object>().ToArray());
            int cur = shown.FindIndex(r => LookUpEditBase.KeyEquals(r.Value, EditValue));
            if (grid.Rows.Count > 0)
            {
                int i = cur >= 0 && string.IsNullOrEmpty(filter) ? cur : 0;
                grid.CurrentCell = grid.Rows[i].Cells[0];
                grid.Rows[i].Selected = true;
            }
        }
        protected override object GetPopupValue()
        {
            if (grid == null || grid.CurrentRow == null || grid.CurrentRow.Index >= shown.Count) return EditValue;
            return shown[grid.CurrentRow.Index].Value;
        }
        protected override void OnPopupClosed(bool accepted) { grid = null; search = null; }
        protected override void OnPopupShown() { if (grid != null) SelectRow(shown.FindIndex(r => LookUpEditBase.KeyEquals(r.Value, EditValue))); }
        void SelectRow(int i)
        {
            if (grid == null || grid.Rows.Count == 0) return;
            i = Math.Max(0, Math.Min(grid.Rows.Count - 1, i));
            grid.ClearSelection();
            grid.CurrentCell = grid.Rows[i].Cells[0];
            grid.Rows[i].Selected = true;
        }
        /// <summary>Keys typed in the editor while the list is open move in it, search it, pick or cancel.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IsPopupOpen && grid != null)
            {
                int cur = grid.CurrentRow?.Index ?? -1;
                switch (e.KeyCode)
                {
                    case Keys.Down: SelectRow(cur + 1); e.Handled = true; return;
                    case Keys.Up: SelectRow(cur - 1); e.Handled = true; return;
                    case Keys.PageDown: SelectRow(cur + DropDownRows); e.Handled = true; return;
                    case Keys.PageUp: SelectRow(cur - DropDownRows); e.Handled = true; return;
                    case Keys.Enter: ClosePopup(); e.Handled = true; return;
                    case Keys.Escape: CancelPopup(); e.Handled = true; return;
                    case Keys.Back: if (search != null && search.Text.Length > 0) search.Text = search.Text.Substring(0, search.Text.Length - 1); e.Handled = true; return;
                }
            }
            base.OnKeyDown(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && IsPopupOpen && search != null && !char.IsControl(e.KeyChar)) { search.Text += e.KeyChar; e.Handled = true; return; }
            if (!e.Handled && TextLocked && !Properties.ReadOnly && !char.IsControl(e.KeyChar) && !IsPopupOpen)
            {
                ShowPopup();
                if (search != null) { search.Text = e.KeyChar.ToString(); search.SelectionStart = 1; search.Focus(); }
                e.Handled = true;
            }
        }
    }

    /// <summary>Combo box: EditValue is the picked item (or the typed text).</summary>
    public class ComboBoxEdit : PopupBaseAutoSearchEdit
    {
        int lastIndex = -1;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }
        public event EventHandler SelectedValueChanged { add { Properties.SelectedValueChanged += value; } remove { Properties.SelectedValueChanged -= value; } }
        protected virtual IList ItemList => Properties.Items;
        protected virtual object ItemValue(object item) { return item; }
        protected virtual string ItemText(object item) { return Convert.ToString(item); }
        protected override int DropDownRows => Properties.DropDownRows;
        protected override List<PopupRow> GetPopupRows()
        {
            var l = new List<PopupRow>();
            foreach (var i in ItemList) l.Add(new PopupRow { Value = ItemValue(i), Cells = new[] { ItemText(i) } });
            return l;
        }
        public int SelectedIndex
        {
            get { var l = ItemList; for (int i = 0; i < l.Count; i++) if (LookUpEditBase.KeyEquals(ItemValue(l[i]), EditValue)) return i; return -1; }
            set { var l = ItemList; EditValue = value >= 0 && value < l.Count ? ItemValue(l[value]) : null; }
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? ItemList[i] : EditValue; }
            set { int i = ItemList.IndexOf(value); if (i >= 0) SelectedIndex = i; else EditValue = value; }
        }
        protected override object ParseText(string text)
        {
            foreach (var i in ItemList) if (ItemText(i) == text) return ItemValue(i);
            return text;
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex) { lastIndex = i; Properties.RaiseSelectedIndexChanged(this); }
        }
    }

    public class MRUEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMRUEdit(); }
    }

    /// <summary>Combo of value/description items; EditValue is the item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override IList ItemList => Properties.Items;
        protected override object ItemValue(object item) { return ((ImageComboBoxItem)item).Value; }
        protected override string ItemText(object item) { return ((ImageComboBoxItem)item).Description; }
        protected override bool TextLocked => true;
        public new ImageComboBoxItem SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = value?.Value; }
        }
    }

    /// <summary>Lookup: EditValue is the ValueMember of the picked row of DataSource; the text shows its DisplayMember.</summary>
    public class LookUpEditBase : PopupBaseAutoSearchEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        public event ProcessNewValueEventHandler ProcessNewValue { add { Properties.ProcessNewValue += value; } remove { Properties.ProcessNewValue -= value; } }
        protected override bool TextLocked => true;
        /// <summary>
        /// Lookups always get a search box above the popup list. DevExpress LookUpEdit has none and
        /// searches by the text typed into the editor itself.
        /// </summary>
        protected override bool ShowSearchBox => true;
        protected override int PopupWidthHint => Properties.PopupWidth;

        /// <summary>True when two key values are the same (numbers of different types and strings compared by value).</summary>
        public static bool KeyEquals(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            if (a is string || b is string) return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.Ordinal);
            return false;
        }
        static bool IsNumber(object o) { return o is int || o is long || o is short || o is decimal || o is double || o is float || o is byte || o is uint || o is ulong || o is ushort || o is sbyte; }

        /// <summary>Popup column field names and captions.</summary>
        protected virtual List<KeyValuePair<string, string>> GetColumnFields()
        {
            return new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(Properties.DisplayMember, null) };
        }
        protected override string[] GetPopupColumns()
        {
            var f = GetColumnFields();
            return f.Count == 1 && f[0].Value == null ? null : f.Select(x => x.Value ?? x.Key).ToArray();
        }
        protected override List<PopupRow> GetPopupRows()
        {
            var f = GetColumnFields();
            var l = new List<PopupRow>();
            foreach (var r in Properties.GetList())
                l.Add(new PopupRow
                {
                    Value = RepositoryItemLookUpEditBase.GetFieldValue(r, Properties.ValueMember),
                    Cells = f.Select(x => Convert.ToString(RepositoryItemLookUpEditBase.GetFieldValue(r, x.Key), CultureInfo.CurrentCulture)).ToArray()
                });
            return l;
        }
        public override string Text
        {
            get { return base.Text; }
            set
            {
                var k = Properties.GetKeyValueByDisplayText(value);
                if (k != null) EditValue = k;
                else if (string.IsNullOrEmpty(value)) EditValue = null;
                else { var e = new ProcessNewValueEventArgs(value); if (Properties.RaiseProcessNewValue(this, e)) EditValue = e.DisplayValue; }
            }
        }
        public int ItemIndex
        {
            get { return Properties.GetIndexByKeyValue(EditValue); }
            set { EditValue = Properties.GetKeyValue(value); }
        }
        public object GetSelectedDataRow() { return Properties.GetDataSourceRowByKeyValue(EditValue); }
        public object GetColumnValue(string fieldName) { return RepositoryItemLookUpEditBase.GetFieldValue(GetSelectedDataRow(), fieldName); }
        public object GetColumnValue(LookUpColumnInfo column) { return GetColumnValue(column?.FieldName); }
        public object GetDataSourceRowByKeyValue(object keyValue) { return Properties.GetDataSourceRowByKeyValue(keyValue); }
        public object GetDisplayValueByKeyValue(object keyValue) { return Properties.GetDisplayValueByKeyValue(keyValue); }
        public object GetKeyValueByDisplayValue(object displayValue) { return Properties.GetKeyValueByDisplayValue(displayValue); }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        protected override int DropDownRows => Properties.DropDownRows;
        protected override List<KeyValuePair<string, string>> GetColumnFields()
        {
            var c = Properties.Columns.Where(x => x.Visible).Select(x => new KeyValuePair<string, string>(x.FieldName, x.Caption ?? x.FieldName)).ToList();
            return c.Count > 0 ? c : base.GetColumnFields();
        }
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
        /// <summary>
        /// The popup is the plain DataGridView list of PopupBaseAutoSearchEdit, showing the View's
        /// visible columns as text and twelve rows high. It is not a DevExpress grid view with its
        /// sorting, grouping and formatting.
        /// </summary>
        protected override int DropDownRows => 12;
        protected override List<KeyValuePair<string, string>> GetColumnFields()
        {
            var c = Properties.View.VisibleColumns.Where(x => !string.IsNullOrEmpty(x.FieldName)).Select(x => new KeyValuePair<string, string>(x.FieldName, x.Caption)).ToList();
            return c.Count > 0 ? c : base.GetColumnFields();
        }
    }
    public class GridLookUpEdit : GridLookUpEditBase { }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchLookUpEdit(); }
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }

    /// <summary>Combo with check boxes; EditValue is the checked values joined by SeparatorChar.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        CheckedListBox list;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        public event ItemCheckEventHandler ItemCheck { add { Properties.ItemCheck += value; } remove { Properties.ItemCheck -= value; } }
        protected override bool TextLocked => true;
        protected override Control CreatePopupControl()
        {
            var items = Properties.GetItems();
            list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false, BackColor = SystemColors.Window };
            foreach (var i in items) list.Items.Add(i, i.CheckState == CheckState.Checked);
            list.ItemCheck += (s, e) => Properties.RaiseItemCheck(this, new ItemCheckEventArgs(e.Index, e.NewValue));
            var panel = new Panel { BackColor = SystemColors.Window };
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 24, BackColor = SystemColors.Control };
            ok.Click += (s, e) => ClosePopup();
            list.Dock = DockStyle.Fill;
            panel.Controls.Add(list); panel.Controls.Add(ok);
            panel.Size = new Size(Math.Max(Width, 150), Math.Max(1, Math.Min(items.Count, Properties.DropDownRows)) * list.ItemHeight + 30);
            return panel;
        }
        protected override object GetPopupValue()
        {
            var items = Properties.GetItems();
            for (int i = 0; i < items.Count && i < list.Items.Count; i++) items[i].CheckState = list.GetItemCheckState(i);
            return Properties.GetCheckedItems();
        }
        protected override void UpdateDisplay()
        {
            var keys = new HashSet<string>(Convert.ToString(EditValue).Split(Properties.SeparatorChar).Select(x => x.Trim()));
            foreach (var i in Properties.GetItems()) i.CheckState = keys.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
            base.UpdateDisplay();
        }
        public void SetEditValue(object value) { EditValue = value; }
        public void CheckAll() { foreach (var i in Properties.GetItems()) i.CheckState = CheckState.Checked; EditValue = Properties.GetCheckedItems(); }
        public void UnCheckAll() { foreach (var i in Properties.GetItems()) i.CheckState = CheckState.Unchecked; EditValue = Properties.GetCheckedItems(); }
    }

    /// <summary>Date editor: EditValue is a DateTime (or null); the popup is a MonthCalendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        MonthCalendar calendar;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public event EventHandler DateTimeChanged;
        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }
        protected override object NormalizeValue(object value)
        {
            if (value is string s) return s.Trim().Length == 0 ? null : DateTime.TryParse(s, out DateTime d) ? (object)d : EditValue;
            if (value is DateTimeOffset o) return o.DateTime;
            return value;
        }
        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            string mask = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(mask) && mask.Length > 1 && DateTime.TryParseExact(text, mask, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime d)) return d;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d) ? (object)d : EditValue;
        }
        protected override string GetEditText(object value)
        {
            if (value is DateTime d)
            {
                string f = !Properties.EditFormat.IsEmpty ? Properties.EditFormat.FormatString : Properties.Mask.EditMask;
                try { return d.ToString(string.IsNullOrEmpty(f) ? "d" : f, CultureInfo.CurrentCulture); } catch (FormatException) { return d.ToString("d"); }
            }
            return base.GetEditText(value);
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); DateTimeChanged?.Invoke(this, EventArgs.Empty); }
        protected override Control CreatePopupControl()
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d > calendar.MinDate && d < calendar.MaxDate) { calendar.SelectionStart = d; calendar.SelectionEnd = d; }
            if (Properties.MinValue > calendar.MinDate) calendar.MinDate = Properties.MinValue;
            if (Properties.MaxValue > calendar.MinDate && Properties.MaxValue > Properties.MinValue) calendar.MaxDate = Properties.MaxValue;
            calendar.DateSelected += (s, e) => ClosePopup();
            calendar.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return calendar;
        }
        protected override object GetPopupValue()
        {
            var d = calendar.SelectionStart.Date;
            if (EditValue is DateTime old) d = d.Add(old.TimeOfDay);
            return d;
        }
    }

    /// <summary>Editor whose popup is a PopupContainerControl of the form.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public event QueryResultValueEventHandler QueryResultValue { add { Properties.QueryResultValue += value; } remove { Properties.QueryResultValue -= value; } }
        public event QueryDisplayTextEventHandler QueryDisplayText { add { Properties.QueryDisplayText += value; } remove { Properties.QueryDisplayText -= value; } }
        protected override bool TextLocked => true;
        protected override Control CreatePopupControl()
        {
            var c = Properties.PopupControl;
            if (c == null) return null;
            c.OwnerEdit = this;
            if (c.Parent != null && !(c.Parent is ToolStrip)) home = c.Parent;
            c.Visible = true;
            return c;
        }
        protected override object GetPopupValue() { return Properties.RaiseQueryResultValue(this, EditValue); }
        Control home;
        protected override void ReleasePopupControl()
        {
            var c = Properties.PopupControl;
            if (c == null) return;
            c.Visible = false;
            if (home != null && !home.IsDisposed) home.Controls.Add(c);
        }
        protected override string GetDisplayTextCore() { return Properties.RaiseQueryDisplayText(this, EditValue, base.GetDisplayTextCore()); }
    }

    public class PopupContainerControl : Panel
    {
        public PopupBaseEdit OwnerEdit { get; internal set; }
        public new Controls.BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }
}
