using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.QuoteLine")]
    public partial class QuoteLine
    {
        [Column] public string AliasItemcode { get; set; }
        [Column] public string Barcode { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public double? CostPrice { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? Discount { get; set; }
        [Column] public double? DiscountedTotal { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public double LastReceivedCost { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public string QuoteNumber { get; set; }
        [Column] public string Size { get; set; }
        [Column] public double TAX { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public double? UnitPrice { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
