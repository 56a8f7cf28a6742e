/*
 * What a caller outside the purchasing screen may set and read on a purchase order form
 * (frmPurchaseOrders implements it explicitly): the order, its supplier, back order and job card,
 * where it was opened from, whether it was saved, and showing the form.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public interface IPurchaseOrderForm
    {
        string BONumber { get; set; }
        bool IsFromExternal { get; set; }
        bool IsFromSupplier { get; set; }
        bool IsNewPO { get; set; }
        bool IsSaved { get; set; }
        string JobNumber { get; set; }
        string PONumber { get; set; }
        string SupplierNumber { get; set; }
        void Show();
        DialogResult ShowDialog();
    }
}
