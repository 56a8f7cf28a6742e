using System;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// The firearm register (table FirearmsAll, one row per firearm received; its ID is the
    /// FARegID the serial numbers carry) and the firearm settings (FAConfig). A licensed module:
    /// screens reach it only with PubClass.FirearmControlM.
    /// </summary>
    public static class FirearmsDL
    {
        /// <summary>The inventory group firearms are kept under.</summary>
        public static string GetFirearmsInventoryGroup() { return Sql.Text(null, "SELECT TOP 1 FirearmsInventoryGroup FROM FAConfig ORDER BY ID").Trim(); }

        /// <summary>The item code used firearms taken in are booked to.</summary>
        public static string GetUsedFirearmsItemcode() { return Sql.Text(null, "SELECT TOP 1 UsedFirearmsItemcode FROM FAConfig ORDER BY ID").Trim(); }

        /// <summary>The register number (REG) of the firearm with this serial and register entry.</summary>
        public static string GetFARegNum(string SerialNumber, int FARegID)
        {
            return Sql.Text(null, "SELECT REG FROM FirearmsAll WHERE ID = @p0 AND UPPER(LTRIM(RTRIM(SERNUM))) = @p1", FARegID, (SerialNumber ?? "").Trim().ToUpper()).Trim();
        }

        public static bool IsFADispatched(int? FARegID)
        {
            return Sql.Number(null, "SELECT COUNT(*) FROM FirearmsAll WHERE ID = @p0 AND Dispatched = 1", FARegID ?? 0) > 0;
        }

        public static string GetSupplierFARLicense(string SupplierNumber)
        {
            return Sql.Text(null, "SELECT FARLicense FROM Supplier WHERE SupplierNumber = @p0", SupplierNumber.Trim()).Trim();
        }

        /// <summary>The invoice (number and date) the firearm was sold on; an empty number when the sale is undone.</summary>
        public static void UpdateInvNoAndDateFALL(string InvoiceNumber, DateTime Date, int? FARegID, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE FirearmsAll SET InvoiceNumber = @p0, InvoiceDate = @p1 WHERE ID = @p2", InvoiceNumber ?? "", Date, FARegID ?? 0);
        }

        public static void UpdateInvNoAndDateFALL(string InvoiceNumber, DateTime Date, string SerialNumber, int? FARegID)
        {
            Sql.Exec(null, "UPDATE FirearmsAll SET InvoiceNumber = @p0, InvoiceDate = @p1 WHERE ID = @p2 AND UPPER(LTRIM(RTRIM(SERNUM))) = @p3", InvoiceNumber ?? "", Date, FARegID ?? 0, (SerialNumber ?? "").Trim().ToUpper());
        }

        /// <summary>The invoice (number and date) on the firearm's return entry.</summary>
        public static void UpdateInvNoAndDateFARetFA(string InvoiceNumber, DateTime Date, int? FARegID, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE FirearmsAll SET RetInvoiceNumber = @p0, RetInvoiceDate = @p1 WHERE ID = @p2", InvoiceNumber ?? "", Date, FARegID ?? 0);
        }

        /// <summary>The register entry of a firearm whose receipt is undone.</summary>
        public static void FirearmsRegisterDelete(string SerialNumber, int FARegID, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM FirearmsAll WHERE ID = @p0 AND UPPER(LTRIM(RTRIM(SERNUM))) = @p1", FARegID, (SerialNumber ?? "").Trim().ToUpper());
        }
    }

    /// <summary>Firearm details of items (Inventory.FAModel, FAAction, FACalibreCode) and register entries.</summary>
    public static class FirearmsLINQ
    {
        public static string GetItemModel(string PartNumber) { return Item("FAModel", PartNumber); }
        public static string GetItemAction(string PartNumber) { return Item("FAAction", PartNumber); }
        public static string GetItemMake(string PartNumber) { return Item("InventoryCategory", PartNumber); }
        public static int GetItemCalibreCode(string PartNumber) { return (int)Sql.Number(null, "SELECT FACalibreCode FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim()); }

        /// <summary>The calibre name of the item's calibre code (table FACalibre).</summary>
        public static string GetItemCalibre(string PartNumber)
        {
            return Sql.Text(null, "SELECT C.Calibre FROM FACalibre C INNER JOIN Inventory I ON I.FACalibreCode = C.ID WHERE I.PartNumber = @p0", PartNumber.Trim()).Trim();
        }

        static string Item(string Column, string PartNumber)
        {
            return Sql.Text(null, "SELECT " + Column + " FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim()).Trim();
        }

        /// <summary>A firearm received from a supplier enters the register.</summary>
        public static void InsertFirearmRegister(string REG, string Name, string Address, string FARLicense, string SERNUM, string BranchCode, bool Dispatched, bool Returned,
                                                 string FAType, string Calibre, string Model, string PINumber, string FAAction, int CalibreCode, string Make,
                                                 string FrameSerialNumber, string BarrelSerialNumber, string ReceiverSerialNumber, string SlideSerialNumber, string SupplierNumber)
        {
            Sql.Exec(null, "INSERT INTO FirearmsAll (REG, Name, Address, FARLicense, SERNUM, BranchCode, Dispatched, Returned, FAType, Calibre, Model, PINumber, FAAction, CalibreCode, Make, " +
                           "FrameSerialNumber, BarrelSerialNumber, ReceiverSerialNumber, SlideSerialNumber, SupplierNumber) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19)",
                     REG ?? "", Name ?? "", Address ?? "", FARLicense ?? "", SERNUM ?? "", BranchCode ?? "", Dispatched, Returned, FAType ?? "", Calibre ?? "", Model ?? "", PINumber ?? "",
                     FAAction ?? "", CalibreCode, Make ?? "", FrameSerialNumber ?? "", BarrelSerialNumber ?? "", ReceiverSerialNumber ?? "", SlideSerialNumber ?? "", (SupplierNumber ?? "").Trim());
        }

        /// <summary>The supplier's new name, address and dealer licence on its register entries.</summary>
        public static void UpdateFirearmRegisterSupplierInfoBySupplerNumber(string Name, string Address, string FARLicense, string SupplierNumber)
        {
            Sql.Exec(null, "UPDATE FirearmsAll SET Name = @p0, Address = @p1, FARLicense = @p2 WHERE SupplierNumber = @p3", Name ?? "", Address ?? "", FARLicense ?? "", SupplierNumber.Trim());
        }

        /// <summary>A serial moved to another item (stock transfer between items).</summary>
        public static void UpdateInvSerialItemCode(string SerialNumber, string PartNumber)
        {
            Sql.Exec(null, "UPDATE InventorySerialNumber SET PartNumber = @p1 WHERE SerialNumber = @p0", SerialNumber.Trim(), PartNumber.Trim());
        }
    }
}
