/*
 * Maps a dbo.InventoryPartNumberDuplicate row for LINQ to SQL: one PartNumber under a
 * database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryPartNumberDuplicate")]
    public partial class InventoryPartNumberDuplicate
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
    }
}
