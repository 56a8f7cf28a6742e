/*
 * Loyalty membership, promotions and the mapped MBPromotion table. Membership checks and
 * registration consult the customer record through Customers, and balances are summed from
 * MBTransactions per community. The profile button opens frmMemberProfile. Every promotion lookup
 * goes through Active, which finds a dated MBPromotion row for an item or its alias; the
 * percentage on that row turns a line total into points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace MelvinixMyBonus
{
    /// <summary>
    /// Membership of the loyalty scheme: a customer is a member when the customer record holds a
    /// loyalty card number; the member's balances come from the MBTransactions ledger.
    /// </summary>
    public static class clsClientRegistration
    {
        public enum RegistrationFrom { frmMyBonus, CustomerProfile }

        public class MemberProfile
        {
            public string membershipNumber { get; set; }
            public string communityId { get; set; }
            public string productId { get; set; }
            public decimal availRands { get; set; }
        }

        public static bool IsClientRegisteredOnTalbetec(string customerNumber)
        {
            return Customers.CustomerHasLoyaltyCard(customerNumber);
        }

        /// <summary>result = { "OK", card } for a member, else { "ERROR", reason }.</summary>
        public static void AutoRegisterNewClient(string customerNumber, bool sendSms, bool validId, ref string[] result)
        {
            // Checks run in order: licence, then ID validity, then a card on record. The first
            // failure fills result with its reason, and only a customer with a card gets { "OK",
            // card }.
            if (!global::melvinix.PubClass.MyBonusM)
                result = new[] { "ERROR", MelvinixShared.LicensedModuleForm.NotLicensedText("MyBonus") };
            else if (!validId)
                result = new[] { "ERROR", "The customer's ID number is not valid." };
            else if (!Customers.CustomerHasLoyaltyCard(customerNumber))
                result = new[] { "ERROR", "Capture the customer's loyalty card number first." };
            else
                result = new[] { "OK", Customers.GetLoyaltyCardNumber(customerNumber) };
        }

        /// <summary>The card's balance per community.</summary>
        public static List<MemberProfile> BalanceEnquiryNew(string cardNumber, out string[] message)
        {
            message = new[] { "OK", "" };
            // Rows are fetched before grouping, so grouping happens in memory, where null
            // community IDs fall under the empty key. For example, MYBO +100, MYBO -30 and a
            // null-community +20 give MYBO 70 and "" 20, with null amounts counted as 0. A card
            // with no rows yields an empty list.
            using (MyBonusDataContext db = new MyBonusDataContext())
                return db.MBTransactions.Where(x => x.CardNumber == cardNumber).ToList()
                    .GroupBy(x => x.CommunityID ?? "")
                    .Select(g => new MemberProfile { membershipNumber = cardNumber, communityId = g.Key, productId = g.Key, availRands = (decimal)g.Sum(x => x.Amount ?? 0) })
                    .ToList();
        }
    }

    public static class clsHandleLoyalty
    {
        /// <summary>The customer profile's Register button: opens the member profile of the customer.</summary>
        public static void HandleRegisterButtonClicked(Customer customer, object data)
        {
            // A null customer opens the profile with an empty customer number. Show returns at
            // once, without waiting for the form to close.
            new frmMemberProfile { CustomerNumber = customer != null ? customer.CustomerNumber : "", RegFrom = clsClientRegistration.RegistrationFrom.CustomerProfile }.Show();
        }
    }

    /// <summary>Loyalty promotions (table MBPromotion): items that earn a percentage of their price as points for a period.</summary>
    public static class clsPromotions
    {
        /// <summary>
        /// Matches the alias when one is given, otherwise the part number, and in every case also
        /// the part number itself. The date range is inclusive at both ends, compared against
        /// today's date at midnight. The query has no ordering, so when several rows match, which
        /// one is returned is left to the database.
        /// </summary>
        private static MBPromotion Active(string partNumber, string alias)
        {
            DateTime today = DateTime.Today;
            string code = string.IsNullOrWhiteSpace(alias) ? partNumber : alias;
            using (MyBonusDataContext db = new MyBonusDataContext())
                return db.GetTable<MBPromotion>().FirstOrDefault(x => (x.PartNumber == code || x.PartNumber == partNumber) && x.DateFrom <= today && x.DateTo >= today);
        }

        public static bool IsPromotionItemActive(string partNumber, string alias)
        {
            return Active(partNumber, alias) != null;
        }

        public static bool CheckItemIsPromotion(string partNumber, string alias)
        {
            return IsPromotionItemActive(partNumber, alias);
        }

        public static int ActiveItemPromPerc(string partNumber, string alias)
        {
            MBPromotion p = Active(partNumber, alias);
            // The percentage is truncated, so 12.5 gives 12; no active promotion gives 0.
            return p != null ? (int)p.PromPerc : 0;
        }

        /// <summary>{ percentage, points earned on lineTotal }.</summary>
        public static double[] GetValuesForPromItem(string partNumber, double lineTotal, string alias)
        {
            MBPromotion p = Active(partNumber, alias);
            double perc = p != null ? p.PromPerc : 0;
            // Points are rounded to cents: a 250.00 line at 12.5 percent gives { 12.5, 31.25 }.
            // Without a promotion both values are 0.
            return new[] { perc, Math.Round(lineTotal * perc / 100, 2) };
        }
    }

    [System.Data.Linq.Mapping.Table(Name = "dbo.MBPromotion")]
    public class MBPromotion
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public string PartNumber { get; set; }
        [System.Data.Linq.Mapping.Column] public double PromPerc { get; set; }
        [System.Data.Linq.Mapping.Column] public DateTime DateFrom { get; set; }
        [System.Data.Linq.Mapping.Column] public DateTime DateTo { get; set; }
    }
}
