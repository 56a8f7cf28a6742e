/*
 * Maps rows of dbo.CCVHeader to objects through LINQ to SQL. Every property reads and writes the
 * column of its own name, and ID is the key the database assigns on insert. Nullable types such as
 * bool? and double? carry NULL both ways, while plain bool and double columns start at false or 0
 * on a new header and cannot load a NULL.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CCVHeader")]
    public partial class CCVHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CAddress1 { get; set; }
        [Column] public string CAddress2 { get; set; }
        [Column] public string CAddress3 { get; set; }
        [Column] public string CAddress4 { get; set; }
        [Column] public string CAddressCode { get; set; }
        [Column] public DateTime? CCVDate { get; set; }
        [Column] public string CCVNumber { get; set; }
        [Column] public string CCVType { get; set; }
        [Column] public string CNotes { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        /// <summary>
        /// DISPNotePrinted is bool? and may read back as null, unlike DISPNoteRequired next to it,
        /// which is false on a new object.
        /// </summary>
        [Column] public bool? DISPNotePrinted { get; set; }
        [Column] public bool DISPNoteRequired { get; set; }
        [Column] public double? Exclusive { get; set; }
        [Column] public bool GINRequired { get; set; }
        [Column] public string GRVNumber { get; set; }
        [Column] public double? Inclusive { get; set; }
        [Column] public bool? IsConsignment { get; set; }
        [Column] public bool? NoVat { get; set; }
        [Column] public string PONumber { get; set; }
        /// <summary>
        /// Posted and Processed are plain bool, so a NULL in either column fails to load into this
        /// class.
        /// </summary>
        [Column] public bool Posted { get; set; }
        [Column] public bool Processed { get; set; }
        [Column] public DateTime? ProcessedDate { get; set; }
        [Column] public string SAddress1 { get; set; }
        [Column] public string SAddress2 { get; set; }
        [Column] public string SAddress3 { get; set; }
        [Column] public string SAddress4 { get; set; }
        [Column] public string SAddressCode { get; set; }
        [Column] public string SNotes { get; set; }
        /// <summary>
        /// SubTotal is a plain double while Exclusive, Inclusive and VAT are double?, so sums
        /// across them need a null check or GetValueOrDefault.
        /// </summary>
        [Column] public double SubTotal { get; set; }
        [Column] public string SupAccountNumber { get; set; }
        [Column] public string SupCreditNoteNo { get; set; }
        [Column] public string SupInvNumber { get; set; }
        [Column] public string SupplierName { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public bool? TransactionClosed { get; set; }
        [Column] public string User { get; set; }
        [Column] public double? VAT { get; set; }
    }
}
