/*
 * Defines two plain lookup records with settable string properties and no behaviour, nested inside
 * a static class that holds no state of its own.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;

namespace MiraLin.Classes
{
    public static class clsSupplierPriceList
    {
        /// <summary>
        /// Code and Description start as null and are never checked, so callers must handle missing
        /// values.
        /// </summary>
        public class InventoryGroupLookup
        {
            public string Code { get; set; }
            public string Description { get; set; }
        }

        public class InventoryTypeLookup
        {
            public string ExtCode { get; set; }
            public string InvType { get; set; }
        }
    }
}
