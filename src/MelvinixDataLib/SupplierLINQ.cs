using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>Supplier look-ups for the purchasing screens and keeping the supplier's documents in step with its details.</summary>
    public static class SupplierLINQ
    {
        public class SupplierHeaderInfo
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Address4 { get; set; }
            public string AddressCode { get; set; }
            public string Currency { get; set; }
            public string DefaultExpenseAccount { get; set; }
            public bool IsInternational { get; set; }
            public bool Vatable { get; set; }
        }

        /// <summary>The supplier's name, address, currency, VAT status and default expense account; null when there is no such supplier.</summary>
        public static SupplierHeaderInfo GetSupplierHeaderInfo(string SupplierNumber)
        {
            return Header("SupplierNumber = @p0", (SupplierNumber ?? "").Trim());
        }

        public static SupplierHeaderInfo GetSupplierHeaderInfoByID(int ID)
        {
            return Header("ID = @p0", ID);
        }

        public static int GetSuppID(string SupplierNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).Select(x => x.ID).FirstOrDefault();
        }

        /// <summary>The lines (order number, item, description) of the supplier's purchase orders still open (not closed, not cancelled), newest order first.</summary>
        public static List<OrderLine> GetSupplierOutstandingOrders(string SupplierNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return (from l in db.OrderLines
                        join h in db.OrderHeaders on l.OrderNumber equals h.OrderNumber
                        where h.SupplierNumber == SupplierNumber && !h.Closed && !h.Cancelled
                        orderby h.OrderDate descending
                        select l).ToList();
        }

        /// <summary>The supplier's new name and address go onto its orders, GRVs and credit claims.</summary>
        public static void UpdateSupplierNameAndAddress(string SupplierNumber, string SupplierName, string Address1, string Address2, string Address3, string Address4, string AddressCode)
        {
            object[] a = { SupplierNumber.Trim(), SupplierName, Address1, Address2, Address3, Address4, AddressCode };
            Sql.Exec(null, "UPDATE OrderHeader SET SupplierName = @p1, Address1 = @p2, Address2 = @p3, Address3 = @p4, Address4 = @p5, AddressCode = @p6 WHERE SupplierNumber = @p0", a);
            Sql.Exec(null, "UPDATE GRVHeader SET SupplierName = @p1, Address1 = @p2, Address2 = @p3, Address3 = @p4, Address4 = @p5, AddressCode = @p6 WHERE SupplierNumber = @p0", a);
            Sql.Exec(null, "UPDATE CCVHeader SET SupplierName = @p1, SAddress1 = @p2, SAddress2 = @p3, SAddress3 = @p4, SAddress4 = @p5, SAddressCode = @p6 WHERE SupplierNumber = @p0", a);
        }

        public static void UpdateSupplierBalancePurchases(string SupplierNumber, double Amount, DateTime Date)
        {
            FinancialDLLinq.UpdateSupplierBalancePurchases(SupplierNumber, Amount, Date);
        }

        /// <summary>The supplier's period balances of both years start again from nothing (before the journals are replayed).</summary>
        public static void ResetStats(string SupplierNumber)
        {
            string cols = string.Join(", ", new[] { "This", "Last" }.SelectMany(y => Enumerable.Range(1, 13).Select(i => "Balance" + y + i.ToString("00") + " = 0")));
            Sql.Exec(null, "UPDATE Supplier SET " + cols + " WHERE SupplierNumber = @p0", SupplierNumber.Trim());
        }

        /// <summary>The supplier's journal lines in date order.</summary>
        public static List<SupplierJournal> GetSupplierJournals(string SupplierNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.SupplierJournals.Where(x => x.Supplier == SupplierNumber).OrderBy(x => x.InvDate).ThenBy(x => x.JournalKey).ToList();
        }

        public static void ResetSupplierAgeing(string SupplierNumber)
        {
            Sql.Exec(null, "UPDATE Supplier SET Ageing01 = 0, Ageing02 = 0, Ageing03 = 0, Ageing04 = 0, Ageing05 = 0 WHERE SupplierNumber = @p0", SupplierNumber.Trim());
        }

        public static void RefreshSupplierAgeing(string SupplierNumber) { RefreshSupplierAgeingAtDate(SupplierNumber, DateTime.Today); }

        /// <summary>
        /// Ageing from the supplier's journal as at AsAt, by the supplier's statement months: each
        /// line goes to the column of the months closed since its date, and the credits (payments)
        /// settle the oldest amounts first. Lines after AsAt are left out.
        /// </summary>
        public static void RefreshSupplierAgeingAtDate(string SupplierNumber, DateTime AsAt)
        {
            int monthEnd = FinancialDL.GetSupplierMonthEnd(SupplierNumber);
            double[] ageing = new double[5];
            double credits = 0;
            foreach (object[] r in Sql.Rows(null, "SELECT InvDate, Amount FROM SupplierJournal WHERE Supplier = @p0 AND (InvDate IS NULL OR InvDate < @p1)", SupplierNumber.Trim(), AsAt.Date.AddDays(1)))
            {
                double amount = r[1] == null ? 0 : Convert.ToDouble(r[1]);
                if (amount < 0) credits -= amount;
                else ageing[FinancialDL.MonthsClosed(monthEnd, r[0] == null ? AsAt : Convert.ToDateTime(r[0]), AsAt)] += amount;
            }
            for (int i = 4; i >= 0 && credits > 0; i--)
            {
                double settled = Math.Min(ageing[i], credits);
                ageing[i] -= settled;
                credits -= settled;
            }
            ageing[0] -= credits;
            Sql.Exec(null, "UPDATE Supplier SET Ageing01 = @p1, Ageing02 = @p2, Ageing03 = @p3, Ageing04 = @p4, Ageing05 = @p5 WHERE SupplierNumber = @p0",
                     SupplierNumber.Trim(), Math.Round(ageing[0], 2), Math.Round(ageing[1], 2), Math.Round(ageing[2], 2), Math.Round(ageing[3], 2), Math.Round(ageing[4], 2));
        }

        /// <summary>
        /// The items the supplier delivered on GRVs since From are recorded as supplied by it, with
        /// the last cost and date received.
        /// </summary>
        public static void UpdateInventorySupplierItems(string SupplierNumber, DateTime From)
        {
            string supplier = SupplierNumber.Trim();
            foreach (object[] r in Sql.Rows(null, "SELECT L.PartNumber, L.LastReceivedCost, H.DeliveryDate FROM GRVLine L INNER JOIN GRVHeader H ON H.GRVNumber = L.GRVNumber " +
                                                  "WHERE H.SupplierNumber = @p0 AND H.DeliveryDate >= @p1 ORDER BY H.DeliveryDate", supplier, From.Date))
            {
                string part = (r[0] ?? "").ToString().Trim();
                if (part == "") continue;
                if (Sql.Exec(null, "UPDATE InventorySupplier SET LastCost = @p2, LastReceivedDate = @p3 WHERE PartNumber = @p0 AND SupplierNumber = @p1", part, supplier, r[1], r[2]) == 0)
                    Sql.Exec(null, "INSERT INTO InventorySupplier (PartNumber, SupplierNumber, LastCost, LastReceivedDate, IsPreferred) VALUES (@p0, @p1, @p2, @p3, 0)", part, supplier, r[1], r[2]);
            }
        }

        static SupplierHeaderInfo Header(string Where, object Key)
        {
            object[] r = Sql.Rows(null, "SELECT SupplierNumber, SupplierName, Address1, Address2, Address3, Address4, AddressCode, SCurrency, DefaultExpenseAccount, IsInternational, Vatable " +
                                        "FROM Supplier WHERE " + Where, Key).FirstOrDefault();
            if (r == null) return null;
            Func<int, string> s = i => (r[i] ?? "").ToString().Trim();
            return new SupplierHeaderInfo
            {
                SupplierNumber = s(0), SupplierName = s(1), Address1 = s(2), Address2 = s(3), Address3 = s(4), Address4 = s(5), AddressCode = s(6),
                Currency = s(7), DefaultExpenseAccount = s(8), IsInternational = r[9] != null && Convert.ToBoolean(r[9]), Vatable = r[10] != null && Convert.ToBoolean(r[10])
            };
        }
    }
}
