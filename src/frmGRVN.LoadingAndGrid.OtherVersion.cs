/*
 * Fills and drives a goods-received voucher form. It builds receiving lines from a stock transfer
 * request, or reloads a saved voucher with its lines, serial numbers and order back-order lines.
 * Grid edits on a normal voucher reprice the edited line and check for over-receipt, and a row
 * update recalculates the header totals. Saving commits the header through the shared data context
 * FDB, runs the payables form, marks the source transfer or order, takes the pool number, saves
 * lines and then reloads the voucher from the database. GVH, GRVLines, FDB and the binding sources
 * are form state shared by all of these methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MelvinixAccount.Classes.TaxTypes;
using MiraLin.Classes;
using MelvinixDataLib;
using MelvinixPrinting.Classes;
using MelvinixTransfers;
using melvinix;
using static MiraLin.Classes.eNums;
using static MelvinixDataLib.eNums;
using static MelvinixDataLib.NumberPool;

namespace MiraLin
{
    public partial class frmGRVN : XtraForm
    {
        #region "Setup"

        /// <summary>
        /// Load Stock Transfer Request
        /// </summary>
        /// <param name="TRNumber">Transfer Request Number</param>
        /// <param name="ReqBranch">Requesting Branch</param>
        void LoadStockTransferRequest(string TRNumber, string ReqBranch)
        {
            tabInv.TabPages[0].Show();

            try
            {
                // Filled from the transit rows of this request and branch, then folded into one
                // receiving line per item code.
                List<TransferStockInTransit> STR = new List<TransferStockInTransit>();

                using (TransfersDataContext DB = new TransfersDataContext())
                {
                    TransferRequestHeader TR = new TransferRequestHeader();
                    // The request header is looked up only to copy its IBT number onto the voucher
                    // header as the invoice number.
                    TR = DB.TransferRequestHeaders
                        .Where(x => x.TRNumber == TRNumber && x.FromBranchCode == ReqBranch)
                        .FirstOrDefault();

                    GVH.InvoiceNo = TR.IBTNumber;

                    STR = DB.TransferStockInTransits.Where(x => x.RequestingBranch == ReqBranch && x.TRNumber == TRNumber).ToList();
                    // The warehouse comes from the first transit row, so at least one row is
                    // needed; with none, indexing throws and the catch below shows the error.
                    GVH.WarehouseShortName = STR[0].RequestingWareHouse;

                    // A fresh list is bound before the loop so lines from any earlier load are not
                    // merged into this one.
                    GRVLines = new List<GRVLine>();
                    bsGRVLine.DataSource = GRVLines;

                    foreach (var item in STR)
                    {
                        bool IsSerial = item.IsSerialItem;

                        // When an item code repeats in the transit rows, the existing line's
                        // BackOrder is raised by that row's supplied quantity and no second line is added. Earlier rows from
                        // this loop can be found because the binding source is re-pointed at
                        // GRVLines at the end of each pass.
                        GRVLine L = bsGRVLine.List.OfType<GRVLine>().ToList().Find(f => f.PartNumber == item.ItemCode);
                        // Find returns null when the code is new, and IndexOf of null gives -1,
                        // which selects the new-line branch.
                        int x = bsGRVLine.IndexOf(L);

                        if (x > -1)
                        {
                            bsGRVLine.Position = x;
                            GRVLine Line = new GRVLine();
                            Line = (GRVLine)bsGRVLine.Current;
                            // For example, two transit rows for one item with supplied quantities
                            // 3 and 2 end as a single line with BackOrder 5.
                            Line.BackOrder = Line.BackOrder + Convert.ToDouble(item.SupplyingQty);
                        }
                        else
                        {
                            // The item's tax percentage, looked up against the form's tax type
                            // list, drives both the markup below and the line's TAX field.
                            double tax = (double)InventoryDLLINQ.GetItemTAXPercentage(item.ItemCode, this.TaxTypeList);

                            GRVLine glraGRVLine = new GRVLine();
                            glraGRVLine.GRVNumber = GVH.GRVNumber;
                            glraGRVLine.PartNumber = item.ItemCode;
                            glraGRVLine.Description = item.Description;
                            // Received quantity starts at zero for the user to enter; the supplied
                            // quantity is held in BackOrder and is the limit checked in
                            // CurrencyManager_ItemChanged.
                            glraGRVLine.Qty = 0;
                            glraGRVLine.Price = Convert.ToDouble(item.SupplyingCost);
                            glraGRVLine.Warehouse = item.RequestingWareHouse;
                            glraGRVLine.InventoryType = InventoryDLLINQ.GetItemInventoryType(item.ItemCode);
                            glraGRVLine.BOQty = 0;
                            glraGRVLine.BONumber = "";
                            glraGRVLine.BackOrder = Convert.ToDouble(item.SupplyingQty);
                            glraGRVLine.Discount = 0;
                            glraGRVLine.DiscountedTotal = 0;
                            glraGRVLine.NotONotR = false;
                            glraGRVLine.ShortSupply = false;
                            glraGRVLine.Total = 0;
                            // A stored cost or selling price of zero is replaced by 1, so the
                            // markup formula below never divides by zero.
                            glraGRVLine.LastReceivedCost = InventoryDLLINQ.GetLastReceivedCostInventory(item.ItemCode) == 0 ? 1 : InventoryDLLINQ.GetLastReceivedCostInventory(item.ItemCode);
                            glraGRVLine.CurrentSelling = InventoryDLLINQ.GetSellingPriceInventory(item.ItemCode) == 0 ? 1 : InventoryDLLINQ.GetSellingPriceInventory(item.ItemCode);

                            if (glraGRVLine.LastReceivedCost == 0 || glraGRVLine.CurrentSelling == 0)
                            {
                                glraGRVLine.CurrentMarkup = 1;
                            }
                            else
                            {
                                // Markup is taken on the tax-exclusive selling price. For example,
                                // tax 15, selling 115 and cost 80 give 115 / 1.15 = 100, then (100
                                // - 80) / 80 * 100 = 25.
                                glraGRVLine.CurrentMarkup =
                                    tax > 0
                                    ? Math.Round(((double)glraGRVLine.CurrentSelling / ((tax / 100) + 1) - Convert.ToDouble(glraGRVLine.LastReceivedCost)) / Convert.ToDouble(glraGRVLine.LastReceivedCost) * 100, 2)
                                    : Math.Round(((double)glraGRVLine.CurrentSelling - Convert.ToDouble(glraGRVLine.LastReceivedCost)) / Convert.ToDouble(glraGRVLine.LastReceivedCost) * 100, 2);
                            }

                            glraGRVLine.SuggestedRetail = glraGRVLine.CurrentSelling;
                            // Marks the line as coming from an order or transfer, which stops
                            // gvGRVLines_ShowingEditor from opening its delete editor.
                            glraGRVLine.IsFromPO = true;

                            glraGRVLine.CurrentOnHand = InventoryDL.GetInventoryWHOHQty(item.ItemCode, item.RequestingWareHouse, null);
                            glraGRVLine.TAX = tax;
                            glraGRVLine.IsAlias = false;
                            glraGRVLine.Colour = "NA";
                            glraGRVLine.Size = "NA";
                            glraGRVLine.AliasItemcode = "NA";

                            GRVLines.Add(glraGRVLine);
                        }

                        bsGRVLine.DataSource = GRVLines;
                    }

                    btnSupplier.Visible = true;
                    btnSave.Enabled = true;
                    // Requires the header's IsConsignment to hold a value; a null throws and is
                    // reported by the catch.
                    IsConsignment = GVH.IsConsignment.Value;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString(), "Error Loading Stock Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// existing GRV
        /// </summary>
        /// <param name="GRVNum">GRV number</param>
        public void existingGRV(string GRVNum)
        {
            try
            {
                bsGRVHeader.Clear();
                bsGRVLine.Clear();

                // A new context replaces the form's FDB; the header and lines read through it stay
                // tracked, so the SubmitChanges in btnSave_Click writes edits made to them.
                FDB = new MelvinixDataContext();

                GVH = new GRVHeader();
                GVH = FDB.GRVHeaders.Where(T => T.GRVNumber == GRVNum).FirstOrDefault();

                // A number that matches no voucher disposes and closes the form instead of binding
                // anything.
                if (GVH != null)
                {
                    bsGRVHeader.DataSource = GVH;
                    SupplierNumber = GVH.SupplierNumber;
                    SelectedPONumber = GVH.OrderNumber;

                    // Cancelling is offered only when both the master and accounting flags are
                    // set.
                    if (PubClass.IsMaster == true && PubClass.Accounting == true)
                    {
                        btnCancelGRV.Visible = true;
                    }
                    else
                    {
                        btnCancelGRV.Visible = false;
                    }

                    GRVLines = new List<GRVLine>();
                    GRVLines = FDB.GRVLines.Where(x => x.GRVNumber == GRVNum).ToList();
                    bsGRVLine.DataSource = GRVLines;

                    GRVSerialLines = new List<InventorySerialNumber>();
                    GRVSerialLines = FDB.InventorySerialNumbers.Where(x => x.GRVNumber == GRVNum).ToList();
                    bsInventorySerialNumber.DataSource = GRVSerialLines;

                    if (GRVSerialLines.Count > 0)
                    {
                        // The print button is shown only when the voucher has serial numbers
                        // stored against it.
                        btnPrint350A.Visible = true;
                    }
                    else
                    {
                        btnPrint350A.Visible = false;
                    }

                    // IsSerialItemsinGRV also replaces GRVLines with the lines now in the binding
                    // source.
                    if (IsSerialItemsinGRV() == true)
                    {
                        btnCaptureSerialNumbers.Visible = true;
                    }
                    else
                    {
                        btnCaptureSerialNumbers.Visible = false;
                    }

                    // These run after lines and serials are bound, so the buttons, grid and scan
                    // line see the loaded voucher.
                    SetButtons();
                    SetUpGrid();
                    UnLoadScanLine();

                    // An empty order number skips the back-order lines.
                    if (SelectedPONumber != "")
                    {
                        LoadBOLines();
                    }
                }
                else
                {
                    XtraMessageBox.Show("GRV not found!", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Dispose();
                    Close();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString(), "Error Loading GRV", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void LoadBOLines()
        {
            // Loads the back-order rows of the selected order through the current FDB context into
            // their binding source.
            bsOrderLineBO.DataSource = FDB.OrderLineBOs.Where(x => x.OrderNumber == SelectedPONumber).ToList();
        }

        bool IsSerialItemsinGRV()
        {
            bool Serial = false;

            // GRVLines is rebuilt from the bound list as a side effect, so later code sees the
            // same lines as the grid.
            GRVLines = bsGRVLine.List.OfType<GRVLine>().ToList();

            foreach (var item in GRVLines)
            {
                // Stops at the first line whose trimmed part number is a serial item; an empty
                // list returns false.
                if (InventoryDL.IsSerialInvItem(item.PartNumber.Trim()) == true)
                {
                    Serial = true;
                    break;
                }
            }

            return Serial;
        }

        #endregion

        #region "List Manager"

        void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            // Repricing runs only for normal vouchers, and not while a new line is being added.
            if (GType == GRVType.Normal && AddingNewLine == false)
            {
                // An index of -1 reports a change to the whole list rather than to one item, so
                // there is no current line to reprice.
                if (e.Index == -1)
                {
                    return;
                }

                // A saved voucher is not repriced or checked for over-receipt.
                if (IsSaved == false)
                {
                    try
                    {
                        GRVLine l = (GRVLine)((CurrencyManager)sender).Current;

                        // Once the user accepts an over-receipt, NotONotR is true and later edits
                        // of that line skip this prompt.
                        if (l.Qty > l.BackOrder && l.NotONotR == false)
                        {
                            DialogResult Dlg = XtraMessageBox.Show("The quantity received is more than the quantity ordered! A CCV will be created for this item. Do you want to continue?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (Dlg == DialogResult.Yes)
                            {
                                l.NotONotR = true;
                            }
                            else
                            {
                                // Declining caps the received quantity at the outstanding
                                // BackOrder quantity.
                                l.NotONotR = false;
                                l.Qty = l.BackOrder;
                            }
                        }

                        // DiscountedTotal already includes the quantity. For example, Qty 4, Price
                        // 25 and Discount 10 give Total 100 and DiscountedTotal 100 - 10 = 90.
                        l.Total = l.Qty * l.Price;
                        l.DiscountedTotal = (double)l.Total - (double)l.Total * l.Discount / 100;

                        // renew suggested retail price
                        l.SuggestedRetail = InventoryDLLINQ.RoundSell((double)l.Price * (((double)l.CurrentMarkup / 100) + 1) * ((l.TAX / 100) + 1));

                        gvGRVLines.RefreshData();
                    }
                    catch (System.Exception)
                    {

                    }
                }
            }
        }

        #endregion

        #region "form control"

        void btnClose_Click(object sender, EventArgs e)
        {
            if (IsSaved == false)
            {
                // Only an unsaved new voucher asks for confirmation; answering No keeps the form
                // open.
                if (IsNewGRV == true)
                {
                    DialogResult Dlg = XtraMessageBox.Show("New GRV not saved! Do you want to cancel this GRV?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (Dlg == DialogResult.Yes)
                    {
                        // Releases the reserved voucher number so it is not left held by a voucher
                        // that was never saved.
                        CancelPoolNumber(GRVNum, PoolField, NumberType.GoodsReceivedVoucher);

                        ClosedByButon = true;
                        Close();
                    }
                }
                else
                {
                    ClosedByButon = true;
                    Close();
                }
            }
            else
            {
                ClosedByButon = true;
                Close();
            }
        }

        void gvGRVLines_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // SelectedRow is kept current by this and the two click handlers so
            // bbtnItemcode_ButtonClick reads the row the user is on.
            SelectedRow = e.FocusedRowHandle;
        }

        void gvGRVLines_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        void gvGRVLines_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// make sure all texts inlines selected when click into a cell
        /// </summary>
        void gvGRVLines_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Lines that come from an order or transfer cannot be deleted. Only manually added
            // lines can. The delete editor is shared by all rows, so it is refused row by row.
            if (gvGRVLines.FocusedColumn.FieldName == "colDelete" && ((GRVLine)gvGRVLines.GetFocusedRow()).IsFromPO)
            {
                e.Cancel = true;
                return;
            }
            // The editor does not exist yet while ShowingEditor runs, so selecting its text is
            // posted to run after the editor opens.
            BeginInvoke(new Action(() =>
            {
                gvGRVLines.ActiveEditor.SelectAll();
            }));
        }

        void gvGRVLines_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            SelectedRow = e.RowHandle;
            // Records the column handle of the edited cell along with its row.
            CurrentCell = e.Column.ColumnHandle;
        }

        void gvGRVLines_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // Header totals are recalculated after each committed row, not on every cell change.
            CalculateLineTotals();
        }

        //Recalulate Grid Totals
        void CalculateLineTotals()
        {
            try
            {
                #region Calculations

                // Lines are read from the binding source so rows added or edited in the grid are
                // counted.
                List<GRVLine> L = bsGRVLine.List.OfType<GRVLine>().ToList();
                double SubTotal = 0;
                double VAT = 0;
                double Exclusive = 0;
                bool NoVat = GVH.NoVat;
                double DiscountPerc = (double)GVH.DiscountPerc;
                double DiscountAmount = 0;


                foreach (GRVLine GRVL in L)
                {
                    if (GRVL.PartNumber != null)
                    {
                        // LineTotal is not used in the sums below; DiscountedTotal already holds
                        // quantity times price less discount.
                        double LineTotal = Convert.ToDouble(GRVL.DiscountedTotal) * Convert.ToDouble(GRVL.Qty);
                        double Tax = GRVL.TAX;
                        double Exc = Convert.ToDouble(GRVL.DiscountedTotal);
                        double LineVat = 0;
                        double LineExcl = 0;

                        // Per-line VAT is computed only when the header's NoVat flag is true and
                        // the line tax is above zero; in every other case the line adds no VAT.
                        if (NoVat == false)
                        {
                            LineVat = 0;
                            LineExcl = Exc;
                        }
                        else
                        {
                            if (Tax > 0)
                            {
                                // For example, Exc 90 at tax 15 gives 90 * 1.15 - 90 = 13.5 of
                                // VAT.
                                LineVat = Exc * ((Tax / 100) + 1) - Exc;
                                LineExcl = Exc;
                            }
                            else
                            {
                                LineVat = 0;
                                LineExcl = Exc;
                            }
                        }

                        SubTotal += Exc;
                        VAT += LineVat;
                        Exclusive += LineExcl;
                    }
                }

                #endregion

                gvGRVLines.RefreshData();

                // Non-numeric or empty text is read as zero.
                double txtPerc;
                double.TryParse(txtDiscountPerc.Text, out txtPerc);

                // With a discount percentage entered, the totals are left to CalculateDiscountPerc
                // or CalculateDiscountByAmount, and the sums above are not written to the header.
                if (txtPerc > 0)
                {
                    if (DiscountByAmount == false)
                    {
                        CalculateDiscountPerc();
                    }
                    else
                    {
                        CalculateDiscountByAmount();
                    }
                }
                else
                {
                    // The overall VAT rate is derived from the sums. For example, SubTotal 200 and
                    // VAT 15 give 7.5 percent, so VAT stays 15, Exclusive is 200 and Inclusive is
                    // 215, since DiscountAmount is zero on this path.
                    double TempVar = SubTotal == 0 ? 0 : (double)(VAT / SubTotal * 100);
                    VAT = Math.Round((double)(SubTotal - DiscountAmount) * (Convert.ToDouble(TempVar) / 100), 2);
                    Exclusive = Math.Round((double)(SubTotal - DiscountAmount), 2);

                    double Inclusive = Exclusive + VAT;

                    GVH.SubTotal = Math.Round(SubTotal, 2);
                    GVH.Discount = DiscountAmount;
                    GVH.Exclusive = Math.Round(Exclusive, 2);
                    GVH.VAT = Math.Round(VAT, 2);
                    GVH.Inclusive = Math.Round(Inclusive, 2);
                }

                // Any exception in the calculation is swallowed, leaving the header totals as they
                // were.
                gvGRVLines.UpdateTotalSummary();
            }
            catch (Exception)
            {
            }
        }

        void bbtnItemcode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Uses the row last recorded in SelectedRow to open that line's item in the inventory
            // view.
            string Code = gvGRVLines.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(Code);
        }

        void gvGRVLines_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The delete button of lines from an order or transfer is refused in
            // gvGRVLines_ShowingEditor, not here, as its editor is shared by all rows.
        }

        #endregion

        #region "Save"

        void btnSave_Click(object sender, EventArgs e)
        {     
            // The warning is shown only when variable costing is enabled, its date check is not
            // and the warning-disabled setting is true; answering No stops the save.
            if ((Inventories.IsInvVarCostAndDateEnabled() == false) && (Inventories.IsInvVarCostEnabled() == true) && (Inventories.IsInvVarCostWarningDisabled() == true))
            {
                DialogResult Dlg2 = XtraMessageBox.Show("The Inventory Variable Cost is Enabled but the final date has been reached..\n\n You may change the final date to a later date to add variable cost records..\n\n Do you want to continue without variable cost records?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (Dlg2 == DialogResult.No)
                {
                    return;
                }
            }

            // NaN never equals itself, so it is detected through its string form; either value
            // blocks the save.
            if (GRVLines.Any(x => x.CurrentMarkup == 0 || x.CurrentMarkup.ToString() == "NaN"))
            {
                XtraMessageBox.Show("Please check the Markup column for any 'NaN' or '0' values. Update the values to a valid markup percentage.", "Markup Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (txtInvoiceNumber.Text == "")
            {
                XtraMessageBox.Show("Please enter the Supplier's Invoice Number.", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DialogResult Dlg = XtraMessageBox.Show("Continue to save this GRV?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (Dlg == DialogResult.Yes)
                {
                    try
                    {
                        // Validate and EndEdit commit pending edits in the form's controls to the
                        // header before it is read back from the binding source.
                        Validate();
                        bsGRVHeader.EndEdit();

                        GVH = (GRVHeader)bsGRVHeader.Current;

                        GRVNum = GVH.GRVNumber;
                        PONumber = GVH.OrderNumber.Trim();

                        btnPrint.Enabled = true;
                        btnPreview.Enabled = true;
                        IsConsignment = GVH.IsConsignment.Value;

                        if (IsNewGRV)
                        {
                            // The header is inserted only for a new voucher whose number is not
                            // yet stored, so saving never queues a second insert for the same
                            // number.
                            bool Exists = FDB.GRVHeaders.Any(x => x.GRVNumber == GVH.GRVNumber);

                            //InsertOnSubmit if not already in DB
                            if (!Exists)
                            {
                                FDB.GRVHeaders.InsertOnSubmit(GVH);
                            }
                        }

                        // Header changes and other tracked changes in FDB are written here; they
                        // are not rolled back if a later step fails.
                        FDB.SubmitChanges();
                        FDB.GetChangeSet();

                        Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.NewAction, AuditTrail.ActionType.NewGRV, GRVNum.Trim(), AuditTrail.ObjectType.Method, txtOrderNumber.Text.Trim(), "", "", "GRV", null);

                        //AP Post
                        frmAccountsPayableN A = new frmAccountsPayableN();
                        A.GRVH = GVH;
                        A.InvoiceDate = (DateTime)GVH.SupplierInvDate;
                        // The payables form is shown modally with the header and its supplier
                        // invoice date; a null date throws at the cast and the error is shown by
                        // the catch.
                        A.ShowDialog();

                        string P1 = PubClass.PThisPeriod;

                        string Address2 = txtAdd1.Text.Trim() + ", " + txtAdd2.Text.Trim() + ", " + txtAdd3.Text.Trim() + ", " + txtAdd4.Text.Trim();

                        // A voucher loaded from a transfer request marks that request completed
                        // and transferred; any other voucher flags its order as received and
                        // raises its receipt count.
                        if (IsFromTransferRequest == true)
                        {
                            // This only happens if a purchase order was NOT used to produce the GRV
                            using (TransfersDataContext TDB = new TransfersDataContext())
                            {
                                #region GRV Accounting Transfers
                                TDB.ExecuteCommand("UPDATE TransferRequestHeader set Completed = 1, StockTransfered = 1 WHERE TRNumber = {0} AND FromBranchCode = {1}", TransferRequestNumber, RequestingBranchCode);
                                #endregion
                            }
                        }
                        else
                        { 
                            FDB.ExecuteCommand("UPDATE OrderHeader set GRV = 1, GRVCount = GRVCount + 1 WHERE OrderNumber = {0}", PONumber);
                        }

                        //Update number pool
                        if (IsNewGRV)
                        {
                            // Only a new voucher marks its pool number as used, matching the
                            // release in btnClose_Click for one that is cancelled.
                            SetAsUsedPoolNumber(PoolField, NumberType.GoodsReceivedVoucher);
                        }

                        #region Save GRV

                        SaveLines();

                        DialogResult Dlg2 = XtraMessageBox.Show("Do you want to print this GRV?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (Dlg2 == DialogResult.Yes)
                        {
                            SupplierStatement.PrintGRV(GVH.GRVNumber, false, UseAddress2);
                            btnPrintLabels.Visible = true;
                        }

                        // The flags are set before the reload so the form treats the voucher as
                        // saved and no longer new.
                        IsSaved = true;
                        IsNewGRV = false;

                        // The reload replaces FDB, GVH and the bound lines with the stored copies.
                        existingGRV(GVH.GRVNumber);

                        XtraMessageBox.Show("GRV Saved", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        //Back Order
                        if (IsBOrder == true)
                        {
                            // Back-order lines are saved and the customer notified only when
                            // IsBOrder is set, after the voucher has been reloaded.
                            SaveBOLines();
                            NotifyCustomer();
                        }

                        #endregion

                        // Sync to master is shown only when inter-branch use is allowed and the
                        // system maintenance flag is set.
                        btnSyncToMaster.Visible = AllowInterBranch && PubClass.SystemMaintenance ? true : false;
                    }
                    catch (Exception ex)
                    {
                        // The full exception text is shown, and the steps that had already
                        // finished stay in effect.
                        XtraMessageBox.Show(ex.ToString(), "GRV", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        #endregion
    }
}
