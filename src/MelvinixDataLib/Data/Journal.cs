/*
 * Maps a dbo.Journal row for LINQ to SQL. Every value column is nullable, so reading one needs a
 * null check or a default.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.Journal")]
    public partial class Journal
    {
        [Column] public double? Amount { get; set; }
        [Column] public double? Balance { get; set; }
        [Column] public string Client { get; set; }
        [Column] public double? IntAmount { get; set; }
        [Column] public DateTime? JournalDate { get; set; }
        [Column] public string JournalDesc { get; set; }
        /// <summary>
        /// The database generates JournalKey; after SubmitChanges inserts a row, LINQ to SQL writes
        /// the new key back into this object.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int JournalKey { get; set; }
        [Column] public bool? Posted { get; set; }
        [Column] public string Reason { get; set; }
        [Column] public string RefInv { get; set; }
        [Column] public string Reference { get; set; }
    }
}
