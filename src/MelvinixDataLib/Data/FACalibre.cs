/*
 * Maps rows of dbo.FACalibre, each pairing a Calibre string with a FirearmType string under a
 * database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FACalibre")]
    public partial class FACalibre
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Calibre { get; set; }
        [Column] public string FirearmType { get; set; }
    }
}
