/*
 * Reads credit note lines for one part number dated on or after a given date and turns each into
 * an ItemAnalysis row tagged "CRED". Both methods join each line to its header on the credit note
 * number, take the date and customer number from the header and the rest from the line, and return
 * a list filled while their own data context is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using MelvinixAccount;
using System.Data.Linq;
using System.Data.Linq.SqlClient;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// The date test uses &gt;=, so a note dated exactly FromDate is kept; if FromDate carries
        /// a time of day, notes earlier on that same day are left out.
        /// </summary>
        public static List<ItemAnalysis> GetItemCreditAnalysis(string Partnumber, DateTime FromDate)
        {

            List<ItemAnalysis> Items = new List<ItemAnalysis>();


            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // This is an inner join, so a line with no matching header is dropped, and a line
                // whose number matches two headers would appear twice.
                var query2 = from T in dc.CreditNoteLines
                             join B in dc.CreditNoteHeaders on T.CreditNoteNumber equals B.CreditNoteNumber
                             where
                              T.PartNumber == Partnumber && B.CreditNoteDate >= FromDate
                             select new ItemAnalysis
                             {
                                 // Only Qty1 carries the credited quantity; the other quantities
                                 // are zero, Consignment is false, and Warehouse is trimmed so
                                 // padded values compare equal in Division.
                                 TransType = "CRED",
                                 TransDate = Convert.ToDateTime(B.CreditNoteDate),
                                 TransNo = T.CreditNoteNumber,
                                 CustSuppNo = B.CustomerNumber,
                                 Consignment = false,
                                 PartNumber = T.PartNumber,
                                 Description = T.Description,
                                 Division = T.Warehouse.Trim(),
                                 Qty1 = Convert.ToDouble(T.Quantity),
                                 Qty2 = 0,
                                 Qty3 = 0,
                                 OHQty = 0,
                                 ConsOHQty = 0
                             };
                // ToList runs the query before the context is disposed. With no matches the list
                // is empty, not null.
                Items = query2.ToList();
            }
            
            return Items;

        }
        /// <summary>
        /// Builds the same query and projection as GetItemCreditAnalysis, so the same inputs give
        /// the same rows.
        /// </summary>
        public static List<ItemAnalysis> GetItemCreditAnalysisNonAlias(string Partnumber, DateTime FromDate)
        {

            List<ItemAnalysis> Items = new List<ItemAnalysis>();


            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                
                var query2 = from T in dc.CreditNoteLines
                             join B in dc.CreditNoteHeaders on T.CreditNoteNumber equals B.CreditNoteNumber
                             where
                              T.PartNumber == Partnumber && B.CreditNoteDate >= FromDate
                             select new ItemAnalysis
                             {
                                 TransType = "CRED",
                                 TransDate = Convert.ToDateTime(B.CreditNoteDate),
                                 TransNo = T.CreditNoteNumber,
                                 CustSuppNo = B.CustomerNumber,
                                 Consignment = false,
                                 PartNumber = T.PartNumber,
                                 Description = T.Description,
                                 Division = T.Warehouse.Trim(),
                                 Qty1 = Convert.ToDouble(T.Quantity),
                                 Qty2 = 0,
                                 Qty3 = 0,
                                 OHQty = 0,
                                 ConsOHQty = 0
                             };
                // As above, the rows must be read here, while the context is still open.
                Items = query2.ToList();
            }

            return Items;

        }
    }
}
