/*
 * Maps rows of dbo.Inventory to entity objects for LINQ to SQL, the type the inventory queries run
 * against. Each property marked Column binds to the column of the same name, with nullable types
 * where the column may hold null. Two association properties link an item to its alias rows and
 * its warehouse rows by matching PartNumber on both sides, so queries can reach those rows from an
 * item.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.Inventory")]
    public partial class Inventory
    {
        [Column] public string AccountCode { get; set; }
        [Column] public bool Active { get; set; }
        [Column] public bool Alert { get; set; }
        [Column] public string AltCode { get; set; }
        [Column] public bool BOM { get; set; }
        [Column] public string Barcode { get; set; }
        [Column] public bool BarcodeChanged { get; set; }
        [Column] public string BarcodeImage { get; set; }
        [Column] public bool Category { get; set; }
        [Column] public bool Clearance { get; set; }
        [Column] public string Cloth { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public DateTime? CommissionDateFrom { get; set; }
        [Column] public DateTime? CommissionDateTo { get; set; }
        [Column] public double CommissionPerc { get; set; }
        [Column] public double ConsOHQty { get; set; }
        [Column] public double ConsOOQty { get; set; }
        [Column] public bool CoreItem { get; set; }
        [Column] public double Counted { get; set; }
        [Column] public DateTime? DateFromInv { get; set; }
        [Column] public DateTime DateFromWeb { get; set; }
        [Column] public bool Deleted { get; set; }
        [Column] public string Description { get; set; }
        [Column] public bool Discontinued { get; set; }
        [Column] public string FAAction { get; set; }
        [Column] public int FACalibreCode { get; set; }
        [Column] public string FAModel { get; set; }
        [Column] public string FAType { get; set; }
        /// <summary>
        /// ID is the primary key and is generated by the database, so on insert its value comes
        /// back from the database rather than from the object.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public double ImportDutyPercentage { get; set; }
        [Column] public bool Imported { get; set; }
        [Column] public double InternationalCost { get; set; }
        [Column] public string InventoryCategory { get; set; }
        [Column] public string InventoryGroup { get; set; }
        [Column] public string InventoryGroupAlt2 { get; set; }
        [Column] public string InventoryGroupAlt3 { get; set; }
        [Column] public string InventoryType { get; set; }
        [Column] public bool IsWholesale { get; set; }
        [Column] public bool ItemcodeChanged { get; set; }
        [Column] public string ItemcodeFrom { get; set; }
        [Column] public bool? LabourItem { get; set; }
        [Column] public int LabourTime { get; set; }
        [Column] public DateTime LastActionDate { get; set; }
        [Column] public double? LastReceivedCost { get; set; }
        [Column] public DateTime? LastReceivedDate { get; set; }
        [Column] public DateTime? LastSellingDate { get; set; }
        [Column] public string Location { get; set; }
        /// <summary>
        /// LotSize is nullable, so filters written as == true treat null the same as false.
        /// </summary>
        [Column] public bool? LotSize { get; set; }
        [Column] public decimal MarkUpPerc { get; set; }
        [Column] public bool Markup { get; set; }
        [Column] public bool MasterAction { get; set; }
        [Column] public bool Metal { get; set; }
        [Column] public bool? NonStockItem { get; set; }
        [Column] public bool NotTally { get; set; }
        [Column] public string Notes { get; set; }
        /// <summary>
        /// OnHandQty may be null, and the alias lists turn null into 0; ConsOHQty is not nullable
        /// and is copied as it is.
        /// </summary>
        [Column] public double? OnHandQty { get; set; }
        [Column] public double? OnOrderQty { get; set; }
        [Column] public bool Other { get; set; }
        /// <summary>
        /// PartNumber, not ID, is the key both associations join on, so changing it changes which
        /// alias and warehouse rows belong to the item.
        /// </summary>
        [Column] public string PartNumber { get; set; }
        [Column] public byte[] Picture { get; set; }
        [Column] public bool Posted { get; set; }
        [Column] public bool PublishWeb { get; set; }
        [Column] public double ReOrderPoint { get; set; }
        [Column] public double ReOrderQty { get; set; }
        [Column] public bool SellingChanged { get; set; }
        [Column] public bool? Serialised { get; set; }
        [Column] public bool SetAmt { get; set; }
        [Column] public string Sise { get; set; }
        [Column] public double SpecialPrice { get; set; }
        [Column] public DateTime? SpecialPriceFromDate { get; set; }
        [Column] public DateTime? SpecialPriceToDate { get; set; }
        [Column] public string Specifications { get; set; }
        [Column] public bool Standard { get; set; }
        [Column] public double? StandardCost { get; set; }
        [Column] public string Supplier { get; set; }
        [Column] public string TaxType { get; set; }
        [Column] public byte[] Thumbnail { get; set; }
        [Column] public double TransportCostPerc { get; set; }
        [Column] public string Unit { get; set; }
        [Column] public double? UnitPrice { get; set; }
        [Column] public double Units { get; set; }
        /// <summary>
        /// WebActive is not nullable; the alias list queries keep only items where it is false.
        /// </summary>
        [Column] public bool WebActive { get; set; }
        [Column] public double WebPrice { get; set; }
        [Column] public double WholesalePrice { get; set; }
        [Column] public string Whs { get; set; }
        [Column] public bool Wood { get; set; }
        /// <summary>
        /// The backing set is created when the object is built, so InventoryAlias is never null and
        /// an item without aliases yields an empty set.
        /// </summary>
        private EntitySet<InventoryAlia> _InventoryAlias = new EntitySet<InventoryAlia>();
        /// <summary>
        /// The setter hands the new items to Assign, which replaces the contents of the existing
        /// set instead of swapping the field, so the same set instance stays in place.
        /// </summary>
        [Association(Storage = "_InventoryAlias", ThisKey = "PartNumber", OtherKey = "PartNumber")]
        public EntitySet<InventoryAlia> InventoryAlias { get { return this._InventoryAlias; } set { this._InventoryAlias.Assign(value); } }
        /// <summary>
        /// Warehouses follow the same pattern: a set that always exists, joined on PartNumber,
        /// whose contents Assign replaces.
        /// </summary>
        private EntitySet<InventoryWarehouse> _InventoryWarehouses = new EntitySet<InventoryWarehouse>();
        [Association(Storage = "_InventoryWarehouses", ThisKey = "PartNumber", OtherKey = "PartNumber")]
        public EntitySet<InventoryWarehouse> InventoryWarehouses { get { return this._InventoryWarehouses; } set { this._InventoryWarehouses.Assign(value); } }
    }
}
