/*
 * Maps a dbo.PFFinance row for an invoice number: a LoanApplicationID, a settlement amount and
 * date, and non-nullable flags for the quote, release, cancellation and settlement steps.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.PFFinance")]
    public partial class PFFinance
    {
        [Column] public bool AllowItemRelease { get; set; }
        [Column] public bool ContractCancelled { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public int LoanApplicationID { get; set; }
        [Column] public bool QuoteAccepted { get; set; }
        [Column] public double SettlementAmount { get; set; }
        /// <summary>
        /// SettlementDate is the only nullable value-type column; SettlementAmount is 0 on a new
        /// row.
        /// </summary>
        [Column] public DateTime? SettlementDate { get; set; }
        [Column] public bool SettlementPaidByCust { get; set; }
        [Column] public bool SettlementPaidToFin { get; set; }
        [Column] public bool SettlementRequested { get; set; }
    }
}
