/*
 * Provides lookup queries for invoices and related documents, plus rules for finance and
 * promotions based on customer and invoice data. Each query method opens its own data context
 * inside a using block and materialises the result with ToList, Any or FirstOrDefault before the
 * context is disposed, so callers get plain in-memory values. Invoice, credit note and deposit
 * queries use FeroxDataContext, while quote, order, GRV and CCV numbers come from LINQDataContext.
 * The pricing rules compare each stored invoice line with the current inventory selling price
 * fetched one part at a time. The customer checks work on a ReportCustomer record loaded through
 * GenPrinting.
 */
using System;
using System.Collections.Generic;
using FeroxDataLib;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ferox;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing.Drawing2D;
using System.Data.Linq;

namespace MiraLin.Classes
{
    public static class InvoiceClass
    {
        /// <summary>
        /// This and the next few classes are single-property row types that the number lookups
        /// project into.
        /// </summary>
        public class InvoiceNumberList
        {
            public string InvoiceNumbers { get; set; }
        }

        public class CNoteNumberList
        {
            public string CNoteNumbers { get; set; }
        }

        public class QuoteNoList
        {
            public string QuoteNo { get; set; }
        }

        public class OrderNumberList
        {
            public string PONUmber { get; set; }
        }

        public class GRVNumberList
        {
            public string GRVNumbers { get; set; }
        }

        public class CCVNumberList
        {
            public string CCVNumbers { get; set; }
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

        /// <summary>
        /// A summary row for an invoice that is neither closed nor cancelled, as built by
        /// GetOpenInvoiceList.
        /// </summary>
        public class OpenInvoice
        {
            public string InvoiceNumber { get; set; }
            public DateTime InvoiceDate { get; set; }
            public string Customer { get; set; }
            public double Inclusive { get; set; }
            public string SalesPerson { get; set; }

        }

        /// <summary>
        /// Returns every credit note number, with no filter or explicit ordering, so the order is
        /// whatever the database returns.
        /// </summary>
        public static List<CNoteNumberList> GetCNoteNumbers()
        {
            List<CNoteNumberList> result = new List<CNoteNumberList>();
            using (FeroxDataContext dcNumbers = new FeroxDataContext())
            {
                // The query runs here, inside the using block. The empty list created above is
                // only replaced, never added to.
                result = dcNumbers.CreditNoteHeaders.Select(T => new CNoteNumberList { CNoteNumbers = T.CreditNoteNumber}).ToList();
            }
            
            return result;
        }

        /// <summary>
        /// Returns all invoice numbers unfiltered and unordered, in the same way as the credit note
        /// lookup.
        /// </summary>
        public static List<InvoiceNumberList> GetInvoiceNumbers()
        {
            List<InvoiceNumberList> result = new List<InvoiceNumberList>();
            using (FeroxDataContext dcNumbers = new FeroxDataContext())
            {
                result = dcNumbers.InvoiceHeaders.Select(T => new InvoiceNumberList { InvoiceNumbers = T.InvoiceNumber }).ToList(); 
            }
            
            return result;
        }

        public static List<InvoiceNumberList> GetInvoiceNumbersForDeposit(string CustomerNumber)
        {
            List<InvoiceNumberList> result = new List<InvoiceNumberList>();
            using (FeroxDataContext dcNumbers = new FeroxDataContext())
            {
                // Restricts the list to one customer and sorts it as text, so "INV10" sorts before
                // "INV9".
                result = dcNumbers.InvoiceHeaders.Where(T => T.CustomerNumber == CustomerNumber ).Select(T => new InvoiceNumberList { InvoiceNumbers = T.InvoiceNumber }).OrderBy(x => x.InvoiceNumbers).ToList();
            }

            return result;
        }

        public static double GetInvoiceNumbersForDepositIncl(string InvoiceNumber)
        {
            double result = 0;
            using (FeroxDataContext dcNumbers = new FeroxDataContext())
            {
                // Takes the Inclusive amount of the first invoice with this number and converts it
                // to double.
                result = (double)dcNumbers.InvoiceHeaders.Where(T => T.InvoiceNumber == InvoiceNumber ).Select(T => T.Inclusive).FirstOrDefault();
            }

            return result;
        }

