/*
 * Reads document numbers, open invoices and customer details for back-office forms, and applies
 * rules for pricing, bonus and promotion redemption. Every query method opens its own
 * MelvinixDataContext, runs one query and calls ToList before the using block disposes the context,
 * so the returned lists do not depend on the database connection. The small nested classes hold
 * one value per row and give each list a typed property. The pricing and bonus methods combine
 * invoice lines with the current inventory selling price from InventoryDLLINQ. The customer checks
 * go through GenPrinting.GetReportCustomer.
 */
using MelvinixDataLib;
using MelvinixPrinting.Classes;
using static MelvinixPrinting.Classes.GenPrinting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiraLin.Classes
{
    public static class InvoiceClass
    {
        public class InvoiceNumberList
        {
            public string InvoiceNumbers { get; set; }
        }
        public class CNoteNumberList
        {
            public string CNoteNumbers { get; set; }
        }

        /// <summary>
        /// Gives no ordering, so rows come back in whatever order the database returns them; the
        /// same holds for the invoice, quote, order, goods-received and CCV lists below.
        /// </summary>
        public static List<CNoteNumberList> GetCNoteNumbers()
        {
            List<CNoteNumberList> CNoteNumbersList = new List<CNoteNumberList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                CNoteNumbersList = dc.CreditNoteHeaders.Select(T => new CNoteNumberList()
                {
                    CNoteNumbers = T.CreditNoteNumber,
                }).ToList();
            }

            return CNoteNumbersList;
        }
        public static List<InvoiceNumberList> GetInvoiceNumbers()
        {
            List<InvoiceNumberList> InvoiceNumberList = new List<InvoiceNumberList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                InvoiceNumberList = dc.InvoiceHeaders.Select(T => new InvoiceNumberList()
                {
                    InvoiceNumbers = T.InvoiceNumber,
                }).ToList();
            }

            return InvoiceNumberList;
        }
        /// <summary>
        /// Only this customer's invoices are included, sorted by invoice number in the database, so
        /// the order follows the server's collation.
        /// </summary>
        public static List<InvoiceNumberList> GetInvoiceNumbersForDeposit(string CustomerNumber)
        {
            List<InvoiceNumberList> InvoiceNumberList = new List<InvoiceNumberList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                InvoiceNumberList = dc.InvoiceHeaders.Where(T => T.CustomerNumber == CustomerNumber).Select(T => new InvoiceNumberList()
                {
                    InvoiceNumbers = T.InvoiceNumber,
                }).OrderBy(x => x.InvoiceNumbers).ToList();
            }

            return InvoiceNumberList;
        }
        /// <summary>
        /// Returns the Inclusive total of the first invoice with this number; FirstOrDefault takes
        /// the first match, so duplicate numbers yield one value.
        /// </summary>
        public static double GetInvoiceNumbersForDepositIncl(string InvoiceNumber)
        {
            double InvoiceNumberList = 0;
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                InvoiceNumberList = (double)dc.InvoiceHeaders.Where(T => T.InvoiceNumber == InvoiceNumber).Select(T => T.Inclusive).FirstOrDefault();
            }

            return InvoiceNumberList;
        }
        public class QuoteNoList
        {
            public string QuoteNo { get; set; }
        }
        public static List<QuoteNoList> GetQuoteNumbers()
        {
            List<QuoteNoList> QuoteNumberList = new List<QuoteNoList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                QuoteNumberList = dc.QuoteHeaders.Select(T => new QuoteNoList()
                {
                    QuoteNo = T.QuoteNumber,
                }).ToList();
            }

            return QuoteNumberList;
        }
        public class OrderNumberList
        {
            /// <summary>
            /// Holds OrderNumber from OrderHeaders despite the property name.
            /// </summary>
            public string PONUmber { get; set; }
        }
        public static List<OrderNumberList> GetPONumbers()
        {
            List<OrderNumberList> OrderNumberList = new List<OrderNumberList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                OrderNumberList = dc.OrderHeaders.Select(T => new OrderNumberList()
                {
                    PONUmber = T.OrderNumber,
                }).ToList();
            }

            return OrderNumberList;
        }
        public class GRVNumberList
        {
            public string GRVNumbers { get; set; }
        }
        public static List<GRVNumberList> GetGRVNumbers()
        {
            List<GRVNumberList> GRVNumberList = new List<GRVNumberList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                GRVNumberList = dc.GRVHeaders.Select(T => new GRVNumberList()
                {
                    GRVNumbers = T.GRVNumber,
                }).ToList();
            }

            return GRVNumberList;
        }
        public class CCVNumberList
        {
            public string CCVNumbers { get; set; }
        }
        public static List<CCVNumberList> GetCCVNumbers()
        {
            List<CCVNumberList> CCVNumberList = new List<CCVNumberList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                CCVNumberList = dc.CCVHeaders.Select(T => new CCVNumberList()
                {
                    CCVNumbers = T.CCVNumber,
                }).ToList();
            }

            return CCVNumberList;
        }
        public class CostingList
        {
            public string Itemcode { get; set; }
            public string Description { get; set; }
            public double TotalSelling { get; set; }
            public double TotalCost { get; set; }
            public double GP { get; set; }
            public double GPP { get; set; }
            public double MUP { get; set; }
        }

        public class OpenInvoice
        {
            public string InvoiceNumber { get; set; }
            public DateTime InvoiceDate { get; set; }
            public string Customer { get; set; }
            public double Inclusive { get; set; }
            public string SalesPerson { get; set; }
        }

        /// <summary>
        /// Open means neither closed nor cancelled; the result is sorted newest invoice date first
        /// for display.
        /// </summary>
        public static List<OpenInvoice> GetOpenInvoiceList()
        {
            List<OpenInvoice> ReturnList = new List<OpenInvoice>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                ReturnList = dc.InvoiceHeaders.Where(x => x.TransactionClosed == false && x.Cancelled == false)
                .Select(T => new OpenInvoice()
                {
                    InvoiceNumber = T.InvoiceNumber,
                    InvoiceDate = (DateTime)T.InvoiceDate,
                    Customer = T.CustomerName,
                    Inclusive = (double)T.Inclusive,
                    SalesPerson = T.Salesman
                }).OrderByDescending(x => x.InvoiceDate).ToList();
            }
            return ReturnList;
        }

        /// <summary>
        /// Compares each line of the invoice with the current inventory selling price, one lookup
        /// per line. It returns true as soon as a line was sold below that price. Lines at or above
        /// the price do not count, and an invoice with no lines gives false. A null UnitPrice
        /// compares as false, so such a line never triggers the result.
        /// </summary>
        public static bool HasSellingPriceChanged(string InvoiceNumber)
        {
            bool InvoiceLinesHasSellingPriceChanged = false;
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                List<InvoiceLine> InvoiceLinesList = new List<InvoiceLine>();
                InvoiceLinesList = dc.InvoiceLines.Where(I => I.InvoiceNumber == InvoiceNumber).ToList();
                foreach (var InvoiceLines in InvoiceLinesList)
                {
                    double? Unitprice = InvoiceLines.UnitPrice;
                    double SellingPrice = InventoryDLLINQ.GetSellingPriceInventory(InvoiceLines.PartNumber);
                    if (Unitprice < SellingPrice)
                    {
                        return InvoiceLinesHasSellingPriceChanged = true;
                    }
                }
            }
            return InvoiceLinesHasSellingPriceChanged;
        }
        public static double GetInvoiceBonusPayable(string InvoiceNumber)
        {
            double InvoiceLinesHasSellingPriceChanged = 0.00;
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                List<InvoiceLine> InvoiceLinesList = new List<InvoiceLine>();
                // Only lines that are not promotion or loyalty lines and have a zero discount
                // qualify; a null Discount does not match the equality in SQL, so such lines are
                // also excluded.
                InvoiceLinesList = dc.InvoiceLines.Where(I => I.InvoiceNumber == InvoiceNumber && I.IsPromotion == false && I.Discount == (double?)0 && I.IsLoyaltyDiscount == false).ToList();
                foreach (var InvoiceLines in InvoiceLinesList)
                {
                    double? Unitprice = InvoiceLines.UnitPrice;
                    double SellingPrice = InventoryDLLINQ.GetSellingPriceInventory(InvoiceLines.PartNumber);
                    // Only lines still at exactly the current selling price add their
                    // Discounted_Total. If line A has unit 100, selling 100 and total 200, and
                    // line B has unit 90, selling 100, the bonus is 200. The test is exact double
                    // equality, so any rounding difference excludes a line.
                    if (Unitprice == SellingPrice)
                    {
                        InvoiceLinesHasSellingPriceChanged += (double)InvoiceLines.Discounted_Total;
                    }
                }
            }
            return InvoiceLinesHasSellingPriceChanged;
        }
        /// <summary>
        /// Returns true only when all eleven customer fields are non-null and non-empty; one
        /// missing field gives false. A field holding only spaces counts as filled in.
        /// </summary>
        public static bool CheckClientDetailForFinance(string CustomerNumber)
        {
            bool Result = false;
            ReportCustomer reportCustomer = new ReportCustomer();
            reportCustomer = GenPrinting.GetReportCustomer(CustomerNumber);

            if (reportCustomer.Address1 == null || reportCustomer.Address1 == string.Empty
                || reportCustomer.Address2 == null || reportCustomer.Address2 == string.Empty
                || reportCustomer.Address3 == null || reportCustomer.Address3 == string.Empty
                || reportCustomer.Address4 == null || reportCustomer.Address4 == string.Empty
                || reportCustomer.AddressCode == null || reportCustomer.AddressCode == string.Empty
                || reportCustomer.CellNumber == null || reportCustomer.CellNumber == string.Empty
                || reportCustomer.CustomerName == null || reportCustomer.CustomerName == string.Empty
                || reportCustomer.CustomertFirstName == null || reportCustomer.CustomertFirstName == string.Empty
                || reportCustomer.EMail == null || reportCustomer.EMail == string.Empty
                || reportCustomer.IDNumber == null || reportCustomer.IDNumber == string.Empty
                || reportCustomer.Initial == null || reportCustomer.Initial == string.Empty)
            {
                Result = false;
            }
            else
            {
                Result = true;
            }
            return Result;
        }

        public static bool IsClientIDValid(string CustomerNumber)
        {
            bool Result = false;
            ReportCustomer reportCustomer = new ReportCustomer();
            reportCustomer = GenPrinting.GetReportCustomer(CustomerNumber);
            string DOB = string.Empty;
            // The result depends only on whether GetDateOfBirthFromIDNumber writes this exact text
            // into DOB; any other value left in DOB counts as a valid ID.
            General.GetDateOfBirthFromIDNumber(reportCustomer.IDNumber, ref DOB);
            if (DOB == "Invalid ID Number")
            {
                Result = false;
            }
            else
            {
                Result = true;
            }
            return Result;
        }
        /// <summary>
        /// Refuses redemption when this customer has any invoice closed in the last 36 hours that
        /// contains a promotion line. An invoice closed 30 hours ago with a promotion line blocks
        /// it; one closed 40 hours ago does not. Invoices with a null ClosedDate never match, so
        /// invoices that are still open do not block redemption.
        /// </summary>
        public static bool AllowRedemption(string CustomerNumber)
        {
            bool AllowRedemption = false;
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                if (dc.InvoiceHeaders.Any(x => x.CustomerNumber == CustomerNumber && x.ClosedDate >= DateTime.Now.AddHours(-36) && x.InvoiceLines.Any(l => l.IsPromotion)) == true)
                {
                    return AllowRedemption = false; 
                }  else
                {
                    return AllowRedemption = true;
                }
            }
        }
    }
}
