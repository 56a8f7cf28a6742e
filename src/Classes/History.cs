/*
 * Reads a customer's or supplier's history records and recalculates running balances on their
 * journal rows. Each list reader opens a HistoryDCDataContext, filters by customer number, sorts
 * newest first and builds the list before the context is disposed. The legal-case and job-card
 * readers join header rows with their detail rows into the flat view types declared here. The
 * statement methods first run a balance pass that walks the journal in date order and writes each
 * row's running balance back, through FinancialDL or a direct UPDATE, and then read the rows again
 * so that the Balance values they return are the new ones. GetCustBalances and GetSuppStatement
 * compute the same kind of running total in memory and write nothing back.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using static MiraLin.Classes.History;

namespace MiraLin.Classes
{
    public static class History
    {
        /// <summary>
        /// Returns the customer's quote history, latest QuoteDate first, or an empty list when
        /// nothing matches. The filter and sort run in SQL, and ToList runs inside the using block
        /// because a deferred query cannot run once its context is disposed.
        /// </summary>
        public static List<CustQuoteHist> GetQuoteHistList(string CustomerNumber)
        {
            List<CustQuoteHist> CustQoutes = new List<CustQuoteHist>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                CustQoutes = (from H in HistDC.CustQuoteHists
                             where H.CustomerNumber == CustomerNumber
                             select H).OrderByDescending(x => x.QuoteDate).ToList();

            }
            return CustQoutes;
        }
        /// <summary>
        /// Same pattern as GetQuoteHistList, sorted by ClosedDate descending.
        /// </summary>
        public static List<CustInvoiceHist> GetCustInvoiceHistList(string CustomerNumber)
        {
            List<CustInvoiceHist> CustInvoices = new List<CustInvoiceHist>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                CustInvoices = (from H in HistDC.CustInvoiceHists
                                where H.CustomerNumber == CustomerNumber
                                select H).OrderByDescending(x => x.ClosedDate).ToList();

            }
            return CustInvoices;
        }
        /// <summary>
        /// Same pattern, sorted by CreditNoteDate descending.
        /// </summary>
        public static List<CustCreditNoteHist> GetCustCreditHistList(string CustomerNumber)
        {
            List<CustCreditNoteHist> CustCrNotes = new List<CustCreditNoteHist>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                CustCrNotes = (from H in HistDC.CustCreditNoteHists
                                where H.CustomerNumber == CustomerNumber
                                select H).OrderByDescending(x => x.CreditNoteDate).ToList();

            }
            return CustCrNotes;
        }
        /// <summary>
        /// Same pattern, sorted by BODate descending.
        /// </summary>
        public static List<CustBackOrderHist> GetCustBOHistList(string CustomerNumber)
        {
            List<CustBackOrderHist> CustBO = new List<CustBackOrderHist>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                CustBO = (from H in HistDC.CustBackOrderHists
                           where H.CustomerNumber == CustomerNumber
                          select H).OrderByDescending(x => x.BODate).ToList();

            }
            return CustBO;
        }
        /// <summary>
        /// Transfer headers are matched on their own CustomerNumber column and sorted by IBTDate
        /// descending.
        /// </summary>
        public static List<TransfersIBTHeaderHist> GetCustIBTHistList(string CustomerNumber)
        {
            List<TransfersIBTHeaderHist> CustIBT = new List<TransfersIBTHeaderHist>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                CustIBT = (from H in HistDC.TransfersIBTHeaderHists
                             where H.CustomerNumber == CustomerNumber
                             select H).OrderByDescending(x => x.IBTDate).ToList();

            }
            return CustIBT;
        }
        /// <summary>
        /// Same pattern, sorted by CommDate descending.
        /// </summary>
        public static List<CustomerCommunicationHist> GetCustCommHistList(string CustomerNumber)
        {
            List<CustomerCommunicationHist> CustComms = new List<CustomerCommunicationHist>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                CustComms = (from H in HistDC.CustomerCommunicationHists
                           where H.CustomerNumber == CustomerNumber
                           select H).OrderByDescending(x => x.CommDate).ToList();

            }
            return CustComms;
        }
        /// <summary>
        /// Task history is keyed on a combined CustSupNum, so the customer number is prefixed with
        /// "CUST/" before the comparison; customer 1001 matches rows whose CustSupNum is
        /// "CUST/1001".
        /// </summary>
        public static List<TaskHistory> GetCustTaskHistList(string CustomerNumber)
        {
            List<TaskHistory> Tasks = new List<TaskHistory>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                Tasks = (from H in HistDC.TaskHistories
                             where H.CustSupNum == ("CUST/" + CustomerNumber)
                             select H).OrderByDescending(x => x.DateTime).ToList();

            }
            return Tasks;
        }
        /// <summary>
        /// Same pattern, sorted by TCDate descending.
        /// </summary>
        public static List<TrainingHistory> GetCustTrainingHistList(string CustomerNumber)
        {
            List<TrainingHistory> CustTraining = new List<TrainingHistory>(); ;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                CustTraining = (from H in HistDC.TrainingHistories
                         where H.CustomerNumber == CustomerNumber
                         select H).OrderByDescending(x => x.TCDate).ToList();

            }
            return CustTraining;
        }

        /// <summary>
        /// Reports whether at least one LegallyArmedLine row carries this case number. It uses its
        /// own context and fetches only the first match, because only existence matters.
        /// </summary>
        public static bool IsLALinesAvailable(string CaseNumber)
        {
            LegallyArmedLine FoundLAL;
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                FoundLAL = HistDC.LegallyArmedLines.Where(acc => acc.CaseNumber == CaseNumber).FirstOrDefault();
            };

            if (FoundLAL != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one flat row per legal case line. Header fields come from the LegalyArmed row and
        /// line fields from each LegallyArmedLine, so a case with three lines gives three rows with
        /// the same header values. A case with no lines still gives one row, with "NA" line fields
        /// and a Total of 0. Cases are ordered by CaseNumber descending.
        /// </summary>
        public static List<LegalyArmedHistory> GetCustLAHistList(string CustomerNumber)
        {
            List<LegalyArmedHistory> CustLAHistList = new List<LegalyArmedHistory>();
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                List<LegalyArmed> LegalHist = new List<LegalyArmed>();
                LegalHist = (from L in HistDC.LegalyArmeds
                             where L.CustomerNumber == CustomerNumber
                             select L).OrderByDescending(x => x.CaseNumber).ToList();
                foreach (LegalyArmed item in LegalHist)
                {
                    bool linesavail;
                    // Runs a separate query on a new context for each case, so a customer with n
                    // cases costs n extra lookups.
                    linesavail = IsLALinesAvailable(item.CaseNumber);
                    LegalyArmedHistory LEGHIST = new LegalyArmedHistory();
                    LEGHIST.CaseNumber = item.CaseNumber;
                    LEGHIST.Status = item.Status;
                    LEGHIST.Type = item.Type;                    
                    LEGHIST.InvoiceNumber = item.InvoiceNumber;
                    LEGHIST.OpenedBy = item.OpenedBy;
                    // These nullable dates fall back to DateTime.MinValue for any case with a
                    // missing opened, target, status or closed date.
                    LEGHIST.DateOpened = item.DateOpened.GetValueOrDefault();
                    LEGHIST.TargetDate = item.TargetDate.GetValueOrDefault(); 
                    LEGHIST.StatusDate = item.StatusDate.GetValueOrDefault();
                    LEGHIST.DateClosed = item.DateClosed.GetValueOrDefault();
                    LEGHIST.Opened = item.Opened;
                    LEGHIST.Motivate = item.Motivate;
                    LEGHIST.WIP = item.WIP;
                    LEGHIST.Closed = item.Closed;
                    if (linesavail)
                    {
                        List<LegallyArmedLine> LegalLines = new List<LegallyArmedLine>();
                        // The association is loaded through the still-open HistDC, so this loop
                        // must stay inside the using block.
                        LegalLines = item.LegallyArmedLines.ToList();
                        foreach (LegallyArmedLine line in LegalLines)
                        {
                            LEGHIST.AppType = line.AppType;
                            LEGHIST.Description = line.Description;
                            LEGHIST.FAType = line.FAType;
                            LEGHIST.Total = (double)line.Total;
                            CustLAHistList.Add(LEGHIST);
                            // Each row already added must keep its own line values. The header is
                            // therefore cloned into a new object after each add; filling the same
                            // LEGHIST again would overwrite the row just added.
                            LEGHIST = CopyLAHeader(LEGHIST);
                        }
                    }
                    else
                    {
                        LEGHIST.AppType = "NA";
                        LEGHIST.Description = "NA";
                        LEGHIST.FAType = "NA";
                        LEGHIST.Total = 0.00;
                        CustLAHistList.Add(LEGHIST);

                    }

                }

            };
            return CustLAHistList;

        }
        /// <summary>
        /// Copies only the header fields into a new object. AppType, Description, FAType and Total
        /// stay at their defaults (null and 0) until the next line fills them.
        /// </summary>
        private static LegalyArmedHistory CopyLAHeader(LegalyArmedHistory src)
        {
            return new LegalyArmedHistory
            {
                CaseNumber = src.CaseNumber, Status = src.Status, Type = src.Type,
                InvoiceNumber = src.InvoiceNumber, OpenedBy = src.OpenedBy,
                DateOpened = src.DateOpened, TargetDate = src.TargetDate,
                StatusDate = src.StatusDate, DateClosed = src.DateClosed,
                Opened = src.Opened, Motivate = src.Motivate, WIP = src.WIP, Closed = src.Closed
            };
        }
        /// <summary>
        /// Flat view row that pairs one legal case header with one of its lines, or with "NA"
        /// placeholders when the case has no lines.
        /// </summary>
        public class LegalyArmedHistory
        {
            public string CaseNumber { get; set; }
            public string Status { get; set; }
            public string Type { get; set; }
            public string InvoiceNumber { get; set; }
            public string OpenedBy { get; set; }
            public DateTime DateOpened { get; set; }
            public DateTime TargetDate { get; set; }
            public DateTime StatusDate { get; set; }
            public DateTime DateClosed { get; set; }
            public bool Opened { get; set; }
            public bool Motivate { get; set; }
            public bool WIP { get; set; }
            public bool Closed { get; set; }
            public string AppType { get; set; }
            public string Description { get; set; }
            public string FAType { get; set; }
            public double Total { get; set; }
        }
         /// <summary>
         /// Returns the customer's current balance as the running sum of journal Amounts in
         /// JournalDate order, and writes nothing back. Each amount is split into a positive part
         /// and a negated negative part, each rounded to two places, so each step adds debit minus
         /// credit to the previous balance. With no journal rows the result is 0.
         /// </summary>
         public static double GetCustBalances(string CustNumber)
        {
            List<CustStatementBalance> CustStatementList = new List<CustStatementBalance>();
            using (LINQDataContext LIDC = new LINQDataContext())
            {
                CustStatementList = LIDC.Journals.Where(x => x.Client == CustNumber).Select(JNL => new CustStatementBalance()
                {

                    Amount = (double)JNL.Amount,
                    JournalDate = (DateTime)JNL.JournalDate,
                    JournalID = JNL.JournalKey
                }).OrderBy(x => x.JournalDate).ToList();
                double iNeg = 0;
                double iPos = 0;
                double iBal = 0;
                double TotBal = 0;
                int iCount = 1;
                foreach (CustStatementBalance item in CustStatementList)
                {

                    iBal = 0;
                    iNeg = 0;
                    iPos = 0;
                    iPos = Math.Round(Convert.ToDouble(item.Amount > 0 ? item.Amount : 0.00), 2);
                    iNeg = Math.Round(Convert.ToDouble(item.Amount < 0 ? (double)item.Amount * -1 : 0.00), 2);
                    // TotBal is still 0 on the first entry, so both branches give the same value;
                    // the first entry just starts the balance.
                    if (iCount == 1)
                    {
                        iBal = iPos - iNeg;
                    }
                    else
                    {
                        iBal = TotBal + iPos - iNeg;
                    }
                    // The carried balance is rounded at each step, so every entry builds on a
                    // two-place value. For amounts 150, -40.25 and 10 the balances run 150, 109.75
                    // and 119.75.
                    TotBal = Math.Round(iBal, 2);
                    int iKey = item.JournalID;
                    iCount++;

                }
                // Returns the last iBal as computed rather than TotBal, so this value does not go
                // through the final rounding.
                return iBal;
            }

        }
        /// <summary>
        /// Returns the customer's statement rows in JournalDate order. CalcCustBalances runs first,
        /// so the Balance column read here has just been rewritten. IsConsStatement only decides
        /// whether those balances are built from IntAmount (true) or Amount (false). Debit and
        /// Credit still come from Amount, and IntDebit and IntCredit from IntAmount.
        /// </summary>
        public static List<CustStatement> GetCustStatement(string CustomerNumber, bool IsConsStatement)
        {
            List<CustStatement> CustStatementList = new List<CustStatement>();

            using (LINQDataContext LIDC = new LINQDataContext())
            {
                CalcCustBalances(CustomerNumber, IsConsStatement);
                IQueryable<Journal> CustStatments = LIDC.Journals.Where(x => x.Client == CustomerNumber);
                // Each amount is split by sign. A positive amount becomes Debit, a negative one
                // becomes Credit as a positive number, and zero leaves both at 0; IntAmount is
                // split the same way. The casts to DateTime and bool need JournalDate and Posted
                // to be non-null on every row.
                CustStatementList = CustStatments.Select(JNL => new CustStatement
                {
                    Balance = (double)JNL.Balance,
                    Client = JNL.Client,
                    Credit = (double)(JNL.Amount < 0 ? JNL.Amount * -1 : 0),
                    Debit = (double)(JNL.Amount > 0 ? JNL.Amount : 0),
                    IntCredit = (double)(JNL.IntAmount < 0 ? JNL.IntAmount * -1 : 0),
                    IntDebit = (double)(JNL.IntAmount > 0 ? JNL.IntAmount : 0),
                    JournalDate = (DateTime)JNL.JournalDate,
                    JournalDesc = JNL.JournalDesc,
                    Posted = (bool)JNL.Posted,
                    Reason = JNL.Reason,
                    Reference = JNL.Reference,
                    RefInv = JNL.RefInv,
                    JournalID = JNL.JournalKey
                }).OrderBy(x => x.JournalDate).ToList();
            };
            return CustStatementList;


        }
        /// <summary>
        /// Small journal view used by the balance passes. It holds the key to update, the date to
        /// order by, the signed amount and, for CalcCustBalancesLast, the stored balance.
        /// </summary>
        public class CustStatementBalance
        {
            public int JournalID { get; set; }
            public DateTime JournalDate { get; set; }
            public double Amount { get; set; }
            public double Balance { get; set; }
        }

        /// <summary>
        /// Statement row shared by the customer and legal statements. Signed amounts are stored as
        /// non-negative Debit/Credit and IntDebit/IntCredit pairs.
        /// </summary>
        public class CustStatement
        {
            public string Client { get; set; }
            public DateTime JournalDate { get; set; }
            public string JournalDesc { get; set; }
            public string Reference { get; set; }
            public double Credit { get; set; }
            public double Debit { get; set; }
            public string RefInv { get; set; }
            public string Reason { get; set; }
            public double IntCredit { get; set; }
            public double IntDebit { get; set; }
            public double Balance { get; set; }
            public bool Posted { get; set; }
            public int JournalID { get; set; }
        }

        /// <summary>
        /// Recomputes the running balance on every journal row of the customer and stores it. Rows
        /// are walked in JournalDate order, and FinancialDL.UpdateCustomerJournalBalance is called
        /// once per row with the two-place balance. The pass always starts from zero, so it
        /// replaces any balance stored earlier.
        /// </summary>
        public static void CalcCustBalances(string CustNumber,bool IsConsStatement)
        {
            List<CustStatementBalance> CustStatementList = new List<CustStatementBalance>();
            using (LINQDataContext LIDC = new LINQDataContext())
            {
                // A consolidated statement builds the balance from IntAmount, otherwise from
                // Amount. Either way the result goes through the same update call.
                if (IsConsStatement)
                {
                    CustStatementList = LIDC.Journals.Where(x => x.Client == CustNumber).Select(JNL => new CustStatementBalance()
                    {

                        Amount = (double)JNL.IntAmount,
                        JournalDate = (DateTime)JNL.JournalDate,
                        JournalID = JNL.JournalKey
                    }).OrderBy(x => x.JournalDate).ToList();
                }
                else
                {
                    CustStatementList = LIDC.Journals.Where(x=>x.Client == CustNumber).Select(JNL => new CustStatementBalance()
                    {

                        Amount = (double)JNL.Amount,
                        JournalDate = (DateTime)JNL.JournalDate,
                        JournalID = JNL.JournalKey
                    }).OrderBy(x => x.JournalDate).ToList();
                }

                double iNeg = 0;
                double iPos = 0;
                double iBal = 0;
                double TotBal = 0;
                int iCount = 1;
                foreach (CustStatementBalance item in CustStatementList)
                {

                    iBal = 0;
                    iNeg = 0;
                    iPos = 0;
                    // Same split and rounding as in GetCustBalances: iPos is the positive part and
                    // iNeg the size of the negative part.
                    iPos = Math.Round(Convert.ToDouble(item.Amount > 0 ? item.Amount : 0.00), 2);
                    iNeg = Math.Round(Convert.ToDouble(item.Amount < 0 ? (double)item.Amount * -1 : 0.00), 2);
                    if (iCount == 1)
                    {
                        iBal = iPos - iNeg;
                    }
                    else
                    {
                        iBal = TotBal + iPos - iNeg;
                    }
                    TotBal = Math.Round(iBal, 2);
                    int iKey = item.JournalID;
                    // One update call per row, so a customer with n journal rows causes n updates.
                    FinancialDL.UpdateCustomerJournalBalance(iKey, Math.Round(iBal, 2));
                    iCount++;

                }
            }
                
        }


        /// <summary>
        /// Recomputes balances only from the latest journal date that already holds a nonzero
        /// balance, instead of from the start. The first row from that date seeds the pass with its
        /// stored balance, and each later row adds its amount to it.
        /// </summary>
        public static void CalcCustBalancesLast(string CustNumber,bool IsConsStatement)
        {

            string mCustNumber = CustNumber;
            List<CustStatementBalance> CustStatementList = new List<CustStatementBalance>();
            using (LINQDataContext LIDC = new LINQDataContext())
            {
                DateTime nRow;
                // Value meaning that no starting date was found. It is read once, so the
                // comparison against nRow below matches exactly when the catch stored it.
                DateTime nNoRow = DateTime.Now.AddYears(-1);
                try
                {
                    // Latest JournalDate among the rows with a nonzero Balance. If this query
                    // throws, the catch stores the fallback value and no balance is recalculated.
                    nRow = LIDC.Journals.Where(JNL => JNL.Client == mCustNumber && JNL.Balance != 0).Select(JNL => (DateTime)JNL.JournalDate).Max();
                }
                catch (Exception)
                {
                    nRow = nNoRow;
                }
 
                if (nRow != nNoRow)
                {
                    // Takes every row on or after the starting date, including other rows with
                    // that same date, each with its stored Balance.
                    List<Journal> CustJournal = LIDC.Journals.Where(x => x.Client == mCustNumber && x.JournalDate >= nRow).OrderBy(p => p.JournalDate).ToList();

                    if (IsConsStatement)
                    {
                        CustStatementList = CustJournal.Select(JNL => new CustStatementBalance()
                        {

                            Amount = (double)JNL.IntAmount,
                            JournalDate = (DateTime)JNL.JournalDate,
                            JournalID = JNL.JournalKey,
                            Balance = (double)JNL.Balance
                        }).ToList();
                    }
                    else
                    {
                        CustStatementList = CustJournal.Select(JNL => new CustStatementBalance()
                        {

                            Amount = (double)JNL.Amount,
                            JournalDate = (DateTime)JNL.JournalDate,
                            JournalID = JNL.JournalKey,
                            Balance = (double)JNL.Balance
                        }).ToList();

                    }
                    if (CustJournal.Count > 0)
                    {
                        double iNeg = 0;
                        double iPos = 0;
                        double iBal = 0;
                        double TotBal = 0;
                        int iCount = 1;
                        foreach (CustStatementBalance item in CustStatementList)
                        {
                            iBal = 0;
                            iNeg = 0;
                            iPos = 0;
                            iPos = Math.Round(Convert.ToDouble(item.Amount > 0 ? item.Amount : 0.00), 2);
                            iNeg = Math.Round(Convert.ToDouble(item.Amount < 0 ? (double)item.Amount * -1 : 0.00), 2);
                            if (iCount == 1)
                            {
                                // A nonzero stored balance on the first row is carried forward. A
                                // zero one starts from the row's own amount, as in
                                // CalcCustBalances. A first row with stored balance 500 followed
                                // by amounts -100 and 25 gives written balances of 500, 400 and
                                // 425.
                                if (item.Balance != 0)
                                {
                                    iBal = item.Balance;
                                }
                                else
                                {
                                    iBal = iPos - iNeg;
                                }
                            }
                            else
                            {
                                iBal = TotBal + iPos - iNeg;
                            }
                            TotBal = Math.Round(iBal, 2);
                            int iKey = item.JournalID;
                            // The first row is written back too, with its stored balance rounded
                            // to two places.
                            FinancialDL.UpdateCustomerJournalBalance(iKey, Math.Round(iBal, 2));
                            iCount++;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns the payment with this receipt number, or null when none matches, because
        /// FirstOrDefault replaces the instance created above.
        /// </summary>
        public static Payment GetPayment(string ReceiptNumber)
        {
            Payment Payment = new Payment();
            using (LINQDataContext LIDC = new LINQDataContext())
            {
                Payment = LIDC.Payments.Where(PM => PM.Receipt_Number == ReceiptNumber).FirstOrDefault();
            }
            return Payment;
        }

        /// <summary>
        /// Returns the journal with this key, or null when no row matches.
        /// </summary>
        public static Journal GetCustJournal(int JournalID)
        {
            Journal CustJournal = new Journal();
            using (LINQDataContext LIDC = new LINQDataContext())
            {
                CustJournal = LIDC.Journals.Where(PM => PM.JournalKey == JournalID).FirstOrDefault();
            }
            return CustJournal;
        }

        /// <summary>
        /// Legal-journal counterpart of GetCustStatement. CalcCustLegalBalances rewrites the stored
        /// balances first, then rows are read in JournalDate order. IntCredit and IntDebit are
        /// always 0, and JournalID is not set, so it stays 0 on every row.
        /// </summary>
        public static List<CustStatement> GetCustLegalStatement(string CustomerNumber)
        {
            List<CustStatement> CustStatementList = new List<CustStatement>();
            CalcCustLegalBalances(CustomerNumber);

            using (LINQDataContext LIDC = new LINQDataContext())
            {

                IQueryable<JournalLegal> CustStatments = LIDC.JournalLegals.Where(x => x.Client == CustomerNumber); 
                CustStatementList = CustStatments.Select(JNL => new CustStatement
                {
                    Balance = (double)JNL.Balance,
                    Client = JNL.Client,
                    Credit = (double)(JNL.Amount < 0 ? JNL.Amount * -1 : 0),
                    Debit = (double)(JNL.Amount > 0 ? JNL.Amount : 0),
                    IntCredit = 0,
                    IntDebit = 0,
                    JournalDate = (DateTime)JNL.JournalDate,
                    JournalDesc = JNL.JournalDesc,
                    Posted = (bool)JNL.Posted,
                    Reason = JNL.Reason,
                    Reference = JNL.Reference,
                    RefInv = JNL.RefInv,
                    
                }).OrderBy(x => x.JournalDate).ToList();
            }
            return CustStatementList;
        }

        /// <summary>
        /// Walks the customer's JournalLegal rows in date order starting from zero, and writes each
        /// running two-place balance through FinancialDL.UpdateCustomerLegalJournalBalance. The
        /// arithmetic is the same as the Amount pass in CalcCustBalances.
        /// </summary>
        public static void CalcCustLegalBalances(string CustNumber)
        {
            List<JournalLegal> CustLegalStatementList = new List<JournalLegal>();
            using (LINQDataContext LIDC = new LINQDataContext())
            {
                CustLegalStatementList = LIDC.JournalLegals.Where(x => x.Client == CustNumber).Select(JNL => JNL).OrderBy(x => x.JournalDate).ToList();

                double iNeg = 0;
                double iPos = 0;
                double iBal = 0;
                double TotBal = 0;
                int iCount = 1;
                foreach (JournalLegal item in CustLegalStatementList)
                {

                    iBal = 0;
                    iNeg = 0;
                    iPos = 0;
                    iPos = Math.Round(Convert.ToDouble(item.Amount > 0 ? item.Amount : 0.00), 2);
                    iNeg = Math.Round(Convert.ToDouble(item.Amount < 0 ? (double)item.Amount * -1 : 0.00), 2);
                    if (iCount == 1)
                    {
                        iBal = iPos - iNeg;
                    }
                    else
                    {
                        iBal = TotBal + iPos - iNeg;
                    }
                    TotBal = Math.Round(iBal, 2);
                    int iKey = item.JournalKey;
                    FinancialDL.UpdateCustomerLegalJournalBalance(iKey, Math.Round(iBal, 2));
                    iCount++;
                }
            }

        }

        /// <summary>
        /// Builds one row per job card of the customer and adds details from the repair table that
        /// matches its type. The result is then sorted by job card date, newest first. SerialNumber
        /// and Model default to "NA" and ProductType to empty for types not handled below, or when
        /// no detail row exists.
        /// </summary>
        public static List<CustJobCardHist> GetJobCardHistList(string CustomerNumber)
        {
            List<CustJobCardHist> JCHList = new List<CustJobCardHist>();
            using (HistoryDCDataContext HistDC = new HistoryDCDataContext())
            {
                List<JobCardHist> JCHist = new List<JobCardHist>();
                JCHist = HistDC.JobCardHists.Where(x => x.CustomerNumber == CustomerNumber).ToList();
                foreach (JobCardHist item in JCHist)
                {
                    CustJobCardHist JCH = new CustJobCardHist();
                    JCH.JobNumber = item.JobNumber;
                    // A job card with no date gets DateTime.MinValue.
                    JCH.JCDate = item.DateTime.GetValueOrDefault();
                    JCH.BillType = item.BillType;
                    JCH.JobCardStatus = item.JobCardStatus;
                    JCH.Status = item.Status;
                    JCH.SerialNumber = "NA";
                    JCH.Model = "NA";
                    JCH.ProductType = "";
                    // Trimmed before the switch so that a value stored with trailing spaces still
                    // matches its case label; the row also keeps the trimmed value.
                    JCH.JobCardType = item.JobCardType.Trim();
                   

                    // Each matched type costs one more query per job card on the same open
                    // context.
                    switch (JCH.JobCardType)
                    {
                        case "Firearm Repair":
                            JobCardFirearm JCF = new JobCardFirearm();
                            JCF = HistDC.JobCardFirearms.Where(x => x.JobNumber == item.JobNumber).FirstOrDefault();
                            if (JCF != null)
                            {
                                JCH.SerialNumber = JCF.SerialNumber;
                                JCH.Model = JCF.Model;
                                JCH.ProductType = JCF.ProductType;
                            }
                            break;
                        case "General Repair":
                            JobCardGeneralRepair JGR = new JobCardGeneralRepair();
                            JGR = HistDC.JobCardGeneralRepairs.Where(x => x.JobNumber == item.JobNumber).FirstOrDefault();
                            if (JGR != null)
                            {
                                // General repairs have no serial number or model here, so only
                                // ProductType changes, and it takes the item description.
                                JCH.SerialNumber = "NA";
                                JCH.Model = "NA";
                                JCH.ProductType = JGR.ItemDescription;
                            }  
                            break;
                        default:
                            break;
                    }
                    JCHList.Add(JCH);
                }
                // Sorted in memory after the details are added. Job cards without a date hold
                // DateTime.MinValue and therefore come last.
                JCHList = JCHList.OrderByDescending(x => x.JCDate).ToList();
            }
            return JCHList;
        }

        /// <summary>
        /// Flat job-card view row. SerialNumber, Model and ProductType come from the type-specific
        /// repair record when one is found.
        /// </summary>
        public class CustJobCardHist
        {
            public string JobNumber { get; set; }
            public DateTime JCDate { get; set; }
            public string JobCardType { get; set; }
            public string BillType { get; set; }
            public string JobCardStatus { get; set; }
            public string Status { get; set; }
            public string SerialNumber { get; set; }
            public string Model { get; set; }
            public string ProductType { get; set; }
        }

        /// <summary>
        /// Returns the supplier ledger in InvDate order. CalcSuppBalances rewrites AccBalance
        /// first, so the Balance read here is up to date. Debit and Credit split Amount by sign, as
        /// in the customer statement.
        /// </summary>
        public static List<SuppStatement> GetSuppLedger(string SupplierNumber)
        {
            List<SuppStatement> SuppStatementList = new List<SuppStatement>();
            using (MelvinixDataContext FEDC = new MelvinixDataContext())
            {
                CalcSuppBalances(SupplierNumber);
                IQueryable<SupplierJournal> SuppStatments = FEDC.SupplierJournals.Where(x => x.Supplier == SupplierNumber);
                SuppStatementList = SuppStatments.Select(JNL => new SuppStatement
            {
                JournalKey = JNL.JournalKey,
                Supplier = JNL.Supplier,
                InvDate = (DateTime)JNL.InvDate,
                JournalDesc = JNL.JournalDesc,
                Reference = JNL.Reference,
                Debit = (double)(JNL.Amount > 0 ? JNL.Amount : 0 ),
                Credit = (double)(JNL.Amount < 0 ? JNL.Amount * -1 : 0),
                RefInv = JNL.RefInv,
                Reason = JNL.Reason,
                JournalType = JNL.JournalType,
                Balance = (double)JNL.AccBalance,
                Posted = (bool)JNL.Posted,
            }).OrderBy(x => x.InvDate).ToList();
            }
            return SuppStatementList;
        }

        /// <summary>
        /// Supplier statement row, used both for the ledger and for the final statement. In the
        /// final statement JournalKey, Reason, JournalType, Balance source and Posted are filled
        /// with fixed values.
        /// </summary>
        public class SuppStatement
        {
            public int JournalKey { get; set; }
            public string Supplier { get; set; }
            public DateTime InvDate { get; set; }
            public string JournalDesc { get; set; }
            public string Reference { get; set; }
            public double Debit { get; set; }
            public double Credit { get; set; }
            public string RefInv { get; set; }
            public string Reason { get; set; }
            public string JournalType { get; set; }
            public double Balance { get; set; }
            public bool Posted { get; set; }
        }

        /// <summary>
        /// Recomputes AccBalance for every supplier journal row in InvDate order, starting from
        /// zero. The sign runs opposite to the customer pass: each row adds the negation of its
        /// Amount.
        /// </summary>
        public static void CalcSuppBalances(string SuppNumber)
        {
            List<SupplierJournal> SuppStatementList = new List<SupplierJournal>();
            using (MelvinixDataContext FEDC = new MelvinixDataContext())
            {
                SuppStatementList = FEDC.SupplierJournals.Where(x => x.Supplier == SuppNumber).Select(JNL => JNL).OrderBy(x => x.InvDate).ToList();

                double iNeg = 0;
                double iPos = 0;
                double iBal = 0;
                double TotBal = 0;
                int iCount = 1;
                foreach (SupplierJournal item in SuppStatementList)
                {

                    iBal = 0;
                    iNeg = 0;
                    iPos = 0;
                    // Here iPos is a positive amount negated and iNeg is a negative amount as it
                    // stands, so iPos - iNeg equals -Amount. Amounts 100 then -40 give balances of
                    // -100 and -60.
                    iPos = Math.Round(Convert.ToDouble(item.Amount > 0 ? (double)item.Amount * -1: 0.00), 2);
                    iNeg = Math.Round(Convert.ToDouble(item.Amount < 0 ? item.Amount : 0.00), 2);
                    if (iCount == 1)
                    {
                        iBal = iPos - iNeg;
                    }
                    else
                    {
                        iBal = TotBal + iPos - iNeg;
                    }
                    TotBal = Math.Round(iBal,2);
                    int iKey = item.JournalKey;
                    // Runs one UPDATE per row on this context. ExecuteCommand turns the {0} and
                    // {1} placeholders into command parameters.
                    FEDC.ExecuteCommand("UPDATE SupplierJournal SET AccBalance = {0}  WHERE JournalKey = {1}", Math.Round(iBal, 2), iKey);
                    iCount++;
                }
            }

        }

        /// <summary>
        /// Builds the final supplier statement from SupplierJournalStatementFinals. Each row's
        /// Balance is computed in memory as the running total of Credit minus Debit in SuppInvDate
        /// order. CalcSuppBalances still runs first and rewrites AccBalance on the supplier
        /// journal, but the balances returned here come only from the loop below.
        /// </summary>
        public static List<SuppStatement> GetSuppStatement(string SupplierNumber)
        {
            List<SuppStatement> SuppStatementList = new List<SuppStatement>();
            double iDebit;
            double iCredit;
            double iBal;
            double TotBal;
            int iCount;
            using (MelvinixDataContext FEDC = new MelvinixDataContext())
            {

                CalcSuppBalances(SupplierNumber);
                SuppStatementList = (from JNL in FEDC.SupplierJournalStatementFinals
                                     where JNL.Supplier == SupplierNumber
                                     select new SuppStatement
                                     {
                                         // This source has no journal key, reason, type or posting
                                         // flag, so fixed values fill those fields. Reference and
                                         // RefInv both take REF.
                                         JournalKey = 0,
                                         Supplier = JNL.Supplier,
                                         InvDate = (DateTime)JNL.SuppInvDate,
                                         JournalDesc = JNL.JournalDesc,
                                         Reference = JNL.REF,
                                         Debit = (double)JNL.DBAmount,
                                         Credit = (double)JNL.CRAmount,
                                         RefInv = JNL.REF,
                                         Reason = "",
                                         JournalType = "",
                                         Balance = (double)0,
                                         Posted = false
                                     }).OrderBy(x => x.InvDate).ToList();
                iDebit = 0;
                iCredit = 0;
                iBal = 0;
                TotBal = 0;
                iCount = 1;
                foreach (SuppStatement item in SuppStatementList)
                {
                    iBal = 0;
                    iDebit = 0;
                    iCredit = 0;
                    iDebit = item.Debit;
                    iCredit = item.Credit;
                    if (iCount == 1)
                    {
                        iBal = iCredit - iDebit;
                    }
                    else
                    {
                        iBal = TotBal + iCredit - iDebit;
                    }
                    TotBal = Math.Round(iBal, 2);
                    // The row stores the unrounded iBal, while the carried TotBal is rounded. A
                    // credit of 200 followed by a debit of 50.5 gives 200 and 149.5.
                    item.Balance = iBal;
                    iCount++;
                }
            }
             return SuppStatementList;
        }

    }

}
