/*
 * Reads and updates inventory records through a LINQ to SQL data context: each static method opens
 * its own MelvinixDataContext in a using block, runs one query or one save, and disposes the
 * context before returning. The lookup methods turn rows from CodeLinksTBs, CodeLookups and
 * InventoryWarehouses into small list types. The notes methods read and write the Notes column of
 * an Inventory row found by part number. The warehouse methods check whether an item has a row for
 * a warehouse, read one monthly sell quantity from that row, or zero its monthly statistics
 * columns. The methods share no state and cache nothing, so they can be called in any order and
 * each call queries the database again.
 */
using System;
using System.Collections.Generic;
using MelvinixDataLib;
using System.Data.SqlClient;
using System.Data;
using System.Data.Linq;
using System.Linq;
using MiraLin;

namespace MiraLin
{
    public partial class Inventories
    {
        #region"GetInventoryListBy..."
        /// <summary>
        /// Returns one ItemCategories per brand among the CodeLinksTBs rows whose InventoryType
        /// equals Type exactly; an unknown type gives an empty list, not null.
        /// </summary>
        public static List<ItemCategories> GetBrandsByType(string Type)
        {
            List<ItemCategories> lst = new List<ItemCategories>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Distinct is part of the query sent to the database, so a brand listed on several
                // rows of the same type comes back once, and ToList runs the query while the
                // context is still open.
                lst = (from T in db.CodeLinksTBs
                       where T.InventoryType == Type
                       select new ItemCategories
                       {
                           Brands = T.InventoryBrand
                       }).Distinct().ToList();
            }
            return lst;
        }
        /// <summary>
        /// Matches Division against CodeText without regard to case by upper-casing both sides, so
        /// "parts" and "PARTS" give the same groups; only rows whose CodeType is "InventoryGroup"
        /// count.
        /// </summary>
        public static List<ItemGroup> GetGroupsByDivision(string Division)
        {
            List<ItemGroup> lst = new List<ItemGroup>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Unlike GetBrandsByType there is no Distinct here, so a group code that appears
                // on two matching lookup rows is returned twice.
                lst = (from T in db.CodeLookups
                       where T.CodeType == "InventoryGroup" && T.CodeText.ToUpper()==Division.ToUpper()
                       select new ItemGroup
                       {
                           Groups = T.Code1
                       }).ToList();
            }
            return lst;
        }
        #endregion
        #region"Notes"
        /// <summary>
        /// Overwrites the whole Notes value of the first Inventory row with this exact part number.
        /// If several rows share the number, only that first row changes. An unknown part number
        /// returns quietly without saving anything.
        /// </summary>
        public static void UpdateInventoryNotes(string Partnumber, string Notes)
        {
            try
            {
                Inventory I = new Inventory();
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    I = db.Inventories.Where(T => T.PartNumber == Partnumber).FirstOrDefault();
                    // A new item has no row yet: its notes are saved with the item.
                    if (I == null) return;
                    I.Notes = Notes;
                    // The save must happen inside the using block, because the row is tracked by
                    // this context, and once the context is disposed the change could no longer be
                    // written.
                    db.SubmitChanges();
                }
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// FirstOrDefault replaces the initial empty string, so the result is null, not "", when no
        /// row has this part number and also when the row's Notes column is null; callers must
        /// handle null.
        /// </summary>
        public static string GetItemNotes(string Partnumber)
        {
            string notes = "";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                notes = db.Inventories.Where(T => T.PartNumber == Partnumber).Select(T => T.Notes).FirstOrDefault();
            }
            return notes;
        }
        #endregion
        #region"ItemWarehouses"
        /// <summary>
        /// Lists every InventoryWarehouses row for the item, with the warehouse value untrimmed;
        /// the part number must match exactly. An item with no warehouse rows gives an empty list.
        /// </summary>
        public static List<ItemWarehouses> GetListItemWarehouses(string ItemCode)
        {
            List<ItemWarehouses> lst = new List<ItemWarehouses>();
            using(MelvinixDataContext db = new MelvinixDataContext())
            {
                lst=(from T in db.InventoryWarehouses where T.PartNumber == ItemCode
                     select new ItemWarehouses
                     {
                         ItemCode = T.PartNumber,
                         Warehouse = T.WareHouse
                     }).ToList();
            }
            return lst;
        }
        /// <summary>
        /// Period picks one of 24 sell-quantity columns: 1 to 12 read QtySellThis01 to
        /// QtySellThis12, and -1 to -12 read QtySellLast01 to QtySellLast12. For example, Period -3
        /// reads QtySellLast03 and Period 7 reads QtySellThis07. Period 0, 13 or -13 matches no
        /// case, so no query runs and 0 is returned.
        /// </summary>
        public static double GetCurrentQtySellPeriodValue(string ItemCode, string WareHouse, int Period)
        {
            double val = 0;
            // Every failure, including a connection error, reaches the caller; 0 stays only for
            // an unknown period.
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Each case builds and runs its own query, so one call makes exactly one
                    // database round trip. The warehouse is compared without trimming.
                    switch (Period)
                    {
                        case -1:
                            // Single throws when no row or more than one row matches the item and
                            // warehouse. The catch below passes that on, so a missing row is not
                            // taken for a month with no sales.
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast01).Single();
                            break;
                        case -2:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast02).Single();
                            break;
                        case -3:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast03).Single();
                            break;
                        case -4:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast04).Single();
                            break;
                        case -5:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast05).Single();
                            break;
                        case -6:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast06).Single();
                            break;
                        case -7:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast07).Single();
                            break;
                        case -8:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast08).Single();
                            break;
                        case -9:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast09).Single();
                            break;
                        case -10:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast10).Single();
                            break;
                        case -11:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast11).Single();
                            break;
                        case -12:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellLast12).Single();
                            break;
                        case 1:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis01).Single();
                            break;
                        case 2:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis02).Single();
                            break;
                        case 3:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis03).Single();
                            break;
                        case 4:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis04).Single();
                            break;
                        case 5:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis05).Single();
                            break;
                        case 6:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis06).Single();
                            break;
                        case 7:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis07).Single();
                            break;
                        case 8:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis08).Single();
                            break;
                        case 9:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis09).Single();
                            break;
                        case 10:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis10).Single();
                            break;
                        case 11:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis11).Single();
                            break;
                        case 12:
                            val = db.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.QtySellThis12).Single();
                            break;
                    }                    
                }
            }
            catch (Exception ex)
            { throw; }
            // Reached only when the switch finished without an exception, so the value is either
            // the selected column converted to double or 0 for a period outside both ranges.
            return val;    
        }
        /// <summary>
        /// Returns true when at least one row matches. FirstOrDefault needs only the first row, so
        /// duplicate warehouse rows make no difference here, and the ternary gives the same result
        /// as the comparison alone.
        /// </summary>
        public static bool IsItemInWarehouse(string ItemCode, string Warehouse)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Both sides are trimmed here, unlike GetCurrentQtySellPeriodValue, which compares
                // the warehouse exactly. So " W1" counts as present here but finds no row there,
                // and that method throws.
                return db.InventoryWarehouses.Where(WH => WH.PartNumber == ItemCode && WH.WareHouse.Trim() == Warehouse.Trim()).FirstOrDefault() != null ? true : false;
            }
        }
        /// <summary>
        /// Zeroes the monthly statistics of the first InventoryWarehouses row that matches the item
        /// and the trimmed warehouse: Cost, QtyAdjust and AmtSell This 01 to 13; Received and Sales
        /// Last and This 01 to 12; QtyBuy and QtySell Last 01 to 12 and This 01 to 13. Other
        /// columns in the row keep their values. If duplicate rows match, only the first is reset.
        /// </summary>
        public static void ResetInventoryWarehouseStats(string ItemCode, string Warehouse)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // When no row matches, invWH is null and the first assignment throws. The
                    // catch passes that on to the caller.
                    InventoryWarehouse invWH = db.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse.Trim() == Warehouse.Trim()).FirstOrDefault();
                    // The assignments only change the tracked object in memory, so the database is
                    // untouched until SubmitChanges below. Their order does not matter.
                    invWH.CostThis01 = 0;
                    invWH.CostThis02 = 0; invWH.CostThis03 = 0; invWH.CostThis04 = 0; invWH.CostThis05 = 0; invWH.CostThis06 = 0;
                    invWH.CostThis07 = 0; invWH.CostThis08 = 0; invWH.CostThis09 = 0; invWH.CostThis10 = 0; invWH.CostThis11 = 0;
                    invWH.CostThis12 = 0; invWH.CostThis13 = 0; invWH.QtyAdjustThis01 = 0; invWH.QtyAdjustThis02 = 0; invWH.QtyAdjustThis03 = 0; invWH.QtyAdjustThis04 = 0;
                    invWH.QtyAdjustThis05 = 0; invWH.QtyAdjustThis06 = 0; invWH.QtyAdjustThis07 = 0; invWH.QtyAdjustThis08 = 0; invWH.QtyAdjustThis09 = 0;
                    invWH.QtyAdjustThis10 = 0; invWH.QtyAdjustThis11 = 0; invWH.QtyAdjustThis12 = 0; invWH.QtyAdjustThis13 = 0; invWH.AmtSellThis01 = 0;
                    invWH.AmtSellThis02 = 0; invWH.AmtSellThis03 = 0; invWH.AmtSellThis04 = 0; invWH.AmtSellThis05 = 0;
                    invWH.AmtSellThis06 = 0; invWH.AmtSellThis07 = 0; invWH.AmtSellThis08 = 0; invWH.AmtSellThis09 = 0;
                    invWH.AmtSellThis10 = 0; invWH.AmtSellThis11 = 0; invWH.AmtSellThis12 = 0; invWH.AmtSellThis13 = 0;
                    invWH.ReceivedLast01 = 0; invWH.ReceivedLast02 = 0; invWH.ReceivedLast03 = 0; invWH.ReceivedLast04 = 0;
                    invWH.ReceivedLast05 = 0; invWH.ReceivedLast06 = 0; invWH.ReceivedLast07 = 0; invWH.ReceivedLast08 = 0; invWH.ReceivedLast09 = 0;
                    invWH.ReceivedLast10 = 0; invWH.ReceivedLast11 = 0; invWH.ReceivedLast12 = 0; invWH.ReceivedThis01 = 0;
                    invWH.ReceivedThis02 = 0; invWH.ReceivedThis03 = 0; invWH.ReceivedThis04 = 0;
                    invWH.ReceivedThis05 = 0; invWH.ReceivedThis06 = 0; invWH.ReceivedThis07 = 0; invWH.ReceivedThis08 = 0; invWH.ReceivedThis09 = 0;
                    invWH.ReceivedThis10 = 0; invWH.ReceivedThis11 = 0; invWH.ReceivedThis12 = 0; invWH.SalesLast01 = 0;
                    invWH.SalesLast02 = 0; invWH.SalesLast03 = 0; invWH.SalesLast04 = 0; invWH.SalesLast05 = 0; invWH.SalesLast06 = 0;
                    invWH.SalesLast07 = 0; invWH.SalesLast08 = 0; invWH.SalesLast09 = 0; invWH.SalesLast10 = 0; invWH.SalesLast11 = 0; invWH.SalesLast12 = 0;
                    invWH.SalesThis01 = 0; invWH.SalesThis02 = 0; invWH.SalesThis03 = 0; invWH.SalesThis04 = 0;
                    invWH.SalesThis05 = 0; invWH.SalesThis06 = 0; invWH.SalesThis07 = 0; invWH.SalesThis08 = 0; invWH.SalesThis09 = 0; invWH.SalesThis10 = 0;
                    invWH.SalesThis11 = 0; invWH.SalesThis12 = 0; invWH.QtyBuyLast01 = 0; invWH.QtyBuyLast02 = 0; invWH.QtyBuyLast03 = 0;
                    invWH.QtyBuyLast04 = 0; invWH.QtyBuyLast05 = 0; invWH.QtyBuyLast06 = 0; invWH.QtyBuyLast07 = 0; invWH.QtyBuyLast08 = 0;
                    invWH.QtyBuyLast09 = 0; invWH.QtyBuyLast10 = 0; invWH.QtyBuyLast11 = 0; invWH.QtyBuyLast12 = 0;
                    invWH.QtyBuyThis01 = 0; invWH.QtyBuyThis02 = 0; invWH.QtyBuyThis03 = 0; invWH.QtyBuyThis04 = 0; invWH.QtyBuyThis05 = 0; invWH.QtyBuyThis06 = 0;
                    invWH.QtyBuyThis07 =0;
                    invWH.QtyBuyThis08 = 0; invWH.QtyBuyThis09 = 0; invWH.QtyBuyThis10 = 0; invWH.QtyBuyThis11 =0;
                    // Both the Last and This sell-quantity columns are cleared, so after a reset
                    // GetCurrentQtySellPeriodValue returns 0 for every period from -12 to -1 and
                    // from 1 to 12 for this row, as long as its warehouse value matches exactly.
                    invWH.QtyBuyThis12 = 0; invWH.QtyBuyThis13 = 0; invWH.QtySellLast01 = 0; invWH.QtySellLast02 = 0; invWH.QtySellLast03 = 0; invWH.QtySellLast04 = 0;
                    invWH.QtySellLast05 = 0; invWH.QtySellLast06 = 0; invWH.QtySellLast07 = 0; invWH.QtySellLast08 = 0; invWH.QtySellLast09 = 0;
                    invWH.QtySellLast10 = 0; invWH.QtySellLast11 = 0; invWH.QtySellLast12 = 0; invWH.QtySellThis01 = 0; invWH.QtySellThis02 = 0;
                    invWH.QtySellThis03 = 0; invWH.QtySellThis04 = 0; invWH.QtySellThis05 = 0; invWH.QtySellThis06 = 0; invWH.QtySellThis07 = 0;
                    invWH.QtySellThis08 = 0; invWH.QtySellThis09 = 0; invWH.QtySellThis10 = 0; invWH.QtySellThis11 = 0; invWH.QtySellThis12 = 0; invWH.QtySellThis13 = 0;
                    // A single SubmitChanges writes all the zeroed columns together. If it fails,
                    // nothing is saved and the exception reaches the caller.
                    db.SubmitChanges();
                }
            }
            catch (Exception) { throw; }
        }
        #endregion
    }
}
