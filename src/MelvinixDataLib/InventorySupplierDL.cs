using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// The suppliers an item is bought from (table InventorySupplier): the last cost and date each
    /// one delivered it at, and which one is preferred.
    /// </summary>
    public static class InventorySupplierDL
    {
        /// <summary>The cost the supplier last delivered the item at; 0 when it never has.</summary>
        public static double GetSupplierCost(string PartNumber, string SupplierNumber)
        {
            return Sql.Number(null, "SELECT LastCost FROM InventorySupplier WHERE PartNumber = @p0 AND SupplierNumber = @p1", PartNumber.Trim(), SupplierNumber.Trim());
        }

        /// <summary>A delivery of the item by the supplier at UnitCost on Date.</summary>
        public static void RecordReceipt(string PartNumber, string SupplierNumber, double UnitCost, DateTime Date, SqlConnection conn = null)
        {
            if (Sql.Exec(conn, "UPDATE InventorySupplier SET LastCost = @p2, LastReceivedDate = @p3 WHERE PartNumber = @p0 AND SupplierNumber = @p1",
                         PartNumber.Trim(), SupplierNumber.Trim(), Math.Round(UnitCost, 4), Date) == 0)
                Sql.Exec(conn, "INSERT INTO InventorySupplier (PartNumber, SupplierNumber, LastCost, LastReceivedDate, IsPreferred) VALUES (@p0, @p1, @p2, @p3, 0)",
                         PartNumber.Trim(), SupplierNumber.Trim(), Math.Round(UnitCost, 4), Date);
        }

        /// <summary>The supplier becomes the item's only preferred supplier and the item's Supplier.</summary>
        public static void SetPreferred(string PartNumber, string SupplierNumber)
        {
            Sql.Exec(null, "UPDATE InventorySupplier SET IsPreferred = CASE WHEN SupplierNumber = @p1 THEN 1 ELSE 0 END WHERE PartNumber = @p0", PartNumber.Trim(), SupplierNumber.Trim());
            Sql.Exec(null, "UPDATE Inventory SET Supplier = @p1 WHERE PartNumber = @p0", PartNumber.Trim(), SupplierNumber.Trim());
        }

        /// <summary>The item's suppliers, preferred first, with their names, last cost and last dates.</summary>
        public static List<InventorySupplierRow> GetItemSuppliers(string PartNumber)
        {
            return Sql.Rows(null, "SELECT L.ID, L.SupplierNumber, S.SupplierName, L.LastCost, L.LastReceivedDate, L.LastOrderDate, L.IsPreferred FROM InventorySupplier L " +
                                  "LEFT JOIN Supplier S ON S.SupplierNumber = L.SupplierNumber WHERE L.PartNumber = @p0 ORDER BY L.IsPreferred DESC, L.SupplierNumber", PartNumber.Trim())
                      .Select(r => new InventorySupplierRow
                      {
                          ID = Convert.ToInt32(r[0]), SupplierNumber = (r[1] ?? "").ToString().Trim(), SupplierName = (r[2] ?? "").ToString().Trim(),
                          LastCost = r[3] == null ? 0 : Convert.ToDouble(r[3]), LastReceivedDate = r[4] as DateTime?, LastOrderDate = r[5] as DateTime?,
                          IsPreferred = r[6] != null && Convert.ToBoolean(r[6])
                      }).ToList();
        }

        /// <summary>Stores the cost edited in the grid for each of the item's supplier rows.</summary>
        public static void SaveRows(string PartNumber, List<InventorySupplierRow> Rows)
        {
            foreach (InventorySupplierRow r in Rows)
                Sql.Exec(null, "UPDATE InventorySupplier SET LastCost = @p1 WHERE ID = @p0 AND PartNumber = @p2", r.ID, r.LastCost, PartNumber.Trim());
        }

        /// <summary>Links a supplier to the item; the first supplier an item gets becomes its preferred one.</summary>
        public static void AddSupplier(string PartNumber, string SupplierNumber)
        {
            bool first = Sql.Number(null, "SELECT COUNT(*) FROM InventorySupplier WHERE PartNumber = @p0", PartNumber.Trim()) == 0;
            Sql.Exec(null, "INSERT INTO InventorySupplier (PartNumber, SupplierNumber, LastCost, IsPreferred) VALUES (@p0, @p1, 0, 0)", PartNumber.Trim(), SupplierNumber.Trim());
            if (first) SetPreferred(PartNumber, SupplierNumber);
        }

        /// <summary>Unlinks a supplier row from the item; when it was the preferred one the item has no preferred supplier left.</summary>
        public static void RemoveSupplier(string PartNumber, int ID)
        {
            string supplier = Sql.Text(null, "SELECT SupplierNumber FROM InventorySupplier WHERE ID = @p0 AND IsPreferred = 1", ID).Trim();
            Sql.Exec(null, "DELETE FROM InventorySupplier WHERE ID = @p0 AND PartNumber = @p1", ID, PartNumber.Trim());
            if (supplier.Length > 0) Sql.Exec(null, "UPDATE Inventory SET Supplier = '' WHERE PartNumber = @p0 AND Supplier = @p1", PartNumber.Trim(), supplier);
        }

        /// <summary>An order for the item was placed with the supplier on Date (Preferred makes it the preferred one).</summary>
        public static void RecordOrder(string PartNumber, string SupplierNumber, DateTime Date, bool Preferred, SqlConnection conn = null)
        {
            if (Sql.Exec(conn, "UPDATE InventorySupplier SET LastOrderDate = @p2 WHERE PartNumber = @p0 AND SupplierNumber = @p1", PartNumber.Trim(), SupplierNumber.Trim(), Date) == 0)
                Sql.Exec(conn, "INSERT INTO InventorySupplier (PartNumber, SupplierNumber, LastCost, LastOrderDate, IsPreferred) VALUES (@p0, @p1, 0, @p2, 0)", PartNumber.Trim(), SupplierNumber.Trim(), Date);
            if (Preferred)
                Sql.Exec(conn, "UPDATE InventorySupplier SET IsPreferred = CASE WHEN SupplierNumber = @p1 THEN 1 ELSE 0 END WHERE PartNumber = @p0", PartNumber.Trim(), SupplierNumber.Trim());
        }

        /// <summary>
        /// Two items are merged: the removed item's supplier links pass to the kept item, except
        /// for suppliers the kept item already has.
        /// </summary>
        public static void MergeItem(string KeepPartNumber, string RemovePartNumber)
        {
            Sql.Exec(null, "DELETE FROM InventorySupplier WHERE PartNumber = @p1 AND SupplierNumber IN (SELECT K.SupplierNumber FROM InventorySupplier K WHERE K.PartNumber = @p0)",
                     KeepPartNumber.Trim(), RemovePartNumber.Trim());
            Sql.Exec(null, "UPDATE InventorySupplier SET PartNumber = @p0, IsPreferred = 0 WHERE PartNumber = @p1", KeepPartNumber.Trim(), RemovePartNumber.Trim());
        }

        /// <summary>
        /// The merged supplier's item links pass to the master; where the master already has a link
        /// for the item, the master's is kept and the merged one dropped.
        /// </summary>
        public static void MergeSupplier(string MasterSupplierNumber, string MergeSupplierNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM InventorySupplier WHERE SupplierNumber = @p1 AND PartNumber IN (SELECT M.PartNumber FROM InventorySupplier M WHERE M.SupplierNumber = @p0)",
                     MasterSupplierNumber.Trim(), MergeSupplierNumber.Trim());
            Sql.Exec(conn, "UPDATE InventorySupplier SET SupplierNumber = @p0 WHERE SupplierNumber = @p1", MasterSupplierNumber.Trim(), MergeSupplierNumber.Trim());
        }
    }

    [Table(Name = "dbo.InventorySupplier")]
    public class InventorySupplier
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public double? LastCost { get; set; }
        [Column] public DateTime? LastReceivedDate { get; set; }
        [Column] public DateTime? LastOrderDate { get; set; }
        [Column] public bool IsPreferred { get; set; }
    }

    /// <summary>One supplier of an item as the item screen lists it.</summary>
    public class InventorySupplierRow
    {
        public int ID { get; set; }
        public string SupplierNumber { get; set; }
        public string SupplierName { get; set; }
        public double LastCost { get; set; }
        public DateTime? LastReceivedDate { get; set; }
        public DateTime? LastOrderDate { get; set; }
        public bool IsPreferred { get; set; }
    }
}
