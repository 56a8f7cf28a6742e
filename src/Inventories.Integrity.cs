/*
 * Inventory integrity lookups: the merged-item list
 * (InventoryAltNumbers), moving an item's audit trail to another code, and the warehouse stock of an
 * item before and after a cleanup, so the change is written to the stock ledger.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        private class AltNumberRow
        {
            public int ID { get; set; }
            public string PartNumber { get; set; }
            public string AltPartNumber { get; set; }
            public string AltBarcode { get; set; }
        }

        /// <summary>
        /// Every master part number with the item codes and barcodes merged into it, one entry per
        /// master (trimmed), its merged items in the order they were merged.
        /// </summary>
        public static List<MergedItemMasterList> GetMergedItemList()
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                var rows = dc.ExecuteQuery<AltNumberRow>("SELECT ID, PartNumber, AltPartNumber, AltBarcode FROM InventoryAltNumbers ORDER BY PartNumber, ID").ToList();
                return rows.GroupBy(x => (x.PartNumber ?? "").Trim())
                           .Select(g => new MergedItemMasterList
                           {
                               PartNumber = g.Key,
                               MItems = g.Select(x => new MergedItem { ID = x.ID, AltPartNumber = (x.AltPartNumber ?? "").Trim(), AltBarcode = (x.AltBarcode ?? "").Trim() }).ToList()
                           }).ToList();
            }
        }

        /// <summary>
        /// The audit trail entries of FromPartNumber become entries of ToPartNumber (the trail is
        /// keyed by ObjectID, as GetItemAuditTrail reads it).
        /// </summary>
        public static void UpdateAuditTraiItemCode(string FromPartNumber, string ToPartNumber)
        {
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                dc.ExecuteCommand("UPDATE AuditTrailTA SET ObjectID = {0} WHERE ObjectID = {1}", (ToPartNumber ?? "").Trim(), (FromPartNumber ?? "").Trim());
            }
        }

        /// <summary>
        /// The item's stock per warehouse: trimmed warehouse name to (own on hand, consignment on
        /// hand); two records of one warehouse are added together.
        /// </summary>
        public static Dictionary<string, Tuple<double, double>> GetItemWarehouseStock(string PartNumber)
        {
            string part = (PartNumber ?? "").Trim();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                return dc.InventoryWarehouses.Where(x => x.PartNumber.Trim() == part).ToList()
                         .GroupBy(x => (x.WareHouse ?? "").Trim())
                         .ToDictionary(g => g.Key, g => Tuple.Create(g.Sum(x => x.OnHandQty), g.Sum(x => x.ConsOHQty)));
            }
        }

        /// <summary>
        /// Compares the item's stock now with Before (taken by GetItemWarehouseStock) and writes a
        /// stock adjustment for each warehouse whose own or consignment quantity changed; the
        /// consignment entry gets the reason prefixed with Cons. A warehouse missing on one side
        /// counts as 0.
        /// </summary>
        public static void RecordWarehouseStockChanges(string PartNumber, Dictionary<string, Tuple<double, double>> Before, string TransactionType, string Reason)
        {
            var after = GetItemWarehouseStock(PartNumber);
            var none = Tuple.Create(0.0, 0.0);
            foreach (string wh in Before.Keys.Union(after.Keys))
            {
                Tuple<double, double> was;
                Tuple<double, double> now;
                if (!Before.TryGetValue(wh, out was)) was = none;
                if (!after.TryGetValue(wh, out now)) now = none;

                if (was.Item1 != now.Item1)
                    InventoryDL.InsertStockAdjustment(wh, PartNumber.Trim(), was.Item1, now.Item1, TransactionType, "NA", Reason);
                if (was.Item2 != now.Item2)
                    InventoryDL.InsertStockAdjustment(wh, PartNumber.Trim(), was.Item2, now.Item2, TransactionType, "NA", "Cons " + Reason);
            }
        }
    }
}
