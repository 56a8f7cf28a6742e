/*
 * Maps dbo.SupplierInvoiceHeader rows for LINQ to SQL: a supplier's invoice with its GRV number,
 * amounts and Closed and Paid flags.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierInvoiceHeader")]
    public partial class SupplierInvoiceHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>
        /// InvoiceDate is mapped as text, so any date parsing or ordering is left to the caller.
        /// </summary>
        [Column] public string InvoiceDate { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public string SupplierInvoiceNumber { get; set; }
        [Column] public string GRVNumber { get; set; }
        [Column] public string Reference { get; set; }
        [Column] public string ByUser { get; set; }
        [Column] public double? Exclusive { get; set; }
        [Column] public double? VAT { get; set; }
        [Column] public double? Inclusive { get; set; }
        [Column] public bool Closed { get; set; }
        [Column] public bool Paid { get; set; }
    }
}
