/*
 * Handles the actions of a purchase-order form whose header is held in OH and whose lines are
 * bound through bsOrderLine to the gridVLineItems grid. Cancelling checks rights, confirmation and
 * a reason. It then, in one shared transaction, marks the header cancelled, removes pay-on-order
 * supplier entries for PPO orders and releases outstanding on-order stock for each line, before
 * reloading the order. Price edits keep the local Price and the foreign IntPrice in step through
 * OH.ExchRate and the currency toggle, and line totals are recomputed after each change. Importing
 * from an IBT or from GRVPOItems merges lines into the binding source, either adding to a matching
 * line's quantity or appending a new line. Changing the supplier copies the chosen supplier's
 * details onto OH, saves them and reloads the order.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MiraLin.Classes;
using MelvinixDataLib;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static DevExpress.XtraEditors.Mask.MaskSettings;
using static MelvinixDataLib.SupplierLINQ;
using static MiraLin.Inventories;

namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm, IPurchaseOrderForm
    {
        /// <summary>
        /// Steps run in a fixed order: the right, the confirmation, the reason, the ageing lookup
        /// and then the transaction, so each return before the transaction leaves the database
        /// untouched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!melvinix.PubClass.CancelPurchaseOrder)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("You do not have the right to cancel purchase orders. Ask an administrator to add it to one of your rights groups.",
                "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to Cancel this Purchase Order?", "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // The reason is checked only after the Yes answer, so a user who leaves it empty
            // confirms first and is then sent back.
            if (txtCancelReason.Text == "")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please enter a reason for the cancellation!", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Commits any cell still being edited in the grid, so the snapshot taken next includes
            // that edit.
            bsOrderLine.EndEdit();

            // This snapshot, taken outside the transaction, drives both the per-line stock release
            // and the per-part recalculation below.
            List<OrderLine> OrderLines = bsOrderLine.List.OfType<OrderLine>().ToList();
            string Reason = txtCancelReason.Text.Trim();
            string Supplier = OH.SupplierNumber.Trim();

            // The supplier's ageing-period days, read before the transaction.
            int AgeingPeriod = 0;
            // Doing this lookup before SharedTransaction.Run means a failure to read the supplier
            // stops the cancel before any update is attempted.
            try
            {
                // Only PPO orders need the ageing days; for other orders AgeingPeriod stays 0 and
                // is not passed anywhere.
                if (OH.PPO)
                    AgeingPeriod = FinancialDLLinq.GetSupplierAgeingPeriodDays(Supplier, DateTime.Now);
            }
            catch (Exception Ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("The purchase order was not cancelled: the supplier's details could not be read.\r\n\r\n" + Ex.Message,
                    "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                SharedTransaction.Run(FDB, conn =>
                {
                    // Mark the order cancelled.
                    FDB.ExecuteCommand("Update OrderHeader set Cancelled = 1, CancelReason = {0} WHERE OrderNumber = {1}", Reason, OH.OrderNumber);

                    // Pay-on-PO (PPO) orders: remove the accounts-payable entry and the matching
                    // supplier-journal entry, and take the amount off the supplier's ageing.
                    if (OH.PPO)
                    {
                        FDB.ExecuteCommand(
                            "DELETE FROM AccountsPayable WHERE PONumber = {0} AND SupplierNumber = {1} AND GRVNumber = 'POPO'",
                            OH.OrderNumber, Supplier);

                        FDB.ExecuteCommand(
                            "DELETE FROM SupplierJournal WHERE Reference = {0} AND Supplier = {1} AND RefInv = 'PayOnPO'",
                            OH.OrderNumber, Supplier);

                        // Subtracts OH.Inclusive from the supplier's ageing for the period read
                        // earlier, passing conn so the change runs inside the same transaction.
                        FinancialDLLinq.UpdateSupplierAgeingPeriod(Supplier, AgeingPeriod, Convert.ToDouble(OH.Inclusive), "-", conn);
                    }

                    // Release the stock that was on order against each line.
                    foreach (OrderLine Line in OrderLines)
                    {
                        string PartNum = Line.PartNumber;
                        // Only the part not yet received is still on order: 10 ordered with 4
                        // already received releases 6.
                        double Qty = (Line.Quantity.Value - Line.GRVQty.Value);

                        // External jobs are skipped.
                        if (PartNum != "" && txtJobNumber.Text != "EXTERNAL")
                        {
                            // Lowers the warehouse's on-order quantity first and then rebuilds the
                            // item's overall on-order figure from its warehouses, so the second
                            // call sees the first call's change.
                            InventoryDL.UpdateInventoryWarehouseOOQty(PartNum, Qty, Line.Warehouse, "-", conn);
                            InventoryDL.UpdateInventoryOOQtyFromWarehouse(PartNum, conn);

                            // Alias lines also carry their own on-order count, which is reduced by
                            // the same outstanding quantity passed as a negative.
                            if (Line.IsAlias)
                                Inventories.UpdateAliasOnOrder(Line.AliasItemcode, Qty * -1, conn);
                        }
                    }

                    // Recalculate the on-order quantity once per distinct part.
                    if (txtJobNumber.Text != "EXTERNAL")
                    {
                        // Distinct drops repeated and empty part numbers, so a part that appears
                        // on three lines is recalculated once, after all its lines have been
                        // released.
                        foreach (string PartNum in OrderLines
                            .Select(x => x.PartNumber)
                            .Where(x => !string.IsNullOrEmpty(x))
                            .Distinct())
                        {
                            InventoryDL.RecalcOnOrder(PartNum, conn);
                        }
                    }
                }, 120);
            }
            catch (Exception Ex)
            {
                // Any exception thrown inside the transaction lands here and ends the method
                // before the reload and the success message.
                DevExpress.XtraEditors.XtraMessageBox.Show("The purchase order was not cancelled, and nothing was changed.\r\n\r\n" + Ex.Message,
                    "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reload the order from the database.
            ExistingOrder(PONumber);

            DevExpress.XtraEditors.XtraMessageBox.Show("Purchase Order Cancelled", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Hidden so the same order cannot be cancelled a second time from this screen.
            btnCancel.Visible = false;
        }

        /// <summary>
        /// The toggle picks which currency the grid works in: off shows grpAmountInt and clears
        /// ChangedByLocal, while on labels the toggle with the supplier currency and shows
        /// grpAmounts; SetupGrid then receives the new state.
        /// </summary>
        private void tgSwitchCurrency_Toggled(object sender, EventArgs e)
        {
            if (!tgSwitchCurrency.IsOn)
            {
                tgSwitchCurrency.Properties.OffText = "R";
                ChangedByLocal = false;
                grpAmountInt.Visible = true;
                grpAmounts.Visible = false;
            }
            else
            {
                tgSwitchCurrency.Properties.OnText = OH.SCurrency;
                ChangedByLocal = true;
                grpAmountInt.Visible = false;
                grpAmounts.Visible = true;
            }

            SetupGrid(tgSwitchCurrency.IsOn);
        }

        /// <summary>
        /// The switch works on column handles rather than field names, so reordering the grid's
        /// columns changes which edits trigger which branch.
        /// </summary>
        private void gridVLineItems_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int row = e.RowHandle;
            int Col = e.Column.ColumnHandle;
            double Total;
            switch (Col)
            {
                // Handle 4 recomputes Total as Price times Quantity before the shared totals
                // routine runs, e.g. 12.50 x 4 gives 50.
                case 4:
                    Total = Convert.ToDouble(gridVLineItems.GetRowCellValue(row, "Price")) * Convert.ToDouble(gridVLineItems.GetRowCellValue(row, "Quantity"));
                    gridVLineItems.SetRowCellValue(row, "Total", Total);
                    CalculateLineTotals();
                    break;
                case 5:
                    // When handle 5 changes with the toggle on, Price is derived from the row's
                    // IntPrice times OH.ExchRate, rounded to 2 places in decimal, e.g. 6.67 at 15
                    // gives 100.05.
                    if (IsInternational && tgSwitchCurrency.IsOn)
                    {
                        double IntPrice = Convert.ToDouble(gridVLineItems.GetRowCellValue(row, "IntPrice"));
                        gridVLineItems.SetRowCellValue(row, "Price", Math.Round(((decimal)IntPrice * (decimal)OH.ExchRate), 2));
                    }

                    CalculateLineTotals();
                    break;
                case 6:
                    break;
                case 7:
                    // The reverse direction: with the toggle off, IntPrice becomes Price divided
                    // by the rate, e.g. 100 at 15 gives 6.67.
                    if (IsInternational && !tgSwitchCurrency.IsOn)
                    {
                        double Price = Convert.ToDouble(gridVLineItems.GetRowCellValue(row, "Price"));
                        gridVLineItems.SetRowCellValue(row, "IntPrice", Math.Round(((decimal)Price / (decimal)OH.ExchRate), 2));
                        ChangedByLocal = false;
                    }

                    CalculateLineTotals();
                    break;
            }
        }

        /// <summary>
        /// Works on SelectedRow rather than on a row passed in, recomputing IntTotal (international
        /// suppliers only) and Total as price times quantity for that row.
        /// </summary>
        private void CalculateLineTotals()
        {
            if(IsInternational)
            {
                double IntTotal = Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "IntPrice")) * Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "Quantity"));
                gridVLineItems.SetRowCellValue(SelectedRow, "IntTotal", IntTotal);
            }

            double Total = Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "Price")) * Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "Quantity"));
            gridVLineItems.SetRowCellValue(SelectedRow, "Total", Total);
        }

        private void txtExchRate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is the Enter key, so the rate is applied only when Enter is pressed, not
            // on each keystroke.
            if (e.KeyValue == 13)
            {
                try
                {
                    // Text that does not parse throws here and the catch below ignores it, leaving
                    // OH.ExchRate as it was.
                    double ExchRate = Convert.ToDouble(txtExchRate.Text);
                    OH.ExchRate = ExchRate;

                    // Lines of a closed existing order keep their foreign prices; otherwise every
                    // IntPrice is recomputed from the local Price, e.g. Price 100 at a new rate of
                    // 16 gives 6.25.
                    if (IsNewPO || !Closed)
                    {
                        List<OrderLine> Lines = bsOrderLine.List.OfType<OrderLine>().ToList();
                        foreach (OrderLine OL in Lines)
                        {
                            OL.IntPrice = Math.Round((Double)OL.Price / ExchRate, 2);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        private void btnViewJobCard_Click(object sender, EventArgs e)
        {
            // The job card is opened with OH.Type as its job number.
            IJobCardForm frmPurch = AppNavigation.CreateJobCard();
            frmPurch.sJobNumber = OH.Type.ToString();
            frmPurch.Show();
        }

        private void btnImportFromIBT_Click(object sender, EventArgs e)
        {
            SupplierDocuments.frmImportIBT FIIBT = new SupplierDocuments.frmImportIBT();
            FIIBT.ShowDialog();
            FIIBT.Dispose();
            if (FIIBT.DialogResult == DialogResult.OK)
            {
                // Check whether this IBT is already on another purchase order.
                string IbtNumber = (FIIBT.IBTNumber ?? "").Trim();
                string ThisOrder = (OH.OrderNumber ?? "").Trim();

                List<string> AlreadyOn;
                using (MelvinixDataContext FDB = new MelvinixDataContext())
                {
                    // Excludes the current order, so importing the same IBT onto this order again
                    // raises no warning here.
                    AlreadyOn = FDB.OrderHeaders
                        .Where(x => x.StockList.Trim() == IbtNumber && x.OrderNumber != ThisOrder)
                        .Select(x => x.OrderNumber.Trim())
                        .ToList();
                }

                // An empty IBT number never warns, even if other orders have an empty stock list.
                if (IbtNumber.Length > 0 && AlreadyOn.Count > 0)
                {
                    var Answer = DevExpress.XtraEditors.XtraMessageBox.Show(
                        "IBT " + IbtNumber + " is already on purchase order " + string.Join(", ", AlreadyOn) + ".\r\n\r\n" +
                        "Importing it again lets the same stock be received twice. Import it anyway?",
                        "IBT Already Imported", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (Answer != DialogResult.Yes)
                        return;
                }

                // The IBT number is stored on the header as StockList, which is the field the
                // duplicate check above searches.
                OH.StockList = FIIBT.IBTNumber;

                foreach (IBTToPO Line in FIIBT.IBTToPOLines)
                {
                    object ExistingLine;
                    //See if the order table has this line already
                    if (Line.IsAlias)
                    {
                        // Alias lines match on alias item code and other lines on part number;
                        // when nothing matches, Find yields no line and the new-line branch is
                        // taken through Pos.
                        ExistingLine = bsOrderLine.List.OfType<OrderLine>().ToList().Find(f => f.AliasItemcode == Line.AliasItemcode);
                    }
                    else
                    {
                        ExistingLine = bsOrderLine.List.OfType<OrderLine>().ToList().Find(f => f.PartNumber == Line.LocalItemCode);
                    }

                    int Pos = bsOrderLine.IndexOf(ExistingLine);
                    if (Pos > -1)
                    {
                        //Exists just need to add to the qty
                        bsOrderLine.Position = Pos;
                        OLine = new OrderLine();
                        OLine = (OrderLine)bsOrderLine.Current;
                        // An existing line keeps its price, but its Total is rebuilt from the
                        // incoming cost and the new quantity, e.g. 5 on order plus 3 imported
                        // gives 8, and if RoundUpCost(20) is 20 the Total is 160.
                        OLine.Quantity += Line.Qty;
                        OLine.Total = Math.Round(RoundUpCost(Line.Cost) * Convert.ToDouble(OLine.Quantity), 2);
                        // IntTotal is the rebuilt Total divided by OH.ExchRate.
                        OLine.IntTotal = OLine.Total / OH.ExchRate;
                    }
                    else
                    {
                        //New Line
                        OLine = new OrderLine();

                        // AddNew appends a row and makes it Current, so the fields are filled on
                        // the object the grid already shows.
                        bsOrderLine.AddNew();
                        OLine = (OrderLine)bsOrderLine.Current;

                        OLine.OrderNumber = PONumber;
                        OLine.PartNumber = Line.LocalItemCode;
                        OLine.Description = Line.Description;

                        OLine.Quantity = Line.Qty;
                        OLine.Price = RoundUpCost(Line.Cost);
                        OLine.Total = Math.Round(RoundUpCost(Line.Cost) * Line.Qty, 2);

                        // Foreign values are derived from the local ones divided by OH.ExchRate.
                        OLine.IntPrice = OLine.Price / OH.ExchRate;
                        OLine.IntTotal = OLine.Total / OH.ExchRate;
                        OLine.MovementQty = 0;
                        OLine.Warehouse = Line.Warehouse;
                        OLine.GRVComplete = false;
                        OLine.GRVQty = 0;
                        OLine.InventoryType = Line.InvType;
                        OLine.BOQty = 0;
                        OLine.BONumber = "";
                        OLine.TAX = Line.TAX;
                        OLine.IsAlias = Line.IsAlias;
                        OLine.Colour = Line.Colour;
                        OLine.Size = Line.Size;
                        OLine.AliasItemcode = Line.AliasItemcode;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same merge rule as the IBT import, fed from GRVPOItems and adding
        /// SuggestedQty to a matching line.
        /// </summary>
        private void LoadFromPayments()
        {
            foreach (clsSupplierPayments.GRVListItem Line in GRVPOItems)
            {
                object ExistingLine;
                //See if the order table has this line already
                if (Line.IsAlias)
                {
                    ExistingLine = bsOrderLine.List.OfType<OrderLine>().ToList().Find(f => f.AliasItemcode == Line.AliasItemcode);
                }
                else
                {
                    ExistingLine = bsOrderLine.List.OfType<OrderLine>().ToList().Find(f => f.PartNumber == Line.ItemCode);
                }

                int Pos = bsOrderLine.IndexOf(ExistingLine);
                if (Pos > -1)
                {
                    //Exists just need to add to the qty
                    bsOrderLine.Position = Pos;
                    OLine = new OrderLine();
                    OLine = (OrderLine)bsOrderLine.Current;
                    OLine.Quantity += Line.SuggestedQty;
                    OLine.Total = Math.Round(RoundUpCost(Line.Cost) * Convert.ToDouble(OLine.Quantity), 2);
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                }
                else
                {
                    //New Line
                    OLine = new OrderLine();

                    bsOrderLine.AddNew();
                    OLine = (OrderLine)bsOrderLine.Current;

                    OLine.OrderNumber = PONumber;
                    OLine.PartNumber = Line.ItemCode;
                    OLine.Description = Line.Description;

                    OLine.Quantity = Line.SuggestedQty;
                    OLine.Price = RoundUpCost(Line.Cost);
                    OLine.Total = Math.Round(RoundUpCost(Line.Cost) * Line.SuggestedQty, 2);

                    OLine.IntPrice = OLine.Price / OH.ExchRate;
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                    OLine.MovementQty = 0;
                    OLine.Warehouse = Line.Warehouse;
                    OLine.GRVComplete = false;
                    OLine.GRVQty = 0;
                    OLine.InventoryType = Line.InventoryType;
                    OLine.BOQty = 0;
                    OLine.BONumber = "";
                    // New lines here get a fixed TAX of 15 and "NA" for colour, size and alias
                    // code rather than values from the source item.
                    OLine.TAX = 15;
                    OLine.IsAlias = Line.IsAlias;
                    OLine.Colour = "NA";
                    OLine.Size = "NA";
                    OLine.AliasItemcode = "NA";
                }
            }
        }

        private void btnChangeSupplier_Click(object sender, EventArgs e)
        {
            // ExistingOrder runs after the dialog even when no supplier was picked, so the form
            // reloads either way.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Continue to change Supplier?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                frmMaintain FMM = new frmMaintain();
                FMM.IsSupplier = true;
                FMM.SelectRequired = true;
                FMM.Text = "Maintain Suppliers";
                FMM.ShowDialog();
                if (FMM.ItemSelected)
                {
                    String SuppNum = FMM.SupplierNumber;
                    ThisSupp = new SupplierHeaderInfo();
                    // Header fields are copied and saved only when the lookup returns a supplier;
                    // a null result leaves OH unchanged.
                    ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SuppNum);

                    if (ThisSupp != null)
                    {
                        OH.SupplierNumber = ThisSupp.SupplierNumber;

                        OH.SupplierName = ThisSupp.SupplierName;

                        OH.AccountNumber = ThisSupp.DefaultExpenseAccount;

                        OH.Address1 = ThisSupp.Address1;

                        OH.Address2 = ThisSupp.Address2;

                        OH.Address3 = ThisSupp.Address3;

                        OH.Address4 = ThisSupp.Address4;

                        OH.AddressCode = ThisSupp.AddressCode;

                        OH.NoVat = ThisSupp.Vatable;

                        OH.IsInternational = ThisSupp.IsInternational;
                        // The form's own IsInternational flag is updated as well, because the
                        // price-edit and totals code reads that field rather than OH.
                        IsInternational = ThisSupp.IsInternational;
                        OH.SCurrency = ThisSupp.Currency;
                        // Saved straight away through FDB, before ExistingOrder reloads the order.
                        FDB.SubmitChanges();
                    }
                }

                ExistingOrder(PONumber);
                FMM.Dispose();
            }
        }
        private void chkUpdateProductSupplier_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is kept in a field so other code in the form can read it.
            UpdateProductSupplier = chkUpdateProductSupplier.Checked;
        }
        private void btnPreview_MouseEnter(object sender, EventArgs e)
        {
            EnsurePreviewShowBeakForm();
        }

        // --- Preview ---
        private void EnsurePreviewShowBeakForm()
        {
            // A flyout that is already open is left in place, so moving over the button again does
            // not reopen it.
            if (flyoutPanel.FlyoutPanelState.IsActive) return;
            flyoutPanel.ShowBeakForm(GetPreviewHotPoint());
        }
        private void EnsurePrintShowBeakForm()
        {
            if (flyoutPanel.FlyoutPanelState.IsActive) return;
            flyoutPanel.ShowBeakForm(GetPrintHotPoint());
        }

        private Point GetPreviewHotPoint()
        {
            // The anchor is the top centre of the button, e.g. (40, 0) for an 80-pixel-wide
            // button, converted to screen coordinates for the beak.
            Point point = new Point(btnPreview.Width / 2, 0);
            return btnPreview.PointToScreen(point);
        }
        private Point GetPrintHotPoint()
        {
            Point point = new Point(btnPrint.Width / 2, 0);
            return btnPrint.PointToScreen(point);
        }

        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            EnsurePrintShowBeakForm();
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores events from any sender that is not a RadioGroup.
            if (!(sender is DevExpress.XtraEditors.RadioGroup group))
                return;

            // Index 0 clears ByGTB and index 1 sets it; any other index, such as -1 with nothing
            // selected, leaves it unchanged.
            switch (group.SelectedIndex)
            {
                case 0:
                    ByGTB = false;
                    break;
                case 1:
                    ByGTB = true;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container before the base form disposes its
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
