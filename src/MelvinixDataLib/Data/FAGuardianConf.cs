/*
 * Maps rows of dbo.FAGuardianConf, each holding one FAG_Emailaddress string under a
 * database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FAGuardianConf")]
    public partial class FAGuardianConf
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string FAG_Emailaddress { get; set; }
    }
}
