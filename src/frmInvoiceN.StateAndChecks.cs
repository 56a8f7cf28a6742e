/*
 * The members of the sales invoice that its other pieces use but none declares: the audit log,
 * the invoice state, the payment summary row, the per-line close snapshot (CloseLineInfo), the
 * negative-line and price-override reasons, the save checks for serial numbers and deposit items,
 * and the account postings of a closed account invoice.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class frmInvoiceN : XtraForm, IInvoiceForm
    {
        public static AuditTrail Loging = new AuditTrail();

        /// <summary>
        /// Mono's CurrencyManager raises ItemChanged only for whole-list changes, so a changed line
        /// (the binding list's ItemChanged) recalculates the totals here as CurrencyManager_ItemChanged does.
        /// </summary>
        private void WireLineChanges()
        {
            bsInvoiceLine.ListChanged += (s, e) => { if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged) LineChanged(); };
        }

        private void LineChanged()
        {
            if ((IsNewInvoice || !TransClosed) && !IsClosingInvoice)
                CalcTotals();
        }

        /// <summary>Open until closed; Cancelled wins over both.</summary>
        private enum InvStatus { Open, Closed, Cancelled }

        /// <summary>The tendered total, change and receipt number of an invoice's payment row.</summary>
        private class PR
        {
            public double Total { get; set; }
            public double Change { get; set; }
            public string ReceiptNumber { get; set; }
        }

        /// <summary>
        /// One invoice line on its way to being closed, with the facts read before the shared
        /// transaction starts, and the line values to put back (Restore) when the close fails.
        /// </summary>
        private class CloseLineInfo
        {
            public InvoiceLine Line;
            public string SavedDescription;
            public bool SavedIsConsignment;
            public double? SavedInvQty;
            public double? SavedConsQty;
            public double? SavedLastReceivedCost;
            public double? SavedCostPrice;
            public bool NonStock;
            public bool UseWeightedCost;
            public double WeightedCost;
            public bool HasVarCostTable;
            public string SupplierNumber;
            public bool IsGTBAmmo;
            public Customer AmmoCustomer;
            public Inventory AmmoItem;
            public string AmmoLicenceNumber;
            public List<InventoryAssembly> AssemblyItems = new List<InventoryAssembly>();
            public List<InventoryDLLINQ.ItemPriceAndCost> AssemblyPrices = new List<InventoryDLLINQ.ItemPriceAndCost>();
            public List<string> AssemblySuppliers = new List<string>();

            public void Restore()
            {
                Line.Description = SavedDescription;
                Line.IsConsignment = SavedIsConsignment;
                Line.InvQty = SavedInvQty;
                Line.ConsQty = SavedConsQty;
                Line.LastReceivedCost = SavedLastReceivedCost;
                Line.CostPrice = SavedCostPrice;
            }
        }

        private static readonly string[] NegativeReasons =
        {
            "Goods returned by the customer",
            "Refund of an overcharge",
            "Swap for another size or colour",
            "Correction of an earlier invoice"
        };

        private static readonly string[] OverrideReasons =
        {
            "Price match",
            "Damaged or shop-soiled item",
            "Bulk purchase",
            "Customer loyalty",
            "Incorrect price on shelf"
        };

        /// <summary>The lines that take goods or money back: a negative quantity or a negative price.</summary>
        private List<InvoiceLine> NegativeLines()
        {
            return bsInvoiceLine.List.OfType<InvoiceLine>()
                .Where(l => l.Quantity.GetValueOrDefault() < 0 || l.UnitPrice.GetValueOrDefault() < 0)
                .ToList();
        }

        /// <summary>One negative line as text, e.g. "-2 x ABC1 Shirt @ 50.00".</summary>
        private static string NegativeLineText(InvoiceLine l)
        {
            return l.Quantity.GetValueOrDefault().ToString("0.##") + " x " + (l.PartNumber ?? "").Trim() + " "
                   + (l.Description ?? "").Trim() + " @ " + l.UnitPrice.GetValueOrDefault().ToString("N2");
        }

        /// <summary>
        /// True when a line sells a serialised item (a positive quantity) without its serial
        /// number; such a line has to be replaced by scanning the serial.
        /// </summary>
        private bool SerialNumberRequired()
        {
            foreach (InvoiceLine l in bsInvoiceLine.List.OfType<InvoiceLine>())
            {
                if (l.Quantity.GetValueOrDefault() > 0 && string.IsNullOrWhiteSpace(l.Serialnumber)
                    && InventoryDLLINQ.IsSerialInvItem(l.PartNumber))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>True when the item's group, type or brand needs a deposit; Perc is its percentage.</summary>
        private bool IsItemInGTBDepositRequired(string PartNumber, out double Perc)
        {
            Perc = 0;
            return FinancialDLLinq.IsItemInGTBDepositRequired(PartNumber, ref Perc);
        }

        /// <summary>
        /// Logs each serialised line of the closed invoice that has fewer serial rows than items
        /// sold, so the missing serial numbers can be traced.
        /// </summary>
        private void LogSerialGaps()
        {
            List<InvoiceSerial> serials = bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList();
            foreach (InvoiceLine l in bsInvoiceLine.List.OfType<InvoiceLine>())
            {
                double qty = l.Quantity.GetValueOrDefault();
                if (qty <= 0 || !InventoryDLLINQ.IsSerialInvItem(l.PartNumber))
                {
                    continue;
                }
                int count = serials.Count(s => (s.PartNumber ?? "").Trim() == (l.PartNumber ?? "").Trim());
                if (!string.IsNullOrWhiteSpace(l.Serialnumber) && count == 0)
                {
                    count = 1;
                }
                if (count < qty)
                {
                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Sales, AuditTrail.ActionType.UpdateSerialTrans,
                        l.PartNumber, AuditTrail.ObjectType.InvoiceLine, IVH.InvoiceNumber, qty.ToString("0.##"), count.ToString(),
                        "Serial numbers missing: " + count + " of " + qty.ToString("0.##") + " captured.");
                }
            }
        }

        /// <summary>
        /// The account side of closing an account invoice, inside the close's shared transaction:
        /// the invoice goes on the customer's journal (description "Invoice", which a date change
        /// later looks for) and the balance and sales are raised by the inclusive total.
        /// </summary>
        private void PostAccInvoice(SqlConnection conn)
        {
            double inclusive = Convert.ToDouble(IVH.Inclusive.GetValueOrDefault());
            FinancialDLLinq.InsertCustJournal(IVH.CustomerNumber, DateTime.Now, "Invoice", IVH.InvoiceNumber, inclusive, IVH.InvoiceNumber,
                "", Convert.ToDouble(IVH.IntInclusive), melvinix.PubClass.PUserName, false, conn);
            FinancialDL.UpdateCustBalance(IVH.CustomerNumber, inclusive, "+");
            FinancialDL.UpdateCustSales(IVH.CustomerNumber, inclusive);
        }

        /// <summary>
        /// After an account invoice was closed and committed: marks it saved and closed and prints
        /// it (an account sale takes no payment, so the invoice is the customer's copy).
        /// </summary>
        private void FinishAccInvoice()
        {
            IsSaved = true;
            TransClosed = true;
            MelvinixPrinting.Classes.CustomerInvoice.PrintInvoice(IVH.InvoiceNumber, IVH.CustomerNumber, false, false, ByQty);
        }
    }
}

namespace MiraLin
{
    public static partial class RecurringInvoiceForm
    {
        private static readonly bool factorySet = SetFactory(
            (customerNumber, recurringInvoiceNumber) => new frmInvoiceN
            {
                IType = frmInvoiceN.InvoiceType.RecurringInvoice,
                sCustomerNumber = customerNumber,
                RecurringInvoiceNumber = recurringInvoiceNumber
            });
    }
}
