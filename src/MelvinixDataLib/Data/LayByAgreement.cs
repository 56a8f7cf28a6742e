/*
 * Maps a dbo.LayByAgreement row: customer and invoice numbers, three non-nullable state flags and
 * a generated LayById.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.LayByAgreement")]
    public partial class LayByAgreement
    {
        /// <summary>
        /// CreateDate is a string, so ordering or comparing it in a query is textual rather than by
        /// date.
        /// </summary>
        [Column] public string CreateDate { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int LayById { get; set; }
        [Column] public bool TransCancelled { get; set; }
        [Column] public bool TransItemReleased { get; set; }
        [Column] public bool TransSettled { get; set; }
    }
}
