using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Stock figures of an item, per warehouse (InventoryWarehouse) and in total (Inventory). Every
    /// movement changes the row of the warehouse it names; the item's totals are then rebuilt from
    /// its warehouse rows (UpdateInventoryQtyFromWarehouse...). Methods that take a connection
    /// write on it, so that they commit with the caller's SharedTransaction.
    /// </summary>
    public static class InventoryDL
    {
        public static double GetInventoryOHQty(string PartNumber)
        {
            return Sql.Number(null, "SELECT OnHandQty FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim());
        }

        public static double GetInventoryWHOHQty(string PartNumber, string Warehouse, SqlConnection conn = null)
        {
            return Sql.Number(conn, "SELECT SUM(OnHandQty) FROM InventoryWarehouse WHERE PartNumber = @p0 AND WareHouse = @p1", PartNumber.Trim(), Warehouse.Trim());
        }

        public static double GetInventoryWHOHQtyCons(string PartNumber, string Warehouse, SqlConnection conn = null)
        {
            return Sql.Number(conn, "SELECT SUM(ConsOHQty) FROM InventoryWarehouse WHERE PartNumber = @p0 AND WareHouse = @p1", PartNumber.Trim(), Warehouse.Trim());
        }

        public static double GetInventoryCurrentUnitPrice(string PartNumber)
        {
            return Sql.Number(null, "SELECT UnitPrice FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim());
        }

        /// <summary>The special price while today lies in its from-to period, else 0 (no special).</summary>
        public static double GetInventoryCurrentSpecialPrice(string PartNumber)
        {
            return Sql.Number(null, "SELECT SpecialPrice FROM Inventory WHERE PartNumber = @p0 AND SpecialPriceFromDate <= @p1 AND SpecialPriceToDate >= @p1",
                              PartNumber.Trim(), DateTime.Today);
        }

        public static string GetItemBarcode(string PartNumber)
        {
            return Sql.Text(null, "SELECT Barcode FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim()).Trim();
        }

        public static string GetItemWarehouse(string PartNumber)
        {
            return InventoryDLLINQ.GetItemWarehouse(PartNumber);
        }

        public static bool IsSerialInvItem(string PartNumber)
        {
            return InventoryDLLINQ.IsSerialInvItem(PartNumber);
        }

        /// <summary>
        /// A stock movement: Qty goes on ("+") or off ("-") the on-hand of the item in Warehouse. A
        /// warehouse the item has no row in yet gets one. Source names the document kind (Invoice,
        /// GRV, ...) and is kept in the stock ledger with the item's totals rebuilt.
        /// </summary>
        public static void UpdateInventoryWarehouseQtyOH(string PartNumber, double Qty, string Warehouse, string Sign, string Source, SqlConnection conn = null)
        {
            Move(PartNumber, Qty, Warehouse, Sign, "OnHandQty", conn);
            UpdateInventoryQtyFromWarehouse(PartNumber, Source, conn);
        }

        /// <summary>As UpdateInventoryWarehouseQtyOH for the consignment stock (ConsOHQty).</summary>
        public static void UpdateInventoryWarehouseQtyOHCons(string PartNumber, double Qty, string Warehouse, string Sign, string Source, SqlConnection conn = null)
        {
            Move(PartNumber, Qty, Warehouse, Sign, "ConsOHQty", conn);
            UpdateInventoryQtyFromWarehouseCons(PartNumber, Source, conn);
        }

        /// <summary>Stock on order in the warehouse goes up ("+", order placed) or down ("-", received or cancelled).</summary>
        public static void UpdateInventoryWarehouseOOQty(string PartNumber, double Qty, string Warehouse, string Sign, SqlConnection conn = null)
        {
            Move(PartNumber, Qty, Warehouse, Sign, "OnOrderQty", conn);
        }

        /// <summary>A count sets the warehouse on-hand to the quantity found.</summary>
        public static void UpdateInventoryWarehouseQtyOHNewQty(string PartNumber, double Qty, string Warehouse, SqlConnection conn = null)
        {
            EnsureInventoryWarehouse(PartNumber, Warehouse, conn);
            Sql.Exec(conn, "UPDATE InventoryWarehouse SET OnHandQty = @p0 WHERE PartNumber = @p1 AND WareHouse = @p2", Qty, PartNumber.Trim(), Warehouse.Trim());
        }

        public static void UpdateInventoryWarehouseQtyOHNewQtyCons(string PartNumber, double Qty, string Warehouse, SqlConnection conn = null)
        {
            EnsureInventoryWarehouse(PartNumber, Warehouse, conn);
            Sql.Exec(conn, "UPDATE InventoryWarehouse SET ConsOHQty = @p0 WHERE PartNumber = @p1 AND WareHouse = @p2", Qty, PartNumber.Trim(), Warehouse.Trim());
        }

        /// <summary>The item's on-hand becomes the sum of its warehouses' on-hand.</summary>
        public static void UpdateInventoryQtyFromWarehouse(string PartNumber, string Source, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Inventory SET OnHandQty = (SELECT ISNULL(SUM(W.OnHandQty), 0) FROM InventoryWarehouse W WHERE W.PartNumber = @p0), LastActionDate = @p1 WHERE PartNumber = @p0",
                     PartNumber.Trim(), DateTime.Now);
        }

        public static void UpdateInventoryQtyFromWarehouseCons(string PartNumber, string Source, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Inventory SET ConsOHQty = (SELECT ISNULL(SUM(W.ConsOHQty), 0) FROM InventoryWarehouse W WHERE W.PartNumber = @p0), LastActionDate = @p1 WHERE PartNumber = @p0",
                     PartNumber.Trim(), DateTime.Now);
        }

        /// <summary>The item's on-order becomes the sum of its warehouses' on-order.</summary>
        public static void UpdateInventoryOOQtyFromWarehouse(string PartNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Inventory SET OnOrderQty = (SELECT ISNULL(SUM(W.OnOrderQty), 0) FROM InventoryWarehouse W WHERE W.PartNumber = @p0) WHERE PartNumber = @p0", PartNumber.Trim());
        }

        /// <summary>
        /// On order recounted from the open purchase orders (not closed, not cancelled): ordered
        /// less received, per warehouse, then the item total.
        /// </summary>
        public static void RecalcOnOrder(string PartNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventoryWarehouse SET OnOrderQty = (SELECT ISNULL(SUM(ISNULL(L.Quantity, 0) - ISNULL(L.GRVQty, 0)), 0) FROM OrderLine L JOIN OrderHeader H ON H.OrderNumber = L.OrderNumber " +
                           "WHERE L.PartNumber = @p0 AND L.Warehouse = InventoryWarehouse.WareHouse AND H.Closed = 0 AND H.Cancelled = 0) WHERE PartNumber = @p0", PartNumber.Trim());
            UpdateInventoryOOQtyFromWarehouse(PartNumber, conn);
        }

        /// <summary>A row for the item in the warehouse, with nothing on hand, when it has none yet.</summary>
        public static void EnsureInventoryWarehouse(string PartNumber, string Warehouse, SqlConnection conn = null)
        {
            if (Sql.Number(conn, "SELECT COUNT(*) FROM InventoryWarehouse WHERE PartNumber = @p0 AND WareHouse = @p1", PartNumber.Trim(), Warehouse.Trim()) == 0)
                Sql.Exec(conn, "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty) VALUES (@p0, @p1, 0, 0, 0)", PartNumber.Trim(), Warehouse.Trim());
        }

        /// <summary>One line of the stock ledger (InventoryTransaction) for a movement of Qty in Warehouse, by the signed-in user.</summary>
        public static void InsertInventoryTransaction(string Warehouse, string PartNumber, double Qty, string TransactionType, string Reason = "", SqlConnection conn = null, string TransactionNumber = "")
        {
            Sql.Exec(conn, "INSERT INTO InventoryTransaction (Warehouse, PartNumber, Quantity, TransactionType, Reason, TransactionNumber, DateTime, Posted, UnitSellingPrice, [User]) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 0, 0, @p7)",
                     Warehouse.Trim(), PartNumber.Trim(), Qty, TransactionType, Reason ?? "", TransactionNumber ?? "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), melvinix.PubClass.PUserName);
        }

        /// <summary>A stock adjustment to Qty in Warehouse for Reason: the analyses read it under "STOCK ADJUSTMENT" by its reason.</summary>
        public static void InsertInventoryTransaction(string Warehouse, string PartNumber, double Qty, string Reason)
        {
            InsertInventoryTransaction(Warehouse, PartNumber, Qty, "STOCK ADJUSTMENT", Reason);
        }

        /// <summary>Where a serial-numbered item is: in stock, on order, on a document or with a guardian.</summary>
        public enum ObjectType { InStock, OnOrder, GRV, CCV, CCVNote, Invoice, INVOICE, CreditNote, CreditClaim, ICredit, Firearm, InArmGuard, Nonf, Ret }

        public static string GetInventoryItemGroup(string PartNumber)
        {
            return Sql.Text(null, "SELECT InventoryGroup FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim()).Trim();
        }

        public static double GetInventoryStandardCost(string PartNumber)
        {
            return Sql.Number(null, "SELECT StandardCost FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim());
        }

        /// <summary>True for an item kept without stock (services, labour): selling it moves no stock.</summary>
        public static bool GetInventoryNonStock(string PartNumber, SqlConnection conn = null)
        {
            return Sql.Number(conn, "SELECT COUNT(*) FROM Inventory WHERE PartNumber = @p0 AND NonStockItem = 1", PartNumber.Trim()) > 0;
        }

        public static bool IsItemInInvWH(string PartNumber, string Warehouse)
        {
            return Sql.Number(null, "SELECT COUNT(*) FROM InventoryWarehouse WHERE PartNumber = @p0 AND WareHouse = @p1", PartNumber.Trim(), Warehouse.Trim()) > 0;
        }

        public static void UpdateInventoryLastSellingDate(string PartNumber, DateTime Date, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Inventory SET LastSellingDate = @p0, LastActionDate = @p0 WHERE PartNumber = @p1", Date, PartNumber.Trim());
        }

        public static void UpdateInventoryLastActionDate(string PartNumber)
        {
            Sql.Exec(null, "UPDATE Inventory SET LastActionDate = @p0 WHERE PartNumber = @p1", DateTime.Now, PartNumber.Trim());
        }

        /// <summary>
        /// A count or correction of the item in Warehouse from OldQty to NewQty, kept in the stock
        /// ledger as the analyses read its reason: the new quantity, or for "Cons Adjustment" the
        /// difference added to consignment stock; by User, else the signed-in user. StockAdjValue
        /// is what the difference is worth; the ledger keeps it per unit.
        /// </summary>
        public static void InsertStockAdjustment(string Warehouse, string PartNumber, double OldQty, double NewQty, string TransactionType, string Reference, string Reason,
                                                 double StockAdjValue = 0, string User = null, SqlConnection conn = null)
        {
            double UnitCost = NewQty != OldQty ? Math.Round(Math.Abs(StockAdjValue / (NewQty - OldQty)), 4) : 0;
            Sql.Exec(conn, "INSERT INTO InventoryTransaction (Warehouse, PartNumber, Quantity, TransactionType, Reason, TransactionNumber, DateTime, Posted, UnitSellingPrice, UnitCostPrice, [User]) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 0, 0, @p7, @p8)",
                     Warehouse.Trim(), PartNumber.Trim(), Reason == "Cons Adjustment" ? Math.Round(NewQty - OldQty, 4) : NewQty, TransactionType ?? "", Reason ?? "",
                     Reference ?? "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), UnitCost, User ?? melvinix.PubClass.PUserName);
        }

        /// <summary>
        /// Purchases of the financial period in the warehouse: cost (CostThisNN) and quantity bought
        /// (QtyBuyThisNN) go up ("+", GRV) or down ("-", CCV return).
        /// </summary>
        public static void UpdateInventoryWarehouseCost(string PartNumber, double Amount, string Warehouse, string Sign) { Period("Cost", PartNumber, Amount, Warehouse, Sign); }
        public static void UpdateInventoryWarehouseQtyBuy(string PartNumber, double Qty, string Warehouse, string Sign) { Period("QtyBuy", PartNumber, Qty, Warehouse, Sign); }

        static void Period(string Name, string PartNumber, double Value, string Warehouse, string Sign)
        {
            if (Sign != "+" && Sign != "-") throw new ArgumentException("Sign must be + or -", "Sign");
            EnsureInventoryWarehouse(PartNumber, Warehouse);
            string column = FinancialDL.PeriodColumn(Name, DateTime.Today);
            Sql.Exec(null, "UPDATE InventoryWarehouse SET " + column + " = ISNULL(" + column + ", 0) " + Sign + " @p0 WHERE PartNumber = @p1 AND WareHouse = @p2",
                     Math.Abs(Value), PartNumber.Trim(), Warehouse.Trim());
        }

        /// <summary>The item's selling price changes (and is marked changed, for labels).</summary>
        public static void UpdateInventorySelling(string PartNumber, double UnitPrice)
        {
            Sql.Exec(null, "UPDATE Inventory SET UnitPrice = @p1, SellingChanged = 1, LastActionDate = @p2 WHERE PartNumber = @p0", PartNumber.Trim(), Math.Round(UnitPrice, 2), DateTime.Now);
        }

        /// <summary>A receipt at UnitCost: it becomes the item's standard and last received cost.</summary>
        public static void UpdateInventorySCLastRC(string PartNumber, double UnitCost, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Inventory SET StandardCost = @p1, LastReceivedCost = @p1, LastReceivedDate = @p2 WHERE PartNumber = @p0", PartNumber.Trim(), UnitCost, DateTime.Now);
        }

        /// <summary>A row for the item in the warehouse with Qty on hand, unless it has one already.</summary>
        public static void InventoryWHInsert(string PartNumber, string Warehouse, double Qty, SqlConnection conn = null)
        {
            if (Sql.Number(conn, "SELECT COUNT(*) FROM InventoryWarehouse WHERE PartNumber = @p0 AND WareHouse = @p1", PartNumber.Trim(), Warehouse.Trim()) == 0)
                Sql.Exec(conn, "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES (@p0, @p1, @p2, 0, 0, 1, 0)", PartNumber.Trim(), Warehouse.Trim(), Qty);
        }

        /// <summary>Whether the item is a bill of materials (an assembly of other items).</summary>
        public static bool GetInventoryBOM(string PartNumber)
        {
            return Sql.Number(null, "SELECT COUNT(*) FROM Inventory WHERE PartNumber = @p0 AND BOM = 1", PartNumber.Trim()) > 0;
        }

        public static void DeleteFromInventory(int ID) { Sql.Exec(null, "DELETE FROM Inventory WHERE ID = @p0", ID); }
        public static void DeleteFromInventory(string PartNumber) { Sql.Exec(null, "DELETE FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim()); }
        public static void DeleteFromInventoryWH(int ID) { Sql.Exec(null, "DELETE FROM InventoryWarehouse WHERE ID = @p0", ID); }
        public static void DeleteFromInventoryWH(string PartNumber) { Sql.Exec(null, "DELETE FROM InventoryWarehouse WHERE PartNumber = @p0", PartNumber.Trim()); }

        /// <summary>The serial row of a cancelled receipt: the serial number with its firearm register entry.</summary>
        public static void DeleteFromInventorySerialNumber(string SerialNumber, int FARegID, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM InventorySerialNumber WHERE SerialNumber = @p0 AND FARegID = @p1", (SerialNumber ?? "").Trim(), FARegID);
        }

        /// <summary>Where a serial number now is: the document (ObjectNumber) and kind (ObjectType) holding it.</summary>
        public static void UpdateInvSerialNumObjectType(string ObjectNumber, ObjectType Type, string PartNumber, string SerialNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventorySerialNumber SET Objectnumber = @p0, Objecttype = @p1 WHERE PartNumber = @p2 AND SerialNumber = @p3",
                     ObjectNumber ?? "", Type.ToString(), PartNumber.Trim(), SerialNumber.Trim());
        }

        /// <summary>As UpdateInvSerialNumObjectType for a firearm, found by its register entry.</summary>
        public static void UpdateInvSerialNumObjectTypeFA(string ObjectNumber, ObjectType Type, int? FARegID, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventorySerialNumber SET Objectnumber = @p0, Objecttype = @p1 WHERE FARegID = @p2", ObjectNumber ?? "", Type.ToString(), FARegID ?? 0);
        }

        /// <summary>
        /// Item merge: every reference to RemovePartNumber in the table moves to KeepPartNumber,
        /// one table per call, so the removed item's history shows under the kept item.
        /// </summary>
        public static void UpdateInventoryTransaction(string KeepPartNumber, string RemovePartNumber) { Recode("InventoryTransaction", KeepPartNumber, RemovePartNumber); }
        public static void UpdateInventorySerialNumber(string KeepPartNumber, string RemovePartNumber) { Recode("InventorySerialNumber", KeepPartNumber, RemovePartNumber); }
        public static void UpdateInventoryBackOrder(string KeepPartNumber, string RemovePartNumber) { Recode("InventoryBackOrderLine", KeepPartNumber, RemovePartNumber); }
        public static void UpdateCreditNoteLine(string KeepPartNumber, string RemovePartNumber) { Recode("CreditNoteLine", KeepPartNumber, RemovePartNumber); }
        public static void UpdateCreditSerials(string KeepPartNumber, string RemovePartNumber) { Recode("CreditNoteSerials", KeepPartNumber, RemovePartNumber); }
        public static void UpdateCCVLine(string KeepPartNumber, string RemovePartNumber) { Recode("CCVLine", KeepPartNumber, RemovePartNumber); }
        public static void UpdateCCVSerials(string KeepPartNumber, string RemovePartNumber) { Recode("CCVSerials", KeepPartNumber, RemovePartNumber); }
        public static void UpdateGRVLine(string KeepPartNumber, string RemovePartNumber) { Recode("GRVLine", KeepPartNumber, RemovePartNumber); }
        public static void UpdateIBTLine(string KeepPartNumber, string RemovePartNumber) { Recode("TransfersIBTLines", KeepPartNumber, RemovePartNumber); }
        public static void UpdateIBTSerials(string KeepPartNumber, string RemovePartNumber) { Recode("TransfersIBTSerialNumbers", KeepPartNumber, RemovePartNumber); }
        public static void UpdateInvoiceLine(string KeepPartNumber, string RemovePartNumber) { Recode("InvoiceLine", KeepPartNumber, RemovePartNumber); }
        public static void UpdateInvoiceSerials(string KeepPartNumber, string RemovePartNumber) { Recode("InvoiceSerials", KeepPartNumber, RemovePartNumber); }
        public static void UpdateJobCardParts(string KeepPartNumber, string RemovePartNumber) { Recode("JobCardParts", KeepPartNumber, RemovePartNumber); }
        public static void UpdateJobCParts(string KeepPartNumber, string RemovePartNumber) { Recode("JobCParts", KeepPartNumber, RemovePartNumber); }
        public static void UpdateOrderLine(string KeepPartNumber, string RemovePartNumber) { Recode("OrderLine", KeepPartNumber, RemovePartNumber); }
        public static void UpdateQuoteLine(string KeepPartNumber, string RemovePartNumber) { Recode("QuoteLine", KeepPartNumber, RemovePartNumber); }
        public static void UpdateSerialTransaction(string KeepPartNumber, string RemovePartNumber) { Recode("SerialTransaction", KeepPartNumber, RemovePartNumber); }

        /// <summary>The merged item (its assembly parts and the assemblies it is part of) now is the kept item.</summary>
        public static void UpdateInventoryAssemblies(string KeepPartNumber, string RemovePartNumber)
        {
            Recode("InventoryAssemblies", KeepPartNumber, RemovePartNumber);
            Sql.Exec(null, "UPDATE InventoryAssemblies SET AssPartNumber = @p0 WHERE AssPartNumber = @p1", KeepPartNumber.Trim(), RemovePartNumber.Trim());
        }

        /// <summary>The removed item's code is kept as an alternate number of the kept item, so scanning it still finds the item.</summary>
        public static void InsertAltNumbers(string PartNumber, string Barcode, string AltPartNumber)
        {
            Sql.Exec(null, "INSERT INTO InventoryAltNumbers (PartNumber, AltBarcode, AltPartNumber) VALUES (@p0, @p1, @p2)", PartNumber.Trim(), (Barcode ?? "").Trim(), AltPartNumber.Trim());
        }

        static void Recode(string Table, string KeepPartNumber, string RemovePartNumber)
        {
            Sql.Exec(null, "UPDATE " + Table + " SET PartNumber = @p0 WHERE PartNumber = @p1", KeepPartNumber.Trim(), RemovePartNumber.Trim());
        }

        static void Move(string PartNumber, double Qty, string Warehouse, string Sign, string Column, SqlConnection conn)
        {
            if (Sign != "+" && Sign != "-") throw new ArgumentException("Sign must be + or -", "Sign");
            EnsureInventoryWarehouse(PartNumber, Warehouse, conn);
            Sql.Exec(conn, "UPDATE InventoryWarehouse SET " + Column + " = ISNULL(" + Column + ", 0) " + Sign + " @p0 WHERE PartNumber = @p1 AND WareHouse = @p2",
                     Qty, PartNumber.Trim(), Warehouse.Trim());
        }

        /// <summary>A non-firearm serial leaves the store (Dispatched, e.g. on an invoice) or comes back (e.g. on a credit note).</summary>
        public static void UpdateNonFirearmSerialDispatch(string ObjectNumber, ObjectType Type, bool Dispatched, string PartNumber, string SerialNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventorySerialNumber SET Objectnumber = @p0, Objecttype = @p1, Dispatched = @p2 WHERE PartNumber = @p3 AND SerialNumber = @p4",
                     ObjectNumber ?? "", Type.ToString(), Dispatched, PartNumber.Trim(), SerialNumber.Trim());
        }

        /// <summary>The serials of the item received on the GRV take the GRV's unit cost, warehouse and receiving date.</summary>
        public static void UpdateInvSerialNumCostDate(string OrderNumber, string GRVNumber, string Warehouse, string PartNumber, double UnitCost, DateTime Date, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventorySerialNumber SET CostPrice = @p0, ObjectReceived = @p1, Warehouse = @p2, OrderNumber = @p3 WHERE GRVNumber = @p4 AND PartNumber = @p5",
                     Math.Round(UnitCost, 2), Date, (Warehouse ?? "").Trim(), (OrderNumber ?? "").Trim(), GRVNumber.Trim(), PartNumber.Trim());
        }

        /// <summary>A serial received on a GRV goes into stock.</summary>
        public static void InventorySerialNumberInsert(string PartNumber, string Warehouse, string OrderNumber, string GRVNumber, string SerialNumber, string AltSerialNumber, double CostPrice)
        {
            Sql.Exec(null, "INSERT INTO InventorySerialNumber (PartNumber, Warehouse, OrderNumber, GRVNumber, SerialNumber, AlternateSerialNumber, CostPrice, Objectnumber, Objecttype, ObjectReceived, Dispatched) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p3, @p7, @p8, 0)",
                     PartNumber.Trim(), (Warehouse ?? "").Trim(), (OrderNumber ?? "").Trim(), (GRVNumber ?? "").Trim(), SerialNumber.Trim(), (AltSerialNumber ?? "").Trim(), Math.Round(CostPrice, 2),
                     ObjectType.InStock.ToString(), DateTime.Now);
        }

        /// <summary>The serial's firearm register entry.</summary>
        public static void UpdateInvSerialNumFARegID(string SerialNumber, int FARegID, string AltSerialNumber)
        {
            Sql.Exec(null, "UPDATE InventorySerialNumber SET FARegID = @p0 WHERE SerialNumber = @p1 AND ISNULL(AlternateSerialNumber, '') = @p2", FARegID, SerialNumber.Trim(), (AltSerialNumber ?? "").Trim());
        }

        /// <summary>An alternate serial that is a real number, not a blank or a placeholder such as NA, NONE, N/A, - or 0.</summary>
        public static bool IsRealAltSerial(string AltSerialNumber)
        {
            string a = (AltSerialNumber ?? "").Trim().ToUpper();
            return a.Length > 0 && !new[] { "NA", "N/A", "NONE", "-", "0", "*" }.Contains(a);
        }

        /// <summary>The serial number already carrying this alternate serial (other than SerialNumber and row ExceptID), else null.</summary>
        public static string AltSerialInUseBy(string AltSerialNumber, string SerialNumber, int ExceptID)
        {
            if (!IsRealAltSerial(AltSerialNumber)) return null;
            object o = Sql.Scalar(null, "SELECT TOP 1 SerialNumber FROM InventorySerialNumber WHERE UPPER(LTRIM(RTRIM(AlternateSerialNumber))) = @p0 AND UPPER(LTRIM(RTRIM(SerialNumber))) <> @p1 AND ID <> @p2",
                                  AltSerialNumber.Trim().ToUpper(), (SerialNumber ?? "").Trim().ToUpper(), ExceptID);
            return o == null ? null : o.ToString().Trim();
        }

        /// <summary>What a scanned serial item is looked up by: its barcode, else its code.</summary>
        public static string GetItemBarcodeSerial(string PartNumber)
        {
            string barcode = GetItemBarcode(PartNumber);
            return barcode.Length > 0 ? barcode : PartNumber.Trim();
        }

        /// <summary>Code rows left without a code are removed from the code list.</summary>
        public static void DeleteFromCodesISNULL()
        {
            Sql.Exec(null, "DELETE FROM Codes WHERE Code1 IS NULL OR LTRIM(RTRIM(Code1)) = ''");
        }

        /// <summary>
        /// For each (item, warehouse, quantity wanted) not yet warned about: a warning when the
        /// warehouse holds less than wanted. The key "item|warehouse" goes into Warned.
        /// </summary>
        public static List<KeyValuePair<string, string>> ItemShortWarnings(List<Tuple<string, string, double>> Wanted, HashSet<string> Warned)
        {
            List<KeyValuePair<string, string>> warnings = new List<KeyValuePair<string, string>>();
            foreach (var w in Wanted)
            {
                string key = w.Item1 + "|" + w.Item2;
                if (Warned.Contains(key) || GetInventoryNonStock(w.Item1)) continue;
                double held = GetInventoryWHOHQty(w.Item1, w.Item2);
                if (w.Item3 <= held) continue;
                Warned.Add(key);
                warnings.Add(new KeyValuePair<string, string>(key, "Item " + w.Item1 + " in " + w.Item2 + ": " + w.Item3 + " wanted, " + held + " in stock."));
            }
            return warnings;
        }

        /// <summary>
        /// Why a selling price looks wrong against the cost, or null when it does not: no price,
        /// a price below cost, or a price over ten times the cost. Items without cost (non-stock,
        /// labour) are only checked for a missing price.
        /// </summary>
        public static string PriceVsCostWarning(double Selling, double Cost, bool NoCost)
        {
            if (Selling <= 0) return "The selling price is " + Selling.ToString("N2") + ".";
            if (NoCost || Cost <= 0) return null;
            if (Selling < Cost) return "The selling price " + Selling.ToString("N2") + " is below the cost " + Cost.ToString("N2") + ".";
            if (Selling > Cost * 10) return "The selling price " + Selling.ToString("N2") + " is more than ten times the cost " + Cost.ToString("N2") + ".";
            return null;
        }

        /// <summary>
        /// Another spelling of Value (the same but for capitals and spaces) on other items in
        /// column Column (group, type or brand), with how many items use it; null when none.
        /// </summary>
        public static Tuple<string, int> SimilarCodeInUse(string Column, string Value)
        {
            if (Column != "InventoryGroup" && Column != "InventoryType" && Column != "InventoryCategory") throw new ArgumentException("Not an item code column", "Column");
            string v = (Value ?? "").Trim();
            if (v.Length == 0) return null;
            object[] r = Sql.Rows(null, "SELECT " + Column + ", COUNT(*) FROM Inventory WHERE UPPER(LTRIM(RTRIM(" + Column + "))) = @p0 AND " + Column + " <> @p1 " +
                                        "GROUP BY " + Column + " ORDER BY COUNT(*) DESC", v.ToUpper(), v).FirstOrDefault();
            return r == null ? null : Tuple.Create(r[0].ToString(), Convert.ToInt32(r[1]));
        }

        /// <summary>The item's markup on cost in percent (MarkUpPerc), switched on.</summary>
        public static void UpdateInventoryDefaultMargin(string PartNumber, double MarkupPerc)
        {
            Sql.Exec(null, "UPDATE Inventory SET MarkUpPerc = @p1, Markup = 1 WHERE PartNumber = @p0", PartNumber.Trim(), MarkupPerc);
        }

        /// <summary>The selling price from the item's cost and markup, with VAT when prices are kept inclusive.</summary>
        public static double GetInventoryNewSelling(string PartNumber)
        {
            object[] r = Sql.Rows(null, "SELECT LastReceivedCost, StandardCost, MarkUpPerc FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim()).FirstOrDefault();
            if (r == null) return 0;
            double cost = r[0] != null && Convert.ToDouble(r[0]) > 0 ? Convert.ToDouble(r[0]) : Convert.ToDouble(r[1] ?? 0);
            double sell = cost * (1 + Convert.ToDouble(r[2] ?? 0) / 100);
            if (FinancialDLLinq.GetRetailPriceInclusive()) sell *= 1 + Parameters.GetVAT() / 100;
            return Math.Round(sell, 2);
        }

        /// <summary>The order line of the item takes the warehouse it is ordered for.</summary>
        public static void UpdateOrderLineWH(string PONumber, string PartNumber, string Warehouse, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE OrderLine SET Warehouse = @p2 WHERE OrderNumber = @p0 AND PartNumber = @p1", PONumber.Trim(), PartNumber.Trim(), (Warehouse ?? "").Trim());
        }

        /// <summary>An item put on a new order is no longer discontinued.</summary>
        public static void UpdateInventoryDiscontinued(string PartNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Inventory SET Discontinued = 0 WHERE PartNumber = @p0 AND Discontinued = 1", PartNumber.Trim());
        }
    }
}
