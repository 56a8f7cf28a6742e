/*
 * Maps dbo.SupplierJournalStatementFinal rows for LINQ to SQL: statement lines per supplier with
 * separate credit and debit amount columns, both nullable, and a nullable date.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.SupplierJournalStatementFinal")]
    public partial class SupplierJournalStatementFinal
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public double? CRAmount { get; set; }
        [Column] public double? DBAmount { get; set; }
        [Column] public string JournalDesc { get; set; }
        [Column] public string REF { get; set; }
        [Column] public DateTime? SuppInvDate { get; set; }
        [Column] public string Supplier { get; set; }
    }
}
