/*
 * Maps one dbo.InvoiceHeader row for LINQ to SQL: customer and delivery addresses, payment and
 * balance, commission amounts and dates, and status flags such as Posted, Printed and Paid.
 * Discount, VAT and totals come in a main set and an Int-prefixed set, alongside Currency and
 * ExchangeRate. Its lines are reached through InvoiceLines, matched on InvoiceNumber rather than
 * on InvID, and each InvoiceLine points back through the same key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InvoiceHeader")]
    public partial class InvoiceHeader
    {
        [Column] public string AccountNumber { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public double AmountPaid { get; set; }
        [Column] public double Balance { get; set; }
        /// <summary>
        /// Batched, Cancelled and IsInternational are bool?, so a NULL column reads as null, which
        /// is neither true nor false, and tests must handle it separately.
        /// </summary>
        [Column] public bool? Batched { get; set; }
        [Column] public bool? Cancelled { get; set; }
        [Column] public string CancelledBy { get; set; }
        [Column] public DateTime? ClosedDate { get; set; }
        [Column] public DateTime? Comm1Date { get; set; }
        [Column] public DateTime? Comm2Date { get; set; }
        [Column] public DateTime? Comm3Date { get; set; }
        [Column] public DateTime? Comm4Date { get; set; }
        [Column] public DateTime? Comm5Date { get; set; }
        [Column] public double CommAmount1 { get; set; }
        [Column] public double CommAmount2 { get; set; }
        [Column] public double CommAmount3 { get; set; }
        [Column] public double CommAmount4 { get; set; }
        [Column] public double CommAmount5 { get; set; }
        [Column] public double CommCredits { get; set; }
        [Column] public bool CommPaid { get; set; }
        [Column] public bool CommPaidFull { get; set; }
        [Column] public double CommPayable { get; set; }
        [Column] public string Currency { get; set; }
        [Column] public double CustPaidInFull { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public bool DNPrinted { get; set; }
        [Column] public DateTime? DeliveryDate { get; set; }
        [Column] public double Deposit { get; set; }
        [Column] public bool DepositPaid { get; set; }
        /// <summary>
        /// Discount, Exclusive, Inclusive, SubTotal, VAT and the Int-prefixed totals are decimal,
        /// while DiscountPerc, AmountPaid, Balance, Deposit and Rounding are double. C# converts
        /// between the two only by explicit cast, for example SubTotal - (decimal)AmountPaid.
        /// </summary>
        [Column] public decimal Discount { get; set; }
        [Column] public double DiscountPerc { get; set; }
        [Column] public double? ExchangeRate { get; set; }
        [Column] public decimal Exclusive { get; set; }
        [Column] public decimal? Inclusive { get; set; }
        [Column] public decimal IntDiscount { get; set; }
        [Column] public decimal IntExclusive { get; set; }
        [Column] public decimal IntInclusive { get; set; }
        [Column] public decimal IntSubTotal { get; set; }
        [Column] public decimal IntVAT { get; set; }
        /// <summary>
        /// Database-assigned and 0 until SubmitChanges inserts the row; lines link by
        /// InvoiceNumber, not by this key.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int InvID { get; set; }
        [Column] public DateTime? InvoiceDate { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public bool IsConsignment { get; set; }
        [Column] public bool? IsInternational { get; set; }
        [Column] public bool IsWholesale { get; set; }
        [Column] public string JobNumber { get; set; }
        [Column] public bool NoVat { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public bool Paid { get; set; }
        [Column] public string PaymentType { get; set; }
        [Column] public bool Posted { get; set; }
        [Column] public bool Printed { get; set; }
        [Column] public string Reference { get; set; }
        /// <summary>
        /// ReferenceDate is a string here but DateTime? in InvoiceHeaderCon, so copying between the
        /// two needs parsing or formatting.
        /// </summary>
        [Column] public string ReferenceDate { get; set; }
        [Column] public double Rounding { get; set; }
        [Column] public string Salesman { get; set; }
        /// <summary>
        /// The raw bytes of the column; LINQ to SQL loads them with the rest of the row.
        /// </summary>
        [Column] public byte[] Signature { get; set; }
        [Column] public decimal SubTotal { get; set; }
        [Column] public bool TransactionClosed { get; set; }
        [Column] public bool UseAddr2 { get; set; }
        [Column] public string User { get; set; }
        [Column] public string UsrLck { get; set; }
        [Column] public decimal VAT { get; set; }
        [Column] public string VATNumber { get; set; }
        [Column] public string Warehouse { get; set; }
        private EntitySet<InvoiceLine> _InvoiceLines = new EntitySet<InvoiceLine>();
        /// <summary>
        /// Holds every InvoiceLine whose InvoiceNumber equals this header's. The set object is
        /// created once, and the setter copies lines into it with Assign instead of replacing it.
        /// </summary>
        [Association(Storage = "_InvoiceLines", ThisKey = "InvoiceNumber", OtherKey = "InvoiceNumber")]
        public EntitySet<InvoiceLine> InvoiceLines { get { return this._InvoiceLines; } set { this._InvoiceLines.Assign(value); } }
    }
}
