// Stand-in for DevExpress (XtraEditors): labels, buttons, panels, group boxes, split containers and list boxes on their Windows Forms counterparts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using DXItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using DXItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Stands in for DevExpress XtraEditors controls by subclassing the matching Windows Forms
    /// controls and mapping the DevExpress-style properties they share onto them. An
    /// AppearanceObject is bound to each control and reapplied whenever it changes. The split
    /// container, check list and group box keep their own state beside the base control's and
    /// resync the two on each change. Many properties are only stored and have no visible effect.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LineOrientation { Default, Horizontal, Vertical }
    public enum LabelLineStyle { Default, Solid, Dashed }
    public enum SplitFixedPanel { Panel1, Panel2, None }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    static class AppearanceHelper
    {
        /// <summary>Applies an appearance to a control now and whenever it changes.</summary>
        public static AppearanceObject Bind(Control c, AppearanceObject a, Action extra = null)
        {
            a.Changed += (s, e) => { a.ApplyTo(c); extra?.Invoke(); };
            return a;
        }
        public static ContentAlignment Align(HorzAlignment h, VertAlignment v, ContentAlignment dflt)
        {
            if (h == HorzAlignment.Default && v == VertAlignment.Default) return dflt;
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>What the suite's controls share; the program casts buttons to it to set a tool tip.</summary>
    public interface BaseControl
    {
        string ToolTip { get; set; }
        SuperToolTip SuperTip { get; set; }
    }

    static class ToolTips
    {
        static readonly ToolTip tip = new ToolTip();
        public static string Set(Control c, string text) { tip.SetToolTip(c, text); return text; }
    }

    public class BaseStyleControl : Control
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This stub stores LookAndFeel but never reads it, so no skin or style setting changes how
        /// any of these controls are drawn, unlike DevExpress, where it selects the skin they paint
        /// with.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
    }

    public class LabelControl : Label, ISupportInitialize, BaseControl
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            AutoSize = true;
            Appearance = AppearanceHelper.Bind(this, new AppearanceObject(), ApplyAlign);
            Appearance.TextOptions.HAlignment = HorzAlignment.Default;
        }
        public AppearanceObject Appearance { get; }
        /// <summary>
        /// AppearanceHovered, AppearancePressed and AppearanceDisabled are only stored in this stub
        /// and never reach the control, while DevExpress paints with them when the pointer is over
        /// the control, while it is pressed and while it is disabled.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; ApplyAlign(); }
        }
        public LineOrientation LineOrientation { get; set; }
        public LabelLineStyle LineStyle { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// This stub only stores SuperTip and never shows it, unlike DevExpress, which displays it
        /// as a rich tooltip when the pointer rests on the control; only the plain ToolTip string
        /// appears here.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        string toolTip;
        public string ToolTip { get { return toolTip; } set { toolTip = ToolTips.Set(this, value); } }
        public ToolTipController ToolTipController { get; set; }
        void ApplyAlign()
        {
            TextAlign = AppearanceHelper.Align(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment,
                autoSizeMode == LabelAutoSizeMode.Vertical || autoSizeMode == LabelAutoSizeMode.None ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public class SimpleButtonImageOptions : ImageOptions
    {
        readonly ButtonBase owner;
        internal SimpleButtonImageOptions(ButtonBase owner) { this.owner = owner; }
        public new Image Image { get { return owner.Image; } set { owner.Image = value; } }
        ImageLocation location;
        /// <summary>Where the image sits beside the text.</summary>
        public new ImageLocation Location
        {
            get { return location; }
            set
            {
                location = value;
                owner.TextImageRelation = value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : value == ImageLocation.BottomCenter ? TextImageRelation.TextAboveImage
                    : value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : value == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
        public object ImageList { get; set; }
        public bool AllowGlyphSkinning { get; set; }
    }

    public class SimpleButton : Button, ISupportInitialize, BaseControl
    {
        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            Appearance = AppearanceHelper.Bind(this, new AppearanceObject());
            UseVisualStyleBackColor = true;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public AppearanceObject Appearance { get; }
        /// <summary>
        /// As on LabelControl, these state appearances are kept but never applied in this stub, so
        /// the button looks the same when hovered, pressed or disabled, unlike DevExpress.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SimpleButtonImageOptions ImageOptions { get; }
        /// <summary>
        /// Setting this property moves nothing in this stub. Only ImageOptions.Location changes
        /// where the image sits relative to the text, unlike DevExpress, where this property also
        /// places the glyph.
        /// </summary>
        public ImageLocation ImageLocation { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public PaintStyles PaintStyle { get; set; }
        public bool AllowFocus { get { return TabStop; } set { TabStop = value; } }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public SuperToolTip SuperTip { get; set; }
        string toolTip;
        public string ToolTip { get { return toolTip; } set { toolTip = ToolTips.Set(this, value); } }
        public ToolTipController ToolTipController { get; set; }
        public new object ImageList { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Button with an arrow that shows its DropDownControl (a popup menu).</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ShowArrowButton { get; set; } = true;
        public event EventHandler ArrowButtonClick;
        public event EventHandler ShowDropDownControl;
        public DropDownButton() { Text = ""; }
        protected override void OnClick(EventArgs e)
        {
            var p = PointToClient(Cursor.Position);
            if (ActAsDropDown || (ShowArrowButton && p.X > Width - 18)) { ArrowButtonClick?.Invoke(this, EventArgs.Empty); ShowDropDown(); }
            else base.OnClick(e);
        }
        public void ShowDropDown()
        {
            ShowDropDownControl?.Invoke(this, EventArgs.Empty);
            var pt = PointToScreen(new Point(0, Height));
            if (DropDownControl is XtraBars.PopupMenu m) m.ShowPopup(pt);
            else if (DropDownControl is XtraBars.PopupControlContainer c) c.ShowPopup(pt);
            else if (DropDownControl is ContextMenuStrip cm) cm.Show(pt);
            else if (DropDownControl is Utils.Menu.DXPopupMenu dm) dm.ShowPopup(this, new Point(0, Height));
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); }
    }
    public enum DropDownArrowStyle { Default, Hide, Show, SplitButton }

    public class PanelControl : Panel, ISupportInitialize, BaseControl
    {
        public PanelControl() { Appearance = AppearanceHelper.Bind(this, new AppearanceObject()); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        BorderStyles border;
        public new BorderStyles BorderStyle
        {
            get { return border; }
            set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        string toolTip;
        public string ToolTip { get { return toolTip; } set { toolTip = ToolTips.Set(this, value); } }
        public SuperToolTip SuperTip { get; set; }
        public bool AllowTouchScroll { get; set; }
        public bool ShowCaption { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; Appearance = AppearanceHelper.Bind(this, new AppearanceObject()); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowTouchScroll { get; set; }
    }
    public class ScrollBarBase : Control { }

    public class GroupControl : GroupBox, ISupportInitialize, BaseControl
    {
        string caption = "";
        bool showCaption = true;
        public GroupControl()
        {
            Appearance = AppearanceHelper.Bind(this, new AppearanceObject());
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => { if (AppearanceCaption.Font != null) Font = AppearanceCaption.Font; if (!AppearanceCaption.ForeColor.IsEmpty) ForeColor = AppearanceCaption.ForeColor; };
            CustomHeaderButtons = new ButtonPanel.BaseButtonCollection();
        }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceCaption { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public GroupElementLocation CaptionImageLocation { get; set; }
        /// <summary>
        /// The caption image is stored in CaptionImageOptions but never drawn in this stub, unlike
        /// DevExpress, where it shows in the group header.
        /// </summary>
        public Image CaptionImage { get { return CaptionImageOptions.Image; } set { CaptionImageOptions.Image = value; } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; base.Text = value ? caption : ""; } }
        public override string Text { get { return caption; } set { caption = value ?? ""; base.Text = showCaption ? caption : ""; } }
        public BorderStyles BorderStyle { get; set; }
        public ImageOptions CaptionImageOptions { get; } = new ImageOptions();
        /// <summary>
        /// Buttons added here are kept in the collection but are neither drawn nor clickable in
        /// this stub, unlike DevExpress, which shows them in the group header.
        /// </summary>
        public ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; }
        public bool AllowHtmlText { get; set; }
        string toolTip;
        public string ToolTip { get { return toolTip; } set { toolTip = ToolTips.Set(this, value); } }
        public SuperToolTip SuperTip { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel() { BorderStyle = BorderStyles.NoBorder; Dock = DockStyle.Fill; }
    }

    /// <summary>Split container; SplitterPosition is the size of the fixed panel.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ApplyPosition(); }
        int position = -1;
        bool horizontal = true, collapsed;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        SplitPanelVisibility visibility;
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(); Panel2 = new SplitGroupPanel();
            base.Panel1.Controls.Add(Panel1); base.Panel2.Controls.Add(Panel2);
            Orientation = Orientation.Vertical;
            Appearance = AppearanceHelper.Bind(this, new AppearanceObject());
            SplitterMoved += Moved;
        }
        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool Horizontal { get { return horizontal; } set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); } }
        public int SplitterPosition { get { return position >= 0 ? position : SplitterDistance; } set { position = value; ApplyPosition(); } }
        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set { fixedPanel = value; base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; ApplyPosition(); }
        }
        public SplitPanelVisibility PanelVisibility
        {
            get { return visibility; }
            set { visibility = value; Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public SplitCollapsePanel CollapsePanel { get; set; }
        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                collapsed = value;
                if (CollapsePanel == SplitCollapsePanel.Panel1) Panel1Collapsed = value;
                else if (CollapsePanel == SplitCollapsePanel.Panel2) Panel2Collapsed = value;
            }
        }
        public bool ShowCaption { get; set; }
        public bool AllowTouchScroll { get; set; }
        /// <summary>
        /// BorderStyle is only stored in this stub and leaves the split container's look unchanged,
        /// unlike DevExpress, where it sets the border that is drawn around the control.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public event EventHandler SplitterPositionChanged;
        void Moved(object sender, SplitterEventArgs e)
        {
            if (!applying) { position = -1; SplitterPositionChanged?.Invoke(this, EventArgs.Empty); }
        }
        bool applying;
        void ApplyPosition()
        {
            if (position < 0) return;
            int total = Orientation == Orientation.Vertical ? Width : Height;
            int d = fixedPanel == SplitFixedPanel.Panel2 ? total - position - SplitterWidth : position;
            if (d < Panel1MinSize || d > total - Panel2MinSize - SplitterWidth || total <= 0) return;
            applying = true;
            try { SplitterDistance = d; } catch (Exception) { } finally { applying = false; }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (fixedPanel == SplitFixedPanel.Panel2 && position >= 0) ApplyPosition(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyPosition(); }
    }

    /// <summary>List box; items or DataSource rows, DisplayMember/ValueMember as in Windows Forms.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public ListBoxControl() { Appearance = AppearanceHelper.Bind(this, new AppearanceObject()); IntegralHeight = false; }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// HotTrackItems and HotTrackSelectMode are only stored in this stub, so items under the
        /// pointer are neither highlighted nor selected, unlike DevExpress.
        /// </summary>
        public bool HotTrackItems { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public SortOrder SortOrder { get { return Sorted ? SortOrder.Ascending : SortOrder.None; } set { Sorted = value != SortOrder.None; } }
        public object GetItemValue(int index)
        {
            if (index < 0 || index >= Items.Count) return null;
            var i = Items[index];
            return string.IsNullOrEmpty(ValueMember) ? (i is ListBoxItem li ? li.Value : i) : FilterItemOnProperty(i, ValueMember);
        }
        public new string GetItemText(object item) { return base.GetItemText(item); }
        public string GetItemText(int index) { return index >= 0 && index < Items.Count ? GetItemText(Items[index]) : ""; }
        public int IndexFromPoint(Point p) { return IndexFromPoint(p.X, p.Y); }
        public int ItemCount => Items.Count;
    }
    public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnClick, SelectItemOnHotTrackEx }

    public class ImageListBoxControl : ListBoxControl
    {
        /// <summary>
        /// ImageList is only stored in this stub, so items are drawn as plain text with no images,
        /// unlike DevExpress.
        /// </summary>
        public object ImageList { get; set; }
    }

    /// <summary>Checked list box: Items are CheckedListBoxItems (value, description, state); ItemCheck reports the new state.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        bool syncing;
        object dataSource;
        public CheckedListBoxControl()
        {
            CheckOnClick = true; IntegralHeight = false;
            Appearance = AppearanceHelper.Bind(this, new AppearanceObject());
            Items.ListChanged += (s, e) => Rebuild();
        }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public new BorderStyles BorderStyle { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public CheckMode CheckMode { get; set; }
        public bool HotTrackItems { get; set; }
        public new event DXItemCheckEventHandler ItemCheck;
        public event ItemCheckingEventHandler ItemChecking;
        public new object DataSource { get { return dataSource; } set { dataSource = value; LoadDataSource(); } }
        public new string DisplayMember { get; set; } = "";
        public new string ValueMember { get; set; } = "";
        public string CheckMember { get; set; }
        void LoadDataSource()
        {
            Items.BeginUpdate();
            Items.Clear();
            if (ListBindingHelper.GetList(dataSource, null) is System.Collections.IEnumerable l)
                foreach (var r in l)
                {
                    var item = new CheckedListBoxItem(Repository.RepositoryItemLookUpEditBase.GetFieldValue(r, ValueMember),
                        Convert.ToString(Repository.RepositoryItemLookUpEditBase.GetFieldValue(r, DisplayMember)));
                    if (!string.IsNullOrEmpty(CheckMember) && Repository.RepositoryItemLookUpEditBase.GetFieldValue(r, CheckMember) is bool b && b) item.CheckState = CheckState.Checked;
                    Items.Add(item);
                }
            Items.EndUpdate();
        }
        void Rebuild()
        {
            syncing = true;
            try
            {
                base.Items.Clear();
                foreach (var i in Items) { base.Items.Add(i, i.CheckState); i.CheckStateChanged -= ItemStateChanged; i.CheckStateChanged += ItemStateChanged; }
            }
            finally { syncing = false; }
        }
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (syncing || ice.Index < 0 || ice.Index >= Items.Count) return;
            var c = new ItemCheckingEventArgs(ice.Index, ice.NewValue, ice.CurrentValue);
            ItemChecking?.Invoke(this, c);
            if (c.Cancel) { ice.NewValue = ice.CurrentValue; return; }
            syncing = true;
            try { Items[ice.Index].CheckState = ice.NewValue; } finally { syncing = false; }
            BeginInvokeIfHandle(() => ItemCheck?.Invoke(this, new DXItemCheckEventArgs(ice.Index, Items[ice.Index].CheckState)));
        }
        void ItemStateChanged(object sender, EventArgs e)
        {
            int index = Items.IndexOf((CheckedListBoxItem)sender);
            if (syncing || index < 0 || index >= base.Items.Count) return;
            syncing = true;
            try { base.SetItemCheckState(index, ((CheckedListBoxItem)sender).CheckState); } finally { syncing = false; }
        }
        void BeginInvokeIfHandle(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }
        public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }
        public new void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= Items.Count) return;
            var old = Items[index].CheckState;
            Items[index].CheckState = state;
            syncing = true;
            try { base.SetItemCheckState(index, state); } finally { syncing = false; }
            if (old != state) ItemCheck?.Invoke(this, new DXItemCheckEventArgs(index, state));
        }
        public new CheckState GetItemCheckState(int index) { return index >= 0 && index < Items.Count ? Items[index].CheckState : CheckState.Unchecked; }
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }
        public object GetItemValue(int index) { return index >= 0 && index < Items.Count ? Items[index].Value : null; }
        public string GetItemText(int index) { return index >= 0 && index < Items.Count ? Items[index].ToString() : ""; }
        public int ItemCount => Items.Count;
        public new object SelectedValue => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex].Value : null;
        public new object SelectedItem => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null;
    }
    public enum CheckMode { Multiple, Single }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton
    {
        string Caption { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        object Tag { get; set; }
        bool Checked { get; set; }
    }
    public class BaseButtonCollection : System.Collections.ObjectModel.Collection<IBaseButton>
    {
        public void AddRange(IBaseButton[] buttons) { foreach (var b in buttons) Add(b); }
    }
    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(IBaseButton button) { Button = button; }
        public IBaseButton Button { get; }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}
