using MelvinixShared;

namespace MelvinixVouchers
{
    /// <summary>Pays AmountDue (up to AmountToPay) from the vouchers of Redeemer; licensed by PubClass.VouchersPaymentM.</summary>
    public partial class frmVoucherBalancePayment : LicensedModuleForm
    {
        public double AmountDue { get; set; }
        public double AmountToPay { get; set; }
        public string Redeemer { get; set; }

        public frmVoucherBalancePayment() : base("Vouchers Payment", () => global::melvinix.PubClass.VouchersPaymentM, "Voucher Payment")
        {
        }
    }
}
