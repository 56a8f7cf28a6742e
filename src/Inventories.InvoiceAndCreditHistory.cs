/*
 * Looks up the sales history of one part number. Credit note lines and invoice lines are each
 * joined to their header by document number, filtered to that part, and turned into flat history
 * rows. The two methods share no state, and each opens and disposes its own data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using MiraLin;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Credit rows take the date, customer, invoice reference and warehouse from the header,
        /// and the quantity and price from the line.
        /// </summary>
        public static List<ItemCreditHistory> GetItemCreditHistory(string Partnumber)
        {
            List<ItemCreditHistory> Temp = new List<ItemCreditHistory>();

            using (MelvinixDataContext Context = new MelvinixDataContext())
            {
                var A = from T in Context.CreditNoteLines
                        join B in Context.CreditNoteHeaders on T.CreditNoteNumber equals
B.CreditNoteNumber
                        where T.PartNumber == Partnumber
                        select new ItemCreditHistory
                        {
                            CreditDate = (DateTime)B.CreditNoteDate,
                            CreditNoteNo = T.CreditNoteNumber,
                            Customer = B.CustomerName,
                            InvoiceNo = B.InvoiceNumber,
                            Qty = (double)T.Quantity,
                            UnitPrice = (double)T.Unit_Price,
                            Warehouse = B.Warehouse.Trim()
                        };

                // ToList runs the query while the context is still open, since enumerating after
                // the using block would use a disposed context. A part with no matches gives an
                // empty list.
                Temp = A.ToList();
            }

            return Temp;
        }




        public static List<ItemInvoiceHistory> GetItemInvoiceHistory(string Partnumber)
        {
            List<ItemInvoiceHistory> Temp = new List<ItemInvoiceHistory>();

            using (var Context = new MelvinixDataContext())
            {
                // Only closed invoices that are not cancelled count, and here the warehouse comes
                // from the line, not the header.
                var A = from T in Context.InvoiceLines
                        join B in Context.InvoiceHeaders on T.InvoiceNumber equals
B.InvoiceNumber
                        where T.PartNumber == Partnumber && B.TransactionClosed == true &&
                        B.Cancelled == false
                        select new ItemInvoiceHistory
                        {
                            Customer = B.CustomerName,
                            InvoiceDate = (DateTime)B.InvoiceDate,
                            InvoiceNo = T.InvoiceNumber,
                            PayDate = (DateTime)B.ClosedDate,
                            Qty = (double)T.Quantity,
                            UnitPrice = (double)T.UnitPrice,
                            Warehouse = T.Warehouse.Trim()
                        };

                Temp = A.ToList();
            }
            return Temp;
        }


    }

}
