using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.OrderLine")]
    public partial class OrderLine
    {
        [Column] public string AliasItemcode { get; set; }
        [Column] public string BONumber { get; set; }
        [Column] public double? BOQty { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public double? IntPrice { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? Price { get; set; }
        [Column] public bool GRVComplete { get; set; }
        [Column] public double? GRVQty { get; set; }
        [Column] public double? IntTotal { get; set; }
        [Column] public float InvDaysRatio { get; set; }
        [Column] public string InventoryType { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public double MovementQty { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int OLineID { get; set; }
        [Column] public float OnHandQty { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public float OverStock { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public float ROL { get; set; }
        [Column] public float ROQ { get; set; }
        [Column] public float STRatio { get; set; }
        [Column] public string Size { get; set; }
        [Column] public double? TAX { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
