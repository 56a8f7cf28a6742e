/*
 * Appends invoice lines to the form's invoice-line binding source by copying rows from accepted
 * job-card quotes, a credit exchange, one quotation, or goods-received back-order lines. Each
 * loader queries its source rows, then for every row calls AddNew on bsInvoiceLine and fills the
 * new current row, so lines are added in source order after any rows already bound. All loaders
 * share the header IVH, the data context db and the INVLine field, which is left pointing at the
 * last row added. A line is flagged as consignment only when its warehouse has no positive on-hand
 * stock but does have positive consignment stock.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixPrinting;

#endregion Namespaces

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm
    {
        #region LoadTransactions

        /// <summary>
        /// Takes the lines of every quote whose header carries this job number and is accepted, so
        /// if two quotes for one job are accepted, all lines of both are added.
        /// </summary>
        private void LoadJobcardTransactions(string JobNumber)
        {
            List<MelvinixDataLib.QuoteLine> QLineList = new List<MelvinixDataLib.QuoteLine>();

            var res = from QL in db.QuoteLines
                      join QH in db.QuoteHeaders
                      on QL.QuoteNumber equals QH.QuoteNumber
                      where QH.JobNumber == JobNumber && QH.Accepted == true
                      select QL;

            // ToList runs the query once against db, before the loop starts adding rows to the
            // binding source.
            List<MelvinixDataLib.QuoteLine> AcceptedJobQuoteTransactions = res.ToList();

            foreach (MelvinixDataLib.QuoteLine QL in AcceptedJobQuoteTransactions)
            {
                INVLine = new InvoiceLine();
                // AddNew creates the row and makes it current, so the assignments below go to the
                // bound row and not to the InvoiceLine created on the line above.
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;

                // Every line takes its invoice number from the header IVH, so IVH must already be
                // set before any loader runs.
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = QL.PartNumber;
                INVLine.Description = QL.Description;
                INVLine.Quantity = QL.Quantity;
                // Prices and totals are rounded to two decimals; reading Value means a null unit
                // price, total or discounted total on the source line throws here.
                INVLine.UnitPrice = Math.Round(QL.UnitPrice.Value, 2);
                INVLine.Total = Math.Round(QL.Total.Value, 2);
                INVLine.Discount = QL.Discount;
                INVLine.Discounted_Total = Math.Round(QL.DiscountedTotal.Value, 2);
                INVLine.CostPrice = QL.CostPrice;
                INVLine.LastReceivedCost = QL.LastReceivedCost;
                INVLine.Warehouse = QL.Warehouse;
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = "";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;
                
                // Consignment example: on-hand 0 and consignment 3 gives true; on-hand 2 and
                // consignment 3 gives false; on-hand -1 and consignment 0 gives false.
                bool isCons = false;

                double OHQty = InventoryDL.GetInventoryWHOHQty(QL.PartNumber, QL.Warehouse, null);
                double ConsQty = InventoryDL.GetInventoryWHOHQtyCons(QL.PartNumber, QL.Warehouse, null);

                if (OHQty <= 0 && ConsQty > 0)
                {
                    isCons = true;
                }

                INVLine.IsConsignment = isCons;
                // InvQty, UnitQty and Units are fixed at 1 and ConsQty at 0 on every loaded line,
                // with PriceByUnit equal to the rounded unit price.
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                // Tax is looked up for the item against TaxTypeList rather than copied from the
                // quote line, whereas the credit-exchange loader takes the TAX stored on its
                // lines.
                INVLine.TAX = InventoryDLLINQ.GetItemTAXPercentage(QL.PartNumber, TaxTypeList);
                INVLine.PriceByUnit = Math.Round(QL.UnitPrice.Value, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = QL.IsAlias;
                INVLine.Colour = QL.Colour;
                INVLine.Size = QL.Size;
                INVLine.AliasItemcode = QL.AliasItemcode;

                //Promotions//
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;

                //Loyalty Discounts//
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;

                INVLine.AccrualPomotionId = "NA";

            }
        }

        /// <summary>
        /// Adds two groups of lines: first the returned items as negative lines, then the exchange
        /// invoice items with their own signs, so all credit rows come before the invoice rows.
        /// </summary>
        private void LoadCreditExchangeTransactions(string CreditExchangeNumber)
        {
            List<MelvinixDataLib.CreditExchangeCreditLine> CreditList = new List<MelvinixDataLib.CreditExchangeCreditLine>();
            List<MelvinixDataLib.CreditExchangeInvoiceLine> Invoice = new List<MelvinixDataLib.CreditExchangeInvoiceLine>();

            foreach (MelvinixDataLib.CreditExchangeCreditLine CL in TransactionsDLLinq.GetCreditExchangeCreditLines(CreditExchangeNumber))
            {

              // Credit lines with zero or negative quantity are skipped entirely.
              if (CL.Quantity > 0)
              {
                INVLine = new InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = CL.PartNumber;
                INVLine.Description = CL.Description;
                // Quantity and totals are negated while the unit price stays positive: a credit
                // line of 2 units with total 150.456 becomes quantity -2, total -150.46 and
                // discounted total -150.46.
                INVLine.Quantity = CL.Quantity * -1;
                INVLine.UnitPrice = Math.Round(CL.UnitPrice.Value, 2);
                INVLine.Total = Math.Round(CL.Total.Value, 2) * -1;
                // Discount is forced to zero and the discounted total is built from the
                // undiscounted Total, so any discount on the credit line is not carried over.
                INVLine.Discount = 0;
                INVLine.Discounted_Total = Math.Round(CL.Total.Value, 2) * -1;
                // Cost comes from the item's standard cost rather than the source line, and last
                // received cost is set to that same value.
                INVLine.CostPrice = InventoryDL.GetInventoryStandardCost(CL.PartNumber);
                INVLine.LastReceivedCost = INVLine.CostPrice;
                INVLine.Warehouse = CL.Warehouse;
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = "";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;
                // Returned lines are never flagged as consignment and skip the stock lookups that
                // the other lines make.
                INVLine.IsConsignment = false;
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                INVLine.TAX = CL.TAX;
                INVLine.PriceByUnit = Math.Round(CL.UnitPrice.Value, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = CL.IsAlias;
                INVLine.Colour = CL.Colour;
                INVLine.Size = CL.Size;
                INVLine.AliasItemcode = CL.AliasItemcode;

                //Promotions//
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;

                //Loyalty Discounts//
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;

                INVLine.AccrualPomotionId = "NA";


              }
            }


            // Exchange invoice lines keep their source quantity, discount and discounted total,
            // and unlike the credit rows they do get the consignment check.
            foreach (MelvinixDataLib.CreditExchangeInvoiceLine IL in TransactionsDLLinq.GetCredExchInvLines(CreditExchangeNumber))
            {

                INVLine = new InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = IL.PartNumber;
                INVLine.Description = IL.Description;
                INVLine.Quantity = IL.Quantity;
                INVLine.UnitPrice = Math.Round(IL.UnitPrice.Value, 2);
                INVLine.Total = Math.Round(IL.Total.Value, 2);
                INVLine.Discount = IL.Discount;
                INVLine.Discounted_Total = Math.Round(IL.DiscountedTotal.Value, 2);
                INVLine.CostPrice = InventoryDL.GetInventoryStandardCost(IL.PartNumber);
                INVLine.LastReceivedCost = INVLine.CostPrice;
                INVLine.Warehouse = IL.Warehouse;
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = "";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;

                bool isCons = false;

                double OHQty = InventoryDL.GetInventoryWHOHQty(IL.PartNumber, IL.Warehouse, null);
                double ConsQty = InventoryDL.GetInventoryWHOHQtyCons(IL.PartNumber, IL.Warehouse, null);

                if (OHQty <= 0 && ConsQty > 0)
                {
                    isCons = true;
                }
                INVLine.IsConsignment = isCons;
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                INVLine.TAX = IL.TAX;
                INVLine.PriceByUnit = Math.Round(IL.UnitPrice.Value, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = IL.IsAlias;
                INVLine.Colour = IL.Colour;
                INVLine.Size = IL.Size;
                INVLine.AliasItemcode = IL.AliasItemcode;

                //Promotions//
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;

                //Loyalty Discounts//
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;

                INVLine.AccrualPomotionId = "NA";

            }
        }

        /// <summary>
        /// Copies one quotation's lines, leaving out lines with a negative discounted total, and
        /// marks serial-tracked items as needing a serial.
        /// </summary>
        private void LoadQuotationTransactions(string QuoteNumber)
        {
            List<MelvinixDataLib.QuoteLine> lqt = new List<MelvinixDataLib.QuoteLine>();

            // Unlike the job-card loader, the quote header is not read here, so acceptance is not
            // checked.
            List<MelvinixDataLib.QuoteLine> QuoteTransactions = db.QuoteLines.Where(x => x.QuoteNumber == QuoteNumber).ToList();
            
            foreach (MelvinixDataLib.QuoteLine QL in QuoteTransactions)
            {
              // Lines with a negative discounted total are skipped; a null discounted total also
              // fails this comparison, so the Value reads below only run on lines that have one.
              if (QL.DiscountedTotal >= 0)
              {

                INVLine = new InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = QL.PartNumber;
                INVLine.Description = QL.Description;
                INVLine.Quantity = QL.Quantity;
                INVLine.UnitPrice = Math.Round(QL.UnitPrice.Value, 2);
                INVLine.Total = Math.Round(QL.Total.Value, 2);
                INVLine.Discount = QL.Discount;
                INVLine.Discounted_Total = Math.Round(QL.DiscountedTotal.Value, 2);
                INVLine.CostPrice = QL.CostPrice;
                INVLine.LastReceivedCost = QL.LastReceivedCost;
                INVLine.Warehouse = QL.Warehouse;
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = "";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;

                bool isCons = false;

                double OHQty = InventoryDL.GetInventoryWHOHQty(QL.PartNumber, QL.Warehouse, null);
                double ConsQty = InventoryDL.GetInventoryWHOHQtyCons(QL.PartNumber, QL.Warehouse, null);

                if (OHQty <= 0 && ConsQty > 0)
                {
                    isCons = true;
                }

                INVLine.IsConsignment = isCons;
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                INVLine.TAX = InventoryDLLINQ.GetItemTAXPercentage(QL.PartNumber, TaxTypeList);
                INVLine.PriceByUnit = Math.Round(QL.UnitPrice.Value, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = QL.IsAlias;
                INVLine.Colour = QL.Colour;
                INVLine.Size = QL.Size;
                INVLine.AliasItemcode = QL.AliasItemcode;

                //Promotions//
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;

                //Loyalty Discounts//
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;

                INVLine.AccrualPomotionId = "NA";

                // Runs after the other fields are set, so for serial-tracked items it replaces the
                // empty serial with REQUIRED padded with trailing spaces; the job-card and
                // credit-exchange loaders never set this marker.
                if (InventoryDLLINQ.IsSerialInvItem(QL.PartNumber))
                {
                    INVLine.Serialnumber = "REQUIRED                                          ";
                }
              }
            }
        }

        /// <summary>
        /// Invoices the received but not yet invoiced part of each goods-received line on one back
        /// order.
        /// </summary>
        private void LoadBackorderTransactions(string BONumber)
        {
            // Keeps only lines of this back order that were goods-received and still have received
            // quantity left to invoice, so fully invoiced lines drop out.
            List<MelvinixDataLib.InventoryBackOrderLine> BackorderTransactions = db.InventoryBackOrderLines.Where(x => x.BONumber == BONumber && x.GRVed == true && (x.ReceivedQty - x.InvoiceQty > 0)).ToList();            

            foreach (MelvinixDataLib.InventoryBackOrderLine BL in BackorderTransactions)
            {
                INVLine = new InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = BL.PartNumber;
                INVLine.Description = BL.Description;
                // Example: received 10 and already invoiced 4 gives a quantity of 6.
                INVLine.Quantity = BL.ReceivedQty - BL.InvoiceQty;// For the received Quantity
                INVLine.UnitPrice = Math.Round(BL.UnitPrice.Value, 2);
                // Total and discounted total are worked out for the outstanding quantity, keeping
                // the back-order line's discount in the same proportion.
                INVLine.Total = Math.Round(INVLine.UnitPrice.Value * INVLine.Quantity.Value, 2);
                INVLine.Discount = BL.Discount;
                INVLine.Discounted_Total = BL.Total.Value == 0 ? INVLine.Total.Value : Math.Round(INVLine.Total.Value * BL.DiscountedTotal.Value / BL.Total.Value, 2);
                INVLine.CostPrice = InventoryDL.GetInventoryStandardCost(BL.PartNumber);
                INVLine.LastReceivedCost = INVLine.CostPrice;
                // Warehouse comes from the item lookup rather than the back-order line, and must
                // be set before the stock checks below, which read it back from INVLine.
                INVLine.Warehouse = InventoryDLLINQ.GetItemWarehouse(BL.PartNumber);
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = "";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;
                bool isCons = false;

                double OHQty = InventoryDL.GetInventoryWHOHQty(BL.PartNumber, INVLine.Warehouse, null);
                double ConsQty = InventoryDL.GetInventoryWHOHQtyCons(BL.PartNumber, INVLine.Warehouse, null);

                if (OHQty <= 0 && ConsQty > 0)
                {
                    isCons = true;
                }

                INVLine.IsConsignment = isCons;
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                INVLine.TAX = InventoryDLLINQ.GetItemTAXPercentage(BL.PartNumber, TaxTypeList);
                INVLine.PriceByUnit = Math.Round(BL.UnitPrice.Value, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = BL.IsAlias;
                INVLine.Colour = BL.Colour;
                INVLine.Size = BL.Size;
                INVLine.AliasItemcode = BL.AliasItemcode;
                
                //Promotions//
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;

                //Loyalty Discounts//
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;

                INVLine.AccrualPomotionId = "NA";

                // Same serial marker as in the quotation loader, set last so it overrides the
                // empty serial assigned above.
                if (InventoryDLLINQ.IsSerialInvItem(BL.PartNumber))
                {
                    INVLine.Serialnumber = "REQUIRED                                          ";
                }
            }
        }

        #endregion Load Transactions
    }
}
