/*
 * Maps the dbo.LabelSettings row: a nullable label width and height, plus LogoLabels held as an
 * immutable Binary that is replaced as a whole to change it.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.LabelSettings")]
    public partial class LabelSettings
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int? Label1Width { get; set; }
        [Column] public int? Label1Height { get; set; }
        [Column] public Binary LogoLabels { get; set; }
    }
}
