/*
 * Backs inventory cleanup screens: it finds duplicate barcodes, item codes, alias barcodes and
 * duplicate warehouse rows, plus aliases with no inventory row and items with no warehouse rows.
 * Each method opens its own MelvinixDataContext, so the methods share only the database. Each
 * duplicate check works in two steps: a list method returns the sorted keys, then a detail method
 * takes one key and loads the matching rows with their warehouse or alias data. The barcode and
 * item-code list methods also write a LastReceivedDate backfill before the detail methods read
 * that date. GetDuplicateWarehouseCList deletes rows while it builds its result, and two small
 * methods delete single warehouse rows or lower inventory quantities by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;


namespace MiraLin
{ 
    public partial class Inventories
    {

        #region "Merge tool"
        /// <summary>
        /// Trims both the stored part number and the argument before comparing, so " ABC" and "ABC
        /// " both match "ABC". FirstOrDefault returns null when nothing matches, and that null is
        /// what the caller gets. No ordering is applied, so if several rows match after trimming,
        /// the database decides which one is returned.
        /// </summary>
        public static MergeItemDetail GetMergeItemDetail(string PartNumber)
        {
            MergeItemDetail mergedetail = new MergeItemDetail();
            MelvinixDataContext FDB = new MelvinixDataContext();

            mergedetail = (from x in FDB.Inventories 
                            where x.PartNumber.Trim() == PartNumber.Trim() 
                            select new MergeItemDetail 
                            { PartNumber = x.PartNumber, Barcode = x.Barcode, ConsOH = x.ConsOHQty, Desc = x.Description,
                            OH = (double)x.OnHandQty, Cost = (double)x.LastReceivedCost, Selling = (double)x.UnitPrice,
                            InvBrand = x.InventoryCategory, InvGroup = x.InventoryGroup, InvType = x.InventoryType, LastActionDate = x.LastActionDate
                            }).FirstOrDefault();


            return mergedetail;


        }
        #endregion
        #region "inventory duplicate barcode"

        /// <summary>
        /// Returns the barcodes from InventoryBarcodeDuplicates as keys for
        /// GetBarcodeInventoryList.
        /// </summary>
        public static List<DuplicateBarcode> GetDuplicateBCList()
        {
            List<DuplicateBarcode> duplicateBarcodeList = new List<DuplicateBarcode >();
            MelvinixDataContext FDB = new MelvinixDataContext();
            // Rows with no LastReceivedDate are filled from LastSellingDate first. Without this,
            // GetBarcodeInventoryList would show the current time for them. The update is
            // written to the database every time the list is loaded.
            FDB.ExecuteCommand("UPDATE Inventory set LastReceivedDate = LastSellingDate WHERE LastReceivedDate IS NULL");
            // Distinct and OrderBy come before ToList, so they become part of the database query
            // and the barcodes come back once each, in ascending order.
            duplicateBarcodeList = (from x in FDB.InventoryBarcodeDuplicates
                                    select new DuplicateBarcode { Barcode = x.Barcode }).Distinct().OrderBy(x => x.Barcode).ToList();

            return duplicateBarcodeList;
        }

        /// <summary>
        /// Loads every inventory row whose trimmed barcode equals the trimmed argument, ordered by
        /// part number. Each row is mapped to a DuplicateItems entry together with its warehouse
        /// rows. An unknown barcode gives an empty list.
        /// </summary>
        public static List<DuplicateItems> GetBarcodeInventoryList(string Barcode)
        {
            List<DuplicateItems> duplicateItemsList = new List<DuplicateItems>();
            MelvinixDataContext FDB = new MelvinixDataContext();
            List<Inventory> inventoryList = (from x in FDB.Inventories
                                             where x.Barcode.Trim() == Barcode.Trim()
                                             orderby x.PartNumber
                                             select x).ToList();
            
            foreach (Inventory item in inventoryList)
            {
                DuplicateItems d = new DuplicateItems();
                d.Barcode = item.Barcode;
                d.Brand = item.InventoryCategory;
                d.ConsOHQty = item.ConsOHQty;
                d.Description = item.Description;
                d.Group = item.InventoryGroup;
                d.ID = item.ID;
                // When master inventory is disabled, IsInMaster is false and no master lookup is
                // made. Otherwise the lookup runs once for each row.
                d.IsInMaster = (clsDashBoard.IsMasterInventoryEnabled()) ? clsDashBoard.IsItemInMaster(item.PartNumber) : false;
                d.LastAction = item.LastActionDate;
                // When LastReceivedDate is still null, the current time is shown instead. For
                // example, both dates were null at the backfill, or the row was added after it ran.
                d.LastReceived = (item.LastReceivedDate == null) ? DateTime.Now : (DateTime)item.LastReceivedDate;
                d.LastReceivedCost = (double)item.LastReceivedCost;
                // No backfill exists for LastSellingDate, so a null here is always shown as the
                // current time.
                d.LastSelling = (item.LastSellingDate == null) ? DateTime.Now : Convert.ToDateTime(item.LastSellingDate);
                d.OnHandQty = (double)item.OnHandQty;
                d.OnOrderQty = (double)item.OnOrderQty;
                d.PartNumber = item.PartNumber;
                // Rows start unmarked for removal, and Keep copies IsInMaster. For example, of two
                // rows sharing a barcode, the one found in the master starts with Keep true and
                // the other with Keep false.
                d.Remove = false;
                d.Keep = d.IsInMaster;
                d.MasterAction = item.MasterAction;
                d.StandardCost = (double)item.StandardCost;
                d.Type = item.InventoryType;
                d.UnitPrice = (double)item.UnitPrice;
                // Gets one entry for each InventoryWarehouse row linked to the item. An item with
                // no warehouse rows keeps an empty list rather than null.
                d.WHInfo = new List<DuplicateItemsWH>();
                foreach(InventoryWarehouse w in item.InventoryWarehouses)
                {
                    DuplicateItemsWH bgw = new DuplicateItemsWH();
                    bgw.ConsOHQty = w.ConsOHQty;
                    bgw.ID = w.ID;
                    bgw.OnHandQty = (double)w.OnHandQty;
                    bgw.PartNumber = w.PartNumber;
                    bgw.WH = w.WareHouse;
                    d.WHInfo.Add(bgw);
                }
                duplicateItemsList.Add(d);
            }


            return duplicateItemsList;
        }

        #endregion

        #region "inventory duplicate itemcode"

        /// <summary>
        /// Returns the part numbers from InventoryPartNumberDuplicates, once each and in ascending
        /// order, as keys for GetItemcodeInventoryList.
        /// </summary>
        public static List<DuplicateItemCode> GetDuplicateICList()
        {
            List<DuplicateItemCode> duplicateICList = new List<DuplicateItemCode>();
            MelvinixDataContext FDB = new MelvinixDataContext();
            // Does the same LastReceivedDate backfill as GetDuplicateBCList, so
            // GetItemcodeInventoryList has that date to show.
            FDB.ExecuteCommand("UPDATE Inventory set LastReceivedDate = LastSellingDate WHERE LastReceivedDate IS NULL");
            duplicateICList = (from x in FDB.InventoryPartNumberDuplicates
                               select new DuplicateItemCode { Itemcode = x.PartNumber }).Distinct().OrderBy(x => x.Itemcode).ToList();

            return duplicateICList;
        }
        /// <summary>
        /// Builds the same mapping as GetBarcodeInventoryList, but matches on the trimmed part
        /// number instead of the barcode. All matched rows share the key up to spaces, so ordering
        /// by PartNumber mostly ties, and the database settles the order among tied rows.
        /// </summary>
        public static List<DuplicateItems> GetItemcodeInventoryList(string Itemcode)
        {
            List<DuplicateItems> duplicateItemsList = new List<DuplicateItems>();
            MelvinixDataContext FDB = new MelvinixDataContext();
            List<Inventory> inventoryList = (from x in FDB.Inventories
                                             where x.PartNumber.Trim() == Itemcode.Trim()
                                             orderby x.PartNumber
                                             select x).ToList();

            foreach (Inventory item in inventoryList)
            {
                DuplicateItems d = new DuplicateItems();
                d.Barcode = item.Barcode;
                d.Brand = item.InventoryCategory;
                d.ConsOHQty = item.ConsOHQty;
                d.Description = item.Description;
                d.Group = item.InventoryGroup;
                d.ID = item.ID;
                // Passes each row's stored part number to the master lookup. That value can differ
                // from the other rows here by leading or trailing spaces.
                d.IsInMaster = (clsDashBoard.IsMasterInventoryEnabled()) ? clsDashBoard.IsItemInMaster(item.PartNumber) : false;
                d.LastAction = item.LastActionDate;
                d.LastReceived = (item.LastReceivedDate == null) ? DateTime.Now : (DateTime)item.LastReceivedDate;
                d.LastReceivedCost = (double)item.LastReceivedCost;
                d.LastSelling = (item.LastSellingDate == null) ? DateTime.Now : Convert.ToDateTime(item.LastSellingDate);
                d.OnHandQty = (double)item.OnHandQty;
                d.OnOrderQty = (double)item.OnOrderQty;
                d.PartNumber = item.PartNumber;
                d.Remove = false;
                d.Keep = d.IsInMaster;
                d.MasterAction = item.MasterAction;
                d.StandardCost = (double)item.StandardCost;
                d.Type = item.InventoryType;
                d.UnitPrice = (double)item.UnitPrice;
                d.WHInfo = new List<DuplicateItemsWH>();
                foreach (InventoryWarehouse w in item.InventoryWarehouses)
                {
                    DuplicateItemsWH gfd = new DuplicateItemsWH();
                    gfd.ConsOHQty = w.ConsOHQty;
                    gfd.ID = w.ID;
                    gfd.OnHandQty = (double)w.OnHandQty;
                    gfd.PartNumber = w.PartNumber;
                    gfd.WH = w.WareHouse;
                    d.WHInfo.Add(gfd);
                }
                duplicateItemsList.Add(d);
            }


            return duplicateItemsList;
        }

        #endregion

        #region "alias dup"

        /// <summary>
        /// Returns each alias barcode from FindduplicatesforInventoryAlias, sorted. No date
        /// backfill runs for aliases, so their dates reach GetAliasBarcodeInventoryList as stored.
        /// </summary>
        public static List<DuplicateAliasBarcode> GetDuplicateAliasBCList()
        {
            List<DuplicateAliasBarcode> duplicateAliasBarcodeList = new List<DuplicateAliasBarcode>();
            MelvinixDataContext FDB = new MelvinixDataContext();
            duplicateAliasBarcodeList = (from x in FDB.FindduplicatesforInventoryAlias
                                    select new DuplicateAliasBarcode { AliasBarcode = x.AliasBarcode }).Distinct().OrderBy(x => x.AliasBarcode).ToList();

            return duplicateAliasBarcodeList;
        }

        /// <summary>
        /// Loads alias rows whose trimmed alias barcode matches, ordered by Alias. The description
        /// for each row comes from a separate GetItemDescription call on its item code.
        /// </summary>
        public static List<DuplicateAliasItems> GetAliasBarcodeInventoryList(string Barcode)
        {
            List<DuplicateAliasItems> duplicateAliasItemsList = new List<DuplicateAliasItems>();
            MelvinixDataContext FDB = new MelvinixDataContext();
            List<InventoryAlia> inventoryList = (from x in FDB.InventoryAlias
                                             where x.AliasBarcode.Trim() == Barcode.Trim()
                                             orderby x.Alias
                                             select x).ToList();

            foreach (InventoryAlia item in inventoryList)
            {
                DuplicateAliasItems d = new DuplicateAliasItems();
                d.ID = item.ID;
                d.Itemcode = item.Itemcode;
                d.Description = InventoryDLLINQ.GetItemDescription(item.Itemcode);
                d.Alias = item.Alias;
                d.AliasBarcode = item.AliasBarcode;
                d.Colour = item.Colour;
                d.Size = item.Size;
                d.OnHandQty = (double)item.OnHandQty;
                d.ConsOHQty = item.ConsOnHandQty;
                d.OnOrderQty = (double)item.OnOrderQty;
                // Both branches return item.LastSellingDate, so a null date stays null. The
                // DuplicateItems mappings instead show the current time for a null.
                d.LastSelling = (item.LastSellingDate == null) ? item.LastSellingDate : item.LastSellingDate;
                // Copies LastReceivedDate the same way, so a null is passed through unchanged.
                d.LastReceived = (item.LastReceivedDate == null) ? item.LastReceivedDate : item.LastReceivedDate;
                d.AltCost = (double)item.AltCost;
                d.AltSelling = (double)item.AltSelling;
                // Every row starts with no barcode change requested and "NA" as the replacement
                // alias barcode.
                d.ChangeBarcode = false;
                d.NewAliasBarcode = "NA";
                duplicateAliasItemsList.Add(d);
            }


            return duplicateAliasItemsList;
        }

        #endregion   

        #region "NO MASTER ><, ALIAS"
        /// <summary>
        /// Finds alias rows whose Itemcode matches no inventory PartNumber. The comparison is
        /// exact, with no trimming, so an alias for "ABC " counts as having no master when the
        /// inventory row is "ABC".
        /// </summary>
        public static List<AliasItemNoMaster> GetAliasesNoMaster()
        {
            // The using block disposes the context at return, after ToList has already loaded the
            // rows.
            using (MelvinixDataContext FDB = new MelvinixDataContext())
            {

                List<AliasItemNoMaster> noMasterList = new List<AliasItemNoMaster>();

                // The Any subquery sits inside Where before ToList, so the database does the
                // filtering. The projection below then runs in memory over the rows it loaded.
                var aliasItems = FDB.InventoryAlias.Where(alias => !FDB.Inventories.Any(inv => inv.PartNumber == alias.Itemcode)).ToList();

                noMasterList = (from item in aliasItems
                                select new AliasItemNoMaster
                                {
                                    Alias = item.Alias,
                                    AliasBarcode = item.AliasBarcode,
                                    Colour = item.Colour,
                                    ConsOHQty = item.ConsOnHandQty,
                                    ID = item.ID,
                                    Itemcode = item.Itemcode,
                                    OnHandQty = item.OnHandQty
                                }).ToList();



                return noMasterList;
            }
        }


        #endregion

        #region "inventory ONHAND BUT NO WAREHOUSE QTY"
        /// <summary>
        /// Returns inventory rows that have no InventoryWarehouse row with exactly the same part
        /// number. Rows are included whatever their OnHandQty, zero included.
        /// </summary>
        public static List<NoWarehouseItems> GetItemsNoWarehouseCList()
        {
            
            MelvinixDataContext FDB = new MelvinixDataContext();

            List<NoWarehouseItems> itemsNoWarehouse = new List<NoWarehouseItems>();
            
            itemsNoWarehouse = (from item in FDB.Inventories
                                where !FDB.InventoryWarehouses.Any(x => x.PartNumber == item.PartNumber)
                                select new NoWarehouseItems
                                {
                                    ID = item.ID,
                                    PartNumber= item.PartNumber,
                                    Description = item.Description,
                                    OnHandQty = (double)item.OnHandQty,
                                    ConsOHQty = item.ConsOHQty
                                }).ToList();


            return itemsNoWarehouse;


        }

        #endregion

        #region "DUPLICATE INV WAREHOUSE in MASTER"
        /// <summary>
        /// Groups warehouse rows by part number and warehouse and keeps groups with more than one
        /// row. For a group whose part number has an inventory row, that item is returned with
        /// every warehouse row in the group. Otherwise all warehouse rows for that part number are
        /// deleted. For example, if part P appears twice in warehouse W and has no inventory row,
        /// every InventoryWarehouse row for P is removed, including rows in other warehouses.
        /// </summary>
        public static List<DuplicateWHMasterItem> GetDuplicateWarehouseCList()
        {

            List<DuplicateWHMasterItem> duplicateWHList = new List<DuplicateWHMasterItem>();
            MelvinixDataContext FDB = new MelvinixDataContext();

            // ToList loads all groups before the loop starts, so deletes run inside the loop do
            // not change the groups being iterated.
            var duplicateWHInventory = (from x in FDB.InventoryWarehouses
                                            group x by new { x.PartNumber, x.WareHouse } into DList
                                            where DList.Count() > 1
                                            select DList).ToList();

                // An exception stops the loop part way through. The exception is passed on to
                // the caller, and any deletes already run stay applied.
                try
                {

                    foreach (var item in duplicateWHInventory)
                    {
                    
                        DuplicateWHMasterItem duplicateMasterItem = new DuplicateWHMasterItem();

                        // Any and the FirstOrDefault below run as two separate queries against the
                        // same part number.
                        if (FDB.Inventories.Any(x => x.PartNumber == item.Key.PartNumber))
                        {
       
                            duplicateMasterItem = (from x in FDB.Inventories
                                                   where x.PartNumber == item.Key.PartNumber
                                                   select new DuplicateWHMasterItem
                                                   {
                                                       PartNumber = x.PartNumber,
                                                       Description = x.Description,
                                                       ID = x.ID,
                                                       OnHandQty = (double)x.OnHandQty,
                                                       ConsOHQty = x.ConsOHQty,
                                                       WHInfo = new List<DuplicateWarehouseItem>()
                                                   }).FirstOrDefault();

                            // Enumerates the rows already loaded into this group, one entry per
                            // duplicate row.
                            foreach (InventoryWarehouse wh in item)
                            {
                                DuplicateWarehouseItem w = new DuplicateWarehouseItem();
                                w.ID = wh.ID;
                                w.PartNumber = wh.PartNumber;
                                w.Warehouse = wh.WareHouse;
                                w.OnHandQty = Convert.ToDouble(wh.OnHandQty);
                                w.ConsOHQty = wh.ConsOHQty;
                                duplicateMasterItem.WHInfo.Add(w);

                            }

                            duplicateWHList.Add(duplicateMasterItem);
                        }
                        else
                        {

                            // ExecuteCommand sends {0} as a query parameter built from this array;
                            // the part number is not written into the SQL text. If a part has
                            // duplicate groups in two warehouses, the second delete matches no
                            // rows.
                            object[] paramenters = { item.Key.PartNumber };

                            FDB.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE PartNumber  =  {0}", paramenters);


                        }

                    }


                }catch(Exception)
                {
                    throw;

                }

            return duplicateWHList;
        }

        

        /// <summary>
        /// Deletes one warehouse row by its ID and does nothing if no row has that ID. Inventory
        /// totals are unchanged; UpdateInventoryQty adjusts them on its own.
        /// </summary>
        public static void DeleteInventoryWHByID(int ID)
        {
            MelvinixDataContext FDB = new MelvinixDataContext();

            object[] paramenter = { ID };
            FDB.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE ID = {0}", paramenter);



        }

        /// <summary>
        /// Subtracts both quantities from the inventory row with this ID in a single statement,
        /// working on the values currently stored. For example, OnHandQty 10 with OwnQty 4 becomes
        /// 6. A negative argument raises the quantity, results can fall below zero, and each
        /// repeated call subtracts again.
        /// </summary>
        public static void UpdateInventoryQty(double OwnQty, double ConsQty, int ID)
        {
            MelvinixDataContext FDB = new MelvinixDataContext();

            object[] paramenter = { OwnQty, ConsQty, ID };
            FDB.ExecuteCommand("UPDATE Inventory set OnHandQty = OnHandQty - {0},ConsOHQty = ConsOHQty - {1}  WHERE ID = {2}", paramenter);



        }

        #endregion

     }

}
