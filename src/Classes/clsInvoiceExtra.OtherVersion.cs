/*
 * Declares the kinds of extra invoice information, and a vehicle holder whose fields, mileage
 * included, are all strings.
 */
using MelvinixDataLib;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Data.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace MiraLin.Classes
{
    public static class clsInvoiceExtra
    {

        /// <summary>
        /// There are two values: VehicleInfo is 0 and FALicenseInfo is 1.
        /// </summary>
        public enum InvExtra
        {
            VehicleInfo, FALicenseInfo
        }

        public class VehicleInfo
        {
            public string RegNo { get; set; }
            public string Make { get; set; }
            public string Model { get; set; }
            public string Milage { get; set; }
            public string Phone { get; set; }
            public string EMail { get; set; }
        }
    }
}
