// Stand-in for DevExpress (Utils flyout panel, Docking2010 button styles): a panel shown as a drop-down at a point, with a row of buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public enum ImageLocation { Default, AboveText, BelowText, BeforeText, AfterText }
}

namespace DevExpress.Utils
{
    public enum BeakPanelBeakLocation { Default, Top, Bottom, Left, Right }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public class PeekFormButton : IBaseButton
    {
        public PeekFormButton() { }
        /// <summary>
        /// The image index, image location, button style, visible index, isLeft, group name, group
        /// index and useImage arguments are dropped here, though DevExpress keeps each of them on
        /// the button.
        /// </summary>
        public PeekFormButton(string caption, Image image, int imageIndex, XtraEditors.ButtonPanel.ImageLocation imageLocation, XtraBars.Docking2010.ButtonStyle style,
            string toolTip, bool useCaption, int visibleIndex, bool enabled, SuperToolTip superTip, bool visible, bool isChecked, bool isLeft, object tag, string groupName, int groupIndex, bool useImage)
        {
            Caption = caption; Image = image; ToolTip = toolTip; UseCaption = useCaption; Enabled = enabled; SuperTip = superTip; Visible = visible; Checked = isChecked; Tag = tag;
        }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public bool UseCaption { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class FlyoutPanelOptions
    {
        public bool CloseOnOuterClick { get; set; }
        public Point Location { get; set; }
    }
    public class FlyoutPanelBeakOptions { public BeakPanelBeakLocation BeakLocation { get; set; } public Color BorderColor { get; set; } public Color BackColor { get; set; } }
    public class FlyoutPanelButtonOptions
    {
        public BaseButtonCollection Buttons { get; } = new BaseButtonCollection();
        public int ButtonPanelHeight { get; set; } = 30;
        public ButtonPanelLocation ButtonPanelLocation { get; set; }
    }
    public enum ButtonPanelLocation { Default, Top, Bottom }
    public class FlyoutPanelState { internal bool Active; public bool IsActive => Active; }

    public class FlyoutPanelButtonClickEventArgs : EventArgs
    {
        public FlyoutPanelButtonClickEventArgs(IBaseButton button) { Button = button; }
        public IBaseButton Button { get; }
    }
    public delegate void FlyoutPanelButtonClickEventHandler(object sender, FlyoutPanelButtonClickEventArgs e);

    /// <summary>A hidden panel; ShowBeakForm/ShowPopup shows it in a drop-down at a point with its buttons underneath.</summary>
    public class FlyoutPanel : Panel, ISupportInitialize
    {
        ToolStripDropDown dropDown;
        Control oldParent;
        public FlyoutPanel() { Visible = false; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelBeakOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakOptions();
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();
        public FlyoutPanelState FlyoutPanelState { get; } = new FlyoutPanelState();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Control OwnerControl { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public event FlyoutPanelButtonClickEventHandler ButtonClick;
        public event EventHandler Shown;
        public event EventHandler Hidden;
        public void ShowBeakForm() { ShowBeakForm(Cursor.Position); }
        public void ShowBeakForm(Point screenPoint) { ShowAt(screenPoint); }
        /// <summary>
        /// The immediate flag is ignored here and in the other overloads that take it; DevExpress
        /// uses it to show or hide the panel without its animation, and there is no animation here
        /// either way.
        /// </summary>
        public void ShowBeakForm(Point screenPoint, bool immediate) { ShowAt(screenPoint); }
        public void ShowPopup() { ShowAt(OwnerControl != null ? OwnerControl.PointToScreen(Point.Empty) : Cursor.Position); }
        public void ShowPopup(bool immediate) { ShowPopup(); }
        void ShowAt(Point p)
        {
            if (FlyoutPanelState.Active) return;
            oldParent = Parent;
            var box = new Panel { Size = new Size(Width, Height + (OptionsButtonPanel.Buttons.Count > 0 ? OptionsButtonPanel.ButtonPanelHeight : 0)) };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = OptionsButtonPanel.Buttons.Count > 0 ? OptionsButtonPanel.ButtonPanelHeight : 0, FlowDirection = FlowDirection.RightToLeft };
            foreach (var b in OptionsButtonPanel.Buttons)
            {
                if (!b.Visible) continue;
                var btn = new Button { Text = b.Caption, Enabled = b.Enabled, AutoSize = true };
                var bb = b;
                btn.Click += (s, e) => { if (ButtonClick != null) ButtonClick(this, new FlyoutPanelButtonClickEventArgs(bb)); else HidePopup(); };
                bar.Controls.Add(btn);
            }
            Dock = DockStyle.Fill;
            Visible = true;
            box.Controls.Add(this); box.Controls.Add(bar);
            BringToFront();
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = Options.CloseOnOuterClick };
            dropDown.Items.Add(new ToolStripControlHost(box) { AutoSize = false, Size = box.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            dropDown.Closed += (s, e) => Restore();
            FlyoutPanelState.Active = true;
            // Only a Bottom beak moves the drop-down. It is then centred above the point, so a 200
            // by 130 box at point (500, 400) opens at (400, 270). Every other beak location puts
            // the box's top-left corner at the point, and no beak is drawn. DevExpress draws the
            // beak and places the panel on the side it names.
            dropDown.Show(OptionsBeakPanel.BeakLocation == BeakPanelBeakLocation.Bottom ? new Point(p.X - box.Width / 2, p.Y - box.Height) : p);
            Shown?.Invoke(this, EventArgs.Empty);
        }
        void Restore()
        {
            if (!FlyoutPanelState.Active) return;
            FlyoutPanelState.Active = false;
            Visible = false;
            Dock = DockStyle.None;
            if (oldParent != null && !oldParent.IsDisposed) oldParent.Controls.Add(this);
            var dd = dropDown;
            if (dd != null && dd.IsHandleCreated) dd.BeginInvoke((Action)(() => dd.Dispose()));
            Hidden?.Invoke(this, EventArgs.Empty);
        }
        public void HideBeakForm() { HidePopup(); }
        public void HideBeakForm(bool immediate) { HidePopup(); }
        public void HidePopup() { if (dropDown != null && dropDown.Visible) dropDown.Close(); Restore(); }
        public void HidePopup(bool immediate) { HidePopup(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public FlyoutPanel FlyoutPanel { get; set; }
    }
}
