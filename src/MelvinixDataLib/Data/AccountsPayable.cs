/*
 * Maps each row of dbo.AccountsPayable to an object through LINQ to SQL attributes, with one
 * property per column. Nullable properties accept NULL from the database. The non-nullable ones
 * expect the column to hold a value when a row is loaded: the bool flags, SupInvDate, the SupInv
 * amounts, IntAmountPaid and IntBalance.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.AccountsPayable")]
    public partial class AccountsPayable
    {
        /// <summary>
        /// AmountPaid is a double while Balance is a decimal, so C# code needs an explicit cast to
        /// combine the two.
        /// </summary>
        [Column] public double? AmountPaid { get; set; }
        [Column] public decimal? Balance { get; set; }
        [Column] public bool Cash { get; set; }
        [Column] public bool Cheque { get; set; }
        [Column] public DateTime? DatePaid { get; set; }
        [Column] public DateTime? DiscountDueDate { get; set; }
        [Column] public bool EFT { get; set; }
        [Column] public double? ExchRate { get; set; }
        [Column] public DateTime? GRVDate { get; set; }
        [Column] public string GRVNumber { get; set; }
        /// <summary>
        /// Because the database generates ID, LINQ to SQL leaves it out of inserts and reads the
        /// new value back after the insert.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public double IntAmountPaid { get; set; }
        [Column] public double IntBalance { get; set; }
        [Column] public double? IntTotal { get; set; }
        [Column] public DateTime? InvDueDate { get; set; }
        [Column] public bool IsImportCost { get; set; }
        [Column] public bool IsInternational { get; set; }
        [Column] public decimal? OtherCredit { get; set; }
        [Column] public decimal? OtherDebit { get; set; }
        [Column] public DateTime? PODate { get; set; }
        [Column] public string PONumber { get; set; }
        [Column] public bool PaidInFull { get; set; }
        [Column] public string PaymentRef { get; set; }
        [Column] public DateTime SupInvDate { get; set; }
        [Column] public decimal SupInvExl { get; set; }
        [Column] public string SupInvNo { get; set; }
        [Column] public decimal SupInvTotal { get; set; }
        [Column] public decimal SupInvVAT { get; set; }
        [Column] public string SupplierNumber { get; set; }
    }
}
