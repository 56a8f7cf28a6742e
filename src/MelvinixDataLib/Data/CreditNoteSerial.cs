/*
 * Maps rows of dbo.CreditNoteSerials, each holding a CreditNoteNumber, PartNumber, SerialNumber
 * and Warehouse string with no association declared.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CreditNoteSerials")]
    public partial class CreditNoteSerial
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CreditNoteNumber { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SerialNumber { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
