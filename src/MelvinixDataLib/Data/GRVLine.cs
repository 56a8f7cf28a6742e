/*
 * Maps one dbo.GRVLine row for LINQ to SQL: the item received, its quantity, prices, tax and
 * totals, and a reference back to its header. A line finds its GRVHeader by GRVNumber, the same
 * key the header's GRVLines set uses, so both sides agree only while the two GRVNumber values
 * match. Qty, Price and Total are nullable while TAX and DiscountedTotal are not, so code summing
 * the first group must handle null.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.GRVLine")]
    public partial class GRVLine
    {
        [Column] public string AliasItemcode { get; set; }
        [Column] public string BONumber { get; set; }
        [Column] public double? BOQty { get; set; }
        [Column] public double? BackOrder { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public double? CurrentMarkup { get; set; }
        [Column] public double CurrentOnHand { get; set; }
        [Column] public double CurrentSelling { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double Discount { get; set; }
        [Column] public double DiscountedTotal { get; set; }
        /// <summary>
        /// Database-assigned on insert; 0 until the line has been submitted.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int GLineID { get; set; }
        [Column] public string GRVNumber { get; set; }
        [Column] public string InventoryType { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public bool IsFromPO { get; set; }
        [Column] public double? LastReceivedCost { get; set; }
        [Column] public bool NotONotR { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double? Price { get; set; }
        [Column] public double? Qty { get; set; }
        [Column] public bool? ShortSupply { get; set; }
        [Column] public string Size { get; set; }
        [Column] public double SuggestedRetail { get; set; }
        [Column] public double TAX { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public string Warehouse { get; set; }
        private EntityRef<GRVHeader> _GRVHeader;
        /// <summary>
        /// The EntityRef starts empty, so the property returns null until LINQ to SQL loads the
        /// header or code sets one. The setter itself only stores the reference and leaves
        /// GRVNumber as it is.
        /// </summary>
        [Association(Storage = "_GRVHeader", ThisKey = "GRVNumber", OtherKey = "GRVNumber", IsForeignKey = true)]
        public GRVHeader GRVHeader { get { return this._GRVHeader.Entity; } set { this._GRVHeader.Entity = value; } }
    }
}
