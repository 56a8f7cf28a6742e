/*
 * What a caller outside the credit claim screen may set on a CCV form (frmCCVN implements it
 * explicitly): the claim number, the supplier, whether it is new or opened from a supplier.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public interface ICCVForm
    {
        string CCVNum { get; set; }
        bool IsFromSupplier { get; set; }
        bool IsNewCCV { get; set; }
        string SupplierNumber { get; set; }
        DialogResult ShowDialog();
    }
}
