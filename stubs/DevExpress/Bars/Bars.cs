// Stand-in for DevExpress (XtraBars): bar manager, bars, items and popup menus shown through Windows Forms tool strips and context menus.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarLinkUserDefines { None, Caption, Glyph, PaintStyle, Width, KeyTip }
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarManagerCategory
    {
        public BarManagerCategory() { }
        public BarManagerCategory(string name) { Name = name; }
        public BarManagerCategory(string name, Guid guid) : this(name) { Guid = guid; }
        public BarManagerCategory(string name, Guid guid, bool visible) : this(name, guid) { Visible = visible; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] items) { foreach (var i in items) Add(i); }
        public BarManagerCategory this[string name] => this.FirstOrDefault(c => c.Name == name);
    }

    public class BarItems : Collection<BarItem>
    {
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
        protected override void InsertItem(int index, BarItem item) { if (Contains(item)) return; base.InsertItem(index, item); item.Manager = manager; }
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
        protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); item.Manager = manager; }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        public void AddRange(BarDockControl[] controls) { foreach (var c in controls) Add(c); }
    }

    /// <summary>Holds the bars and items of a form; bars become tool strips in the dock controls, items fire ItemClick.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        int initCount;
        readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();
        public BarManager() { Items = new BarItems(this); Bars = new Bars(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarItems Items { get; }
        public Bars Bars { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public ToolTipController ToolTipController { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public bool IsLoading => initCount > 0;
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        internal void RaiseItemPress(ItemClickEventArgs e) { ItemPress?.Invoke(this, e); }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) BuildBars(); }
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { EndInit(); }
        public void ForceInitialize() { BuildBars(); }

        /// <summary>Puts each bar as a tool strip into the dock control on its side.</summary>
        public void BuildBars()
        {
            foreach (var dc in DockControls) dc.Clear();
            foreach (var bar in Bars)
            {
                if (!bar.Visible) continue;
                var dock = bar.DockStyle == BarDockStyle.Top ? DockStyle.Top : bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom
                    : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.None;
                var dc = DockControls.FirstOrDefault(d => d.Dock == dock);
                if (dc == null) continue;
                // Each visible bar becomes a WinForms MenuStrip or ToolStrip hosted in the dock
                // control on its side, unlike DevExpress, which draws its bars itself.
                dc.AddStrip(bar.CreateStrip(bar == MainMenu || bar.OptionsBar.MultiLine && bar == MainMenu));
            }
        }

        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (!contextMenus.ContainsKey(control))
                control.MouseUp += (s, e) =>
                {
                    if (e.Button == MouseButtons.Right && contextMenus.TryGetValue(control, out PopupMenu m) && m != null)
                        m.ShowPopup(control.PointToScreen(e.Location));
                };
            contextMenus[control] = menu;
        }
        public PopupMenu GetPopupContextMenu(Control control) { return control != null && contextMenus.TryGetValue(control, out PopupMenu m) ? m : null; }
        public PopupMenu GetPopupContextMenu(object control) { return GetPopupContextMenu(control as Control); }
    }

    public class BarDockControl : Control
    {
        public BarDockControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; }
        public BarManager Manager { get; set; }
        internal void Clear() { foreach (Control c in Controls.Cast<Control>().ToList()) { Controls.Remove(c); c.Dispose(); } }
        internal void AddStrip(ToolStrip strip)
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            strip.Dock = vertical ? DockStyle.Left : DockStyle.Top;
            if (vertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(strip);
            strip.BringToFront();
            if (vertical) Width = Controls.Cast<Control>().Sum(c => c.Width);
            else Height = Controls.Cast<Control>().Sum(c => c.PreferredSize.Height);
        }
    }

    public class BarOptions
    {
        public bool MultiLine { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool Hidden { get; set; }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get { return UserCaption ?? Item.Caption; } set { UserCaption = value; } }
        public string UserCaption { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemPaintStyle PaintStyle { get; set; }
        public int Width { get; set; }
        public Rectangle Bounds { get; internal set; }
        public BarItemLinkCollection Links { get; internal set; }
        public object Data { get; set; }
        /// <summary>
        /// This stub's body is empty, so calling it has no effect, unlike DevExpress, which moves
        /// focus to the link.
        /// </summary>
        public void Focus() { }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup) { Links = this }; base.Add(l); item.LinkList.Add(l); return l; }
        public BarItemLink Insert(int index, BarItem item) { var l = new BarItemLink(item, false) { Links = this }; base.Insert(Math.Min(index, Count), l); item.LinkList.Add(l); return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { foreach (var l in this.Where(x => x.Item == item).ToList()) base.Remove(l); }
        public bool Contains(BarItem item) { return this.Any(x => x.Item == item); }
        public BarItemLink this[BarItem item] => this.FirstOrDefault(x => x.Item == item);
        internal void FillToolStrip(ToolStripItemCollection target, bool menu, ContextMenuStrip host = null)
        {
            foreach (var l in this)
            {
                if (!l.Visible || !l.Item.IsVisible) continue;
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                foreach (var t in l.Item.CreateToolStripItems(l, menu)) target.Add(t);
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, bool beginGroup) : this(item, beginGroup) { }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) : this(item, beginGroup) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup) : this(item, beginGroup) { Caption = caption; }
        /// <summary>
        /// This stub ignores userDefines, width, glyph and userDefinedCaption and keeps only the
        /// caption, group start, visibility and paint style, whereas DevExpress applies all of them
        /// to the link it creates.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool userDefinedCaption, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(item, beginGroup) { Caption = caption; Visible = visible; PaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public string Caption { get; }
        public bool Visible { get; } = true;
        public BarItemPaintStyle PaintStyle { get; }
    }

    /// <summary>Design-time links: adding them adds item links to the owner.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            var l = links.Add(item.Item, item.BeginGroup);
            l.PaintStyle = item.PaintStyle; l.Visible = item.Visible;
            if (item.Caption != null) l.UserCaption = item.Caption;
        }
    }

    public class Bar
    {
        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public Bar(BarManager manager) : this() { manager?.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        internal ToolStrip CreateStrip(bool menu)
        {
            ToolStrip s = menu ? new MenuStrip() : new ToolStrip();
            s.Text = Text;
            ItemLinks.FillToolStrip(s.Items, menu);
            return s;
        }
    }

    public class BarItemImageOptions : ImageOptions
    {
        public Image LargeImage { get; set; }
        public int LargeImageIndex { get; set; } = -1;
    }

    /// <summary>An item of bars and menus. Its tool strip items follow Caption, Enabled, Visibility and image.</summary>
    public class BarItem : Component
    {
        readonly List<ToolStripItem> shown = new List<ToolStripItem>();
        internal readonly List<BarItemLink> LinkList = new List<BarItemLink>();
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        public BarItem() { }
        public BarItem(BarManager manager, string caption) : this() { this.caption = caption ?? ""; manager?.Items.Add(this); }
        public BarManager Manager { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        internal bool IsVisible => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; Refresh(); } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public int LargeImageIndex { get; set; } = -1;
        public int LargeWidth { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarManagerCategory Category { get; set; }
        public Guid CategoryGuid { get; set; }
        public AppearanceObject ItemAppearance { get; } = new AppearanceObject();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int Width { get; set; }
        public IList<BarItemLink> Links => LinkList;
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        /// <summary>Raises ItemClick on the item and on its manager.</summary>
        public void PerformClick() { PerformClick(LinkList.FirstOrDefault()); }
        public void PerformClick(BarItemLink link)
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(Manager ?? (object)this, e);
            OnClick(link);
            ItemClick?.Invoke(Manager ?? (object)this, e);
            Manager?.RaiseItemClick(e);
        }
        protected virtual void OnClick(BarItemLink link) { }

        internal IEnumerable<ToolStripItem> CreateToolStripItems(BarItemLink link, bool menu)
        {
            var t = CreateToolStripItem(link, menu);
            if (t == null) yield break;
            t.Tag = link;
            shown.Add(t);
            t.Disposed += (s, e) => shown.Remove(t);
            Apply(t, link);
            yield return t;
        }
        protected virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool menu)
        {
            ToolStripItem t = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => PerformClick(link);
            return t;
        }
        protected virtual void Apply(ToolStripItem t, BarItemLink link)
        {
            t.Text = link?.Caption ?? caption;
            t.Enabled = enabled;
            t.Visible = IsVisible;
            // Only an image set directly is shown; ImageIndex is never looked up in the manager's
            // Images, so items that rely on an image list appear without a picture here, unlike in
            // DevExpress.
            t.Image = ImageOptions.Image;
            t.ToolTipText = Hint ?? SuperTip?.ToString();
            // Only Key is bound, so the second key of a two-key BarShortcut never takes effect in
            // this stub, whereas DevExpress supports such key sequences.
            if (t is ToolStripMenuItem m && ItemShortcut != null && ItemShortcut.Key != Keys.None) { try { m.ShortcutKeys = ItemShortcut.Key; } catch (InvalidEnumArgumentException) { } }
            if (!ItemAppearance.ForeColor.IsEmpty) t.ForeColor = ItemAppearance.ForeColor;
            if (ItemAppearance.Font != null) t.Font = ItemAppearance.Font;
        }
        /// <summary>Brings the shown tool strip items up to date.</summary>
        public void Refresh() { foreach (var t in shown.ToList()) Apply(t, t.Tag as BarItemLink); }
    }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Keys key1, Keys key2) { Key = key1; SecondKey = key2; }
        public BarShortcut(Shortcut s) { Key = (Keys)s; }
        public Keys Key { get; }
        public Keys SecondKey { get; }
        public bool IsExist => Key != Keys.None;
        public static BarShortcut Empty { get; } = new BarShortcut();
    }

    public class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : base(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get { return down; } set { if (down == value) return; down = value; Refresh(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool ActAsDropDown { get; set; }
        public object DropDownControl { get; set; }
        public event ItemClickEventHandler DownChanged;
        protected override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
            {
                if (GroupIndex != 0 && Manager != null)
                {
                    if (down && !AllowAllUp) return;
                    foreach (var o in Manager.Items.OfType<BarButtonItem>()) if (o != this && o.GroupIndex == GroupIndex) o.Down = false;
                }
                Down = !down;
            }
        }
        protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool menu)
        {
            if (ButtonStyle == BarButtonStyle.DropDown && DropDownControl is PopupMenuBase pm && !menu)
            {
                var sb = new ToolStripSplitButton();
                sb.DropDownOpening += (s, e) => { sb.DropDownItems.Clear(); pm.ItemLinks.FillToolStrip(sb.DropDownItems, true); };
                sb.DropDownItems.Add(new ToolStripMenuItem(""));
                if (ActAsDropDown) sb.ButtonClick += (s, e) => sb.ShowDropDown(); else sb.ButtonClick += (s, e) => PerformClick(link);
                return sb;
            }
            return base.CreateToolStripItem(link, menu);
        }
        protected override void Apply(ToolStripItem t, BarItemLink link)
        {
            base.Apply(t, link);
            if (t is ToolStripButton b) b.Checked = down;
            else if (t is ToolStripMenuItem m) m.Checked = down;
        }
    }

    public class BarLargeButtonItem : BarButtonItem { }

    public class BarCheckItem : BarItem
    {
        bool check;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check) : base(manager, "") { this.check = check; }
        public bool Checked { get { return check; } set { if (check == value) return; check = value; Refresh(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public BarCheckStyles CheckStyle { get; set; }
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        protected override void OnClick(BarItemLink link) { Checked = !check; }
        protected override void Apply(ToolStripItem t, BarItemLink link)
        {
            base.Apply(t, link);
            if (t is ToolStripButton b) b.Checked = check; else if (t is ToolStripMenuItem m) m.Checked = check;
        }
    }
    public enum BarCheckStyles { Standard, Radio }

    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public int LeftIndent { get; set; }
        protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool menu) { return new ToolStripLabel(); }
    }
    public enum BarStaticItemSize { None, Content, Spring }

    public class BarHeaderItem : BarStaticItem { public BarHeaderItem() { } }

    public class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool menu)
        {
            ToolStripDropDownItem t = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownItems.Add(new ToolStripMenuItem(""));
            t.DropDownOpening += (s, e) =>
            {
                Popup?.Invoke(this, EventArgs.Empty);
                t.DropDownItems.Clear();
                ItemLinks.FillToolStrip(t.DropDownItems, true);
            };
            t.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return t;
        }
    }

    public class BarLinkContainerItem : BarSubItem { }

    /// <summary>An editor in a bar: Edit (a repository item) shown in a tool strip host; EditValue follows it.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) : base(manager, "") { Edit = edit; }
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public event EventHandler EditValueChanged;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var h in hosts) if (!Equals(h.EditValue, value)) h.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        readonly List<XtraEditors.BaseEdit> hosts = new List<XtraEditors.BaseEdit>();
        protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool menu)
        {
            var ed = (Edit ?? new RepositoryItemTextEdit()).CreateEditor();
            ed.Width = EditWidth;
            ed.EditValue = editValue;
            ed.EditValueChanged += (s, e) => EditValue = ed.EditValue;
            hosts.Add(ed);
            var h = new ToolStripControlHost(ed) { AutoSize = false, Width = EditWidth };
            h.Disposed += (s, e) => hosts.Remove(ed);
            return h;
        }
        /// <summary>
        /// Apply here sets only enabled state and visibility, so the item's Caption is never shown
        /// next to the editor, unlike DevExpress, which can show a caption beside a bar editor.
        /// </summary>
        protected override void Apply(ToolStripItem t, BarItemLink link) { t.Enabled = Enabled; t.Visible = IsVisible; }
    }

    public abstract class PopupMenuBase : Component
    {
        protected PopupMenuBase() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public string Name { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
    }

    /// <summary>A context menu: ShowPopup shows the visible item links in a ContextMenuStrip; a click raises the item's ItemClick.</summary>
    public class PopupMenu : PopupMenuBase, ISupportInitialize
    {
        ContextMenuStrip strip;
        public PopupMenu() { }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public bool Visible => strip != null && strip.Visible;
        public bool Opened => Visible;
        public object Activator { get; private set; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPoint) { ShowPopup(Manager, screenPoint, null); }
        public void ShowPopup(BarManager manager, Point screenPoint) { ShowPopup(manager, screenPoint, null); }
        public void ShowPopup(Point screenPoint, object activator) { ShowPopup(Manager, screenPoint, activator); }
        public void ShowPopup(BarManager manager, Point screenPoint, object activator)
        {
            if (manager != null) Manager = manager;
            var c = new CancelEventArgs();
            BeforePopup?.Invoke(this, c);
            if (c.Cancel) return;
            HidePopup();
            Activator = activator;
            strip = new ContextMenuStrip();
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption)) { strip.Items.Add(new ToolStripLabel(MenuCaption) { Font = new Font(strip.Font, FontStyle.Bold) }); strip.Items.Add(new ToolStripSeparator()); }
            ItemLinks.FillToolStrip(strip.Items, true);
            if (strip.Items.Count == 0) return;
            var shownStrip = strip;
            strip.Closed += (s, e) =>
            {
                CloseUp?.Invoke(this, EventArgs.Empty);
                if (shownStrip.IsHandleCreated) shownStrip.BeginInvoke((Action)(() => { if (strip == shownStrip) strip = null; shownStrip.Dispose(); }));
            };
            strip.Show(screenPoint);
            Popup?.Invoke(this, EventArgs.Empty);
        }
        public void HidePopup() { if (strip != null && !strip.IsDisposed && strip.Visible) strip.Close(); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) strip?.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A panel shown as a drop-down under a point.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        ToolStripDropDown dropDown;
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { }
        public BarManager Manager { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public void ShowPopup(Point screenPoint) { ShowPopup(Manager, screenPoint); }
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            HidePopup();
            Visible = true;
            var host = new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(host);
            var home = Parent;
            var dd = dropDown;
            dropDown.Closed += (s, e) =>
            {
                CloseUp?.Invoke(this, EventArgs.Empty);
                Visible = false;
                if (home != null && !home.IsDisposed) home.Controls.Add(this);
                if (dd.IsHandleCreated) dd.BeginInvoke((Action)(() => dd.Dispose()));
            };
            dropDown.Show(screenPoint);
            Popup?.Invoke(this, EventArgs.Empty);
        }
        public void HidePopup() { if (dropDown != null && !dropDown.IsDisposed && dropDown.Visible) dropDown.Close(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
