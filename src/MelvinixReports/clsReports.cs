/*
 * Supplies the data for the supplier reports: undeleted suppliers sorted by name, a count of
 * working days, and per-item sales of a supplier's stock. GetSalesBySupplier picks the supplier's
 * items and narrows them by group, type and brand. It then sums their invoice lines by part number
 * and makes one row per item, with an average per working day.
 */
using MelvinixDataLib;
using MelvinixReports.RepRestClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixReports.RepRestClasses
{
    /// <summary>One item's sales in a period, for the sales-by-supplier report.</summary>
    public class SalesBySupplierInfo
    {
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string InventoryType { get; set; }
        public string Brand { get; set; }
        public double QtySold { get; set; }
        public double SalesTotal { get; set; }
        public double CostTotal { get; set; }
        public double OnHand { get; set; }
        /// <summary>
        /// Quantity sold per working day of the period, rounded to three places.
        /// </summary>
        public double AvgDailySales { get; set; }
    }
}

namespace MelvinixReports
{
    /// <summary>The queries behind the supplier reports.</summary>
    public static class clsReports
    {
        /// <summary>Which items count as the supplier's: those it is the main supplier of (So), or also all it delivered on GRVs (All).</summary>
        public enum SBSSOOrALL { So, All }

        public class SupplierList
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
        }

        public static List<SupplierList> GetSupplierList()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.Suppliers.Where(x => !x.Deleted).OrderBy(x => x.SupplierName)
                         .Select(x => new SupplierList { SupplierNumber = x.SupplierNumber, SupplierName = x.SupplierName }).ToList();
        }

        /// <summary>The days from DateFrom to DateTo (both counted) that are not Sundays.</summary>
        public static int GetNoOfWorkingDays(DateTime DateFrom, DateTime DateTo)
        {
            // Counts dates only and ignores the time of day. Monday to the following Sunday gives
            // 6, and a DateFrom after DateTo gives 0.
            int days = 0;
            for (DateTime d = DateFrom.Date; d <= DateTo.Date; d = d.AddDays(1))
                if (d.DayOfWeek != DayOfWeek.Sunday) days++;
            return days;
        }

        /// <summary>
        /// An empty or "*" filter matches anything. Otherwise the trimmed values must be equal,
        /// case included, and a null value counts as empty.
        /// </summary>
        static bool Match(string filter, string value) { return string.IsNullOrWhiteSpace(filter) || filter.Trim() == "*" || (value ?? "").Trim() == filter.Trim(); }

        /// <summary>The sales (closed, not cancelled invoices from DateFrom up to DateTo) of the supplier's items by group, type and brand
        /// ("*" = any). WholesaleOnly: wholesale invoices only; Warehouse "NA" = every warehouse; IncludeNoSales lists unsold items too.</summary>
        public static List<SalesBySupplierInfo> GetSalesBySupplier(DateTime DateFrom, DateTime DateTo, string SupplierNumber, string Group, string Type, string Brand,
                                                                    bool WholesaleOnly, SBSSOOrALL SOOrAll, string Warehouse, bool IncludeNoSales)
        {
            string supp = (SupplierNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // With All, the parts on any GRV of the supplier are added to the items it is the
                // main supplier of; with So this list stays empty.
                List<string> delivered = SOOrAll == SBSSOOrALL.All
                    ? (from l in db.GRVLines join h in db.GRVHeaders on l.GRVNumber equals h.GRVNumber where h.SupplierNumber == supp select l.PartNumber).Distinct().ToList()
                    : new List<string>();
                // The group, type and brand filters run in memory after the supplier's items are
                // read; brand is matched on InventoryCategory.
                List<Inventory> items = db.Inventories.Where(x => x.Supplier == supp || delivered.Contains(x.PartNumber)).ToList()
                    .Where(x => Match(Group, x.InventoryGroup) && Match(Type, x.InventoryType) && Match(Brand, x.InventoryCategory)).ToList();
                List<string> codes = items.Select(x => x.PartNumber).ToList();
                // DateTo is exclusive here. Lines are grouped by trimmed part number so that they
                // meet the trimmed keys looked up below.
                var sales = (from l in db.InvoiceLines
                             join h in db.InvoiceHeaders on l.InvoiceNumber equals h.InvoiceNumber
                             where h.InvoiceDate >= DateFrom && h.InvoiceDate < DateTo && h.Cancelled != true && codes.Contains(l.PartNumber)
                                   && (!WholesaleOnly || h.IsWholesale) && (Warehouse == "NA" || l.Warehouse == Warehouse)
                             select new { l.PartNumber, l.Quantity, l.Discounted_Total, l.Total, l.CostPrice }).ToList()
                            .GroupBy(x => x.PartNumber.Trim()).ToDictionary(g => g.Key, g => g.ToList());
                // Working days end on the day before DateTo to match that exclusive end. They are
                // at least 1, so the average never divides by zero.
                int days = Math.Max(1, GetNoOfWorkingDays(DateFrom, DateTo.AddDays(-1)));
                List<SalesBySupplierInfo> result = new List<SalesBySupplierInfo>();
                foreach (Inventory i in items.OrderBy(x => x.PartNumber))
                {
                    var lines = sales.ContainsKey(i.PartNumber.Trim()) ? sales[i.PartNumber.Trim()] : null;
                    // An unsold item is skipped unless IncludeNoSales is set, in which case it
                    // gets a row of zeros beside its stock.
                    if (lines == null && !IncludeNoSales) continue;
                    double qty = lines?.Sum(x => x.Quantity ?? 0) ?? 0;
                    // Sales take each line's discounted total, else its total, else 0. Cost is
                    // cost price times quantity, with missing values counting as 0.
                    result.Add(new SalesBySupplierInfo
                    {
                        ItemCode = i.PartNumber, Description = i.Description, InventoryType = i.InventoryType, Brand = i.InventoryCategory, QtySold = qty,
                        SalesTotal = lines?.Sum(x => x.Discounted_Total ?? x.Total ?? 0) ?? 0, CostTotal = lines?.Sum(x => (x.CostPrice ?? 0) * (x.Quantity ?? 0)) ?? 0,
                        OnHand = i.OnHandQty ?? 0, AvgDailySales = Math.Round(qty / days, 3)
                    });
                }
                return result;
            }
        }
    }
}
