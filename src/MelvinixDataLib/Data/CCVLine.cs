/*
 * Maps rows of dbo.CCVLine, keyed by the database-assigned CCVLineID rather than an ID; this class
 * declares no association, so a line is tied to a CCVHeader only by queries comparing CCVNumber
 * strings.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CCVLine")]
    public partial class CCVLine
    {
        [Column] public string AliasItemcode { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int CCVLineID { get; set; }
        [Column] public string CCVNumber { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public string Description { get; set; }
        /// <summary>
        /// Quantity, UnitPrice and Total are double? while POQty, GRVQty and TAX are plain double,
        /// so only the first three can read back as null.
        /// </summary>
        [Column] public double? Quantity { get; set; }
        [Column] public double? UnitPrice { get; set; }
        [Column] public bool Dispatched { get; set; }
        [Column] public string GINNumber { get; set; }
        [Column] public double GRVQty { get; set; }
        [Column] public string InventoryType { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public double POQty { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public bool Received { get; set; }
        [Column] public string SerialNumber { get; set; }
        [Column] public string Size { get; set; }
        [Column] public double TAX { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public string WareHouse { get; set; }
    }
}
