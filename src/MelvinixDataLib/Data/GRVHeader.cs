/*
 * Maps one dbo.GRVHeader row for LINQ to SQL: supplier, address, dates, totals and status flags of
 * a header, plus the lines that belong to it. The lines come through GRVLines, which LINQ to SQL
 * fills with every GRVLine whose GRVNumber equals this header's GRVNumber. So GRVNumber, not
 * GRVID, is what ties the two tables together. Non-nullable columns such as Exclusive, VAT and
 * Posted cannot take a NULL from the database when a row is read.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.GRVHeader")]
    public partial class GRVHeader
    {
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public DateTime? DeliveryDate { get; set; }
        [Column] public double Exclusive { get; set; }
        /// <summary>
        /// Assigned by the database on insert; it stays 0 on a new header until SubmitChanges
        /// writes the row and reads the key back.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int GRVID { get; set; }
        [Column] public string GRVNumber { get; set; }
        [Column] public double? Inclusive { get; set; }
        [Column] public string InvoiceNo { get; set; }
        [Column] public bool? IsConsignment { get; set; }
        [Column] public bool IsInternational { get; set; }
        [Column] public bool IsPOPO { get; set; }
        [Column] public bool NoVat { get; set; }
        [Column] public DateTime? OrderDate { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public DateTime? SupplierInvDate { get; set; }
        [Column] public string SupplierName { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public double VAT { get; set; }
        [Column] public string WarehouseShortName { get; set; }
        [Column] public string AccountNumber { get; set; }
        [Column] public double Discount { get; set; }
        [Column] public double? DiscountPerc { get; set; }
        [Column] public bool ImportCostsDone { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public bool Posted { get; set; }
        [Column] public bool PreGrv { get; set; }
        [Column] public string RefNo { get; set; }
        [Column] public bool RequireCCV { get; set; }
        [Column] public double SubTotal { get; set; }
        [Column] public string Type { get; set; }
        [Column] public string User { get; set; }
        private EntitySet<GRVLine> _GRVLines = new EntitySet<GRVLine>();
        /// <summary>
        /// The set is created once and never replaced. The setter copies the given lines into it
        /// through Assign, so LINQ to SQL keeps tracking the same collection.
        /// </summary>
        [Association(Storage = "_GRVLines", ThisKey = "GRVNumber", OtherKey = "GRVNumber")]
        public EntitySet<GRVLine> GRVLines { get { return this._GRVLines; } set { this._GRVLines.Assign(value); } }
    }
}