        /// <summary>
        /// The quote, order, GRV and CCV lookups use LINQDataContext rather than FeroxDataContext.
        /// </summary>
        public static List<QuoteNoList> GetQuoteNumbers()
        {
            List<QuoteNoList> result = new List<QuoteNoList>();
            using (LINQDataContext dcNumbers = new LINQDataContext())
            {
                result = dcNumbers.QuoteHeaders.Select(T => new QuoteNoList { QuoteNo = T.QuoteNumber }).ToList();
            }

            return result;
        }

        public static List<OrderNumberList> GetPONumbers()
        {
            List<OrderNumberList> result = new List<OrderNumberList>();
            using (LINQDataContext dcNumbers = new LINQDataContext())
            {
                result = dcNumbers.OrderHeaders.Select(T => new OrderNumberList { PONUmber = T.OrderNumber }).ToList();
            }

            return result;
        }

        public static List<GRVNumberList> GetGRVNumbers()
        {
            List<GRVNumberList> result = new List<GRVNumberList>();
            using (LINQDataContext dcNumbers = new LINQDataContext())
            {
                result = dcNumbers.GRVHeaders.Select(T => new GRVNumberList { GRVNumbers = T.GRVNumber }).ToList();
            }

            return result;
        }

        public static List<CCVNumberList> GetCCVNumbers()
        {
            List<CCVNumberList> result = new List<CCVNumberList>();
            using (LINQDataContext dcNumbers = new LINQDataContext())
            {
                result = dcNumbers.CCVHeaders.Select(T => new CCVNumberList { CCVNumbers = T.CCVNumber }).ToList();
            }

            return result;
        }

        public static List<OpenInvoice> GetOpenInvoiceList()
        {
            List<OpenInvoice> result = new List<OpenInvoice>();
            using (FeroxDataContext dcNumbers = new FeroxDataContext())
            {
                // Keeps only invoices that are neither closed nor cancelled, ordered oldest first
                // by invoice date. The nullable Inclusive and InvoiceDate values are cast inside
                // the projection.
                result = dcNumbers.InvoiceHeaders.Where(x => x.TransactionClosed == false && x.Cancelled == false).Select(T => new OpenInvoice { InvoiceNumber = T.InvoiceNumber, 
                                                                Customer = T.CustomerName,  Inclusive = (double)T.Inclusive, InvoiceDate = (DateTime)T.InvoiceDate, 
                                                                SalesPerson = T.Salesman}).OrderBy(x => x.InvoiceDate).ToList();
            }

            return result;
        }

