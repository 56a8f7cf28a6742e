/*
 * Declares VehicleInfo, which holds a vehicle's registration, make, model, mileage, phone and
 * e-mail as plain strings, and the InvExtra enum, which names two kinds of extra invoice
 * information.
 */
#nullable disable
using System.Windows.Forms;

namespace MiraLin.Classes
{
    public static class clsInvoiceExtra
    {

        public class VehicleInfo
        {
            public string RegNo { get; set; }
            public string Make { get; set; }
            public string Model { get; set; }
            public string Milage { get; set; }
            public string Phone { get; set; }
            public string EMail { get; set; }
        }
        public enum InvExtra
        {
            VehicleInfo,
            FALicenseInfo
        }

       
    }
}
