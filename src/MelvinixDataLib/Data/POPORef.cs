/*
 * Maps a dbo.POPORef row pairing a GRVNumber with a PONumber under a generated ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.POPORef")]
    public partial class POPORef
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string GRVNumber { get; set; }
        [Column] public string PONumber { get; set; }
    }
}
