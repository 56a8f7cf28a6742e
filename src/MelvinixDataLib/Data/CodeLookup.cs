/*
 * Maps rows of dbo.CodeLookup; with no Name set, Code1 maps to a column called Code1, the same as
 * in the Code class.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CodeLookup")]
    public partial class CodeLookup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Code1 { get; set; }
        [Column] public string CodeText { get; set; }
        [Column] public string CodeType { get; set; }
    }
}
