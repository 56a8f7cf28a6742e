/*
 * Both methods read inter-branch transfer lines joined to their headers. They keep only lines on
 * transfers that are processed, closed and not cancelled, dated on or after a given date, and turn
 * each line into an ItemAnalysis row tagged "IBT". The two differ only in how the line is
 * selected: one keeps non-alias lines and the other matches a given alias code. Each method opens
 * and disposes its own data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public partial class Inventories
    {
        public static List<ItemAnalysis> GetItemIBTAnalysisNonAlias(string Partnumber, DateTime FromDate)
        {
            List<ItemAnalysis> dataset = new List<ItemAnalysis>();

            using (FeroxDataContext _db = new FeroxDataContext())
            {
                // The inner join drops any line whose IBTNumber has no header, and FromDate is
                // inclusive. Only lines with IsAlias false are kept.
                var payload = (from I in _db.TransfersIBTLines
                               join O in _db.TransfersIBTHeaders on I.IBTNumber equals O.IBTNumber
                               where (I.PartNumber == Partnumber && O.IBTDate >= FromDate && I.IsAlias == false &&
                                      O.TransactionCancelled == false && O.TransactionClosed == true &&
                                      O.Processed == true)
                               select new ItemAnalysis
                               {
                                   // Qty1 is the on-hand quantity plus the consignment quantity.
                                   // For example, OHTransQty 3 and ConsTransQty 2 give Qty1 5,
                                   // Qty2 3 and Qty3 2, and Consignment is true because 2 > 0.
                                   // OHQty and ConsOHQty are always 0 here.
                                   TransType = "IBT",
                                   TransDate = (DateTime) O.IBTDate,
                                   TransNo = I.IBTNumber,
                                   CustSuppNo = O.CustomerNumber,
                                   Consignment = ((double) I.ConsTransQty > 0) ? true : false,
                                   PartNumber = I.PartNumber,
                                   Description = I.Description,
                                   Division = I.Warehouse.Trim(),
                                   Qty1 = (double) I.OHTransQty + (double) I.ConsTransQty,
                                   Qty2 = (double) I.OHTransQty,
                                   Qty3 = (double) I.ConsTransQty,
                                   OHQty = 0,
                                   ConsOHQty = 0
                               })
                              .ToList();

                // ToList runs the query while the context is still open. Enumerating the query
                // after the using block had disposed the context would fail.
                dataset = payload;
            }

            // When nothing matches, this returns an empty list rather than null.
            return dataset;
        }

        public static List<ItemAnalysis> GetItemIBTAnalysis(string Partnumber, string Alias, DateTime FromDate)
        {
            List<ItemAnalysis> dataset = new List<ItemAnalysis>();

            using (FeroxDataContext _db = new FeroxDataContext())
            {
                // Lines are matched on AliasItemcode equal to Alias, and IsAlias is not checked.
                var payload = (from I in _db.TransfersIBTLines
                               join O in _db.TransfersIBTHeaders on I.IBTNumber equals O.IBTNumber
                               where (I.PartNumber == Partnumber && O.IBTDate >= FromDate && I.AliasItemcode == Alias &&
                                      O.TransactionCancelled == false && O.TransactionClosed == true &&
                                      O.Processed == true)
                               select new ItemAnalysis
                               {
                                   // The projection is the same as in GetItemIBTAnalysisNonAlias,
                                   // so rows from both methods can be combined.
                                   TransType = "IBT",
                                   TransDate = (DateTime) O.IBTDate,
                                   TransNo = I.IBTNumber,
                                   CustSuppNo = O.CustomerNumber,
                                   Consignment = ((double) I.ConsTransQty > 0) ? true : false,
                                   PartNumber = I.PartNumber,
                                   Description = I.Description,
                                   Division = I.Warehouse.Trim(),
                                   Qty1 = (double) I.OHTransQty + (double) I.ConsTransQty,
                                   Qty2 = (double) I.OHTransQty,
                                   Qty3 = (double) I.ConsTransQty,
                                   OHQty = 0,
                                   ConsOHQty = 0
                               })
                              .ToList();

                dataset = payload;
            }

            // When no transfer line matches, the caller gets an empty list.
            return dataset;
        }
    }
}
