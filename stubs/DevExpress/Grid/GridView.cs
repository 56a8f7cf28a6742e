// Stand-in for DevExpress (XtraGrid.Views.Grid, Card, Layout): GridView and the card/layout views (shown as a table), their
// options and appearances (kept as values; colours, fonts and the options Windows Forms has are applied), and hit info.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveHorzScroll = 1, LiveVertScroll = 2 }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, ClickFocused }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowHorizontalLines { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowHorzLines { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowFieldHints { get; set; }
        public bool ShowCardExpandButton { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public GridAnimationType AnimationType { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public DefaultBoolean ShowButtons { get; set; }
        public DefaultBoolean HeaderFilterButtonShowMode { get; set; }
        public int GroupDrawMode { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AutoFocusNewCard { get; set; }
        public bool AllowExpandCollapse { get; set; } = true;
        public bool Sizeable { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool SmartVertScrollBar { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool AllowFixedGroups { get; set; }
        public bool AllowPixelScrolling { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool AlignGroupSummaryInGroupRow { get; set; }
        public bool AllowPartialGroups { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public int CheckBoxSelectorColumnWidth { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool SearchInPreview { get; set; }
        public bool HighlightFindResults { get; set; } = true;
        public string FindFilterColumns { get; set; } = "*";
        public string FindNullPrompt { get; set; }
        public int FindDelay { get; set; } = 1000;
        public DevExpress.XtraEditors.FindMode FindMode { get; set; }
        public DevExpress.Data.Filtering.FilterCondition Condition { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public bool AutoZoomDetail { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
        public DefaultBoolean ShowDetailTabsDefault { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool AutoFocusNewRow { get; set; }
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
        public bool UsePrintStyles { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowQuickCustomizeButtons { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public DefaultBoolean AllowFilterIncrementalSearch { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode ColumnFilterPopupMode { get; set; }
        public bool ShowAllTableValuesInFilterPopup { get; set; }
    }

    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
    }

    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
        public bool ShowFooterHints { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int GroupRowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int FixedLineWidth { get; set; } = 2;
        public int LevelIndent { get; set; } = -1;
        public int PreviewIndent { get; set; } = -1;
        public string PreviewFieldName { get; set; }
        public string GroupFormat { get; set; }
        public string NewItemRowText { get; set; }
        public object Images { get; set; }
        public object PaintStyleName { get; set; }
        public int HorzScrollStep { get; set; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu => new DevExpress.XtraGrid.Menu.GridViewMenu(this);
        public new int GroupCount
        {
            get { return base.GroupCount; }
            set { SortInfo.GroupCountValue = Math.Max(0, Math.Min(value, SortInfo.Count)); RefreshData(); }
        }

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellCustomDrawEventHandler CustomDrawFooterCell;
        public event EventHandler GroupRowExpanded;
        public event EventHandler GroupRowCollapsed;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event EventHandler MasterRowExpanded;

        internal override System.Collections.IEnumerable GetChildList(int rowHandle, object row, string relationName, int relationIndex)
        {
            if (MasterRowGetChildList != null)
            {
                var e = new MasterRowGetChildListEventArgs { RowHandle = rowHandle, RelationIndex = relationIndex };
                MasterRowGetChildList(this, e);
                if (e.ChildList != null) return e.ChildList;
            }
            return base.GetChildList(rowHandle, row, relationName, relationIndex);
        }

        internal override bool CheckBoxSelector => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
        internal override int SelectorWidth => OptionsSelection.CheckBoxSelectorColumnWidth > 0 ? OptionsSelection.CheckBoxSelectorColumnWidth : 30;
        protected override bool ViewEditable => OptionsBehavior.Editable;
        protected override bool ViewReadOnly => OptionsBehavior.ReadOnly;
        protected override bool MultiSelectEnabled => OptionsSelection.MultiSelect;
        internal override bool GetOptionsEnterMovesNextColumn() { return OptionsNavigation.EnterMoveNextColumn; }

        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupRow(int rowHandle) { }
        public void CollapseGroupRow(int rowHandle) { }
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public bool GetRowExpanded(int rowHandle) { return true; }
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void CollapseAllDetails() { }
        public bool GetMasterRowExpanded(int rowHandle) { return false; }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ShowFindPanel() { if (GridControl != null) { GridControl.FindBox.Visible = true; GridControl.FindBox.Focus(); } }
        public void HideFindPanel() { if (GridControl != null) { GridControl.FindBox.Visible = false; FindFilterText = ""; } }
        /// <summary>Focuses the cell (the row and the column) and selects its row.</summary>
        public void SelectCell(int rowHandle, GridColumn column)
        {
            FocusedRowHandle = rowHandle;
            if (column != null) FocusedColumn = column;
            SelectRow(rowHandle);
        }

        public void CopyToClipboard()
        {
            var doc = GetPrintDocument();
            var sel = GetSelectedRows();
            var lines = new List<string> { string.Join("\t", doc.Headings) };
            foreach (int h in sel) if (h >= 0 && h < doc.Rows.Count) lines.Add(string.Join("\t", doc.Rows[h]));
            Clipboard.SetText(string.Join(Environment.NewLine, lines));
        }

        internal override void ApplyOptions(GridDataGridView g)
        {
            base.ApplyOptions(g);
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            bool frozen = g.Columns.Cast<DataGridViewColumn>().Any(c => c.Frozen);
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth && !frozen ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            if (Appearance.Row.Font != null) g.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.HeaderPanel.Font != null) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            if (Appearance.Empty.Options.UseBackColor) g.BackgroundColor = Appearance.Empty.BackColor;
            g.SelectionMode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (GridControl != null)
            {
                GridControl.FindBox.Visible = OptionsFind.AlwaysVisible;
                GridControl.Footer.Visible = OptionsView.ShowFooter;
            }
        }

        internal override void ShowFooter(List<string> parts)
        {
            if (GridControl == null || GridControl.MainView != this) return;
            GridControl.Footer.Text = string.Join("     ", parts);
            GridControl.Footer.Visible = OptionsView.ShowFooter;
        }

        internal override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || !IsDataRow(e.RowIndex)) return;
            int h = e.RowIndex;
            var state = h == FocusedRowHandle ? GridRowCellState.Focused : GridRowCellState.Default;
            var rowApp = new AppearanceObject();
            rowApp.Assign(Appearance.Row);
            if (OptionsView.EnableAppearanceEvenRow && h % 2 == 1) Merge(rowApp, Appearance.EvenRow);
            if (OptionsView.EnableAppearanceOddRow && h % 2 == 0) Merge(rowApp, Appearance.OddRow);
            // An appearance always has a font to derive from (a bold row is new Font(e.Appearance.Font, ...)).
            if (rowApp.Font == null) rowApp.Font = e.CellStyle.Font ?? Grid.Font;
            RowStyle?.Invoke(this, new RowStyleEventArgs(h, rowApp, state));
            var a = CellAppearance(h, c, rowApp);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(h, c, GetRowCellValue(h, c), a, state));
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.Font != null) e.CellStyle.Font = a.Font;
            var sel = h == FocusedRowHandle ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (OptionsSelection.EnableAppearanceFocusedRow || h != FocusedRowHandle)
            {
                if (sel.Options.UseBackColor && !sel.BackColor.IsEmpty) e.CellStyle.SelectionBackColor = sel.BackColor;
                if (sel.Options.UseForeColor && !sel.ForeColor.IsEmpty) e.CellStyle.SelectionForeColor = sel.ForeColor;
            }
            else
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        static void Merge(AppearanceObject target, AppearanceObject a)
        {
            if (a.Options.UseBackColor) target.BackColor = a.BackColor;
            if (a.Options.UseForeColor) target.ForeColor = a.ForeColor;
            if (a.Options.UseFont) target.Font = a.Font;
        }

        internal override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || !IsDataRow(e.RowIndex)) return;
            var g = Grid;
            var c = e.ColumnIndex >= 0 ? g.Columns[e.ColumnIndex].Tag as GridColumn : null;
            var cellRect = e.ColumnIndex >= 0 ? g.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : g.GetRowDisplayRectangle(e.RowIndex, false);
            Point p = GridControl.PointToClient(g.PointToScreen(new Point(cellRect.X + e.X, cellRect.Y + e.Y)));
            var me = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            if (c != null)
            {
                var ce = new RowCellClickEventArgs(me, e.RowIndex, c, GetRowCellValue(e.RowIndex, c));
                RowCellClick?.Invoke(this, ce);
            }
            RowClick?.Invoke(this, new RowClickEventArgs(me, e.RowIndex, CalcHitInfo(p)));
            if (e.Button == MouseButtons.Left && e.Clicks == 1 && c != null && CanOpen(c) && Grid.CurrentCell != null
                && Grid.CurrentCell.RowIndex == e.RowIndex && Grid.CurrentCell.ColumnIndex == e.ColumnIndex)
                ShowEditor();
        }

        internal void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            var de = new DataGridViewCellMouseEventArgs(e.ColumnIndex, e.RowIndex, e.X, e.Y, new MouseEventArgs(e.Button, 2, e.X, e.Y, e.Delta));
            OnCellMouseClick(de);
        }

        internal override void RaiseMouse(int kind, MouseEventArgs e)
        {
            base.RaiseMouse(kind, e);
            if (kind == 1 && e.Button == MouseButtons.Right && PopupMenuShowing != null)
            {
                var hit = CalcHitInfo(e.Location);
                var type = hit.InColumnPanel ? GridMenuType.Column : hit.InRow ? GridMenuType.Row : hit.InFooter ? GridMenuType.Summary : GridMenuType.User;
                var args = new PopupMenuShowingEventArgs(type, new DevExpress.XtraGrid.Menu.GridViewMenu(this), hit, e.Location);
                PopupMenuShowing(this, args);
                if (args.Allow && args.Menu.Items.Count > 0)
                {
                    args.Menu.ToContextMenuStrip().Show(GridControl, e.Location);
                }
            }
        }

        /// <summary>What lies at a point given in GridControl coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { View = this, HitPoint = pt };
            var g = Grid;
            if (g == null) return info;
            Point p = g.PointToClient(GridControl.PointToScreen(pt));
            if (!g.ClientRectangle.Contains(p))
            {
                if (GridControl.Footer.Visible && GridControl.Footer.Bounds.Contains(pt)) info.HitTest = GridHitTest.Footer;
                return info;
            }
            var ht = g.HitTest(p.X, p.Y);
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = ht.RowIndex;
                    info.Column = g.Columns[ht.ColumnIndex].Tag as GridColumn;
                    info.HitTest = GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = ht.RowIndex;
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = g.Columns[ht.ColumnIndex].Tag as GridColumn;
                    info.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnPanel;
                    break;
                default:
                    info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public bool Handled { get; set; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public int RelationIndex { get; set; }
        public System.Collections.IList ChildList { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum GridAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnPanel, ColumnEdge, GroupPanel, Footer, EmptyRow, RowPreview, FilterPanel, VScrollBar, HScrollBar }

    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public DevExpress.XtraGrid.Views.Base.BaseView View { get; internal set; }
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public bool IsValid => HitTest != GridHitTest.None;
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InDataRow => InRow && RowHandle >= 0;
        public bool InGroupRow => false;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InGroupPanel => HitTest == GridHitTest.GroupPanel;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel;
        public bool InGroupColumn => false;
        public bool InRowIndicator => HitTest == GridHitTest.RowIndicator;
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>Card view: the same rows and columns, shown as a table.</summary>
    public class CardView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public CardView() { }
        public CardView(GridControl grid) : base(grid) { }
        public string CardCaptionFormat { get; set; }
        public int CardWidth { get; set; } = 200;
        public int CardInterval { get; set; }
        public int MaximumCardColumns { get; set; } = -1;
        public int MaximumCardRows { get; set; } = -1;
        public int FocusedCardTopFieldIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Layout view: the same rows and columns, shown as a table.</summary>
    public class LayoutView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : base(grid) { }
        public string CardCaptionFormat { get; set; }
        public int CardMinSize { get; set; }
    }
}
