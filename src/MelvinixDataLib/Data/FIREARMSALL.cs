/*
 * Maps rows of dbo.FirearmsAll to FIREARMSALL objects; the Table attribute's Name, not the class
 * name, is what LINQ to SQL queries, and Dispatched is bool? so it may read back as null.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FirearmsAll")]
    public partial class FIREARMSALL
    {
        [Column] public string FrameSerialNumber { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PINumber { get; set; }
        [Column] public string REG { get; set; }
        [Column] public string ReceiverSerialNumber { get; set; }
        [Column] public string SERNUM { get; set; }
        [Column] public bool? Dispatched { get; set; }
    }
}
