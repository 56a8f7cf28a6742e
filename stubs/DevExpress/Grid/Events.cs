// Stand-in for DevExpress (XtraGrid): the event arguments and handlers of the grid views.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRow, object row, object value, bool isGet)
        { Column = column; ListSourceRowIndex = listSourceRow; Row = row; Value = value; IsGetData = isGet; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string text, int listSourceRow)
        { RowHandle = rowHandle; Column = column; Value = value; DisplayText = text; ListSourceRowIndex = listSourceRow; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        /// <summary>
        /// GroupRowHandle is fixed at 0 and IsForGroupRow at false in this stub, so a handler can
        /// never tell a group-row request from a data-row one. In XtraGrid, IsForGroupRow is true
        /// when the display text is asked for a group row.
        /// </summary>
        public int GroupRowHandle => 0;
        public bool IsForGroupRow => false;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText, Exception exception)
        { RowHandle = rowHandle; Row = row; ErrorText = errorText; Exception = exception; }
        public int RowHandle { get; }
        public object Row { get; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; } = "Error";
        public Exception Exception { get; }
        public DevExpress.XtraEditors.Controls.ExceptionMode ExceptionMode { get; set; } = DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError;
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object value, string text, AppearanceObject appearance)
        { RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = text; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, Dirty = 4, GridFocused = 8 }
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance; State = state; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance, GridRowCellState state)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; State = state; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle, GridHitInfo hitInfo) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; HitInfo = hitInfo; }
        public int RowHandle { get; }
        public GridHitInfo HitInfo { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DevExpress.XtraGrid.Menu.GridViewMenu menu, GridHitInfo hitInfo, Point point)
        { MenuType = menuType; Menu = menu; HitInfo = hitInfo; Point = point; }
        public GridMenuType MenuType { get; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowCellCustomDrawEventArgs : DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object value, string text, AppearanceObject appearance) : base(rowHandle, column, value, text, appearance) { }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The grid's context menu: a list of items the PopupMenuShowing handler may add to; shown as a ContextMenuStrip.</summary>
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(DevExpress.XtraGrid.Views.Grid.GridView view) { View = view; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; }
    }
}
