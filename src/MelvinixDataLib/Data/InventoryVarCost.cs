/*
 * Maps a dbo.InventoryVarCost row for LINQ to SQL: an actual cost and a quantity received for a
 * PartNumber. ActualCost is double and Quantity is decimal, so multiplying them needs an explicit
 * cast.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryVarCost")]
    public partial class InventoryVarCost
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double ActualCost { get; set; }
        [Column] public DateTime? DateReceived { get; set; }
        [Column] public decimal Quantity { get; set; }
    }
}
