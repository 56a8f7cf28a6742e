/*
 * Maps rows of dbo.Codes; ModDate is a string column, not a date, and CoreListTarget is a
 * non-nullable decimal that starts at 0 on a new object.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.Codes")]
    public partial class Code
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool Active { get; set; }
        /// <summary>
        /// A member can't be named Code inside class Code; with no Name set, this property maps to
        /// a column called Code1.
        /// </summary>
        [Column] public string Code1 { get; set; }
        [Column] public string CodeNo1 { get; set; }
        [Column] public string CodeNo2 { get; set; }
        [Column] public string CodeNo3 { get; set; }
        [Column] public string CodeText { get; set; }
        [Column] public string CodeType { get; set; }
        [Column] public decimal CoreListTarget { get; set; }
        [Column] public string LinkGroup { get; set; }
        [Column] public string ModDate { get; set; }
        [Column] public string WebLinkID { get; set; }
    }
}
