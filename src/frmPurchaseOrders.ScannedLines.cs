/*
 * Builds and keeps up to date the lines and totals of one purchase order held in bsOrderLine and
 * the header OH. A scanned item goes through AddNewLine, which picks the warehouse and reads stock
 * figures. It then merges the scan into an existing line, adds a new line, or hands variant items
 * to AddAliasLines. After that it offers to link open backorders in bsOrderLineBO. Every edit to a
 * bound line raises CurrencyManager_ItemChanged, which recomputes all line totals and the header
 * figures. The supplier has to be chosen first, because ThisSupp feeds the backorder queries and
 * IsInternational decides which currency totals are filled in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MelvinixDataLib;
using static MelvinixDataLib.InventoryDLLINQ;
using static MelvinixDataLib.SupplierLINQ;
using static melvinix.PubClass;
using static MelvinixDataLib.NumberPool;
using ItemScannedLine = MelvinixDataLib.InventoryDLLINQ.ItemScannedLine;

namespace MiraLin
{
    public partial class frmPurchaseOrders : XtraForm, IPurchaseOrderForm
    {
        /// <summary>
        /// Turns one scanned item into order lines, using OH.ExchRate for the foreign amounts, and
        /// then checks the chosen supplier's open backorders for the item. This runs on every scan,
        /// including scans that only raise the quantity of an existing line, so the backorder
        /// prompt can appear again for the same item.
        /// </summary>
        private void AddNewLine(ItemScannedLine Line)
        {
            // Serial items are never merged into an existing line further down; each scan gets its
            // own line.
            var isSerialized = Line.IsSerialItem;
            // Warehouse names are compared trimmed and upper-cased. The line is moved to the
            // user's default warehouse only when that warehouse differs and already holds the
            // item.
            if (UserDefaultWH.Trim().ToUpper() != Line.ItemWarehouse.Trim().ToUpper() &&
                MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper()))
            {
                var iQty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode,
                    UserDefaultWH.Trim().ToUpper());
                var iQtyC = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode,
                    UserDefaultWH.Trim().ToUpper());
                // The default warehouse takes the line when it has stock or consignment stock. It
                // also takes the line when neither warehouse has any. If only the scanned
                // warehouse has stock, the line stays there.
                if (iQty <= 0 && iQtyC <= 0)
                {
                    var iwQty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode,
                        Line.ItemWarehouse.Trim().ToUpper());
                    var iwQtyC = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode,
                        Line.ItemWarehouse.Trim().ToUpper());
                    if (iwQty <= 0 && iwQtyC <= 0)
                        Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                }
                else
                {
                    Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                }
            }

            // The stats array is read by index below: 0 STRatio, 1 InvDaysRatio, 2 OverStock, 3
            // ROL, 4 ROQ, 5 on-hand quantity.
            var data = new double[6];
            data = Inventories.ProcessInventoryStats(Line.ItemCode,
                Line.AliasItemCode,
                false);
            var cost = PurchaseLineCost(Line);
            // NotTally items that are not variants always get a fresh line with quantity 1 and are
            // never merged with an earlier line of the same part.
            if (Line.NotTally && !Line.IsAlias)
            {
                OLine = new OrderLine();
                // AddNew makes the new row Current, so the fields below are written straight into
                // the bound row.
                bsOrderLine.AddNew();
                OLine = (OrderLine) bsOrderLine.Current;
                OLine.OrderNumber = PONumber;
                OLine.PartNumber = Line.ItemCode;
                OLine.Description = Line.Description;
                OLine.Quantity = 1;
                OLine.Price = cost;
                OLine.Total = cost;
                // Foreign amounts are the local amounts divided by the header exchange rate, e.g.
                // 150 at rate 15 gives 10.
                OLine.IntPrice = OLine.Price / OH.ExchRate;
                OLine.IntTotal = OLine.Total / OH.ExchRate;
                OLine.MovementQty = 0;
                OLine.Warehouse = Line.ItemWarehouse;
                OLine.GRVComplete = false;
                OLine.GRVQty = 0;
                OLine.InventoryType = Line.InventoryType;
                OLine.BOQty = 0;
                OLine.BONumber = "";
                OLine.TAX = Line.TaxPercentage;
                OLine.IsAlias = Line.IsAlias;
                OLine.Colour = "NA";
                OLine.Size = "NA";
                OLine.AliasItemcode = "NA";
                OLine.OnHandQty = (float) data[5];
                OLine.STRatio = (float) data[0];
                OLine.InvDaysRatio = (float) data[1];
                OLine.OverStock = (float) data[2];
                OLine.ROL = (float) data[3];
                OLine.ROQ = (float) data[4];
            }
            else if (!Line.IsAlias || Line.IsAliasOnly)
            {
                object existingLine;
                if (Line.IsAliasOnly)
                {
                    existingLine = bsOrderLine.List.OfType<OrderLine>()
                        .ToList()
                        .Find(f => f.AliasItemcode == Line.AliasItemCode);
                }
                else
                {
                    existingLine = bsOrderLine.List.OfType<OrderLine>()
                        .ToList()
                        .Find(f => f.PartNumber == Line.ItemCode);
                }

                // A scan with no matching line gives -1 here, which falls through to adding a new
                // line.
                var found = bsOrderLine.IndexOf(
                    existingLine);
                if (found > -1 && !isSerialized)
                {
                    bsOrderLine.Position = found;
                    OLine = new OrderLine();
                    OLine = (OrderLine) bsOrderLine.Current;
                    // Merging adds one unit and re-prices the line, e.g. price 12.50 at quantity 3
                    // gives a total of 37.50, rounded to 2 places.
                    OLine.Quantity += 1;
                    OLine.Total = Math.Round(Convert.ToDouble(OLine.Price) * Convert.ToDouble(OLine.Quantity), 2);
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                }
                else
                {
                    OLine = new OrderLine();
                    bsOrderLine.AddNew();
                    OLine = (OrderLine) bsOrderLine.Current;
                    OLine.OrderNumber = PONumber;
                    OLine.PartNumber = Line.ItemCode;
                    OLine.Description = Line.Description;
                    OLine.Quantity = 1;
                    OLine.Price = cost;
                    OLine.Total = cost;
                    OLine.IntPrice = OLine.Price / OH.ExchRate;
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                    OLine.MovementQty = 0;
                    OLine.Warehouse = Line.ItemWarehouse;
                    OLine.GRVComplete = false;
                    OLine.GRVQty = 0;
                    OLine.InventoryType = Line.InventoryType;
                    OLine.BOQty = 0;
                    OLine.BONumber = "";
                    OLine.TAX = Line.TaxPercentage;
                    OLine.IsAlias = Line.IsAlias;
                    // Only a variant-only scan looks up its colour and size. Every other new line
                    // stores "NA" in Colour, Size and AliasItemcode.
                    if (Line.IsAliasOnly)
                    {
                        var getAlias = Inventories.GetAlias(Line.AliasItemCode);
                        OLine.Colour = getAlias.Colour;
                        OLine.Size = getAlias.Size;
                        OLine.AliasItemcode = Line.AliasItemCode;
                    }
                    else
                    {
                        OLine.Colour = "NA";
                        OLine.Size = "NA";
                        OLine.AliasItemcode = "NA";
                    }

                    OLine.OnHandQty = (float) data[5];
                    OLine.STRatio = (float) data[0];
                    OLine.InvDaysRatio = (float) data[1];
                    OLine.OverStock = (float) data[2];
                    OLine.ROL = (float) data[3];
                    OLine.ROQ = (float) data[4];
                }
            }
            else if (Line.IsAlias)
            {
                AddAliasLines(Line);
            }

            // A new data context is opened for each scan, so the backorder query always reads the
            // current database state.
            FDBLookup = new MelvinixDataContext();

            var backOrdered = new List<BackOrderItemsNotOrdered>();
            if (Line.IsAlias)
            {
                // Variant scans match backorders on the scanned line's alias code, and plain scans
                // on part number. Both keep only rows that are neither ordered nor placed, belong
                // to ThisSupp, and whose backorder header is not cancelled.
                backOrdered = (from BOQ in FDBLookup.InventoryBackOrderLines.Where(x =>
                        x.AliasItemcode == Line.AliasItemCode && x.Ordered == false && x.OrderPlaced == false &&
                        x.SupplierID == ThisSupp.SupplierNumber)
                    join BOH in FDBLookup.InventoryBackOrders.Where(x => x.Cancelled == false) on BOQ.BONumber equals
                        BOH.BONumber
                    select new BackOrderItemsNotOrdered
                    {
                        BONumber = BOH.BONumber,
                        BOQty = (double) BOQ.RequiredQty,
                        AliasItemCode = BOQ.AliasItemcode,
                        IsAlias = BOQ.IsAlias,
                        PartNumber = BOQ.PartNumber,
                        CustomerName = BOH.CustomerName,
                        SupplierID = SUPId.ToString()
                    }).ToList();
            }
            else
            {
                backOrdered = (from BOQ in FDBLookup.InventoryBackOrderLines.Where(x =>
                        x.PartNumber == Line.ItemCode && x.Ordered == false && x.OrderPlaced == false &&
                        x.SupplierID == ThisSupp.SupplierNumber)
                    join BOH in FDBLookup.InventoryBackOrders.Where(x => x.Cancelled == false) on BOQ.BONumber equals
                        BOH.BONumber
                    select new BackOrderItemsNotOrdered
                    {
                        BONumber = BOH.BONumber,
                        BOQty = (double) BOQ.RequiredQty,
                        AliasItemCode = BOQ.AliasItemcode,
                        IsAlias = BOQ.IsAlias,
                        PartNumber = BOQ.PartNumber,
                        CustomerName = BOH.CustomerName,
                        SupplierID = SUPId.ToString()
                    }).ToList();
            }

            // The prompt shows the summed open quantity, e.g. two backorders of 3 and 2 give 5.
            if (backOrdered.Count > 0)
            {
                double backOrderQty = 0;
                foreach (var bq in backOrdered) backOrderQty += bq.BOQty;

                if (XtraMessageBox.Show(
                        $"Please Note there are {backOrderQty} on Backorder for this item. Do you want to add the required qty to this item?",
                        "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    backOrderQty = 0;
                    // Answering Yes records one OrderLineBO link per backorder row against this
                    // order number, and the summed quantity is added to the order line.
                    foreach (var boq in backOrdered)
                    {
                        backOrderQty += boq.BOQty;
                        bsOrderLineBO.AddNew();
                        var record = (OrderLineBO) bsOrderLineBO.Current;
                        record.BONumber = boq.BONumber;
                        record.BOQty = boq.BOQty;
                        record.GRVNotified = false;
                        record.OrderNumber = PONumber;
                        // Variant backorder rows are linked by alias code and all others by part
                        // number.
                        record.PartNumber = boq.IsAlias ? boq.AliasItemCode : boq.PartNumber;
                        record.PONotified = false;
                    }

                    OLine.Quantity += backOrderQty;
                    OLine.Total = Math.Round(Convert.ToDouble(OLine.Price) * Convert.ToDouble(OLine.Quantity), 2);
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                }
            }
        }

        /// <summary>
        /// Shows the variant picker for a base item and adds one new line per chosen variant, with
        /// the quantity from the dialog. These lines are never merged with existing ones, so
        /// picking the same variant twice gives two lines.
        /// </summary>
        private void AddAliasLines(ItemScannedLine Line)
        {
            // InvAliases is reset first, so a cancelled dialog leaves it empty and adds nothing.
            InvAliases = new List<Inventories.InventoryAliasList>();
            var dlgListAlias = new frmSelectAliases();
            dlgListAlias.Description = Line.Description;
            dlgListAlias.ItemCode = Line.ItemCode;
            dlgListAlias.ShowDialog();
            if (dlgListAlias.DialogResult == DialogResult.OK)
            {
                InvAliases = dlgListAlias.InvAliases;

                foreach (var alias in InvAliases)
                {
                    var data = new double[6];
                    // Stock figures are read for each variant, using the same index order as in
                    // AddNewLine.
                    data = Inventories.ProcessInventoryStats(Line.ItemCode,
                        alias.Alias,
                        Line.IsAlias);
                    OLine = new OrderLine();
                    bsOrderLine.AddNew();
                    OLine = (OrderLine) bsOrderLine.Current;
                    OLine.OrderNumber = PONumber;
                    OLine.PartNumber = Line.ItemCode;
                    OLine.Description = Line.Description;
                    OLine.Quantity = alias.Qty;
                    // The last received cost is used unless it is zero; otherwise the standard
                    // cost is used. Either one goes through RoundUpCost.
                    var cost = Line.LRCost == 0
                        ? RoundUpCost(Line.SDCost)
                        : RoundUpCost(Line.LRCost);
                    OLine.Price = cost;
                    // Total is price times the dialog quantity rounded to 2 places, e.g. 9.99
                    // times 4 gives 39.96.
                    OLine.Total = Math.Round(cost * Convert.ToDouble(OLine.Quantity), 2);
                    OLine.IntPrice = OLine.Price / OH.ExchRate;
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                    OLine.MovementQty = 0;
                    OLine.Warehouse = Line.ItemWarehouse;
                    OLine.GRVComplete = false;
                    OLine.GRVQty = 0;
                    OLine.InventoryType = Line.InventoryType;
                    OLine.BOQty = 0;
                    OLine.BONumber = "";
                    OLine.TAX = Line.TaxPercentage;
                    OLine.IsAlias = true;
                    OLine.Colour = alias.Colour;
                    OLine.Size = alias.Size;
                    OLine.AliasItemcode = alias.Alias;
                    OLine.OnHandQty = (float) data[5];
                    OLine.STRatio = (float) data[0];
                    OLine.InvDaysRatio = (float) data[1];
                    OLine.OverStock = (float) data[2];
                    OLine.ROL = (float) data[3];
                    OLine.ROQ = (float) data[4];
                }
            }
            dlgListAlias.Dispose();
        }

        /// <summary>
        /// Recomputes every line and all header totals after any change to a bound line, so OH
        /// always reflects the whole grid.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (e == null) return;
            // An index of -1 comes with list-wide notifications, such as a deleted line, and
            // recomputes as well; changes once the order is closed are skipped.
            if (!Closed)
            {
                var OList = bsOrderLine.List.OfType<OrderLine>().ToList();
                double s_subTotal = 0,
                    s_vat = 0,
                    s_itmAmt = 0,
                    discountPerc,
                    discountedVat;
                var isNoVatApplicable = OH.NoVat;
                discountPerc = OH.DiscountPerc;

                double discount = 0,
                    exChRate = txtExchRate.Text == "" ? 1 : Convert.ToDouble(txtExchRate.Text),
                    totalVAT,
                    total;


                foreach (var l in OList)
                {
                    // A line's quantity is never allowed below what has already been received
                    // against it. Lowering it below GRVQty snaps it back.
                    if (l.Quantity < l.GRVQty)
                        l.Quantity = l.GRVQty;
                    var lineTotal = Convert.ToDouble(l.Price) * Convert.ToDouble(l.Quantity);
                    var taxPercentage = Convert.ToDouble(l.TAX);
                    double vatAmt = 0,
                        amtExVat = 0,
                        amtInclVat = 0;
                    amtExVat = 0;
                    amtExVat = lineTotal;
                    l.Total = amtExVat;
                    l.IntTotal = Convert.ToDouble(l.IntPrice) * Convert.ToDouble(l.Quantity);
                    taxPercentage = Convert.ToDouble(l.TAX);
                    amtExVat = Convert.ToDouble(l.Total);
                    vatAmt = 0;
                    amtInclVat = 0;
                    // VAT is only charged when OH.NoVat is true, which btnSupplier_Click copies
                    // from the supplier's Vatable flag, and only on lines with a positive TAX.
                    // Otherwise the line adds no VAT.
                    if (!isNoVatApplicable)
                    {
                        vatAmt = 0;
                        amtInclVat = amtExVat;
                    }
                    else
                    {
                        if (taxPercentage > 0)
                        {
                            // This is the line amount times the rate, e.g. 200 at 15 percent gives
                            // 30.
                            vatAmt = amtExVat * (taxPercentage / 100 + 1) - amtExVat;
                            amtInclVat = amtExVat;
                        }
                        else
                        {
                            vatAmt = 0;
                            amtInclVat = amtExVat;
                        }
                    }

                    s_subTotal += amtExVat;
                    s_vat += vatAmt;
                    s_itmAmt += amtInclVat;
                }

                total = s_subTotal;
                // discountPerc holds the header discount percentage, and the expression comes
                // down to total times that percentage, e.g. 10 percent of 200 gives 20.
                if (discountPerc > 0)
                    discount = total - (total - total * discountPerc / 100);

                // The effective VAT rate is taken from the undiscounted lines and applied to the
                // discounted amount. Traced: total 200, line VAT 30, 10 percent discount:
                // vatRate = 15, the VAT figure is 180 times 0.15 = 27, the exclusive figure is 180,
                // and the inclusive figure is 207.
                var vatRate = total != 0 ? Math.Round(s_vat / total * 100, 2) : 0;
                discountedVat = Math.Round((total - discount) * (vatRate / 100), 2);
                // From here s_vat holds the discounted exclusive amount and discountedVat holds
                // the VAT, which is how they are written to OH below.
                s_vat = Math.Round(total - discount, 2);
                totalVAT = s_vat + discountedVat;
                OH.SubTotal = Math.Round(total, 2);
                OH.Discount = discount;
                OH.Exclusive = Math.Round(s_vat, 2);
                OH.VAT = Math.Round(discountedVat, 2);
                OH.Inclusive = Math.Round(totalVAT, 2);


                // Foreign totals are only filled in for international suppliers. Each figure is
                // divided by the rate in decimal arithmetic, and zero or negative figures are
                // stored as 0.
                if (IsInternational)
                {
                    OH.IntSubTotal = total > 0 ? Math.Round((decimal) total / (decimal) exChRate, 2) : 0;
                    OH.InternationalDiscount =
                        discount > 0 ? Math.Round(discount / exChRate, 2) : 0;
                    OH.DiscountPerc = Math.Round(discountPerc, 2);
                    OH.IntExclusive = s_vat > 0 ? Math.Round((decimal) s_vat / (decimal) exChRate, 2) : 0;
                    OH.IntVAT = discountedVat > 0 ? Math.Round((decimal) discountedVat / (decimal) exChRate, 2) : 0;
                    OH.IntInclusive = totalVAT > 0 ? Math.Round((decimal) totalVAT / (decimal) exChRate, 2) : 0;
                }

                // The grid footer summaries do not refresh on their own after the bound rows are
                // edited in code, so they are refreshed here.
                gridVLineItems.UpdateTotalSummary();
                bsOrderHeader.ResetBindings(false);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // After a save, PONumber is set to the stored order number so the caller can read it
            // once the form has closed.
            if (IsSaved) PONumber = OH.OrderNumber;

            Close();
        }

        /// <summary>
        /// Only an unsaved new order with a number still held is handled here. Its number is
        /// returned to the pool unless the user chooses to keep the form open.
        /// </summary>
        private void frmPurchaseOrders_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsSaved) return;

            if (IsNewPO)
            {
                // NumberGivenBack stops the number from being returned twice if closing is
                // triggered again.
                if (NumberGivenBack)
                    return;
                if (string.IsNullOrEmpty(PONumber))
                    return;

                // Only a user close asks for confirmation. Closes for any other reason go straight
                // to returning the number.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    if (XtraMessageBox.Show("New Purchase Order not saved! Do you want to cancel this Purchase Order?",
                            "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }


                CancelPoolNumber(PONumber, PoolField, NumberType.PONumber);
                // The flag is set only after the number has been returned, so a close cancelled at
                // the prompt keeps the number reserved.
                NumberGivenBack = true;
            }
        }

        /// <summary>
        /// On a new order this picks the supplier and fills the header from it. On an existing
        /// order the supplier is only shown for viewing.
        /// </summary>
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            if (IsNewPO)
            {
                var dlgSearch = new frmMaintain();

                dlgSearch.IsSupplier = true;
                dlgSearch.SelectRequired = true;
                dlgSearch.Text = "Maintain Suppliers";
                dlgSearch.ShowDialog();
                dlgSearch.Dispose();

                // SUPId is read after the picker closes. Zero means no supplier was chosen, and
                // the header is then left unchanged.
                var supplierId = SUPId;
                if (supplierId != 0)
                {
                    ThisSupp = new SupplierHeaderInfo();
                    ThisSupp = GetSupplierHeaderInfoByID(supplierId);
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
                        // The supplier's Vatable flag is stored in NoVat, which the totals
                        // calculation reads as "charge VAT".
                        OH.NoVat = ThisSupp.Vatable;
                        OH.IsInternational = ThisSupp.IsInternational;
                        IsInternational = ThisSupp.IsInternational;
                        OH.SCurrency = ThisSupp.Currency;
                        btnSave.Enabled = true;
                        // The grid is set up for the currency mode first, then scanning is
                        // prepared, and then backorders for this supplier are checked. All three
                        // depend on the supplier fields set just above.
                        bsOrderHeader.ResetBindings(false);
                        SetupGrid(IsInternational);
                        LoadScanLine();
                        CheckItemsOnBONotOrdered();
                    }
                    else
                    {
                        XtraMessageBox.Show("Supplier could not be loaded.", "Purchase Order", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                clsFormView.ViewSupplier(OH.SupplierNumber);
            }
        }
    }
}
