/*
 * Holds two lookup row shapes for price lists: an inventory type with its external code, and an
 * inventory group with code and description.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;

using MelvinixDataLib;
namespace MiraLin.Classes
{
    public static class clsSupplierPriceList
    {
        public class InventoryTypeLookup
        {
            public string ExtCode { get; set; }
            public string InvType { get; set; }

        }

        public class InventoryGroupLookup
        {
            public string Code { get; set; }
            public string Description { get; set; }

        }
    }
}
