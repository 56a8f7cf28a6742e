/*
 * Gives report filters a supplier pick-list: suppliers not flagged deleted, sorted by name, with
 * only their number and name.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>Look-up lists of the report filters.</summary>
    public static class ReportsDL
    {
        public class SupplierList
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
        }

        /// <summary>The suppliers not deleted, by name.</summary>
        public static List<SupplierList> GetSupplierList()
        {
            // ToList runs the query before the context is disposed, so the returned list outlives
            // it.
            using (MelvinixDataContext db = Sql.Context())
                return db.Suppliers.Where(x => !x.Deleted).OrderBy(x => x.SupplierName)
                         .Select(x => new SupplierList { SupplierNumber = x.SupplierNumber, SupplierName = x.SupplierName }).ToList();
        }
    }
}
