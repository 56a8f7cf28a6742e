// Stand-in for DevExpress (XtraEditors): forms, user controls and the message box, on their Windows Forms counterparts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }

    public class FormIconOptions
    {
        readonly Form owner;
        internal FormIconOptions(Form owner) { this.owner = owner; }
        public Icon Icon { get { return owner.Icon; } set { if (value != null) owner.Icon = value; } }
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public bool ShowIcon { get { return owner.ShowIcon; } set { owner.ShowIcon = value; } }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean AllowFormGlass { get; set; }
        public FormBorderEffect FormBorderEffect { get; set; }
        public FormIconOptions IconOptions { get; }
        /// <summary>Screens end a dialog with Dispose() and then Close(). On Windows that ends ShowDialog and enables the other
        /// forms again; Mono leaves them disabled unless the dialog is closed before its handle is destroyed, so it is closed first.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal && Visible && !IsDisposed) Close();
            base.Dispose(disposing);
        }
    }
    public class XtraDialogForm : XtraForm { }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        { Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
    }

    /// <summary>Shows a Windows Forms MessageBox and returns its result.</summary>
    public static class XtraMessageBox
    {
        public static bool AllowHtmlText { get; set; }
        public static DialogResult Show(string text) { return MessageBox.Show(text ?? ""); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text ?? "", caption ?? ""); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text ?? "", caption ?? "", buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text ?? "", caption ?? "", buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        { return MessageBox.Show(text ?? "", caption ?? "", buttons, icon, defaultButton); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtmlText) { return Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultBoolean allowHtmlText)
        { return Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text ?? ""); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text ?? "", caption ?? ""); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text ?? "", caption ?? "", buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text ?? "", caption ?? "", buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        { return MessageBox.Show(owner, text ?? "", caption ?? "", buttons, icon, defaultButton); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var b = args.Buttons ?? new[] { DialogResult.OK };
            MessageBoxButtons mb = b.Length == 1 ? MessageBoxButtons.OK
                : Array.IndexOf(b, DialogResult.Yes) >= 0 ? (Array.IndexOf(b, DialogResult.Cancel) >= 0 ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo)
                : Array.IndexOf(b, DialogResult.Retry) >= 0 ? MessageBoxButtons.RetryCancel : MessageBoxButtons.OKCancel;
            return args.Owner != null ? MessageBox.Show(args.Owner, args.Text ?? "", args.Caption ?? "", mb) : MessageBox.Show(args.Text ?? "", args.Caption ?? "", mb);
        }
    }

    public static class XtraDialog
    {
        public static DialogResult Show(Control content, string caption) { return Show(null, content, caption, MessageBoxButtons.OKCancel); }
        public static DialogResult Show(Control content, string caption, MessageBoxButtons buttons) { return Show(null, content, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, Control content, string caption, MessageBoxButtons buttons)
        {
            using (var f = new Form { Text = caption ?? "", StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false })
            {
                var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                DialogResult[] results = buttons == MessageBoxButtons.OK ? new[] { DialogResult.OK }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.No, DialogResult.Yes } : new[] { DialogResult.Cancel, DialogResult.OK };
                foreach (var r in results) bar.Controls.Add(new Button { Text = r.ToString(), DialogResult = r });
                content.Dock = DockStyle.Fill;
                f.ClientSize = new Size(Math.Max(content.Width, 200), content.Height + bar.Height);
                f.Controls.Add(content); f.Controls.Add(bar);
                var dr = owner != null ? f.ShowDialog(owner) : f.ShowDialog();
                f.Controls.Remove(content);
                return dr;
            }
        }
    }
}
