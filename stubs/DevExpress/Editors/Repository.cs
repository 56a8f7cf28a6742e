// Stand-in for DevExpress (XtraEditors.Repository): repository items hold an editor's settings; grid columns use them as ColumnEdit.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public CultureInfo Culture { get; set; }
        /// <summary>
        /// Only the mask type, the edit mask and UseMaskAsDisplayFormat are copied here, so
        /// BeepOnError, AutoComplete and Culture keep this object's own values, unlike DevExpress,
        /// where Assign copies every mask setting.
        /// </summary>
        public void Assign(MaskProperties m) { MaskType = m.MaskType; EditMask = m.EditMask; UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; }
    }

    /// <summary>Mask settings given by name (MaskSettings.Set("mask", "n2")).</summary>
    public class MaskSettings
    {
        readonly MaskProperties owner;
        public MaskSettings(MaskProperties owner) { this.owner = owner; }
        public string MaskExpression { get { return owner.EditMask; } set { owner.EditMask = value; } }
        /// <summary>
        /// Only the names mask, MaskExpression and MaskManagerType have an effect here, and a
        /// manager type sets MaskType only while it is still None; any other name is dropped
        /// without error, whereas DevExpress keeps every named setting it is given.
        /// </summary>
        public void Set(string name, object value)
        {
            if (string.Equals(name, "mask", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "MaskExpression", StringComparison.OrdinalIgnoreCase))
                owner.EditMask = Convert.ToString(value);
            else if (string.Equals(name, "MaskManagerType", StringComparison.OrdinalIgnoreCase) && value != null && owner.MaskType == MaskType.None)
                owner.MaskType = value.ToString().Contains("Numeric") ? MaskType.Numeric : value.ToString().Contains("Date") ? MaskType.DateTime : MaskType.RegEx;
        }
        /// <summary>
        /// The body is empty, so the action is never called and the mask stays as it was, unlike
        /// DevExpress, where Configure creates the settings object, passes it to the action and
        /// applies the result to the mask.
        /// </summary>
        public void Configure<T>(Action<T> set) where T : new() { }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }
    public enum ZoomingOperationMode { Default, MouseWheel, ControlMouseWheel, ScaleImage }
    public enum PictureInterpolationMode { Default }

    /// <summary>Settings of an editor. Events raised by an editor go to the handlers set here (the editor is the sender).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly, enabled = true;
        int updateCount;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
            AppearanceReadOnly.Changed += (s, e) => OnPropertiesChanged();
        }
        internal event EventHandler PropertiesChanged;
        protected internal void OnPropertiesChanged() { if (updateCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        protected void Set<T>(ref T field, T value) { field = value; OnPropertiesChanged(); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public bool Enabled { get { return enabled; } set { Set(ref enabled, value); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public bool AllowFocused { get; set; } = true;
        public bool AllowNullInput { get; set; } = true;
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public ExportMode ExportMode { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public BaseEdit OwnerEdit { get; internal set; }
        public bool IsLoading => updateCount > 0;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event CancelEventHandler Validating;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseDown;

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseDoubleClick(object sender) { DoubleClick?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseEnter(object sender) { Enter?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseLeave(object sender) { Leave?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        internal void RaiseMouseUp(object sender, MouseEventArgs e) { MouseUp?.Invoke(sender, e); }
        internal void RaiseMouseDown(object sender, MouseEventArgs e) { MouseDown?.Invoke(sender, e); }
        internal object RaiseParse(object sender, object value)
        {
            if (ParseEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value); ParseEditValue(sender, e); return e.Value;
        }

        public virtual void BeginInit() { updateCount++; }
        public virtual void EndInit() { if (updateCount > 0) updateCount--; OnPropertiesChanged(); }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }
        public void CancelUpdate() { if (updateCount > 0) updateCount--; }

        /// <summary>The text shown for a value (format, then CustomDisplayText).</summary>
        public virtual string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = (editValue == null || editValue is DBNull) ? NullText ?? "" : FormatValue(format, editValue);
            if (CustomDisplayText != null)
            {
                var e = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(OwnerEdit ?? (object)this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }
        protected virtual string FormatValue(FormatInfo format, object value)
        {
            if (value is byte[] || value is Image) return "";
            if (format != null && !format.IsEmpty) return format.GetDisplayText(value);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>A new editor that uses these settings.</summary>
        public virtual BaseEdit CreateEditor()
        {
            string name = GetType().Namespace.Replace(".Repository", "") + "." + EditorTypeName;
            var t = GetType().Assembly.GetType(name) ?? typeof(TextEdit);
            var edit = (BaseEdit)Activator.CreateInstance(t);
            edit.SetProperties(this);
            return edit;
        }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            readOnly = item.readOnly; enabled = item.enabled;
            Appearance.Assign(item.Appearance); AppearanceReadOnly.Assign(item.AppearanceReadOnly);
            DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
            NullText = item.NullText; AllowFocused = item.AllowFocused; AllowNullInput = item.AllowNullInput; BorderStyle = item.BorderStyle;
            EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging; CustomDisplayText = item.CustomDisplayText;
            ParseEditValue = item.ParseEditValue; FormatEditValue = item.FormatEditValue;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; CharacterCasing casing; bool usePassword; char passwordChar;
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); MaskSettings = new MaskSettings(Mask); }
        public override string EditorTypeName => "TextEdit";
        public MaskProperties Mask { get; }
        public MaskSettings MaskSettings { get; }
        public int MaxLength { get { return maxLength; } set { Set(ref maxLength, value); } }
        public CharacterCasing CharacterCasing { get { return casing; } set { Set(ref casing, value); } }
        public bool UseSystemPasswordChar { get { return usePassword; } set { Set(ref usePassword, value); } }
        public char PasswordChar { get { return passwordChar; } set { Set(ref passwordChar, value); } }
        public bool HideSelection { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get { return Mask.UseMaskAsDisplayFormat; } set { Mask.UseMaskAsDisplayFormat = value; } }
        public override string GetDisplayText(object editValue)
        {
            if (DisplayFormat.IsEmpty && Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask)
                && (Mask.MaskType == MaskType.Numeric || Mask.MaskType == MaskType.DateTime) && editValue is IFormattable f)
                return base.GetDisplayText(new FormatInfo { FormatType = FormatType.Custom, FormatString = Mask.EditMask }, editValue);
            return base.GetDisplayText(editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { Mask.Assign(t.Mask); maxLength = t.maxLength; casing = t.casing; usePassword = t.usePassword; passwordChar = t.passwordChar; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName => "MemoEdit";
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
    }
    public class RepositoryItemMemoExEdit : RepositoryItemMemoEdit { public override string EditorTypeName => "MemoExEdit"; public bool ShowIcon { get; set; } }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
            var d = CreateDefaultButton(); if (d != null) Buttons.AddDefault(d);
        }
        protected virtual EditorButton CreateDefaultButton() { return new EditorButton(); }
        public override string EditorTypeName => "ButtonEdit";
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { Set(ref textEditStyle, value); } }
        public BorderStyles ButtonsStyle { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, EditorButton b) { ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(b)); }
        internal void RaiseButtonPressed(object sender, EditorButton b) { ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(b)); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit b)
            {
                textEditStyle = b.textEditStyle; ButtonClick = b.ButtonClick; ButtonPressed = b.ButtonPressed;
                Buttons.Clear(); foreach (EditorButton x in b.Buttons) Buttons.Add(x);
            }
        }
    }
}
