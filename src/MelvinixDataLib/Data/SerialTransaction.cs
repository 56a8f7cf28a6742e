/*
 * Maps dbo.SerialTransaction rows for LINQ to SQL, tying a part number and serial number to a
 * transaction number under a generated ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SerialTransaction")]
    public partial class SerialTransaction
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SerialNumber { get; set; }
        [Column] public string TransactionNumber { get; set; }
    }
}
