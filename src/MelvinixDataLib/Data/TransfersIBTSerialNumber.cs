/*
 * Maps dbo.TransfersIBTSerialNumbers rows for LINQ to SQL: a generated ID and the IBTNumber.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.TransfersIBTSerialNumbers")]
    public partial class TransfersIBTSerialNumber
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string IBTNumber { get; set; }
    }
}
