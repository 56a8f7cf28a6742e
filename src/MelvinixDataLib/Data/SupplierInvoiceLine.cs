using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierInvoiceLines")]
    public partial class SupplierInvoiceLine
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
    }
}
