// Stand-in for DevExpress (XtraGrid): GridControl, a Windows Forms control that hosts a DataGridView driven by its MainView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : List<BaseView>
    {
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
    }

    /// <summary>A detail level of the grid: kept, the stand-in shows the master level only.</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        internal readonly GridDataGridView Grid;
        internal readonly Label Footer;
        internal readonly TextBox FindBox;
        BaseView mainView;
        object dataSource;
        string dataMember = "";

        public GridControl()
        {
            Grid = new GridDataGridView(this) { Dock = DockStyle.Fill };
            Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight, BorderStyle = BorderStyle.FixedSingle };
            FindBox = new TextBox { Dock = DockStyle.Top, Visible = false };
            FindBox.TextChanged += (s, e) => { if (MainView is ColumnView cv) cv.FindFilterText = FindBox.Text; };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Controls.Add(FindBox);
            Size = new Size(400, 200);
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.OnDataSourceChanged();
                }
            }
        }

        public BaseView DefaultView => mainView;
        public BaseView FocusedView { get { return mainView; } set { } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views => ViewCollection;
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public object MenuManager { get; set; }
        public object ToolTipController { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Subscribe();
                mainView?.OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Subscribe(); mainView?.OnDataSourceChanged(); }
        }

        IBindingList subscribed;

        void Subscribe()
        {
            if (subscribed != null) subscribed.ListChanged -= OnListChanged;
            if (subscribed is BindingSource old) { old.AddingNew -= OnAddingNew; old.CurrentChanged -= HookCurrent; old.PositionChanged -= OnPositionChanged; }
            subscribed = ResolvedList() as IBindingList;
            if (subscribed != null) subscribed.ListChanged += OnListChanged;
            if (subscribed is BindingSource bs) { bs.AddingNew += OnAddingNew; bs.CurrentChanged += HookCurrent; bs.PositionChanged += OnPositionChanged; }
            HookCurrent(subscribed, EventArgs.Empty);
        }

        /// <summary>Windows' BindingSource over a plain list reports a change of its current item (one that notifies) as an item
        /// change at its position; Mono's does not.</summary>
        INotifyPropertyChanged hooked;
        void HookCurrent(object sender, EventArgs e)
        {
            if (hooked != null) hooked.PropertyChanged -= OnCurrentItemChanged;
            hooked = sender is BindingSource bs && !(bs.List is IBindingList) && bs.Position >= 0 && bs.Position < bs.Count ? bs.Current as INotifyPropertyChanged : null;
            if (hooked != null) hooked.PropertyChanged += OnCurrentItemChanged;
        }
        void OnCurrentItemChanged(object sender, PropertyChangedEventArgs e) { if (subscribed is BindingSource bs && bs.Current == sender) bs.ResetCurrentItem(); }

        /// <summary>The focused row follows the BindingSource's current item, as the screens' handlers read bs.Current.</summary>
        void OnPositionChanged(object sender, EventArgs e) { if (mainView is ColumnView cv && !cv.Updating) cv.FollowCurrent(((BindingSource)sender).Current); }

        internal object ResolvedList()
        {
            object src = dataSource;
            if (src is System.Data.DataSet ds) return string.IsNullOrEmpty(dataMember) ? (ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null) : ds.Tables[dataMember]?.DefaultView;
            if (src is System.Data.DataTable dt) return dt.DefaultView;
            if (src is IListSource ls) return ls.GetList();
            return src;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset) HookCurrent(sender, e);
            // Windows moves a BindingSource to the row its AddNew made (screens then fill bs.Current); Mono's does not.
            if (e.ListChangedType == ListChangedType.ItemAdded && sender is BindingSource bs && addingNew)
            {
                addingNew = false;
                bs.Position = e.NewIndex;
                // the screen fills in the new item next; then the item is reported changed, as items that report their own changes are
                object item = bs.Current;
                if (IsHandleCreated && !(item is INotifyPropertyChanged)) BeginInvoke((Action)(() => NotifyItemChanged(item)));
            }
            // Mono's CurrencyManager passes an item change on (its ItemChanged, the bound controls) only for IEditableObject items
            if (e.ListChangedType == ListChangedType.ItemChanged && sender is BindingSource changed && Type.GetType("Mono.Runtime") != null
                && e.NewIndex >= 0 && e.NewIndex < changed.Count && !(changed[e.NewIndex] is IEditableObject))
                typeof(CurrencyManager).GetMethod("OnItemChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    ?.Invoke(changed.CurrencyManager, new[] { Activator.CreateInstance(typeof(ItemChangedEventArgs),
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { e.NewIndex }, null) });
            if (!(mainView is ColumnView cv) || cv.Updating) return;
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
                cv.OnDataSourceChanged();
            else if (e.ListChangedType == ListChangedType.ItemChanged) cv.OnItemChanged();
            else cv.RefreshData();
            if (e.ListChangedType == ListChangedType.ItemAdded && sender is BindingSource added) cv.FollowCurrent(added.Current);
        }

        /// <summary>The screens' data objects don't report their own property changes, which the screens count on (a
        /// BindingSource's CurrencyManager.ItemChanged recalculates totals): a row changed through the grid is reported here.</summary>
        internal void NotifyItemChanged(object row)
        {
            if (!(dataSource is BindingSource bs) || row == null || row is INotifyPropertyChanged) return;
            int i = bs.IndexOf(row);
            if (i < 0) return;
            // the grid's focused row is the BindingSource's current item, as the screens' ItemChanged handlers read it
            if (bs.Position != i) bs.Position = i;
            bs.ResetItem(i);
        }

        bool addingNew;
        void OnAddingNew(object sender, AddingNewEventArgs e) { addingNew = true; }

        public void RefreshDataSource() { mainView?.OnDataSourceChanged(); }
        public void ForceInitialize() { mainView?.OnDataSourceChanged(); }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); (mainView as ColumnView)?.RefreshData(); }
        public void BeginInit() { }
        public void EndInit() { mainView?.OnDataSourceChanged(); }
        public bool IsPrintingAvailable => true;

        public void ShowPrintPreview() { mainView?.ShowPrintPreview(); }
        public void ShowRibbonPrintPreview() { mainView?.ShowPrintPreview(); }
        public void Print() { mainView?.Print(); }
        public void ExportToXlsx(string path) { (mainView as ColumnView)?.ExportToXlsx(path); }
        public void ExportToXlsx(string path, object options) { ExportToXlsx(path); }
        public void ExportToXls(string path) { (mainView as ColumnView)?.ExportToXlsx(path); }
        public void ExportToCsv(string path) { (mainView as ColumnView)?.ExportToCsv(path); }
        public void ExportToText(string path) { (mainView as ColumnView)?.ExportToCsv(path); }
        public void ExportToPdf(string path) { (mainView as ColumnView)?.ExportToPdf(path); }
        public void ExportToHtml(string path) { (mainView as ColumnView)?.ExportToHtml(path); }

        // Detail levels (LevelTree): the focused master row's child lists, one tab per relation, each in a grid of its
        // own whose view is the level's template view (a detail of a detail is shown by that grid in the same way).
        TabControl detailTabs;
        readonly List<KeyValuePair<GridLevelNode, GridControl>> details = new List<KeyValuePair<GridLevelNode, GridControl>>();

        internal void UpdateDetail(ColumnView master)
        {
            if (master != mainView) return;
            var nodes = LevelTree.Nodes.Where(n => n.LevelTemplate is ColumnView && n.LevelTemplate != mainView).ToList();
            object row = master.GetFocusedRow();
            if (nodes.Count == 0 || row == null && detailTabs == null) return;
            if (detailTabs == null)
            {
                detailTabs = new TabControl { Dock = DockStyle.Bottom, Height = Math.Min(Height / 2, Math.Max(120, Height * 2 / 5)) };
                foreach (var n in nodes)
                {
                    var g = new GridControl { Dock = DockStyle.Fill };
                    g.LevelTree.Nodes.AddRange(n.Nodes);
                    var page = new TabPage(string.IsNullOrEmpty(n.LevelTemplate.ViewCaption) ? n.RelationName : n.LevelTemplate.ViewCaption);
                    page.Controls.Add(g);
                    detailTabs.TabPages.Add(page);
                    details.Add(new KeyValuePair<GridLevelNode, GridControl>(n, g));
                }
                Controls.Add(new Splitter { Dock = DockStyle.Bottom });
                Controls.Add(detailTabs);
            }
            for (int i = 0; i < details.Count; i++)
            {
                // The designer also sets the template's GridControl to this grid: it is taken back for the detail grid.
                if (details[i].Value.MainView != details[i].Key.LevelTemplate || details[i].Key.LevelTemplate.GridControl != details[i].Value)
                    details[i].Value.MainView = details[i].Key.LevelTemplate;
                details[i].Value.DataSource = row == null ? null : master.GetChildList(master.FocusedRowHandle, row, details[i].Key.RelationName, i);
            }
        }

        /// <summary>The detail view shown for a relation of the focused master row, else null (the row is not expanded).</summary>
        internal BaseView GetDetailView(ColumnView master, int rowHandle, int relationIndex)
        {
            if (master != mainView || rowHandle != master.FocusedRowHandle || relationIndex < 0 || relationIndex >= details.Count) return null;
            return details[relationIndex].Value.MainView;
        }

        // The hosted grid takes the mouse, keys and drops; the GridControl's own events are raised for them too.
        internal void RaiseClick(EventArgs e) { OnClick(e); }
        internal void RaiseDoubleClick(EventArgs e) { OnDoubleClick(e); }
        internal void RaiseMouse(int kind, MouseEventArgs e) { if (kind == 0) OnMouseDown(e); else if (kind == 1) OnMouseUp(e); else OnMouseMove(e); }
        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void RaiseKeyUp(KeyEventArgs e) { OnKeyUp(e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
        internal void RaiseDrag(int kind, DragEventArgs e) { if (kind == 0) OnDragEnter(e); else if (kind == 1) OnDragOver(e); else OnDragDrop(e); }
        internal void RaiseDragLeave(EventArgs e) { OnDragLeave(e); }

        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; if (Grid != null) Grid.AllowDrop = value; } }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Grid != null && !Grid.Focused) Grid.Focus(); }

        /// <summary>Focus leaving the grid for a control outside it saves the focused row's edits (RowUpdated), as the grid does.</summary>
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); (mainView as ColumnView)?.UpdateCurrentRow(); }

        /// <summary>Returns the view whose rows are shown at the point (the main view).</summary>
        public BaseView GetViewAt(Point p) { return mainView; }
    }

    /// <summary>The record navigator under the grid: kept as settings.</summary>
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public string TextStringFormat { get; set; }
        public Padding Margin { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle { get; set; }
        public event EventHandler<NavigatorButtonClickEventArgs> ButtonClick;
    }

    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }

    public class NavigatorButtonClickEventArgs : HandledEventArgs
    {
    }
}
