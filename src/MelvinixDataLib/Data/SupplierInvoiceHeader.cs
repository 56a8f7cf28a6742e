using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierInvoiceHeader")]
    public partial class SupplierInvoiceHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string InvoiceDate { get; set; }
        [Column] public string SupplierNumber { get; set; }
    }
}
