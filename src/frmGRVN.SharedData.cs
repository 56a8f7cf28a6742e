/*
 * Declares part of the goods-received form class, exposed through the IGRVForm interface, along
 * with data shared by every open instance. The audit trail object and the three fixed reason lists
 * are static, so all instances use the same copies, created once when the class is first used. A
 * small private class groups per-line flags and names into one object.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MelvinixGC;
using MelvinixRifleSure;
using MelvinixSMS;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.Repository;
using Ninject.Planning;
using DevExpress.XtraReports.UI;
using MelvinixPrinting;
using System.Transactions;

namespace MiraLin
{
    public partial class frmGRVN : DevExpress.XtraEditors.XtraForm, IGRVForm
    {
        #region Loging

        /// <summary>
        /// Public and not readonly, so any code can replace this shared instance, and every form
        /// instance then sees the replacement.
        /// </summary>
        public static AuditTrail Loging = new AuditTrail();

        #endregion

        #region Reasons for zero quantity lines

        /// <summary>
        /// Readonly fixes only the array reference; the entries could still be changed in place,
        /// which would affect every instance.
        /// </summary>
        private static readonly string[] UnscannedReasons = new string[]
        {
            "Scanner not working",
            "Barcode missing or unreadable",
            "Item has no barcode",
            "Counted by hand and checked"
        };

        #endregion

        #region Reasons for receiving more than the IBT sent out

        private static readonly string[] OverReceiveReasons = new string[]
        {
            "Branch sent more than the IBT",
            "Second delivery for the same IBT",
            "IBT quantity was captured wrong",
            "Received on the wrong GRV earlier, being corrected"
        };

        #endregion

        #region Reasons for receiving stock at zero cost

        private static readonly string[] ZeroCostReasons = new string[]
        {
            "Free stock from the supplier",
            "Sample or promotional stock",
            "Cost to follow on the supplier's invoice",
            "Replacement under warranty"
        };

        #endregion

        /// <summary>
        /// Explicit implementation, reachable only through an IGRVForm reference; it forwards to
        /// the inherited non-modal Show.
        /// </summary>
        void IGRVForm.Show()
        {
            base.Show();
        }

        /// <summary>
        /// Holds only public fields and no logic; the booleans start false and the strings null
        /// until they are assigned.
        /// </summary>
        private class GRVLinePrep
        {
            public bool IsNonStock;
            public bool IsGTBAmmo;
            public string AmmoCategory;
            public string AmmoGroup;
            public bool InWarehouse;
            public string OtherWarehouse;
            public string ItemGroup;
            public bool GroupInCodes;
        }
    }
}
