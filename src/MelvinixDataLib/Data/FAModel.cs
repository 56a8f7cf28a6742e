/*
 * Maps rows of dbo.FAModel, each holding one Model string under a database-assigned ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FAModel")]
    public partial class FAModel
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Model { get; set; }
    }
}
