/*
 * Defines the payment methods available when paying suppliers.
 */
namespace MiraLin
{
    using DevExpress.XtraEditors;

    public partial class ctrlSupplierPayments : XtraUserControl
    {
        private enum PaymentMethod
        {
            EFT,
            CASH,
            CHECQUE,
            JP
        }
    }
}
