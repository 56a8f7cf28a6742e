/*
 * Maps dbo.UserWarehouse rows for LINQ to SQL, pairing a User string with a WarehouseShortName; no
 * association to WareHouse is declared.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.UserWarehouse")]
    public partial class UserWarehouse
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string User { get; set; }
        [Column] public string WarehouseShortName { get; set; }
    }
}
