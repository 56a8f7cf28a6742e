/*
 * Builds goods-received analysis rows for one part number, covering deliveries from a given date
 * onward. It joins received lines to their headers on the received-note number and maps each match
 * to an ItemAnalysis tagged "GRV". The two methods share the same projection, and the second also
 * filters on the alias item code. Each method opens and disposes its own data context.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo.DB;
using DevExpress.Xpo;

namespace MiraLin
{
    public partial class Inventories
    {

        /// <summary>
        /// Matches lines by part number alone, whatever their alias, and the date test is inclusive
        /// (&gt;=), so a delivery exactly at FromDate is included.
        /// </summary>
        public static List<Inventories.ItemAnalysis> GetItemGRVAnalysisNonAlias(string PartNumber, DateTime FromDate)
        {
            // This empty list is replaced by the query result below.
            List<Inventories.ItemAnalysis> oItemAnalysis = new List<Inventories.ItemAnalysis>();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // ToList runs the query inside the using block, while the context is still open.
                oItemAnalysis = (

                    from T in dc.GRVLines

                    join B in dc.GRVHeaders on T.GRVNumber equals B.GRVNumber

                    where T.PartNumber == PartNumber
                    && B.DeliveryDate >= FromDate

                    select new Inventories.ItemAnalysis()
                    {
                        // Only Qty1 carries the received quantity, and the other quantity and
                        // on-hand fields are fixed at zero.
                        TransType = "GRV",
                        TransDate = (DateTime)B.DeliveryDate,
                        TransNo = T.GRVNumber,
                        CustSuppNo = B.SupplierNumber,
                        Consignment = (bool)B.IsConsignment,
                        PartNumber = T.PartNumber,
                        Description = T.Description,
                        Division = T.Warehouse.Trim(),
                        Qty1 = (double)T.Qty,
                        Qty2 = 0,
                        Qty3 = 0,
                        OHQty = 0,
                        ConsOHQty = 0


                    }).ToList();

            }

            // Returns an empty list when nothing matches.
            return oItemAnalysis;
        }

        /// <summary>
        /// Same as the non-alias variant, but a line must also have an AliasItemcode equal to
        /// Alias.
        /// </summary>
        public static List<Inventories.ItemAnalysis> GetItemGRVAnalysis(string PartNumber, string Alias, DateTime FromDate)
        {
            List<Inventories.ItemAnalysis> oItemAnalysis = new List<Inventories.ItemAnalysis>();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                oItemAnalysis = (

                    from T in dc.GRVLines

                    join B in dc.GRVHeaders on T.GRVNumber equals B.GRVNumber

                    where T.PartNumber == PartNumber
                    && B.DeliveryDate >= FromDate
                    && T.AliasItemcode == Alias

                    select new Inventories.ItemAnalysis()
                    {
                        // This projection mirrors the non-alias variant, so change both together
                        // to keep their rows alike.
                        TransType = "GRV",
                        TransDate = (DateTime)B.DeliveryDate,
                        TransNo = T.GRVNumber,
                        CustSuppNo = B.SupplierNumber,
                        Consignment = (bool)B.IsConsignment,
                        PartNumber = T.PartNumber,
                        Description = T.Description,
                        Division = T.Warehouse.Trim(),
                        Qty1 = (double)T.Qty,
                        Qty2 = 0,
                        Qty3 = 0,
                        OHQty = 0,
                        ConsOHQty = 0


                    }).ToList();

            }

            return oItemAnalysis;
        }

    }
}
