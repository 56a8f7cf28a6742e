// Stand-in for DevExpress (XtraBars.Ribbon): a ribbon is a tool strip of its pages' item links, large images above the captions.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;


namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class RibbonPageGroup
    {
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
    public class RibbonPageGroupCollection : Collection<RibbonPageGroup> { public void AddRange(RibbonPageGroup[] g) { foreach (var x in g) Add(x); } }

    public class RibbonPage
    {
        public RibbonPage() { }
        public RibbonPage(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }
    public class RibbonPageCollection : Collection<RibbonPage> { public void AddRange(RibbonPage[] p) { foreach (var x in p) Add(x); } }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonExpandCollapseItem : BarButtonItem { }

    /// <summary>Shows the item links of its pages' groups as one tool strip.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly BarManager manager = new BarManager();
        ToolStrip strip;
        public RibbonControl() { Dock = DockStyle.Top; TabStop = false; manager.Items.Add(ExpandCollapseItem); }
        public BarItems Items => manager.Items;
        public BarManager Manager => manager;
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonExpandCollapseItem ExpandCollapseItem { get; } = new RibbonExpandCollapseItem();
        public Image ApplicationIcon { get; set; }
        public bool DrawGroupsBorder { get; set; } = true;
        public int MaxItemId { get { return manager.MaxItemId; } set { manager.MaxItemId = value; } }
        public DefaultBoolean ShowFullScreenButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public object Images { get; set; }
        public object LargeImages { get; set; }
        /// <summary>
        /// Minimized is only stored in this stub and never collapses the strip, unlike DevExpress,
        /// where it hides the page contents.
        /// </summary>
        public bool Minimized { get; set; }
        public event ItemClickEventHandler ItemClick { add { manager.ItemClick += value; } remove { manager.ItemClick -= value; } }
        public void BeginInit() { }
        /// <summary>
        /// The strip is built only here, so pages, groups or links changed after EndInit stay
        /// unseen until EndInit runs again, unlike DevExpress, where the ribbon follows such
        /// changes at once.
        /// </summary>
        public void EndInit() { Build(); }
        void Build()
        {
            if (strip != null) { Controls.Remove(strip); strip.Dispose(); }
            strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
            foreach (var p in Pages.Where(x => x.Visible))
                foreach (var g in p.Groups.Where(x => x.Visible))
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    g.ItemLinks.FillToolStrip(strip.Items, false);
                }
            foreach (ToolStripItem t in strip.Items)
            {
                t.TextImageRelation = TextImageRelation.ImageAboveText;
                if ((t.Tag as BarItemLink)?.Item.LargeGlyph is Image big) t.Image = big;
            }
            Controls.Add(strip);
            Height = Math.Max(strip.PreferredSize.Height, 24);
        }
    }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }
    public class RibbonStatusBar : Control { public RibbonControl Ribbon { get; set; } }
}
