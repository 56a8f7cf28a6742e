/*
 * Maps a dbo.Payment row: one nullable double per tender kind, plus change, amount due, and
 * customer, invoice and receipt strings.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.Payment")]
    public partial class Payment
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>
        /// Every amount is nullable, so summing tenders needs a default such as ?? 0; otherwise a
        /// lifted sum with one null tender is null.
        /// </summary>
        [Column] public double? BankTransfer { get; set; }
        [Column] public double? Cash { get; set; }
        [Column] public double? Change { get; set; }
        [Column] public double? Cheque { get; set; }
        [Column] public double? CreditCard { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public double? Loyalty { get; set; }
        [Column] public string Receipt_Number { get; set; }
        [Column] public double? Voucher { get; set; }
        [Column] public double? Account { get; set; }
        [Column] public double? AmountDue { get; set; }
        // The payment type as the refund screen binds it (its designer's name for the PaymentType column).
        [Column(Name = "PaymentType")] public string Payment_Type { get; set; }
    }
}
