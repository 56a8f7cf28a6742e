/*
 * What a caller outside the receiving screen may set on a goods-received form (frmGRVN implements
 * it explicitly): the GRV number, its kind, whether it is new, and showing the form.
 */
using MiraLin.Classes;

namespace MiraLin
{
    public interface IGRVForm
    {
        string GRVNum { get; set; }
        eNums.GRVType GType { get; set; }
        bool IsNewGRV { get; set; }
        void Show();
    }
}
