/*
 * Maps dbo.SupplierJournal rows for LINQ to SQL; FinancialDLLinq.InsertSupplierJournal fills them.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierJournal")]
    public partial class SupplierJournal
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>
        /// Running balance: the sum of the supplier's earlier Amount values plus this Amount,
        /// rounded to two places; earlier lines totalling -500 followed by a 200 payment give -300.
        /// </summary>
        [Column] public double? AccBalance { get; set; }
        [Column] public double? Amount { get; set; }
        [Column] public DateTime? InvDate { get; set; }
        [Column] public string JournalDesc { get; set; }
        /// <summary>
        /// Not the key; inserts use the table's highest JournalKey plus one.
        /// </summary>
        [Column] public int JournalKey { get; set; }
        [Column] public string JournalType { get; set; }
        [Column] public bool? Posted { get; set; }
        [Column] public string Reason { get; set; }
        [Column] public string RefInv { get; set; }
        [Column] public string Reference { get; set; }
        [Column] public string Supplier { get; set; }
    }
}