        /// <summary>
        /// Returns true as soon as any line on the invoice is priced below the part's current
        /// inventory selling price. Lines priced at or above the current price never trigger it.
        /// </summary>
        public static bool HasSellingPriceChanged(string InvoiceNumber)
        {
            bool result = false;

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                List<InvoiceLine> inv = new List<InvoiceLine>();
                inv = dc.InvoiceLines.Where(I => I.InvoiceNumber == InvoiceNumber ).ToList();

                foreach (InvoiceLine line in inv)
                {
                    // This makes one inventory lookup per line, so a long invoice makes many
                    // calls. The break below stops at the first cheaper line.
                    double currentSell = InventoryDLLINQ.GetSellingPriceInventory(line.PartNumber);

                    if (line.UnitPrice < currentSell)
                    {
                        result = true;
                        break;
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Adds up Discounted_Total over the lines that qualify for bonus.
        /// </summary>
        public static double GetInvoiceBonusPayable(string InvoiceNumber)
        {
            double result = 0;

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                
                List<InvoiceLine> inv = new List<InvoiceLine>();
                // A line qualifies only if it is not a promotion, carries no discount and has no
                // loyalty discount.
                inv = dc.InvoiceLines.Where(I => I.InvoiceNumber == InvoiceNumber && I.IsPromotion == false && I.Discount == 0 && I.IsLoyaltyDiscount == false).ToList();

                foreach (InvoiceLine line in inv)
                {
                    double currentSell = InventoryDLLINQ.GetSellingPriceInventory(line.PartNumber);

                    // This is an exact double comparison, so only lines sold at precisely today's
                    // selling price count. For lines of 200 at price 100 and 90 at price 90, with
                    // both parts now selling at 100, the result is 200.
                    if (line.UnitPrice == currentSell)
                    {
                        result = result + (double)line.Discounted_Total;
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Returns true only when all eleven listed customer fields are non-null and non-empty. A
        /// value made only of spaces still counts as filled.
        /// </summary>
        public static bool CheckClientDetailForFinance(string CustomerNumber)
        {
            bool result = false;

            FeroxPrinting.Classes.GenPrinting.ReportCustomer CustomerDetails = new FeroxPrinting.Classes.GenPrinting.ReportCustomer();
            CustomerDetails = FeroxPrinting.Classes.GenPrinting.GetReportCustomer(CustomerNumber);

            if (CustomerDetails.Address1 == null || CustomerDetails.Address1 == string.Empty
                || CustomerDetails.Address2 == null || CustomerDetails.Address2 == string.Empty
                || CustomerDetails.Address3 == null || CustomerDetails.Address3 == string.Empty
                || CustomerDetails.Address4 == null || CustomerDetails.Address4 == string.Empty
                || CustomerDetails.AddressCode == null || CustomerDetails.AddressCode == string.Empty
                || CustomerDetails.CellNumber == null || CustomerDetails.CellNumber == string.Empty
                || CustomerDetails.CustomerName == null || CustomerDetails.CustomerName == string.Empty
                || CustomerDetails.CustomertFirstName == null || CustomerDetails.CustomertFirstName == string.Empty
                || CustomerDetails.EMail == null || CustomerDetails.EMail == string.Empty
                || CustomerDetails.IDNumber == null || CustomerDetails.IDNumber == string.Empty
                || CustomerDetails.Initial == null || CustomerDetails.Initial == string.Empty)
            {
                // Both branches only assign the outcome of the field test, so the default false
                // above never decides the result.
                result = false;
            }
            else
            {
                result = true;
            }



            return result;
        }

        /// <summary>
        /// Passes the customer's stored ID number to GetDateOfBirthFromIDNumber and judges validity
        /// only from the sex value it writes back.
        /// </summary>
        public static bool IsClientIDValid(string CustomerNumber)
        {
            bool result = false;

            FeroxPrinting.Classes.GenPrinting.ReportCustomer CustomerDetails = new FeroxPrinting.Classes.GenPrinting.ReportCustomer();
            CustomerDetails = FeroxPrinting.Classes.GenPrinting.GetReportCustomer(CustomerNumber);

            System.DateTime dateOfBirth;
            String sex = "";

            dateOfBirth = FeroxDataLib.General.GetDateOfBirthFromIDNumber(CustomerDetails.IDNumber, ref sex);

            // The returned date of birth is not used. Any sex text other than this exact string is
            // treated as a valid ID.
            if (sex == "Invalid ID Number")
            {
                result = false;
            }
            else
            {
                result = true;
            }


            return result;
        }

        /// <summary>
        /// Blocks redemption for a customer with any invoice closed in the last 36 hours that
        /// contains at least one promotion line.
        /// </summary>
        public static bool AllowRedemption(string CustomerNumber)
        {
            bool result = false;

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // The cut-off moves with the clock: at 18:00 on a given day it reaches back to
                // 06:00 the day before. Invoices that are older, or that have no promotion lines,
                // are ignored.
                bool stopRedemption = dc.InvoiceHeaders.Any(x => x.CustomerNumber == CustomerNumber
                    && x.ClosedDate >= DateTime.Now.AddHours(-36) && x.InvoiceLines.Any(l => l.IsPromotion == true));

                if (stopRedemption == true)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

    }
}
