/*
 * Maps dbo.SupplierDebitNoteHeader rows for LINQ to SQL, with the debit note's date, supplier,
 * number, amounts and closed flag.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierDebitNoteHeader")]
    public partial class SupplierDebitNoteHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string DebitNoteDate { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public string DebitNoteNumber { get; set; }
        [Column] public string Reference { get; set; }
        [Column] public string ByUser { get; set; }
        /// <summary>
        /// Exclusive, VAT and Inclusive are nullable, so callers must handle a missing amount.
        /// </summary>
        [Column] public double? Exclusive { get; set; }
        [Column] public double? VAT { get; set; }
        [Column] public double? Inclusive { get; set; }
        [Column] public bool Closed { get; set; }
    }
}
