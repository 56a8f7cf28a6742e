/*
 * Reads the payments in a cash-up's scope and turns them into four views: a summary of takings by
 * kind of payment and tender, a flat list, totals per user and till, and invoice totals per
 * warehouse. Every public getter builds a CashUpScope with Scope and passes it to Summary,
 * PaymentList, ByDrawer or ByWarehouse. The scope's WHERE text and its argument array travel
 * together, either into Payments, which reads table Payment, or into Invoices, which reads
 * InvoiceHeader limited to the invoices those payments name. Payment kinds are told apart only by
 * the uppercased PaymentType text and the sign of Amount, through the Is... predicates.
 * UpdateCashedUp flags the payments a list call returned, so the next not-cashed-up call no longer
 * sees them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>
    /// The cash-up: the payments taken (table Payment) not yet cashed up, or in a date range,
    /// optionally of some branches only, summed by kind of payment and tender, by drawer (user and
    /// till) and by warehouse; and marking them cashed up.
    /// </summary>
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Summary fills the settable figures, each summed over the payments and rounded to two
        /// places. Reversal, refund and credit-note figures hold the negated sums, so negative
        /// payment amounts show as positive here and are subtracted again in the computed totals
        /// below.
        /// </summary>
        public class ValreRioSummary
        {
            /// <summary>
            /// CashSales, AccountSales and InternetSales come from invoice Inclusive totals, not
            /// from payment tenders. TotalSales is set only after those invoices are read.
            /// </summary>
            public double CashSales { get; set; }
            public double AccountSales { get; set; }
            public double InternetSales { get; set; }
            public double TotalSales { get; set; }
            /// <summary>
            /// Credit notes are split by type text: CRD EXCH goes to CreditExchNotes, types
            /// starting ACC go to AccCreditNotes, and all other credit notes go to CashCreditNotes.
            /// </summary>
            public double CashCreditNotes { get; set; }
            public double AccCreditNotes { get; set; }
            public double CreditExchNotes { get; set; }
            public double TotalCredits { get; set; }
            public double TotalSalesAfterCredits { get; set; }
            /// <summary>
            /// Tender columns per kind of payment; the Cash columns of sales, account, finance and
            /// gift card payments already have the change handed back taken off.
            /// </summary>
            public double CashSalesCash { get; set; }
            public double CashSalesCheque { get; set; }
            public double CashSalesCreditCard { get; set; }
            public double CashSalesGiftCard { get; set; }
            public double CashSalesBankTransfer { get; set; }
            public double AccPaymentsCash { get; set; }
            public double AccPaymentsCheque { get; set; }
            public double AccPaymentsCreditCard { get; set; }
            public double AccPaymentsGiftCard { get; set; }
            /// <summary>
            /// Loyalty is a tender of its own: the cash-sale and account parts sum the Loyalty
            /// column of those payments, and LoyaltyPaymentTotal adds the two.
            /// </summary>
            public double LoyaltyPaymentCash { get; set; }
            public double LoyaltyPaymentAcc { get; set; }
            public double LoyaltyPaymentTotal { get; set; }
            public double PFPaymentsCash { get; set; }
            public double PFPaymentsCreditCard { get; set; }
            public double PFPaymentsBankTransfer { get; set; }
            public double PFPaymentsTotal { get; set; }
            /// <summary>
            /// Reversals are the refunds whose type mentions neither CREDIT nor EXCH; the ExBT
            /// total leaves out their bank-transfer part.
            /// </summary>
            public double PaymentReversalCash { get; set; }
            public double PaymentReversalCheque { get; set; }
            public double PaymentReversalCreditCard { get; set; }
            public double PaymentReversalGiftCard { get; set; }
            public double PaymentReversalBankTransfer { get; set; }
            public double PaymentReversalTotal { get; set; }
            public double PaymentReversalTotalExBT { get; set; }
            /// <summary>
            /// These refund totals use the refund's whole Amount, split by words in its type (EXCH,
            /// CREDIT, or neither for statement refunds) rather than by tender.
            /// </summary>
            public double CreditExchangeRefundTotal { get; set; }
            public double CreditNoteRefundTotal { get; set; }
            public double StatementRefundTotal { get; set; }
            public double TotalRefunds { get; set; }
            // Refunds of credit notes and exchanges by tender, gift card sales and internet (bank) payments; the
            // row and column totals of the cash-up sheet (money in less money out, the bank transfers apart).
            public double RefundsCash { get; set; }
            public double RefundsCheque { get; set; }
            public double RefundsCreditCard { get; set; }
            public double RefundsGiftCard { get; set; }
            public double RefundsBankTransfer { get; set; }
            public double GiftcardSalesCash { get; set; }
            public double GiftcardSalesCheque { get; set; }
            public double GiftcardSalesCreditCard { get; set; }
            public double GiftcardSalesBankTransfer { get; set; }
            public double WebPaymentsBankTransfer { get; set; }
            public double AccPaymentsBankTransfer { get; set; }
            /// <summary>
            /// ExBT means without bank transfers, and the cash-sale total counts loyalty on cash
            /// sales alongside the tenders. Example: cash 185, card 300 and loyalty 20 give 505;
            /// adding a bank transfer of 100 makes CashSalesTotal 605.
            /// </summary>
            public double CashSalesTotalExBT => Math.Round(CashSalesCash + CashSalesCheque + CashSalesCreditCard + CashSalesGiftCard + LoyaltyPaymentCash, 2);
            public double CashSalesTotal => Math.Round(CashSalesTotalExBT + CashSalesBankTransfer, 2);
            public double AccPaymentsTotalExBT => Math.Round(AccPaymentsCash + AccPaymentsCheque + AccPaymentsCreditCard + AccPaymentsGiftCard + LoyaltyPaymentAcc, 2);
            /// <summary>
            /// The account payments total also takes in the web bank-transfer payments.
            /// </summary>
            public double AccPaymentsTotal => Math.Round(AccPaymentsTotalExBT + AccPaymentsBankTransfer + WebPaymentsBankTransfer, 2);
            public double RefundsTotalExBT => Math.Round(RefundsCash + RefundsCheque + RefundsCreditCard + RefundsGiftCard, 2);
            public double RefundsTotal => Math.Round(RefundsTotalExBT + RefundsBankTransfer, 2);
            public double GiftcardSalesTotal => Math.Round(GiftcardSalesCash + GiftcardSalesCheque + GiftcardSalesCreditCard + GiftcardSalesBankTransfer, 2);
            /// <summary>
            /// Each tender total is money in from sales, account payments, gift card sales and,
            /// where the field exists, finance payments, less refunds and reversals in that tender.
            /// Example: cash sales 185, account cash 400, cash refunds 50 and no reversals give
            /// TotalCash 535.
            /// </summary>
            public double TotalCash => Math.Round(CashSalesCash + AccPaymentsCash + GiftcardSalesCash + PFPaymentsCash - RefundsCash - PaymentReversalCash, 2);
            public double TotalCheque => Math.Round(CashSalesCheque + AccPaymentsCheque + GiftcardSalesCheque - RefundsCheque - PaymentReversalCheque, 2);
            public double TotalCreditCard => Math.Round(CashSalesCreditCard + AccPaymentsCreditCard + GiftcardSalesCreditCard + PFPaymentsCreditCard - RefundsCreditCard - PaymentReversalCreditCard, 2);
            public double TotalGiftCard => Math.Round(CashSalesGiftCard + AccPaymentsGiftCard - RefundsGiftCard - PaymentReversalGiftCard, 2);
            /// <summary>
            /// The total without bank transfers adds the loyalty total, which has no per-tender
            /// column of its own here.
            /// </summary>
            public double TotalExBT => Math.Round(TotalCash + TotalCheque + TotalCreditCard + TotalGiftCard + LoyaltyPaymentTotal, 2);
            public double TotalBankTransfer => Math.Round(CashSalesBankTransfer + AccPaymentsBankTransfer + GiftcardSalesBankTransfer + PFPaymentsBankTransfer - RefundsBankTransfer - PaymentReversalBankTransfer, 2);
            /// <summary>
            /// TotalTotal is only the web bank transfers, kept apart from TotalBankTransfer;
            /// TotalTotals adds all three parts.
            /// </summary>
            public double TotalTotal => WebPaymentsBankTransfer;
            public double TotalTotals => Math.Round(TotalExBT + TotalBankTransfer + TotalTotal, 2);
        }

        /// <summary>
        /// One payment row as listed for the cash-up. ID is the Payment key that UpdateCashedUp
        /// updates by, and PaymentType arrives trimmed and uppercased.
        /// </summary>
        public class ValreRioPaymentInfo
        {
            public int ID { get; set; }
            public string ReceiptNumber { get; set; }
            public string InvoiceNumber { get; set; }
            public DateTime? PaymentDate { get; set; }
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string TillNo { get; set; }
            public string CashDrawer { get; set; }
            public string PaymentType { get; set; }
            public double AmountDue { get; set; }
            public string User { get; set; }
        }

        /// <summary>
        /// Takings of one user at one till, as built by ByDrawer.
        /// </summary>
        public class ValreRioUserInfo
        {
            public string User { get; set; }
            public string Till { get; set; }
            public double Cash { get; set; }
            public double Cheque { get; set; }
            public double CreditCard { get; set; }
            public double GiftCard { get; set; }
            public double BankTransfer { get; set; }
            public double Loyalty { get; set; }
            public double Total { get; set; }
        }

        /// <summary>
        /// Figures of one warehouse over the closed, not cancelled invoices that the cash-up's
        /// payments were taken on; Invoices is their count.
        /// </summary>
        public class ValreRioWarehouseInfo
        {
            public string Warehouse { get; set; }
            public int Invoices { get; set; }
            public double Exclusive { get; set; }
            public double VAT { get; set; }
            public double Inclusive { get; set; }
        }

        /// <summary>
        /// The not-cashed-up variants ignore dates. The date variants take both ends and ignore the
        /// cashed-up flag. A null or empty branch array means all branches.
        /// </summary>
        public static ValreRioSummary GetValreRioSummaryNotCasshedUP() { return Summary(Scope(null, null, null)); }
        public static ValreRioSummary GetValreRioSummaryNotCasshedUPByBranch(string[] Branches) { return Summary(Scope(null, null, Branches)); }
        public static ValreRioSummary GetValreRioSummaryByDate(DateTime From, DateTime To) { return Summary(Scope(From, To, null)); }
        public static ValreRioSummary GetValreRioSummaryByDateByBranch(DateTime From, DateTime To, string[] Branches) { return Summary(Scope(From, To, Branches)); }

        public static List<ValreRioPaymentInfo> GetValreRioPaymentsNotCashedUPList() { return PaymentList(Scope(null, null, null)); }
        public static List<ValreRioPaymentInfo> GetValreRioPaymentsNotCashedUPListByBranch(string[] Branches) { return PaymentList(Scope(null, null, Branches)); }
        public static List<ValreRioPaymentInfo> GetValreRioPaymentsByDateList(DateTime From, DateTime To) { return PaymentList(Scope(From, To, null)); }
        public static List<ValreRioPaymentInfo> GetValreRioPaymentsByDateListByBranch(DateTime From, DateTime To, string[] Branches) { return PaymentList(Scope(From, To, Branches)); }

        public static List<ValreRioUserInfo> GetValreRioUserInfoNotCashedUp() { return ByDrawer(Scope(null, null, null)); }
        public static List<ValreRioUserInfo> GetValreRioUserInfoNotCashedUpByBranch(string[] Branches) { return ByDrawer(Scope(null, null, Branches)); }
        public static List<ValreRioUserInfo> GetValreRioUserInfoByDate(DateTime From, DateTime To) { return ByDrawer(Scope(From, To, null)); }
        public static List<ValreRioUserInfo> GetValreRioUserInfoByDateByBranch(DateTime From, DateTime To, string[] Branches) { return ByDrawer(Scope(From, To, Branches)); }

        public static List<ValreRioWarehouseInfo> GetValreRioWarehouseInfoNotCashedUp() { return ByWarehouse(Scope(null, null, null)); }
        public static List<ValreRioWarehouseInfo> GetValreRioWarehouseInfoNotCashedUpByBranch(string[] Branches) { return ByWarehouse(Scope(null, null, Branches)); }
        public static List<ValreRioWarehouseInfo> GetValreRioWarehouseInfoByDate(DateTime From, DateTime To) { return ByWarehouse(Scope(From, To, null)); }
        public static List<ValreRioWarehouseInfo> GetValreRioWarehouseInfoByDateByBranch(DateTime From, DateTime To, string[] Branches) { return ByWarehouse(Scope(From, To, Branches)); }

        /// <summary>The given payments, those a cash-up loaded, are cashed up.</summary>
        public static void UpdateCashedUp(List<ValreRioPaymentInfo> Payments)
        {
            // Each payment is flagged in its own statement, with no connection passed. A null list
            // throws, and an empty list changes nothing. Payments taken after the list was loaded
            // keep CashedUp unset and show in the next cash-up.
            foreach (ValreRioPaymentInfo p in Payments)
                Sql.Exec(null, "UPDATE Payment SET CashedUp = 1 WHERE ID = @p0", p.ID);
        }

        /// <summary>The payments a cash-up covers: a WHERE condition on Payment and its values.</summary>
        class CashUpScope
        {
            public string Where;
            public object[] Args;
        }

        static CashUpScope Scope(DateTime? From, DateTime? To, string[] Branches)
        {
            List<object> args = new List<object>();
            string where = "(CashedUp = 0 OR CashedUp IS NULL)";
            if (From.HasValue)
            {
                where = "PaymentDate >= @p0 AND PaymentDate <= @p1";
                args.Add(From.Value);
                args.Add(To.Value);
            }
            if (Branches != null && Branches.Length > 0)
            {
                where += " AND BranchCode IN (" + string.Join(", ", Branches.Select((b, i) => "@p" + (args.Count + i))) + ")";
                // Branch codes are trimmed, and a null code becomes empty text, before they are
                // bound.
                args.AddRange(Branches.Select(b => (object)(b ?? "").Trim()));
            }
            return new CashUpScope { Where = where, Args = args.ToArray() };
        }

        /// <summary>
        /// Working copy of one Payment row, with text trimmed and numbers read null-safe; Change is
        /// the cash handed back.
        /// </summary>
        class Pay
        {
            public int ID;
            public string Receipt, Invoice, Customer, Name, Till, Drawer, Type, User;
            public DateTime? Date;
            public double Amount, Cash, Cheque, Card, Gift, Bank, Loyalty, Change;
        }

        static List<Pay> Payments(CashUpScope S)
        {
            // Null database values read as 0 or as empty text, so the later sums and string tests
            // never meet null.
            Func<object, double> d = o => o == null ? 0 : Convert.ToDouble(o);
            Func<object, string> s = o => (o ?? "").ToString().Trim();
            // Columns are read by position, so the SELECT order must match the indices below. Type
            // is uppercased here, which lets the predicates compare against uppercase words. Rows
            // come oldest first, with ties broken by ID.
            return Sql.Rows(null, "SELECT Receipt_Number, InvoiceNumber, CustomerNumber, CustomerName, TillName, CashDrawer, PaymentType, [User], PaymentDate, Amount, Cash, Cheque, CreditCard, Voucher, BankTransfer, Loyalty, Change, ID " +
                                  "FROM Payment WHERE " + S.Where + " ORDER BY PaymentDate, ID", S.Args)
                      .Select(r => new Pay { Receipt = s(r[0]), Invoice = s(r[1]), Customer = s(r[2]), Name = s(r[3]), Till = s(r[4]), Drawer = s(r[5]), Type = s(r[6]).ToUpper(), User = s(r[7]),
                                             Date = r[8] as DateTime?, Amount = d(r[9]), Cash = d(r[10]), Cheque = d(r[11]), Card = d(r[12]), Gift = d(r[13]), Bank = d(r[14]), Loyalty = d(r[15]), Change = d(r[16]), ID = Convert.ToInt32(r[17]) })
                      .ToList();
        }

        /// <summary>
        /// &amp;&amp; binds before ||, so this reads: REFUND in the type, or (Amount below zero and
        /// not a credit note). A negative credit note is therefore not a refund, while a REFUND
        /// type is one whatever its sign.
        /// </summary>
        static bool IsRefund(Pay p) { return p.Type.Contains("REFUND") || p.Amount < 0 && !IsCreditNote(p); }
        /// <summary>
        /// Refunds are split in two: refunds of credit notes or exchanges (CREDIT or EXCH in the
        /// type), and all other refunds, which count as reversals.
        /// </summary>
        static bool IsCreditRefund(Pay p) { return IsRefund(p) && (p.Type.Contains("CREDIT") || p.Type.Contains("EXCH")); }
        static bool IsReversal(Pay p) { return IsRefund(p) && !IsCreditRefund(p); }
        static bool IsGiftCardSale(Pay p) { return !IsRefund(p) && p.Type.Contains("GIFT"); }
        static bool IsWeb(Pay p) { return !IsRefund(p) && p.Type.StartsWith("WEB"); }
        /// <summary>
        /// A credit note is known by CREDIT NOTE in its type, or by the exact type CRD EXCH.
        /// </summary>
        static bool IsCreditNote(Pay p) { return p.Type.Contains("CREDIT NOTE") || p.Type == "CRD EXCH"; }
        static bool IsAccount(Pay p) { return !IsRefund(p) && !IsCreditNote(p) && (p.Type == "ACCOUNT" || p.Type.StartsWith("ACC ")); }
        static bool IsPeerFin(Pay p) { return !IsRefund(p) && (p.Type.StartsWith("PEERFIN") || p.Type.StartsWith("PF ")); }
        /// <summary>
        /// The cash sale is the catch-all: any payment that is not a refund, credit note, account,
        /// finance, gift card or web payment, so an unknown new type lands here.
        /// </summary>
        static bool IsCashSale(Pay p) { return !IsRefund(p) && !IsCreditNote(p) && !IsAccount(p) && !IsPeerFin(p) && !IsGiftCardSale(p) && !IsWeb(p); }

        static ValreRioSummary Summary(CashUpScope S)
        {
            List<Pay> pays = Payments(S);
            // Filters, sums and then rounds once to two places; rounding each payment first could
            // give different cents.
            Func<Func<Pay, bool>, Func<Pay, double>, double> sum = (which, what) => Math.Round(pays.Where(which).Sum(what), 2);
            // Cash tenders take off the change; reversal and refund sums are negated. Example: a
            // reversal with Cash -50 gives PaymentReversalCash 50, which TotalCash then subtracts.
            ValreRioSummary v = new ValreRioSummary
            {
                CashSalesCash = sum(IsCashSale, p => p.Cash - p.Change), CashSalesCheque = sum(IsCashSale, p => p.Cheque), CashSalesCreditCard = sum(IsCashSale, p => p.Card),
                CashSalesGiftCard = sum(IsCashSale, p => p.Gift), CashSalesBankTransfer = sum(IsCashSale, p => p.Bank),
                AccPaymentsCash = sum(IsAccount, p => p.Cash - p.Change), AccPaymentsCheque = sum(IsAccount, p => p.Cheque), AccPaymentsCreditCard = sum(IsAccount, p => p.Card), AccPaymentsGiftCard = sum(IsAccount, p => p.Gift),
                LoyaltyPaymentCash = sum(IsCashSale, p => p.Loyalty), LoyaltyPaymentAcc = sum(IsAccount, p => p.Loyalty),
                PFPaymentsCash = sum(IsPeerFin, p => p.Cash - p.Change), PFPaymentsCreditCard = sum(IsPeerFin, p => p.Card), PFPaymentsBankTransfer = sum(IsPeerFin, p => p.Bank),
                PaymentReversalCash = -sum(IsReversal, p => p.Cash), PaymentReversalCheque = -sum(IsReversal, p => p.Cheque), PaymentReversalCreditCard = -sum(IsReversal, p => p.Card),
                PaymentReversalGiftCard = -sum(IsReversal, p => p.Gift), PaymentReversalBankTransfer = -sum(IsReversal, p => p.Bank),
                RefundsCash = -sum(IsCreditRefund, p => p.Cash), RefundsCheque = -sum(IsCreditRefund, p => p.Cheque), RefundsCreditCard = -sum(IsCreditRefund, p => p.Card),
                RefundsGiftCard = -sum(IsCreditRefund, p => p.Gift), RefundsBankTransfer = -sum(IsCreditRefund, p => p.Bank),
                GiftcardSalesCash = sum(IsGiftCardSale, p => p.Cash - p.Change), GiftcardSalesCheque = sum(IsGiftCardSale, p => p.Cheque), GiftcardSalesCreditCard = sum(IsGiftCardSale, p => p.Card),
                GiftcardSalesBankTransfer = sum(IsGiftCardSale, p => p.Bank), WebPaymentsBankTransfer = sum(IsWeb, p => p.Bank), AccPaymentsBankTransfer = sum(IsAccount, p => p.Bank),
                CreditExchangeRefundTotal = -sum(p => IsRefund(p) && p.Type.Contains("EXCH"), p => p.Amount),
                CreditNoteRefundTotal = -sum(p => IsRefund(p) && p.Type.Contains("CREDIT"), p => p.Amount),
                StatementRefundTotal = -sum(p => IsRefund(p) && !p.Type.Contains("EXCH") && !p.Type.Contains("CREDIT"), p => p.Amount),
                CashCreditNotes = -sum(p => IsCreditNote(p) && !p.Type.StartsWith("ACC") && p.Type != "CRD EXCH", p => p.Amount),
                AccCreditNotes = -sum(p => IsCreditNote(p) && p.Type.StartsWith("ACC"), p => p.Amount),
                CreditExchNotes = -sum(p => p.Type == "CRD EXCH", p => p.Amount)
            };
            // These totals are set after the initializer because they read the fields it has just
            // filled.
            v.LoyaltyPaymentTotal = Math.Round(v.LoyaltyPaymentCash + v.LoyaltyPaymentAcc, 2);
            v.PFPaymentsTotal = Math.Round(v.PFPaymentsCash + v.PFPaymentsCreditCard + v.PFPaymentsBankTransfer, 2);
            v.PaymentReversalTotal = Math.Round(v.PaymentReversalCash + v.PaymentReversalCheque + v.PaymentReversalCreditCard + v.PaymentReversalGiftCard + v.PaymentReversalBankTransfer, 2);
            v.PaymentReversalTotalExBT = Math.Round(v.PaymentReversalTotal - v.PaymentReversalBankTransfer, 2);
            v.TotalRefunds = Math.Round(v.CreditExchangeRefundTotal + v.CreditNoteRefundTotal + v.StatementRefundTotal, 2);

            // The sales: the invoices the payments were taken on, by how each was sold.
            foreach (object[] r in Invoices(S, "PaymentType, SUM(Inclusive)", "PaymentType"))
            {
                // Grouping runs on the raw PaymentType in SQL, so after trimming and uppercasing
                // several groups can fall into one bucket (say ACCOUNT and ACC CARD), hence +=.
                // Anything not starting with WEB or ACC counts as a cash sale.
                string type = (r[0] ?? "").ToString().Trim().ToUpper();
                double amount = Math.Round(Convert.ToDouble(r[1] ?? 0), 2);
                if (type.StartsWith("WEB")) v.InternetSales += amount;
                else if (type.StartsWith("ACC")) v.AccountSales += amount;
                else v.CashSales += amount;
            }
            // TotalSalesAfterCredits subtracts the credits, which are held as positive numbers
            // because the credit-note sums were negated.
            v.TotalSales = Math.Round(v.CashSales + v.AccountSales + v.InternetSales, 2);
            v.TotalCredits = Math.Round(v.CashCreditNotes + v.AccCreditNotes + v.CreditExchNotes, 2);
            v.TotalSalesAfterCredits = Math.Round(v.TotalSales - v.TotalCredits, 2);
            return v;
        }

        /// <summary>Grouped figures of the closed, not cancelled invoices the cash-up's payments were taken on.</summary>
        static List<object[]> Invoices(CashUpScope S, string Columns, string GroupBy)
        {
            // The payment scope goes in as a subquery, so the same Args fill its placeholders. An
            // invoice with several payments still counts once. GroupBy also sets the row order.
            return Sql.Rows(null, "SELECT " + Columns + " FROM InvoiceHeader WHERE TransactionClosed = 1 AND (Cancelled = 0 OR Cancelled IS NULL) AND InvoiceNumber IN " +
                                  "(SELECT InvoiceNumber FROM Payment WHERE " + S.Where + ") GROUP BY " + GroupBy + " ORDER BY " + GroupBy, S.Args);
        }

        static List<ValreRioPaymentInfo> PaymentList(CashUpScope S)
        {
            // AmountDue carries the payment's Amount as stored, sign included.
            return Payments(S).Select(p => new ValreRioPaymentInfo { ID = p.ID, ReceiptNumber = p.Receipt, InvoiceNumber = p.Invoice, PaymentDate = p.Date, CustomerNumber = p.Customer, CustomerName = p.Name,
                                                                    TillNo = p.Till, CashDrawer = p.Drawer, PaymentType = p.Type, AmountDue = p.Amount, User = p.User }).ToList();
        }

        static List<ValreRioUserInfo> ByDrawer(CashUpScope S)
        {
            // Every payment in scope is grouped by user and till, refunds and reversals included,
            // so their negative tenders lower that drawer's figures. Groups are sorted by user,
            // then by till.
            return Payments(S).GroupBy(p => new { p.User, p.Till }).OrderBy(g => g.Key.User).ThenBy(g => g.Key.Till).Select(g =>
            {
                ValreRioUserInfo u = new ValreRioUserInfo
                {
                    User = g.Key.User, Till = g.Key.Till, Cash = Math.Round(g.Sum(p => p.Cash - p.Change), 2), Cheque = Math.Round(g.Sum(p => p.Cheque), 2),
                    CreditCard = Math.Round(g.Sum(p => p.Card), 2), GiftCard = Math.Round(g.Sum(p => p.Gift), 2), BankTransfer = Math.Round(g.Sum(p => p.Bank), 2), Loyalty = Math.Round(g.Sum(p => p.Loyalty), 2)
                };
                // The drawer total includes bank transfers and loyalty along with the other
                // tenders.
                u.Total = Math.Round(u.Cash + u.Cheque + u.CreditCard + u.GiftCard + u.BankTransfer + u.Loyalty, 2);
                return u;
            }).ToList();
        }

        static List<ValreRioWarehouseInfo> ByWarehouse(CashUpScope S)
        {
            // Columns are read by position (warehouse, invoice count, exclusive, VAT, inclusive),
            // and null sums read as 0.
            return Invoices(S, "Warehouse, COUNT(*), SUM(Exclusive), SUM(VAT), SUM(Inclusive)", "Warehouse")
                   .Select(r => new ValreRioWarehouseInfo { Warehouse = (r[0] ?? "").ToString().Trim(), Invoices = Convert.ToInt32(r[1]), Exclusive = Math.Round(Convert.ToDouble(r[2] ?? 0), 2),
                                                           VAT = Math.Round(Convert.ToDouble(r[3] ?? 0), 2), Inclusive = Math.Round(Convert.ToDouble(r[4] ?? 0), 2) }).ToList();
        }
    }
}
