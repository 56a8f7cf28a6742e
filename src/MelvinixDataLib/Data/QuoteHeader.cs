/*
 * Maps a dbo.QuoteHeader row: the customer and address details, dates, status flags and totals of
 * a quote. QuoteLine also has a QuoteNumber column, but no association is declared, so a join on
 * it must be written in the query.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.QuoteHeader")]
    public partial class QuoteHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool Accepted { get; set; }
        [Column] public string AccountNumber { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public bool DNPrinted { get; set; }
        /// <summary>
        /// DeliveryDate and QuoteDate are nullable DateTime, while ReferenceDate is a string.
        /// </summary>
        [Column] public DateTime? DeliveryDate { get; set; }
        [Column] public double Discount { get; set; }
        [Column] public double Exclusive { get; set; }
        /// <summary>
        /// Inclusive is a single-precision float, while Exclusive, SubTotal, VAT and Discount are
        /// double, so assigning a double total to it needs an explicit cast and loses precision.
        /// </summary>
        [Column] public float Inclusive { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public bool Invoiced { get; set; }
        [Column] public bool IsWholesale { get; set; }
        [Column] public string JobNumber { get; set; }
        [Column] public bool NoVat { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public string PaymentType { get; set; }
        [Column] public bool Printed { get; set; }
        [Column] public DateTime? QuoteDate { get; set; }
        [Column] public string QuoteNumber { get; set; }
        [Column] public string Reference { get; set; }
        [Column] public string ReferenceDate { get; set; }
        [Column] public string Salesman { get; set; }
        [Column] public double SubTotal { get; set; }
        [Column] public bool TransactionClosed { get; set; }
        /// <summary>
        /// The reserved word User works as a column name because LINQ to SQL brackets column names.
        /// </summary>
        [Column] public string User { get; set; }
        [Column] public string UsrLck { get; set; }
        [Column] public double VAT { get; set; }
        [Column] public string VATNumber { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
