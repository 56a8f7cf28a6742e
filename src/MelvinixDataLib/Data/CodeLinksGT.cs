/*
 * Maps rows of dbo.CodeLinksGT, each pairing an InventoryType string with an InventoryGroup string
 * under a database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CodeLinksGT")]
    public partial class CodeLinksGT
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string InventoryGroup { get; set; }
        [Column] public string InventoryType { get; set; }
    }
}
