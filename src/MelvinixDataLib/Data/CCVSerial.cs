/*
 * Maps rows of dbo.CCVSerials to objects; CCVNumber and FARegID are plain columns with no
 * association declared, and FARegID, being int, cannot hold NULL.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CCVSerials")]
    public partial class CCVSerial
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CCVNumber { get; set; }
        [Column] public int FARegID { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SerialNumber { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
