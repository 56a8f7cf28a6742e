/*
 * Declares LINQ to SQL entities for branch tables, most mapping one table each with a
 * database-generated integer ID. InventoryWG is instead keyed by ItemCode and reaches its
 * BranchInventoryWG rows through an association on ItemCode. The sales, credit, GRV and CCV WG
 * classes carry a BranchInventoryWG property with no mapping attribute, so queries never fill it
 * and it holds only what code assigns.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MiraLin
{
    // Entities of the branch dashboard database (DashBoardDataContext, TelvoZo) that the first
    // commit's BranchInventoryWG, BranchCredit and GRVLineDB classes stand beside.

    [Table(Name = "dbo.BranchConnection")]
    public partial class BranchConnection
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int BranchID { get; set; }
        [Column] public string BranchName { get; set; }
        [Column] public string ConnectionString { get; set; }
    }

    [Table(Name = "dbo.BranchInventory")]
    public partial class BranchInventory
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int BranchID { get; set; }
        [Column] public string ItemCode { get; set; }
        [Column] public double OnHandQty { get; set; }
    }

    [Table(Name = "dbo.BranchClient")]
    public partial class BranchClient
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int BranchID { get; set; }
        [Column] public string CustomerNumber { get; set; }
    }

    [Table(Name = "dbo.BranchSales")]
    public partial class BranchSale
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int BranchID { get; set; }
        [Column] public string ItemCode { get; set; }
        [Column] public DateTime? InvoiceDate { get; set; }
    }

    /// <summary>One stock item of the master list; its branch rows hang off ItemCode.</summary>
    [Table(Name = "dbo.InventoryWG")]
    public partial class InventoryWG
    {
        /// <summary>
        /// Created with the entity so BranchInventoryWGs never returns null. The setter copies the
        /// given entities into this set through Assign rather than replacing the set.
        /// </summary>
        private EntitySet<BranchInventoryWG> _BranchInventoryWGs = new EntitySet<BranchInventoryWG>();

        /// <summary>
        /// Not database-generated, so the item code must be set before an insert.
        /// </summary>
        [Column(IsPrimaryKey = true)] public string ItemCode { get; set; }
        [Column] public string Description { get; set; }

        /// <summary>
        /// Links rows whose ItemCode equals this item's ItemCode. Storage points LINQ to SQL at the
        /// field, so loading bypasses the property setter.
        /// </summary>
        [Association(Name = "InventoryWG_BranchInventoryWG", Storage = "_BranchInventoryWGs", ThisKey = "ItemCode", OtherKey = "ItemCode")]
        public EntitySet<BranchInventoryWG> BranchInventoryWGs { get { return this._BranchInventoryWGs; } set { this._BranchInventoryWGs.Assign(value); } }
    }

    [Table(Name = "dbo.BranchSales")]
    public partial class BranchSaleWG
    {
        /// <summary>
        /// Maps the same dbo.BranchSales table and columns as BranchSale, adding only the unmapped
        /// BranchInventoryWG reference.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int BranchID { get; set; }
        [Column] public string ItemCode { get; set; }
        [Column] public DateTime? InvoiceDate { get; set; }
        public BranchInventoryWG BranchInventoryWG { get; set; }
    }

    [Table(Name = "dbo.BranchCredits")]
    public partial class BranchCreditWG
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>
        /// Nullable here, unlike the other BranchID columns, so a credit row with no branch loads
        /// as null.
        /// </summary>
        [Column] public int? BranchID { get; set; }
        [Column] public string ItemCode { get; set; }
        [Column] public DateTime? CreditNoteDate { get; set; }
        public BranchInventoryWG BranchInventoryWG { get; set; }
    }

    [Table(Name = "dbo.BranchGRV")]
    public partial class BranchGRVWG
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int BranchID { get; set; }
        [Column] public string ItemCode { get; set; }
        [Column] public DateTime? GRVDate { get; set; }
        public BranchInventoryWG BranchInventoryWG { get; set; }
    }

    [Table(Name = "dbo.BranchCCV")]
    public partial class BranchCCVWG
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int BranchID { get; set; }
        [Column] public string ItemCode { get; set; }
        [Column] public DateTime? CCVDate { get; set; }
        public BranchInventoryWG BranchInventoryWG { get; set; }
    }
}
