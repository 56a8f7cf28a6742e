/*
 * Maps one dbo.InvoiceHeaderCons row for LINQ to SQL: customer and address fields, decimal totals,
 * VAT settings and status flags under a ConsInvoiceNumber. Its InvoiceLineCon lines are matched on
 * ConsInvoiceNumber. Unlike InvoiceHeader, its Cancelled and Inclusive are non-nullable, so a NULL
 * in either makes reading the row fail.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InvoiceHeaderCons")]
    public partial class InvoiceHeaderCon
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public bool Cancelled { get; set; }
        [Column] public string CancelledBy { get; set; }
        [Column] public DateTime? ClosedDate { get; set; }
        [Column] public string ConsInvoiceNumber { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public decimal Discount { get; set; }
        [Column] public decimal Exclusive { get; set; }
        [Column] public decimal Inclusive { get; set; }
        [Column] public DateTime? InvoiceDate { get; set; }
        [Column] public bool IsWholesale { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public bool Posted { get; set; }
        [Column] public string Reference { get; set; }
        /// <summary>
        /// ReferenceDate is DateTime? here, unlike the string column of the same name in
        /// InvoiceHeader.
        /// </summary>
        [Column] public DateTime? ReferenceDate { get; set; }
        [Column] public decimal SubTotal { get; set; }
        [Column] public bool TransactionClosed { get; set; }
        [Column] public string UserCreate { get; set; }
        [Column] public decimal VAT { get; set; }
        [Column] public string VATNumber { get; set; }
        [Column] public bool Vatable { get; set; }
        private EntitySet<InvoiceLineCon> _InvoiceLineCons = new EntitySet<InvoiceLineCon>();
        /// <summary>
        /// Joined on the ConsInvoiceNumber text, not on ID. InvoiceLineCon declares no EntityRef,
        /// so the link can be followed only from the header side; the setter copies lines in with
        /// Assign.
        /// </summary>
        [Association(Storage = "_InvoiceLineCons", ThisKey = "ConsInvoiceNumber", OtherKey = "ConsInvoiceNumber")]
        public EntitySet<InvoiceLineCon> InvoiceLineCons { get { return this._InvoiceLineCons; } set { this._InvoiceLineCons.Assign(value); } }
    }
}
