/*
 * The sales and till screens' part of AppNavigation: the transfer (IBT) screen, the voucher
 * balance payment, a new job card and the sales invoice list by division.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>An existing or new inter-branch transfer (MelvinixTransfers.frmIBTcs).</summary>
    public interface IIBTForm
    {
        bool IsNew { get; set; }
        string IWTNumber { get; set; }
        void Show();
        DialogResult ShowDialog();
    }

    /// <summary>Pays part of a sale with vouchers (MelvinixVouchers.frmVoucherBalancePayment).</summary>
    public interface IVoucherBalancePaymentForm
    {
        double AmountDue { get; set; }
        double AmountToPay { get; set; }
        string Redeemer { get; set; }
        DialogResult DialogResult { get; set; }
        DialogResult ShowDialog();
    }

    /// <summary>A new job card from an invoice or a customer profile (MelvinixJC.frmNewJobCardN).</summary>
    public interface INewJobCardForm
    {
        string CustomerNumber { get; set; }
        string iCustomerNumber { get; set; }
        string IDNumber { get; set; }
        string iInvoiceNumber { get; set; }
        string InvoiceNotes { get; set; }
        bool IsFromCustomerProfile { get; set; }
        bool IsFromInvoice { get; set; }
        bool IsSaved { get; set; }
        string sJobNumber { get; set; }
        void Show();
        DialogResult ShowDialog();
    }

    /// <summary>The sales invoices of one division between two dates (FeroxReports.frmSalesInvoiceList).</summary>
    public interface ISalesInvoiceListForm : IDisposable
    {
        string Division { get; set; }
        bool IsSalesByDiv { get; set; }
        bool IsWholesale { get; set; }
        bool IsRetailAndWholesale { get; set; }
        string HeaderText { get; set; }
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        DialogResult ShowDialog();
    }

    public static partial class AppNavigation
    {
        private class IBTForm : MelvinixTransfers.frmIBTcs, IIBTForm { }

        private class VoucherBalancePaymentForm : MelvinixVouchers.frmVoucherBalancePayment, IVoucherBalancePaymentForm { }

        private class NewJobCardForm : MelvinixJC.frmNewJobCardN, INewJobCardForm { }

        private class SalesInvoiceListForm : FeroxReports.frmSalesInvoiceList, ISalesInvoiceListForm { }

        public static IIBTForm CreateIBT()
        {
            return new IBTForm();
        }

        public static IVoucherBalancePaymentForm CreateVoucherBalancePayment()
        {
            return new VoucherBalancePaymentForm();
        }

        public static INewJobCardForm CreateNewJobCard()
        {
            return new NewJobCardForm();
        }

        public static ISalesInvoiceListForm CreateSalesInvoiceList()
        {
            return new SalesInvoiceListForm();
        }
    }
}
