/*
 * Declares nested helper types for the inventory integrity form: a two-way Remove or Change
 * choice, and a per-part record that sets current quantities beside expected ones.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using melvinix;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : XtraForm
    {
        private enum RemoveOrChangeWH
        {
            Remove,
            Change
        }

        /// <summary>
        /// A mutable holder whose constructor leaves every quantity at zero, PartNumber null and
        /// IsAlias false until the setters fill them.
        /// </summary>
        private class InventoryUpdateInfo
        {

            public string PartNumber { get; set; }

            public double CurrentOHQty { get; set; }

            public double ExpectedOHQty { get; set; }

            public double CurrentConsOHQty { get; set; }

            public double ExpectedConsOHQty { get; set; }

            public bool IsAlias { get; set; }

            public InventoryUpdateInfo()
            {
            }
        }
    }
}
