/*
 * Maps a dbo.InventoryParameter row for LINQ to SQL: switches, dates and text settings for
 * inventory, including branch permissions and the internal cost variance options. AnaliseDateFrom
 * is non-nullable, so the column must hold a date whenever the row is read.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryParameter")]
    public partial class InventoryParameter
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool AllowInterBranch { get; set; }
        [Column] public bool AllowMasterBranch { get; set; }
        [Column] public DateTime AnaliseDateFrom { get; set; }
        [Column] public string MasterConnectionString { get; set; }
        [Column] public string MasterDNSUrl { get; set; }
        [Column] public bool UserFieldB1 { get; set; }
        [Column] public string UserFieldC1 { get; set; }
        [Column] public string UserFieldC2 { get; set; }
        /// <summary>
        /// UserFieldF5 is the one nullable int here, so callers must handle null before using it as
        /// a number.
        /// </summary>
        [Column] public int? UserFieldF5 { get; set; }
        [Column] public DateTime? ICVFinalDate { get; set; }
        [Column] public bool IgnoreICVMessage { get; set; }
        [Column] public bool InternalCostVariance { get; set; }
    }
}
