/*
 * Nested holder for one record with settable properties: identifiers, an alias flag and code, a
 * quantity and a customer name; it has no behavior.
 */
using MelvinixDataLib;

namespace MiraLin
{
    public partial class frmPurchaseOrders
    {
        public class BackOrderItemsNotOrdered
        {
            public string BONumber { get; set; }
            public string SupplierID { get; set; }
            public string PartNumber { get; set; }
            public string AliasItemCode { get; set; }
            /// <summary>
            /// Nothing here links this flag to AliasItemCode, so callers must keep the two
            /// consistent themselves.
            /// </summary>
            public bool IsAlias { get; set; }
            public double BOQty { get; set; }
            public string CustomerName { get; set; }
        }
    }
}
