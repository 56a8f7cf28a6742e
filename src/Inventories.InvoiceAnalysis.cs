/*
 * Reads closed, non-cancelled invoices from the database and turns each matching invoice line into
 * an ItemAnalysis row. Both static methods follow the same path. Each opens its own data context,
 * joins invoice lines to headers on invoice number, and filters by part number and a closed-date
 * floor. It then projects into rows tagged "INV" and materializes them with ToList before the
 * context is disposed. The second method also filters on the line's alias item code. No state is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using MelvinixDataLib;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.Linq;

namespace MiraLin
{
    public partial class Inventories
    {

     
        /// <summary>
        /// Returns every qualifying invoice line for the part, whatever its alias code, whose
        /// header closed on or after FromDate.
        /// </summary>
        public static List<ItemAnalysis> GetItemInvoiceAnalysisNonAlias(string Partnumber, DateTime FromDate)
        {

            var gridList = new List<ItemAnalysis>();
            using (var dbcontext = new MelvinixDataContext())
            {
                // The inner join drops lines that have no header with the same invoice number.
                // Filtering happens in the query, so only matching rows are fetched.
                var gridListINV = (from T in dbcontext.InvoiceLines
                                   join B in dbcontext.InvoiceHeaders on T.InvoiceNumber equals B.InvoiceNumber
                                   where T.PartNumber == Partnumber && B.TransactionClosed == true && B.Cancelled == false && B.ClosedDate >= FromDate
                                   select new ItemAnalysis
                                   {
                                       // Consignment is true whenever ConsQty is nonzero. For
                                       // example, ConsQty 3 gives true and 0 gives false. On-hand
                                       // quantities are left at zero here.
                                       TransType = "INV",
                                       TransDate = (DateTime)B.ClosedDate,
                                       TransNo = T.InvoiceNumber,
                                       CustSuppNo = B.CustomerNumber,
                                       Consignment = (T.ConsQty == 0) ? false : true,
                                       PartNumber = T.PartNumber,
                                       Description = T.Description,
                                       Division = T.Warehouse.Trim(),
                                       Qty1 = (double)T.Quantity,
                                       Qty2 = (double)T.InvQty,
                                       Qty3 = (double)T.ConsQty,
                                       OHQty = 0,
                                       ConsOHQty = 0

                                   }



                                 ).ToList();

                // ToList runs the query before the using block disposes the context, so the
                // returned list no longer depends on it.
                return gridListINV;

            };

        }

        /// <summary>
        /// Same query as above, narrowed to lines whose AliasItemcode equals Alias.
        /// </summary>
        public static List<ItemAnalysis> GetItemInvoiceAnalysis(string Partnumber, string Alias,  DateTime FromDate)
        {

            var gridList = new List<ItemAnalysis>();
            using (var dbcontext = new MelvinixDataContext())
            {
                var gridListINV = (from T in dbcontext.InvoiceLines
                                   join B in dbcontext.InvoiceHeaders on T.InvoiceNumber equals B.InvoiceNumber
                                   where T.PartNumber == Partnumber && B.TransactionClosed == true && B.Cancelled == false && B.ClosedDate >= FromDate && T.AliasItemcode == Alias
                                   select new ItemAnalysis
                                   {
                                       // The projection matches the non-alias method field for
                                       // field, so rows from either method have the same shape.
                                       TransType = "INV",
                                       TransDate = (DateTime)B.ClosedDate,
                                       TransNo = T.InvoiceNumber,
                                       CustSuppNo = B.CustomerNumber,
                                       Consignment = (T.ConsQty == 0) ? false : true,
                                       PartNumber = T.PartNumber,
                                       Description = T.Description,
                                       Division = T.Warehouse.Trim(),
                                       Qty1 = (double)T.Quantity,
                                       Qty2 = (double)T.InvQty,
                                       Qty3 = (double)T.ConsQty,
                                       OHQty = 0,
                                       ConsOHQty = 0

                                   }



                                 ).ToList();

                // The list is returned from inside the using block; it was built by ToList while
                // the context was still open.
                return gridListINV;

            };

        }

    }
}
