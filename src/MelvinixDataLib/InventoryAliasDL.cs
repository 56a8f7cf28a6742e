using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>
    /// Alias codes (sizes and colours of an item, table InventoryAlias) and their stock per
    /// warehouse (InventoryAliasWarehouse); the item's stock is the sum of its aliases'.
    /// </summary>
    public static class InventoryAliasDL
    {
        /// <summary>A warehouse row for the alias, with nothing on hand, when it has none yet.</summary>
        public static void EnsureAliasWarehouse(string Alias, string Warehouse, SqlConnection conn = null)
        {
            if (Sql.Number(conn, "SELECT COUNT(*) FROM InventoryAliasWarehouse WHERE Alias = @p0 AND WareHouse = @p1", Alias.Trim(), Warehouse.Trim()) == 0)
                Sql.Exec(conn, "INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty, ConsOnHandQty) VALUES (@p0, @p1, 0, 0)", Alias.Trim(), Warehouse.Trim());
        }

        /// <summary>
        /// The item's stock rebuilt from its aliases: each alias's totals from its warehouse rows,
        /// the item's row in each warehouse its aliases are kept in from the aliases' rows there,
        /// and the item's totals from its warehouse rows. Source names the screen that asked.
        /// </summary>
        public static void RecalcItemFromAliases(string PartNumber, string Source)
        {
            if (string.IsNullOrWhiteSpace(PartNumber)) throw new ArgumentException("No item code", "PartNumber");
            string item = PartNumber.Trim();
            Sql.Exec(null, "UPDATE InventoryAlias SET OnHandQty = (SELECT ISNULL(SUM(W.OnHandQty), 0) FROM InventoryAliasWarehouse W WHERE W.Alias = InventoryAlias.Alias), " +
                           "ConsOnHandQty = (SELECT ISNULL(SUM(W.ConsOnHandQty), 0) FROM InventoryAliasWarehouse W WHERE W.Alias = InventoryAlias.Alias) WHERE Itemcode = @p0", item);
            foreach (object[] r in Sql.Rows(null, "SELECT W.WareHouse, SUM(W.OnHandQty), SUM(W.ConsOnHandQty) FROM InventoryAliasWarehouse W JOIN InventoryAlias A ON A.Alias = W.Alias " +
                                                  "WHERE A.Itemcode = @p0 GROUP BY W.WareHouse", item))
            {
                string wh = (r[0] ?? "").ToString().Trim();
                InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(item, r[1] == null ? 0 : Convert.ToDouble(r[1]), wh);
                InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(item, r[2] == null ? 0 : Convert.ToDouble(r[2]), wh);
            }
            InventoryDL.UpdateInventoryQtyFromWarehouse(item, Source);
            InventoryDL.UpdateInventoryQtyFromWarehouseCons(item, Source);
        }

        /// <summary>The alias gets a new barcode; false when there is no alias with that ID.</summary>
        public static bool SetAliasBarcode(int ID, string Barcode)
        {
            return Sql.Exec(null, "UPDATE InventoryAlias SET AliasBarcode = @p1 WHERE ID = @p0", ID, (Barcode ?? "").Trim()) > 0;
        }

        /// <summary>Whether the size (alias) of the item was ever sold on an invoice other than ExceptInvoice.</summary>
        public static bool AliasEverSold(string PartNumber, string AliasItemcode, string ExceptInvoice)
        {
            return Sql.Number(null, "SELECT COUNT(*) FROM InvoiceLine WHERE PartNumber = @p0 AND AliasItemcode = @p1 AND InvoiceNumber <> @p2",
                              (PartNumber ?? "").Trim(), (AliasItemcode ?? "").Trim(), (ExceptInvoice ?? "").Trim()) > 0;
        }

        /// <summary>
        /// Checks a count of an item with sizes: the new own (OwnQty) and consignment (ConsQty)
        /// quantities in the warehouse must equal what its sizes hold there. Null when they agree
        /// (or the item has no sizes there); else the text naming the difference.
        /// </summary>
        public static string ItemAdjustVsSizes(string PartNumber, string Warehouse, double? OwnQty, double? ConsQty)
        {
            object[] r = Sql.Rows(null, "SELECT COUNT(*), SUM(W.OnHandQty), SUM(W.ConsOnHandQty) FROM InventoryAliasWarehouse W JOIN InventoryAlias A ON A.Alias = W.Alias " +
                                        "WHERE A.Itemcode = @p0 AND W.WareHouse = @p1", PartNumber.Trim(), Warehouse.Trim()).FirstOrDefault();
            if (r == null || Convert.ToInt32(r[0]) == 0) return null;
            double own = r[1] == null ? 0 : Convert.ToDouble(r[1]), cons = r[2] == null ? 0 : Convert.ToDouble(r[2]);
            List<string> diff = new List<string>();
            if (OwnQty.HasValue && Math.Abs(OwnQty.Value - own) > 0.0001) diff.Add("own stock " + OwnQty.Value + " but its sizes hold " + own);
            if (ConsQty.HasValue && Math.Abs(ConsQty.Value - cons) > 0.0001) diff.Add("consignment " + ConsQty.Value + " but its sizes hold " + cons);
            return diff.Count == 0 ? null : PartNumber.Trim() + " in " + Warehouse.Trim() + ": " + string.Join(", ", diff);
        }

        /// <summary>
        /// For each (alias, warehouse, quantity) wanted, a warning when the warehouse holds less of
        /// the size (own and consignment together) than that. Each alias and warehouse is warned
        /// about once: Warned keeps the keys already warned.
        /// </summary>
        public static List<KeyValuePair<string, string>> SizeShortWarnings(List<Tuple<string, string, double>> Wanted, HashSet<string> Warned)
        {
            List<KeyValuePair<string, string>> warnings = new List<KeyValuePair<string, string>>();
            foreach (var w in Wanted)
            {
                string key = w.Item1 + "|" + w.Item2;
                if (Warned.Contains(key)) continue;
                double held = Sql.Number(null, "SELECT SUM(OnHandQty + ConsOnHandQty) FROM InventoryAliasWarehouse WHERE Alias = @p0 AND WareHouse = @p1", w.Item1, w.Item2);
                if (w.Item3 <= held) continue;
                Warned.Add(key);
                warnings.Add(new KeyValuePair<string, string>(key, "Size " + w.Item1 + " in " + w.Item2 + ": " + w.Item3 + " wanted, " + held + " in stock."));
            }
            return warnings;
        }
    }

    /// <summary>New barcodes: internal EAN-13 numbers (prefix 2) from the BARCODE number series, so none is given twice.</summary>
    public static class CreateBarcodes
    {
        /// <summary>A new barcode for the alias of the item with that colour and size, stored on the alias and returned.</summary>
        public static string GenerateAliasBarcode(string Itemcode, string Colour, string Size)
        {
            string barcode = NewBarcode();
            Sql.Exec(null, "UPDATE InventoryAlias SET AliasBarcode = @p3 WHERE Itemcode = @p0 AND ISNULL(Colour, '') = @p1 AND ISNULL(Size, '') = @p2",
                     (Itemcode ?? "").Trim(), (Colour ?? "").Trim(), (Size ?? "").Trim(), barcode);
            return barcode;
        }

        /// <summary>The item gets Barcode (a new generated one when blank); a barcode another item or alias uses is refused.</summary>
        public static void CreateNewBarcode(string Barcode, string PartNumber)
        {
            string barcode = string.IsNullOrWhiteSpace(Barcode) ? NewBarcode() : Barcode.Trim();
            string inUse = InventoryDLLINQ.FindCodeInUse(barcode, PartNumber, 0);
            if (inUse != null) throw new InvalidOperationException("The barcode " + barcode + " is already " + inUse + ".");
            Sql.Exec(null, "UPDATE Inventory SET Barcode = @p1, BarcodeChanged = 1 WHERE PartNumber = @p0", PartNumber.Trim(), barcode);
        }

        static string NewBarcode()
        {
            string digits = "2" + NumberPool.NextInSeries("BARCODE").ToString("00000000000");
            int sum = 0;
            for (int i = 0; i < 12; i++) sum += (digits[i] - '0') * (i % 2 == 0 ? 1 : 3);
            return digits + ((10 - sum % 10) % 10);
        }
    }

    /// <summary>What a credit claim (CCV) marks on the GRV lines it claims for.</summary>
    public static class CCVGIN
    {
        /// <summary>The line was delivered though not ordered (and is being returned).</summary>
        public static void GRVLineUpdateNotONotR(string GRVNumber, string PartNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE GRVLine SET NotONotR = 1 WHERE GRVNumber = @p0 AND PartNumber = @p1", GRVNumber.Trim(), PartNumber.Trim());
        }

        /// <summary>The line was delivered short (and is claimed for).</summary>
        public static void GRVLineUpdateShortSupply(string GRVNumber, string PartNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE GRVLine SET ShortSupply = 1 WHERE GRVNumber = @p0 AND PartNumber = @p1", GRVNumber.Trim(), PartNumber.Trim());
        }
    }
}
