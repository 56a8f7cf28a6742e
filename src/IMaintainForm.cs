/*
 * The maintenance screen as a caller that picks a customer or supplier sees it (frmMaintain
 * implements it explicitly): the mode, whether a pick is required, and the picked numbers.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public interface IMaintainForm
    {
        bool IsCustomer { get; set; }
        bool IsSupplier { get; set; }
        bool SelectRequired { get; set; }
        string CustNumber { get; set; }
        string SupplierNumber { get; set; }
        DialogResult ShowDialog();
    }
}
