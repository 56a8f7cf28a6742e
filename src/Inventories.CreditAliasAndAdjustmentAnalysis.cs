/*
 * Builds transaction-analysis rows for a part from credit notes and inventory adjustments, and can
 * first roll alias stocktake entries up onto the master part. GetItemCreditAnalysis joins credit
 * note lines to their headers and turns each match into a "CRED" row. GetItemAdjAnalysis first
 * zeroes null prices in InventoryTransaction, optionally runs
 * CheckMasterToAliasInventoryTransaction, and then turns the part's transactions into "ADJ" rows.
 * The roll-up calls DeleteDuplicateInventoryTransactionEntries first, then sums the alias
 * stocktake quantities and inserts any master rows that are missing. An alias is any part number
 * that begins with the master number followed by a hyphen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Returns one row for each credit note line that matches the part and alias and whose
        /// header date is on or after FromDate. Qty1 holds the line quantity and the other
        /// quantities are zero, and an empty list is returned when nothing matches.
        /// </summary>
        public static List<ItemAnalysis> GetItemCreditAnalysis(string Partnumber, string Alias, DateTime FromDate)
        {
            List<ItemAnalysis> analysis = new List<ItemAnalysis>();
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                // The join on CreditNoteNumber drops any line whose number has no header, because
                // the date filter needs the header and the part and alias filters need the line.
                analysis = db.CreditNoteLines.Join(db.CreditNoteHeaders, T => T.CreditNoteNumber, B => B.CreditNoteNumber, (T, B) => new { T, B })
                                                        .Where(h => h.T.PartNumber == Partnumber && h.B.CreditNoteDate >= FromDate && h.T.AliasItemcode == Alias)
                                                        .Select(h => new ItemAnalysis()
                                                        {
                                                            TransType = "CRED",
                                                            TransDate = (DateTime)h.B.CreditNoteDate,
                                                            TransNo = h.T.CreditNoteNumber,
                                                            CustSuppNo = h.B.CustomerNumber,
                                                            Consignment = false,
                                                            PartNumber = h.T.PartNumber,
                                                            Description = h.T.Description,
                                                            Division = (h.T.Warehouse.Trim()),
                                                            Qty1 = (double)h.T.Quantity,
                                                            Qty2 = 0,
                                                            Qty3 = 0,
                                                            OHQty = 0,
                                                            ConsOHQty = 0
                                                        }).ToList();
            }
            return analysis;
        }

        /// <summary>
        /// Any exception is swallowed, and analysis is only reassigned after ToList succeeds, so a
        /// failure at any step returns the empty list.
        /// </summary>
        public static List<ItemAnalysis> GetItemAdjAnalysis(string Partnumber, DateTime FromDate, bool IsMasterAlias)
        {
            List<ItemAnalysis> analysis = new List<ItemAnalysis>();
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                try
                {
                    // These updates touch the whole table, not just this part, so that the
                    // roll-up's cast of UnitCostPrice to double never meets a null.
                    db.ExecuteCommand(@"UPDATE InventoryTransaction SET UnitCostPrice = 0 WHERE UnitCostPrice IS NULL");
                    db.ExecuteCommand(@"UPDATE InventoryTransaction SET UnitSellingPrice = 0 WHERE UnitSellingPrice IS NULL");
                    if (IsMasterAlias)
                    {
                        // This runs before the query so that any newly inserted master stocktake
                        // rows appear in the result.
                        CheckMasterToAliasInventoryTransaction(db, Partnumber);
                    }

                    // DateTime is stored as text and is parsed here; only the date parts are
                    // compared, so the time of day in FromDate is ignored. TransNo takes the
                    // transaction type and CustSuppNo takes the user.
                    analysis = db.InventoryTransactions.Where(T => T.PartNumber == Partnumber && Convert.ToDateTime(T.DateTime).Date >= FromDate.Date)
                                                        .Select(T => new ItemAnalysis()
                                                        {
                                                            TransType = "ADJ",
                                                            TransDate = DateTime.Parse( T.DateTime),
                                                            TransNo = T.TransactionType,
                                                            CustSuppNo =  T.User,
                                                            Consignment = false,
                                                            PartNumber = T.PartNumber,
                                                            Description = T.Reason,
                                                            Division = (T.Warehouse.Trim()),
                                                            Qty1 = (double)T.Quantity,
                                                            Qty2 = 0,
                                                            Qty3 = 0,
                                                            OHQty = 0,
                                                            ConsOHQty = 0
                                                        }).ToList();
                }
                catch (Exception)
                {
                }
            }
            return analysis;
        }

        /// <summary>
        /// Creates master-part stocktake rows whose quantity is the total of the matching alias
        /// stocktake rows. It uses the caller's context, so inserted rows are visible to later
        /// queries on it.
        /// </summary>
        public static void CheckMasterToAliasInventoryTransaction(MelvinixDataLib.MelvinixDataContext db, string Partnumber)
        {
            // The duplicate deletes are submitted before the query below runs, so repeated alias
            // rows do not inflate the sums.
            DeleteDuplicateInventoryTransactionEntries(Partnumber);
            // The master's own number is excluded, and the descending ID order makes
            // Transactions[0] in each group the newest row, which supplies the date, cost and
            // user.
            var transactions = db.InventoryTransactions.Where(x => x.TransactionType == "STOCKTAKE" && x.PartNumber.StartsWith(Partnumber + "-") && x.PartNumber != Partnumber).OrderByDescending(x => x.ID).ToList();
            // list of stocktake Items for the Aliases
            if (transactions.Count > 0)
            {
                // Warehouse is trimmed at the end so padded and unpadded values fall into the same
                // group.
                var stockTakeItems = transactions.GroupBy(x => new { x.TransactionNumber, x.Reason, Warehouse = x.Warehouse.TrimEnd() })
                                                            .Select(g => new { TransactionNumber = g.Key.TransactionNumber, Reason = g.Key.Reason, Warehouse = g.Key.Warehouse, Transactions = g.ToList() }).ToList();

                // A group is inserted only if the master has no row with the same transaction
                // number, reason and warehouse, so calling this again does not add it twice.
                foreach (var item in stockTakeItems)
                {
                    // For example, alias rows with quantities 3 and 5 that share a transaction
                    // number, reason and warehouse produce one master row of 8.
                    double quantity = (double)item.Transactions.Sum(x => x.Quantity);
                    // check if it exists by TransactionNumber, Warehouse
                    if (!db.InventoryTransactions.Any(x => x.PartNumber == Partnumber &&
                                                                    x.TransactionNumber == item.TransactionNumber &&
                                                                    x.Reason == item.Reason &&
                                                                    x.Warehouse == item.Warehouse))
                    {
                        // Create Transaction
                        MelvinixDataLib.InventoryTransaction invTran = new MelvinixDataLib.InventoryTransaction();
                        // The date is stored as text in the "MMM dd yyyy" pattern with invariant
                        // culture, so month names do not depend on the server locale.
                        invTran.DateTime = Convert.ToDateTime(item.Transactions[0].DateTime).Date.ToString("MMM dd yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        invTran.PartNumber = Partnumber;
                        invTran.Posted = false;
                        invTran.Quantity = quantity;
                        invTran.Reason = item.Reason;
                        invTran.TransactionNumber = item.TransactionNumber;
                        invTran.TransactionType = "STOCKTAKE";
                        invTran.UnitCostPrice = (double)item.Transactions[0].UnitCostPrice;
                        invTran.UnitSellingPrice = 0.0;
                        invTran.User = item.Transactions[0].User;
                        invTran.Warehouse = item.Warehouse;
                        db.InventoryTransactions.InsertOnSubmit(invTran);
                        // Each insert is submitted at once, so the next group's existence check
                        // sees it.
                        db.SubmitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Within the alias stocktake rows, keeps the first row of each set that shares reason,
        /// trimmed warehouse, transaction number and part number, and deletes the rest. Three
        /// identical rows for one alias leave one row. Which row survives depends on the order the
        /// query returns.
        /// </summary>
        public static void DeleteDuplicateInventoryTransactionEntries(string PartNumber ) 
        {
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                var transactions = db.InventoryTransactions.Where(x => x.TransactionType == "STOCKTAKE" && x.PartNumber.StartsWith(PartNumber + "-")).ToList();
                var grouped = transactions.GroupBy(x => new { x.Reason,Warehouse = x.Warehouse.TrimEnd(), x.TransactionNumber, x.PartNumber });
                var duplicates = grouped.SelectMany(g => g.Skip(1)).ToList();
                if (duplicates.Any())
                {
                    db.InventoryTransactions.DeleteAllOnSubmit(duplicates);
                    db.SubmitChanges();
                }
            }
         }
    }
}
