/*
 * Nested enums on the partial Inventories class name trading directions, price kinds, document
 * types and filter choices, each member set to an explicit integer.
 */
using MelvinixDataLib;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Concurrent;

namespace MiraLin
{
    public partial class Inventories
    {

        public enum BoughtSold { Bought = 0, Sold = 1 };
        public enum CostORSelling { Cost = 0, Selling = 1 };
        public enum POFilterOptions { All = 0, Closed = 1, GRV = 2, Completed = 3, Cancelled = 4 };

        /// <summary>
        /// Here All is the last value, 2, while in POFilterOptions All is 0.
        /// </summary>
        public enum GRVFilterOptions { NonBranches = 0, Branches = 1, All = 2 };
        public enum FilterType
        { PurchaseOrder = 0, Invoice = 1, CreditNote = 2, GRV = 3, CCV = 4, CreditExchange = 5, Quotation = 6 };


    }
}
