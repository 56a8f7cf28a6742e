/*
 * Maps dbo.SuppIncrementalPaymentsHeader rows for LINQ to SQL: a database-generated ID and the
 * supplier number.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SuppIncrementalPaymentsHeader")]
    public partial class SuppIncrementalPaymentsHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string SupplierNumber { get; set; }
    }
}
