// Stand-in for DevExpress (XtraTab): tab control and pages on TabControl/TabPage; PageVisible takes a page out of the tab strip and back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage Page { get; }
        public XtraTabPage PrevPage { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageCancelEventArgs : CancelEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page, bool cancel) : base(cancel) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public XtraTabControl TabControl { get; internal set; }
        /// <summary>False takes the page's header out of the tab control; the page stays in TabPages.</summary>
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; TabControl?.SyncPage(this); } }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public DefaultBoolean ShowCloseButton { get; set; }
        /// <summary>
        /// Only stored and never shown here, whereas DevExpress shows a page's super tooltip when
        /// the pointer rests on its header.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
    }

    /// <summary>All pages of a tab control, shown or not.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, IList
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        internal List<XtraTabPage> List => pages;
        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];
        public XtraTabPage Add(XtraTabPage page) { Insert(pages.Count, page); return page; }
        public XtraTabPage Add(string text) { return Add(new XtraTabPage(text)); }
        public XtraTabPage Add() { return Add(new XtraTabPage()); }
        public void AddRange(XtraTabPage[] items) { foreach (var p in items) Add(p); }
        public void Insert(int index, XtraTabPage page)
        {
            if (page == null || pages.Contains(page)) return;
            pages.Insert(Math.Min(index, pages.Count), page);
            page.TabControl = owner;
            owner.SyncPage(page);
        }
        public void Remove(XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            owner.RemoveShown(page);
            page.TabControl = null;
        }
        public void RemoveAt(int index) { Remove(pages[index]); }
        public void Clear() { foreach (var p in pages.ToList()) Remove(p); }
        public bool Contains(XtraTabPage page) { return pages.Contains(page); }
        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
        object IList.this[int index] { get { return pages[index]; } set { } }
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        int IList.Add(object value) { Add((XtraTabPage)value); return pages.Count - 1; }
        bool IList.Contains(object value) { return pages.Contains(value as XtraTabPage); }
        int IList.IndexOf(object value) { return pages.IndexOf(value as XtraTabPage); }
        void IList.Insert(int index, object value) { Insert(index, (XtraTabPage)value); }
        void IList.Remove(object value) { Remove(value as XtraTabPage); }
        int ICollection.Count => pages.Count;
        object ICollection.SyncRoot => pages;
        bool ICollection.IsSynchronized => false;
        void ICollection.CopyTo(Array array, int index) { ((ICollection)pages).CopyTo(array, index); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage prevPage, pendingPage;
        DefaultBoolean showHeader = DefaultBoolean.Default;
        TabHeaderLocation headerLocation;
        int initCount;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// Only stored: this stub draws no close buttons on any header, whereas DevExpress shows
        /// them on the headers this mode names.
        /// </summary>
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public new DefaultBoolean Multiline { get { return base.Multiline ? DefaultBoolean.True : DefaultBoolean.Default; } set { base.Multiline = value == DefaultBoolean.True; } }
        /// <summary>
        /// Only stored and never passed to the WinForms ImageList, so no header images appear from
        /// it, unlike DevExpress, which draws page header images from this collection.
        /// </summary>
        public object Images { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DefaultBoolean ShowToolTips { get { return base.ShowToolTips ? DefaultBoolean.True : DefaultBoolean.Default; } set { base.ShowToolTips = value != DefaultBoolean.False; } }
        public XtraEditors.ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; } = new XtraEditors.ButtonPanel.BaseButtonCollection();
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set { headerLocation = value; Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top; }
        }
        /// <summary>False hides the tab headers (the pages are changed from code).</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return showHeader; }
            set
            {
                showHeader = value;
                if (value == DefaultBoolean.False) { TabAppearanceMode = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
                else { TabAppearanceMode = TabAppearance.Normal; SizeMode = TabSizeMode.Normal; }
            }
        }
        TabAppearance TabAppearanceMode { get { return base.Appearance; } set { base.Appearance = value; } }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; else pendingPage = value; }
        }
        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void SyncPage(XtraTabPage page)
        {
            bool shown = base.TabPages.Contains(page);
            if (page.PageVisible && !shown)
            {
                int pos = TabPages.List.TakeWhile(p => p != page).Count(p => base.TabPages.Contains(p));
                base.TabPages.Insert(pos, page);
                if (page == pendingPage) { pendingPage = null; SelectedTab = page; }
                if (base.TabPages.Count == 1 || SelectedTab == page) OnPageChanged();
            }
            else if (!page.PageVisible && shown) RemoveShown(page);
        }
        internal void RemoveShown(XtraTabPage page)
        {
            if (!base.TabPages.Contains(page)) return;
            bool wasSelected = SelectedTab == page;
            base.TabPages.Remove(page);
            if (wasSelected) OnPageChanged();
        }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel || SelectedPageChanging == null) return;
            var a = new TabPageChangingEventArgs(prevPage, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, a);
            e.Cancel = a.Cancel;
        }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); OnPageChanged(); }
        void OnPageChanged()
        {
            var page = SelectedTabPage;
            if (page == prevPage) return;
            var old = prevPage;
            prevPage = page;
            if (initCount == 0) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(old, page));
        }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component
    {
        /// <summary>
        /// This stub only joins the container and shows nothing, whereas the DevExpress manager,
        /// once given an MDI parent form, shows that form's MDI child forms as tab pages.
        /// </summary>
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
    }
}
