/*
 * Turns one scanned item into an invoice line on the form's bound invoice grid. AddNewLine runs
 * its checks in order: stock with supervisor approval, zero price, warehouse choice and gift-card
 * payment. The stock and price checks can end the scan before any line is added. It then either
 * adds a fresh row through bsInvoiceLine.AddNew and fills the current row, or, for a repeated
 * non-serial item, moves to the existing row and raises its quantity and totals. Serial items also
 * get a row in bsInvoiceSerials, and firearm serials append their register number to the notes on
 * the header IVH.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using melvinix;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm
    {
        private void AddNewLine(MelvinixDataLib.InventoryDLLINQ.ItemScannedLine Line)
        {

            // Captured once, before any branch, and used to pick between merging a repeated item
            // and adding a fresh serial row; a serial item is never merged, because each unit
            // carries its own serial.
            bool ItemIsSerialNumberd = Line.IsSerialItem;

            // The stock gate counts consignment and own stock together, so ConsOHQty 0 and
            // OnHandQty -1 give -1 and trigger it. It is skipped when negative stock is allowed or
            // the item is marked non-stock.
            if (Line.ConsOHQty + Line.OnHandQty <= 0 && !AllowNegativeStock && !MelvinixDataLib.InventoryDL.GetInventoryNonStock(Line.ItemCode))
            {
                double available = Line.ConsOHQty + Line.OnHandQty;
                // Cancelling the warning ends the scan with nothing added to the invoice.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(
                        string.Format("Only {0:N2} units are available.\n\n", available) +
                        "This sale will result in negative stock.\nA supervisor authorization is required.",
                        "Negative Stock Warning",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }

                // The supervisor dialog is modal and owned by this form; only an OK result lets
                // the scan continue, and the using block disposes the dialog on both paths.
                using (var passwordForm = new MelvinixAccount.frmSupervisorPassword())
                {
                    passwordForm.ShowDialog(this);
                    if (passwordForm.DialogResult != DialogResult.OK)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            "Supervisor authorization was not granted.",
                            "Access Denied",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // A price of zero or less stops the scan unless zero selling is allowed. The warning
            // is shown in every case, even for the one item code that goes on.
            if (Line.UnitPrice <= 0 && !AllowZeroSelling)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Your selling price is " + Line.UnitPrice.ToString("N2") + " ! You are not allowed to sell items with a zero amount!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // For this one item code the price is set to 1 and the scan continues; every other
                // item code returns with no line added.
                if (Line.ItemCode == "UFA001")
                {
                    Line.UnitPrice = 1;
                }
                else
                {
                    return;
                }
            }
            // Both warehouse codes are trimmed and upper-cased before the ordinal compare, so
            // "main " and "MAIN" count as the same warehouse and nothing below runs.
            if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)
            {
                // The user's default warehouse is only considered when the item is stocked there;
                // otherwise the scanned line keeps its own warehouse.
                if (MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper()))
                {
                    double OHCalculated = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    double ConsOHCalculated = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    // When the default warehouse has no own or consignment stock, the line moves
                    // there only if its own warehouse is empty as well. The line therefore keeps
                    // its own warehouse just when that one holds stock and the default does not.
                    if (OHCalculated <= 0 && ConsOHCalculated <= 0)
                    {
                        double OHCalculatedMW = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                        double ConsOHCalculatedMW = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());

                        if (OHCalculatedMW <= 0 && ConsOHCalculatedMW <= 0)
                        {
                            Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                        }

                    }
                    else
                    {
                        // Any own or consignment stock in the default warehouse moves the line
                        // there. For example, OH 0 and Cons 3 is enough.
                        Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                    }
                }
            }

            // A gift-card item switches the whole invoice to cash, setting both the header's text
            // payment type and the form's PT field so the two stay in step.
            if (string.Compare("GIFT CARD", MelvinixDataLib.InventoryDLLINQ.GetItemCodeType(Line.ItemCode), StringComparison.Ordinal) == 0)
            {
                IVH.PaymentType = "Cash";
                PT = PaymentType.Cash;
            }

            // Lines flagged NotTally, unless they are aliases, always get a new row. No existing
            // row is merged in this branch, so two scans of the same non-serial item give two rows
            // of quantity 1.
            if (Line.NotTally && !Line.IsAlias)
            {
                if (ItemIsSerialNumberd)
                {
                    // Looks for a row already holding this serial, ignoring case. IndexOf gives -1
                    // when nothing matched, so a duplicate serial stops the scan before any row is
                    // added.
                    var FindLine = (from f in bsInvoiceLine.List.OfType<InvoiceLine>().ToList() where f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper() select f).ToList().Find(delegate (InvoiceLine f) { return f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper(); });
                    var i = bsInvoiceLine.IndexOf(FindLine);
                    if (FindLine != null && i > -1)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("This serial item is already in the invoice line!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // AddNew appends a row to the binding source and makes it Current; the cast
                    // then points INVLine at that bound row, so every assignment below edits the
                    // grid's row directly.
                    INVLine = new InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (InvoiceLine)bsInvoiceLine.Current;
                    INVLine.InvoiceNumber = InvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    // Descriptions longer than 49 characters are stored as their first 48
                    // characters; shorter ones are kept whole.
                    INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    INVLine.Quantity = 1;
                    // A fresh row always starts at quantity 1 with no discount, so Total and
                    // Discounted_Total both equal the unit price rounded to two places.
                    INVLine.TAX = Line.TaxPercentage;
                    INVLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    INVLine.Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.Discount = 0;
                    INVLine.Discounted_Total = Math.Round(Line.UnitPrice, 2);
                    // Cost falls back to the last received cost when SDCost is zero;
                    // LastReceivedCost always keeps the received figure.
                    INVLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                    INVLine.LastReceivedCost = Line.LRCost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = Line.IsSerialItem ? Line.Serialnumber : string.Empty;
                    // The Int amounts are the unit price divided by the header exchange rate and
                    // rounded to two places; a price of 100 at rate 2 gives 50 for unit price,
                    // total and discounted total alike.
                    INVLine.IntUnitPrice = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntDiscountedTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IsConsignment = false;
                    INVLine.InvQty = 0;
                    INVLine.ConsQty = 0;
                    INVLine.Units = Line.Units;
                    // PriceByUnit divides the rounded unit price by the pack size, so 12.00 for a
                    // pack of 6 gives 2.00. UnitQty starts at the pack size because the quantity
                    // is 1.
                    INVLine.PriceByUnit = Math.Round((double)INVLine.UnitPrice / INVLine.Units, 2);
                    INVLine.UnitQty = Line.Units;
                    INVLine.IsAlias = Line.IsAlias;
                    INVLine.Colour = "NA";
                    INVLine.Size = "NA";
                    INVLine.AliasItemcode = "NA";
                    INVLine.IsPromotion = Line.IsPromotion;
                    INVLine.PromPerc = Line.PromPerc;


                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";

                    // Each serial unit also gets its own serial record, added and filled through
                    // the current row of bsInvoiceSerials in the same way as the invoice line.
                    bsInvoiceSerials.AddNew();
                    var iS = (InvoiceSerial)bsInvoiceSerials.Current;
                    // The record counts as a firearm only when the item's inventory group exactly
                    // matches the firearms group, by case-sensitive ordinal compare.
                    if (string.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
                    {
                        // The firearm registration id comes from the scanned line, and the
                        // register number found for this serial and id is appended to the header
                        // notes on a new line.
                        iS.FARegID = Convert.ToInt32(Line.FARegID);
                        var FARegNumA = MelvinixDataLib.FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(iS.FARegID));
                        IVH.Notes = IVH.Notes + "\r\nItemcode: " + Line.ItemCode + " Serialnumber: " + Line.Serialnumber.Trim() + " Register number: " + FARegNumA;
                    }
                    else
                    {
                        // Non-firearm serial records carry registration id 0.
                        iS.FARegID = 0;
                    }

                    iS.InvoiceNumber = InvoiceNumber;
                    iS.PartNumber = Line.ItemCode;
                    iS.SerialNumber = Line.Serialnumber;
                    iS.Warehouse = Line.ItemWarehouse;
                }
                else
                {
                    // Same fresh-row fill as the serial case, but no serial record is added.
                    INVLine = new InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (InvoiceLine)bsInvoiceLine.Current;
                    INVLine.InvoiceNumber = InvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    INVLine.Quantity = 1;
                    INVLine.TAX = Line.TaxPercentage;
                    INVLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    INVLine.Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.Discount = 0;
                    INVLine.Discounted_Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                    INVLine.LastReceivedCost = Line.LRCost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = Line.IsSerialItem ? Line.Serialnumber : string.Empty;
                    INVLine.IntUnitPrice = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntDiscountedTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IsConsignment = false;
                    INVLine.InvQty = 0;
                    INVLine.ConsQty = 0;
                    INVLine.Units = Line.Units;
                    INVLine.PriceByUnit = Math.Round((double)INVLine.UnitPrice / INVLine.Units, 2);
                    INVLine.UnitQty = Line.Units;
                    INVLine.IsAlias = Line.IsAlias;
                    INVLine.Colour = "NA";
                    INVLine.Size = "NA";
                    INVLine.AliasItemcode = "NA";
                    INVLine.IsPromotion = Line.IsPromotion;
                    INVLine.PromPerc = Line.PromPerc;
                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";
                }
            }
            else if (!Line.IsAlias || Line.IsAliasOnly)
            {

                // Declared as object so that either search result can be assigned. If nothing
                // matched, it ends up null and IndexOf returns -1.
                object FindLine;
                // Alias-only scans match an existing row by alias item code, and other scans by
                // part number. The same item scanned under different alias codes therefore lands
                // on separate rows.
                if (Line.IsAliasOnly)
                {
                    FindLine = (from f in bsInvoiceLine.List.OfType<InvoiceLine>().ToList() where f.AliasItemcode == Line.AliasItemCode select f).ToList().Find(delegate (InvoiceLine f) { return f.AliasItemcode == Line.AliasItemCode; });
                }
                else
                {
                    FindLine = (from f in bsInvoiceLine.List.OfType<InvoiceLine>().ToList() where f.PartNumber == Line.ItemCode select f).ToList().Find(delegate (InvoiceLine f) { return f.PartNumber == Line.ItemCode; });
                }

                var i = bsInvoiceLine.IndexOf(FindLine);
                // A match for a non-serial item is merged into the existing row instead of adding
                // another one.
                if (i > -1 && !ItemIsSerialNumberd)
                {

                    double total = 0;

                    // Moving Position to the match makes it Current, so the cast below edits that
                    // existing row and not a new one.
                    bsInvoiceLine.Position = i;

                    INVLine = new InvoiceLine();
                    INVLine = (InvoiceLine)bsInvoiceLine.Current;
                    // The total is rebuilt from the scanned unit price times the new quantity, and
                    // the row's existing discount percentage is reapplied below, and the Int
                    // amounts follow the new totals.
                    INVLine.Quantity = INVLine.Quantity + 1;
                    INVLine.Total = Math.Round(Convert.ToDouble(Line.UnitPrice * INVLine.Quantity), 2);
                    INVLine.Units = Line.Units;
                    INVLine.PriceByUnit = Math.Round((double)INVLine.UnitPrice / INVLine.Units, 2);
                    // UnitQty tracks the units sold, so a third pack of 6 gives 3 × 6 = 18.
                    INVLine.UnitQty = (double)INVLine.Quantity * Line.Units;

                    // For wholesale invoices, or when retail prices exclude tax, the discount is
                    // taken straight off the total. For example, 2 × 10.00 = 20.00 at a 10%
                    // discount gives 18.00.
                    if (IVH.IsWholesale || !TaxInclusiveRetail)
                    {
                        total = (double)INVLine.Total;

                        INVLine.Discounted_Total = total - (total * (double)INVLine.Discount / 100);
                    }
                    else
                    {
                        // For tax-inclusive retail prices, tax is removed first, the discount is
                        // applied to the net amount, and tax is added back. For example, a total
                        // of 23.00 at 15% tax gives 20.00 net, 18.00 after a 10% discount, and
                        // 20.70 with tax.
                        if (INVLine.TAX > 0)
                            total = (double)INVLine.Total / ((INVLine.TAX / 100) + 1);
                        else
                            total = (double)INVLine.Total;

                        INVLine.Discounted_Total = INVLine.TAX > 0
                                ? (total - (total * (double)INVLine.Discount / 100)) * ((INVLine.TAX / 100) + 1)
                                : total - (total * (double)INVLine.Discount / 100);

                    }
                    INVLine.IntTotal = Math.Round((double)INVLine.Total / IVH.ExchangeRate.Value, 2);
                    INVLine.IntDiscountedTotal = Math.Round((double)INVLine.Discounted_Total / IVH.ExchangeRate.Value, 2);
                }
                else if (i == -1 && !ItemIsSerialNumberd)
                {
                    INVLine = new InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (InvoiceLine)bsInvoiceLine.Current;
                    INVLine.Serialnumber = Line.IsSerialItem ? Line.Serialnumber : string.Empty;

                    //Firearm ammo matching
                    if (PubClass.FirearmControlM && MelvinixFAC.Classes.clsFAAmmoMatch.IsAmmoCheckEnabled() && MelvinixDataLib.InventoryDL.GetInventoryItemGroup(Line.ItemCode) == "AMMUNITION")
                    {
                        // CheckAmmo reports through the out flag whether the ammunition was
                        // accepted. When it was, the returned number is stored in the line's
                        // serial field.
                        bool a;
                        int gA = CheckAmmo(Line.ItemCode, Line.Description, out a);

                        if (a)
                        {
                            INVLine.Serialnumber = gA.ToString();
                        }
                        else
                        {
                            //Cancel line
                            bsInvoiceLine.CancelEdit();
                            // CancelEdit discards the row that AddNew just appended, so a rejected
                            // ammunition check leaves the grid as it was before the scan.
                            return;
                        }
                    }

                    INVLine.InvoiceNumber = InvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    INVLine.Quantity = 1;
                    INVLine.TAX = Line.TaxPercentage;
                    INVLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    INVLine.Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.Discount = 0;
                    INVLine.Discounted_Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                    INVLine.LastReceivedCost = Line.LRCost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.IntUnitPrice = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntDiscountedTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IsConsignment = false;
                    INVLine.InvQty = 0;
                    INVLine.ConsQty = 0;
                    INVLine.Units = Line.Units;
                    INVLine.PriceByUnit = Math.Round((double)INVLine.UnitPrice / INVLine.Units, 2);
                    INVLine.UnitQty = Line.Units;
                    INVLine.IsAlias = Line.IsAlias;
                    INVLine.IsPromotion = Line.IsPromotion;
                    INVLine.PromPerc = Line.PromPerc;
                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";
                    // Alias-only rows take their colour and size from the alias record and keep
                    // the alias code. That code is what later scans of the same alias match on
                    // when they merge.
                    if (Line.IsAliasOnly)
                    {
                        Inventories.InventoryAliasList ial = new Inventories.InventoryAliasList();
                        ial = Inventories.GetAlias(Line.AliasItemCode);
                        INVLine.Colour = ial.Colour;
                        INVLine.Size = ial.Size;
                        INVLine.AliasItemcode = Line.AliasItemCode;
                    }
                    else
                    {
                        INVLine.Colour = "NA";
                        INVLine.Size = "NA";
                        INVLine.AliasItemcode = "NA";
                    }
                }
                else if (ItemIsSerialNumberd)
                {
                    // Duplicate serials are found without regard to case; a match stops the scan
                    // with no row or serial record added.
                    var SerialLine = (from f in bsInvoiceLine.List.OfType<InvoiceLine>().ToList() where f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper() select f).ToList().Find(delegate (InvoiceLine f) { return f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper(); });
                    var si = bsInvoiceLine.IndexOf(SerialLine);
                    if (SerialLine != null && si > -1)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("This serial item is already in the invoice line!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Fresh row of quantity 1, filled like every other new row. A serial record
                    // follows it.
                    INVLine = new InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (InvoiceLine)bsInvoiceLine.Current;
                    INVLine.InvoiceNumber = InvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    INVLine.Quantity = 1;
                    INVLine.TAX = Line.TaxPercentage;
                    INVLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    INVLine.Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.Discount = 0;
                    INVLine.Discounted_Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                    INVLine.LastReceivedCost = Line.LRCost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = Line.IsSerialItem ? Line.Serialnumber : string.Empty;
                    INVLine.IntUnitPrice = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntDiscountedTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IsConsignment = false;
                    INVLine.InvQty = 0;
                    INVLine.ConsQty = 0;
                    INVLine.Units = Line.Units;
                    INVLine.PriceByUnit = Math.Round((double)INVLine.UnitPrice / INVLine.Units, 2);
                    INVLine.UnitQty = Line.Units;
                    INVLine.IsAlias = Line.IsAlias;
                    INVLine.Colour = "NA";
                    INVLine.Size = "NA";
                    INVLine.AliasItemcode = "NA";
                    INVLine.IsPromotion = Line.IsPromotion;
                    INVLine.PromPerc = Line.PromPerc;

                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";

                    bsInvoiceSerials.AddNew();
                    var iS = (InvoiceSerial)bsInvoiceSerials.Current;
                    // The firearm check and notes entry are the same as in the NotTally serial
                    // branch, so each firearm sold adds one line of item code, serial and register
                    // number to the header notes.
                    if (string.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
                    {
                        iS.FARegID = Convert.ToInt32(Line.FARegID);
                        var FARegNumA = MelvinixDataLib.FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(iS.FARegID));
                        IVH.Notes = IVH.Notes + "\r\nItemcode: " + Line.ItemCode + " Serialnumber: " + Line.Serialnumber.Trim() + " Register number: " + FARegNumA;
                    }
                    else
                    {
                        iS.FARegID = 0;
                    }

                    iS.InvoiceNumber = InvoiceNumber;
                    iS.PartNumber = Line.ItemCode;
                    iS.SerialNumber = Line.Serialnumber;
                    iS.Warehouse = Line.ItemWarehouse;
                }
                else
                {
                    // Fills a fresh row like the non-serial branch above, with alias colour and
                    // size when the scan is alias-only.
                    INVLine = new InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (InvoiceLine)bsInvoiceLine.Current;
                    INVLine.InvoiceNumber = InvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    INVLine.Quantity = 1;
                    INVLine.TAX = Line.TaxPercentage;
                    INVLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    INVLine.Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.Discount = 0;
                    INVLine.Discounted_Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                    INVLine.LastReceivedCost = Line.LRCost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = Line.IsSerialItem ? Line.Serialnumber : string.Empty;
                    INVLine.IntUnitPrice = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IntDiscountedTotal = Math.Round(Line.UnitPrice / IVH.ExchangeRate.Value, 2);
                    INVLine.IsConsignment = false;
                    INVLine.InvQty = 0;
                    INVLine.ConsQty = 0;
                    INVLine.Units = Line.Units;
                    INVLine.PriceByUnit = Math.Round((double)INVLine.UnitPrice / INVLine.Units, 2);
                    INVLine.UnitQty = Line.Units;
                    INVLine.IsAlias = Line.IsAlias;
                    INVLine.IsPromotion = Line.IsPromotion;
                    INVLine.PromPerc = Line.PromPerc;
                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";
                    if (Line.IsAliasOnly)
                    {
                        Inventories.InventoryAliasList ial = new Inventories.InventoryAliasList();
                        ial = Inventories.GetAlias(Line.AliasItemCode);
                        INVLine.Colour = ial.Colour;
                        INVLine.Size = ial.Size;
                        INVLine.AliasItemcode = Line.AliasItemCode;
                    }
                    else
                    {
                        INVLine.Colour = "NA";
                        INVLine.Size = "NA";
                        INVLine.AliasItemcode = "NA";
                    }

                    // A serial record is added here only when the scanned line is a serial item,
                    // with the same firearm registration handling as the other serial paths.
                    if (Line.IsSerialItem)
                    {
                        bsInvoiceSerials.AddNew();
                        var iS = (InvoiceSerial)bsInvoiceSerials.Current;
                        if (string.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
                        {
                            iS.FARegID = Convert.ToInt32(Line.FARegID);
                            var FARegNumA = MelvinixDataLib.FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(iS.FARegID));
                            IVH.Notes = IVH.Notes + "\r\nItemcode: " + Line.ItemCode + " Serialnumber: " + Line.Serialnumber.Trim() + " Register number: " + FARegNumA;
                        }
                        else
                        {
                            iS.FARegID = 0;
                        }

                        iS.InvoiceNumber = InvoiceNumber;
                        iS.PartNumber = Line.ItemCode;
                        iS.SerialNumber = Line.Serialnumber;
                        iS.Warehouse = Line.ItemWarehouse;
                    }
                }
            }
            else if (Line.IsAlias)
            {
                // Plain alias scans, those not marked alias-only, are handed to AddAliasLines, and
                // nothing else in this method runs for them after the earlier checks.
                AddAliasLines(Line);
            }
        }
    }
}
