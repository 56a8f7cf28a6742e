/*
 * Maps a dbo.InventoryColour row for LINQ to SQL, pairing an Itemcode with a ColourCode under a
 * database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryColour")]
    public partial class InventoryColour
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string ColourCode { get; set; }
        [Column] public string Itemcode { get; set; }
    }
}
