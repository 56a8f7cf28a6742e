/*
 * Maps rows of dbo.CashDisbPay; each row pairs a DisbursementNo and a SupInvNo string with a
 * nullable RemitAmount.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CashDisbPay")]
    public partial class CashDisbPay
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string DisbursementNo { get; set; }
        [Column] public double? RemitAmount { get; set; }
        [Column] public string SupInvNo { get; set; }
    }
}
