/*
 * Builds a salesperson's customer list for one period in a single data-context session. It loads
 * the candidate customers, the non-cancelled invoices and lines since the start date, the last
 * invoice date per customer and the contact history, each in one query. It then matches them to
 * each customer in memory by trimmed customer number and drops customers the chosen mode excludes.
 * The result is sorted by name. Matches applies the group, type and brand filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using MelvinixFAC;

namespace MiraLin.Classes
{
    public static partial class LookupLists
    {
        #region My Customers
        /// <summary>
        /// A salesperson's customer book (the customers whose Salesman is UserName, or every customer with AllUsers): those
        /// with invoices from FromDate, or all of them with RefreshAll, with what they were invoiced since then, their last
        /// invoice and last contact. ByGTB keeps the customers who bought items of the group, type and brand ("*" or blank
        /// for any) whose description holds descriptionFilter, with those lines as their purchases. FASoldNotDisp lists
        /// instead the customers with firearms invoiced from FromDate (by the salesperson, or by anyone with AllUsers) that
        /// are not dispatched.
        /// </summary>
        public static List<CustomerListFull> GetMyCustList(DateTime FromDate, string UserName, bool RefreshAll, bool ByGTB, bool FASoldNotDisp, string Grp, string Tpe, string Brn, bool AllUsers, string descriptionFilter)
        {
            // A null user name becomes an empty string. Upper-casing lets the salesman comparison
            // below ignore case.
            string user = (UserName ?? "").Trim().ToUpper();
            // Only the date part is kept, so invoices from any time on the start day count.
            DateTime since = FromDate.Date;

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                // Stays empty unless FASoldNotDisp is set, which leaves every customer's
                // FAsSoldNotDisp an empty list in the other modes.
                List<clsFA.FirearmSoldNotDisp> firearms = new List<clsFA.FirearmSoldNotDisp>();
                List<Customer> custs;
                if (FASoldNotDisp)
                {
                    firearms = clsFA.GetFASoldNotDispatchedBySalesPerson(since, AllUsers, user, true);
                    List<string> faCusts = firearms.Select(f => (f.CustomerNumber ?? "").Trim()).Distinct().ToList();
                    // Every customer row is loaded, then filtered in memory against the trimmed
                    // numbers of the customers holding undispatched firearms.
                    custs = DC.Customers.ToList().Where(c => faCusts.Contains((c.CustomerNumber ?? "").Trim())).ToList();
                }
                else
                {
                    // With AllUsers the condition is true for every row, so the whole customer
                    // table is returned.
                    custs = DC.Customers.Where(c => AllUsers || c.Salesman.ToUpper() == user).ToList();
                }

                // A null Cancelled counts as not cancelled, the same test the line query below
                // uses.
                var invoices = DC.InvoiceHeaders
                    .Where(h => h.InvoiceDate >= since && (h.Cancelled == null || h.Cancelled == false))
                    .Select(h => new { h.InvoiceNumber, h.CustomerNumber, h.InvoiceDate, h.Inclusive })
                    .ToList();
                // The left join keeps lines whose part number has no inventory row. Their Group,
                // Type and Brand are null, so they pass only a filter that is blank or "*".
                var lines = (from l in DC.InvoiceLines
                             join h in DC.InvoiceHeaders on l.InvoiceNumber equals h.InvoiceNumber
                             join i in DC.Inventories on l.PartNumber equals i.PartNumber into inv
                             from i in inv.DefaultIfEmpty()
                             where h.InvoiceDate >= since && (h.Cancelled == null || h.Cancelled == false)
                             select new { h.CustomerNumber, h.InvoiceDate, l.InvoiceNumber, l.PartNumber, l.Description, l.Quantity, Group = i.InventoryGroup, Type = i.InventoryType, Brand = i.InventoryCategory })
                            .ToList();
                // Covers every invoice of any date, including cancelled ones, so LastActDate can
                // fall before FromDate.
                var lastInvoice = DC.InvoiceHeaders
                    .GroupBy(h => h.CustomerNumber)
                    .Select(g => new { CustomerNumber = g.Key, Last = g.Max(h => h.InvoiceDate) })
                    .ToList();
                List<MiraLin.CustomerCommunicationHist> comms = DC.GetTable<MiraLin.CustomerCommunicationHist>().ToList();

                List<CustomerListFull> list = new List<CustomerListFull>();
                // A customer number stored with extra spaces still matches because both sides are
                // trimmed before comparing.
                foreach (Customer c in custs)
                {
                    string no = (c.CustomerNumber ?? "").Trim();
                    var own = invoices.Where(h => (h.CustomerNumber ?? "").Trim() == no).ToList();
                    var bought = lines.Where(l => (l.CustomerNumber ?? "").Trim() == no).ToList();
                    // ByGTB is ignored in the firearm mode, where every invoice line since the
                    // start date stays in the purchases.
                    if (ByGTB && !FASoldNotDisp)
                    {
                        bought = bought.Where(l => Matches(Grp, l.Group) && Matches(Tpe, l.Type) && Matches(Brn, l.Brand)
                            && (string.IsNullOrWhiteSpace(descriptionFilter) || (l.Description ?? "").IndexOf(descriptionFilter.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                        // A customer with no matching line is left out, even with RefreshAll.
                        if (bought.Count == 0)
                            continue;
                    }
                    else if (!FASoldNotDisp && !RefreshAll && own.Count == 0)
                    {
                        // Without RefreshAll, a customer with no invoice since the start date is
                        // left out. With it, they stay with a TotalInvoice of 0.
                        continue;
                    }

                    // LastActDate and LastContactDate fall back to DateTime.MinValue when there is
                    // no invoice or contact. Max over an empty sequence of nullable dates gives
                    // null rather than throwing.
                    CustomerListFull full = new CustomerListFull
                    {
                        CustomerNumber = c.CustomerNumber,
                        CustomerName = c.CustomerName,
                        CustomerFirstName = c.CustomertFirstName,
                        TelCellNumber = c.TelCellNumber,
                        EmailAddress = c.EmailAddress,
                        TotalInvoice = own.Sum(h => (double)(h.Inclusive ?? 0)),
                        LastActDate = lastInvoice.Where(x => (x.CustomerNumber ?? "").Trim() == no).Select(x => x.Last).FirstOrDefault() ?? DateTime.MinValue,
                        LastContactDate = comms.Where(x => (x.CustomerNumber ?? "").Trim() == no).Select(x => x.CommDate).Max() ?? DateTime.MinValue
                    };
                    full.CustPurchases = bought.Select(l => new CustPurchase
                    {
                        InvDate = l.InvoiceDate ?? DateTime.MinValue,
                        InvoiceNumber = l.InvoiceNumber,
                        ItemCode = l.PartNumber,
                        Description = l.Description,
                        Qty = l.Quantity ?? 0
                    }).ToList();
                    // The register number is looked up with one query per firearm line.
                    full.FAsSoldNotDisp = firearms.Where(f => (f.CustomerNumber ?? "").Trim() == no).Select(f => new CustFAsoldNotDisp
                    {
                        InvDate = f.InvoiceDate ?? DateTime.MinValue,
                        InvoiceNumber = f.InvoiceNumber,
                        ItemCode = f.PartNumber,
                        Description = f.Description,
                        SerialNumber = f.SerialNumber,
                        RegisterNumber = DC.FIREARMSALLs.Where(x => x.ID == f.FARegID).Select(x => x.REG).FirstOrDefault(),
                        Make = f.Brand,
                        Model = f.MasterType,
                        FARegID = f.FARegID
                    }).ToList();
                    list.Add(full);
                }
                return list.OrderBy(x => x.CustomerName).ToList();
            }
        }

        /// <summary>True when the filter is blank or "*" (any), else when the value equals it, ignoring case.</summary>
        private static bool Matches(string filter, string value)
        {
            // For example, filter " Rifle " matches value "rifle ", and filter "*" matches a null
            // value.
            return string.IsNullOrWhiteSpace(filter) || filter.Trim() == "*" || string.Equals(filter.Trim(), (value ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
