/*
 * Collects CCV transaction rows for one part number from a given date onward, as ItemAnalysis
 * records. Each method opens its own data context and joins CCV lines to their headers on
 * CCVNumber. It keeps only closed transactions whose DISPNotePrinted flag is false, and maps each
 * line with its quantity in Qty1 and the other quantity fields set to zero.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace MiraLin
{
    public partial class Inventories
    {
        public static List<ItemAnalysis> GetItemCCVAnalysis(string Partnumber, DateTime FromDate)
        {
            List<ItemAnalysis> model = new List<ItemAnalysis>();

            using (var db = new MelvinixDataContext())
            {

                // A null quantity becomes 0, and the warehouse code is trimmed so padded values
                // compare equal.
                var query = from T in db.CCVLines
                           join B in db.CCVHeaders on T.CCVNumber equals B.CCVNumber
                           where T.PartNumber == Partnumber && B.CCVDate >= FromDate && B.TransactionClosed == true && B.DISPNotePrinted == false
                           select new ItemAnalysis { TransType = "CCV", TransDate = (DateTime)B.CCVDate, TransNo = T.CCVNumber, CustSuppNo = B.SupplierNumber, Consignment = (bool)B.IsConsignment, PartNumber = T.PartNumber, Description = T.Description, Division = T.WareHouse.Trim(), Qty1 = T.Quantity ?? 0, Qty2 = 0, Qty3 = 0, OHQty = 0, ConsOHQty = 0 };


                // ToList runs the query while the context is still open, because a deferred query
                // would fail once the using block disposes it.
                model = query.ToList();
            }

            return model;
        }

        public static List<ItemAnalysis> GetItemCCVAnalysisNonAlias(string Partnumber, DateTime FromDate)
        {
            List<ItemAnalysis> model = new List<ItemAnalysis>();

            using (var db = new MelvinixDataContext())
            {

                // Same join, filter and mapping as GetItemCCVAnalysis.
                var query = from T in db.CCVLines
                           join B in db.CCVHeaders on T.CCVNumber equals B.CCVNumber
                           where T.PartNumber == Partnumber && B.CCVDate >= FromDate && B.TransactionClosed == true && B.DISPNotePrinted == false
                           select new ItemAnalysis { TransType = "CCV", TransDate = (DateTime)B.CCVDate, TransNo = T.CCVNumber, CustSuppNo = B.SupplierNumber, Consignment = (bool)B.IsConsignment, PartNumber = T.PartNumber, Description = T.Description, Division = T.WareHouse.Trim(), Qty1 = T.Quantity ?? 0, Qty2 = 0, Qty3 = 0, OHQty = 0, ConsOHQty = 0 };


                model = query.ToList();
            }

            return model;
        }

    }
}
