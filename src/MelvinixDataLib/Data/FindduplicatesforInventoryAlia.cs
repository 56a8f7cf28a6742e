/*
 * Maps each dbo.FindduplicatesforInventoryAlia row, an alias barcode under a database-assigned ID,
 * for LINQ to SQL.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FindduplicatesforInventoryAlia")]
    public partial class FindduplicatesforInventoryAlia
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string AliasBarcode { get; set; }
    }
}
