/*
 * Exposes the purchase order form through the IPurchaseOrderForm interface, which can show it
 * modelessly or modally, and declares two plain data holders: private flags and an item group used
 * when a new line is prepared, and a public back-order record.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;

using MelvinixDataLib;

using MiraLin.Reports;

using EASendMail;
using Ninject;
using System.Data.Linq;

namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm, IPurchaseOrderForm
    {
        void IPurchaseOrderForm.Show()
        {
            // Explicit interface members can't be reached through this without a cast, so this
            // calls the inherited Form.Show and does not recurse.
            this.Show();
        }

        System.Windows.Forms.DialogResult IPurchaseOrderForm.ShowDialog()
        {
            // Blocks until the form closes, then returns its DialogResult.
            return this.ShowDialog();
        }

        private class NewLinePrep
        {
            /// <summary>
            /// Unset flags default to false and ItemGroup to null.
            /// </summary>
            public bool IsNonStock, InSelectedWh, AddToSelectedWh, GroupInCodes;
            public string ItemGroup;
        }

        public class BackOrderItemsNotOrdered
        {
            public string BONumber { get; set; }
            public string SupplierID { get; set; }
            public string PartNumber { get; set; }
            public string AliasItemCode { get; set; }
            public bool IsAlias { get; set; }
            public double BOQty { get; set; }
            public string CustomerName { get; set; }
        }
    }
}
