/*
 * Maps rows of dbo.CreditNoteHeader; CreditNoteLine refers back to it through CreditNoteNumber,
 * but this class keeps no set of its lines, so they are found by querying CreditNoteLine.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CreditNoteHeader")]
    public partial class CreditNoteHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public DateTime? CreditNoteDate { get; set; }
        /// <summary>
        /// The key CreditNoteLine's association matches on; a line links here when its
        /// CreditNoteNumber string equals this one.
        /// </summary>
        [Column] public string CreditNoteNumber { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public string Warehouse { get; set; }
        [Column] public string AccountNumber { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        /// <summary>
        /// Exclusive, SubTotal, VAT and Rounding are plain double while Inclusive is double?, so
        /// only Inclusive can read back as null.
        /// </summary>
        [Column] public double Exclusive { get; set; }
        [Column] public double? Inclusive { get; set; }
        [Column] public bool IsConsignment { get; set; }
        [Column] public bool IsWholeSale { get; set; }
        [Column] public string JobNumber { get; set; }
        [Column] public bool NoVat { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public string OrderNumber { get; set; }
        /// <summary>
        /// Posted and Printed are plain bool and hold false on a new header until set.
        /// </summary>
        [Column] public bool Posted { get; set; }
        [Column] public bool Printed { get; set; }
        [Column] public double Rounding { get; set; }
        [Column] public string Salesman { get; set; }
        [Column] public double SubTotal { get; set; }
        [Column] public bool UseAddr2 { get; set; }
        [Column] public string User { get; set; }
        [Column] public double VAT { get; set; }
    }
}
