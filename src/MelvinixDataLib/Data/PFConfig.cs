/*
 * Maps a dbo.PFConfig row: a PFSupplierAccount string under a generated ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.PFConfig")]
    public partial class PFConfig
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string PFSupplierAccount { get; set; }
    }
}
