/*
 * Declares the enums that label payment kinds, payment methods, invoice types and payment sources.
 * Several names are aliases that share a value with another member.
 */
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
        /// Aliases are equal as numbers. Cash, FOLLOWINVOICE and Invoice are all 0, Account and
        /// CustomerPayment equal AccPayment at 1, and Legal equals LegalPayment at 2.
        /// </summary>
        public enum PaymentTypePayment
        {
            Invoice, AccPayment, LegalPayment, WebAccount, PeerFin, GCSale, LayBy, Deposit, Account = AccPayment, Legal = LegalPayment, Cash = Invoice, FOLLOWINVOICE = Invoice, CustomerPayment = AccPayment
        }
        public enum PaymentMethodPayment
        {
            Cash, Cheque, CreditCard, BankTransfer, GiftCard, LoyaltyCard, Loyalty = LoyaltyCard
        }
        public enum InvoiceTypePayment
        {
            Cash, Account, Terms, WebAccount, GCSale, Deposit, ProFormaInvoice, Invoice = Cash, GiftCard = GCSale, payCredit, Unknown, CashOnly
        }
        public enum PaymentFrom
        {
            Invoice, CustomerProfle, PeerFin, GCSale, LayBy, Account = CustomerProfle, GiftCardSale = GCSale, fPosInvoice = Invoice, InvoiceCash = Invoice, PAY = Invoice, Customer = CustomerProfle
        }
    }
}
