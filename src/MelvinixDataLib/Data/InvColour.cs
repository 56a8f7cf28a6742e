/*
 * Maps a dbo.InvColour row for LINQ to SQL: a colour code and its description under a
 * database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InvColour")]
    public partial class InvColour
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public string ColourDesc { get; set; }
    }
}
