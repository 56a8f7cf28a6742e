/*
 * Plain data-carrier classes, nested in Inventories, for item alias analysis, purchase order, GRV
 * and CCV filter lists, merged and duplicate item checks, cost analysis, stock levels and stock
 * transfer lines. Apart from a few constructors, they hold no logic. Some types nest others
 * through child lists: InventoryAliasAnalysisList holds ItemAnalysis rows, GRVFilterItem holds
 * GRVFilterItemList rows that hold GRVCalcItem rows, MergedItemMasterList holds MergedItem rows,
 * and DuplicateItems and DuplicateWHMasterItem hold per-warehouse rows. No type shares state with
 * another and none needs its members set in any order.
 */
using System;
using System.Collections.Generic;
using MelvinixDataLib;
using MiraLin;
using DevExpress;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MiraLin
{
    public partial class Inventories
    {
        public partial class AliasItemList //Alias List in the Item Analysis
        {
            /// <summary>
            /// Adds this one member to the partial AliasItemList; like every double here it reads 0
            /// until a caller sets it.
            /// </summary>
            public double AliasConsOH { get; set; }
        }

        /// <summary>
        /// One alias row in the analysis, carrying both a plain OnHand and a ConsOnHand figure plus
        /// its own list of ItemAnalysis rows.
        /// </summary>
        public class InventoryAliasAnalysisList
        {
            public string MasterItemCode { get; set; }
            public string Alias { get; set; }
            public string AliasBarcode { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public double OnHand { get; set; }
            public double ConsOnHand { get; set; }
            public double AnalisedQty { get; set; }
            public double WHTotalQty { get; set; }
            /// <summary>
            /// Public setter, so a caller can replace the list the constructor creates, including
            /// with null, after which Add on it throws.
            /// </summary>
            public List<ItemAnalysis> IA { get; set; }

            public InventoryAliasAnalysisList()
            {
                // The list is created up front so callers can Add rows straight after construction
                // without a null check; with an object initializer the constructor runs first, so
                // an initializer that sets IA replaces this list.
                this.IA = new List<ItemAnalysis>();
            }
        }

        /// <summary>
        /// Holds one warehouse's on-hand figure beside a separate all-warehouse figure; neither is
        /// computed from the other here.
        /// </summary>
        public class AliasWHList //Alias Warehouse List in the Item Analysis
        {
            public string AliasWareHouse { get; set; }
            public double AliasWareHouseOH { get; set; }
            public double AllAliasWareHouseOH { get; set; }
        }

        /// <summary>
        /// A flat row for a purchase order list: dates, exclusive and inclusive amounts, and four
        /// status flags.
        /// </summary>
        public class POFilterItem //PO List in the Purchase Order Screen
        {
            public string OrderNumber { get; set; }
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public DateTime OrderDate { get; set; }
            public DateTime EDDate { get; set; }
            public double Exclusive { get; set; }
            public double Inclusive { get; set; }
            public string User { get; set; }
            /// <summary>
            /// Closed, Completed, GRV and Cancelled are independent flags, and nothing in the class
            /// stops more than one of them being true at once.
            /// </summary>
            public bool Closed { get; set; }
            public bool Completed { get; set; }
            public bool GRV { get; set; }
            public bool Cancelled { get; set; }
            public string StockList { get; set; }
        }

        /// <summary>
        /// Wraps a single string, so a list of supplier numbers can be handled as objects with a
        /// named property.
        /// </summary>
        public class SupplierNumber
        {
            public string SupplierNum { get; set; }
        }

        /// <summary>
        /// Header row of a three-level tree: each GRVFilterItem holds GRVFilterItemList rows in
        /// FilterItems, and each of those holds GRVCalcItem rows in ItemsDetail.
        /// </summary>
        public class GRVFilterItem
        {
            public DateTime GRVDate { get; set; }
            public string GRVNumber { get; set; }
            public string OrderNumber { get; set; }
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string ByUser { get; set; }
            public double Exclusive { get; set; }
            public double Inclusive { get; set; }
            public double TotalSalesPerc { get; set; }
            public bool POPO { get; set; }
            public List<GRVFilterItemList> FilterItems { get; set; }

            public GRVFilterItem()
            {
                // Created empty, like the other child lists in this file, so the tree can be
                // filled by Add calls alone.
                this.FilterItems = new List<GRVFilterItemList>();
            }
        }

        /// <summary>
        /// Middle level of the GRV tree, holding totals per Type; its figures are plain stored
        /// values and nothing here sums them from ItemsDetail.
        /// </summary>
        public class GRVFilterItemList
        {
            public string Type { get; set; }
            public double GRVAmount { get; set; }
            public double GRVQty { get; set; }
            public double SalesQty { get; set; }
            public double SalesCost { get; set; }
            public double IBTQty { get; set; }
            public double IBTTotal { get; set; }
            public double CCVQty { get; set; }
            public double CCVTotal { get; set; }
            public double TotalOutCost { get; set; }
            public double GRVOutsAmount { get; set; }
            public double TotalCostToRemove { get; set; }
            public double SalesPerc { get; set; }
            public List<GRVCalcItem> ItemsDetail { get; set; }

            public GRVFilterItemList()
            {
                this.ItemsDetail = new List<GRVCalcItem>();
            }
        }

        /// <summary>
        /// Leaf level of the GRV tree, one row per item; ItemCode and AliasItemCode sit side by
        /// side and IsAlias is a separate flag that the class does not tie to whether AliasItemCode
        /// is set.
        /// </summary>
        public class GRVCalcItem
        {
            public string ItemCode { get; set; }
            public string AliasItemCode { get; set; }
            public string InventoryType { get; set; }
            public double GRVTotal { get; set; }
            public double GRVQty { get; set; }
            public double SalesQty { get; set; }
            public double SalesTotal { get; set; }
            public double IBTQty { get; set; }
            public double IBTTotal { get; set; }
            public double CCVQty { get; set; }
            public double CCVTotal { get; set; }
            public bool IsAlias { get; set; }
            public double GRVOutsAmount { get; set; } //Total Out minus selling value
            public double SalesPerc { get; set; } //Sales as % of GRV amount
            public double OnHandQty { get; set; }
            public double Cost { get; set; }
            public string Description { get; set; }
            public double CurrentOHQty { get; set; }
            public double TotalCostToRemove { get; set; } //Only for report and export total cost for grv - total out
        }

        /// <summary>
        /// One flat row that repeats the GRVDate, GRVNumber and SupplierName header fields of
        /// GRVFilterItem together with every GRVCalcItem field except TotalCostToRemove, followed
        /// by extra report-only values.
        /// </summary>
        public class GRVExportItem
        {
            public DateTime GRVDate { get; set; }
            public string GRVNumber { get; set; }
            public string SupplierName { get; set; }
            public string ItemCode { get; set; }
            public string AliasItemCode { get; set; }
            public string InventoryType { get; set; }
            public double GRVTotal { get; set; }
            public double GRVQty { get; set; }
            public double SalesQty { get; set; }
            public double SalesTotal { get; set; }
            public double IBTQty { get; set; }
            public double IBTTotal { get; set; }
            public double CCVQty { get; set; }
            public double CCVTotal { get; set; }
            public bool IsAlias { get; set; }
            public double GRVOutsAmount { get; set; } //Total Out minus selling value
            public double SalesPerc { get; set; } //Sales as % of GRV amount
            public double OnHandQty { get; set; }
            public double Cost { get; set; }
            public string Description { get; set; }
            public double CurrentOHQty { get; set; }
            public bool IsLicensed { get; set; } //For report - Removes
            public int OrderCount { get; set; } //For report - Removes
            /// <summary>
            /// Unlike the double quantities elsewhere, QtyToInvoice and OrderCount are int, so a
            /// double value must be cast to store here, which drops any fraction (for example 2.7
            /// becomes 2).
            /// </summary>
            public int QtyToInvoice { get; set; } //For report - Removes
            /// <summary>
            /// Nullable, so a missing date reads as null here, whereas the non-nullable dates
            /// elsewhere in this file read as DateTime.MinValue when never set.
            /// </summary>
            public DateTime? LastInvoiceDate { get; set; } //For report - Removes
            public DateTime? LastIBTDate { get; set; } //For report - Removes
            public double TotalGRVQty { get; set; } //For report - Adjustments
            public double TotalCCVQty { get; set; } //For report - Removes
            public double TotalOut { get; set; } //For report and export total cost for grv - total out
            public double TotalRemainder { get; set; } //For report - Removes
            public double TotalReturnCost { get; set; } //For report Returns
        }

        /// <summary>
        /// Both dates are non-nullable, so a caller cannot tell "never set" from a real date except
        /// by comparing with DateTime.MinValue.
        /// </summary>
        public class ItemActivityDates
        {
            public DateTime LastSellingDate { get; set; }
            public DateTime LastIBTDate { get; set; }
        }

        /// <summary>
        /// A flat row for a CCV list; Closed, Processed and Cancelled are independent flags like
        /// those in POFilterItem.
        /// </summary>
        public class CCVFilterItem
        {
            public DateTime CCVDate { get; set; }
            public string CCVNumber { get; set; }
            public string CCVType { get; set; }
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public double Inclusive { get; set; }
            public string User { get; set; }
            public bool Closed { get; set; }
            public bool Processed { get; set; }
            public bool Cancelled { get; set; }
        }

        /// <summary>
        /// Groups the MergedItem rows kept under one PartNumber; the grouping comes only from list
        /// membership.
        /// </summary>
        public class MergedItemMasterList //List in the Item Analysis
        {
            public string PartNumber { get; set; }      
            public List<MergedItem> MItems { get; set; }

            public MergedItemMasterList()
            {
                this.MItems = new List<MergedItem>();
            }
        }

        /// <summary>
        /// ID is an int key stored with the alternate part number and barcode; nothing here checks
        /// it against any other record.
        /// </summary>
        public class MergedItem //Merge Items List in the Item Analysis
        {
            public string AltPartNumber { get; set; }
            public string AltBarcode { get; set; }
            public int ID { get; set; }
        }

        /// <summary>
        /// Detail row for a merge view, with both OH and ConsOH quantities and the item's group,
        /// type and brand as plain strings.
        /// </summary>
        public class MergeItemDetail //Merge Details
        {
            public string PartNumber { get; set; }
            public string Desc { get; set; }
            public string Barcode { get; set; }
            public double OH { get; set; }
            public double ConsOH { get; set; }
            public double Cost { get; set; }
            public double Selling { get; set; }
            public string InvGroup { get; set; }
            public string InvType { get; set; }
            public string InvBrand { get; set; }
            public DateTime LastActionDate { get; set; }
        }

        /// <summary>
        /// One candidate row in a duplicate-item check, with quantities, costs, prices, dates and
        /// the flags a user sets for it.
        /// </summary>
        public class DuplicateItems
        {
            public int ID { get; set; }
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public double OnOrderQty { get; set; }
            public double OnHandQty { get; set; }
            public double StandardCost { get; set; }
            public double LastReceivedCost { get; set; }
            public double UnitPrice { get; set; }
            public double ConsOHQty { get; set; }
            public string Group { get; set; }
            public string Type { get; set; }
            public string Brand { get; set; }
            public DateTime LastSelling { get; set; }
            public DateTime LastReceived { get; set; }
            public DateTime LastAction { get; set; }
            public bool IsInMaster { get; set; }
            /// <summary>
            /// Remove, Keep and MasterAction are separate booleans with no link between them, so a
            /// row can carry Remove and Keep together unless the caller prevents it.
            /// </summary>
            public bool Remove { get; set; }
            public bool Keep { get; set; }
            public bool MasterAction { get; set; }
            /// <summary>
            /// Each child row repeats ID and PartNumber, but the parent-child link is only
            /// membership in this list; nothing here checks that the repeated values match the
            /// parent.
            /// </summary>
            public List<DuplicateItemsWH> WHInfo { get; set; }

            public DuplicateItems()
            {
                this.WHInfo = new List<DuplicateItemsWH>();
            }
        }

        /// <summary>
        /// Per-warehouse quantities for one DuplicateItems row, with WH naming the warehouse.
        /// </summary>
        public class DuplicateItemsWH
        {
            public int ID { get; set; }
            public string PartNumber { get; set; }
            public string WH { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHQty { get; set; }
        }

        /// <summary>
        /// DuplicateBarcode, DuplicateItemCode and DuplicateAliasBarcode each wrap one string so
        /// results can be bound as lists of objects.
        /// </summary>
        public class DuplicateBarcode
        {
            public string Barcode { get; set; }
        }

        public class DuplicateItemCode
        {
            public string Itemcode { get; set; }
        }

        public class DuplicateAliasBarcode
        {
            public string AliasBarcode { get; set; }
        }

        /// <summary>
        /// Row for a duplicate alias check, carrying the alias's colour, size, quantities,
        /// alternate cost and selling, and a barcode-change request.
        /// </summary>
        public class DuplicateAliasItems
        {
            public int ID { get; set; }
            public string Itemcode { get; set; }
            public string Description { get; set; }
            public string Alias { get; set; }
            public string AliasBarcode { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHQty { get; set; }
            public double OnOrderQty { get; set; }
            public DateTime LastSelling { get; set; }
            public DateTime LastReceived { get; set; }
            public double AltCost { get; set; }
            public double AltSelling { get; set; }
            /// <summary>
            /// ChangeBarcode and NewAliasBarcode are stored separately; the class does not clear
            /// NewAliasBarcode when ChangeBarcode is false, so readers must check the flag first.
            /// </summary>
            public bool ChangeBarcode { get; set; }
            public string NewAliasBarcode { get; set; }
        }

        /// <summary>
        /// An alias row with its own Itemcode, Alias and barcode fields but no list or reference to
        /// a master item object.
        /// </summary>
        public class AliasItemNoMaster
        {
            public int ID { get; set; }
            public string Itemcode { get; set; }
            public string Alias { get; set; }
            public string AliasBarcode { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHQty { get; set; }
        }

        /// <summary>
        /// Master row for a warehouse duplicate check, holding its per-warehouse rows in WHInfo,
        /// which is created empty in the constructor.
        /// </summary>
        public class DuplicateWHMasterItem
        {
            public int ID { get; set; }
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHQty { get; set; }
            public List<DuplicateWarehouseItem> WHInfo { get; set; }

            public DuplicateWHMasterItem()
            {
                this.WHInfo = new List<DuplicateWarehouseItem>();
            }
        }

        /// <summary>
        /// One warehouse's quantities for a part; it also repeats ID and PartNumber with no check
        /// against the owning master row.
        /// </summary>
        public class DuplicateWarehouseItem
        {
            public int ID { get; set; }
            public string PartNumber { get; set; }
            public string Warehouse { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHQty { get; set; }
        }

        /// <summary>
        /// A flat row with the same quantity fields as a master row but without any warehouse list
        /// or warehouse name.
        /// </summary>
        public class NoWarehouseItems
        {
            public int ID { get; set; }
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHQty { get; set; }
        }
        
        /// <summary>
        /// Cost and selling figures for one item side by side, plus last received, selling and
        /// action dates.
        /// </summary>
        public class ItemCostAnalysis
        {
            public int ID { get; set; }
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public double StandardCost { get; set; }
            public double LastReceivedCost { get; set; }
            public double LastGRVCost { get; set; }
            public double Selling { get; set; }
            public double LastSelling { get; set; }
            /// <summary>
            /// CostVariance and SellingVariance are stored flags; nothing in the class derives them
            /// from the cost and selling fields beside them.
            /// </summary>
            public bool CostVariance { get; set; }
            public bool SellingVariance { get; set; }
            public double OnHand { get; set; }
            public DateTime LastReceivedDate { get; set; }
            public DateTime LastSellingDate { get; set; }
            public DateTime LastActionDate { get; set; }
        }

        /// <summary>
        /// Pairs an item code with an IsAlias flag, so one list can carry both alias and non-alias
        /// codes.
        /// </summary>
        public class LRDUpdate
        {
            public string ItemCode { get; set; }
            public bool IsAlias { get; set; }
        }

        /// <summary>
        /// Same shape as MergeItemDetail plus IsAlias and CreateDate.
        /// </summary>
        public class CanDelete
        {
            public string PartNumber { get; set; }
            public string Desc { get; set; }
            public string Barcode { get; set; }
            public double OH { get; set; }
            public double ConsOH { get; set; }
            public double Cost { get; set; }
            public double Selling { get; set; }
            public string InvGroup { get; set; }
            public string InvType { get; set; }
            public string InvBrand { get; set; }
            public bool IsAlias { get; set; }
            public DateTime CreateDate { get; set; }
            public DateTime LastActionDate { get; set; }
        }

        /// <summary>
        /// One stock row per item or alias, with monthly selling quantities, stock and order
        /// levels, reorder figures and ratios.
        /// </summary>
        public class Stock
        {
            public string ItemCode {get; set;}                      
            public bool IsAlias {get; set;}                       
            public string AliasItemCode {get; set;}               
            /// <summary>
            /// Twelve separate monthly fields, SellingQtyYM1 to SellingQtyYM12, rather than an
            /// array, so code that walks the months must name each property.
            /// </summary>
            public double SellingQtyYM1 {get; set;}               
            public double SellingQtyYM2 {get; set;}               
            public double SellingQtyYM3 {get; set;}               
            public double SellingQtyYM4 {get; set;}               
            public double SellingQtyYM5 {get; set;}               
            public double SellingQtyYM6 {get; set;}               
            public double SellingQtyYM7 {get; set;}               
            public double SellingQtyYM8 {get; set;}               
            public double SellingQtyYM9 {get; set;}               
            public double SellingQtyYM10 {get; set;}                
            public double SellingQtyYM11 {get; set;}                
            public double SellingQtyYM12 {get; set;}                
            /// <summary>
            /// A stored value, not computed from the twelve monthly fields, so nothing here keeps
            /// it equal to their sum.
            /// </summary>
            public double SellingQtyTotal {get; set;}               
            public double StockOnHand {get; set;}                 
            public double StockOnOrder {get; set;}                
            /// <summary>
            /// ROQ1 to ROQ6 and ROQ12 are separate stored values, with no ROQ7 to ROQ11 properties
            /// in the class.
            /// </summary>
            public double ROL {get; set;}                
            public double ROQ1 {get; set;}               
            public double ROQ2 {get; set;}               
            public double ROQ3 {get; set;}               
            public double ROQ4 {get; set;}               
            public double ROQ5 {get; set;}               
            public double ROQ6 {get; set;}               
            public double ROQ12 {get; set;}              
            public double OverStock {get; set;}            
            public double StockTurnRatio {get; set;}      
            public double InventoryDaysRatio {get; set;}    
        }


        /// <summary>
        /// One line of a stock transfer; it can describe a plain item, an alias or a serial item,
        /// each marked only by its own flag.
        /// </summary>
        public class StockTransferLine
        {
            public string ItemCode { get; set; }//Code of the Item Record
            public string Barcode { get; set; }
            public string Description { get; set; }
            public double Qty { get; set; }//Quantity Transfered
            public bool IsAlias { get; set; } //Is this an Alias
            public string Colour { get; set; } //Colour
            public string Size { get; set; } //Size
            /// <summary>
            /// Spelled AliasItemcode with a lowercase c, unlike AliasItemCode in the GRV classes;
            /// binding or mapping by property name must use this exact spelling, since C# names are
            /// case-sensitive.
            /// </summary>
            public string AliasItemcode { get; set; } //The Alias Record
            /// <summary>
            /// IsSerialItem and SerialNumber are separate, and IsCons is a flag beside the
            /// Warehouse string; the class keeps no rule linking any of them.
            /// </summary>
            public bool IsSerialItem { get; set; }
            public string SerialNumber { get; set; }
            public bool IsCons { get; set; }
            public string Warehouse { get; set; }
        }
    }
}
