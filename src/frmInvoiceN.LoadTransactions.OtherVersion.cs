/*
 * Builds invoice lines from four sources by appending rows to the bsInvoiceLine binding source:
 * the accepted quotes for a job, the credit and invoice lines of a credit exchange, a single
 * quote, and an e-commerce order. Each loader calls AddNew, takes the new current item as INVLine,
 * and fills it field by field, stamping it with IVH's invoice number, so IVH must be set before
 * any loader runs. The form fields db, TaxTypeList, INVLine, bsInvoiceLine and IVH are shared by
 * all four loaders. A line is flagged as consignment when its warehouse has no normal stock on
 * hand but does have consignment stock. Of the four loaders, only the e-commerce one calls the
 * warehouse quantity update methods.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmInvoiceN : XtraForm
    {
        /// <summary>
        /// Copies every line of every accepted quote whose header carries the given job number. If
        /// several accepted quotes share the job, all their lines are added, and if none exist no
        /// rows are added.
        /// </summary>
        private void LoadJobcardTransactions(string JobNumber)
        {
            List<MelvinixDataLib.QuoteLine> QuoteLinesList = new List<MelvinixDataLib.QuoteLine>();

            // The join is needed because the job number and the acceptance flag live on the quote
            // header, not on the quote line.
            QuoteLinesList = (from QL in db.QuoteLines
                              join QH in db.QuoteHeaders on QL.QuoteNumber equals QH.QuoteNumber
                              where QH.JobNumber == JobNumber && QH.Accepted == true
                              select QL).ToList();

            foreach (var line in QuoteLinesList)
            {
                INVLine = new MelvinixDataLib.InvoiceLine();
                // Reading Current right after AddNew returns the row AddNew just created, so every
                // field set below lands in the binding source's new row.
                bsInvoiceLine.AddNew();
                INVLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = line.PartNumber;
                INVLine.Description = line.Description;
                INVLine.Quantity = line.Quantity;

                // Money values are rounded to two places, for example 12.3456 becomes 12.35, while
                // Quantity and Discount are copied unrounded.
                INVLine.UnitPrice = System.Math.Round((double)line.UnitPrice, 2);
                INVLine.Total = System.Math.Round((double)line.Total, 2);
                INVLine.Discount = line.Discount;
                INVLine.Discounted_Total = System.Math.Round((double)line.DiscountedTotal, 2);
                INVLine.CostPrice = line.CostPrice;
                INVLine.LastReceivedCost = line.LastReceivedCost;
                INVLine.Warehouse = line.Warehouse;
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = String.Empty;
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;
                bool isCons = false;
                // The consignment flag comes from two stock lookups for the line's part and
                // warehouse. For example, on-hand 0 and consignment 5 gives true, on-hand 2 and
                // consignment 5 gives false, and on-hand 0 and consignment 0 gives false.
                double ohqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(line.PartNumber, line.Warehouse);
                double consqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(line.PartNumber, line.Warehouse);
                if (ohqty <= 0 && consqty > 0)
                {
                    isCons = true;
                }
                INVLine.IsConsignment = isCons;
                // InvQty, Units and UnitQty are fixed at 1 and ConsQty at 0 whatever the quote
                // quantity is.
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                // Tax is looked up from the item against TaxTypeList rather than copied from the
                // quote line, so it reflects the item's current tax setup.
                INVLine.TAX = (double)MelvinixDataLib.InventoryDLLINQ.GetItemTAXPercentage(line.PartNumber, TaxTypeList);
                // With Units fixed at 1, PriceByUnit is the same rounded figure as UnitPrice.
                INVLine.PriceByUnit = System.Math.Round((double)line.UnitPrice, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = line.IsAlias;
                INVLine.Colour = line.Colour;
                INVLine.Size = line.Size;
                INVLine.AliasItemcode = line.AliasItemcode;
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;
                INVLine.AccrualPomotionId = "NA";
            }
        }

        /// <summary>
        /// Works in two passes over the credit exchange: first its credit lines are entered as
        /// negative rows, then its invoice lines are entered as they are, so the invoice nets the
        /// goods returned against the goods issued.
        /// </summary>
        private void LoadCreditExchangeTransactions(string CreditExchangeNumber)
        {
            List<MelvinixDataLib.CreditExchangeCreditLine> CXChargeLinesList = new List<MelvinixDataLib.CreditExchangeCreditLine>();
            List<MelvinixDataLib.CreditExchangeInvoiceLine> CXInvoiceLinesList = new List<MelvinixDataLib.CreditExchangeInvoiceLine>();
            CXChargeLinesList = MelvinixDataLib.TransactionsDLLinq.GetCreditExchangeCreditLines(CreditExchangeNumber);

            foreach (var line in CXChargeLinesList)
            {
                // Credit lines with zero or negative quantity are skipped, and they add no row.
                if (line.Quantity > 0)
                {
                    INVLine = new MelvinixDataLib.InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;
                    INVLine.InvoiceNumber = IVH.InvoiceNumber;
                    INVLine.PartNumber = line.PartNumber;
                    INVLine.Description = line.Description;
                    // Only quantity and totals are negated while UnitPrice stays positive. For
                    // example, quantity 3 at 50.00 with total 150.00 becomes quantity -3, unit
                    // price 50.00, total -150.00.
                    INVLine.Quantity = line.Quantity * -1;

                    INVLine.UnitPrice = (double)System.Math.Round((double)line.UnitPrice, 2);
                    INVLine.Total = (double)System.Math.Round((double)line.Total, 2) * -1;
                    // Discount is forced to 0 and Discounted_Total is built from Total, so a
                    // credit row carries no discount even if the source had one.
                    INVLine.Discount = 0;
                    INVLine.Discounted_Total = (double)System.Math.Round((double)line.Total, 2) * -1;
                    // Cost comes from the item's standard cost, not the credit line, and
                    // LastReceivedCost is set to that same figure.
                    INVLine.CostPrice = MelvinixDataLib.InventoryDL.GetInventoryStandardCost(line.PartNumber);
                    INVLine.LastReceivedCost = INVLine.CostPrice;
                    INVLine.Warehouse = line.Warehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = String.Empty;
                    INVLine.IntUnitPrice = 0;
                    INVLine.IntTotal = 0;
                    INVLine.IntDiscountedTotal = 0;
                    bool isCons = false;
                    double ohqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(line.PartNumber, line.Warehouse);
                    double consqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(line.PartNumber, line.Warehouse);
                    if (ohqty <= 0 && consqty > 0)
                    {
                        isCons = true;
                    }
                    INVLine.IsConsignment = isCons;
                    INVLine.InvQty = 1;
                    INVLine.ConsQty = 0;
                    // Tax is copied from the credit line itself, unlike the quote loaders, which
                    // look it up by item.
                    INVLine.TAX = line.TAX;
                    INVLine.PriceByUnit = System.Math.Round((double)line.UnitPrice, 2);
                    INVLine.UnitQty = 1;
                    INVLine.Units = 1;
                    INVLine.IsAlias = line.IsAlias;
                    INVLine.Colour = line.Colour;
                    INVLine.Size = line.Size;
                    INVLine.AliasItemcode = line.AliasItemcode;
                    INVLine.IsPromotion = false;
                    INVLine.PromPerc = 0;
                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";
                }
            }

            // The second pass loads the exchange's invoice lines with no quantity filter and with
            // signs kept as stored.
            CXInvoiceLinesList = MelvinixDataLib.TransactionsDLLinq.GetCredExchInvLines(CreditExchangeNumber);

            foreach (var line in CXInvoiceLinesList)
            {
                INVLine = new MelvinixDataLib.InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = line.PartNumber;
                INVLine.Description = line.Description;
                INVLine.Quantity = line.Quantity;

                INVLine.UnitPrice = System.Math.Round((double)line.UnitPrice, 2);
                INVLine.Total = System.Math.Round((double)line.Total, 2);
                INVLine.Discount = line.Discount;
                INVLine.Discounted_Total = System.Math.Round((double)line.DiscountedTotal, 2);
                // As in the credit pass, both cost fields take the item's standard cost.
                INVLine.CostPrice = MelvinixDataLib.InventoryDL.GetInventoryStandardCost(line.PartNumber);
                INVLine.LastReceivedCost = INVLine.CostPrice;
                INVLine.Warehouse = line.Warehouse;
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = String.Empty;
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;
                bool isCons = false;
                double ohqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(line.PartNumber, line.Warehouse);
                double consqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(line.PartNumber, line.Warehouse);
                if (ohqty <= 0 && consqty > 0)
                {
                    isCons = true;
                }
                INVLine.IsConsignment = isCons;
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                // Tax again comes straight from the source line rather than from TaxTypeList.
                INVLine.TAX = line.TAX;
                INVLine.PriceByUnit = System.Math.Round((double)line.UnitPrice, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = line.IsAlias;
                INVLine.Colour = line.Colour;
                INVLine.Size = line.Size;
                INVLine.AliasItemcode = line.AliasItemcode;
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;
                INVLine.AccrualPomotionId = "NA";
            }
        }

        /// <summary>
        /// Loads all lines of one quote regardless of acceptance, except lines with a negative
        /// discounted total; a line with a zero total is still added.
        /// </summary>
        private void LoadQuotationTransactions(string QuoteNumber)
        {
            List<MelvinixDataLib.QuoteLine> QuoteLinesList = new List<MelvinixDataLib.QuoteLine>();
            QuoteLinesList = (from x in db.QuoteLines where x.QuoteNumber == QuoteNumber select x).ToList();

            foreach (var line in QuoteLinesList)
            {
                if (line.DiscountedTotal >= 0)
                {
                    INVLine = new MelvinixDataLib.InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;
                    INVLine.InvoiceNumber = IVH.InvoiceNumber;
                    INVLine.PartNumber = line.PartNumber;
                    INVLine.Description = line.Description;
                    INVLine.Quantity = line.Quantity;

                    INVLine.UnitPrice = System.Math.Round((double)line.UnitPrice, 2);
                    INVLine.Total = System.Math.Round((double)line.Total, 2);
                    INVLine.Discount = line.Discount;
                    INVLine.Discounted_Total = System.Math.Round((double)line.DiscountedTotal, 2);
                    INVLine.CostPrice = line.CostPrice;
                    INVLine.LastReceivedCost = line.LastReceivedCost;
                    INVLine.Warehouse = line.Warehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = String.Empty;
                    INVLine.IntUnitPrice = 0;
                    INVLine.IntTotal = 0;
                    INVLine.IntDiscountedTotal = 0;
                    bool isCons = false;
                    double ohqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(line.PartNumber, line.Warehouse);
                    double consqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(line.PartNumber, line.Warehouse);
                    if (ohqty <= 0 && consqty > 0)
                    {
                        isCons = true;
                    }
                    INVLine.IsConsignment = isCons;
                    INVLine.InvQty = 1;
                    INVLine.ConsQty = 0;
                    // Tax is looked up by item, as in the job loader.
                    INVLine.TAX = (double)MelvinixDataLib.InventoryDLLINQ.GetItemTAXPercentage(line.PartNumber, TaxTypeList);
                    INVLine.PriceByUnit = System.Math.Round((double)line.UnitPrice, 2);
                    INVLine.UnitQty = 1;
                    INVLine.Units = 1;
                    INVLine.IsAlias = line.IsAlias;
                    INVLine.Colour = line.Colour;
                    INVLine.Size = line.Size;
                    INVLine.AliasItemcode = line.AliasItemcode;
                    INVLine.IsPromotion = false;
                    INVLine.PromPerc = 0;
                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";
                    // A serial-tracked item gets Serialnumber set to "REQUIRED" padded with
                    // trailing spaces, replacing the empty value set above; other items keep the
                    // empty string.
                    if (MelvinixDataLib.InventoryDLLINQ.IsSerialInvItem(line.PartNumber))
                    {
                        INVLine.Serialnumber = "REQUIRED                                          ";
                    }
                }
            }
        }

        /// <summary>
        /// Reads the order from a separate e-commerce data context. Priced lines become invoice
        /// lines and deduct warehouse stock immediately, and a courier charge on the order header
        /// is appended as one extra line.
        /// </summary>
        private void LoadeCommTransactions(int EcommOrderNumber)
        {
            MelvinixLEeComm.LinqSqlMelvinixDataContext ecodb = new MelvinixLEeComm.LinqSqlMelvinixDataContext();
            List<MelvinixLEeComm.LEECOMOrderLine> EcommLines = new List<MelvinixLEeComm.LEECOMOrderLine>();
            EcommLines = (from x in ecodb.LEECOMOrderLines where x.order_id == EcommOrderNumber select x).ToList();
            string CourierItemcode = MelvinixLEeComm.EcomPubClass._CourierItemCode;
            // FirstOrDefault gives 0 when no header matches the order, and in that case no courier
            // line is added.
            double CourierAmount = ecodb.LEECOMOrderHeaders.Where(x => x.order_id == EcommOrderNumber).Select(x => x.courier_amount).FirstOrDefault();
            foreach (var line in EcommLines)
            {
                // Lines with zero or negative price are skipped, so they produce no row and no
                // stock change.
                if (line.price_per_unit > 0)
                {
                    MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost inv = new MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost();
                    // Cost, tax, description and warehouse come from the item lookup. Only the
                    // product key, name, quantity and price come from the order line.
                    inv = MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(line.company_product_key, false, false, 1, 0, TaxTypeList, true, "NA");
                    INVLine = new MelvinixDataLib.InvoiceLine();
                    bsInvoiceLine.AddNew();
                    INVLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;
                    INVLine.InvoiceNumber = IVH.InvoiceNumber;
                    INVLine.PartNumber = line.company_product_key;
                    INVLine.Description = line.product_name;
                    INVLine.Quantity = line.qty; ;
                    INVLine.TAX = (double)inv.TaxPercentage;
                    INVLine.UnitPrice = System.Math.Round(line.price_per_unit, 2);
                    // The total is the unit price times quantity, rounded; for example 12.499 × 2
                    // = 24.998 becomes 25.00. With no discount, the discounted total equals this
                    // total.
                    INVLine.Total = System.Math.Round(line.price_per_unit * line.qty, 2);
                    INVLine.Discount = 0;
                    INVLine.Discounted_Total = INVLine.Total;
                    INVLine.CostPrice = inv.SDCost;
                    INVLine.LastReceivedCost = inv.LRCost;
                    // The warehouse returned by the lookup is used both for the consignment check
                    // and for the stock deduction below.
                    INVLine.Warehouse = inv.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = string.Empty;
                    INVLine.IntUnitPrice = 0;
                    INVLine.IntTotal = 0;
                    INVLine.IntDiscountedTotal = 0;
                    bool isCons = false;
                    double ohqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(line.company_product_key, inv.ItemWarehouse);
                    double consqty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(line.company_product_key, inv.ItemWarehouse);
                    if (ohqty <= 0 && consqty > 0)
                    {
                        isCons = true;
                    }
                    INVLine.IsConsignment = isCons;
                    INVLine.InvQty = 1;
                    INVLine.ConsQty = 0;
                    INVLine.Units = 1;
                    // Units is set to 1 just before this line, so PriceByUnit equals the rounded
                    // UnitPrice.
                    INVLine.PriceByUnit = System.Math.Round(INVLine.UnitPrice.Value / INVLine.Units, 2);
                    INVLine.UnitQty = 1;
                    // Alias, colour and size are not taken from the order; they are fixed to false
                    // or "NA".
                    INVLine.IsAlias = false;
                    INVLine.Colour = "NA";
                    INVLine.Size = "NA";
                    INVLine.AliasItemcode = "NA";
                    INVLine.IsPromotion = false;
                    INVLine.PromPerc = 0;
                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";

                    // The order quantity is deducted from consignment stock when the line is
                    // flagged as consignment and from normal stock otherwise. In both cases the
                    // "-" and "Invoice" arguments are passed, and the deduction happens here,
                    // while the lines are being loaded.
                    if (isCons)
                    {
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHCons(line.company_product_key, line.qty, inv.ItemWarehouse, "-", "Invoice");
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(line.company_product_key, line.qty, inv.ItemWarehouse);
                    }
                    else
                    {
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(line.company_product_key, line.qty, inv.ItemWarehouse, "-", "Invoice");
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(line.company_product_key, line.qty, inv.ItemWarehouse);
                    }
                    // LoadScanLine is called while INVLine and bsInvoiceLine.Current still refer
                    // to this serial-tracked row, so it runs once for each such line.
                    if (MelvinixDataLib.InventoryDLLINQ.IsSerialInvItem(line.company_product_key))
                    {
                        INVLine.Serialnumber = "REQUIRED                                          ";
                        LoadScanLine();
                    }
                }
            }
            // The courier charge becomes one extra line for the configured courier item code, with
            // its description, tax and costs taken from the item lookup.
            if (CourierAmount > 0)
            {
                MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost inv = new MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost();
                inv = MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(CourierItemcode, false, false, 1, 0, TaxTypeList, true, "NA");
                INVLine = new MelvinixDataLib.InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = CourierItemcode;
                INVLine.Description = inv.Description;
                // Quantity is 1, so unit price, total, discounted total and PriceByUnit all equal
                // the rounded courier amount; for example 85.5 becomes 85.50 in each.
                INVLine.Quantity = 1;
                INVLine.TAX = (double)inv.TaxPercentage;
                INVLine.UnitPrice = System.Math.Round(CourierAmount, 2);
                INVLine.Total = System.Math.Round(CourierAmount, 2);
                INVLine.Discount = 0;
                INVLine.Discounted_Total = INVLine.Total;
                INVLine.CostPrice = inv.SDCost;
                INVLine.LastReceivedCost = inv.LRCost;
                INVLine.Warehouse = inv.ItemWarehouse;
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = string.Empty;
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;
                // The courier line is never flagged as consignment, and no stock lookup or stock
                // update is made for it.
                INVLine.IsConsignment = false;
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                INVLine.Units = 1;
                INVLine.PriceByUnit = System.Math.Round(CourierAmount, 2);
                INVLine.UnitQty = 1;
                INVLine.IsAlias = false;
                INVLine.Colour = "NA";
                INVLine.Size = "NA";
                INVLine.AliasItemcode = "NA";
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;
                INVLine.AccrualPomotionId = "NA";
            }
        }
    }
}
