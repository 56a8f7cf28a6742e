/*
 * Maps rows of dbo.CreditExchangeHeader and exposes two one-to-many sets, its credit lines and its
 * invoice lines. Both join on the CreditExchangeNumber string rather than on ID. The sets are
 * created with the object, so each property returns a set even on a new header, and on a header
 * read through a DataContext they load from the database when first enumerated.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CreditExchangeHeader")]
    public partial class CreditExchangeHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public bool Closed { get; set; }
        [Column] public DateTime? CreditExchangeDate { get; set; }
        /// <summary>
        /// The join key for both sets; a line belongs to this header when its CreditExchangeNumber
        /// string equals this one.
        /// </summary>
        [Column] public string CreditExchangeNumber { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public DateTime? ExchInvDate { get; set; }
        /// <summary>
        /// The Cred and Inv totals are plain double, unlike the double? totals in CCVHeader, so a
        /// new object starts each at 0.
        /// </summary>
        [Column] public double ExclusiveCred { get; set; }
        [Column] public double ExclusiveInv { get; set; }
        [Column] public double InclusiveCred { get; set; }
        [Column] public double InclusiveInv { get; set; }
        [Column] public DateTime? InvInvoiceDate { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public bool Invoiced { get; set; }
        [Column] public bool IsWholeSale { get; set; }
        [Column] public string NewInvoiceNumber { get; set; }
        [Column] public bool NoVat { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public string PaymentMethod { get; set; }
        [Column] public string PaymentType { get; set; }
        [Column] public string Salesman { get; set; }
        [Column] public double TotalExchange { get; set; }
        [Column] public string UserName { get; set; }
        [Column] public double VATCred { get; set; }
        [Column] public double VATInv { get; set; }
        [Column] public string Warehouse { get; set; }
        /// <summary>
        /// The set lives in this field so LINQ to SQL can load into it through the Storage setting,
        /// bypassing the property.
        /// </summary>
        private EntitySet<CreditExchangeCreditLine> _CreditExchangeCreditLines = new EntitySet<CreditExchangeCreditLine>();
        [Association(Storage = "_CreditExchangeCreditLines", ThisKey = "CreditExchangeNumber", OtherKey = "CreditExchangeNumber")]
        public EntitySet<CreditExchangeCreditLine> CreditExchangeCreditLines { get { return this._CreditExchangeCreditLines; } set { this._CreditExchangeCreditLines.Assign(value); } }
        private EntitySet<CreditExchangeInvoiceLine> _CreditExchangeInvoiceLines = new EntitySet<CreditExchangeInvoiceLine>();
        [Association(Storage = "_CreditExchangeInvoiceLines", ThisKey = "CreditExchangeNumber", OtherKey = "CreditExchangeNumber")]
        public EntitySet<CreditExchangeInvoiceLine> CreditExchangeInvoiceLines { get { return this._CreditExchangeInvoiceLines; } set { this._CreditExchangeInvoiceLines.Assign(value); } }
    }
}
