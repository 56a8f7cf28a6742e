/*
 * Loyalty ledger writes and reads. Each Create* method works out a signed amount, taken from an
 * invoice's lines, a credit note or a given figure, and hands it to Record. Record checks the
 * licence and the card, then inserts one MBTransactions row in its own data context and submits
 * it. Balances are plain sums of Amount for a card, regardless of community. Feature switches
 * combine the MyBonus licence with true/false app settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MelvinixDataLib;

namespace MelvinixMyBonus
{
    /// <summary>The loyalty service's vocabulary.</summary>
    public class LoadTransactionsService
    {
        public enum transactionTypes { accrual, redemption, refund, redemptionRefund }

        public class BalanceData
        {
            public string MPAcc { get; set; }
            public double AvailUnits { get; set; }
            public double AvailRands { get; set; }
        }
    }

    /// <summary>
    /// Loyalty points as a ledger in MBTransactions: an accrual adds the amount earned, a redemption
    /// takes it off, refunds reverse either. A card's balance is the sum of its amounts, per
    /// community (the loyalty scheme the card belongs to). Each Create* call returns
    /// { "OK", reference } or { "ERROR", reason }.
    /// </summary>
    public static class clsLoadTransaction
    {
        /// <summary>
        /// Each property returns a new instance, so two Communities are never equal by reference;
        /// compare Id instead. Aliases share an Id: WMan, Wildman and Wmance all give WMAN, and
        /// None gives the empty Id.
        /// </summary>
        public class Community
        {
            public string Id { get; set; } = "";

            public static Community None { get { return new Community(); } }
            public static Community Main { get { return new Community { Id = "MAIN" }; } }
            public static Community MyBonus { get { return new Community { Id = "MYBO" }; } }
            public static Community MYB { get { return MyBonus; } }
            public static Community AgriBonus { get { return new Community { Id = "AGRI" }; } }
            public static Community Talbetec { get { return new Community { Id = "WMAN" }; } }
            public static Community WMan { get { return Talbetec; } }
            public static Community Wildman { get { return Talbetec; } }
            public static Community Wmance { get { return Talbetec; } }
            public static Community Torvito { get { return new Community { Id = "TORV" }; } }
            public static Community Wildlife { get { return new Community { Id = "WILD" }; } }
            public static Community NoCash { get { return new Community { Id = "NOCASH" }; } }
            public static Community Retail { get { return new Community { Id = "RETAIL" }; } }
        }

        /// <summary>Header and detail of a load request as the service takes them.</summary>
        public class ClientLoadTransactionHeader
        {
            public string CardNumber { get; set; }
            public string Reference { get; set; }
        }

        public class TransDetail
        {
            public string PartNumber { get; set; }
            public double Amount { get; set; }
        }

        /// <summary>
        /// Both switches are off whenever the MyBonus licence is off, whatever the setting says.
        /// </summary>
        public static bool AllowLoyaltySMS()
        {
            return global::melvinix.PubClass.MyBonusM && Setting("LoyaltySMS");
        }

        public static bool AutomateLoyaltyPoints()
        {
            return global::melvinix.PubClass.MyBonusM && Setting("AutomateLoyaltyPoints");
        }

        private static bool Setting(string key)
        {
            bool b;
            // Missing or unparsable settings read as false: a value of "yes" gives false, while
            // "True" or "true" gives true.
            return bool.TryParse(ConfigurationManager.AppSettings[key], out b) && b;
        }

        /// <summary>
        /// True when any ledger row carries this reference, whatever its type.
        /// </summary>
        public static bool CheckInvoiceForTransaction(string invoiceNumber)
        {
            using (MyBonusDataContext db = new MyBonusDataContext())
                return db.MBTransactions.Any(x => x.InvoiceNumber == invoiceNumber);
        }

        public static List<MBTransaction> GetCustomerTransactions(string customerNumber)
        {
            // Newest first by ID, materialised before the context is disposed.
            using (MyBonusDataContext db = new MyBonusDataContext())
                return db.MBTransactions.Where(x => x.CustomerNumber == customerNumber).OrderByDescending(x => x.ID).ToList();
        }

        /// <summary>{ units, rands } available on the card (one unit is worth one rand).</summary>
        public static double[] GetSMSBalances(string cardNumber)
        {
            using (MyBonusDataContext db = new MyBonusDataContext())
            {
                // SQL SUM yields null when the card has no rows, hence the fallback to 0. The sum
                // spans all communities, and units and rands are the same figure.
                double total = db.MBTransactions.Where(x => x.CardNumber == cardNumber).Sum(x => x.Amount) ?? 0;
                return new[] { total, total };
            }
        }

        public static LoadTransactionsService.BalanceData BalanceEnquiry(string cardNumber, out string[] message)
        {
            double[] b = GetSMSBalances(cardNumber);
            message = new[] { "OK", "" };
            return new LoadTransactionsService.BalanceData { MPAcc = cardNumber, AvailUnits = b[0], AvailRands = b[1] };
        }

        private static double InvoiceTotal(string invoiceNumber, List<InvoiceLine> lines)
        {
            // Lines that are passed in are summed as they are, without touching the database, with
            // null discounted totals counted as 0. Otherwise the saved invoice lines are summed,
            // and an invoice with no lines gives 0.
            if (lines != null)
                return lines.Sum(l => l.Discounted_Total ?? 0);
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.InvoiceLines.Where(l => l.InvoiceNumber == invoiceNumber).Sum(l => l.Discounted_Total) ?? 0;
        }

        private static string[] Record(string reference, string customerNumber, string cardNumber, double amount, string type, Community comm)
        {
            // The licence is checked first, then the card, both before anything is written, so an
            // error leaves the ledger untouched.
            if (!global::melvinix.PubClass.MyBonusM)
                return new[] { "ERROR", MelvinixShared.LicensedModuleForm.NotLicensedText("MyBonus") };
            if (string.IsNullOrWhiteSpace(cardNumber))
                return new[] { "ERROR", "No loyalty card number." };
            using (MyBonusDataContext db = new MyBonusDataContext())
            {
                // The reference goes in InvoiceNumber, which is the column
                // CheckInvoiceForTransaction searches. The card is stored trimmed, and a null
                // community is stored as the empty ID.
                db.MBTransactions.InsertOnSubmit(new MBTransaction
                {
                    InvoiceNumber = reference,
                    CustomerNumber = customerNumber,
                    CardNumber = cardNumber.Trim(),
                    Amount = amount,
                    TransactionType = type,
                    CommunityID = comm != null ? comm.Id : "",
                    Response0 = "OK"
                });
                db.SubmitChanges();
            }
            return new[] { "OK", reference };
        }

        public static string[] CreateAccrualTransactionFromInvoice(string invoiceNumber, string customerNumber, string cardNumber, string membershipNumber, Community comm)
        {
            return Record(invoiceNumber, customerNumber, cardNumber, InvoiceTotal(invoiceNumber, null), "ACCRUAL", comm);
        }

        public static string[] CreateAccrualTransactionFromInvoiceAfterRedemption(string invoiceNumber, string customerNumber, string cardNumber, string membershipNumber, double redeemed, Community comm)
        {
            // The amount redeemed is taken off before accrual: an invoice of 500.00 with 120.00
            // redeemed accrues 380.00.
            return Record(invoiceNumber, customerNumber, cardNumber, InvoiceTotal(invoiceNumber, null) - redeemed, "ACCRUAL", comm);
        }

        public static string[] CreateAccrualTransactionFromInvoiceLoyaltyDiscount(string invoiceNumber, string customerNumber, string cardNumber, string membershipNumber, Community comm, List<InvoiceLine> lines)
        {
            return Record(invoiceNumber, customerNumber, cardNumber, InvoiceTotal(invoiceNumber, lines), "ACCRUAL", comm);
        }

        public static string[] CreateAccrualTransactionFromInvoicePromo(string invoiceNumber, string customerNumber, string cardNumber, string membershipNumber, Community comm, List<InvoiceLine> lines)
        {
            // Only promotion items earn: each line adds the promotional points on its discounted
            // total. A null line list accrues 0, and Record still writes a zero-amount row.
            double earned = (lines ?? new List<InvoiceLine>()).Sum(l => clsPromotions.GetValuesForPromItem(l.PartNumber, l.Discounted_Total ?? 0, l.AliasItemcode)[1]);
            return Record(invoiceNumber, customerNumber, cardNumber, earned, "ACCRUAL", comm);
        }

        public static string[] CreateAccrualTransactionFromAccountPayment(string receiptNumber, string customerNumber, string cardNumber, double amount, Community comm)
        {
            return Record(receiptNumber, customerNumber, cardNumber, amount, "ACCRUAL", comm);
        }

        public static string[] CreateRedeemTransactionFromPayment(string reference, string customerNumber, string membershipNumber, string cardNumber, double amount, Community comm)
        {
            // Redeeming up to the whole balance is allowed: with 80.00 on the card, 80.00 passes
            // and 100.00 fails. The balance is summed over all of the card's communities.
            if (amount > GetSMSBalances(cardNumber)[1])
                return new[] { "ERROR", "The card does not hold enough points." };
            // Stored negative so that the card's sum falls by the amount redeemed.
            return Record(reference, customerNumber, cardNumber, -amount, "REDEEM", comm);
        }

        public static string[] CreateRefundTransactionFromPayment(string reference, string customerNumber, string membershipNumber, string cardNumber, double amount, Community comm)
        {
            // A refund takes points back, so it is stored negative like a redemption.
            return Record(reference, customerNumber, cardNumber, -amount, "REFUND", comm);
        }

        public static string[] CreateRedeemRefundTransactionFromPayment(string reference, string customerNumber, string membershipNumber, string cardNumber, double amount, Community comm)
        {
            // Reversing a redemption returns the points, so the amount stays positive.
            return Record(reference, customerNumber, cardNumber, amount, "REDEEMREFUND", comm);
        }

        /// <summary>Takes back the points a credited invoice earned.</summary>
        public static void CreateRefundTransactionFromCreditNote(string creditNoteNumber, string customerNumber, string cardNumber, string membershipNumber, Community comm)
        {
            double credited;
            using (MelvinixDataContext db = new MelvinixDataContext())
                credited = db.CreditNoteLines.Where(l => l.CreditNoteNumber == creditNoteNumber).Select(l => (double?)l.Total).Sum() ?? 0;
            // The amount credited is stored negative. Record's result is not passed back, since
            // this method returns nothing.
            Record(creditNoteNumber, customerNumber, cardNumber, -credited, "REFUND", comm);
        }

        /// <summary>Records again a transaction whose first load failed (opId is its row).</summary>
        public static string[] ResubmitTransaction(string invoiceNumber, string cardNumber, int opId, LoadTransactionsService.transactionTypes type, Community comm)
        {
            // This context is used only to check the row, and it is disposed before Record opens
            // its own.
            using (MyBonusDataContext db = new MyBonusDataContext())
            {
                MBTransaction t = db.MBTransactions.FirstOrDefault(x => x.ID == opId);
                if (t == null)
                    return new[] { "ERROR", "Transaction " + opId + " was not found." };
                // A row already marked OK is not recorded again.
                if (t.Response0 == "OK")
                    return new[] { "OK", "Already loaded." };
            }
            // The new row takes the whole saved invoice total, no customer number, and the enum
            // name in upper case, so redemptionRefund becomes REDEMPTIONREFUND.
            return Record(invoiceNumber, null, cardNumber, InvoiceTotal(invoiceNumber, null), type.ToString().ToUpper(), comm);
        }
    }
}
