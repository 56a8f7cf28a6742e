using System.Data.Linq;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin
{
    public static class clsPaymentProcessing
    {
        /// <summary>
        /// Payment-processing options. Member order sets the integer values, so inserting members
        /// in the middle changes any stored numbers.
        /// </summary>
        public enum PaymentTypePayment
        {
            Invoice, AccPayment, LegalPayment, WebAccount, PeerFin, GCSale, LayBy
        }
        public enum PaymentMethodPayment
        {
            Cash, Cheque, CreditCard, BankTransfer, GiftCard, LoyaltyCard
        }
        public enum InvoiceTypePayment
        {
            Cash, Account, Terms, WebAccount, GCSale
        }
        public enum PaymentFrom
        {
            Invoice, CustomerProfle, PeerFin, GCSale, LayBy
        }
    }
}
