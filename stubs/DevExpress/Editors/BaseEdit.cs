// Stand-in for DevExpress (XtraEditors): BaseEdit hosts one Windows Forms control and keeps EditValue, Text and Properties in step.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum EditValueChangedFiringMode { Default, Buffered }

    /// <summary>Base of the editors: a Control that hosts a Windows Forms control (Inner) and holds EditValue.</summary>
    [ToolboxItem(false)]
    public class BaseEdit : Control, ISupportInitialize, BaseControl
    {
        RepositoryItem properties;
        object editValue;
        int initCount;
        protected bool Syncing;
        protected Control Inner;

        public BaseEdit()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            Inner = CreateInner();
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Inner.KeyDown += (s, e) => OnKeyDown(e);
                Inner.KeyUp += (s, e) => OnKeyUp(e);
                Inner.KeyPress += (s, e) => OnKeyPress(e);
                Inner.Click += (s, e) => OnClick(e);
                Inner.DoubleClick += (s, e) => OnDoubleClick(e);
                Inner.MouseDown += (s, e) => OnMouseDown(e);
                Inner.MouseUp += (s, e) => OnMouseUp(e);
                Inner.MouseMove += (s, e) => OnMouseMove(e);
                Inner.MouseEnter += (s, e) => OnMouseEnter(e);
                Inner.MouseLeave += (s, e) => OnMouseLeave(e);
                Inner.MouseWheel += (s, e) => OnMouseWheel(e);
                Inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
                Controls.Add(Inner);
            }
            SetProperties(CreateRepositoryItem());
        }

        protected virtual Control CreateInner() { return null; }
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        internal void SetProperties(RepositoryItem item)
        {
            if (properties != null) properties.PropertiesChanged -= PropertiesChangedHandler;
            properties = item;
            if (item.OwnerEdit == null) item.OwnerEdit = this;
            item.PropertiesChanged += PropertiesChangedHandler;
            ApplyProperties();
        }
        void PropertiesChangedHandler(object sender, EventArgs e) { if (initCount == 0) { ApplyProperties(); UpdateDisplay(); } }

        public RepositoryItem Properties => properties;
        public virtual string EditorTypeName => GetType().Name;
        public bool IsLoading => initCount > 0;
        public bool IsModified { get; set; }
        public object MenuManager { get; set; }
        public bool EditorContainsFocus => ContainsFocus;
        public object OldEditValue { get; private set; }
        /// <summary>
        /// Stored only: no error icon is shown here, where DevExpress shows the icon with this text
        /// beside the editor.
        /// </summary>
        public string ErrorText { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public bool EnterMoveNextControl { get; set; }
        string toolTip;
        public string ToolTip { get { return toolTip; } set { toolTip = ToolTips.Set(Inner ?? this, value); } }
        /// <summary>
        /// ToolTipTitle, ToolTipIconType, ToolTipController and SuperTip are kept but never shown
        /// here, where DevExpress shows them in the editor's hint.
        /// </summary>
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BorderStyles BorderStyle { get { return properties.BorderStyle; } set { properties.BorderStyle = value; } }
        public LookAndFeel.UserLookAndFeel LookAndFeel => properties.LookAndFeel;
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        /// <summary>
        /// Stored only: EditValueChanged fires at once here, where Buffered mode in DevExpress
        /// delays it until input pauses.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { properties.EditValueChanging += value; } remove { properties.EditValueChanging -= value; } }
        public event CustomDisplayTextEventHandler CustomDisplayText { add { properties.CustomDisplayText += value; } remove { properties.CustomDisplayText -= value; } }
        public event ConvertEditValueEventHandler ParseEditValue { add { properties.ParseEditValue += value; } remove { properties.ParseEditValue -= value; } }
        public event ConvertEditValueEventHandler FormatEditValue { add { properties.FormatEditValue += value; } remove { properties.FormatEditValue -= value; } }
        public event EventHandler Modified;
        public event InvalidValueExceptionEventHandler InvalidValue;

        /// <summary>The value the editor holds. Setting it updates the display and raises EditValueChanging/EditValueChanged.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        /// <summary>Stores a value; false when a handler of EditValueChanging cancelled it.</summary>
        protected bool SetEditValue(object value, bool updateDisplay)
        {
            value = NormalizeValue(value);
            if (SameValue(editValue, value)) { if (updateDisplay) UpdateDisplay(); return true; }
            var e = new ChangingEventArgs(editValue, value);
            if (initCount == 0) properties.RaiseEditValueChanging(this, e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            OldEditValue = editValue;
            editValue = e.NewValue;
            if (updateDisplay || !ReferenceEquals(e.NewValue, value)) UpdateDisplay();
            OnEditValueChanged();
            return true;
        }
        protected virtual object NormalizeValue(object value) { return value; }
        static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            // decimals of another scale (46.8800 and 46.88) are another value: the text shown follows the one set
            return a.Equals(b) && (b == null || a.GetType() == b.GetType()) && !(a is decimal && a.ToString() != b.ToString());
        }
        protected virtual void OnEditValueChanged()
        {
            if (initCount > 0) return;
            OnTextChanged(EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
            if (Focused || ContainsFocus) { IsModified = true; Modified?.Invoke(this, EventArgs.Empty); }
            foreach (Binding b in DataBindings) if (b.PropertyName == "EditValue" && b.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged) b.WriteValue();
        }

        /// <summary>Shows the current value in the hosted control.</summary>
        protected virtual void UpdateDisplay() { Invalidate(); }
        protected virtual void ApplyProperties()
        {
            if (Inner == null) return;
            var p = properties;
            bool ro = p.ReadOnly && p.UseReadOnlyAppearance;
            AppearanceObject a = ro && !p.AppearanceReadOnly.BackColor.IsEmpty ? p.AppearanceReadOnly : p.Appearance;
            if (!a.BackColor.IsEmpty) Inner.BackColor = a.BackColor; else if (!p.Appearance.BackColor.IsEmpty) Inner.BackColor = p.Appearance.BackColor;
            if (!p.Appearance.ForeColor.IsEmpty) Inner.ForeColor = p.Appearance.ForeColor;
            Font f = (ro ? p.AppearanceReadOnly.Font : null) ?? p.Appearance.Font;
            if (f != null) Inner.Font = f;
            if (!p.Enabled) Inner.Enabled = false;
        }

        public override string Text
        {
            get { return properties == null ? "" : GetDisplayText(); }
            set { EditValue = value; }
        }
        protected virtual string GetDisplayText() { return properties.GetDisplayText(editValue); }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Inner != null && Inner.CanFocus) Inner.Focus(); }
        /// <summary>True once the editor's own BackColor was set.</summary>
        protected bool BackColorSet { get; private set; }
        bool parentColor;
        protected override void OnParentBackColorChanged(EventArgs e) { parentColor = true; try { base.OnParentBackColorChanged(e); } finally { parentColor = false; } }
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (parentColor) return;
            BackColorSet = true;
            if (Inner != null) Inner.BackColor = BackColor;
        }
        /// <summary>Mono's Form.ShowDialog sets Enabled on the other open forms, where Windows disables their windows and raises no
        /// EnabledChanged; screens read an editor's EnabledChanged as their own cue (scan lines), so that change is not passed on.</summary>
        protected override void OnParentEnabledChanged(EventArgs e)
        {
            // (also an editor put on a screen that Mono still holds disabled just after a dialog closed)
            if (ByModalLoop() || FindForm() is Form f && f.TopLevel && !f.Enabled) { Invalidate(); return; }
            base.OnParentEnabledChanged(e);
        }
        static bool ByModalLoop()
        {
            foreach (var f in new System.Diagnostics.StackTrace(2).GetFrames() ?? new System.Diagnostics.StackFrame[0])
            {
                var m = f.GetMethod();
                var t = m?.DeclaringType;
                if (t == null || typeof(Control).IsAssignableFrom(t) && m.Name.Contains("Enabled")) continue;
                return t == typeof(Form) && m.Name == "ShowDialog" || t == typeof(Application) || t.DeclaringType == typeof(Application);
            }
            return false;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && FindForm() is Form f) { f.SelectNextControl(this, !e.Shift, true, true, true); e.Handled = true; }
        }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); properties.RaiseKeyUp(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); properties.RaiseMouseUp(this, e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); properties.RaiseMouseDown(this, e); }
        protected override void OnValidating(CancelEventArgs e)
        {
            // Windows' Binding writes a value back only after it changed; Mono's writes on every validation, and an editor left empty
            // over an empty (null) member writes DBNull, which a string or number refuses: the validation fails and the form won't close
            var held = new System.Collections.Generic.List<Binding>();
            foreach (Binding b in DataBindings)
                if (b.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation && IsEmpty(editValue) && IsEmpty(SourceValue(b))) held.Add(b);
            held.ForEach(b => b.DataSourceUpdateMode = DataSourceUpdateMode.Never);
            try { base.OnValidating(e); } finally { held.ForEach(b => b.DataSourceUpdateMode = DataSourceUpdateMode.OnValidation); }
            properties.RaiseValidating(this, e);
        }
        static bool IsEmpty(object v) { return v == null || v is DBNull; }
        static object SourceValue(Binding b)
        {
            object row = b.BindingManagerBase == null || b.BindingManagerBase.Position < 0 ? null : b.BindingManagerBase.Current;
            return row == null ? null : TypeDescriptor.GetProperties(row).Find(b.BindingMemberInfo.BindingField, true)?.GetValue(row);
        }
        protected override Size DefaultSize => new Size(100, 20);

        protected override void Dispose(bool disposing)
        {
            if (disposing && properties != null) { properties.PropertiesChanged -= PropertiesChangedHandler; if (properties.OwnerEdit == this) properties.OwnerEdit = null; }
            base.Dispose(disposing);
        }
        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) { ApplyProperties(); UpdateDisplay(); } }
        public virtual void Reset() { EditValue = null; }
        public virtual void SelectAll() { }
        public virtual void DeselectAll() { }
        public virtual bool DoValidate() { var e = new CancelEventArgs(); OnValidating(e); if (!e.Cancel) OnValidated(EventArgs.Empty); return !e.Cancel; }
        public virtual bool DoValidate(PopupCloseMode mode) { return DoValidate(); }
        public void CancelUpdate() { }
        public void LayoutChanged() { ApplyProperties(); UpdateDisplay(); }
        internal void RaiseInvalidValue(InvalidValueExceptionEventArgs e) { InvalidValue?.Invoke(this, e); }
    }

    /// <summary>Text editor on a TextBox. EditValue follows the typed text (converted to the type it held before).</summary>
    public class TextEdit : BaseEdit
    {
        protected TextBox TextBox => (TextBox)Inner;
        protected override Control CreateInner()
        {
            var tb = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            tb.TextChanged += (s, e) => { if (!Syncing) OnTextTyped(tb.Text); };
            tb.Enter += (s, e) => { if (!Properties.ReadOnly && !TextLocked) ShowText(true); };
            tb.Leave += (s, e) => ShowText(false);
            return tb;
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        /// <summary>
        /// A new wrapper is made on each read, so two reads are never the same object, where
        /// DevExpress returns the one mask box control inside the editor.
        /// </summary>
        public MaskBox MaskBox => new MaskBox(TextBox);

        public override string Text
        {
            get { return TextBox.Text; }
            set { Syncing = true; try { TextBox.Text = value ?? ""; } finally { Syncing = false; } OnTextTyped(TextBox.Text); if (!TextBox.Focused || TextLocked) ShowText(false); }
        }

        /// <summary>Text of the value while editing (EditFormat, or the mask's format).</summary>
        protected virtual string GetEditText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.EditFormat.GetDisplayText(value);
            var m = Properties.Mask;
            if ((m.MaskType == Mask.MaskType.Numeric || m.MaskType == Mask.MaskType.DateTime) && !string.IsNullOrEmpty(m.EditMask) && value is IFormattable f)
            {
                try { return f.ToString(m.EditMask, CultureInfo.CurrentCulture); } catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
        protected void ShowText(bool editing)
        {
            string t = editing ? GetEditText(EditValue) : GetDisplayTextCore();
            if (t == TextBox.Text) return;
            Syncing = true;
            try { TextBox.Text = t; } finally { Syncing = false; }
        }
        protected virtual string GetDisplayTextCore() { return Properties.GetDisplayText(EditValue); }
        protected override void UpdateDisplay() { ShowText(TextBox.Focused && !Properties.ReadOnly && !TextLocked); }

        /// <summary>Turns typed text into a value.</summary>
        protected virtual object ParseText(string text)
        {
            object old = EditValue;
            var m = Properties.Mask.MaskType;
            Type t = old == null || old is DBNull || old is string ? null : old.GetType();
            if (t == null && m == Mask.MaskType.Numeric) t = typeof(decimal);
            if (t == null && (m == Mask.MaskType.DateTime || m == Mask.MaskType.DateTimeAdvancingCaret)) t = typeof(DateTime);
            if (t == null) return text;
            if (text.Trim().Length == 0) return null;
            object v = ConvertText(text, t);
            // Text that will not convert is stored as the string itself, and for a date the old
            // value stays. For example, with an int 5 held and "abc" typed, ConvertText gives null
            // and EditValue becomes "abc". DevExpress instead keeps the value and treats the input
            // as invalid.
            return v ?? (t == typeof(DateTime) ? old : (object)text);
        }
        internal static object ConvertText(string text, Type t)
        {
            try
            {
                if (t == typeof(DateTime)) return DateTime.TryParse(text, out DateTime d) ? (object)d : null;
                if (t == typeof(TimeSpan)) return TimeSpan.TryParse(text, out TimeSpan ts) ? (object)ts : null;
                if (t == typeof(bool)) return bool.TryParse(text, out bool b) ? (object)b : null;
                if (t.IsPrimitive || t == typeof(decimal))
                {
                    if (!decimal.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out decimal dv)
                        && !decimal.TryParse(text.Trim().TrimEnd('%'), NumberStyles.Any, CultureInfo.InvariantCulture, out dv)) return null;
                    return Convert.ChangeType(dv, t, CultureInfo.CurrentCulture);
                }
                return Convert.ChangeType(text, t, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return null; }
        }
        protected virtual void OnTextTyped(string text)
        {
            object v = Properties.RaiseParse(this, ParseText(text));
            if (!SetEditValue(v, false)) return;
            if (!TextBox.Focused) ShowText(false);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Only a Numeric mask filters keys here, and loosely: digits, control keys, any of . ,
            // - + space % and characters of the currency symbol pass in any order. A DevExpress
            // mask checks each key against the mask itself.
            if (!e.Handled && Properties.Mask.MaskType == Mask.MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && ".,-+ %".IndexOf(e.KeyChar) < 0 && CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol.IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            if (p == null) return;
            TextBox.ReadOnly = p.ReadOnly || TextLocked;
            // Zero means no limit in DevExpress; here it falls back to the TextBox default of
            // 32767 characters.
            TextBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            TextBox.CharacterCasing = p.CharacterCasing;
            TextBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            TextBox.PasswordChar = p.PasswordChar;
            TextBox.HideSelection = p.HideSelection;
            // Only NoBorder changes the box here; every other style keeps the fixed single border,
            // where DevExpress draws each style from the skin.
            if (p.BorderStyle == BorderStyles.NoBorder) TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            var h = p.Appearance.TextOptions.HAlignment;
            TextBox.TextAlign = h == HorzAlignment.Far ? HorizontalAlignment.Right : h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            Color back = p.ReadOnly && p.UseReadOnlyAppearance && !p.AppearanceReadOnly.BackColor.IsEmpty ? p.AppearanceReadOnly.BackColor
                : !p.Appearance.BackColor.IsEmpty ? p.Appearance.BackColor : BackColorSet ? BackColor : SystemColors.Window;
            TextBox.BackColor = back;
        }
        /// <summary>True where the text may not be typed (popup editors without a text editor).</summary>
        protected virtual bool TextLocked => false;

        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
        public string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
        public override void SelectAll() { TextBox.SelectAll(); }
        public override void DeselectAll() { TextBox.DeselectAll(); }
        public void Select(int start, int length) { TextBox.Select(start, length); }
        public void ScrollToCaret() { TextBox.ScrollToCaret(); }
        public void Cut() { TextBox.Cut(); }
        public void Copy() { TextBox.Copy(); }
        public void Paste() { TextBox.Paste(); }
        public void Undo() { TextBox.Undo(); }
        public void AppendText(string text) { TextBox.AppendText(text); }
        public void ClearUndo() { TextBox.ClearUndo(); }
    }

    /// <summary>The text box inside a text editor.</summary>
    public class MaskBox
    {
        readonly TextBox box;
        internal MaskBox(TextBox box) { this.box = box; }
        public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
        public void Select(int start, int length) { box.Select(start, length); }
        public bool Focus() { return box.Focus(); }
    }

    /// <summary>Text editor with buttons (Properties.Buttons) on its side; a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        Panel buttonPanel;
        protected override Control CreateInner()
        {
            var c = base.CreateInner();
            buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            return c;
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }
        public event ButtonPressedEventHandler ButtonPressed { add { Properties.ButtonPressed += value; } remove { Properties.ButtonPressed -= value; } }
        protected override bool TextLocked => Properties.TextEditStyle != TextEditStyles.Standard;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (buttonPanel == null || Properties == null) return;
            if (buttonPanel.Parent == null) Controls.Add(buttonPanel);
            TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            buttonPanel.Controls.Clear();
            int w = 0;
            for (int i = Properties.Buttons.Count - 1; i >= 0; i--)
            {
                var eb = Properties.Buttons[i];
                if (!eb.Visible) continue;
                foreach (var b in MakeButtons(eb))
                {
                    // These are plain system buttons showing text or an image, where DevExpress
                    // paints editor buttons with the skin.
                    b.Enabled = eb.Enabled; b.TabStop = false; b.Dock = DockStyle.Right; b.FlatStyle = FlatStyle.System;
                    b.Margin = Padding.Empty; b.Padding = Padding.Empty;
                    buttonPanel.Controls.Add(b);
                    w += b.Width;
                }
            }
            buttonPanel.Width = w;
            buttonPanel.Visible = w > 0;
        }
        /// <summary>The Windows Forms button(s) that show one editor button.</summary>
        protected virtual Button[] MakeButtons(EditorButton eb)
        {
            var b = new Button { Text = eb.Image == null ? eb.GetText() : eb.Caption, Image = eb.Image, Tag = eb,
                Width = eb.Width > 0 ? eb.Width : Math.Max(20, TextRenderer.MeasureText(eb.GetText(), Font).Width + 8) };
            b.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnButtonPressed(eb); };
            b.Click += (s, e) => OnClickButton(eb);
            return new[] { b };
        }
        protected virtual void OnButtonPressed(EditorButton button) { Properties.RaiseButtonPressed(this, button); }
        protected virtual void OnClickButton(EditorButton button) { Properties.RaiseButtonClick(this, button); }
        public void PerformClick(EditorButton button) { if (button != null) { OnButtonPressed(button); OnClickButton(button); } }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (EditorButton b in Properties.Buttons)
                if (b.Visible && b.Enabled && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData) { PerformClick(b); e.Handled = true; return; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) : this(errorText, null, value) { }
        public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value) { ErrorText = errorText; Exception = exception; Value = value; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; } = "Error";
        public object Value { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public Exception Exception { get; set; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);


    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
