/*
 * Maps dbo.TaxType rows for LINQ to SQL: a tax type code, its description and a non-nullable
 * percentage.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.TaxType")]
    public partial class TaxType
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string TType { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double Percentage { get; set; }
    }
}
