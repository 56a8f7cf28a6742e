/*
 * Maps rows of dbo.CodeLinksTB, each pairing an InventoryType string with an InventoryBrand string
 * under a database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CodeLinksTB")]
    public partial class CodeLinksTB
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string InventoryBrand { get; set; }
        [Column] public string InventoryType { get; set; }
    }
}
