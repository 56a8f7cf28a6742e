using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>Item look-ups and stock movement totals read through MelvinixDataContext.</summary>
    public static class InventoryDLLINQ
    {
        public static string GetItemDescription(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return (db.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => x.Description).FirstOrDefault() ?? string.Empty).Trim();
        }

        public static string GetItemBarcode(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return (db.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => x.Barcode).FirstOrDefault() ?? string.Empty).Trim();
        }

        /// <summary>The warehouse the item is kept in: of its warehouse rows, the one holding most stock.</summary>
        public static string GetItemWarehouse(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return (db.InventoryWarehouses.Where(x => x.PartNumber == PartNumber).OrderByDescending(x => x.OnHandQty).ThenBy(x => x.ID)
                          .Select(x => x.WareHouse).FirstOrDefault() ?? string.Empty).Trim();
        }

        public static bool IsItemAlias(string Itemcode)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.InventoryAlias.Any(x => x.Alias == Itemcode);
        }

        public static bool IsNonStockInvItem(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Any(x => x.PartNumber == PartNumber && x.NonStockItem == true);
        }

        public static bool IsSerialInvItem(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Any(x => x.PartNumber == PartNumber && x.Serialised == true);
        }

        public static double GetLastReceivedCostInventory(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => (double?)x.LastReceivedCost).FirstOrDefault() ?? 0;
        }

        public static double GetSellingPriceInventory(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => (double?)x.UnitPrice).FirstOrDefault() ?? 0;
        }

        /// <summary>The day the item last sold; DateTime.MinValue when it never has.</summary>
        public static DateTime GetSellingDateInventory(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => (DateTime?)x.LastSellingDate).FirstOrDefault() ?? DateTime.MinValue;
        }

        /// <summary>
        /// Average cost of the item weighted by the quantity of each receipt cost (InventoryVarCost);
        /// an item with no costed receipts is valued at its last received cost.
        /// </summary>
        public static double GetItemWeightedCost(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
            {
                var layers = db.InventoryVarCosts.Where(x => x.PartNumber == PartNumber).Select(x => new { x.ActualCost, x.Quantity }).ToList();
                double qty = layers.Sum(x => Convert.ToDouble(x.Quantity));
                if (qty > 0)
                    return Math.Round(layers.Sum(x => Convert.ToDouble(x.ActualCost) * Convert.ToDouble(x.Quantity)) / qty, 2);
            }
            return GetLastReceivedCostInventory(PartNumber);
        }

        public static bool IsItemInWarehouse(string PartNumber, string Warehouse)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.InventoryWarehouses.Any(x => x.PartNumber == PartNumber && x.WareHouse == Warehouse);
        }

        public static bool IsItemInInventory(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Any(x => x.PartNumber == PartNumber);
        }

        public static bool IsItemBarcodeInInventory(string Barcode)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Any(x => x.Barcode == Barcode);
        }

        /// <summary>Whether items are sold under alias codes (the company option EnableAliases).</summary>
        public static bool IsAliasesEnabled() { return Parameters.Flag("EnableAliases"); }

        /// <summary>Whether warehouses are grouped into branches (the company option EnableBranches).</summary>
        public static bool IsBranchesEnabled() { return Parameters.Flag("EnableBranches"); }

        public class DivisionList { public string Divisions { get; set; } }
        public class GTBList { public string Groups { get; set; } public string Types { get; set; } public string Brands { get; set; } }
        public class GroupList { public string InventoryGroup { get; set; } public string Description { get; set; } }
        public class TypeList { public string InventoryType { get; set; } public string Description { get; set; } }
        public class BrandList { public string InventoryCategory { get; set; } public string Description { get; set; } }

        public class InventoryData
        {
            public bool Active { get; set; }
            public string Barcode { get; set; }
            public double ConsOnHandQty { get; set; }
            public string Description { get; set; }
            public string InventoryCategory { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public bool IsWholesale { get; set; }
            public string ItemCode { get; set; }
            public double LastReceivedCost { get; set; }
            public DateTime LastUpDate { get; set; }
            public string Location { get; set; }
            public bool NotTally { get; set; }
            public double OnHandQty { get; set; }
            public string Size { get; set; }
            public double StandardCost { get; set; }
            public double UnitCost { get; set; }
            public double UnitPrice { get; set; }
            public int Units { get; set; }
        }

        public class InventoryS
        {
            public string Barcode { get; set; }
            public string Description { get; set; }
            public string InventoryType { get; set; }
            public bool IsAlias { get; set; }
            public bool IsWholesale { get; set; }
            public bool NotTally { get; set; }
        }

        public class ItemLookup
        {
            public string AliasItemCode { get; set; }
            public bool IsAlias { get; set; }
            public string ItemCode { get; set; }
        }

        public class ItemPriceAndCost
        {
            public string Description { get; set; }
            public double IntUnitPrice { get; set; }
            public string ItemWarehouse { get; set; }
            public double LRCost { get; set; }
            public bool NotTally { get; set; }
            public double SDCost { get; set; }
            public double TaxPercentage { get; set; }
            public double UnitPrice { get; set; }
            public double Units { get; set; }
        }

        public class ItemScannedLine
        {
            public string AccType { get; set; }
            public string AliasItemCode { get; set; }
            public string Barcode { get; set; }
            public double ConsOHQty { get; set; }
            public string Description { get; set; }
            public double Discount { get; set; }
            public string FARegID { get; set; }
            public double IntUnitPrice { get; set; }
            public string InventoryType { get; set; }
            public bool IsAlias { get; set; }
            public bool IsAliasOnly { get; set; }
            public bool IsConsignment { get; set; }
            public bool IsInTransactionLine { get; set; }
            public bool IsPromotion { get; set; }
            public bool IsSerialItem { get; set; }
            public string ItemCode { get; set; }
            public string ItemWarehouse { get; set; }
            public double LRCost { get; set; }
            public string Notes { get; set; }
            public bool NotTally { get; set; }
            public double OnHandQty { get; set; }
            public double PromPerc { get; set; }
            public double SDCost { get; set; }
            public string Serialnumber { get; set; }
            public double TaxPercentage { get; set; }
            public double UnitPrice { get; set; }
            public double Units { get; set; }
        }

        public class ItemWarehouses
        {
            public string Warehouse { get; set; }
        }

        /// <summary>The warehouses (divisions) stock is kept in.</summary>
        public static List<DivisionList> GetDivisionList()
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.WareHouses.OrderBy(x => x.WarehouseShortName).Select(x => new DivisionList { Divisions = x.WarehouseShortName.Trim() }).ToList();
        }

        /// <summary>The inventory groups, types and brands (categories) kept in Codes under CodeType.</summary>
        public static List<GTBList> GetGroupListAll() { return Codes("InventoryGroup").Select(x => new GTBList { Groups = x[0] }).ToList(); }
        public static List<GTBList> GetTypeList() { return Codes("InventoryType").Select(x => new GTBList { Types = x[0] }).ToList(); }
        public static List<GTBList> GetBrandList() { return Codes("InventoryCategory").Select(x => new GTBList { Brands = x[0] }).ToList(); }
        public static List<GroupList> GetAllGroups() { return Codes("InventoryGroup").Select(x => new GroupList { InventoryGroup = x[0], Description = x[1] }).ToList(); }
        public static List<TypeList> GetAllTypes() { return Codes("InventoryType").Select(x => new TypeList { InventoryType = x[0], Description = x[1] }).ToList(); }
        public static List<BrandList> GetAllBrands() { return Codes("InventoryCategory").Select(x => new BrandList { InventoryCategory = x[0], Description = x[1] }).ToList(); }

        /// <summary>The types linked to a group (CodeLinksGT).</summary>
        public static List<TypeList> GetTypesByGroup(string Group)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.CodeLinksGTs.Where(x => x.InventoryGroup == Group).Select(x => x.InventoryType).Distinct().OrderBy(x => x).ToList()
                         .Select(x => new TypeList { InventoryType = x }).ToList();
        }

        /// <summary>The types linked to a brand (CodeLinksTB).</summary>
        public static List<TypeList> GetTypesByBrand(string Brand)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.CodeLinksTBs.Where(x => x.InventoryBrand == Brand).Select(x => x.InventoryType).Distinct().OrderBy(x => x).ToList()
                         .Select(x => new TypeList { InventoryType = x }).ToList();
        }

        /// <summary>The brands linked to a type (CodeLinksTB).</summary>
        public static List<BrandList> GetBrandsByType(string Type)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.CodeLinksTBs.Where(x => x.InventoryType == Type).Select(x => x.InventoryBrand).Distinct().OrderBy(x => x).ToList()
                         .Select(x => new BrandList { InventoryCategory = x }).ToList();
        }

        static List<string[]> Codes(string CodeType)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Codes.Where(x => x.CodeType == CodeType).OrderBy(x => x.Code1).Select(x => new { x.Code1, x.CodeText }).ToList()
                         .Select(x => new[] { (x.Code1 ?? "").Trim(), (x.CodeText ?? "").Trim() }).ToList();
        }

        /// <summary>
        /// Whether Code is already taken, ignoring case, as an item code, an item barcode, an alias
        /// code or an alias barcode - other than by the item ExceptPartNumber or the alias with ID
        /// ExceptAliasID. Null when free; else the phrase the screens put after "is already".
        /// </summary>
        public static string FindCodeInUse(string Code, string ExceptPartNumber, int ExceptAliasID)
        {
            string code = (Code ?? "").Trim().ToUpper(), except = (ExceptPartNumber ?? "").Trim().ToUpper();
            if (code.Length == 0) return null;
            using (MelvinixDataContext db = Sql.Context())
            {
                string item = db.Inventories.Where(x => x.PartNumber.Trim().ToUpper() == code && x.PartNumber.Trim().ToUpper() != except).Select(x => x.PartNumber).FirstOrDefault();
                if (item != null) return "the item code of item " + item.Trim();
                item = db.Inventories.Where(x => x.Barcode.Trim().ToUpper() == code && x.PartNumber.Trim().ToUpper() != except).Select(x => x.PartNumber).FirstOrDefault();
                if (item != null) return "the barcode of item " + item.Trim();
                string alias = db.InventoryAlias.Where(x => x.Alias.Trim().ToUpper() == code && x.ID != ExceptAliasID).Select(x => x.Alias).FirstOrDefault();
                if (alias != null) return "the code of alias " + alias.Trim();
                alias = db.InventoryAlias.Where(x => x.AliasBarcode.Trim().ToUpper() == code && x.ID != ExceptAliasID).Select(x => x.Alias).FirstOrDefault();
                if (alias != null) return "the barcode of alias " + alias.Trim();
            }
            return null;
        }

        /// <summary>The item's type (e.g. GIFT CARD), group and the kind of item it is.</summary>
        public static string GetItemCodeType(string PartNumber) { return Field(PartNumber, x => x.InventoryType); }
        public static string GetItemInventoryType(string PartNumber) { return Field(PartNumber, x => x.InventoryType); }
        public static string GetItemCodeGroup(string PartNumber) { return Field(PartNumber, x => x.InventoryGroup); }

        static string Field(string PartNumber, System.Linq.Expressions.Expression<Func<Inventory, string>> Column)
        {
            using (MelvinixDataContext db = Sql.Context())
                return (db.Inventories.Where(x => x.PartNumber == PartNumber).Select(Column).FirstOrDefault() ?? string.Empty).Trim();
        }

        /// <summary>{ cost, selling price } of an alias code.</summary>
        public static double[] GetAliasCostAndSelling(string AliasItemcode)
        {
            using (MelvinixDataContext db = Sql.Context())
            {
                var a = db.InventoryAlias.Where(x => x.Alias == AliasItemcode).Select(x => new { x.AltCost, x.AltSelling }).FirstOrDefault();
                return a == null ? new double[2] : new[] { Convert.ToDouble(a.AltCost), Convert.ToDouble(a.AltSelling) };
            }
        }

        /// <summary>What a scanned or typed code is: an item code, an item barcode, an alias code or an alias barcode; null when none.</summary>
        public static ItemLookup GetItemCode(string Code)
        {
            string code = (Code ?? "").Trim();
            using (MelvinixDataContext db = Sql.Context())
            {
                string part = db.Inventories.Where(x => x.PartNumber == code || x.Barcode == code).OrderBy(x => x.PartNumber == code ? 0 : 1).Select(x => x.PartNumber).FirstOrDefault();
                if (part != null) return new ItemLookup { ItemCode = part.Trim(), AliasItemCode = "", IsAlias = false };
                var alias = db.InventoryAlias.Where(x => x.Alias == code || x.AliasBarcode == code).Select(x => new { x.Alias, x.Itemcode }).FirstOrDefault();
                if (alias != null) return new ItemLookup { ItemCode = (alias.Itemcode ?? "").Trim(), AliasItemCode = alias.Alias.Trim(), IsAlias = true };
            }
            return null;
        }

        /// <summary>The item's sale data for the scan line; null when the item code is not in the inventory.</summary>
        public static InventoryS GetInventoryItem(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Where(x => x.PartNumber == PartNumber)
                         .Select(x => new InventoryS { Barcode = x.Barcode, Description = x.Description, InventoryType = x.InventoryType, IsAlias = false, IsWholesale = x.IsWholesale, NotTally = x.NotTally })
                         .FirstOrDefault();
        }

        /// <summary>The branch a warehouse belongs to (WareHouse.BranchCode), used when branches are enabled.</summary>
        public static string GetWarehouseBranchCode(string Warehouse)
        {
            return Sql.Text(null, "SELECT BranchCode FROM WareHouse WHERE WarehouseShortName = @p0", (Warehouse ?? "").Trim()).Trim();
        }

        /// <summary>
        /// The VAT percentage of the item: the rate of its tax type (Inventory.TaxType) in TaxTypes;
        /// 0 for an item without a tax type or with one not in the list (not taxed).
        /// </summary>
        public static double GetItemTAXPercentage(string PartNumber, List<TaxType> TaxTypes)
        {
            string type = GetItemTaxType(PartNumber);
            TaxType t = (TaxTypes ?? new List<TaxType>()).FirstOrDefault(x => string.Equals((x.TType ?? "").Trim(), type, StringComparison.OrdinalIgnoreCase));
            return t == null ? 0 : t.Percentage;
        }

        static string GetItemTaxType(string PartNumber) { return Field(PartNumber, x => x.TaxType); }

        /// <summary>
        /// What a line of the item is sold at and costs: the retail (or, for wholesale customers,
        /// wholesale) price - the current special price when lower -, the last received and
        /// standard cost, its warehouse and VAT rate (none unless NoVat, which the callers fill with the
        /// party's Vatable flag, as InvoiceHeader.NoVat holds it). An alias code (other than
        /// "NA") sells at the alias's own price and cost.
        /// </summary>
        public static ItemPriceAndCost GetItemPriceAndCosts(string PartNumber, bool IsWholesale, bool IsCredit, int Qty, int PriceLevel, List<TaxType> TaxTypes, bool NoVat, string AliasItemcode)
        {
            using (MelvinixDataContext db = Sql.Context())
            {
                var i = db.Inventories.Where(x => x.PartNumber == PartNumber)
                          .Select(x => new { x.Description, x.UnitPrice, x.WholesalePrice, x.SpecialPrice, x.SpecialPriceFromDate, x.SpecialPriceToDate, x.LastReceivedCost, x.StandardCost, x.NotTally, x.Units })
                          .FirstOrDefault();
                if (i == null) return null;
                double price = IsWholesale && Convert.ToDouble(i.WholesalePrice) > 0 ? Convert.ToDouble(i.WholesalePrice) : Convert.ToDouble(i.UnitPrice);
                double special = Convert.ToDouble(i.SpecialPrice);
                if (special > 0 && special < price && i.SpecialPriceFromDate <= DateTime.Today && i.SpecialPriceToDate >= DateTime.Today) price = special;
                double cost = Convert.ToDouble(i.LastReceivedCost);
                if (!string.IsNullOrWhiteSpace(AliasItemcode) && AliasItemcode.Trim() != "NA")
                {
                    double[] alias = GetAliasCostAndSelling(AliasItemcode.Trim());
                    cost = alias[0];
                    price = alias[1];
                }
                return new ItemPriceAndCost
                {
                    Description = (i.Description ?? "").Trim(), UnitPrice = price, IntUnitPrice = price, LRCost = cost, SDCost = Convert.ToDouble(i.StandardCost),
                    ItemWarehouse = GetItemWarehouse(PartNumber), TaxPercentage = NoVat ? GetItemTAXPercentage(PartNumber, TaxTypes) : 0, NotTally = i.NotTally, Units = Convert.ToDouble(i.Units)
                };
            }
        }

        /// <summary>
        /// Recounts stock on order from the open purchase orders, stores it per warehouse and on the
        /// item, and returns the item's total on order.
        /// </summary>
        public static double UpdateOnOrderQty(string PartNumber)
        {
            InventoryDL.RecalcOnOrder(PartNumber);
            using (MelvinixDataContext db = Sql.Context())
                return db.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => (double?)x.OnOrderQty).FirstOrDefault() ?? 0;
        }

        /// <summary>As UpdateOnOrderQty for an alias code: its open purchase order lines, stored on the alias.</summary>
        public static double UpdateAliasOnOrderQty(string AliasItemcode)
        {
            double qty = Sql.Number(null, "SELECT SUM(ISNULL(L.Quantity, 0) - ISNULL(L.GRVQty, 0)) FROM OrderLine L JOIN OrderHeader H ON H.OrderNumber = L.OrderNumber " +
                                          "WHERE L.AliasItemcode = @p0 AND L.IsAlias = 1 AND H.Closed = 0 AND H.Cancelled = 0", AliasItemcode);
            Sql.Exec(null, "UPDATE InventoryAlias SET OnOrderQty = @p0 WHERE Alias = @p1", qty, AliasItemcode);
            return qty;
        }

        /// <summary>
        /// Quantities that moved since FromDate (inclusive) for the item, or for the alias when
        /// IsAlias: [0] invoiced (closed, not cancelled), [1] returned to suppliers on CCVs (closed),
        /// [2] received on GRVs, [3] credited, [4] sent out on IBTs (closed, processed, not
        /// cancelled). Consignment picks the consignment quantities instead of own stock; ByWarehouse
        /// limits them to Warehouse.
        /// </summary>
        public static double[] GetTransactionQuantities(DateTime FromDate, string PartNumber, bool IsAlias, string AliasItemcode, bool ByWarehouse, string Warehouse, bool Consignment)
        {
            string item = IsAlias ? "L.AliasItemcode = @p0 AND L.IsAlias = 1" : "L.PartNumber = @p0";
            object key = IsAlias ? AliasItemcode : PartNumber;
            string wh = ByWarehouse ? " AND L.{0} = @p3" : "";
            object[] args = { key, FromDate, Consignment, (Warehouse ?? "").Trim() };
            double[] q = new double[5];
            q[0] = Sql.Number(null, "SELECT SUM(" + (Consignment ? "ISNULL(L.ConsQty, 0)" : "ISNULL(L.InvQty, ISNULL(L.Quantity, 0))") + ") FROM InvoiceLine L JOIN InvoiceHeader H ON H.InvoiceNumber = L.InvoiceNumber " +
                                    "WHERE " + item + " AND H.ClosedDate >= @p1 AND H.TransactionClosed = 1 AND ISNULL(H.Cancelled, 0) = 0" + string.Format(wh, "Warehouse"), args);
            q[1] = Sql.Number(null, "SELECT SUM(ISNULL(L.Quantity, 0)) FROM CCVLine L JOIN CCVHeader H ON H.CCVNumber = L.CCVNumber " +
                                    "WHERE " + item + " AND H.CCVDate >= @p1 AND H.TransactionClosed = 1 AND ISNULL(H.IsConsignment, 0) = @p2" + string.Format(wh, "WareHouse"), args);
            q[2] = Sql.Number(null, "SELECT SUM(ISNULL(L.Qty, 0)) FROM GRVLine L JOIN GRVHeader H ON H.GRVNumber = L.GRVNumber " +
                                    "WHERE " + item + " AND H.DeliveryDate >= @p1 AND ISNULL(H.IsConsignment, 0) = @p2" + string.Format(wh, "Warehouse"), args);
            q[3] = Sql.Number(null, "SELECT SUM(ISNULL(L.Quantity, 0)) FROM CreditNoteLine L JOIN CreditNoteHeader H ON H.CreditNoteNumber = L.CreditNoteNumber " +
                                    "WHERE " + item + " AND H.CreditNoteDate >= @p1 AND H.IsConsignment = @p2" + string.Format(wh, "Warehouse"), args);
            q[4] = Sql.Number(null, "SELECT SUM(" + (Consignment ? "ISNULL(L.ConsTransQty, 0)" : "ISNULL(L.OHTransQty, 0)") + ") FROM TransfersIBTLines L JOIN TransfersIBTHeader H ON H.IBTNumber = L.IBTNumber " +
                                    "WHERE " + item + " AND H.IBTDate >= @p1 AND H.TransactionClosed = 1 AND H.Processed = 1 AND H.TransactionCancelled = 0" + string.Format(wh, "Warehouse"), args);
            return q;
        }

        /// <summary>An item as the supplier's items-supplied page lists it, with the selling price to edit.</summary>
        public class SupplierInventory
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
            public double OnHandQty { get; set; }
            public double LastRecCost { get; set; }
            public DateTime? LastReceivedDate { get; set; }
            public double SuggestedRetail { get; set; }
        }

        /// <summary>How the weighted cost of an item is made up: its costed receipts.</summary>
        public class WeightedCostBreakdown
        {
            public string PartNumber { get; set; }
            public double TotalQuantity { get; set; }
            public double TotalValue { get; set; }
            public double WeightedCost { get; set; }
            public List<InventoryVarCost> Receipts { get; set; }
        }

        /// <summary>
        /// The items of the supplier (its own items, or with AnySupplier those it has delivered too)
        /// in the group, type and brand given ("" or "*" for all).
        /// </summary>
        public static List<SupplierInventory> GetSupplierInventoryItems(string SupplierNumber, string Group, string Type, string Brand, bool AnySupplier)
        {
            Func<string, string> all = v => string.IsNullOrWhiteSpace(v) || v.Trim() == "*" ? null : v.Trim();
            string g = all(Group), t = all(Type), b = all(Brand), supp = SupplierNumber.Trim();
            using (MelvinixDataContext db = Sql.Context())
            {
                List<string> delivered = AnySupplier ? Sql.Rows(null, "SELECT DISTINCT PartNumber FROM InventorySupplier WHERE SupplierNumber = @p0", supp).Select(r => (r[0] ?? "").ToString()).ToList() : new List<string>();
                return db.Inventories.Where(x => (x.Supplier == supp || delivered.Contains(x.PartNumber)) && (g == null || x.InventoryGroup == g) && (t == null || x.InventoryType == t) && (b == null || x.InventoryCategory == b))
                         .OrderBy(x => x.PartNumber)
                         .Select(x => new SupplierInventory { ItemCode = x.PartNumber, Description = x.Description, InventoryGroup = x.InventoryGroup, InventoryType = x.InventoryType, InventoryCategory = x.InventoryCategory,
                                                              OnHandQty = x.OnHandQty ?? 0, LastRecCost = x.LastReceivedCost ?? 0, LastReceivedDate = x.LastReceivedDate, SuggestedRetail = x.UnitPrice ?? 0 }).ToList();
            }
        }

        public static void UpdateItemWholesalePrice(string PartNumber, double WholesalePrice)
        {
            Sql.Exec(null, "UPDATE Inventory SET WholesalePrice = @p1 WHERE PartNumber = @p0", PartNumber.Trim(), Math.Round(WholesalePrice, 2));
        }

        public static WeightedCostBreakdown GetItemWeightedCostDetails(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
            {
                List<InventoryVarCost> receipts = db.InventoryVarCosts.Where(x => x.PartNumber == PartNumber).OrderBy(x => x.DateReceived).ToList();
                double qty = receipts.Sum(x => Convert.ToDouble(x.Quantity)), value = receipts.Sum(x => Convert.ToDouble(x.Quantity) * x.ActualCost);
                return new WeightedCostBreakdown { PartNumber = PartNumber, Receipts = receipts, TotalQuantity = qty, TotalValue = Math.Round(value, 2), WeightedCost = GetItemWeightedCost(PartNumber) };
            }
        }

        /// <summary>The weighted cost of the newest Qty units received (the receipts that make up that much stock, newest first).</summary>
        public static double GetItemWeightedCostInvQty(string PartNumber, double Qty)
        {
            double left = Qty, value = 0;
            using (MelvinixDataContext db = Sql.Context())
                foreach (var r in db.InventoryVarCosts.Where(x => x.PartNumber == PartNumber).OrderByDescending(x => x.DateReceived).ThenByDescending(x => x.ID).ToList())
                {
                    if (left <= 0) break;
                    double take = Math.Min(left, Convert.ToDouble(r.Quantity));
                    value += take * r.ActualCost;
                    left -= take;
                }
            return Qty - left > 0 ? Math.Round(value / (Qty - left), 2) : GetLastReceivedCostInventory(PartNumber);
        }

        /// <summary>
        /// The average markup on cost (percent, prices less VAT) of the items of the group, type and
        /// brand that have a cost and a price; Warehouse "" for all.
        /// </summary>
        public static double GetGTBAvgMarkup(string Warehouse, string Group, string Type, string Brand, List<TaxType> TaxTypes)
        {
            using (MelvinixDataContext db = Sql.Context())
            {
                var q = db.Inventories.Where(x => x.InventoryGroup == Group && x.InventoryType == Type && x.InventoryCategory == Brand && x.LastReceivedCost > 0 && x.UnitPrice > 0);
                if (!string.IsNullOrWhiteSpace(Warehouse))
                    q = q.Where(x => db.InventoryWarehouses.Any(w => w.PartNumber == x.PartNumber && w.WareHouse == Warehouse.Trim()));
                var items = q.Select(x => new { x.UnitPrice, x.LastReceivedCost, x.TaxType }).ToList();
                if (items.Count == 0) return 0;
                return items.Average(x =>
                {
                    TaxType t = (TaxTypes ?? new List<TaxType>()).FirstOrDefault(y => string.Equals((y.TType ?? "").Trim(), (x.TaxType ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
                    double net = x.UnitPrice.Value / (1 + (t == null ? 0 : t.Percentage) / 100);
                    return (net - x.LastReceivedCost.Value) / x.LastReceivedCost.Value * 100;
                });
            }
        }

        /// <summary>The price the item last sold at (the newest invoice line of it); 0 when it never sold.</summary>
        public static double GetLastSellingInvLine(string PartNumber)
        {
            return Sql.Number(null, "SELECT TOP 1 UnitPrice FROM InvoiceLine WHERE PartNumber = @p0 ORDER BY ILineID DESC", PartNumber.Trim());
        }

        /// <summary>The parts an assembled (BOM) item is made of.</summary>
        public static List<InventoryAssembly> GetInventoryAssemblyItems(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.InventoryAssemblies.Where(x => x.AssPartNumber == PartNumber).OrderBy(x => x.AssID).ToList();
        }

        /// <summary>A suggested selling price rounded up to the company's rounding (Parameter.Rounding, in cents).</summary>
        public static double RoundSell(double Price)
        {
            double step = FinancialDLLinq.GetRounding() / 100;
            return step > 0 ? Math.Round(Math.Ceiling(Math.Round(Price / step, 6)) * step, 2) : Math.Round(Price, 2);
        }

        /// <summary>Whether the item's group or type is ammunition.</summary>
        public static bool IsItemInGTBAmmo(string PartNumber)
        {
            return (GetItemCodeGroup(PartNumber) + " " + GetItemCodeType(PartNumber)).ToUpper().Contains("AMMO");
        }

        /// <summary>Whether the group is listed for the warehouse (a Codes row InventoryGroup, CodeText the warehouse).</summary>
        public static bool IsGroupAndWarehouseInCodes(string Group, string Warehouse)
        {
            return Sql.Number(null, "SELECT COUNT(*) FROM Codes WHERE CodeType = 'InventoryGroup' AND UPPER(Code1) = @p0 AND UPPER(LTRIM(RTRIM(CodeText))) = @p1",
                              (Group ?? "").Trim().ToUpper(), (Warehouse ?? "").Trim().ToUpper()) > 0;
        }

        public static void InsertGroupsInCodes(string Group, string Warehouse, System.Data.SqlClient.SqlConnection conn = null)
        {
            Sql.Exec(conn, "INSERT INTO Codes (Active, Code1, CodeNo1, CodeNo2, CodeNo3, CodeText, CodeType, CoreListTarget, LinkGroup, ModDate, WebLinkID) VALUES (1, @p0, '0', '0', '0', @p1, 'InventoryGroup', 0, 'None', @p2, 'None')",
                     (Group ?? "").Trim().ToUpper(), (Warehouse ?? "").Trim().ToUpper(), DateTime.Now.ToShortDateString());
        }

        /// <summary>A new item from the integrity screen's data.</summary>
        public static void InsertInventoryLineCustom(InventoryData Item)
        {
            Sql.Exec(null, "INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, StandardCost, UnitPrice, IsWholesale, NotTally, Units, WebActive) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 0, @p8, @p9, @p10, @p11, @p12, @p13, 0)",
                     Item.ItemCode.Trim(), Item.Description ?? "", Item.Barcode ?? "", Item.InventoryGroup ?? "", Item.InventoryType ?? "", Item.InventoryCategory ?? "", Item.OnHandQty, Item.ConsOnHandQty,
                     Item.LastReceivedCost, Item.StandardCost, Item.UnitPrice, Item.IsWholesale, Item.NotTally, Item.Units);
        }

        /// <summary>The item's row in the warehouse, holding the data's quantities and location.</summary>
        public static void InsertInventoryWarehouseLineCustom(InventoryData Item, string Warehouse)
        {
            Sql.Exec(null, "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, Location, Active, Deleted) VALUES (@p0, @p1, @p2, @p3, 0, @p4, @p5, 1, 0)",
                     Item.ItemCode.Trim(), (Warehouse ?? "").Trim(), Item.OnHandQty, Item.ConsOnHandQty, Item.LastReceivedCost, Item.Location ?? "");
        }

        /// <summary>Whether the code is a serial number in stock records.</summary>
        public static bool IsSerialItem(string SerialNumber)
        {
            return GetItemPartNumberFromInvSerials(SerialNumber) != string.Empty;
        }

        public static string GetItemPartNumberFromInvSerials(string SerialNumber)
        {
            return Sql.Text(null, "SELECT TOP 1 PartNumber FROM InventorySerialNumber WHERE UPPER(LTRIM(RTRIM(SerialNumber))) = @p0 ORDER BY ID DESC", (SerialNumber ?? "").Trim().ToUpper()).Trim();
        }

        /// <summary>The warehouses holding a row of the item.</summary>
        public static List<ItemWarehouses> GetListItemWarehouses(string PartNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.InventoryWarehouses.Where(x => x.PartNumber == PartNumber).Select(x => x.WareHouse).Distinct().OrderBy(x => x).ToList()
                         .Select(x => new ItemWarehouses { Warehouse = (x ?? "").Trim() }).ToList();
        }

        /// <summary>A used firearm taken in (firearm register entry FARegID): its selling price, cost and description.</summary>
        public static double GetUsedFASellingPrice(int FARegID) { return Sql.Number(null, "SELECT SellingPrice FROM FirearmsAll WHERE ID = @p0", FARegID); }
        public static double GetUsedFACost(int FARegID) { return Sql.Number(null, "SELECT CostPrice FROM FirearmsAll WHERE ID = @p0", FARegID); }
        public static string GetUsedFADescription(int FARegID) { return Sql.Text(null, "SELECT Description FROM FirearmsAll WHERE ID = @p0", FARegID).Trim(); }

        /// <summary>The stock options of InventoryParameter: selling below stock, at no price, and the minimum gross profit.</summary>
        public static bool AllowNegativeStocksale() { return StockFlag("AllowNegativeStockSale"); }
        public static bool AllowZeroSelling() { return StockFlag("AllowZeroSelling"); }
        public static bool IsMinGPEnabled() { return StockFlag("EnableMinGP"); }
        public static double GetMinGP() { return Sql.Number(null, "SELECT TOP 1 MinGP FROM InventoryParameter ORDER BY ID"); }
        public static bool IsAverageCostEnabled() { return Parameters.EnableAverageCost(); }

        static bool StockFlag(string Column)
        {
            return Sql.Number(null, "SELECT TOP 1 CASE WHEN " + Column + " = 1 THEN 1 ELSE 0 END FROM InventoryParameter ORDER BY ID") == 1;
        }
    }
}
