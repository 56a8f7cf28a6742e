/*
 * Maps rows of dbo.FAType; with no Name set, FAType1 maps to a column called FAType1.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FAType")]
    public partial class FAType
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string FAType1 { get; set; }
    }
}
