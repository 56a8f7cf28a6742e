/*
 * Maps a dbo.PFPayments row: a receipt number and a journal type string under a generated ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.PFPayments")]
    public partial class PFPayment
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string JournalType { get; set; }
        [Column] public string ReceiptNumber { get; set; }
    }
}
