/*
 * Fills the form's CCV line and serial binding sources, either from the lines of a chosen GRV or
 * from the GRVCCVItems collection, and reverses a CCV's stock, supplier-account and serial
 * postings when it is cancelled. Both loaders add rows with bsCCVLine.AddNew and then edit the
 * shared CCVLine field through bsCCVLine.Current, so every new row lives in the binding source.
 * Serialised items are expanded to one line per unit, with a matching bsCCVSerial row when serials
 * are found. Cancelling reads those bound lines and serial rows back, posts per line and per CCV
 * type through the inventory and financial data layers, marks the header closed and calls
 * FDB.SubmitChanges. The dispatch button checks the serial rows for the firearm inventory group
 * and, when the licence flag is set, opens a separate dispatch dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using MiraLin.UIControls.Purchasing;
using MelvinixDataLib;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using DevExpress.XtraGrid.Views.Layout;
using System.Data.SqlClient;
using MiraLin.Classes;
using System.Data.Linq;
using PValidations = MelvinixDataLib.PValidations;

namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rebuilds the CCV from the GRV picked in cmbGRVNumber. Existing lines, serial rows and
        /// serial notes are cleared first, header fields are copied from the matching GRVHeader,
        /// and then the GRV lines that fit the current CCV type are turned into CCV lines.
        /// </summary>
        private void cmbGRVNumber_Closed(object sender, ClosedEventArgs e)
        {
            string GRVNumber = cmbGRVNumber.SelectedItem.ToString();
            GRVNum = GRVNumber;
            // Clearing before loading means that picking a second GRV replaces the lines of the
            // first rather than adding to them.
            CCVLines.Clear();
            bsCCVLine.Clear();
            bsCCVSerial.Clear();
            // SNotes is rebuilt by appending one entry per firearm serial below, so it must start
            // empty here.
            CCVH.SNotes = "";
            GRVHeader GRVH = new GRVHeader();
            // The first header whose GRVNumber equals the chosen value supplies the PO number,
            // VAT, consignment and supplier invoice fields below.
            GRVH = FDBLookup.GRVHeaders.Where(x => x.GRVNumber == GRVNumber).FirstOrDefault();


            CCVH.GRVNumber = GRVNumber;
            CCVH.PONumber = GRVH.OrderNumber;
            CCVH.NoVat = GRVH.NoVat;
            CCVH.IsConsignment = GRVH.IsConsignment;
            CCVH.SupInvNumber = GRVH.InvoiceNo;
            List<GRVLine> GRVLL = new List<GRVLine>();
            // CCVTypeString decides which GRV lines qualify. Short Supply takes lines flagged
            // ShortSupply, Not Ordered Not Required takes lines flagged NotONotR, and Damaged
            // Stock or Stock Return take every line of the GRV. Any other type leaves GRVLL empty,
            // so no lines are added. Ordering by GLineID keeps the GRV's line order.
            if (CCVTypeString == "Short Supply")
            {
                GRVLL = FDBLookup.GRVLines.
                    Where(x => x.GRVNumber == GRVNumber && x.ShortSupply == true).
                    OrderBy(x => x.GLineID).ToList();
            }
            if (CCVTypeString == "Not Ordered Not Required")
            {
                GRVLL = FDBLookup.GRVLines.
                    Where(x => x.GRVNumber == GRVNumber && x.NotONotR == true).
                    OrderBy(x => x.GLineID).ToList();
            }
            if (CCVTypeString == "Damaged Stock" || CCVTypeString == "Stock Return")
            {
                GRVLL = FDBLookup.GRVLines.
                    Where(x => x.GRVNumber == GRVNumber).
                    OrderBy(x => x.GLineID).ToList();
            }

            foreach (var item in GRVLL)
            {
                // A serialised item becomes one CCV line per received unit, each with GRVQty 1, so
                // every unit can carry its own serial. For example, a GRV line with Qty 3 gives
                // three CCV lines and, if serials exist, three bsCCVSerial rows.
                if (InventoryDLLINQ.IsSerialInvItem(item.PartNumber) == true)
                {
                    List<InventorySerialNumber> InvSers = new List<InventorySerialNumber>();
                    // Serials are matched on the GRV (GRVNum, set to the same value above) and the
                    // part number. Unit i takes the i-th serial in the order the list returns
                    // them.
                    InvSers = FDBLookup.InventorySerialNumbers.Where(x => x.GRVNumber == GRVNum && x.PartNumber == item.PartNumber).ToList();
                    int count = InvSers.Count;
                    int i = 0;
                    // The loop compares against the GRV quantity as a double, so a fractional
                    // quantity rounds up in line count. For example, with Qty 2.5 the values i =
                    // 0, 1 and 2 pass, giving three lines.
                    while ((double)i < item.Qty)
                    {
                        // AddNew appends a row to bsCCVLine and makes it Current. The fields below
                        // are therefore set on the bound row, not on the object created just
                        // before the AddNew call.
                        CCVLine = new CCVLine();
                        bsCCVLine.AddNew();
                        CCVLine = ((CCVLine)bsCCVLine.Current);
                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = item.PartNumber;
                        CCVLine.Description = item.Description;
                        CCVLine.GRVQty = 1;
                        // Quantity and Total start at zero, while GRVQty records what was
                        // received.
                        CCVLine.Quantity = 0;
                        // The GRV price is rounded to two decimals, for example 12.3456 becomes
                        // 12.35.
                        CCVLine.UnitPrice = Math.Round(item.Price.Value, 2);
                        CCVLine.Total = 0.00;
                        CCVLine.WareHouse = item.Warehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = item.InventoryType;
                        // POQty comes from the GRV line's BackOrder, truncated to an int.
                        CCVLine.POQty = (int)item.BackOrder.Value;
                        // Each unit takes the serial at its own index, or an empty string when the
                        // GRV has no serials for this part.
                        CCVLine.SerialNumber = InvSers.Count == 0 ? "" : InvSers[i].SerialNumber;
                        // The tax percentage is looked up per part against the form's TaxTypeList.
                        CCVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(item.PartNumber, TaxTypeList);
                        CCVLine.IsAlias = item.IsAlias;
                        CCVLine.Colour = item.Colour;
                        CCVLine.Size = item.Size;
                        CCVLine.AliasItemcode = item.AliasItemcode;
                        if (count > 0)
                        {
                            // A serial row is added beside each unit's line only when serials were
                            // found for this part.
                            bsCCVSerial.AddNew();
                            CCVSerial ccvs = (CCVSerial)bsCCVSerial.Current;
                            // An ordinal comparison decides whether the item's inventory group is
                            // the firearm group. If it is, the register ID is kept, and a note
                            // line with the item code, serial, register number and current
                            // Objecttype is appended to SNotes.
                            if (String.Compare(FirearmsDL.GetFirearmsInventoryGroup(),
                                InventoryDL.GetInventoryItemGroup(item.PartNumber), StringComparison.Ordinal) == 0)
                            {
                                ccvs.FARegID = System.Convert.ToInt32(InvSers[i].FARegID);
                                string FARegNum = FirearmsDL.GetFARegNum(InvSers[i].SerialNumber.Trim(),
                                    System.Convert.ToInt32(InvSers[i].FARegID));
                                CCVH.SNotes += "\r\nItemcode: " + item.PartNumber + " Serialnumber: "
                                        + InvSers[i].SerialNumber.Trim()
                                + " Register number: " + FARegNum + " STATUS: " + InvSers[i].Objecttype;
                            }
                            else
                            {
                                // Serial rows that are not firearms get a register ID of 0.
                                ccvs.FARegID = 0;
                            }
                            ccvs.CCVNumber = CCVNum;
                            ccvs.PartNumber = item.PartNumber;
                            // The serial row stores the trimmed serial, while the line's
                            // SerialNumber above keeps the value untrimmed.
                            ccvs.SerialNumber = InvSers[i].SerialNumber.Trim();
                            ccvs.Warehouse = item.Warehouse;
                        }
                        i++;
                    }
                }
                else
                {
                    // A non-serialised item becomes a single line carrying the GRV quantity, with
                    // any fraction truncated by the int cast.
                    CCVLine = new CCVLine();
                    bsCCVLine.AddNew();
                    CCVLine = ((CCVLine)bsCCVLine.Current);
                    CCVLine.CCVNumber = CCVNum;
                    CCVLine.PartNumber = item.PartNumber;
                    CCVLine.Description = item.Description;
                    CCVLine.GRVQty = (int)item.Qty;
                    CCVLine.Quantity = 0;
                    CCVLine.UnitPrice = Math.Round(item.Price.Value, 2);
                    CCVLine.Total = 0.00;
                    CCVLine.WareHouse = item.Warehouse;
                    CCVLine.GINNumber = "";
                    CCVLine.Dispatched = false;
                    CCVLine.Received = false;
                    CCVLine.InventoryType = item.InventoryType;
                    CCVLine.POQty = (int)item.BackOrder.Value;
                    CCVLine.SerialNumber = "";
                    CCVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(item.PartNumber, TaxTypeList);
                    CCVLine.IsAlias = item.IsAlias;
                    CCVLine.Colour = item.Colour;
                    CCVLine.Size = item.Size;
                    CCVLine.AliasItemcode = item.AliasItemcode;
                }
            }
        }

        /// <summary>
        /// Rebuilds the CCV lines from GRVCCVItems instead of from a GRV. Here lines start with
        /// GRVQty and POQty at zero and take the suggested quantity and the item cost.
        /// </summary>
        private void LoadFromPayments()
        {
            CCVLines.Clear();
            bsCCVLine.Clear();

            foreach (var item in GRVCCVItems)
            {
                if (InventoryDLLINQ.IsSerialInvItem(item.ItemCode) == true)
                {
                    List<InventorySerialNumber> InvSers = new List<InventorySerialNumber>();
                    // Serial candidates are any serials of this item code whose Objecttype is
                    // neither INVOICE nor DISPATCHED. They are not limited to one GRV.
                    InvSers = FDBLookup.InventorySerialNumbers.Where(x => x.PartNumber == item.ItemCode &&
                        x.Objecttype != "INVOICE" && x.Objecttype != "DISPATCHED").ToList();
                    int count = InvSers.Count;
                    // Serialised items get one line per suggested unit, each with Quantity 1 and
                    // Total 0. Unit i takes serial i.
                    for (int i = 0; i < item.SuggestedQty; i++)
                    {
                        CCVLine = new CCVLine();
                        bsCCVLine.AddNew();
                        CCVLine = ((CCVLine)bsCCVLine.Current);
                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = item.ItemCode;
                        CCVLine.Description = item.Description;
                        CCVLine.GRVQty = 0;
                        CCVLine.Quantity = 1;
                        CCVLine.UnitPrice = Math.Round(item.Cost, 2);
                        CCVLine.Total = 0.00;
                        CCVLine.WareHouse = item.Warehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = item.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = InvSers.Count == 0 ? "" : InvSers[i].SerialNumber;
                        CCVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(item.ItemCode, TaxTypeList);
                        CCVLine.IsAlias = item.IsAlias;
                        CCVLine.Colour = item.Colour;
                        CCVLine.Size = item.Size;
                        CCVLine.AliasItemcode = item.AliasItemcode;
                        // As in the GRV loader, a serial row is added only when candidate serials
                        // exist; firearm serials also add an entry to SNotes.
                        if (count > 0)
                        {
                            bsCCVSerial.AddNew();
                            CCVSerial ccvs = (CCVSerial)bsCCVSerial.Current;
                            if (String.Compare(FirearmsDL.GetFirearmsInventoryGroup(),
                            InventoryDL.GetInventoryItemGroup(item.ItemCode), StringComparison.Ordinal) == 0)
                            {
                                ccvs.FARegID = System.Convert.ToInt32(InvSers[i].FARegID);
                                string FARegNum = FirearmsDL.GetFARegNum(InvSers[i].SerialNumber.Trim(),
                                    System.Convert.ToInt32(InvSers[i].FARegID));
                                CCVH.SNotes += "\r\nItemcode: " + item.ItemCode + " Serialnumber: "
                                        + InvSers[i].SerialNumber.Trim()
                                + " Register number: " + FARegNum + " STATUS: " + InvSers[i].Objecttype;
                            }
                            else
                            {
                                ccvs.FARegID = 0;
                            }
                            ccvs.CCVNumber = CCVNum;
                            ccvs.PartNumber = item.ItemCode;
                            ccvs.SerialNumber = InvSers[i].SerialNumber.Trim();
                            ccvs.Warehouse = item.Warehouse;
                        }
                    }
                }
                else
                {
                    CCVLine = new CCVLine();
                    bsCCVLine.AddNew();
                    CCVLine = ((CCVLine)bsCCVLine.Current);
                    CCVLine.CCVNumber = CCVNum;
                    CCVLine.PartNumber = item.ItemCode;
                    CCVLine.Description = item.Description;
                    CCVLine.GRVQty = 0;
                    // Non-serialised items take the whole suggested quantity on one line, with
                    // Total set to quantity times the rounded cost. For example, 4 units at 12.35
                    // give 49.40.
                    CCVLine.Quantity = item.SuggestedQty;
                    CCVLine.UnitPrice = Math.Round(item.Cost, 2);
                    CCVLine.Total = item.SuggestedQty * (double)CCVLine.UnitPrice;
                    CCVLine.WareHouse = item.Warehouse;
                    CCVLine.GINNumber = "";
                    CCVLine.Dispatched = false;
                    CCVLine.Received = false;
                    CCVLine.InventoryType = item.InventoryType;
                    CCVLine.POQty = 0;
                    CCVLine.SerialNumber = "";
                    CCVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(item.ItemCode, TaxTypeList);
                    CCVLine.IsAlias = item.IsAlias;
                    CCVLine.Colour = item.Colour;
                    CCVLine.Size = item.Size;
                    CCVLine.AliasItemcode = item.AliasItemcode;
                }
            }
        }

        private void btnPrintDispNote_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Commits pending serial-row edits, then scans the serial rows to see whether any belong
        /// to the firearm inventory group.
        /// </summary>
        private void btnDispatchAll_Click(object sender, EventArgs e)
        {

            bsCCVSerial.EndEdit();
            // The rows are copied into a separate list, and that copy is what the loop walks.
            List<CCVSerial> CSs = new List<CCVSerial>(bsCCVSerial.List.OfType<CCVSerial>());
            foreach (var item in CSs)
            {
                SerLine = new CCVSerial();
                SerLine = item;
                if (String.Compare(FirearmsDL.GetFirearmsInventoryGroup(),
                InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                {
                    isFirearm = true;
                }
            }

            // When the licence flag is off, the error message is shown whether or not firearms are
            // present. When it is on but no firearm was found, nothing happens.
            if (melvinix.PubClass.FirearmControlM == true)
            {
                if (isFirearm)
                {
                    System.Windows.Forms.DialogResult dialogResult = XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The dispatch dialog receives the CCV number from the text box, the
                        // header's CCV date (its Value, so a date must be set) and the supplier
                        // number.
                        MelvinixFAC.frmDispatchCCVFirearms fFA = new MelvinixFAC.frmDispatchCCVFirearms();
                        fFA.CCVNumber = txtCCVNumber.Text.Trim();
                        fFA.CCVDate = CCVH.CCVDate.Value;
                        fFA.SupplierNumber = CCVH.SupplierNumber;
                        fFA.ShowDialog();
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.",
                    "Error",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Cancels the CCV once the user confirms and a reason is present in txtNotes. Stock is
        /// reversed line by line, then the supplier's balance, ageing, payables and journal are
        /// updated by CCV type, serials are reset, and the header is marked closed and submitted.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = XtraMessageBox.Show("Do you want to cancel this CCV?", "Cancel",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // Without a note nothing is posted; the notes box is instead unlocked for input.
                if (txtNotes.Text != "")
                {
                    string CNum = CCVH.CCVNumber;
                    string GRNum = CCVH.GRVNumber;
                    string SuppNumber = CCVH.SupplierNumber.Trim();
                    DateTime CCVDate = Convert.ToDateTime(CCVH.CCVDate);
                    DateTime PDate = DateTime.Now;
                    DateTime AgeDate = CCVDate;
                    string PDString = CCVDate.ToShortDateString();
                    // dt is the number of months from the CCV date to now, and ct is the number of
                    // months from FirstPeriodThis to the CCV date. When the GRV number is not
                    // "CCV", both are recomputed from PDate, which is set to the CCV date, so
                    // AgeDate is the CCV date in either case.
                    long dt = DateAndTime.DateDiff(DateInterval.Month, CCVDate, System.DateTime.Now, Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                    long ct = DateAndTime.DateDiff("m", FirstPeriodThis, PDString, Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                    string CRType = CCVH.CCVType.Trim();
                    if (GRNum != "CCV")
                    {
                        PDate = CCVDate;
                        dt = DateAndTime.DateDiff(DateInterval.Month, PDate, System.DateTime.Now, Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                        ct = DateAndTime.DateDiff("m", FirstPeriodThis, PDate.ToShortDateString(), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                        AgeDate = PDate;
                    }
                    // This ageing period is used by Not Ordered Not Required and Overcharged.
                    // Stock Return and Damaged Stock pass the fixed period "01" instead.
                    string AgPeriod = FinancialDL.GetSupplierAgeingPeriod(SuppNumber, AgeDate);
                    // EndEdit commits any in-progress grid edit, so the list read below holds the
                    // final quantities and totals.
                    bsCCVLine.EndEdit();

                    List<CCVLine> CLs = new List<CCVLine>(bsCCVLine.List.OfType<CCVLine>());
                    foreach (var item in CLs)
                    {
                        CCVLine = new CCVLine();
                        CCVLine = item;
                        string PNumber = item.PartNumber;
                        double Qty = Convert.ToDouble(item.Quantity);
                        double UPrice = Convert.ToDouble(item.UnitPrice);
                        double Total = Convert.ToDouble(item.Total);
                        string WarHouse = item.WareHouse;
                        string InvType = item.InventoryType;
                        // For a CCV marked NoVat, the line total is grossed up by the line's tax
                        // percent before it goes to the consignment records. For example, a total
                        // of 100 at 15 becomes 115.
                        if (CCVH.NoVat == true)
                        {
                            Total = Total + (Total * Convert.ToDouble(item.TAX) / 100);
                        }

                        // Not Ordered Not Required adds the quantity back to stock.
                        // Non-consignment stock also gets its on-order quantity raised and the
                        // item totals recomputed from the warehouse. Both paths then update
                        // warehouse cost and bought quantity.
                        if (CRType == "Not Ordered Not Required")
                        {
                            if (IsConsignment)
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOHCons(PNumber, Qty, WarHouse, "+", "CCV", null);
                                InventoryDL.UpdateInventoryQtyFromWarehouseCons(PNumber, "CCV", null);
                                // The consignment entry records the reversal with a negative
                                // quantity and the line total in both amount arguments, keyed by
                                // the form's GRVNum.
                                Consignment.InsertConsignments(GRVNum, Consignment.DocType.CCV,
                                PNumber, -Qty, UPrice, Total,
                                "NONE", SuppNumber.Trim(),
                                WarHouse, Total, "", false, "NA", "NA", item.AliasItemcode, null);
                            }
                            else
                            {
                                InventoryDL.UpdateInventoryWarehouseOOQty(PNumber, Qty, WarHouse, "+");
                                InventoryDL.UpdateInventoryOOQtyFromWarehouse(PNumber);
                                InventoryDL.UpdateInventoryWarehouseQtyOH(PNumber, Qty, WarHouse, "+", "CCV", null);
                                InventoryDL.UpdateInventoryQtyFromWarehouse(PNumber, "CCV", null);
                            }
                            InventoryDL.UpdateInventoryWarehouseCost(PNumber, UPrice, WarHouse, "+");
                            InventoryDL.UpdateInventoryWarehouseQtyBuy(PNumber, Qty, WarHouse, "+");
                        }
                        // Stock Return and Damaged Stock post the same stock reversal without the
                        // on-order change. Overcharged and Short Supply make no stock change in
                        // this loop.
                        if (CRType == "Stock Return" || CRType == "Damaged Stock")
                        {
                            if (IsConsignment)
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOHCons(PNumber, Qty, WarHouse, "+", "CCV", null);
                                InventoryDL.UpdateInventoryQtyFromWarehouseCons(PNumber, "CCV", null);
                                Consignment.InsertConsignments(GRVNum, Consignment.DocType.CCV,
                                PNumber, -Qty, UPrice, Total,
                                "NONE", SuppNumber.Trim(),
                                WarHouse, Total, "", false, "NA", "NA", item.AliasItemcode, null);
                            }
                            else
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOH(PNumber, Qty, WarHouse, "+", "CCV", null);
                                InventoryDL.UpdateInventoryQtyFromWarehouse(PNumber, "CCV", null);
                            }
                            InventoryDL.UpdateInventoryWarehouseCost(PNumber, UPrice, WarHouse, "+");
                            InventoryDL.UpdateInventoryWarehouseQtyBuy(PNumber, Qty, WarHouse, "+");
                        }
                        // Alias items also have their alias on-hand updated by the line quantity,
                        // using the consignment or the normal routine to match IsConsignment.
                        if (IsConsignment)
                        {
                            if (item.IsAlias)
                            {
                                Inventories.UpdateAliasConsOHReceived(CCVLine.AliasItemcode, (double)CCVLine.Quantity, CCVLine.WareHouse);
                            }
                        }
                        else
                        {
                            if (item.IsAlias)
                            {
                                Inventories.UpdateAliasOHReceived(CCVLine.AliasItemcode, (double)CCVLine.Quantity, CCVLine.WareHouse);
                            }
                        }
                    }

                    double AmountToCredit = Convert.ToDouble(txtInclusive.Text.Trim());
                    // Each CCV type adds the amount back to the supplier's balance and ageing, and
                    // writes a journal entry for the negative amount. Not Ordered Not Required
                    // also applies the negative amount to the payable's other-debit figure for
                    // this GRV and CCV.
                    if (CRType == "Not Ordered Not Required")
                    {
                        FinancialDL.UpdateSuppAgeingPeriod(SuppNumber, AmountToCredit, "+", AgPeriod);
                        FinancialDL.UpdateSuppBalance(SuppNumber, AmountToCredit, "+");
                        FinancialDL.UpdateAccPayableOtherDebit(GRNum, CNum, AmountToCredit * -1);
                        FinancialDLLinq.InsertSupplierJournal(SuppNumber, "CCV - NONR CANCELL", GRNum, Convert.ToDouble(AmountToCredit) * -1, CNum, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                    }
                    if (CRType == "Overcharged")
                    {
                        FinancialDL.UpdateSuppAgeingPeriod(SuppNumber, AmountToCredit, "+", AgPeriod);
                        FinancialDL.UpdateSuppBalance(SuppNumber, AmountToCredit, "+");
                        // With IsPOPO set, the amount goes into a new payable record under the CCV
                        // number rather than adjusting the existing payable.
                        if (IsPOPO)
                        {
                            FinancialDLLinq.InsertAccPayable(SuppNumber, CNum, CCVDate, GRNum, CCVDate, "CCV", CCVDate, 0, 0, 0, CCVDate, CCVDate,
                                                        CCVDate, "", false, false, false, 0, 0, false, (decimal)AmountToCredit, 0, false, 0, 0, 0, 0, false);
                        }
                        else
                        {
                            FinancialDL.UpdateAccPayableOtherDebit(GRNum, CNum, AmountToCredit * -1);
                        }
                        FinancialDLLinq.InsertSupplierJournal(SuppNumber, "CCV - OVERCH -CANCEL", GRNum, Convert.ToDouble(AmountToCredit) * -1, CNum, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                    }
                    if (CRType == "Stock Return")
                    {
                        FinancialDL.UpdateSuppAgeingPeriod(SuppNumber, AmountToCredit, "+", "01");
                        FinancialDL.UpdateSuppBalance(SuppNumber, AmountToCredit, "+");
                        // Stock Return and Damaged Stock create a payable numbered with the CCV
                        // number plus "CANCEL". The amount is passed in the decimal argument that
                        // follows the one Overcharged uses.
                        FinancialDLLinq.InsertAccPayable(SuppNumber, CNum + "CANCEL", CCVDate, GRNum, CCVDate, "CCV", CCVDate, 0, 0, 0, CCVDate, CCVDate, CCVDate, "", false, false, false, 0, 0, false, 0, (decimal)AmountToCredit, false, 0, 0, 0, 0, false);
                        FinancialDLLinq.InsertSupplierJournal(SuppNumber, "CCV - Stock Ret - CANCEL", GRNum, Convert.ToDouble(AmountToCredit) * -1, CNum, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                    }
                    if (CRType == "Damaged Stock")
                    {
                        FinancialDL.UpdateSuppAgeingPeriod(SuppNumber, AmountToCredit, "+", "01");
                        FinancialDL.UpdateSuppBalance(SuppNumber, AmountToCredit, "+");
                        FinancialDLLinq.InsertAccPayable(SuppNumber, CNum + "CANCEL", CCVDate, GRNum, CCVDate, "CCV", CCVDate, 0, 0, 0,
                            CCVDate, CCVDate, CCVDate, "", false, false, false, 0, 0, false, 0, (decimal)AmountToCredit, false, 0, 0, 0, 0, false);
                        FinancialDLLinq.InsertSupplierJournal(SuppNumber, "CCV - Damaged Stock - CANCEL", CNum, Convert.ToDouble(AmountToCredit) * -1, CNum, CCVDate, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                    }
                    // Serial rows are committed and then walked. Every serial gets its Objecttype
                    // set back to "NONE" for a CCV and a CCV serial transaction logged. Firearm
                    // serials are looked up by register ID, and all others by part number and
                    // serial.
                    bsCCVSerial.EndEdit();
                    List<CCVSerial> CSs = new List<CCVSerial>(bsCCVSerial.List.OfType<CCVSerial>());
                    foreach (var item in CSs)
                    {
                        SerLine = new CCVSerial();
                        SerLine = item;
                        if (String.Compare(FirearmsDL.GetFirearmsInventoryGroup(),
                    InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                        {
                            InventoryDL.UpdateInvSerialNumObjectTypeFA("NONE",
                                InventoryDL.ObjectType.CCV, (int)SerLine.FARegID, null);
                            isFirearm = true;
                        }
                        else
                        {
                            InventoryDL.UpdateInvSerialNumObjectType("NONE",
                                    InventoryDL.ObjectType.CCV, SerLine.PartNumber, SerLine.SerialNumber, null);
                        }
                        InvoiceDL.SerialTransactionInsert(SerLine.Warehouse,
                    SerLine.SerialNumber, InvoiceDL.TransType.CCV, SerLine.PartNumber, melvinix.PubClass.PUserName,
                    SerLine.CCVNumber, null);
                    }

                    // Hiding the button and closing the header prevent a second cancel from this
                    // form. EndEdit pushes the header changes into the bound object, and
                    // SubmitChanges writes FDB's tracked changes.
                    btnCancel.Visible = false;
                    CCVH.TransactionClosed = true;
                    CCVH.DISPNotePrinted = true;
                    bsCCVHeader.EndEdit();

                    FDB.SubmitChanges();


                    XtraMessageBox.Show("CCV Cancelled", "CCV Cancelled", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                }
                else
                {
                    XtraMessageBox.Show("Please enter a reason in the Notes area.", "CCV Cancel",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    txtNotes.Enabled = true;
                    txtNotes.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// A date change is applied only to a new CCV or one not yet processed. ChangeVAT runs with
        /// the new date before it is stored.
        /// </summary>
        private void dtCCVDate_Closed(object sender, ClosedEventArgs e)
        {

            if (IsNewCCV == true || CCVH.Processed == false)
            {
                // Any exception, for example from unboxing a null EditValue or from ChangeVAT, is
                // caught and ignored, and CCVDate then keeps its previous value.
                try
                {
                    DateTime NewDate = (DateTime)dtCCVDate.EditValue;
                    ChangeVAT(NewDate);
                    CCVH.CCVDate = NewDate;
                }
                catch (Exception)
                {
                }
            }


        }
    }
}
