/*
 * Runs a supplier stock-count reconciliation screen. Get Stock loads one row per item for
 * SupplierNumber on a background worker, using the transaction start date and the count date, and
 * binds the rows to the grid. When the user edits an own or consignment count cell, the matching
 * variance is recomputed as count minus on-hand. Adjust Stock takes the bound rows and, on a
 * second worker, writes new warehouse quantities and transactions for each row with a non-zero
 * variance, and can add consignment credit or invoice records. SelectedRow is kept current by grid
 * events and tells the part button, the warehouse lookup and the right-click menu which row to act
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;


using MelvinixDataLib;
using MelvinixPrinting.Classes;

namespace MiraLin
{
    public partial class frmConsignmentStockAdjustment : XtraForm
    {
        /// <summary>
        /// Set by the caller before Get Stock is pressed. It filters the fetch, goes on every
        /// consignment record written, and is trimmed for printing.
        /// </summary>
        public string SupplierNumber = "";

        #region Private Variables
        /// <summary>
        /// Filled by the list worker and then bound to the grid; Print reports from this list.
        /// </summary>
        List<Inventories.ConsignmentStockAdj> ConsStockAdj = new List<Inventories.ConsignmentStockAdj>();
        Inventories.ConsignmentStockAdj ConsStockAdjItem = new Inventories.ConsignmentStockAdj();

        MelvinixDataContext DB = new MelvinixDataContext();

        List<InventoryDLLINQ.DivisionList> lstDivisions = new List<InventoryDLLINQ.DivisionList>();

        /// <summary>
        /// Grid row handle for the row being acted on. It is updated by focus changes, cell clicks,
        /// row clicks and right-clicks on the row indicator.
        /// </summary>
        int SelectedRow;
        DateTime CountDate;
        DateTime TransDate;
        int RowCount = 0;
        /// <summary>
        /// Copied from chkConsignment on the UI thread before the adjust worker starts, so the
        /// worker reads a field instead of the control.
        /// </summary>
        bool CreateConsignmentRecords = true;
        #endregion

        public frmConsignmentStockAdjustment()
        {
            InitializeComponent();
        }

        #region Form Functions & Procedures
        private void frmConsignmentStockAdjustment_Load(object sender, EventArgs e)
        {
            lstDivisions = MelvinixDataLib.InventoryDLLINQ.GetDivisionList();
            bsWarehouseList.DataSource = lstDivisions;

            CDate.EditValue = System.DateTime.Now;
            CTime.EditValue = System.DateTime.Now;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        private void btnGetStock_Click(object sender, EventArgs e)
        {
            // Combines the calendar day from CDate with the clock time from CTime. For example,
            // CTime at 09:21:06 gives a count moment of 09:21:06 on CDate's day; CDate's own time
            // part is dropped.
            CountDate = new DateTime(CDate.DateTime.Year, CDate.DateTime.Month, CDate.DateTime.Day, CTime.Time.Hour, CTime.Time.Minute, CTime.Time.Second);
            TransDate = FromDate.DateTime;

            // If a fetch is already running, the click is ignored and the dates just captured are
            // the ones the running fetch will read.
            if (!bgwLists.IsBusy)
            {
                pgpProcessSalesByStoc.Description = "Processing Stock...";
                pgpProcessSalesByStoc.Visible = true;
                bgwLists.RunWorkerAsync();
            }
        }

        private void bbtnPartNumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Reads the item code from SelectedRow rather than from the button's own editor, so
            // the focus and click handlers must already have set that row.
            Object ItemCode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode");

            clsFormView.ViewInventory(ItemCode.ToString().Trim());
        }

        private void gvStockAdjust_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvStockAdjust_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvStockAdjust_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        // AFTER CELL CHANGED
        bool IsAdjusting = false;
        private void gvStockAdjust_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!IsAdjusting)
            {
                int RowID = e.RowHandle;
                int colIndex = e.Column.ColumnHandle;
                // The column handle is the column's position in the view's column list. Position
                // 10 is OwnCountQty and 11 is ConsCountQty, the only two quantity columns the user
                // can edit. Changing that column order changes which edits trigger a
                // recalculation.
                switch (e.Column.ColumnHandle)
                {
                    // own qty
                    case 10:
                        double OwnOHQty = Convert.ToDouble(gvStockAdjust.GetRowCellValue(RowID, "OwnOHQty"));
                        double OwnCountQty = Convert.ToDouble(gvStockAdjust.GetRowCellValue(RowID, "OwnCountQty"));
                        // Variance is count minus on-hand: on-hand 12 and a count of 9 give -3.
                        // The grid's format rules then show OwnVarQty red because on-hand exceeds
                        // the count; a count of 15 would give +3 and green.
                        gvStockAdjust.SetRowCellValue(RowID, "OwnVarQty", (OwnCountQty - OwnOHQty));
                        break;
                    // cons qty
                    case 11:
                        double ConsOHQty = Convert.ToDouble(gvStockAdjust.GetRowCellValue(RowID, "ConsOHQty"));
                        double ConsCountQty = Convert.ToDouble(gvStockAdjust.GetRowCellValue(RowID, "ConsCountQty"));
                        // Uses the same count-minus-on-hand rule for consignment stock. Writing
                        // ConsVarQty raises this handler again, but that column's position is
                        // neither 10 nor 11, so it stops there.
                        gvStockAdjust.SetRowCellValue(RowID, "ConsVarQty", (ConsCountQty - ConsOHQty));
                        break;
                }
            }
        }

        private void leWarehouses_Closed(object sender, ClosedEventArgs e)
        {
            // The old value is read before the check so it can be put back if the chosen warehouse
            // is rejected.
            Object ItemCode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode");
            Object OldWarehouse = gvStockAdjust.GetRowCellValue(SelectedRow, "Warehouse");

            string NewWarehouse = ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue.ToString();

            // The new warehouse is accepted only if the item already exists in it; otherwise the
            // user is warned and the lookup returns to the previous warehouse.
            bool InWH = InventoryDL.IsItemInInvWH(ItemCode.ToString(), NewWarehouse);

            if (!InWH)
            {
                XtraMessageBox.Show("This item is not in the selected warehouse. Please select another warehouse.", "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = OldWarehouse.ToString();
            }
            
        }
        #endregion

        #region Background Workers
        private void bgwLists_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The fetched rows are stored in ConsStockAdj instead of e.Result; the returned value
            // is only a count.
            e.Result = ProcessList(worker, e);
        }

        private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long count = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // The list is replaced rather than cleared, so the grid keeps its old list
                    // until the completion handler rebinds it.
                    ConsStockAdj = new List<Inventories.ConsignmentStockAdj>();

                    ConsStockAdj = Inventories.GetSupplierConsAdj(SupplierNumber, TransDate, CountDate);
                }
                catch (Exception)
                {
                    // Rethrowing makes the BackgroundWorker hand the exception to
                    // RunWorkerCompleted as e.Error instead of ending the process.
                    throw;
                }
            }

            return count;
        }

        private void bgwLists_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the progress panel is hidden and the Adjust and Print buttons stay as
            // they were, so a failed fetch does not enable adjusting.
            if (e.Error != null)
            {
                pgpProcessSalesByStoc.Visible = false;
                XtraMessageBox.Show("The stock list could not be loaded: " + e.Error.Message, "Stock", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            btnAdjustSelectedStock.Visible = true;
            btnPrint.Visible = true;
            pgpProcessSalesByStoc.Visible = false;

            // The grid is rebound only here on the UI thread, because DoWork runs on a worker
            // thread and must not touch controls.
            bsConsignmentStockAdj.DataSource = ConsStockAdj;
        }
        #endregion
            
        private void btnAdjustSelectedStock_Click(object sender, EventArgs e)
        {
            DialogResult d = XtraMessageBox.Show("Continue to Adjust Stock on Hand Quantities?", "Adjust", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (d == DialogResult.Yes)
            {
                IsAdjusting = true;
                CreateConsignmentRecords = chkConsignment.Checked;

                int AdjCount = bsConsignmentStockAdj.Count;


                AdjustList = new List<Inventories.ConsignmentStockAdj>();
                // The rows are copied into AdjustList on the UI thread so the adjust worker
                // iterates its own list and never reads the BindingSource.
                AdjustList = bsConsignmentStockAdj.List.OfType<Inventories.ConsignmentStockAdj>().ToList();

                // If an adjustment is already running, nothing is queued and IsAdjusting stays
                // true until that run completes.
                if (!bgwAdjust.IsBusy)
                {
                    pgpProcessSalesByStoc.Description = "Adjusting Stock...";
                    pgpProcessSalesByStoc.Visible = true;
                    bgwAdjust.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Writes every quantity column and the warehouse of one row from a ConsignmentStockAdj, by
        /// field name, into the grid row CurRow.
        /// </summary>
        private void SetRowNewValues(Inventories.ConsignmentStockAdj STA, string Itemcode, int CurRow)
        {
            gvStockAdjust.SetRowCellValue(CurRow, "ConsGRVQty", STA.ConsGRVQty);
            gvStockAdjust.SetRowCellValue(CurRow, "ConsInvQty", STA.ConsInvQty);
            gvStockAdjust.SetRowCellValue(CurRow, "ConsCreditQty", STA.ConsCreditQty);
            gvStockAdjust.SetRowCellValue(CurRow, "InvoiceQty", STA.InvoiceQty);

            gvStockAdjust.SetRowCellValue(CurRow, "OwnQty", STA.OwnQty);
            gvStockAdjust.SetRowCellValue(CurRow, "ConsQty", STA.ConsQty);
            gvStockAdjust.SetRowCellValue(CurRow, "OwnOHQty", STA.OwnOHQty);
            gvStockAdjust.SetRowCellValue(CurRow, "ConsOHQty", STA.ConsOHQty);
            gvStockAdjust.SetRowCellValue(CurRow, "OwnCountQty", STA.OwnCountQty);
            gvStockAdjust.SetRowCellValue(CurRow, "ConsCountQty", STA.ConsCountQty);
            gvStockAdjust.SetRowCellValue(CurRow, "OwnVarQty", STA.OwnVarQty);
            gvStockAdjust.SetRowCellValue(CurRow, "ConsVarQty", STA.ConsVarQty);

            gvStockAdjust.SetRowCellValue(CurRow, "AfterOwn", STA.AfterOwn);
            gvStockAdjust.SetRowCellValue(CurRow, "AfterCons", STA.AfterCons);
            gvStockAdjust.SetRowCellValue(CurRow, "Warehouse", STA.Warehouse);
        }

        #region Adjust Methods
        private void bgwAdjust_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Adjust(worker, e);
        }

        List<Inventories.ConsignmentStockAdj> AdjustList = new List<Inventories.ConsignmentStockAdj>();

        /// <summary>
        /// Rows are processed in list order, and the own and consignment parts of a row are handled
        /// independently. A row with both variances at zero writes nothing.
        /// </summary>
        private long Adjust(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long count = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    int i = 0;
                    foreach (var SA in AdjustList)
                    {
                        bool Adjusted = false;
                        string ItemCode = SA.ItemCode;

                        if (Convert.ToDouble(SA.OwnVarQty) != 0)
                        {
                            string wh = SA.Warehouse;
                            // The new on-hand is the counted quantity plus AfterOwn; a count of 9
                            // with AfterOwn 2 stores 11 for this warehouse.
                            double OldQty = Convert.ToDouble(SA.OwnCountQty);
                            string SINV = Convert.ToDouble(SA.OwnVarQty) < 0 ? "-" : "+";
                            double a = SA.AfterOwn;

                            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(Convert.ToString(ItemCode), (OldQty + a), wh);
                            // The warehouse figure is updated first, and then the item total is
                            // recalculated from its warehouses, so the order of these calls
                            // matters.
                            InventoryDL.UpdateInventoryQtyFromWarehouse(Convert.ToString(ItemCode), "Consignment Stock Adj");
                            InventoryDL.InsertInventoryTransaction(wh, Convert.ToString(ItemCode), Convert.ToDouble(OldQty + a), "Adjustment");

                            Adjusted = true;
                        }

                        if (Convert.ToDouble(SA.ConsVarQty) != 0)
                        {
                            string wh = SA.Warehouse;
                            double OldQty = Convert.ToDouble(SA.ConsCountQty);
                            // The sign of the consignment variance, taken before OldQty is reused,
                            // chooses between a credit record and an invoice record below.
                            string SINV = Convert.ToDouble(SA.ConsVarQty) < 0 ? "-" : "+";
                            double a = SA.AfterCons;

                            InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(Convert.ToString(ItemCode), (OldQty + a), wh);
                            InventoryDL.UpdateInventoryQtyFromWarehouseCons(Convert.ToString(ItemCode), "Consignment Stock Adjust");
                            InventoryDL.InsertInventoryTransaction(wh, Convert.ToString(ItemCode), Convert.ToDouble(OldQty + a), "Cons Adjustment");

                            if (CreateConsignmentRecords)
                            {
                                // credit invoice

                                double LInvLine = InventoryDLLINQ.GetLastSellingInvLine(ItemCode);
                                double LAv = InventoryDLLINQ.GetLastReceivedCostInventory(ItemCode);

                                // The last selling invoice line price and the last received cost
                                // are fetched just above; the credit case uses only the cost, and
                                // the invoice case uses both.
                                switch (SINV)
                                {
                                    case "+":
                                        // The quantity is rebuilt from the variance itself. With
                                        // ConsVarQty +2 and AfterCons 0, the credit gets quantity
                                        // -2 and value -2 × LAv.
                                        OldQty = SA.ConsVarQty;

                                        Consignment.InsertConsignments("Cons Cred Adjustment", Consignment.DocType.Credit, ItemCode, (OldQty + a) * -1, LAv, ((OldQty + a) * LAv) * -1, "NONE", SupplierNumber, wh, ((OldQty + a) * LAv) * -1,
                                            "", false, "NA", "NA", "NA");

                                        break;
                                    case "-":
                                        // The negative variance is turned positive. With
                                        // ConsVarQty -3 and AfterCons 0, the invoice has quantity
                                        // 3 at LInvLine each, total 3 × LInvLine, and cost 3 ×
                                        // LAv.
                                        OldQty = SA.ConsVarQty * -1;

                                        Consignment.InsertConsignments("Cons Inv Adjustment", Consignment.DocType.Invoice, ItemCode, OldQty + a, LInvLine, LInvLine * (OldQty + a), "NONE", SupplierNumber, wh, LAv * (OldQty + a),
                                            "", false, "NA", "NA", "NA");
                                        break;
                                }
                            }

                            Adjusted = true;
                        }

                        i++;
                    }
                }
                catch (Exception)
                {
                    // An exception stops the loop at the failing row; writes for earlier rows
                    // remain, and RunWorkerCompleted reports the error.
                    throw;
                }
            }

            return count;
        }

        private void bgwAdjust_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Recalculation is re-enabled and the Adjust button is hidden whether or not the run
            // succeeded, so another adjustment needs a fresh Get Stock.
            IsAdjusting = false;
            btnAdjustSelectedStock.Visible = false;
            pgpProcessSalesByStoc.Visible = false;

            if (e.Error != null)
            {
                XtraMessageBox.Show("The stock adjustment did not complete: " + e.Error.Message, "Adjust", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// This and the two handlers below open the consignment list for the row's item and
        /// supplier, starting at FromDate, each for a single document type.
        /// </summary>
        private void bbtnGRVs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string ItemCode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode").ToString();

            frmConsignmentList Records = new frmConsignmentList();
            Records.PartNumber = ItemCode;
            Records.SupplierNumber = SupplierNumber;
            Records.DT = Consignment.DocType.GRV;
            Records.TransactionStartDate = FromDate.DateTime;
            Records.ShowDialog();
        }

        private void bbtnInvoices_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string ItemCode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode").ToString();

            frmConsignmentList Records = new frmConsignmentList();
            Records.PartNumber = ItemCode;
            Records.SupplierNumber = SupplierNumber;
            Records.DT = Consignment.DocType.Invoice;
            Records.TransactionStartDate = FromDate.DateTime;
            Records.ShowDialog();
        }

        private void bbtnCredits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string ItemCode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode").ToString();

            frmConsignmentList Records = new frmConsignmentList();
            Records.PartNumber = ItemCode;
            Records.SupplierNumber = SupplierNumber;
            Records.DT = Consignment.DocType.Credit;
            Records.TransactionStartDate = FromDate.DateTime;
            Records.ShowDialog();
        }

        private void gvStockAdjust_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gvStockAdjust.CalcHitInfo(e.Location);

            // The menu opens only for right-clicks on a row indicator, and SelectedRow is set from
            // that hit so the menu acts on the clicked row rather than the focused one.
            if (info.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator)
                return;

            SelectedRow = info.RowHandle;
            pmCons.ShowPopup(Control.MousePosition);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the list the grid was bound to on the last successful fetch; the button
            // appears only after such a fetch.
            ConsignmentUsageReport.PrintConsStockAdjustment(ConsStockAdj, SupplierNumber.Trim(), true);
        }
    }
}
