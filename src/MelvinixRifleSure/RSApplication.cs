/*
 * Maps the dbo.RSApplication table: a database-generated ID and the customer number the
 * application belongs to.
 */
using System.Data.Linq.Mapping;

namespace MelvinixRifleSure
{
    [Table(Name = "dbo.RSApplication")]
    public partial class RSApplication
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CustomerNumber { get; set; }
    }
}
