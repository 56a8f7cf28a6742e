/*
 * A payment form as a caller outside the till sees it (frmPaymentN implements it explicitly):
 * shown modally.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public interface IPaymentForm
    {
        DialogResult ShowDialog();
    }
}
