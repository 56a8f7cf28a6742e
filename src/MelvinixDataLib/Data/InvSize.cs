/*
 * Maps a dbo.InvSize row for LINQ to SQL: a size and its description under a database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InvSize")]
    public partial class InvSize
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Size { get; set; }
        [Column] public string SizeDescr { get; set; }
    }
}
