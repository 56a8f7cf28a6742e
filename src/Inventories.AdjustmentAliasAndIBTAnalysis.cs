/*
 * Builds ItemAnalysis rows for one part's stock history from two sources: stock adjustments from
 * InventoryTransaction, and inter-branch transfers from IBT lines joined to their headers, each
 * filtered from a start date. Before reading adjustments, the first method sets null prices to
 * zero across the table and calls CheckMasterToAliasInventoryTransaction. Each method opens its
 * own data context and returns a materialised list, so a caller can merge the two results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin;
using System.Data.OleDb;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.VisualBasic;

namespace MiraLin
{
   public partial class Inventories
    {

        /// <summary>
        /// Alias "NA" means no alias, and rows are matched on PartNumber; any other value makes the
        /// query read only rows stored under the Alias.
        /// </summary>
        public static List<Inventories.ItemAnalysis> GetItemAdjAliasAnalysis(string PartNumber, string Alias, DateTime FromDate)
        {
            List<ItemAnalysis> ItemAdjustments = new List<ItemAnalysis>();
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                // Both updates have no part filter, so every call rewrites null prices to zero for
                // the whole table before the query runs.
                DC.ExecuteCommand("UPDATE InventoryTransaction SET UnitCostPrice = 0 WHERE UnitCostPrice IS NULL");
                DC.ExecuteCommand("UPDATE InventoryTransaction SET UnitSellingPrice = 0 WHERE UnitSellingPrice IS NULL");

                //Check SalesOrderLine PartSold for Alias Transactions that hasn't be changed yet to master part number
                CheckMasterToAliasInventoryTransaction(DC, PartNumber);

                // T.DateTime is a string that is converted to a date, and only the date part is
                // compared. A time of day on FromDate therefore has no effect. In the rows
                // produced, TransNo holds the transaction type and CustSuppNo holds the user.
                if (Alias == "NA")
                    ItemAdjustments = (from T in DC.InventoryTransactions where T.PartNumber == PartNumber && Convert.ToDateTime(T.DateTime).Date >= FromDate.Date select new Inventories.ItemAnalysis { TransType = "ADJ", TransDate = DateTime.Parse(T.DateTime), TransNo = T.TransactionType, CustSuppNo = T.User, Consignment = false, PartNumber = T.PartNumber, Description = T.Reason, Division = T.Warehouse.Trim(), Qty1 = (double)T.Quantity, Qty2 = 0, Qty3 = 0, OHQty = 0, ConsOHQty = 0 }).ToList();
                else
                    ItemAdjustments = (from T in DC.InventoryTransactions where T.PartNumber == Alias && Convert.ToDateTime(T.DateTime).Date >= FromDate.Date select new Inventories.ItemAnalysis { TransType = "ADJ", TransDate = DateTime.Parse(T.DateTime), TransNo = T.TransactionType, CustSuppNo = T.User, Consignment = false, PartNumber = T.PartNumber, Description = T.Reason, Division = T.Warehouse.Trim(), Qty1 = (double)T.Quantity, Qty2 = 0, Qty3 = 0, OHQty = 0, ConsOHQty = 0 }).ToList();

            }

            return ItemAdjustments;
        }

        public static List<Inventories.ItemAnalysis> GetItemIBTAnalysis(string Partnumber, DateTime FromDate)
        {
            List<ItemAnalysis> ItemIBTs = new List<ItemAnalysis>();
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                // Only transfers whose header is closed, processed and not cancelled are counted.
                // IBTDate is compared with the full FromDate, time included.
                ItemIBTs = (from T in DC.TransfersIBTLines
                            join B in DC.TransfersIBTHeaders on T.IBTNumber equals B.IBTNumber
                            where T.PartNumber == Partnumber && B.IBTDate >= FromDate && B.TransactionCancelled == false && B.TransactionClosed == true && B.Processed == true
                            select new Inventories.ItemAnalysis
                            {
                                // Qty1 is the on-hand plus consignment quantity. For example,
                                // OHTransQty 3 and ConsTransQty 2 give Qty1 5, Qty2 3 and Qty3 2,
                                // and Consignment is true because 2 is greater than 0.
                                TransType = "IBT",
                                TransDate = (DateTime)B.IBTDate,
                                TransNo = T.IBTNumber,
                                CustSuppNo = B.CustomerNumber,
                                Consignment = (double)T.ConsTransQty > 0 ? true : false,
                                PartNumber = T.PartNumber,
                                Description = T.Description,
                                Division = T.Warehouse.Trim(),
                                Qty1 = (double)T.OHTransQty + (double)T.ConsTransQty,
                                Qty2 = (double)T.OHTransQty,
                                Qty3 = (double)T.ConsTransQty,
                                OHQty = 0,
                                ConsOHQty = 0
                            }).ToList();
            }
            // The list is empty when no transfer matches.
            return ItemIBTs;
        }

    }
}
