/*
 * What a caller outside the credit note screen may set on a credit note form (frmCreditNoteN
 * implements it explicitly): the note number, whether it is new or made from an invoice, and
 * showing the form.
 */
namespace MiraLin
{
    public interface ICreditNoteForm
    {
        string CreditNoteNumber { get; set; }
        bool IsFromInvoice { get; set; }
        bool IsNew { get; set; }
        void Show();
    }
}
