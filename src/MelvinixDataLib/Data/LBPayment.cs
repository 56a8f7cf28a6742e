/*
 * Maps a dbo.LBPayments row tying a receipt number and journal type to an int LayByID; no
 * association is declared, so joins are written in the query.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.LBPayments")]
    public partial class LBPayment
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string JournalType { get; set; }
        [Column] public int LayByID { get; set; }
        [Column] public string ReceiptNumber { get; set; }
    }
}
