/*
 * Partial DevExpress user control that holds a fixed list of reason texts for a cost price change.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : XtraUserControl
    {
        /// <summary>
        /// One array shared by all instances; readonly blocks reassignment, but its elements can
        /// still be overwritten in place.
        /// </summary>
        private static readonly string[] CostChangeReasons =
        {
            "Supplier price changed",
            "Captured wrong on the GRV",
            "Freight or import costs added",
            "Supplier credit or rebate",
            "Stocktake or cost correction"
        };
    }
}
