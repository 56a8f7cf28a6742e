/*
 * Static lookup helpers that read from two LINQ data contexts and return small row classes or
 * single values for customer pick lists, a customer dashboard, branches and warehouses, email
 * addresses and an FA sold-not-dispatched list. Each method opens its own context in a using
 * block, runs one or more queries and materialises the results before the context is disposed, so
 * no state is kept between calls. The only outside input is the current user name in
 * PubClass.PUserName, which GetBranchList and the parameterless GetUserDefaultBranchCode read.
 * Most dashboard methods first test for any invoice and return a fixed fallback when there is
 * none, and several swallow exceptions and return whatever was built up to that point.
 */
using MelvinixAccount;
using MelvinixDataLib;
using MelvinixFAC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MiraLin.Classes
{
    public static partial class LookupLists
    {
        #region Classes
        /// <summary>
        /// One customer row for the pick lists. The two list methods set CustomerName to the
        /// upper-cased, trimmed name and Initial joined by a comma, for example "SMITH,J", while
        /// Initial keeps the raw column value.
        /// </summary>
        public class CustList
        {
            public int CustID { get; set; }
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string CustomerFirstName { get; set; }
            public string Initial { get; set; }
            public string TelCellNumber { get; set; }
            public string IdCoNo { get; set; }
            /// <summary>
            /// The three flags are read from nullable columns with .Value, but only rows whose
            /// flags equal the requested values are selected, so null flags never reach the
            /// projection.
            /// </summary>
            public bool IsWholesale { get; set; }
            public bool IsActive { get; set; }
            public bool IsInternational { get; set; }
        }

        /// <summary>
        /// The constructor creates both child lists empty, so they are not null on a new instance.
        /// </summary>
        public class CustomerListFull
        {
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string CustomerFirstName { get; set; }
            public string TelCellNumber { get; set; }
            public string EmailAddress { get; set; }
            public double TotalInvoice { get; set; }
            public DateTime LastActDate { get; set; }
            public DateTime LastContactDate { get; set; }
            public List<CustPurchase> CustPurchases { get; set; }
            public List<CustFAsoldNotDisp> FAsSoldNotDisp { get; set; }

            public CustomerListFull()
            {
                CustPurchases = new List<CustPurchase>();
                FAsSoldNotDisp = new List<CustFAsoldNotDisp>();
            }
        }

        /// <summary>
        /// One purchased line for a customer, with the date and number of its invoice.
        /// </summary>
        public class CustPurchase
        {
            public DateTime InvDate { get; set; }
            public string InvoiceNumber { get; set; }
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double Qty { get; set; }
        }

        /// <summary>
        /// One item sold on an invoice and not yet dispatched, with its serial, register, make,
        /// model and license details and the FARegID that links it to its register row.
        /// </summary>
        public class CustFAsoldNotDisp
        {
            public DateTime InvDate { get; set; }
            public string InvoiceNumber { get; set; }
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string SerialNumber { get; set; }
            public string RegisterNumber { get; set; }
            public string Make { get; set; }
            public string Model { get; set; }
            public string LicenseStatus { get; set; }
            public int FARegID { get; set; }
        }

        /// <summary>
        /// One invoice line from GetCustPurchaseHistory. InvoiceDate is the invoice header's
        /// ClosedDate, not a date on the line.
        /// </summary>
        public class CustomerPurchaseHistory
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double SalesPrice { get; set; }
            public DateTime InvoiceDate { get; set; }
        }

        /// <summary>
        /// One item found by WhatOtherCustomersBought. It has no date, and SalesPrice is taken from
        /// the first matching line met.
        /// </summary>
        public class OtherCustomerPurchaseHistory
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double SalesPrice { get; set; }
        }

        /// <summary>
        /// BranchCode holds a warehouse's AccountNumber, not its WarehouseShortName, so several
        /// warehouses can share one branch code.
        /// </summary>
        public class BranchList
        {
            public string BranchCode { get; set; }
        }

        /// <summary>
        /// Used for both customer and supplier addresses. The address from the main customer or
        /// supplier record carries the Designation "Profile".
        /// </summary>
        public class CustEMails
        {
            public string eMail { get; set; }
            public string Designation { get; set; }
        }

        /// <summary>
        /// Warehouse holds a WarehouseShortName. GetDivisionsByBranchList builds these rows from a
        /// branch code.
        /// </summary>
        public class BranchDivision
        {
            public string Warehouse { get; set; }
        }
        #endregion

        #region  CustList
        /// <summary>
        /// Each flag must match exactly, so passing false returns only rows where that flag is
        /// false, not rows of both kinds. The list is sorted by the combined "NAME,INITIAL" string
        /// built in the projection.
        /// </summary>
        public static List<CustList> GetCustList(bool IsActive, bool IsWholesale, bool IsInternational)
        {
            List<CustList> r = new List<CustList>();

            using (LINQDataContext DC = new LINQDataContext())
            {
                // ToList runs the query while the context is still open. Returning the query
                // without it would make it run only after the context had been disposed.
                r = DC.CustomerLookups
                    .Where(x => x.IsActive == IsActive && x.IsWholesale == IsWholesale && x.IsInternational == IsInternational)
                    .Select(C => new CustList
                    {
                        CustID = C.CustID,
                        CustomerName = C.CustomerName.ToUpper().Trim() + "," + C.Initial.ToUpper().Trim(),
                        CustomerNumber = C.CustomerNumber,
                        CustomerFirstName = C.CustomertFirstName,
                        IdCoNo = C.IdCoNo,
                        Initial = C.Initial,
                        IsActive = C.IsActive.Value,
                        IsInternational = C.IsInternational.Value,
                        IsWholesale = C.IsWholesale.Value,
                        TelCellNumber = C.TelCellNumber
                    }).OrderBy(x => x.CustomerName).ToList();
            }

            return r;
        }

        /// <summary>
        /// This builds the same rows and sort order as GetCustList, limited to the branch codes in
        /// SelectedBranches. A null array throws on Length before any query runs.
        /// </summary>
        public static List<CustList> GetCustListByBranch(bool IsActive, bool IsWholesale, bool IsInternational, string[] SelectedBranches)
        {
            List<CustList> r = new List<CustList>();

            var predInner = SelectedBranches.Length > 1 ? PredicateBuilder.False<CustomerLookup>() : PredicateBuilder.True<CustomerLookup>();

            foreach (var item in SelectedBranches)
            {
                // With two or more branches the predicate starts from False, so the Ors keep
                // only rows of the selected branches; with exactly one
                // branch, And narrows it to that branch. With an empty array the predicate stays
                // True and every branch is returned.
                if (SelectedBranches.Length > 1)
                {
                    // Since C# 5 each foreach pass has its own item variable, so each Or clause
                    // compares against a different branch and not all against the last one.
                    predInner = predInner.Or(I => I.BranchCode == item.ToString());
                }
                else
                {
                    predInner = predInner.And(I => I.BranchCode == item.ToString());
                }
            }

            using (LINQDataContext DC = new LINQDataContext())
            {
                // The branch predicate and the flag filter are applied as two Where calls, so a
                // row must pass both.
                r = DC.CustomerLookups
                    .Where(predInner)
                    .Where(C => C.IsActive == IsActive && C.IsWholesale == IsWholesale && C.IsInternational == IsInternational)
                    .Select(C => new CustList
                    {
                        CustID = C.CustID,
                        CustomerName = C.CustomerName.ToUpper().Trim() + "," + C.Initial.ToUpper().Trim(),
                        CustomerNumber = C.CustomerNumber,
                        CustomerFirstName = C.CustomertFirstName,
                        IdCoNo = C.IdCoNo,
                        Initial = C.Initial,
                        IsActive = C.IsActive.Value,
                        IsInternational = C.IsInternational.Value,
                        IsWholesale = C.IsWholesale.Value,
                        TelCellNumber = C.TelCellNumber
                    }).OrderBy(x => x.CustomerName).ToList();
            }

            return r;
        }

        #endregion

        #region Customer Dashboard
        /// <summary>
        /// This returns the latest ClosedDate across the customer's invoice headers. A customer
        /// with no invoices gets a date five years before now, for example today minus five years.
        /// </summary>
        public static DateTime GetCustLastInvoiceDate(string CustNumber)
        {
            DateTime r = new DateTime();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                if (DC.InvoiceHeaders.Where(x => x.CustomerNumber == CustNumber).Any())
                {
                    // If every matching invoice has a null ClosedDate, Max gives null and the
                    // same five-year fallback as below is used.
                    r = DC.InvoiceHeaders.Where(x => x.CustomerNumber == CustNumber)
                        .Max(x => x.ClosedDate) ?? DateTime.Now.AddYears(-5);
                }
                else
                {
                    r = DateTime.Now.AddYears(-5);
                }
            }
            return r;
        }

        /// <summary>
        /// This sums the tax-inclusive totals of all the customer's invoices and casts the result
        /// to double.
        /// </summary>
        public static double GetCustInvoiceTotals(string CustNumber)
        {
            double r = 0;

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                if (DC.InvoiceHeaders.Where(x => x.CustomerNumber == CustNumber).Any())
                {
                    try
                    {
                        // If the sum throws, including through .Value on a null total, the empty
                        // catch leaves r at 0, the same value as for a customer with no invoices.
                        r = (double)DC.InvoiceHeaders
                            .Where(x => x.CustomerNumber == CustNumber)
                            .Sum(x => x.Inclusive).Value;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    r = 0.0;
                }
            }
            return r;
        }

        /// <summary>
        /// The invoice with the highest InvID is taken as the last one, and its Salesman is
        /// returned. With no invoices the result is "SYS", and if the query throws it is an empty
        /// string.
        /// </summary>
        public static string GetCustLastSalesPerson(string CustNumber)
        {
            string r = string.Empty;

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                if (DC.InvoiceHeaders.Where(x => x.CustomerNumber == CustNumber).Any())
                {
                    try
                    {
                        var q = DC.InvoiceHeaders
                            .Where(x => x.CustomerNumber == CustNumber)
                            .OrderByDescending(x => x.InvID).Take(1)
                            .ToList();
                        r = q[0].Salesman;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    r = "SYS";
                }
            }
            return r;
        }

        /// <summary>
        /// This takes the ten invoices with the highest InvID and flattens all their lines. Ten
        /// invoices of three lines each give thirty entries, and a customer with no invoices gets
        /// an empty list.
        /// </summary>
        public static List<CustomerPurchaseHistory> GetCustPurchaseHistory(string CustNumber)
        {
            List<CustomerPurchaseHistory> Items = new List<CustomerPurchaseHistory>();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                if (DC.InvoiceHeaders.Where(x => x.CustomerNumber == CustNumber).Any())
                {
                    try
                    {
                        var q = DC.InvoiceHeaders
                            .Where(x => x.CustomerNumber == CustNumber)
                            .OrderByDescending(x => x.InvID).Take(10)
                            .ToList();

                        foreach (var item in q)
                        {
                            // Each header's lines are read through its InvoiceLines association
                            // inside the using block, while the context is still open.
                            foreach (var it in item.InvoiceLines)
                            {
                                CustomerPurchaseHistory Ci = new CustomerPurchaseHistory();
                                Ci.Description = it.Description;
                                // A null ClosedDate or UnitPrice makes .Value throw. The catch
                                // then ends both loops and returns only the entries added so far.
                                Ci.InvoiceDate = item.ClosedDate.Value;
                                Ci.ItemCode = it.PartNumber;
                                Ci.SalesPrice = (double)it.UnitPrice.Value;
                                Items.Add(Ci);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return Items;
        }

        /// <summary>
        /// This lists the other part numbers found on the last five invoices that contain ItemCode.
        /// Each part is listed once, taken from the first line met. Example: if part X costs 10 on
        /// the newest invoice and 12 on an older one, X is returned once at 10.
        /// </summary>
        public static List<OtherCustomerPurchaseHistory> WhatOtherCustomersBought(string ItemCode)
        {
            List<OtherCustomerPurchaseHistory> Items = new List<OtherCustomerPurchaseHistory>();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                try
                {
                    // Invoices are grouped and ordered by their highest matching line ID, so the
                    // five taken are the five most recent that hold this item.
                    var Invos = DC.InvoiceLines
                        .Where(x => x.PartNumber == ItemCode)
                        .GroupBy(x => x.InvoiceNumber)
                        .OrderByDescending(g => g.Max(x => x.ILineID))
                        .Select(g => g.Key)
                        .Take(5)
                        .ToList();

                    foreach (var Inv in Invos)
                    {
                        // The invoices are visited in the order of the grouped query, so the
                        // newest invoice's lines are read first.
                        var Ilines = DC.InvoiceLines.Where(x => x.InvoiceNumber == Inv).ToList();

                        foreach (var Iitem in Ilines)
                        {
                            // Lines for the queried item itself are skipped.
                            if (Iitem.PartNumber == ItemCode)
                            {
                            }
                            else
                            {
                                // Because of this check, a part that appears on several of the
                                // five invoices is added only once.
                                if (!Items.Any(x => x.ItemCode == Iitem.PartNumber))
                                {
                                    OtherCustomerPurchaseHistory OtherCusts = new OtherCustomerPurchaseHistory();
                                    OtherCusts.ItemCode = Iitem.PartNumber;
                                    OtherCusts.Description = Iitem.Description;
                                    // SalesPrice is filled from the line's UnitPrice.
                                    OtherCusts.SalesPrice = (double)Iitem.UnitPrice.Value;
                                    Items.Add(OtherCusts);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return Items;
        }
        #endregion

        #region Warehouses
        public static List<BranchList> GetBranchList()
        {
            //Branch List will display only assigned warehouses
            List<BranchList> theList = new List<BranchList>();
            using (var dc = new MelvinixDataContext())
            {
                // The user name is compared case-insensitively against the user-to-warehouse rows,
                // which gives every warehouse short name assigned to the current user.
                var user = dc.UserWarehouses.Where(x => x.User.ToUpper() == melvinix.PubClass.PUserName.ToUpper()).Select(U => U.WarehouseShortName).ToList();
                foreach (var wh in user)
                {
                    BranchList BR = new BranchList();
                    // FirstOrDefault gives null when no warehouse matches the short name, so a
                    // null BranchCode can be added once.
                    BR.BranchCode = dc.WareHouses.Where(x => x.WarehouseShortName.ToUpper() == wh.ToUpper()).Select(x => x.AccountNumber).FirstOrDefault();

                    // A result of -1 means the code is not yet in the list. Example: warehouses
                    // "A1" and "A2" that both have account "BR01" give a single entry.
                    var br = theList.FindIndex(x => x.BranchCode == BR.BranchCode);

                    if (br == -1)
                    {
                        theList.Add(BR);
                    }
                }

            }

            return theList;
        }

        /// <summary>
        /// This returns "NA" when no user row matches the current user. If several rows match, the
        /// last one wins, and a DefaultWarehouse that matches no warehouse gives null.
        /// </summary>
        public static string GetUserDefaultBranchCode()
        {
            string r = "NA";

            using (var dc = new MelvinixDataContext())
            {
                var userDetails = dc.Users.Where(x => x.Username.ToUpper() == melvinix.PubClass.PUserName.ToUpper()).Select(U => U.DefaultWarehouse).ToList();
                foreach (var user in userDetails)
                {
                    r = dc.WareHouses.Where(x => x.WarehouseShortName.ToUpper() == user.ToUpper()).Select(x => x.AccountNumber).FirstOrDefault();
                }
            }
            return r;
        }

        /// <summary>
        /// Works the same way as the parameterless overload, but for the given user name instead of
        /// the current user.
        /// </summary>
        public static string GetUserDefaultBranchCode(string UserName)
        {
            string r = "NA";

            using (var dc = new MelvinixDataContext())
            {
                var userDetails = dc.Users.Where(x => x.Username.ToUpper() == UserName.ToUpper()).Select(U => U.DefaultWarehouse).ToList();
                foreach (var user in userDetails)
                {
                    r = dc.WareHouses.Where(x => x.WarehouseShortName.ToUpper() == user.ToUpper()).Select(x => x.AccountNumber).FirstOrDefault();
                }
            }
            return r;
        }

        /// <summary>
        /// This returns the Alert flag of the first warehouse whose trimmed short name equals the
        /// trimmed argument, or false when none matches. Unlike the other warehouse lookups, this
        /// comparison does not upper-case either side.
        /// </summary>
        public static bool UseAddr2ForBranch(string Warehouse)
        {
            using (var DC = new MelvinixDataContext())
            {
                return DC.WareHouses.Where(C => C.WarehouseShortName.Trim() == Warehouse.Trim()).Select(C => C.Alert).FirstOrDefault();
            }
        }

        #endregion

        #region Email Addresses
        /// <summary>
        /// The contact addresses come first, sorted by Designation, and the profile address is
        /// appended after them, so "Profile" is always last whatever the sort order. An address
        /// stored in both places appears twice.
        /// </summary>
        public static List<CustEMails> GetCustEMails(string CustNumber)
        {
            List<CustEMails> Custs = new List<CustEMails>();

            using (LINQDataContext DC = new LINQDataContext())
            {
                Custs = DC.CustomerEmailAddresses
                .Where(x => x.CustomerNumber == CustNumber)
                .Select(C => new CustEMails
                {
                    eMail = C.EmailAddres,
                    Designation = C.Designation
                }).OrderBy(x => x.Designation).ToList();

                var q = DC.Customers
                    .Where(x => x.CustomerNumber == CustNumber)
                    .Select(C => C.EmailAddress)
                    .FirstOrDefault();

                // Only a null address is skipped, so an empty string is still added as a "Profile"
                // entry.
                if (q != null)
                {
                    CustEMails Cus = new CustEMails();
                    Cus.eMail = q.ToString();
                    Cus.Designation = "Profile";
                    Custs.Add(Cus);
                }
            }

            return Custs;
        }

        /// <summary>
        /// This returns the UserEmail entity rows themselves, sorted by UserEmail1. The Select is
        /// an identity projection.
        /// </summary>
        public static List<UserEmail> GetUserEMails(int UserID)
        {
            List<UserEmail> Users = new List<UserEmail>();

            using (LINQDataContext DC = new LINQDataContext())
            {
                Users = DC.UserEmails
                .Where(x => x.UserID == UserID)
                .Select(U => U)
                .OrderBy(x => x.UserEmail1).ToList();
            }

            return Users;
        }

        /// <summary>
        /// This gives at most one entry, the supplier's profile address. An unknown supplier or a
        /// null address gives an empty list.
        /// </summary>
        public static List<CustEMails> GetSuppEMails(string SuppNumber)
        {
            List<CustEMails> Custs = new List<CustEMails>();

            using (LINQDataContext DC = new LINQDataContext())
            {
                var q = DC.Suppliers
                    .Where(x => x.SupplierNumber == SuppNumber)
                    .Select(C => C.EmailAddress)
                    .FirstOrDefault();

                if (q != null)
                {
                    CustEMails Cus = new CustEMails();
                    Cus.eMail = q.ToString();
                    Cus.Designation = "Profile";
                    Custs.Add(Cus);
                }
            }

            return Custs;
        }
        #endregion

        #region FA Sold Not Dispatched
        /// <summary>
        /// The synchronous clsFA call runs on a thread-pool thread through Task.Run, so an awaiting
        /// caller is not blocked. Each later filter is applied in memory unless its value is the
        /// literal "All". The filters are exact, case-sensitive matches that combine as AND.
        /// </summary>
        public static async Task<List<clsFA.FirearmSoldNotDisp>> GetFASoldNotDispatched(DateTime FromDate, bool AllUsers, string UserName, string group, string type, string brand, string descriptionFilter)
        {
            List<clsFA.FirearmSoldNotDisp> r = new List<clsFA.FirearmSoldNotDisp>();

            // UserName is upper-cased before the call, so a null UserName throws here.
            r = await Task.Run(() => clsFA.GetFASoldNotDispatchedBySalesPerson(FromDate, AllUsers, UserName.ToUpper(), true));

            if (group != "All")
            {
                r = r.Where(x => x.GroupName == group).ToList();
            }

            if (type != "All")
            {
                r = r.Where(x => x.MasterType == type).ToList();
            }

            if (brand != "All")
            {
                r = r.Where(x => x.Brand == brand).ToList();
            }

            if (descriptionFilter != "All")
            {
                r = r.Where(x => x.Description == descriptionFilter).ToList();
            }

            return r;
        }
        #endregion

        /// <summary>
        /// This maps a branch code back to its warehouses, comparing AccountNumber
        /// case-insensitively and giving one row per short name. It is the reverse of the mapping
        /// in GetBranchList, and an unknown code gives an empty list.
        /// </summary>
        public static List<BranchDivision> GetDivisionsByBranchList(string BranchCode)
        {
            List<BranchDivision> theList = new List<BranchDivision>();

            using (var dc = new MelvinixDataContext())
            {
                var warehouses = dc.WareHouses.Where(x => x.AccountNumber.ToUpper() == BranchCode.ToUpper()).Select(U => U.WarehouseShortName).ToList();

                foreach (var wh in warehouses)
                {
                    BranchDivision BD = new BranchDivision();
                    BD.Warehouse = wh;

                    theList.Add(BD);
                }
            }

            return theList;
        }
    }
}
