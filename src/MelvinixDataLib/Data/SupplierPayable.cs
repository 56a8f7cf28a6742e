/*
 * Maps dbo.SupplierPayable rows for LINQ to SQL: a supplier number and name with flags for
 * international and non-stock suppliers.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierPayable")]
    public partial class SupplierPayable
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool IsInternational { get; set; }
        [Column] public bool NonStockSupplier { get; set; }
        [Column] public string SupplierName { get; set; }
        [Column] public string SupplierNumber { get; set; }
    }
}
