/*
 * Maps dbo.StockTake rows for LINQ to SQL: a database-generated ID and a part number.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.StockTake")]
    public partial class StockTake
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
    }
}
