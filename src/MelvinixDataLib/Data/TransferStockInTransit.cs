/*
 * Maps dbo.TransferStockInTransit rows for LINQ to SQL: items on a TRNumber with the requesting
 * branch and warehouse.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.TransferStockInTransit")]
    public partial class TransferStockInTransit
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Description { get; set; }
        /// <summary>
        /// IsSerialItem, SupplyingCost and SupplyingQty are all mapped as strings, so callers parse
        /// them before any arithmetic or test.
        /// </summary>
        [Column] public string IsSerialItem { get; set; }
        [Column] public string ItemCode { get; set; }
        [Column] public string RequestingBranch { get; set; }
        [Column] public string RequestingWareHouse { get; set; }
        [Column] public string SerialNumber { get; set; }
        [Column] public string SupplyingCost { get; set; }
        [Column] public string SupplyingQty { get; set; }
        [Column] public string TRNumber { get; set; }
    }
}
