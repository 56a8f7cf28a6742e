/*
 * Maps a dbo.LBConfig row holding two strings, APIKey and LBSupplierAccount, under a generated ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.LBConfig")]
    public partial class LBConfig
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string APIKey { get; set; }
        [Column] public string LBSupplierAccount { get; set; }
    }
}
