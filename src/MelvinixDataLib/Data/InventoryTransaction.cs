/*
 * Maps a dbo.InventoryTransaction row for LINQ to SQL: a movement of a PartNumber in a Warehouse,
 * with quantity, unit prices, type, reason, user and Posted flag.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryTransaction")]
    public partial class InventoryTransaction
    {
        /// <summary>
        /// This is a string property named DateTime. Inside this class the name resolves to the
        /// property, so members added here must write System.DateTime to reach the type.
        /// </summary>
        [Column] public string DateTime { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public bool Posted { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public string Reason { get; set; }
        [Column] public string TransactionNumber { get; set; }
        [Column] public string TransactionType { get; set; }
        [Column] public double? UnitCostPrice { get; set; }
        [Column] public double UnitSellingPrice { get; set; }
        [Column] public string User { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
