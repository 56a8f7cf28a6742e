/*
 * Maps a dbo.InventoryBarcodeDuplicate row for LINQ to SQL: one Barcode under a database-assigned
 * ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryBarcodeDuplicate")]
    public partial class InventoryBarcodeDuplicate
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Barcode { get; set; }
    }
}
