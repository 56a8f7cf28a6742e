/*
 * Maps dbo.TransferRequestHeader rows for LINQ to SQL, linking a TRNumber to an IBTNumber and the
 * branch code it comes from.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.TransferRequestHeader")]
    public partial class TransferRequestHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string FromBranchCode { get; set; }
        [Column] public string IBTNumber { get; set; }
        [Column] public string TRNumber { get; set; }
    }
}
