/*
 * Fills a credit-claim voucher's line and serial grids from a chosen goods-received note or from
 * payment suggestion items. Each serialised unit becomes its own line, paired in order with a
 * stored serial number, and each firearm unit also appends its register details to the header
 * notes. Dispatch scans the serial rows to decide whether the firearm dispatch dialog is needed.
 * Cancelling checks rights, supplier and a note, then reads lookups before one shared transaction
 * that reverses stock, consignment, alias, ageing, payables, journal and serial state by claim
 * type, restoring the header flags if it throws. Changing the date resets VAT on taxed lines and
 * recalculates totals.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin.Classes;
using MelvinixDataLib;
using MelvinixFAC;

#endregion

namespace MiraLin
{
    public partial class frmCCVN : ICCVForm
    {
        #region Load Details

        /// <summary>
        /// Rebuilds the claim from the selected GRV. It clears the lines, serials and serial notes,
        /// then copies the order number, VAT flag, consignment flag and supplier invoice from the
        /// GRV header onto the CCV header. It then chooses which GRV lines to offer by claim type.
        /// Quantity and Total start at 0 on every line, so nothing is claimed until the user enters
        /// amounts.
        /// </summary>
        private void cmbGRVNumber_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            string GRVNumber = cmbGRVNumber.SelectedItem.ToString();

            // GRVNum is set here because the serial lookup inside the loop filters on GRVNum, not
            // on the local GRVNumber.
            GRVNum = GRVNumber;
            // Clearing the list and both binding sources means picking another GRV replaces the
            // lines rather than adding to them.
            CCVLines.Clear();
            bsCCVLine.Clear();
            bsCCVSerial.Clear();

            // Reset because the serial loop appends one firearm entry per unit. Without this,
            // entries from an earlier GRV choice would stay in the notes.
            CCVH.SNotes = "";

            var GRVH = FDBLookup.GRVHeaders.Where(x => x.GRVNumber == GRVNumber).FirstOrDefault();
            CCVH.GRVNumber = GRVNumber;
            CCVH.PONumber = GRVH.OrderNumber;
            CCVH.NoVat = GRVH.NoVat;
            CCVH.IsConsignment = GRVH.IsConsignment;
            CCVH.SupInvNumber = GRVH.InvoiceNo;

            var grvLines = new List<GRVLine>();

            // For Overcharged, grvLines stays empty and no lines are added; only the header fields
            // above are filled.
            if (CCVTypeString != "Overcharged")
            {
                // Each type selects a different subset, always in GLineID order. Short Supply
                // takes lines flagged ShortSupply, Not Ordered Not Required takes lines flagged
                // NotONotR, and Damaged Stock or Stock Return take every line of the GRV. Any
                // other type string leaves grvLines empty.
                if (CCVTypeString == "Short Supply")
                    grvLines =
                        FDBLookup.GRVLines.Where(x => x.GRVNumber == GRVNumber)
                                 .Where(x => x.ShortSupply == true)
                                 .OrderBy(x => x.GLineID)
                                 .ToList();
                if (CCVTypeString == "Not Ordered Not Required")
                    grvLines =
                        FDBLookup.GRVLines.Where(x => x.GRVNumber == GRVNumber)
                                 .Where(x => x.NotONotR == true)
                                 .OrderBy(x => x.GLineID)
                                 .ToList();
                if (CCVTypeString == "Damaged Stock" || CCVTypeString == "Stock Return")
                    grvLines =
                        FDBLookup.GRVLines.Where(x => x.GRVNumber == GRVNumber)
                                 .OrderBy(x => x.GLineID)
                                 .ToList();

                foreach (var item in grvLines)
                {

                    // Serialised items get one line per unit, each with GRVQty 1, so every unit
                    // can carry its own serial. For example, a GRV line with Qty 3 becomes three
                    // CCV lines.
                    if (InventoryDLLINQ.IsSerialInvItem(item.PartNumber))
                    {
                        List<InventorySerialNumber> invSers = new List<InventorySerialNumber>();
                        // Only serials recorded against this GRV for this part are used. The i-th
                        // unit is paired with the i-th serial in list order through InvSerCtr.
                        invSers = FDBLookup.InventorySerialNumbers.Where(x => x.GRVNumber == GRVNum && x.PartNumber == item.PartNumber).ToList();
                        var IndexMax = invSers.Count;

                        int InvSerCtr = 0;

                        for (int i = 0; i < item.Qty; i++)
                        {
                            // AddNew creates the row in the binding source. The object built on
                            // the line above is then replaced by the source's Current item, which
                            // is the one bound to the grid and the one filled below.
                            CCVLine = new CCVLine();
                            bsCCVLine.AddNew();

                            CCVLine = (CCVLine)bsCCVLine.Current;

                            CCVLine.CCVNumber = CCVNum;
                            CCVLine.PartNumber = item.PartNumber;
                            CCVLine.Description = item.Description;
                            CCVLine.GRVQty = 1;
                            CCVLine.Quantity = 0;
                            // Price is rounded to two decimals with Math.Round's default midpoint
                            // rule, which rounds halves to even.
                            CCVLine.UnitPrice = Math.Round((double)item.Price, 2);
                            CCVLine.Total = 0;
                            CCVLine.WareHouse = item.Warehouse;
                            CCVLine.GINNumber = "";
                            CCVLine.Dispatched = false;
                            CCVLine.Received = false;
                            CCVLine.InventoryType = item.InventoryType;
                            // The GRV line's BackOrder is carried over as POQty, cast to int.
                            CCVLine.POQty = (int)item.BackOrder;
                            CCVLine.SerialNumber = (invSers.Count == 0 ? "" : invSers[InvSerCtr].SerialNumber);
                            // The tax percentage comes from the item's tax setting found in
                            // TaxTypeList. ChangeVAT later overwrites any positive value according
                            // to the date.
                            CCVLine.TAX = (double)(InventoryDLLINQ.GetItemTAXPercentage(item.PartNumber, TaxTypeList));
                            CCVLine.IsAlias = item.IsAlias;
                            CCVLine.Colour = item.Colour;
                            CCVLine.Size = item.Size;
                            CCVLine.AliasItemcode = item.AliasItemcode;

                            // A serial row is added only when the GRV has serials for this part.
                            // With none, the line keeps an empty SerialNumber and no serial row is
                            // created.
                            if (IndexMax > 0)
                            {
                                bsCCVSerial.AddNew();
                                var CCVSerLine = (CCVSerial)bsCCVSerial.Current;
                                // An ordinal compare of the item's inventory group with the
                                // firearms group decides whether the unit is a firearm. Only
                                // firearms keep their register ID and add a note entry; other
                                // serials get FARegID 0.
                                if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(item.PartNumber), StringComparison.Ordinal) == 0)
                                {
                                    CCVSerLine.FARegID = Convert.ToInt32(invSers[InvSerCtr].FARegID);
                                    var FARNum = FirearmsDL.GetFARegNum(invSers[InvSerCtr].SerialNumber.Trim(), Convert.ToInt32(invSers[InvSerCtr].FARegID));
                                    // Each firearm appends a CRLF-prefixed entry with item code,
                                    // trimmed serial, register number and the serial's current
                                    // Objecttype, so the notes build up as a list.
                                    CCVH.SNotes = CCVH.SNotes + "\r\nItemcode: " + item.PartNumber + " Serialnumber: " + invSers[InvSerCtr].SerialNumber.Trim() + " Register number: " + FARNum + " STATUS: " + invSers[InvSerCtr].Objecttype;
                                }
                                else
                                {
                                    CCVSerLine.FARegID = 0;
                                }
                                CCVSerLine.CCVNumber = CCVNum;
                                CCVSerLine.PartNumber = item.PartNumber;
                                CCVSerLine.SerialNumber = invSers[InvSerCtr].SerialNumber.Trim();
                                CCVSerLine.Warehouse = item.Warehouse;
                            }
                            // The counter advances once per unit, keeping unit i matched to serial
                            // i.
                            InvSerCtr++;
                        }
                    }
                    else //not serial part
                    {
                        // Non-serial items map one GRV line to one CCV line, with GRVQty holding
                        // the full received quantity.
                        CCVLine = new CCVLine();
                        bsCCVLine.AddNew();

                        CCVLine = (CCVLine)bsCCVLine.Current;

                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = item.PartNumber;
                        CCVLine.Description = item.Description;
                        CCVLine.GRVQty = (int)item.Qty;
                        CCVLine.Quantity = 0;
                        CCVLine.UnitPrice = Math.Round((double)item.Price, 2);
                        CCVLine.Total = 0;
                        CCVLine.WareHouse = item.Warehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = item.InventoryType;
                        CCVLine.POQty = (int)item.BackOrder;
                        CCVLine.SerialNumber = "";
                        CCVLine.TAX = (double)(InventoryDLLINQ.GetItemTAXPercentage(item.PartNumber, TaxTypeList));
                        CCVLine.IsAlias = item.IsAlias;
                        CCVLine.Colour = item.Colour;
                        CCVLine.Size = item.Size;
                        CCVLine.AliasItemcode = item.AliasItemcode;
                    }
                }
            }
        }

        /// <summary>
        /// Builds lines from GRVCCVItems instead of a GRV. GRVQty and POQty are 0, and the quantity
        /// is prefilled from SuggestedQty, so the lines arrive already claimed. Only the lines are
        /// cleared here: bsCCVSerial keeps its existing rows, new serial rows are added after them,
        /// and SNotes is not reset.
        /// </summary>
        private void LoadFromPayments()
        {
            CCVLines.Clear();
            bsCCVLine.Clear();

            List<InventorySerialNumber> invSers;
            int InvSerCtr;

            foreach (var item in GRVCCVItems)
            {
                if (InventoryDLLINQ.IsSerialInvItem(item.ItemCode))
                {
                    // Candidate serials are any of the part's serials not in the INVOICE or
                    // DISPATCHED state, from any GRV, taken in the order returned.
                    invSers = FDBLookup.InventorySerialNumbers.Where(x => x.PartNumber == item.ItemCode && 
                                                                          x.Objecttype != "INVOICE" &&
                                                                          x.Objecttype != "DISPATCHED").ToList();

                    var IndexMax = invSers.Count;

                    InvSerCtr = 0;

                    // Each suggested unit becomes a line with Quantity 1 and Total 0. The
                    // non-serial branch below is the one that computes Total.
                    for (int i = 0; i < item.SuggestedQty; i++)
                    {
                        CCVLine = new CCVLine();
                        bsCCVLine.AddNew();

                        CCVLine = (CCVLine)bsCCVLine.Current;

                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = item.ItemCode;
                        CCVLine.Description = item.Description;
                        CCVLine.GRVQty = 0;
                        CCVLine.Quantity = 1;
                        CCVLine.UnitPrice = Math.Round((double)item.Cost, 2);
                        CCVLine.Total = 0;
                        CCVLine.WareHouse = item.Warehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = item.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = (invSers.Count == 0 ? "" : invSers[InvSerCtr].SerialNumber);
                        CCVLine.TAX = (double)(InventoryDLLINQ.GetItemTAXPercentage(item.ItemCode, TaxTypeList));
                        CCVLine.IsAlias = item.IsAlias;
                        CCVLine.Colour = item.Colour;
                        CCVLine.Size = item.Size;
                        CCVLine.AliasItemcode = item.AliasItemcode;

                        // The serial row and firearm note handling here follows the same rules as
                        // the GRV path.
                        if (IndexMax > 0)
                        {
                            bsCCVSerial.AddNew();
                            var CCVSerLine = (CCVSerial)bsCCVSerial.Current;
                            if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(item.ItemCode), StringComparison.Ordinal) == 0)
                            {
                                CCVSerLine.FARegID = Convert.ToInt32(invSers[InvSerCtr].FARegID);
                                var FARNum = FirearmsDL.GetFARegNum(invSers[InvSerCtr].SerialNumber.Trim(), Convert.ToInt32(invSers[InvSerCtr].FARegID));
                                CCVH.SNotes = CCVH.SNotes + "\r\nItemcode: " + item.ItemCode + " Serialnumber: " + invSers[InvSerCtr].SerialNumber.Trim() + " Register number: " + FARNum + " STATUS: " + invSers[InvSerCtr].Objecttype;
                            }
                            else
                            {
                                CCVSerLine.FARegID = 0;
                            }
                            CCVSerLine.CCVNumber = CCVNum;
                            CCVSerLine.PartNumber = item.ItemCode;
                            CCVSerLine.SerialNumber = invSers[InvSerCtr].SerialNumber.Trim();
                            CCVSerLine.Warehouse = item.Warehouse;
                        }
                        InvSerCtr++;
                    }
                }
                else //not serial part
                {
                    CCVLine = new CCVLine();
                    bsCCVLine.AddNew();

                    CCVLine = (CCVLine)bsCCVLine.Current;

                    CCVLine.CCVNumber = CCVNum;
                    CCVLine.PartNumber = item.ItemCode;
                    CCVLine.Description = item.Description;
                    CCVLine.GRVQty = 0;
                    // The whole suggested quantity goes on one line.
                    CCVLine.Quantity = item.SuggestedQty;
                    CCVLine.UnitPrice = Math.Round((double)item.Cost, 2);
                    // Total is Quantity times the rounded cost. For example, 4 units at 2.50 give
                    // 10.
                    CCVLine.Total = CCVLine.Quantity * CCVLine.UnitPrice;
                    CCVLine.WareHouse = item.Warehouse;
                    CCVLine.GINNumber = "";
                    CCVLine.Dispatched = false;
                    CCVLine.Received = false;
                    CCVLine.InventoryType = item.InventoryType;
                    CCVLine.POQty = 0;
                    CCVLine.SerialNumber = "";
                    CCVLine.TAX = (double)(InventoryDLLINQ.GetItemTAXPercentage(item.ItemCode, TaxTypeList));
                    CCVLine.IsAlias = item.IsAlias;
                    CCVLine.Colour = item.Colour;
                    CCVLine.Size = item.Size;
                    CCVLine.AliasItemcode = item.AliasItemcode;
                }
            }
        }

        #endregion Load Details

        #region Buttons

        private void btnPrintDispNote_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks whether any serial row belongs to the firearms group. If the firearm module is
        /// licensed and one does, it asks for confirmation and opens the firearm dispatch dialog
        /// with this CCV's number, date and supplier.
        /// </summary>
        private void btnDispatchAll_Click(object sender, EventArgs e)
        {
            // EndEdit commits any pending grid edit, so the scan sees the current serial rows.
            bsCCVSerial.EndEdit();
            
            foreach (CCVSerial SER in bsCCVSerial.List.OfType<CCVSerial>().ToList())
            {
                SerLine = new CCVSerial();
                SerLine = SER;

                // A single matching serial row is enough to treat the whole CCV as holding
                // firearms.
                if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(),
                    InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                {
                    isFirearm = true;
                }
            }

            // When the module is licensed but no firearm is found, the method ends without any
            // message or action.
            if (melvinix.PubClass.FirearmControlM)
            {
                if (isFirearm)
                {
                    if (XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice", MessageBoxButtons.YesNo,
                       MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            frmDispatchCCVFirearms FCCV = new frmDispatchCCVFirearms();

                            FCCV.CCVNumber = txtCCVNumber.Text.Trim();
                            FCCV.CCVDate = CCVH.CCVDate.Value;
                            FCCV.SupplierNumber = CCVH.SupplierNumber;
                            FCCV.ShowDialog();
                        }
                    // After a firearm check the method returns whether the user answered Yes or
                    // No.
                    return;
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.",
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverses a CCV in four stages. First it runs the guards: cancel right, supplier and
        /// note. Then it reads lookups outside the transaction. Next it applies every reversal
        /// inside one shared transaction. Only after that commits does it update the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!melvinix.PubClass.CancelCCV)
            {
                XtraMessageBox.Show("You do not have the right to cancel CCVs. Ask an administrator to add it to one of your rights groups.",
                    "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show("Do you want to cancel this CCV?", "Cancel", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                string CCVType, iSupplierNumber, CCVNumber, GRVNumber;
                DateTime CCVDate;
                string AgeingPeriod;
                Dictionary<string, string> ItemGroups = new Dictionary<string, string>();
                string FirearmsGroup;
                bool SerialsHoldFirearm = false;
                double TotalIncl;

                // The supplier number feeds the ageing, payable and journal entries below, so a
                // CCV without one stops here before anything is written.
                if (string.IsNullOrWhiteSpace(CCVH.SupplierNumber))
                {
                    XtraMessageBox.Show("This CCV has no supplier, so it cannot be cancelled. Please contact support.",
                        "CCV Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A blank note stops the cancel and unlocks the notes box so a reason can be
                // typed. The user then has to press Cancel again.
                if (txtNotes.Text == "")
                {
                    XtraMessageBox.Show("Please enter a reason in the Notes area.",
                        "CCV Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNotes.Enabled = true;
                    txtNotes.ReadOnly = false;
                    return;
                }

                CCVNumber = CCVH.CCVNumber;
                GRVNumber = CCVH.GRVNumber;
                iSupplierNumber = CCVH.SupplierNumber.Trim();
                CCVDate = Convert.ToDateTime(CCVH.CCVDate);
                CCVType = CCVH.CCVType.Trim();

                // Pending grid edits are committed, and both grids are copied into fixed lists for
                // the transaction. Inside this method the local CCVLines hides the form's
                // CCVLines.
                bsCCVLine.EndEdit();
                bsCCVSerial.EndEdit();
                var CCVLines = bsCCVLine.List.OfType<CCVLine>().ToList();
                var SerLines = bsCCVSerial.List.OfType<CCVSerial>().ToList();

                try
                {
                    // Ageing period and item groups are read before the transaction, so a lookup
                    // failure ends the cancel before any write. The transaction body only uses
                    // these cached values.
                    AgeingPeriod = FinancialDL.GetSupplierAgeingPeriod(iSupplierNumber, CCVDate);
                    FirearmsGroup = FirearmsDL.GetFirearmsInventoryGroup();
                    foreach (CCVSerial SrLine in SerLines)
                    {
                        // Each part's group is looked up once, however many serial rows share it.
                        if (!ItemGroups.ContainsKey(SrLine.PartNumber))
                        {
                            ItemGroups[SrLine.PartNumber] = InventoryDL.GetInventoryItemGroup(SrLine.PartNumber);
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("The CCV was not cancelled: its supplier and item details could not be read.\r\n\r\n" +
                                        ex.Message, "CCV Cancel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // TotalIncl is the header's inclusive total rounded to two decimals. Every
                // supplier-side entry below uses this one amount, not the per-line totals.
                TotalIncl = Math.Round(Convert.ToDouble(CCVH.Inclusive), 2);

                // The stock, consignment, alias, supplier, serial and CCV status reversals
                // run in one database transaction, so a failed step rolls the whole set back.

                bool? PriorTransactionClosed = CCVH.TransactionClosed;
                // The header flags are changed on the in-memory object inside the transaction, so
                // their prior values are kept here for the catch block.
                bool? PriorDISPNotePrinted = CCVH.DISPNotePrinted;

                try
                {
                    // Every data call below receives conn, so all the stock, financial and serial
                    // writes join the same transaction. The final argument passed to Run is 120.
                    SharedTransaction.Run(FDB, conn =>
                    {
                        foreach (CCVLine CCVL in CCVLines)
                        {
                            string iPart = CCVL.PartNumber;
                            double iQty = Convert.ToDouble(CCVL.Quantity);
                            double iUnitPrice = Convert.ToDouble(CCVL.UnitPrice);
                            double iTotal = Convert.ToDouble(CCVL.Total);
                            string iWareHouse = CCVL.WareHouse;

                            // For example, with NoVat set and TAX 15, a line Total of 100 becomes
                            // 100 + 100 * 15 / 100 = 115 before it is written to the consignment
                            // record.
                            if (CCVH.NoVat == true)
                                iTotal = iTotal + (iTotal * Convert.ToDouble(CCVL.TAX) / 100); //The Total on CCVLine excludes VAT

                            // In the non-consignment path, Not Ordered Not Required adds back both
                            // on-order and on-hand quantity. Stock Return and Damaged Stock only
                            // add back on-hand.
                            if (CCVType == "Not Ordered Not Required")
                            {
                                if (IsConsignment)
                                {
                                    // Each warehouse update is followed by its item-level
                                    // counterpart for the same part, in that order.
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(iPart, iQty, iWareHouse, "+", "CCV", conn);
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(iPart, "CCV", conn);
                                    // The consignment record gets a negative quantity, -iQty,
                                    // together with the VAT-adjusted total.
                                    Consignment.InsertConsignments(CCVNumber, Consignment.DocType.CCV, iPart, -iQty, iUnitPrice, iTotal, "NONE",
                                        iSupplierNumber, iWareHouse, iTotal, "", false, "NA", "NA", CCVL.AliasItemcode, conn);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseOOQty(iPart, iQty, iWareHouse, "+", conn);
                                    InventoryDL.UpdateInventoryOOQtyFromWarehouse(iPart, conn);
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(iPart, iQty, iWareHouse, "+", "CCV", conn);
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(iPart, "CCV", conn);
                                }
                            }
                            if (CCVType == "Stock Return" || CCVType == "Damaged Stock")
                            {
                                if (IsConsignment)
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(iPart, iQty, iWareHouse, "+", "CCV", conn);
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(iPart, "CCV", conn);
                                    Consignment.InsertConsignments(CCVNumber, Consignment.DocType.CCV, iPart, -iQty, iUnitPrice, iTotal, "NONE",
                                        iSupplierNumber, iWareHouse, iTotal, "", false, "NA", "NA", CCVL.AliasItemcode, conn);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(iPart, iQty, iWareHouse, "+", "CCV", conn);
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(iPart, "CCV", conn);
                                }
                            }
                            // Alias items also get their alias stock updated for any of the three
                            // stock-returning types, on top of the main part's update.
                            if ((CCVType == "Not Ordered Not Required" || CCVType == "Stock Return" || CCVType == "Damaged Stock") &&
                                    CCVL.IsAlias == true)
                            {
                                if (IsConsignment)
                                {
                                    Inventories.UpdateAliasConsOHReceived(CCVL.AliasItemcode, iQty, CCVL.WareHouse, conn);
                                }
                                else
                                {
                                    Inventories.UpdateAliasOHReceived(CCVL.AliasItemcode, iQty, CCVL.WareHouse, conn);
                                }

                            }
                        }

                        // The supplier-side reversal depends only on claim type. Short Supply has
                        // no branch here or in the stock loop, so cancelling it writes no stock,
                        // ageing, payable or journal entries.
                        if (CCVType == "Not Ordered Not Required")
                        {
                            // Ageing uses the period found for the CCV date. Stock Return and
                            // Damaged Stock below always use period 01.
                            FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, TotalIncl, "+", AgeingPeriod, conn);
                            FinancialDL.UpdateAccPayableOtherDebit(GRVNumber, CCVNumber, TotalIncl * -1, conn);
                            FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - NONR CANCELL", GRVNumber, TotalIncl * -1,
                                CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false, conn);
                        }

                        if (CCVType == "Overcharged")
                        {
                            FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, TotalIncl, "+", AgeingPeriod, conn);
                            // IsPOPO decides between inserting a new payable for TotalIncl and
                            // adjusting the GRV's existing payable by -TotalIncl.
                            if (IsPOPO == true)
                            {
                                FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                                    0, 0, 0, CCVDate, CCVDate, CCVDate, "", false, false,
                                    false, 0, 0, false, Convert.ToDecimal(TotalIncl), 0, false, 0, 0, 0, 0, false, conn);
                            }
                            else
                            {
                                FinancialDL.UpdateAccPayableOtherDebit(GRVNumber, CCVNumber, TotalIncl * -1, conn);
                            }
                            FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - OVERCH -CANCEL", GRVNumber, TotalIncl * -1,
                                CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false, conn);

                        }

                        if (CCVType == "Stock Return")
                        {
                            FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, TotalIncl, "+", "01", conn);
                            // The payable's document number is the CCV number with CANCEL
                            // appended; for example, CCV A12 gives A12CANCEL. The amount is passed
                            // one argument later than in the Overcharged insert.
                            FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber + "CANCEL", CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                                0, 0, 0, CCVDate, CCVDate, CCVDate, "", false, false,
                                false, 0, 0, false, 0, Convert.ToDecimal(TotalIncl), false, 0, 0, 0, 0, false, conn);
                            FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - Stock Ret - CANCEL", GRVNumber, TotalIncl * -1,
                                CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false, conn);
                        }

                        if (CCVType == "Damaged Stock")
                        {
                            FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, TotalIncl, "+", "01", conn);
                            FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber + "CANCEL", CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                                0, 0, 0, CCVDate, CCVDate, CCVDate, "", false, false,
                                false, 0, 0, false, 0, Convert.ToDecimal(TotalIncl), false, 0, 0, 0, 0, false, conn);
                            FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - Damaged Stock - CANCEL", CCVNumber, TotalIncl * -1,
                                            CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false, conn);
                        }

                        //update the serial lines
                        foreach (CCVSerial SrLine in SerLines)
                        {
                            // The cache was built from these same serial rows, so every part is
                            // found in it.
                            string itemGroup;
                            ItemGroups.TryGetValue(SrLine.PartNumber, out itemGroup);

                            // Firearms are updated by register ID, other serials by part and
                            // serial number; both set the object type to NONE for the CCV note
                            // type.
                            if (string.Compare(FirearmsGroup, itemGroup, StringComparison.Ordinal) == 0)
                            {
                                InventoryDL.UpdateInvSerialNumObjectTypeFA("NONE", InventoryDL.ObjectType.CCVNote, SrLine.FARegID, conn);
                                SerialsHoldFirearm = true;
                            }
                            else
                            {
                                InventoryDL.UpdateInvSerialNumObjectType("NONE", InventoryDL.ObjectType.CCVNote, SrLine.PartNumber,
                                    SrLine.SerialNumber, conn);
                            }

                            // Every serial, firearm or not, also gets a CCVOut serial transaction
                            // written under the current user name.
                            InvoiceDL.SerialTransactionInsert(SrLine.Warehouse, SrLine.SerialNumber, InvoiceDL.TransType.CCVOut, SrLine.PartNumber,
                                melvinix.PubClass.PUserName, SrLine.CCVNumber, conn);
                        }

                        // The header is marked closed and its dispatch note printed inside the
                        // transaction, so SubmitChanges commits these flags together with the
                        // reversals.
                        CCVH.TransactionClosed = true;
                        CCVH.DISPNotePrinted = true;
                        bsCCVHeader.EndEdit();
                        FDB.SubmitChanges();
                    }, 120);
                }
                catch (Exception ex)
                {
                    // The transaction was rolled back; put the in-memory flags back.
                    CCVH.TransactionClosed = PriorTransactionClosed;
                    CCVH.DISPNotePrinted = PriorDISPNotePrinted;
                    // SaveFailed is set to true after the flags are restored.
                    SaveFailed = true;

                    XtraMessageBox.Show("The CCV was not cancelled, and none of its stock, serial or supplier " +
                                        "reversals were kept.\r\n\r\n" +
                                        "Close this CCV, open it again and cancel it again.\r\n\r\n" + ex.Message,
                        "Error Cancelling CCV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // isFirearm is only set after the commit, from what the serial loop found.
                if (SerialsHoldFirearm)
                {
                    isFirearm = true;
                }

                // Hiding the button stops a second cancel from this form instance.
                btnCancel.Visible = false;

                XtraMessageBox.Show("CCV Cancelled", "CCV Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion Buttons

        #region Date and Recalc
        /// <summary>
        /// The chosen date first sets VAT and line tax, and only then becomes the header date. Any
        /// exception, such as a null EditValue failing the cast, is ignored and leaves the header
        /// date unchanged.
        /// </summary>
        private void dtCCVDate_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // The CCV date is locked once the CCV has been processed
            if (IsNewCCV == false && CCVH.Processed == true)
                return;

            try
            {
                DateTime SelectedDate = (DateTime)dtCCVDate.EditValue;
                ChangeVAT(SelectedDate);
                CCVH.CCVDate = SelectedDate;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the form's VAT and every taxed line to 15 on or after the cutoff and to 14 before
        /// it, then recalculates. Lines with TAX 0 keep 0, so a line at 14 moves to 15 while an
        /// untaxed line stays at 0.
        /// </summary>
        private void ChangeVAT(DateTime SelectedDate)
        {
            // The new rate applies from the start of 1 April 2018.
            if (SelectedDate >= new DateTime(2018, 4, 1)) // CHANGE VAT
            {
                VAT = 15;
                foreach (var Line in bsCCVLine.List.OfType<CCVLine>().ToList())
                {
                    if (Line.TAX > 0)
                    {
                        Line.TAX = 15;
                    }
                }
            }
            else
            {
                VAT = 14;

                foreach (var Line in bsCCVLine.List.OfType<CCVLine>().ToList())
                {
                    if (Line.TAX > 0)
                    {
                        Line.TAX = 14;
                    }
                }
            }

            // Totals are recalculated after the tax change, so they use the new rates.
            CalculateLineTotals();
        }
        #endregion Date and Recalc
    }
}
