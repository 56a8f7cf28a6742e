/*
 * Maps dbo.StockTakeQ rows for LINQ to SQL: a database-generated ID and ScannedItemcode.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.StockTakeQ")]
    public partial class StockTakeQ
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string ScannedItemcode { get; set; }
    }
}
