/*
 * Drives the goods-received screen: the header sits in GVH and the editable lines in GRVLines,
 * bound through bsGRVLine. LoadStockTransferRequest builds fresh lines from in-transit stock,
 * while existingGRV reloads a saved GRV through the FDB context, which LoadBOLines reuses. Edits
 * flow from CurrencyManager_ItemChanged, which recomputes one line, to RowUpdated and
 * CalculateLineTotals, which rebuild the header totals. Scan counts live in ScannedQty under
 * ScanKey strings, shared by CountScan, the unbound Scanned column and its cell colouring. On
 * closing, an unsaved new GRV hands its number back to NumberPool.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin.Classes;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN : DevExpress.XtraEditors.XtraForm, IGRVForm
    {
        /// <summary>
        /// Header and lines are matched on the same request number, but the branch is checked
        /// against FromBranchCode on the header and RequestingBranch on the lines. If no header or
        /// no in-transit line is found, the dereference throws and the catch shows the exception
        /// message.
        /// </summary>
        private void LoadStockTransferRequest(string TRNumber, string ReqBranch)
        {
            tabInv.TabPages[0].Show();

            try
            {
                List<TransferStockInTransit> GRVStockLines = new List<TransferStockInTransit>();
                using (var mtDb = new MelvinixDataContext())
                {
                    TransferRequestHeader mtr = new TransferRequestHeader();
                    mtr = mtDb.TransferRequestHeaders.Where(x => x.TRNumber == TRNumber && x.FromBranchCode == ReqBranch).FirstOrDefault();
                    GVH.InvoiceNo = mtr.IBTNumber;

                    // Scan counts from any earlier load are dropped so the badges start at zero,
                    // and the Scanned column is shown next to Qty.
                    ScannedQty.Clear();
                    ShowScannedColumn(true);

                    GRVStockLines = mtDb.TransferStockInTransits.Where(x => x.RequestingBranch == ReqBranch && x.TRNumber == TRNumber).ToList();
                    // The header warehouse is taken from the first in-transit line only.
                    GVH.WarehouseShortName = GRVStockLines[0].RequestingWareHouse;
                    GRVLines = new List<GRVLine>();
                    bsGRVLine.DataSource = GRVLines;
                    foreach (TransferStockInTransit StockTransferLine in GRVStockLines)
                    {
                        // The search runs over whatever bsGRVLine is bound to; because the binding
                        // is reset to GRVLines at the end of every pass, a later in-transit line
                        // for an item already added finds that earlier line here.
                        GRVLine LocalDuplicateCheck = bsGRVLine.List.OfType<GRVLine>()
                            .ToList().Find(f => f.PartNumber == StockTransferLine.ItemCode);
                        int position = bsGRVLine.IndexOf(LocalDuplicateCheck);
                        if (position > -1)
                        {
                            // Moving Position is what makes Current return the matched line; it
                            // also moves the grid's focused row.
                            bsGRVLine.Position = position;
                            GRVLine gl = (GRVLine)bsGRVLine.Current;
                            // A repeat of an item raises the existing line's BackOrder by the
                            // SupplyingQty the repeat carries.
                            gl.BackOrder = gl.BackOrder + Convert.ToDouble(StockTransferLine.SupplyingQty);
                        }
                        else
                        {
                            double tax = Convert.ToDouble(InventoryDLLINQ.GetItemTAXPercentage(StockTransferLine.ItemCode, TaxTypeList));

                            GRVLine gl = new GRVLine();
                            gl.GRVNumber = GVH.GRVNumber;
                            gl.PartNumber = StockTransferLine.ItemCode;
                            gl.Description = StockTransferLine.Description;
                            // Qty starts at zero and BackOrder holds the supplied quantity;
                            // CurrencyManager_ItemChanged later compares the received Qty against
                            // that BackOrder.
                            gl.Qty = 0;
                            gl.Price = Convert.ToDouble(StockTransferLine.SupplyingCost);
                            gl.Warehouse = StockTransferLine.RequestingWareHouse;
                            gl.InventoryType = InventoryDLLINQ.GetItemInventoryType(StockTransferLine.ItemCode);
                            gl.BOQty = 0;
                            gl.BONumber = "";
                            gl.BackOrder = Convert.ToDouble(StockTransferLine.SupplyingQty);
                            gl.Discount = 0;
                            gl.DiscountedTotal = 0;
                            gl.NotONotR = false;
                            gl.ShortSupply = false;
                            gl.Total = 0;
                            // A zero last cost or selling price is replaced by 1, keeping the
                            // markup division below away from zero; each lookup is called twice.
                            gl.LastReceivedCost = InventoryDLLINQ.GetLastReceivedCostInventory(StockTransferLine.ItemCode) == 0 ? 1 : Convert.ToDouble(InventoryDLLINQ.GetLastReceivedCostInventory(StockTransferLine.ItemCode));
                            gl.CurrentSelling = InventoryDLLINQ.GetSellingPriceInventory(StockTransferLine.ItemCode) == 0 ? 1 : InventoryDLLINQ.GetSellingPriceInventory(StockTransferLine.ItemCode);
                            if ((double)gl.LastReceivedCost == 0d || (double)gl.CurrentSelling == 0d)
                            {
                                gl.CurrentMarkup = 1d;
                            }
                            else
                            {
                                // Markup is the margin on cost with tax first removed from the
                                // selling price. Example: selling 115, tax 15, cost 80 gives 115 /
                                // 1.15 = 100, then (100 - 80) / 80 * 100 = 25. Without tax the
                                // same figures give (115 - 80) / 80 * 100 = 43.75.
                                gl.CurrentMarkup = tax > 0
                                    ? Math.Round((((double)gl.CurrentSelling / ((tax / 100) + 1)) - Convert.ToDouble(gl.LastReceivedCost)) / Convert.ToDouble(gl.LastReceivedCost) * 100, 2)
                                    : Math.Round(((double)gl.CurrentSelling - Convert.ToDouble(gl.LastReceivedCost)) / Convert.ToDouble(gl.LastReceivedCost) * 100, 2);
                            }
                            gl.SuggestedRetail = gl.CurrentSelling;
                            // IsFromPO disables the row's delete button and makes the line's
                            // BackOrder count toward the ordered figure used to colour the Scanned
                            // cell.
                            gl.IsFromPO = true;
                            gl.CurrentOnHand = InventoryDL.GetInventoryWHOHQty(StockTransferLine.ItemCode, StockTransferLine.RequestingWareHouse);
                            gl.TAX = tax;
                            gl.IsAlias = false;
                            gl.Colour = "NA";
                            gl.Size = "NA";
                            gl.AliasItemcode = "NA";

                            GRVLines.Add(gl);
                        }
                        // Rebinding on every pass is what lets the duplicate check above see the
                        // lines added so far.
                        bsGRVLine.DataSource = GRVLines;
                    }

                    btnSupplier.Visible = true;
                    btnSave.Enabled = true;
                    // IsConsignment.Value throws when the header value is null, which lands in the
                    // catch.
                    IsConsignment = GVH.IsConsignment.Value;
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString(), "Error Loading Stock Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reopens a saved GRV into a new FDB context that stays on the form, so LoadBOLines
        /// queries through the same context. A missing GRV shows a message and closes the form; any
        /// exception is shown in a message.
        /// </summary>
        public void existingGRV(string GRVNum)
        {
            try
            {
                bsGRVHeader.Clear();
                bsGRVLine.Clear();
                FDB = new MelvinixDataContext();
                GVH = new GRVHeader();
                GVH = FDB.GRVHeaders.Where(T => T.GRVNumber == GRVNum).FirstOrDefault();
                if (GVH != null)
                {
                    bsGRVHeader.DataSource = GVH;
                    SupplierNumber = GVH.SupplierNumber;
                    SelectedPONumber = GVH.OrderNumber;


                    // The cancel button follows the CancelGRV flag on PubClass.
                    if (melvinix.PubClass.CancelGRV)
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

                    // The 350A print button appears only when the GRV has serial-number rows.
                    if (GRVSerialLines.Count > 0)
                    {
                        btnPrint350A.Visible = true;
                    }
                    else
                    {
                        btnPrint350A.Visible = false;
                    }

                    // This check reads bsGRVLine, so it depends on the binding made just above.
                    if (IsSerialItemsinGRV())
                    {
                        btnCaptureSerialNumbers.Visible = true;
                    }
                    else
                    {
                        btnCaptureSerialNumbers.Visible = false;
                    }

                    SetButtons();

                    SetUpGrid();

                    UnLoadScanLine();

                    // A reopened GRV hides the scan badges, which are only shown for receipts
                    // built from a transfer request.
                    ShowScannedColumn(false);

                    // Back-order lines are loaded only when the header carries an order number.
                    if (SelectedPONumber != "")
                    {
                        LoadBOLines();
                    }
                }
                else
                {
                    XtraMessageBox.Show("GRV not found!", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    base.Dispose();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString(), "Error Loading GRV", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadBOLines()
        {
            bsOrderLineBO.DataSource = FDB.OrderLineBOs.Where(x => x.OrderNumber == SelectedPONumber).ToList(); ;
        }

        /// <summary>
        /// Returns true at the first line whose trimmed PartNumber is a serial item. As a side
        /// effect it replaces GRVLines with a copy of the bound list.
        /// </summary>
        private bool IsSerialItemsinGRV()
        {
            bool serialItems = false;
            GRVLines = bsGRVLine.List.OfType<GRVLine>().ToList();
            foreach (GRVLine gl in GRVLines)
            {
                if (InventoryDL.IsSerialInvItem(gl.PartNumber.Trim()))
                {
                    serialItems = true;
                    break;
                }
            }
            return serialItems;
        }

        /// <summary>
        /// Reacts only for stock GRVs, while no new line is being added and before saving. An Index
        /// of -1 reports a change to the list as a whole rather than to a single row, so it is
        /// ignored.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (GType == eNums.GRVType.Stock && AddingNewLine == false)
            {
                if (e.Index == -1)
                {
                    return;
                }
                else
                {
                    if (!IsSaved)
                    {
                        try
                        {
                            GRVLine gl = (GRVLine)((CurrencyManager)sender).Current;
                            // An over-receipt is questioned once. Yes flags the line NotONotR, and
                            // later edits on it are not asked about again; No caps Qty at
                            // BackOrder.
                            if (gl.Qty > gl.BackOrder)
                            {
                                if (gl.NotONotR == false)
                                {
                                    if (XtraMessageBox.Show("The quantity received is more than the quantity ordered! A CCV will be created for this item. Do you want to continue?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        gl.NotONotR = true;
                                    }
                                    else
                                    {
                                        gl.NotONotR = false;
                                        gl.Qty = gl.BackOrder;
                                    }

                                }
                            }
                            // Example: Qty 4 at Price 25 gives Total 100, and a 10 % Discount
                            // makes DiscountedTotal 90. With markup 25 and TAX 15, suggested
                            // retail is RoundSell(25 * 1.25 * 1.15) = RoundSell(35.9375).
                            gl.Total = gl.Qty * gl.Price;
                            gl.DiscountedTotal = gl.Total.Value - gl.Total.Value * gl.Discount / 100;
                            gl.SuggestedRetail = InventoryDLLINQ.RoundSell(gl.Price.Value * ((double)gl.CurrentMarkup / 100 + 1) * (gl.TAX / 100 + 1));
                            gvGRVLines.RefreshData();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ClosedByButon = true;
            this.Close();
        }

        /// <summary>
        /// Acts only on an unsaved new GRV that still holds a number. A user close asks first, and
        /// answering No cancels the close and keeps the number. Any other close reason returns the
        /// number without asking. NumberGivenBack stops a second return if closing runs again.
        /// </summary>
        private void frmGRVN_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsSaved)
            {
                if (IsNewGRV)
                {
                    if (!NumberGivenBack && !string.IsNullOrEmpty(GRVNum))
                    {
                        if (e.CloseReason == CloseReason.UserClosing)
                        {
                            if (XtraMessageBox.Show("New GRV not saved! Do you want to cancel this GRV?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        NumberPool.CancelPoolNumber(GRVNum, PoolField, NumberPool.NumberType.GetGRVNum);
                        NumberGivenBack = true;
                    }
                }
            }
        }

        /// <summary>
        /// SelectedRow is kept current by the focus, click and value-change handlers; the item-code
        /// button reads it.
        /// </summary>
        private void gvGRVLines_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvGRVLines_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvGRVLines_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvGRVLines_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The delete editor is shared by all rows, so a line from the request is refused it
            // here, row by row.
            if (gvGRVLines.FocusedColumn.FieldName == "colDelete" && ((GRVLine)gvGRVLines.GetFocusedRow()).IsFromPO)
            {
                e.Cancel = true;
                return;
            }
            // The editor is not open yet while ShowingEditor runs, so SelectAll is posted to run
            // once it is shown.
            this.BeginInvoke(new Action(() => { gvGRVLines.ActiveEditor.SelectAll(); }));
        }

        private void gvGRVLines_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            SelectedRow = e.RowHandle;
            CurrentCell = e.Column.ColumnHandle;
        }

        private void gvGRVLines_RowUpdated(object sender, RowObjectEventArgs e)
        {
            CalculateLineTotals();
        }

        /// <summary>
        /// Sums DiscountedTotal over lines that have a PartNumber. Line VAT is added only when
        /// GVH.NoVat is true and the line's TAX is above zero. Example: 90 at 15 % gives 90 * 1.15
        /// - 90 = 13.5 VAT.
        /// </summary>
        private void CalculateLineTotals()
        {
            try
            {
                List<GRVLine> Lines = bsGRVLine.List.OfType<GRVLine>().ToList();
                double subtot = 0;
                double vat = 0;
                double totExclVat = 0;

                bool noVat = GVH.NoVat;
                var discPerc = GVH.DiscountPerc.GetValueOrDefault();

                double discountAmount = 0;

                foreach (GRVLine line in Lines)
                {
                    if (line.PartNumber != null)
                    {
                        double lineDiscounted = Convert.ToDouble(line.DiscountedTotal);
                        double taxPerc = line.TAX;

                        double LineVat;
                        double LineTotalExclVat;

                        if (noVat)
                        {
                            if (taxPerc > 0)
                            {
                                LineVat = (lineDiscounted * ((taxPerc / 100) + 1) - lineDiscounted);
                                LineTotalExclVat = lineDiscounted;
                            }
                            else
                            {
                                LineVat = 0;
                                LineTotalExclVat = lineDiscounted;
                            }
                        }
                        else
                        {
                            LineVat = 0;
                            LineTotalExclVat = lineDiscounted;
                        }

                        subtot += lineDiscounted;
                        vat += LineVat;
                        totExclVat += LineTotalExclVat;
                    }
                }

                gvGRVLines.RefreshData();

                // When the discount box is above zero, the header totals are left to
                // CalculateDiscountPerc or CalculateDiscountByAmount, chosen by DiscountByAmount,
                // and the sums above are not written.
                if (double.TryParse(txtDiscountPerc.Text, out double discBox) && discBox > 0)
                {
                    if (!DiscountByAmount)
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

                    // The VAT is turned into an effective rate and then
                    // applied again to the subtotal. Example: lines of 90 at 15 % and 210 at 0 %
                    // give 13.5 / 300 = 4.5 %, so 300 * 0.045 = 13.5, and inclusive comes to
                    // 313.5. discountAmount is always zero on this path.
                    double effectiveVatRate = subtot == 0 ? 0 : vat / subtot * 100;

                    vat = Math.Round((subtot - discountAmount) * (effectiveVatRate / 100), 2);


                    totExclVat = Math.Round(subtot - discountAmount, 2);
                    double totIncl = totExclVat + vat;

                    GVH.SubTotal = Math.Round(subtot, 2);
                    GVH.Discount = discountAmount;
                    GVH.Exclusive = Math.Round(totExclVat, 2);
                    GVH.VAT = Math.Round(vat, 2);
                    GVH.Inclusive = Math.Round(totIncl, 2);

                }

                gvGRVLines.UpdateTotalSummary();
                bsGRVHeader.ResetBindings(false);
            }
            catch (Exception)
            {
            }
        }

        private void bbtnItemcode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string itemcode = gvGRVLines.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(itemcode);
        }

        /// <summary>
        /// The Scanned value comes from ScannedOnRow. The delete button of lines that came from
        /// the request is refused in gvGRVLines_ShowingEditor.
        /// </summary>
        private void gvGRVLines_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "colScanned" && e.IsGetData)
            {
                e.Value = ScannedOnRow(e.Row as GRVLine);
            }
        }

        /// <summary>
        /// The prefixes keep an alias code from matching an item code with the same text. Example:
        /// an alias line with AliasItemcode " AB1" keys as "A|AB1". A blank alias, or "NA", falls
        /// back to "I|" plus the trimmed part number.
        /// </summary>
        private static string ScanKey(string partNumber, bool isAlias, string aliasItemcode)
        {
            string alias = (aliasItemcode ?? "").Trim();
            if (isAlias && alias.Length > 0 && alias != "NA")
            {
                return "A|" + alias;
            }
            return "I|" + (partNumber ?? "").Trim();
        }

        private static string ScanKey(GRVLine line)
        {
            return ScanKey(line.PartNumber, line.IsAlias, line.AliasItemcode);
        }

        private void CountScan(string key)
        {
            // A missing key leaves count at zero, so the first scan stores 1. The grid is
            // refreshed only while the column is visible.
            ScannedQty.TryGetValue(key, out double count);
            ScannedQty[key] = count + 1;
            if (colScanned.Visible)
            {
                gvGRVLines.RefreshData();
            }
        }

        /// <summary>
        /// Returns a boxed decimal for the grid; null leaves the cell blank.
        /// </summary>
        private object ScannedOnRow(GRVLine line)
        {
            if (line == null)
            {
                return null;
            }

            string key = ScanKey(line);

            // Only the first line carrying an item shows the badge. A supplier can deliver one
            // item on two lines; doubling the number would read as a discrepancy that is not there.
            GRVLine first = bsGRVLine.List.OfType<GRVLine>().FirstOrDefault(x => ScanKey(x) == key);
            if (!ReferenceEquals(first, line))
            {
                return null;
            }

            ScannedQty.TryGetValue(key, out double scanned);
            return (decimal)scanned;
        }

        /// <summary>
        /// Colours only badge-carrying Scanned cells. The cell turns red when the scans exceed the
        /// summed BackOrder of IsFromPO lines sharing the key, and green otherwise, including when
        /// fewer units have been scanned. Example: ordered 3 + 2, scanned 6 is red and scanned 5 is
        /// green. The 0.0001 margin absorbs floating-point error.
        /// </summary>
        private void gvGRVLines_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (!ReferenceEquals(e.Column, colScanned) || !colScanned.Visible)
            {
                return;
            }

            GRVLine line = gvGRVLines.GetRow(e.RowHandle) as GRVLine;
            if (line == null || ScannedOnRow(line) == null)
            {
                return;
            }

            string key = ScanKey(line);
            ScannedQty.TryGetValue(key, out double scanned);

            double ordered = bsGRVLine.List.OfType<GRVLine>()
                .Where(x => x.IsFromPO && ScanKey(x) == key)
                .Sum(x => x.BackOrder ?? 0d);

            e.Appearance.ForeColor = Color.White;
            e.Appearance.BackColor = scanned > ordered + 0.0001
                ? Color.FromArgb(196, 43, 28)
                : Color.FromArgb(16, 124, 16);
            e.Appearance.FontStyleDelta = FontStyle.Bold;
        }

        /// <summary>
        /// Hiding leaves VisibleIndex alone; showing always places the column straight after Qty.
        /// </summary>
        private void ShowScannedColumn(bool show)
        {
            colScanned.Visible = show;
            if (show)
            {
                colScanned.VisibleIndex = colQty.VisibleIndex + 1;
            }
        }

        /// <summary>
        /// Gives the IBT reference for the receipt being captured. For a transfer request it is the
        /// trimmed InvoiceNo, or the phrase "the IBT" when that is blank. Otherwise it is taken
        /// from OH.StockList when OH's trimmed order number matches PONumber, ignoring case. In all
        /// other cases it is null.
        /// </summary>
        private string ReceivingIbt()
        {
            if (IsFromTransferRequest)
            {
                // GVH.InvoiceNo was stamped from the request header in LoadStockTransferRequest.
                return string.IsNullOrWhiteSpace(GVH.InvoiceNo) ? "the IBT" : GVH.InvoiceNo.Trim();
            }

            if (OH != null && !string.IsNullOrEmpty(PONumber)
                && string.Equals((OH.OrderNumber ?? "").Trim(), PONumber, StringComparison.OrdinalIgnoreCase))
            {
                return IbtReference(OH.StockList);
            }

            return null;
        }
    }
}
