/*
 * Two static lookups that gather an item's closed transactions since a given date as ItemAnalysis
 * rows: one from CCV lines tagged "CCV", one from invoice lines tagged "INV". Each opens its own
 * data context, joins line rows to their header on the document number, filters, and projects into
 * the shared row shape. Neither fills the on-hand fields, which are set to zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {

        /// <summary>
        /// Matches part number and alias exactly, keeps headers dated on or after FromDate that are
        /// closed and have DISPNotePrinted false, and reports the line quantity only in Qty1.
        /// </summary>
        public static List<ItemAnalysis> GetItemCCVAnalysis(string Partnumber, string Alias, DateTime FromDate)
        {
            List<ItemAnalysis> rst = new List<ItemAnalysis>();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // The query is deferred and runs only when it is enumerated.
                var Rst = from T in dc.CCVLines
                          join
                          B in dc.CCVHeaders
                          on
                            T.CCVNumber equals B.CCVNumber
                          where

                            T.PartNumber == Partnumber && 
                            B.CCVDate >=FromDate && 
                            T.AliasItemcode == Alias &&
                            B.TransactionClosed == true && 
                            B.DISPNotePrinted == false


                          select new ItemAnalysis
                          {

                              TransType = "CCV",
                              TransDate = (DateTime)B.CCVDate,
                              TransNo = T.CCVNumber,
                              CustSuppNo = B.SupplierNumber,
                              Consignment = (bool)B.IsConsignment,
                              PartNumber = T.PartNumber,
                              Description = T.Description,
                              Division = T.WareHouse.Trim(),
                              Qty1 = (double)T.Quantity,
                              Qty2 = 0,
                              Qty3 = 0,
                              OHQty = 0,
                              ConsOHQty = 0,
                          };


                // Materialising here, inside the using block, runs the query while the context is
                // still open; enumerating it after disposal would fail.
                rst = Rst.ToList();


            }



            return rst;
        }

        /// <summary>
        /// Unlike the CCV lookup, there is no alias filter, and the date test uses the header's
        /// ClosedDate on closed, non-cancelled invoices.
        /// </summary>
        public static List<ItemAnalysis> GetItemInvoiceAnalysis(string Partnumber, DateTime FromDate)
        {
            List<ItemAnalysis> rst = new List<ItemAnalysis>();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                var Rst = from T in dc.InvoiceLines
                          join
                           B in dc.InvoiceHeaders
                       on
                           T.InvoiceNumber equals B.InvoiceNumber
                          where

                            T.PartNumber == Partnumber &&
                            B.TransactionClosed == true &&
                            B.Cancelled == false &&
                            B.ClosedDate >= FromDate

                          select new ItemAnalysis
              {
                  TransType = "INV",
                  TransDate = (DateTime)B.ClosedDate,
                  TransNo = T.InvoiceNumber,
                  CustSuppNo = B.CustomerNumber,
                  Consignment = ((double)T.ConsQty) == 0 ? false : true,
                  PartNumber = T.PartNumber,
                  Description = T.Description,
                  Division = T.Warehouse.Trim(),
                  Qty1 = ((double)T.Quantity),
                  Qty2 = ((double)T.InvQty),
                  Qty3 = ((double)T.ConsQty),
                  OHQty = 0,
                  ConsOHQty = 0,
              };

                // Runs the query before the context is disposed.
                rst = Rst.ToList();





            }



            // Returns an empty list when no lines match.
            return rst;
        }
    }


}
