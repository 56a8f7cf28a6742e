// Stand-in for DevExpress (XtraWaitForm, XtraSplashScreen, Utils.WaitDialogForm): wait forms are plain windows or nothing; progress panels are labels with a marquee bar.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    /// <summary>A panel with a caption, a description and a marquee bar.</summary>
    public class ProgressPanel : Panel, ISupportInitialize
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 18, Font = new Font(Control.DefaultFont, FontStyle.Bold), Text = "Please Wait" };
        readonly Label description = new Label { Dock = DockStyle.Top, Height = 18, Text = "Loading ..." };
        readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 10, MarqueeAnimationSpeed = 50 };
        bool showCaption = true, showDescription = true;
        public ProgressPanel()
        {
            Controls.Add(bar); Controls.Add(description); Controls.Add(caption);
            Appearance = Bind(this, new AppearanceObject());
            AppearanceCaption = Bind(caption, new AppearanceObject());
            AppearanceDescription = Bind(description, new AppearanceObject());
        }
        static AppearanceObject Bind(Control c, AppearanceObject a) { a.Changed += (s, e) => a.ApplyTo(c); return a; }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceCaption { get; }
        public AppearanceObject AppearanceDescription { get; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public string Caption { get { return caption.Text; } set { caption.Text = value; } }
        public string Description { get { return description.Text; } set { description.Text = value; } }
        public override string Text { get { return Caption; } set { Caption = value; } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; caption.Visible = value; } }
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public bool AutoHeight { get; set; }
        public bool AutoWidth { get; set; }
        /// <summary>
        /// Stored only: the bar stays a marquee whatever animation type is set, where DevExpress
        /// draws the chosen animation.
        /// </summary>
        public WaitAnimationType WaitAnimationType { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public enum WaitAnimationType { Default, Image, Bar, Line, Ring }

    public class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm() { FormBorderStyle = FormBorderStyle.FixedToolWindow; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; }
        public virtual void SetCaption(string caption) { Text = caption; foreach (Control c in Controls) if (c is ProgressPanel p) p.Caption = caption; }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum ParentFormState { Locked, Unlocked }

    public class SplashScreen : XtraEditors.XtraForm
    {
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>Keeps track of the wait/splash form; shows nothing (the work runs on the UI thread).</summary>
    public class SplashScreenManager : Component
    {
        static string caption = "", description = "";
        public SplashScreenManager() { }
        public SplashScreenManager(Form parent, Type splashFormType, bool useFadeIn, bool useFadeOut) { ParentForm = parent; ActiveSplashFormTypeInfo = splashFormType; }
        public SplashScreenManager(IContainer container) { container?.Add(this); }
        public static SplashScreenManager Default { get; private set; }
        public Form ParentForm { get; set; }
        public Type ActiveSplashFormTypeInfo { get; set; }
        public bool IsSplashFormVisible { get; private set; }
        public static string Caption => caption;
        public static string Description => description;
        public static void ShowForm(Type type) { ShowForm(null, type, true, true, false); }
        public static void ShowForm(Form parent, Type type) { ShowForm(parent, type, true, true, false); }
        /// <summary>
        /// The fade flags and throwExceptionIfAlreadyOpened are ignored, so a second call just
        /// overwrites what is recorded; DevExpress throws when asked to and a form is already open.
        /// </summary>
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            Default = Default ?? new SplashScreenManager();
            Default.ParentForm = parent; Default.ActiveSplashFormTypeInfo = type; Default.IsSplashFormVisible = true;
        }
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, ParentFormState state) { ShowForm(parent, type, useFadeIn, useFadeOut, false); }
        public static void ShowDefaultWaitForm() { ShowForm(null, typeof(XtraWaitForm.WaitForm)); }
        /// <summary>
        /// The texts are only stored for Caption and Description here, where DevExpress shows them
        /// on the default wait form.
        /// </summary>
        public static void ShowDefaultWaitForm(string caption, string description) { ShowDefaultWaitForm(); SplashScreenManager.caption = caption; SplashScreenManager.description = description; }
        public static void CloseForm() { CloseForm(false); }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed) { if (Default != null) Default.IsSplashFormVisible = false; }
        /// <summary>
        /// The closing delay and parent are ignored, and nothing throws when no form is open,
        /// unlike DevExpress when throwExceptionIfAlreadyClosed is true.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parent) { CloseForm(); }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A small window with a caption, shown when created and closed by Close.</summary>
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public WaitDialogForm() : this("Loading Data. Please Wait.") { }
        public WaitDialogForm(string caption) : this(caption, "") { }
        public WaitDialogForm(string caption, string title) : this(caption, title, new Size(260, 50)) { }
        public WaitDialogForm(string caption, string title, Size size) : this(caption, title, size, null) { }
        public WaitDialogForm(string caption, string title, Size size, Form parent)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false;
            ControlBox = false; TopMost = true; ClientSize = size;
            Text = title ?? ""; label.Text = caption ?? "";
            Controls.Add(label);
            Show(parent);
            Refresh();
        }
        public string Caption { get { return label.Text; } set { SetCaption(value); } }
        public void SetCaption(string caption) { label.Text = caption ?? ""; label.Refresh(); }
    }
}
