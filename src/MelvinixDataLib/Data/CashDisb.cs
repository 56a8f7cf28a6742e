/*
 * Maps rows of dbo.CashDisb; a row is matched to CashDisbPay rows only through equal
 * DisbursementNo strings, as neither class declares an association.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CashDisb")]
    public partial class CashDisb
    {
        [Column] public double? DisbAmount { get; set; }
        [Column] public string DisbursementNo { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public string PaymentNumber { get; set; }
        [Column] public System.DateTime? DisbDate { get; set; }
    }
}
