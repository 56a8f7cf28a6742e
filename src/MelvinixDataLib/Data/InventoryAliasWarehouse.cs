/*
 * Maps a dbo.InventoryAliasWarehouse row for LINQ to SQL: on-hand and consignment quantities of
 * one Alias in one WareHouse, reached from InventoryAlia through the Alias column.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryAliasWarehouse")]
    public partial class InventoryAliasWarehouse
    {
        [Column] public string Alias { get; set; }
        [Column] public double ConsOnHandQty { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public double OnHandQty { get; set; }
        [Column] public string WareHouse { get; set; }
    }
}
