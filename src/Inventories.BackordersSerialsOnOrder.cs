/*
 * Reads and updates inventory data through a fresh MelvinixDataContext opened per call, covering
 * back-order lines, serial numbers, item master rows and per-warehouse rows, each looked up by
 * part, serial or order keys. Update methods load the first matching row, change fields on the
 * tracked entity and call SubmitChanges before the context is disposed.
 * UpdateInventoryOOQtyFromWarehouse ties two levels together: it totals the on-order quantities of
 * an item's warehouse rows and writes that total to the item's own on-order quantity through
 * UpdateInventoryOOQty.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq.SqlClient;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using melvinix;

namespace MiraLin
{
    public partial class Inventories
    {
        #region Item Backorders
            /// <summary>
            /// Joins back-order headers to their lines on BONumber and returns one ItemBackOrders
            /// per line whose part number matches, so one back order with two matching lines gives
            /// two entries that repeat the header's customer and order details.
            /// </summary>
            public static List<ItemBackOrders> GetItemBOrders(string Partnumber)
            {
                List<ItemBackOrders> myOrders = new List<ItemBackOrders>();

                // With no braces, the using covers only the assignment below, so ToList must run
                // inside it to pull rows before the context is disposed.
                using (var fdc = new MelvinixDataContext())

                myOrders = (from T in fdc.InventoryBackOrders
                                join B in fdc.InventoryBackOrderLines on T.BONumber equals B.BONumber
                                where B.PartNumber == Partnumber
                                select new ItemBackOrders()
                                {
                                    BODate =Convert.ToDateTime(T.BODate),
                                    BOnumber = T.BONumber,
                                    CustName = T.CustomerName,
                                    CustNo = T.CustomerNumber,
                                    DeliveredDate = Convert.ToDateTime(B.DeliverDate),
                                    GRVDate = Convert.ToDateTime(B.GRVDate),
                                    GRVNo = B.GRVNumber,
                                    InvoiceNo = B.InvoiceNumber,
                                    OrderDate = Convert.ToDateTime(B.OrderPlacedDate),
                                    PONo = T.OrderNumber,
                                    Received = Convert.ToInt32(B.ReceivedQty),
                                    Required = Convert.ToInt32(B.RequiredQty),
                                    ExpectedDate = Convert.ToDateTime(B.ExpectedDate),
                                    RequiredDate = Convert.ToDateTime(B.ExpectedDate)
                                }).ToList();

                return myOrders;
            }
        #endregion

        #region Inventory Serial

            /// <summary>
            /// Returns the part number of the first serial row with this serial number, or null
            /// when no row matches.
            /// </summary>
            public static string GetItemPartNumberFromInvSerials(string SerialNumber)
            {
                string Result = "000000000000";

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    Result = (from T in fdc.InventorySerialNumbers
                                where T.SerialNumber == SerialNumber
                                select T.PartNumber).FirstOrDefault<string>();
                }

                return Result;
            }

            /// <summary>
            /// Returns every serial row with this serial number, not just the first, so duplicates
            /// show up as more than one entry; TransStore is cast straight from the column, and
            /// FARegID goes through Convert.ToInt32.
            /// </summary>
            public static List<SerialItemForSaleList> IsSerialItemForSale(string SerialNumber)
            {
                List<SerialItemForSaleList> Result = new List<SerialItemForSaleList>();

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    Result = (from T in fdc.InventorySerialNumbers
                                where T.SerialNumber == SerialNumber
                                select new SerialItemForSaleList()
                                {
                                    ObjectType = T.Objecttype,
                                    Partnumber = T.PartNumber,
                                    SerialNumber = T.SerialNumber,
                                    TransStore = (bool)T.TransStore,
                                    FARegID = Convert.ToInt32(T.FARegID)
                                }).ToList<SerialItemForSaleList>();
                }

                return Result;
            }

            /// <summary>
            /// Returns the barcode of the first item whose part number matches, or null when no
            /// item matches.
            /// </summary>
            public static string GetItemBarcodeSerial(string PartNumber)
            {
                string Result = "NOT FOUND";

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    
                    Result = (from T in fdc.Inventories
                                where T.PartNumber == PartNumber
                                select T.Barcode).FirstOrDefault<string>();
                }

                return Result;
            }

            /// <summary>
            /// All four keys must match for a serial row to be found; only the first such row gets
            /// the cost and received date, even if several match.
            /// </summary>
            public static void UpdateInvSerialNumCostDate(string OrderNumber, string GRVNumber, string WH, string ItemCode, double Cost, DateTime ThisDate)
            {
                InventorySerialNumber updateSerial = new InventorySerialNumber();

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    updateSerial = (from T in fdc.InventorySerialNumbers
                                        where T.OrderNumber == OrderNumber && T.GRVNumber == GRVNumber && T.Warehouse == WH && T.PartNumber == ItemCode
                                        select T).FirstOrDefault<InventorySerialNumber>();

                    updateSerial.CostPrice = Cost;
                    updateSerial.ObjectReceived = Convert.ToDateTime(ThisDate);

                    // The row came from this same context, so it is tracked and SubmitChanges
                    // writes both changed fields.
                    fdc.SubmitChanges();
                }
            }
        #endregion

        #region Update Inventory

            /// <summary>
            /// Writes one cost into both StandardCost and LastReceivedCost, and stamps the received
            /// date, on the first item with this part number.
            /// </summary>
            public static void UpdateInventorySCLastRC(string ItemCode, double Cost, DateTime ThisDate)
            {
                Inventory updateInv = new Inventory();

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    updateInv = (from T in fdc.Inventories
                                    where T.PartNumber == ItemCode
                                    select T).FirstOrDefault<Inventory>();

                    updateInv.StandardCost = Cost;
                    updateInv.LastReceivedCost = Cost;
                    updateInv.LastReceivedDate = ThisDate;

                    fdc.SubmitChanges();
                }
            }

            /// <summary>
            /// Moves one warehouse's on-order quantity up or down by OOQty, picking the row by part
            /// number and warehouse code.
            /// </summary>
            public static void UpdateInventoryWarehouseOOQty(string Itemcode, double OOQty, string WH, string AddOrMinus)
            {
                InventoryWarehouse updateInvWH = new InventoryWarehouse();

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    updateInvWH = (from T in fdc.InventoryWarehouses
                                    where T.PartNumber == Itemcode && T.WareHouse == WH
                                        select T).FirstOrDefault<InventoryWarehouse>();

                    // Only a value that trims to "-" subtracts; null, "+" or any other text adds.
                    bool isMinus = AddOrMinus != null && AddOrMinus.Trim() == "-";
                    // A null stored quantity counts as zero, e.g. null with OOQty 5 and "-" stores
                    // -5, while 3 with OOQty 2 and "+" stores 5.
                    updateInvWH.OnOrderQty = (updateInvWH.OnOrderQty ?? 0) + (isMinus ? -OOQty : OOQty);

                    fdc.SubmitChanges();
                }
            }

            /// <summary>
            /// Rebuilds the item's total on-order quantity from its warehouse rows, so it should
            /// run after warehouse quantities change to keep the item in step.
            /// </summary>
            public static void UpdateInventoryOOQtyFromWarehouse(string Partnumber)
            {
                List<InventoryWarehouse> updateWH = new List<InventoryWarehouse>();
                
                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    updateWH = (from T in fdc.InventoryWarehouses
                                where T.PartNumber == Partnumber
                                select T).ToList<InventoryWarehouse>();

                    double QtyOnOrder = 0;

                    // Rows with a null on-order quantity add nothing, e.g. rows of 3, null and 2
                    // give 5.
                    foreach (InventoryWarehouse IWH in updateWH)
                    {
                        if (IWH.OnOrderQty.HasValue)
                        {
                            // The nullable value goes through its string form and back to double.
                            QtyOnOrder = QtyOnOrder + Convert.ToDouble(IWH.OnOrderQty.ToString());
                        }
                        else
                        {
                            QtyOnOrder = QtyOnOrder + 0;
                        }
                    }

                    // UpdateInventoryOOQty opens its own context; nothing is submitted on this
                    // one, since its warehouse rows were only read.
                    UpdateInventoryOOQty(Partnumber, QtyOnOrder);
                }

            }

            /// <summary>
            /// Overwrites, rather than adds to, the on-order quantity of the first item with this
            /// part number.
            /// </summary>
            public static void UpdateInventoryOOQty(string Itemcode, double ThisQty)
            {
                Inventory updateInv = new Inventory();

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    updateInv = (from T in fdc.Inventories
                                    where T.PartNumber == Itemcode
                                select T).FirstOrDefault<Inventory>();

                    updateInv.OnOrderQty = ThisQty;

                    fdc.SubmitChanges();
                }
            }

            /// <summary>
            /// FirstOrDefault on bool yields false when no item matches, so an unknown part reads
            /// the same as a non-serialised one.
            /// </summary>
            public static bool IsSerialInvItem(string Itemcode)
            {
                bool Result = false;

                using (MelvinixDataContext ddc = new MelvinixDataContext())
                {
                    Result = (from T in ddc.Inventories
                                where T.PartNumber == Itemcode
                                select Convert.ToBoolean(T.Serialised)).FirstOrDefault<bool>();
                }

                return Result;
            }

            /// <summary>
            /// Returns the group of the first matching item, or null when no item matches.
            /// </summary>
            public static string GetInventoryItemGroup(string Partnumber)
            {
                
                string Result = "";

                using (MelvinixDataContext ddc = new MelvinixDataContext())
                {
                    Result = (from T in ddc.Inventories
                              where T.PartNumber == Partnumber
                              select T.InventoryGroup).FirstOrDefault<string>();
                }

                return Result;
            }
            
            /// <summary>
            /// Returns one row per warehouse that stocks the part, for display or selection, with
            /// Remove and Select starting false.
            /// </summary>
            public static List<ItemInvWarehouse> GetItemWareHouses(string Partnumber)
            {
                List<ItemInvWarehouse> myWH = new List<ItemInvWarehouse>();

                using (MelvinixDataContext fdc = new MelvinixDataContext())
                {
                    myWH = (from T in fdc.InventoryWarehouses
                            where T.PartNumber == Partnumber
                                select new ItemInvWarehouse()
                                {
                                     ID = T.ID,
                                     Active = Convert.ToBoolean(T.Active),
                                     ConsOHqty = T.ConsOHQty,
                                     OnHandQty = (double)T.OnHandQty,
                                     OnOrderQty = (double)(T.OnOrderQty ?? 0),
                                     Remove = false,
                                     Select = false,
                                     Warehouse = T.WareHouse.Trim().ToUpper()
                                }).OrderBy(x => x.Warehouse).ToList<ItemInvWarehouse>();
                }

                return myWH;
            }
        #endregion
    }
}
