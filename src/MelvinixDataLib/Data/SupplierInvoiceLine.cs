/*
 * Maps dbo.SupplierInvoiceLines rows for LINQ to SQL; lines match their invoice by
 * SupplierInvoiceNumber and SupplierNumber, with no declared association.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierInvoiceLines")]
    public partial class SupplierInvoiceLine
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SupplierInvoiceNumber { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public double? UnitCost { get; set; }
        /// <summary>
        /// LineTotal is stored as given; nothing here computes it from Quantity and UnitCost.
        /// </summary>
        [Column] public double? LineTotal { get; set; }
    }
}
