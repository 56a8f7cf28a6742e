/*
 * Maps rows of dbo.FAAction; with no Name set, FAAction1 maps to a column called FAAction1.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FAAction")]
    public partial class FAAction
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string FAAction1 { get; set; }
    }
}
