/*
 * Maps a dbo.InventorySize row for LINQ to SQL, pairing an Itemcode with a Size and its
 * description under a database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventorySize")]
    public partial class InventorySize
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Itemcode { get; set; }
        [Column] public string Size { get; set; }
        [Column] public string SizeDesc { get; set; }
    }
}
