/*
 * Maps rows of dbo.CustomerLookup, a narrower set of customer columns keyed by a database-assigned
 * CustID instead of ID; IsActive, IsInternational and IsWholesale are bool? and may read back as
 * null, and BranchCode is a plain string column.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CustomerLookup")]
    public partial class CustomerLookup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int CustID { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string CustomertFirstName { get; set; }
        [Column] public string IdCoNo { get; set; }
        [Column] public string Initial { get; set; }
        [Column] public bool? IsActive { get; set; }
        [Column] public bool? IsInternational { get; set; }
        [Column] public bool? IsWholesale { get; set; }
        [Column] public string TelCellNumber { get; set; }
        [Column] public string BranchCode { get; set; }
    }
}
