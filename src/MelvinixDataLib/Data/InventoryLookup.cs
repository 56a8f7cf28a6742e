/*
 * Maps a dbo.InventoryLookup row for LINQ to SQL: a part's number, description, barcode and
 * division with its Deleted flag. Discontinued is an int column, not a bool.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryLookup")]
    public partial class InventoryLookup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool Deleted { get; set; }
        [Column] public int Discontinued { get; set; }
        [Column] public string InventoryDivision { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string Description { get; set; }
        [Column] public string Barcode { get; set; }
    }
}
