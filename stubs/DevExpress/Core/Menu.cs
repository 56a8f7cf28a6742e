// Stand-in for DevExpress (Utils.Menu): menu items shown through a Windows Forms ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta, bool handled) : this(buttons, clicks, x, y, delta) { Handled = handled; }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(EventArgs e)
        {
            if (e is DXMouseEventArgs d) return d;
            if (e is MouseEventArgs m) return new DXMouseEventArgs(m.Button, m.Clicks, m.X, m.Y, m.Delta);
            var p = Control.MousePosition;
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
        public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
        {
            if (e is MouseEventArgs) return GetMouseArgs(e);
            var p = control.PointToClient(Control.MousePosition);
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public enum DXMenuItemPriority { Low, Normal, High }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        /// <summary>
        /// The priority is ignored here, where DevExpress keeps it on the item.
        /// </summary>
        public DXMenuItem(string caption, EventHandler click, Image image, DXMenuItemPriority priority) : this(caption, click, image) { }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Keys Shortcut { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler Click;
        public void GenerateClickEvent() { Click?.Invoke(this, EventArgs.Empty); }
        /// <summary>The Windows Forms menu item for this item.</summary>
        internal protected virtual ToolStripItem CreateToolStripItem()
        {
            // Only Image or ImageOptions.Image is shown. SvgImage, ImageOptions.SvgImage and
            // Appearance are not used here, where DevExpress draws SVG glyphs and applies the
            // appearance.
            var t = new ToolStripMenuItem(Caption, Image ?? ImageOptions.Image) { Enabled = Enabled, Tag = this, ShortcutKeys = Shortcut };
            t.Click += (s, e) => GenerateClickEvent();
            return t;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, null, image) { Checked = check; if (checkedChanged != null) CheckedChanged += checkedChanged; }
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;
        internal protected override ToolStripItem CreateToolStripItem()
        {
            var t = (ToolStripMenuItem)base.CreateToolStripItem();
            t.Checked = Checked;
            t.Click += (s, e) => { Checked = !Checked; CheckedChanged?.Invoke(this, EventArgs.Empty); };
            return t;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        public DXMenuItem this[string caption] { get { foreach (var i in this) if (i.Caption == caption) return i; return null; } }
        public void AddRange(DXMenuItem[] items) { foreach (var i in items) Add(i); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXSubMenuItem(string caption, EventHandler click) : base(caption, click) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public event EventHandler BeforePopup;
        internal void RaiseBeforePopup() { BeforePopup?.Invoke(this, EventArgs.Empty); }
        internal protected override ToolStripItem CreateToolStripItem()
        {
            var t = (ToolStripMenuItem)base.CreateToolStripItem();
            AddItems(t.DropDownItems, Items);
            return t;
        }
        internal static void AddItems(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (var i in items)
            {
                if (!i.Visible) continue;
                if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(i.CreateToolStripItem());
            }
        }
    }

    public enum MenuViewType { Menu, RibbonMiniToolbar }

    /// <summary>A popup menu; ShowPopup shows its visible items in a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public DXPopupMenu(EventHandler beforePopup) { if (beforePopup != null) BeforePopup += beforePopup; }
        /// <summary>
        /// Stored only: a RibbonMiniToolbar view is shown as a plain menu here, unlike DevExpress,
        /// which shows the mini toolbar.
        /// </summary>
        public MenuViewType MenuViewType { get; set; }
        public event EventHandler CloseUp;
        public ContextMenuStrip ToContextMenuStrip()
        {
            RaiseBeforePopup();
            var m = new ContextMenuStrip();
            AddItems(m.Items, Items);
            m.Closed += (s, e) =>
            {
                CloseUp?.Invoke(this, EventArgs.Empty);
                if (m.IsHandleCreated) m.BeginInvoke((Action)(() => m.Dispose()));
            };
            return m;
        }
        public void ShowPopup(Control control, Point point)
        {
            var m = ToContextMenuStrip();
            if (m.Items.Count > 0) m.Show(control, point);
        }
    }

    public interface IDXMenuManager { }
    public static class MenuManagerHelper
    {
        /// <summary>
        /// The look-and-feel and manager arguments are ignored and the menu is shown as a plain
        /// ContextMenuStrip, where DevExpress paints the menu with that look and feel and lets the
        /// manager show it.
        /// </summary>
        public static void ShowMenu(DXPopupMenu menu, object lookAndFeel, IDXMenuManager manager, Control control, Point pos) { menu.ShowPopup(control, pos); }
    }
}
