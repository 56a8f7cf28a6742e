// Stand-in for DevExpress (XtraEditors): check, radio, spin, time, memo, picture, link and progress editors and their repository items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public override string EditorTypeName => "CheckEdit";
        public string Caption { get { return caption; } set { Set(ref caption, value ?? ""); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public object ImageOptions { get; set; }
        public NullStyle NullStyle { get; set; }
        public bool FullFocusRect { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object s) { CheckedChanged?.Invoke(s, EventArgs.Empty); CheckStateChanged?.Invoke(s, EventArgs.Empty); }
        /// <summary>The check state a value stands for.</summary>
        public CheckState GetStateByValue(object value)
        {
            if (LookUpEditBase.KeyEquals(value, ValueChecked) || (value is bool b && b && ValueChecked is bool)) return CheckState.Checked;
            if (LookUpEditBase.KeyEquals(value, ValueUnchecked)) return CheckState.Unchecked;
            if (value is string s && bool.TryParse(s, out bool sb)) return sb ? CheckState.Checked : CheckState.Unchecked;
            if (value is int || value is short || value is byte || value is long) return Convert.ToInt64(value) != 0 ? CheckState.Checked : CheckState.Unchecked;
            return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }
        public object GetValueByState(CheckState s) { return s == CheckState.Checked ? ValueChecked : s == CheckState.Unchecked ? ValueUnchecked : ValueGrayed; }
        public override string GetDisplayText(object editValue) { return GetStateByValue(editValue) == CheckState.Checked ? "Checked" : "Unchecked"; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit c) { caption = c.caption; ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked; ValueGrayed = c.ValueGrayed; AllowGrayed = c.AllowGrayed; CheckedChanged = c.CheckedChanged; }
        }
    }
    public enum NullStyle { Unchecked, Inactive, Grayed }
    public class QueryCheckStateByValueEventArgs : EventArgs { public object Value { get; set; } public CheckState CheckState { get; set; } public bool Handled { get; set; } }
    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public override string EditorTypeName => "ToggleSwitch";
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
        public bool ShowText { get; set; } = true;
        public bool AutoWidth { get; set; }
        public event EventHandler Toggled;
        internal void RaiseToggled(object s) { Toggled?.Invoke(s, EventArgs.Empty); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName => "RadioGroup";
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public RadioGroupItemsLayout ItemsLayout { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object s) { SelectedIndexChanged?.Invoke(s, EventArgs.Empty); }
        public override string GetDisplayText(object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            // Only Items, Columns and the SelectedIndexChanged handlers are copied here.
            // ItemsLayout and GlyphAlignment keep their old values, while DevExpress's Assign
            // copies all of the item's settings.
            if (item is RepositoryItemRadioGroup r) { Items.Assign(r.Items); Columns = r.Columns; SelectedIndexChanged = r.SelectedIndexChanged; }
        }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public event SpinEventHandler Spin;
        internal bool RaiseSpin(object s, bool up) { if (Spin == null) return false; var e = new SpinEventArgs(up); Spin(s, e); return e.Handled; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemSpinEdit() { Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric; }
        public override string EditorTypeName => "SpinEdit";
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        /// <summary>Keeps a value inside MinValue..MaxValue (no limit when both are 0).</summary>
        public decimal Clamp(decimal v) { if (MinValue == 0 && MaxValue == 0) return v; if (v < MinValue) return MinValue; if (MaxValue > MinValue && v > MaxValue) return MaxValue; return v; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "T";
            EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "T";
            Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime; Mask.EditMask = "T";
        }
        public override string EditorTypeName => "TimeEdit";
        public TimeEditStyle TimeEditStyle { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
    }
    public enum TimeEditStyle { SpinButtons, TouchUI }

    public class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit { public override string EditorTypeName => "TimeSpanEdit"; }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public override string EditorTypeName => "PictureEdit";
        public PictureSizeMode SizeMode { get; set; }
        public PictureStoreMode PictureStoreMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public bool ShowScrollBars { get; set; }
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
        public bool AllowScrollViaMouseDrag { get; set; }
        public ZoomingOperationMode ZoomingOperationMode { get; set; }
        public Image InitialImage { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool Stretch { get; set; }
        public PictureInterpolationMode PictureInterpolationMode { get; set; }
        public override string GetDisplayText(object editValue) { return ""; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName => "HyperLinkEdit";
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal bool RaiseOpenLink(object s, OpenLinkEventArgs e) { OpenLink?.Invoke(s, e); return e.Handled; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public override string EditorTypeName => "ProgressBarControl";
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public ProgressKind ProgressKind { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public override string EditorTypeName => "MarqueeProgressBarControl";
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool ShowTitle { get; set; }
        public bool Stopped { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "ColorEdit";
    }
    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit { public override string EditorTypeName => "ColorPickEdit"; }
    public class RepositoryItemZoomTrackBar : RepositoryItem { public int Minimum { get; set; } public int Maximum { get; set; } = 10; public int SmallChange { get; set; } = 1; public int LargeChange { get; set; } = 5; }
    public class RepositoryItemTrackBar : RepositoryItemZoomTrackBar { }
    public class RepositoryItemRichTextEdit : RepositoryItem { public override string EditorTypeName => "RichTextEdit"; }

    /// <summary>Repository items a grid or bar manager holds.</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];
        public RepositoryItem this[string name] { get { foreach (RepositoryItem r in List) if (r.Name == name) return r; return null; } }
        public int Add(RepositoryItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public RepositoryItem Add(string editorTypeName)
        {
            var t = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorTypeName.Replace("Edit", "")) ??
                    typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorTypeName) ?? typeof(RepositoryItemTextEdit);
            var r = (RepositoryItem)Activator.CreateInstance(t); Add(r); return r;
        }
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(RepositoryItem item) { List.Remove(item); }
        public bool Contains(RepositoryItem item) { return List.Contains(item); }
    }

    public class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container?.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ProgressViewStyle { Broken, Solid }
    public enum ProgressKind { Horizontal, Vertical }
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum RadioGroupItemsLayout { Default, Column, Flow }

    /// <summary>Check box editor: EditValue is ValueChecked/ValueUnchecked (true/false by default).</summary>
    public class CheckEdit : BaseEdit
    {
        protected CheckBox Box => (CheckBox)Inner;
        protected override Control CreateInner()
        {
            var b = new CheckBox { AutoCheck = false, AutoEllipsis = true, UseVisualStyleBackColor = true };
            b.Click += (s, e) => Toggle();
            return b;
        }
        public CheckEdit() { EditValue = Properties.ValueUnchecked; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged { add { Properties.CheckedChanged += value; } remove { Properties.CheckedChanged -= value; } }
        public event EventHandler CheckStateChanged { add { Properties.CheckStateChanged += value; } remove { Properties.CheckStateChanged -= value; } }
        void Toggle()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var next = CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            if (Properties.RadioGroupIndex >= 0 && CheckState == CheckState.Checked) return;
            CheckState = next;
        }
        public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState
        {
            get { return Properties.GetStateByValue(EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
        protected override void UpdateDisplay()
        {
            if (Box == null) return;
            Box.CheckState = CheckState;
            Box.Text = Properties.Caption;
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null || Properties == null) return;
            Box.Text = Properties.Caption;
            Box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            Box.TextAlign = Box.CheckAlign == ContentAlignment.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (IsLoading) return;
            // CheckedChanged follows the check state: a bound null over false leaves it unchecked and raises nothing
            if (Properties.GetStateByValue(OldEditValue) == CheckState) return;
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit o && o.Properties.RadioGroupIndex == Properties.RadioGroupIndex && o.Checked) o.Checked = false;
            Properties.RaiseCheckedChanged(this);
            OnCheckedChangedCore();
        }
        protected virtual void OnCheckedChangedCore() { }
        protected override Size DefaultSize => new Size(75, 19);
    }

    public class ToggleSwitch : CheckEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemToggleSwitch(); }
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;
        public event EventHandler Toggled { add { Properties.Toggled += value; } remove { Properties.Toggled -= value; } }
        public bool IsOn { get { return Checked; } set { Checked = value; } }
        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            if (Box != null && Properties.ShowText) Box.Text = Checked ? Properties.OnText : Properties.OffText;
        }
        protected override void OnCheckedChangedCore() { Properties.RaiseToggled(this); }
        public void Toggle() { IsOn = !IsOn; }
    }

    /// <summary>Radio buttons for Properties.Items; SelectedIndex and EditValue (the item's Value) in step.</summary>
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1, lastIndex = -1;
        protected TableLayoutPanel Table => (TableLayoutPanel)Inner;
        protected override Control CreateInner() { return new TableLayoutPanel { Margin = Padding.Empty, Padding = Padding.Empty }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }
        /// <summary>The picked item; items may share a value (often null), so the index is kept beside EditValue.</summary>
        public int SelectedIndex
        {
            get
            {
                var items = Properties.Items;
                if (selectedIndex >= 0 && selectedIndex < items.Count && LookUpEditBase.KeyEquals(items[selectedIndex].Value, EditValue)) return selectedIndex;
                return items.GetItemIndexByValue(EditValue);
            }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == SelectedIndex) return;
                selectedIndex = value;
                SetEditValue(value >= 0 ? Properties.Items[value].Value : null, false);
                IndexChanged();
            }
        }
        void IndexChanged()
        {
            UpdateDisplay();
            int i = SelectedIndex;
            if (i == lastIndex || IsLoading) return;
            lastIndex = i;
            Properties.RaiseSelectedIndexChanged(this);
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); IndexChanged(); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Table == null || Properties == null) return;
            Table.SuspendLayout();
            Table.Controls.Clear();
            Table.ColumnStyles.Clear(); Table.RowStyles.Clear();
            var items = Properties.Items;
            int n = items.Count;
            int cols = Properties.Columns > 0 ? Properties.Columns : (Width >= Height * 2 || n == 0 ? Math.Max(1, n) : 1);
            int rows = Math.Max(1, (n + cols - 1) / cols);
            Table.ColumnCount = cols; Table.RowCount = rows;
            // Columns share the width evenly unless the captions fit better by their own widths.
            var natural = new int[cols];
            for (int i = 0; i < n; i++) natural[i % cols] = Math.Max(natural[i % cols], TextRenderer.MeasureText(items[i].Description ?? "", Font).Width + 24);
            int sum = 0; foreach (var w in natural) sum += w;
            bool even = true;
            for (int c = 0; c < cols; c++) if (natural[c] > Width / cols) even = false;
            for (int c = 0; c < cols; c++)
                Table.ColumnStyles.Add(even || sum == 0 ? new ColumnStyle(SizeType.Percent, 100f / cols)
                    : sum > Width ? new ColumnStyle(SizeType.Percent, 100f * natural[c] / sum) : new ColumnStyle(SizeType.Absolute, natural[c] + (Width - sum) / cols));
            for (int r = 0; r < rows; r++) Table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < n; i++)
            {
                int idx = i;
                var rb = new RadioButton { Text = items[i].Description, Enabled = items[i].Enabled, AutoCheck = false, AutoEllipsis = true, Dock = DockStyle.Fill, Margin = Padding.Empty, Tag = i, Checked = i == SelectedIndex };
                rb.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = idx; else UpdateDisplay(); };
                rb.KeyDown += (s, e) => OnKeyDown(e);
                Table.Controls.Add(rb, i % cols, i / cols);
            }
            Table.ResumeLayout();
        }
        protected override void UpdateDisplay()
        {
            if (Table == null) return;
            int sel = SelectedIndex;
            foreach (Control c in Table.Controls) if (c is RadioButton rb) rb.Checked = (int)rb.Tag == sel;
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (Properties != null && Properties.Columns == 0) ApplyProperties(); }
    }

    /// <summary>Base of the spin editors: the first button is drawn as an up and a down button.</summary>
    public class BaseSpinEdit : ButtonEdit
    {
        public new RepositoryItemBaseSpinEdit Properties => (RepositoryItemBaseSpinEdit)base.Properties;
        public event SpinEventHandler Spin { add { Properties.Spin += value; } remove { Properties.Spin -= value; } }
        protected override Button[] MakeButtons(EditorButton eb)
        {
            if (eb.Index != 0 || eb.Kind == ButtonPredefines.Glyph) return base.MakeButtons(eb);
            var up = new Button { Text = "\u25B4", Width = 18 };
            var down = new Button { Text = "\u25BE", Width = 18 };
            up.Click += (s, e) => DoSpin(true);
            down.Click += (s, e) => DoSpin(false);
            return new[] { down, up };
        }
        protected void DoSpin(bool up)
        {
            if (Properties.ReadOnly) return;
            if (!Properties.RaiseSpin(this, up)) OnSpin(up);
        }
        protected virtual void OnSpin(bool up) { }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Up) { DoSpin(true); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { DoSpin(false); e.Handled = true; }
        }
    }

    /// <summary>Number editor: EditValue and Value are decimal.</summary>
    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public event EventHandler ValueChanged;
        public decimal Value
        {
            get { try { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); } catch (FormatException) { return 0m; } }
            set { EditValue = value; }
        }
        protected override object NormalizeValue(object value)
        {
            if (value == null || value is DBNull) return value;
            if (value is string s) value = ConvertText(s, typeof(decimal));
            try { return value == null ? null : (object)Properties.Clamp(Properties.IsFloatValue ? Convert.ToDecimal(value) : Math.Round(Convert.ToDecimal(value))); }
            catch (Exception) { return EditValue; }
        }
        protected override object ParseText(string text) { return text.Trim().Length == 0 ? (object)null : ConvertText(text, typeof(decimal)) ?? EditValue; }
        protected override void OnSpin(bool up) { Value = Properties.Clamp(Value + (up ? Properties.Increment : -Properties.Increment)); SelectAll(); }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Time editor: EditValue and Time are a DateTime; spin changes the minutes.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit() { EditValue = DateTime.Today; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        public DateTime Time { get { return EditValue is DateTime d ? d : EditValue is TimeSpan t ? DateTime.Today.Add(t) : DateTime.MinValue; } set { EditValue = value; } }
        protected override object NormalizeValue(object value)
        {
            if (value is TimeSpan t) return DateTime.Today.Add(t);
            if (value is string s) return DateTime.TryParse(s, out DateTime d) ? (object)d : null;
            return value;
        }
        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            string f = Properties.Mask.EditMask;
            DateTime d;
            if (!string.IsNullOrEmpty(f) && f.Length > 1 && DateTime.TryParseExact(text, f, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return Time.Date.Add(d.TimeOfDay);
            return DateTime.TryParse(text, out d) ? (object)Time.Date.Add(d.TimeOfDay) : EditValue;
        }
        protected override string GetEditText(object value)
        {
            if (value is DateTime d) { try { return d.ToString(string.IsNullOrEmpty(Properties.Mask.EditMask) ? "T" : Properties.Mask.EditMask); } catch (FormatException) { return d.ToString("T"); } }
            return base.GetEditText(value);
        }
        /// <summary>
        /// A spin always moves the time by one whole minute here. DevExpress's TimeEdit instead
        /// steps whichever part of the time (hour, minute or second) the caret is in.
        /// </summary>
        protected override void OnSpin(bool up) { Time = Time.AddMinutes(up ? 1 : -1); }
    }
    public class TimeSpanEdit : TimeEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeSpanEdit(); }
        public TimeSpan TimeSpan { get { return Time.TimeOfDay; } set { Time = DateTime.Today.Add(value); } }
    }

    /// <summary>Number editor with a calculator button; the value is typed (EditValue and Value are decimal).</summary>
    public class CalcEdit : PopupBaseEdit
    {
        public CalcEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;
        public decimal Value { get { try { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); } catch (FormatException) { return 0m; } } set { EditValue = value; } }
        protected override object ParseText(string text) { return text.Trim().Length == 0 ? (object)null : ConvertText(text, typeof(decimal)) ?? EditValue; }
        protected override object NormalizeValue(object value) { return value is string s ? ConvertText(s, typeof(decimal)) : value; }
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateInner()
        {
            var tb = (TextBox)base.CreateInner();
            tb.Multiline = true; tb.AcceptsReturn = true; tb.ScrollBars = ScrollBars.Vertical; tb.WordWrap = true;
            // Mono makes the text box's window one line high (its single-line height from before Multiline); fill the editor again.
            tb.HandleCreated += (s, e) => { if (tb.Parent != null) tb.Bounds = tb.Parent.ClientRectangle; };
            return tb;
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get { return TextBox.Lines; } set { Text = string.Join(Environment.NewLine, value ?? new string[0]); } }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null) return;
            TextBox.ScrollBars = Properties.ScrollBars; TextBox.WordWrap = Properties.WordWrap; TextBox.AcceptsTab = Properties.AcceptsTab; TextBox.AcceptsReturn = Properties.AcceptsReturn;
        }
        protected override Size DefaultSize => new Size(100, 96);
    }
    public class MemoExEdit : MemoEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoExEdit(); }
    }

    /// <summary>Picture editor on a PictureBox: EditValue is an Image or the bytes of one.</summary>
    public class PictureEdit : BaseEdit
    {
        protected PictureBox Box => (PictureBox)Inner;
        protected override Control CreateInner()
        {
            return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        }
        Utils.Menu.DXPopupMenu menu;
        /// <summary>The editor's own menu (right click); the program reaches it by reflection to hide items.</summary>
        internal Utils.Menu.DXPopupMenu Menu => menu ?? (menu = CreateMenu());
        Utils.Menu.DXPopupMenu CreateMenu()
        {
            var m = new Utils.Menu.DXPopupMenu();
            m.Items.Add(new Utils.Menu.DXMenuItem("Cut", (s, e) => { Copy(); if (!Properties.ReadOnly) EditValue = null; }));
            m.Items.Add(new Utils.Menu.DXMenuItem("Copy", (s, e) => Copy()));
            m.Items.Add(new Utils.Menu.DXMenuItem("Paste", (s, e) => { if (!Properties.ReadOnly && Clipboard.ContainsImage()) Image = Clipboard.GetImage(); }));
            m.Items.Add(new Utils.Menu.DXMenuItem("Delete", (s, e) => { if (!Properties.ReadOnly) EditValue = null; }));
            m.Items.Add(new Utils.Menu.DXMenuItem("Load", (s, e) => LoadImage()) { BeginGroup = true });
            m.Items.Add(new Utils.Menu.DXMenuItem("Save", (s, e) => SaveImage()));
            m.Items.Add(new Utils.Menu.DXMenuItem("Zoom", (s, e) => { Box.SizeMode = Box.SizeMode == PictureBoxSizeMode.Zoom ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom; }) { BeginGroup = true });
            return m;
        }
        void Copy() { if (Image != null) Clipboard.SetImage(Image); }
        void SaveImage()
        {
            if (Image == null) return;
            using (var d = new SaveFileDialog { Filter = "PNG|*.png|JPEG|*.jpg|Bitmap|*.bmp" })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Image.Save(d.FileName);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && Properties.ShowMenu) Menu.ShowPopup(this, e.Location);
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public event EventHandler ImageChanged;
        public Image Image
        {
            get
            {
                if (EditValue is Image i) return i;
                if (EditValue is byte[] b && b.Length > 0) { try { return Image.FromStream(new MemoryStream(b)); } catch (ArgumentException) { } }
                return null;
            }
            set
            {
                if (value != null && Properties.PictureStoreMode == PictureStoreMode.ByteArray)
                    using (var m = new MemoryStream()) { value.Save(m, System.Drawing.Imaging.ImageFormat.Png); EditValue = m.ToArray(); }
                else EditValue = value;
            }
        }
        protected override void UpdateDisplay() { if (Box != null) Box.Image = Image ?? Properties.InitialImage; }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ImageChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null || Properties == null) return;
            var m = Properties.SizeMode;
            Box.SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : m == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom;
            if (Properties.BorderStyle == BorderStyles.NoBorder) Box.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
        public void LoadImage()
        {
            if (Properties.ReadOnly) return;
            using (var d = new OpenFileDialog { Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All files|*.*" })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(d.FileName)));
        }
        public Image SvgImage { get; set; }
        protected override Size DefaultSize => new Size(100, 96);
    }

    /// <summary>Text editor whose text is a link; a click raises OpenLink and, unless handled, starts it.</summary>
    public class HyperLinkEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        public event OpenLinkEventHandler OpenLink { add { Properties.OpenLink += value; } remove { Properties.OpenLink -= value; } }
        protected override Control CreateInner() { var c = base.CreateInner(); c.ForeColor = Color.Blue; c.Cursor = Cursors.Hand; return c; }
        /// <summary>
        /// SingleClick is never read in this stub, so every click opens the link. In DevExpress,
        /// that property decides whether a single click is enough to open it.
        /// </summary>
        protected override void OnClick(EventArgs e) { base.OnClick(e); ShowBrowser(); }
        public void ShowBrowser()
        {
            var a = new OpenLinkEventArgs(EditValue);
            if (Properties.RaiseOpenLink(this, a)) return;
            var link = Convert.ToString(a.EditValue);
            if (link.Length > 0) { try { System.Diagnostics.Process.Start(link); } catch (Exception) { } }
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        protected ProgressBar Bar => (ProgressBar)Inner;
        protected override Control CreateInner() { return new ProgressBar(); }
        public ProgressBarControl() { EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get { return EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue); } set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); } }
        public event EventHandler PositionChanged;
        public void Increment(int value) { Position += value; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Bar == null || Properties == null) return;
            Bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum); Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
        }
        protected override void UpdateDisplay() { if (Bar != null) { ApplyProperties(); Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position)); Bar.Update(); } }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); PositionChanged?.Invoke(this, EventArgs.Empty); }
        protected override Size DefaultSize => new Size(100, 18);
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        protected override Control CreateInner() { return new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Inner is ProgressBar b && Properties != null) b.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Math.Max(1, Properties.MarqueeAnimationSpeed);
        }
        public override string Text { get { return base.Text; } set { EditValue = value; } }
        protected override Size DefaultSize => new Size(100, 18);
    }
}
