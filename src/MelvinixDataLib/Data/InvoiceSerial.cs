/*
 * Maps one dbo.InvoiceSerials row for LINQ to SQL: a generated ID, an int FARegID, and invoice,
 * part, serial and warehouse strings.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InvoiceSerials")]
    public partial class InvoiceSerial
    {
        [Column] public int FARegID { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SerialNumber { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
