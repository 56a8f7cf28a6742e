// Stand-in for DevExpress (Utils): appearance, format and tooltip settings kept as plain values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colours and font of an element; owners apply what Windows Forms has.</summary>
    public class AppearanceObject
    {
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public event EventHandler Changed;
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public HorzAlignment HAlignment { get { return TextOptions.HAlignment; } set { TextOptions.HAlignment = value; } }
        /// <summary>
        /// Trimming, FontStyleDelta and the UseBorderColor and UseImage options are not copied in
        /// this stub, while the DevExpress Assign copies the whole appearance.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; foreColor = source.foreColor; font = source.font;
            BackColor2 = source.BackColor2; BorderColor = source.BorderColor; GradientMode = source.GradientMode; Image = source.Image;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseFont = source.Options.UseFont; Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap;
            OnChanged();
        }
        /// <summary>
        /// Reset in this stub clears only the two colours and the font with their options; the
        /// DevExpress Reset returns every appearance setting, text options included, to its
        /// default.
        /// </summary>
        public void Reset() { backColor = foreColor = Color.Empty; font = null; Options.UseBackColor = Options.UseForeColor = Options.UseFont = false; OnChanged(); }
        protected virtual void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Puts the colours and font that are set on a Windows Forms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control c)
        {
            if (c == null) return;
            if (!backColor.IsEmpty) { try { c.BackColor = backColor; } catch (ArgumentException) { } }
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
            if (FontStyleDelta != FontStyle.Regular) c.Font = new Font(c.Font, c.Font.Style | FontStyleDelta);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }
    public class AppearanceObjectEx : AppearanceObject { }

    public class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public AppearanceDefault(Color foreColor, Color backColor, HorzAlignment hAlignment) : this(foreColor, backColor) { HAlignment = hAlignment; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Formats a value by FormatType and FormatString.</summary>
    public class FormatInfo
    {
        public FormatInfo() { }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString);
        public void Assign(FormatInfo f) { if (f == null) return; FormatType = f.FormatType; FormatString = f.FormatString; Format = f.Format; }
        public void Reset() { FormatType = FormatType.None; FormatString = ""; }
        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            string fs = FormatString;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(fs)) return Convert.ToString(val, CultureInfo.CurrentCulture);
            try
            {
                if (fs.Contains("{")) return string.Format(Format ?? CultureInfo.CurrentCulture, fs, val);
                if (val is IFormattable f) return f.ToString(fs, Format ?? CultureInfo.CurrentCulture);
                if (FormatType == FormatType.Numeric && val is string s && decimal.TryParse(s, out decimal d)) return d.ToString(fs);
                if (FormatType == FormatType.DateTime && val is string t && DateTime.TryParse(t, out DateTime dt)) return dt.ToString(fs);
            }
            catch (FormatException) { }
            return Convert.ToString(val, CultureInfo.CurrentCulture);
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : ToolTipItem { }

    public class ToolTipItemCollection : List<ToolTipItem> { }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public DefaultBoolean AllowHtmlText { get; set; }
        public int MaxWidth { get; set; }
        public bool IsEmpty => Items.Count == 0;
        public override string ToString() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text)); }
    }

    public enum ToolTipIconType { None, Application, Error, Exclamation, Information, Question, Warning, Asterisk, Hand, WindowsLogo }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

    /// <summary>Shows tool tips through a Windows Forms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlText { get; set; }
        /// <summary>
        /// ToolTipType, ToolTipLocation, AllowHtmlText and Appearance are only stored in this stub,
        /// and tips are always plain Windows Forms tool tips, unlike DevExpress, which uses these
        /// settings to pick the look and placement of its hints.
        /// </summary>
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public int ReshowDelay { get { return tip.ReshowDelay; } set { tip.ReshowDelay = value; } }
        public bool Active { get { return tip.Active; } set { tip.Active = value; } }
        public void SetToolTip(System.Windows.Forms.Control c, string text) { tip.SetToolTip(c, text); }
        public void ShowHint(string text) { ShowHint(text, System.Windows.Forms.Cursor.Position); }
        /// <summary>
        /// In this stub nothing shows when no form of the application is active, and the hint
        /// closes after a fixed three seconds, whereas DevExpress shows the hint at the given point
        /// even then.
        /// </summary>
        public void ShowHint(string text, Point screenPoint)
        {
            var f = System.Windows.Forms.Form.ActiveForm;
            if (f != null) tip.Show(text, f, f.PointToClient(screenPoint), 3000);
        }
        public void ShowHint(string text, string title) { tip.ToolTipTitle = title; ShowHint(text); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public PointFloat(PointF p) : this(p.X, p.Y) { }
        public float X { get; set; }
        public float Y { get; set; }
        public static implicit operator PointF(PointFloat p) { return new PointF(p.X, p.Y); }
        public static implicit operator PointFloat(PointF p) { return new PointFloat(p.X, p.Y); }
        public override string ToString() { return X + ", " + Y; }
    }
}
