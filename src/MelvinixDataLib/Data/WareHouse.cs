/*
 * Maps dbo.WareHouse rows for LINQ to SQL: a warehouse short name, an account number and an Alert
 * flag.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.WareHouse")]
    public partial class WareHouse
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string AccountNumber { get; set; }
        [Column] public bool Alert { get; set; }
        [Column] public string WarehouseShortName { get; set; }
    }
}
