/*
 * Reads customer, supplier and company details into plain report objects that documents print from
 * or mail to. Each lookup trims the number, reads one record in its own data context and copies
 * chosen fields across, renaming some. A number not on file yields an object holding only that
 * number, so callers get an object rather than null. GetReportParameters takes the company name
 * either from the trading name or from Parameters.GetCompanyName and adds the current user name.
 */
using MelvinixDataLib;
using System.Linq;

namespace MelvinixPrinting.Classes
{
    /// <summary>The customer, supplier and company details that documents print.</summary>
    public static class GenPrinting
    {
        /// <summary>
        /// Flat copy of a Customer row: IDNumber comes from IdCoNo, CellNumber from TelCellNumber
        /// and EMail from EmailAddress; the rest come from fields of the same name.
        /// </summary>
        public class ReportCustomer
        {
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string CustomertFirstName { get; set; }
            public string Initial { get; set; }
            public string IDNumber { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Address4 { get; set; }
            public string AddressCode { get; set; }
            public string CellNumber { get; set; }
            public string EMail { get; set; }
            public string VATNumber { get; set; }
        }

        /// <summary>
        /// Flat copy of a Supplier row: EMail comes from EmailAddress, and the rest come from
        /// fields of the same name.
        /// </summary>
        public class ReportSupplier
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Address4 { get; set; }
            public string AddressCode { get; set; }
            public string EMail { get; set; }
            public string VATNumber { get; set; }
        }

        /// <summary>The company as documents head it.</summary>
        public class ReportParameters
        {
            /// <summary>
            /// Holds either the company name or, with ByTradingName, the trading name again.
            /// </summary>
            public string CompanyName { get; set; }
            public string TradingName { get; set; }
            public string UserName { get; set; }
        }

        /// <summary>The customer's details; an empty one when the number is not on file.</summary>
        public static ReportCustomer GetReportCustomer(string CustomerNumber)
        {
            // Null is taken as empty, and the result carries this trimmed number rather than the
            // stored one.
            string number = (CustomerNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Customer c = db.Customers.FirstOrDefault(x => x.CustomerNumber == number);
                // Not found: only CustomerNumber is set, and every other field stays null.
                if (c == null) return new ReportCustomer { CustomerNumber = number };
                return new ReportCustomer
                {
                    CustomerNumber = number, CustomerName = c.CustomerName, CustomertFirstName = c.CustomertFirstName, Initial = c.Initial, IDNumber = c.IdCoNo,
                    Address1 = c.Address1, Address2 = c.Address2, Address3 = c.Address3, Address4 = c.Address4, AddressCode = c.AddressCode,
                    CellNumber = c.TelCellNumber, EMail = c.EmailAddress, VATNumber = c.VatNumber
                };
            }
        }

        /// <summary>The supplier's details; an empty one when the number is not on file.</summary>
        public static ReportSupplier GetReportSupplier(string SupplierNumber)
        {
            string number = (SupplierNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier s = db.Suppliers.FirstOrDefault(x => x.SupplierNumber == number);
                // Not found: only SupplierNumber is set, and EMail, which SupplierStatement's Mail
                // uses as the address, stays null.
                if (s == null) return new ReportSupplier { SupplierNumber = number };
                return new ReportSupplier
                {
                    SupplierNumber = number, SupplierName = s.SupplierName, Address1 = s.Address1, Address2 = s.Address2, Address3 = s.Address3,
                    Address4 = s.Address4, AddressCode = s.AddressCode, EMail = s.EmailAddress, VATNumber = s.VATNumber
                };
            }
        }

        /// <summary>The company's names; with ByTradingName the trading name also stands as the company name.</summary>
        public static ReportParameters GetReportParameters(bool ByTradingName)
        {
            // The trading name is read once and used for both names, so with ByTradingName they
            // are the same string.
            string trading = FinancialDLLinq.GetTradingName();
            // UserName is taken from melvinix.PubClass.PUserName as it stands at the time of the
            // call.
            return new ReportParameters
            {
                CompanyName = ByTradingName ? trading : Parameters.GetCompanyName(),
                TradingName = trading,
                UserName = melvinix.PubClass.PUserName
            };
        }
    }
}
