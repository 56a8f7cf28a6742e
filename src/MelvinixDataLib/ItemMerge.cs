using System.Collections.Generic;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>Merging an item into another: the merged item's history moves to the item kept.</summary>
    public static class ItemMerge
    {
        /// <summary>The tables whose PartNumber refers to an item's history.</summary>
        static readonly string[] Tables =
        {
            "InventoryTransaction", "InventorySerialNumber", "InventoryBackOrderLine", "CreditNoteLine", "CreditNoteSerials", "CCVLine", "CCVSerials",
            "GRVLine", "TransfersIBTLines", "TransfersIBTSerialNumbers", "InvoiceLine", "InvoiceSerials", "JobCardParts", "JobCParts", "OrderLine", "QuoteLine",
            "SerialTransaction", "InventorySupplier", "InventoryVarCost"
        };

        /// <summary>
        /// Every history row of RemovePartNumber is repointed to KeepPartNumber on the caller's
        /// transaction; what needs a person's eye (open orders, warehouse stock of the merged item) is added to Warnings.
        /// </summary>
        public static void MoveReferences(SqlConnection conn, SqlTransaction tx, string KeepPartNumber, string RemovePartNumber, List<string> Warnings)
        {
            string keep = KeepPartNumber.Trim(), remove = RemovePartNumber.Trim();
            foreach (string table in Tables)
                using (SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET PartNumber = @p0 WHERE PartNumber = @p1", conn, tx))
                {
                    cmd.Parameters.AddWithValue("@p0", keep);
                    cmd.Parameters.AddWithValue("@p1", remove);
                    int rows = cmd.ExecuteNonQuery();
                    if (rows > 0 && (table == "OrderLine" || table == "InventoryBackOrderLine"))
                        Warnings.Add(rows + " " + table + " row(s) of " + remove + " now order " + keep + ": check the open orders.");
                }
            using (SqlCommand cmd = new SqlCommand("SELECT WareHouse, OnHandQty FROM InventoryWarehouse WHERE PartNumber = @p0 AND OnHandQty <> 0", conn, tx))
            {
                cmd.Parameters.AddWithValue("@p0", remove);
                using (SqlDataReader rd = cmd.ExecuteReader())
                    while (rd.Read())
                        Warnings.Add(remove + " still has " + rd[1] + " on hand in " + rd[0] + ": move it to " + keep + " with a stock adjustment.");
            }
        }
    }
}
