/*
 * Maps a dbo.InventoryAssemblies row for LINQ to SQL, linking an AssPartNumber to a component
 * PartNumber with its Qty, Cost, nullable Total and WareHouse.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryAssemblies")]
    public partial class InventoryAssembly
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int AssID { get; set; }
        [Column] public string AssPartNumber { get; set; }
        [Column] public double Cost { get; set; }
        [Column] public string Description { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double Qty { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public string WareHouse { get; set; }
    }
}
