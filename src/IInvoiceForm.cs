/*
 * What a caller outside the sales screen may set and read on an invoice form (frmInvoiceN implements
 * it explicitly): the invoice to open, its customer, its total and whether it was saved.
 */
namespace MiraLin
{
    public interface IInvoiceForm
    {
        string InvoiceNumber { get; set; }
        string sCustomerNumber { get; set; }
        double InvoiceTotal { get; set; }
        bool IsSaved { get; set; }
    }
}
