/*
 * LINQ to SQL mapping of one dbo.MBTransactions ledger row. The database generates ID on insert,
 * and Amount is signed, so a card's balance is a plain sum.
 */
using System.Data.Linq.Mapping;

namespace MelvinixMyBonus
{
    [Table(Name = "dbo.MBTransactions")]
    public partial class MBTransaction
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public double? Amount { get; set; }
        [Column] public string CardNumber { get; set; }
        [Column] public string CommunityID { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public string Response0 { get; set; }
        [Column] public string TransactionType { get; set; }
    }
}
