using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierDebitNoteHeader")]
    public partial class SupplierDebitNoteHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string DebitNoteDate { get; set; }
        [Column] public string SupplierNumber { get; set; }
    }
}
