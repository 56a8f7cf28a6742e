/*
 * Serves the supplier payment and goods-received review screens with static read queries, plus a
 * set of updates that move documents from one supplier to another. Every method opens and disposes
 * its own MelvinixDataContext and returns materialised lists of the nested classes, so results stay
 * usable after the context is gone. GetConsList takes GetGRVList's output, and GetPMTList takes
 * the outputs of both, so they must be called in that order; GetGRVList also passes out the order
 * number that GetPOList needs. All four lists then go into ChangeSupplierNumber, which rewrites
 * supplier numbers on notes, consignments, orders, payables, journal entries and disbursements.
 * The goods-received review combines on-hand, on-order and post-delivery sales figures against a
 * 45-day stock target to suggest order or return quantities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MelvinixDataLib;
using System.Data;
using System.Data.SqlClient;
using MelvinixPrinting.Classes;

namespace MiraLin.Classes
{
    /// <summary>
    /// Holds no state of its own, so no tracked entities or connections are shared between calls.
    /// </summary>
    public static class clsSupplierPayments
    {
        #region Supplier Payment Functions

        /// <summary>
        /// Returns suppliers that match both flags exactly, sorted by name. ToList runs the query
        /// before db is disposed, because a deferred query can't be enumerated once its context is
        /// gone.
        /// </summary>
        public static List<SupplierPayable> GetSuppliersPayable(bool IsInternational, bool NonStock)
        {
            var SList = new List<SupplierPayable>();

            using (var db = new MelvinixDataContext())
            {
                SList = db.SupplierPayables.Where(x => x.IsInternational == IsInternational && x.NonStockSupplier == NonStock).OrderBy(x => x.SupplierName).ToList();
            }

            return SList;
        }
        /// <summary>
        /// Reads the supplier's payment and settlement terms and its COD and trade discount
        /// percentages as doubles. Null discounts become 0, but PaymentTerms and SettlementTerms
        /// are cast directly, so the supplier row must exist and both values must be set.
        /// </summary>
        public static SuppTermsDisc GetSupplierTermsDisc(string SupplierNumber)
        {
            SuppTermsDisc STItem = new SuppTermsDisc();

            using (var db = new MelvinixDataContext())
            {
                Supplier StermDisc = new Supplier();

                StermDisc = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                STItem.PaymentTerms = (double)StermDisc.PaymentTerms;
                STItem.SettlementTerms = (double)StermDisc.SettlementTerms;
                STItem.CODDiscount = StermDisc.CODDiscount == null ? 0 : (double)StermDisc.CODDiscount;
                STItem.TradeDiscount = StermDisc.TradeDiscount == null ? 0 : (double)StermDisc.TradeDiscount;
            }

            return STItem;
        }
        /// <summary>
        /// Projects only the Notes column into a SupplierNote. When no supplier has the number, the
        /// result is null rather than an empty note.
        /// </summary>
        public static SupplierNote GetSupplierNotes(string SupplierNumber)
        {
            SupplierNote SupNotes = new SupplierNote();
            using (var db = new MelvinixDataContext())
            {
                SupNotes = db.Suppliers.Where(S => S.SupplierNumber == SupplierNumber).Select(S => new SupplierNote { Note = S.Notes }).FirstOrDefault();
            }
            return SupNotes;
        }
        /// <summary>
        /// Builds the unpaid-invoice list for one supplier, oldest invoice date first, and attaches
        /// ageing and any COD discount the invoice still qualifies for. Terms are read once through
        /// GetSupplierTermsDisc, which uses its own context, and applied to every row.
        /// </summary>
        public static List<SuppInvoice> GetPayableInvoices(string SupplierNumber, bool IsInternational)
        {
            List<SuppInvoice> SIitems = new List<SuppInvoice>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier CurrSupp = new Supplier();
                clsSupplierPayments.SuppTermsDisc STItem = new SuppTermsDisc();
                STItem = GetSupplierTermsDisc(SupplierNumber);

                List<AccountsPayable> APItems = new List<AccountsPayable>();

                // Only payable rows with PaidInFull false are listed, ordered by supplier invoice
                // date.
                foreach (AccountsPayable Item in db.AccountsPayables.Where(x => x.SupplierNumber == SupplierNumber && x.PaidInFull == false).OrderBy(x => x.SupInvDate).ToList())
                {
                    SuppInvoice SItem = new SuppInvoice();
                    SItem.ID = Item.ID;
                    SItem.SupplierNumber = Item.SupplierNumber;
                    SItem.PONumber = Item.PONumber;
                    SItem.GRVNumber = Item.GRVNumber;
                    SItem.SupInvNo = Item.SupInvNo;
                    SItem.SupInvTotal = Item.SupInvTotal;
                    SItem.Balance = (decimal)Item.Balance;
                    SItem.SupInvDate = Item.SupInvDate;
                    SItem.SumOfAmountPaid = (double)Item.AmountPaid;
                    SItem.OtherDebit = (decimal)Item.OtherDebit;
                    SItem.OtherCredit = (decimal)Item.OtherCredit;
                    // IntTotal and ExchRate fall back to 0 when null.
                    SItem.InternationalCost = Item.IntTotal == null ? 0 : (double)Item.IntTotal;
                    SItem.ExchRate = Item.ExchRate == null ? 0 : (double)Item.ExchRate;

                    // Both ageing figures come from FinancialDLLinq. Just below, the smaller of
                    // the two is kept as AgeingPeriod, so an invoice is aged by whichever of
                    // invoice date or due date gives the lower value.
                    SItem.AgeingPeriod = FinancialDLLinq.GetSupplierAgeingPeriodDays(SupplierNumber, Item.SupInvDate);
                    SItem.AgeingPeriodDueDate = FinancialDLLinq.GetSupplierAgeingPeriodDueDays(SupplierNumber, Item.SupInvDate, (DateTime)Item.InvDueDate, STItem.PaymentTerms);
                    SItem.CODDiscount = STItem.CODDiscount;
                    SItem.PaymentTerms = STItem.PaymentTerms;
                    SItem.IsInternational = IsInternational;
                    // The currency marker comes from the payable row's own flag, while
                    // IsInternational above copies the caller's argument. Domestic rows get "R";
                    // others get a single space.
                    SItem.SCurrency = Item.IsInternational == false ? "R" : " ";
                    if (SItem.AgeingPeriodDueDate < SItem.AgeingPeriod)
                    {
                        SItem.AgeingPeriod = SItem.AgeingPeriodDueDate;
                    }

                    // The COD discount applies only while AgeingPeriod times 30 is within the
                    // payment terms. Example: AgeingPeriod 1, PaymentTerms 30, CODDiscount 2.5 and
                    // SupInvTotal 1000 give 30 <= 30, so Discountable is true and Discount is 1000
                    // * 2.5 / 100 = 25. AgeingPeriod 2 gives 60 > 30, so there is no discount.
                    if ((SItem.AgeingPeriod * 30) <= STItem.PaymentTerms)
                    {
                        if (STItem.CODDiscount > 0)
                        {
                            SItem.Discountable = true;
                            SItem.Discount = (double)((double)Item.SupInvTotal * (STItem.CODDiscount / 100));
                        }
                        else
                        {
                            SItem.Discountable = false;
                            SItem.Discount = 0;
                            SItem.CODDiscount = 0;
                        }
                    }
                    else
                    {
                        // Both non-discount branches reset CODDiscount to 0, so a row's
                        // CODDiscount is non-zero only when Discountable is true.
                        SItem.Discountable = false;
                        SItem.Discount = 0;
                        SItem.CODDiscount = 0;
                    }

                    SIitems.Add(SItem);
                }
            }

            return SIitems;
        }
        /// <summary>
        /// Builds the review list for one goods-received note. For each line it gathers cost,
        /// received quantity, on-hand and on-order figures and sales since delivery, then suggests
        /// a reorder or return quantity against a 45-day stock target.
        /// </summary>
        public static List<GRVListItem> GetGVRItemsList(DateTime GRVDate, string GRVNumber)
        {
            
            List<GRVListItem> GVRItems = new List<GRVListItem>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                //Get Delivery date for the GVR
                GRVHeader GRV = db.GRVHeaders.Where(x => x.GRVNumber == GRVNumber).FirstOrDefault();
                // The GRVDate argument is overwritten with the note's delivery date. Every date
                // used below, including sales and working days, therefore counts from delivery,
                // whatever the caller passed.
                GRVDate = Convert.ToDateTime(GRV.DeliveryDate);



                // AsEnumerable moves the projection into memory. The helper calls inside it then
                // run as ordinary method calls for each line, each with its own queries, instead
                // of being translated to SQL.
                GVRItems = db.GRVLines.Where(GL => GL.GRVNumber == GRVNumber).AsEnumerable().Select(GL => new GRVListItem()
                {
                    GRVNumber = GRVNumber,
                    ItemCode = GL.PartNumber,
                    Description = GL.Description,
                    Cost = (double)GL.Price,
                    GRVQty = (double)GL.Qty,
                    GRVOH = GL.CurrentOnHand,
                    GRVQtyAfter = GetGRVOH(GRVDate.AddDays(1), GL.PartNumber),
                    CurrentOH = InventoryDL.GetInventoryWHOHQty(GL.PartNumber, GL.Warehouse, null),
                    LastSellingDate = InventoryDLLINQ.GetSellingDateInventory(GL.PartNumber),
                    NoOfDays = ReportsDL.GetNoOfWorkingDays(GRVDate, DateTime.Now),
                    Sold = clsSupplierPayments.GetItemSalesAfter(GRVDate, GL.PartNumber),
                    AvgDailySales = 0,
                    SuggestedQty = 0,
                    OnOrder = InventoryDLLINQ.UpdateOnOrderQty(GL.PartNumber),
                    Warehouse = GL.Warehouse,
                    InventoryType = GL.InventoryType,
                    AliasItemcode = GL.AliasItemcode,
                    Colour = GL.Colour,
                    IsAlias = GL.IsAlias,
                    Size = GL.Size,
                }).ToList<GRVListItem>();

                // In this second pass, alias lines replace their part-based figures with
                // alias-code figures, then every line gets its average and suggestion.
                foreach (GRVListItem GVRItem in GVRItems)
                {
                    if (GVRItem.IsAlias)
                    {
                        // For alias items, the after-delivery quantity is the third element of the
                        // alias transaction quantities from the day after delivery, the same index
                        // GetGRVOH uses for plain parts.
                        double[] Quantities = InventoryDLLINQ.GetTransactionQuantities(GRVDate.AddDays(1), "", true, GVRItem.AliasItemcode, false, "", false);
                        GVRItem.OnOrder = InventoryDLLINQ.UpdateAliasOnOrderQty(GVRItem.AliasItemcode);
                        GVRItem.CurrentOH = Inventories.GetAliasInventoryWHOnHand(GVRItem.AliasItemcode, GVRItem.Warehouse, null);
                        GVRItem.Sold = clsSupplierPayments.GetAliasItemSalesAfter(GRVDate, GVRItem.AliasItemcode);
                        GVRItem.GRVQtyAfter = Quantities[2];
                    }

                    // Average daily sales over working days since delivery, rounded to three
                    // places. Current supply is the number of days the on-hand stock lasts at that
                    // rate. Example: 30 sold over 20 working days gives 1.5 a day, and 120 on hand
                    // gives 80 days. No sales with stock on hand divides to positive infinity and
                    // takes the return branch. No sales and no stock gives NaN, which fails every
                    // comparison and falls to the final branch.
                    GVRItem.AvgDailySales = Math.Round(GVRItem.Sold / Math.Max(1, ReportsDL.GetNoOfWorkingDays(GRVDate, DateTime.Now)), 3);
                    double CurrentSupply = (GVRItem.CurrentOH / GVRItem.AvgDailySales);

                    // More than 60 days of cover suggests returning the stock above 45 days' sales
                    // and open orders, less one. Example: 200 on hand, 2 a day and 10 on order
                    // give 200 - 90 - 10 = 100, reduced to 99, and DoCCV is set.
                    if (CurrentSupply > 60)
                    {
                        GVRItem.SuggestedQty = GVRItem.CurrentOH - Math.Round(GVRItem.AvgDailySales * 45, 0) - GVRItem.OnOrder;
                        GVRItem.SuggestedQty = GVRItem.SuggestedQty <= 0 ? 0 : GVRItem.SuggestedQty - 1;
                        GVRItem.DoCCV = GVRItem.SuggestedQty > 0 ? true : false;
                    }
                    else if ((CurrentSupply >= 45) && (CurrentSupply <= 60))
                    {
                        // Between 45 and 60 days inclusive, no quantity is suggested, and neither
                        // DoCCV nor DoPO is set here.
                        GVRItem.SuggestedQty = 0;
                    }
                    else
                    {
                        // Under 45 days of cover suggests ordering up to 45 days' sales, less
                        // stock and open orders, floored at 0. Example: 20 on hand, 2 a day and 10
                        // on order give 90 - 20 - 10 = 60, and DoPO is set.
                        GVRItem.SuggestedQty = (Math.Round(GVRItem.AvgDailySales * 45, 0)) - GVRItem.CurrentOH - GVRItem.OnOrder;
                        GVRItem.SuggestedQty = GVRItem.SuggestedQty <= 0 ? 0 : GVRItem.SuggestedQty;
                        GVRItem.DoPO = GVRItem.SuggestedQty > 0 ? true : false;
                    }
                }
            }

            return GVRItems;
        }
        /// <summary>
        /// Returns a part's on-hand figure at the given date as the third element of
        /// GetTransactionQuantities. The caller passes the day after delivery.
        /// </summary>
        private static double GetGRVOH(DateTime GRVDate, string Itemcode)
        {
            return InventoryDLLINQ.GetTransactionQuantities(GRVDate, Itemcode, false, "", false, "", false)[2];
        }
        /// <summary>
        /// Returns the net units of a part sold since the given date. It sums quantities on invoice
        /// lines whose invoice is closed, not cancelled and closed on or after the date, then
        /// subtracts credit-note quantities dated on or after it. Example: invoice lines of 5, 4
        /// and 1 with a credit of 2 give 8. Credits alone can make the result negative.
        /// </summary>
        public static double GetItemSalesAfter(DateTime GRVDate, string PartNumber)
        {
            double SalesAfter = 0;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                List<InvoiceLine> InvoiceLines = new List<InvoiceLine>();

                InvoiceLines = (from IL in db.InvoiceLines
                                where IL.PartNumber == PartNumber
                                join IH in
                                (from IH in db.InvoiceHeaders
                                 where IH.ClosedDate >= GRVDate &&
                                       IH.TransactionClosed == true && IH.Cancelled == false
                                 select IH)
                                on new { IL.InvoiceNumber } equals new { IH.InvoiceNumber }
                                select new { IL, IH }).OrderBy(x => x.IL.ILineID).Select(x => x.IL).ToList();
                if (InvoiceLines.Count > 0)
                {
                    SalesAfter = InvoiceLines.Sum(x => (double)x.Quantity);
                }

                // Credit notes are filtered by date only, with no closed or cancelled condition.
                List<CreditNoteLine> CreditNoteLines = new List<CreditNoteLine>();

                CreditNoteLines = (from IL in db.CreditNoteLines
                                   where IL.PartNumber == PartNumber
                                   join IH in
                                   (from IH in db.CreditNoteHeaders
                                    where IH.CreditNoteDate >= GRVDate
                                    select IH)
                                   on new { IL.CreditNoteNumber } equals new { IH.CreditNoteNumber }
                                   select new { IL, IH }).OrderBy(x => x.IL.CNLineID).Select(x => x.IL).ToList();
                if (CreditNoteLines.Count > 0)
                {
                    SalesAfter = SalesAfter - CreditNoteLines.Sum(x => (double)x.CreditQty);
                }
            }

            return SalesAfter;
        }
        /// <summary>
        /// Does the same net-sales calculation as GetItemSalesAfter, but matches lines on their
        /// alias item code instead of the part number.
        /// </summary>
        public static double GetAliasItemSalesAfter(DateTime GRVDate, string AliasItemcode)
        {
            double SalesAfter = 0;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                List<InvoiceLine> InvoiceLines = new List<InvoiceLine>();

                InvoiceLines = (from IL in db.InvoiceLines
                                where IL.AliasItemcode == AliasItemcode
                                join IH in
                                (from IH in db.InvoiceHeaders
                                 where IH.ClosedDate >= GRVDate &&
                                       IH.TransactionClosed == true && IH.Cancelled == false
                                 select IH)
                                on new { IL.InvoiceNumber } equals new { IH.InvoiceNumber }
                                select new { IL, IH }).OrderBy(x => x.IL.ILineID).Select(x => x.IL).ToList();
                if (InvoiceLines.Count > 0)
                {
                    SalesAfter = InvoiceLines.Sum(x => (double)x.Quantity);
                }

                List<CreditNoteLine> CreditNoteLines = new List<CreditNoteLine>();

                CreditNoteLines = (from IL in db.CreditNoteLines
                                   where IL.AliasItemcode == AliasItemcode
                                   join IH in
                                   (from IH in db.CreditNoteHeaders
                                    where IH.CreditNoteDate >= GRVDate
                                    select IH)
                                   on new { IL.CreditNoteNumber } equals new { IH.CreditNoteNumber }
                                   select new { IL, IH }).OrderBy(x => x.IL.CNLineID).Select(x => x.IL).ToList();
                if (CreditNoteLines.Count > 0)
                {
                    SalesAfter = SalesAfter - CreditNoteLines.Sum(x => (double)x.CreditQty);
                }
            }

            return SalesAfter;
        }
        /// <summary>
        /// Finds the goods-received notes to move with a supplier statement entry whose Reference
        /// is a GRV number. If that note has an order number, every note on the same order is
        /// returned and the order number is passed out for GetPOList. Otherwise only the note
        /// itself is returned, and PONumber comes back null or empty.
        /// </summary>
        public static List<GRVListSuppChange> GetGRVList(History.SuppStatement current, out string PONumber)
        {
            List<GRVListSuppChange> GLIst = new List<GRVListSuppChange>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                string PONum = db.GRVHeaders.Where(x => x.GRVNumber == current.Reference).Select(x => x.OrderNumber).FirstOrDefault();

                PONumber = PONum;

                if (PONumber == null || PONumber == "")
                {
                    GLIst = db.GRVHeaders.Where(x => x.GRVNumber == current.Reference).Select(x => new GRVListSuppChange { ID = x.GRVID, GRVNumber = x.GRVNumber, IsCons = (bool)x.IsConsignment }).ToList();
                }
                else
                {
                    GLIst = db.GRVHeaders.Where(x => x.OrderNumber == PONum).Select(x => new GRVListSuppChange { ID = x.GRVID, GRVNumber = x.GRVNumber, IsCons = (bool)x.IsConsignment }).ToList();
                }
            }
            return GLIst;
        }
        /// <summary>
        /// Collects the consignment invoices tied to the consignment notes in GLIst. For each line
        /// of such a note it takes consignment invoice numbers from INVOICE rows for this supplier
        /// and part dated strictly after delivery. It then dedupes them and loads each number's
        /// CONSINV row.
        /// </summary>
        public static List<ConsListSuppChange> GetConsList(History.SuppStatement current, List<GRVListSuppChange> GLIst)
        {
            List<ConsListSuppChange> CMList = new List<ConsListSuppChange>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                List<string> ConsInv = new List<string>();

                foreach (GRVListSuppChange Gitem in GLIst)
                {
                    if (Gitem.IsCons == true)
                    {
                        //Get the GRV Delivery date
                        GRVHeader GRV = new GRVHeader();
                        GRV = db.GRVHeaders.Where(x => x.GRVID == Gitem.ID).FirstOrDefault();

                        foreach (GRVLine GRVitem in GRV.GRVLines)
                        {
                            //Get any invoice after Delivery date to make sure the correct consignment invoice is being selected because of first in first out
                            List<string> Cons = new List<string>();

                            // current.Supplier is still the old supplier here, because nothing has
                            // been moved yet.
                            Cons = db.ConsignmentTables.Where(x => x.SupplierNumber == current.Supplier && x.PartNumber == GRVitem.PartNumber && x.DocType == "INVOICE" && x.TransDate > GRV.DeliveryDate)
                                .ToList().Select(x => x.ConsInvNo).Distinct().ToList();

                            ConsInv.AddRange(Cons);
                        }
                    }
                }

                // Dedupes across lines, since several parts can fall on the same consignment
                // invoice.
                ConsInv = ConsInv.Distinct().ToList();

                foreach (string item in ConsInv)
                {
                    ConsListSuppChange CMItems = new ConsListSuppChange();
                    // When a number has no CONSINV row, FirstOrDefault yields null and that null
                    // is still added. GetPMTList and ChangeCONSSupplier skip null entries.
                    CMItems = db.ConsignmentTables.Where(x => x.DocType == "CONSINV" && x.DocumentNo == item && x.SupplierNumber == current.Supplier).Select(x => new ConsListSuppChange
                    {
                        ConsAmount = x.TransTotal,
                        ConsInvNumber = x.DocumentNo,
                        Paid = x.Paid,
                        RecordID = x.ID
                    }).FirstOrDefault();

                    CMList.Add(CMItems);
                }
            }
            return CMList;
        }
        /// <summary>
        /// Looks up order headers by the number GetGRVList passed out; the result feeds
        /// ChangePOSupplier.
        /// </summary>
        public static List<POListSuppChange> GetPOList(string PONumber)
        {
            List<POListSuppChange> POList = new List<POListSuppChange>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                POList = db.OrderHeaders.Where(x => x.OrderNumber == PONumber).Select(x => new POListSuppChange { ID = x.ID, PONumber = x.OrderNumber, IsCons = (bool)x.IsConsignment }).ToList();
            }
            return POList;
        }
        /// <summary>
        /// Gathers payments already made against the payables behind the notes and consignment
        /// invoices, for ChangePMTSupplier. Only payables with AmountPaid above 0 are searched. A
        /// remittance is listed only when its disbursement belongs to the current supplier.
        /// </summary>
        public static List<PMTListSuppChange> GetPMTList(List<GRVListSuppChange> GRVList, List<ConsListSuppChange> CList, History.SuppStatement current)
        {
            List<PMTListSuppChange> CDPList = new List<PMTListSuppChange>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                foreach (GRVListSuppChange GRVitem in GRVList)
                {
                    AccountsPayable AC = new AccountsPayable();
                    // Payable rows are matched on GRV number, ignoring case and surrounding
                    // spaces.
                    AC = db.AccountsPayables.Where(x => x.SupplierNumber == current.Supplier && x.GRVNumber.ToUpper().Trim() == GRVitem.GRVNumber.ToUpper().Trim()).FirstOrDefault();

                    if (AC != null && AC.AmountPaid > 0)
                    {
                        string SupInv = AC.SupInvNo;
                        List<CashDisbPay> CDPITems = new List<CashDisbPay>();

                        // Remittance lines are matched on the supplier invoice number alone; the
                        // supplier check comes from the CashDisb lookup below.
                        CDPITems = db.CashDisbPays.Where(x => x.SupInvNo == AC.SupInvNo).ToList();
                        foreach (CashDisbPay CDPitem in CDPITems)
                        {
                            CashDisb CD = new CashDisb();
                            CD = db.CashDisbs.Where(x => x.DisbursementNo == CDPitem.DisbursementNo && x.SupplierNumber == current.Supplier).FirstOrDefault();

                            if (CD != null)
                            {
                                PMTListSuppChange CDP = new PMTListSuppChange();
                                CDP.DisbNumber = CDPitem.DisbursementNo;
                                CDP.PaidInFull = AC.PaidInFull;
                                CDP.SupInvNumber = CDPitem.SupInvNo;
                                CDP.AmountPaid = (double)CDPitem.RemitAmount;
                                CDP.DisbID = CD.ID;
                                CDP.DisbTotalAmount = (double)CD.DisbAmount;

                                CDPList.Add(CDP);
                            }
                        }
                    }
                }

                foreach (ConsListSuppChange Consitem in CList)
                {
                    if (Consitem != null)
                    {
                        AccountsPayable AC = new AccountsPayable();
                        // For consignments, the payable's GRVNumber column holds the consignment
                        // invoice number, and remittances reference that number with " CONSINV"
                        // appended.
                        AC = db.AccountsPayables.Where(x => x.SupplierNumber == current.Supplier && x.GRVNumber.ToUpper().Trim() == Consitem.ConsInvNumber.ToUpper().Trim()).FirstOrDefault();

                        if (AC != null && AC.AmountPaid > 0)
                        {
                            string SupInv = AC.SupInvNo;
                            List<CashDisbPay> CDPITems = new List<CashDisbPay>();

                            CDPITems = db.CashDisbPays.Where(x => x.SupInvNo == Consitem.ConsInvNumber + " CONSINV").ToList();
                            foreach (CashDisbPay CDPitem in CDPITems)
                            {
                                CashDisb CD = new CashDisb();
                                CD = db.CashDisbs.Where(x => x.DisbursementNo == CDPitem.DisbursementNo && x.SupplierNumber == current.Supplier).FirstOrDefault();

                                if (CD != null)
                                {
                                    PMTListSuppChange CDP = new PMTListSuppChange();
                                    CDP.DisbNumber = CDPitem.DisbursementNo;
                                    CDP.PaidInFull = AC.PaidInFull;
                                    CDP.SupInvNumber = CDPitem.SupInvNo;
                                    CDP.AmountPaid = (double)CDPitem.RemitAmount;
                                    CDP.DisbID = CD.ID;
                                    CDP.DisbTotalAmount = (double)CD.DisbAmount;

                                    CDPList.Add(CDP);
                                }
                            }
                        }
                    }
                }
            }

            return CDPList;
        }
        /// <summary>
        /// Entry point for moving a statement entry to another supplier. The journal description
        /// picks the action: a description containing "CCV" becomes CCV, otherwise one containing
        /// "Discount" becomes Discount, otherwise the full text is used. Only "Invoice" and
        /// "Invoice Consignment" lead to any update.
        /// </summary>
        public static void ChangeSupplierNumber(string SelectedSupplierNumber, History.SuppStatement current, List<GRVListSuppChange> GRVList, 
            List<ConsListSuppChange> CLIst, List<POListSuppChange> POList, List<PMTListSuppChange> PLIst, bool UpdateInvSuppler, bool MovePayments)
        {
            string JournalType = current.JournalDesc.Contains("CCV") == true ? "CCV" : current.JournalDesc.Contains("Discount") == true ? "Discount" : current.JournalDesc;
            switch (JournalType)
            {
                case "Invoice":
                    ChangeInvoiceOption(SelectedSupplierNumber, current,GRVList, CLIst, POList, PLIst, UpdateInvSuppler, MovePayments);
                    break;
                case "Invoice Consignment":
                    ChangeInvoiceOption(SelectedSupplierNumber, current,GRVList, CLIst, POList, PLIst, UpdateInvSuppler, MovePayments);
                    break;
                case "Payment":
                    break;
                case "Non Stock Invoice":
                    break;
                case "Non Stock Debit Note":
                    break;
                case "Non Stock Credit Note":
                    break;
                case "CCV":
                    break;
                case "Discount":
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Applies the moves in a fixed order: notes, consignment invoices, orders, then payments
        /// when MovePayments is true. Each helper opens its own contexts and saves as it goes.
        /// </summary>
        private static void ChangeInvoiceOption(string SelectedSupplierNumber, History.SuppStatement current, List<GRVListSuppChange> GRVList, List<ConsListSuppChange> CLIst, List<POListSuppChange> POList, List<PMTListSuppChange> PMTLIst, bool UpdateInvSuppler, bool MovePayments)
        {
            if (GRVList.Count > 0)
            {
                ChangeGRVSupplier(SelectedSupplierNumber, current, GRVList, UpdateInvSuppler);
            }

            if (CLIst.Count > 0)
            {
                ChangeCONSSupplier(SelectedSupplierNumber,current,CLIst);
            }
             
            if (POList.Count > 0)
            {
                ChangePOSupplier(SelectedSupplierNumber, current, POList);
            }

            // The non-short-circuit & evaluates both sides; with two bools the result matches &&.
            if (PMTLIst.Count > 0 & MovePayments == true)
            {
                ChangePMTSupplier(SelectedSupplierNumber, current, PMTLIst);
            }
        }
        /// <summary>
        /// For each note, in its own context: moves the Consignments row keyed by the note for
        /// consignment notes, and optionally repoints the parts' default supplier and their later
        /// consignment invoices. It then copies the new supplier's name and address onto the header
        /// and moves the matching payable and the statement's journal entry.
        /// </summary>
        private static void ChangeGRVSupplier(string SelectedSupplierNumber, History.SuppStatement current,List<GRVListSuppChange> GRVList, bool UpdateInvSuppler)
        {
            //Get Selected supplier details
            MelvinixPrinting.Classes.GenPrinting.ReportSupplier SupDetails = new MelvinixPrinting.Classes.GenPrinting.ReportSupplier();
            // The new supplier's details are fetched once and reused for every note.
            SupDetails = GenPrinting.GetReportSupplier(SelectedSupplierNumber);

            foreach (GRVListSuppChange item in GRVList)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    GRVHeader GVR = new GRVHeader();
                    GVR = db.GRVHeaders.Where(x => x.GRVID == item.ID).FirstOrDefault();

                    // A consignment note also has a row in Consignments whose DocumentNo is the
                    // note number, and that row moves with the note.
                    if (GVR.IsConsignment.Value == true) 
                    {
                        //If is Consignment update Consignment table
                        db.ExecuteCommand("UPDATE Consignments set SupplierNumber  = {0} WHERE DocumentNo = {1}", SelectedSupplierNumber, GVR.GRVNumber);
                    }

                    if (UpdateInvSuppler == true)
                    {
                        // Repointing Inventory.Supplier affects these parts everywhere, not only
                        // on this note.
                        foreach (GRVLine GitemChanged in GVR.GRVLines)
                        {
                            //Update the Default supplier of the items in the inventory table
                            db.ExecuteCommand("UPDATE Inventory set Supplier  = {0} WHERE PartNumber = {1}", SelectedSupplierNumber, GitemChanged.PartNumber);

                            if (GVR.IsConsignment.Value == true)
                            {
                                // The delivery date is cut to a yyyy-MM-dd string, so consignment
                                // INVOICE rows from any time on the delivery day onward pass
                                // TransDate >= {2}. ExecuteCommand sends the placeholder values as
                                // parameters.
                                string Deldate = Convert.ToDateTime(GVR.DeliveryDate).ToString("yyyy-MM-dd");
                                string CommandText = "UPDATE Consignments set SupplierNumber  = {0} WHERE PartNumber = {1} AND DocType = 'INVOICE' AND TransDate >= {2} AND SupplierNumber = {3}";
                                //update invoices to the new supplier (after the dlievery date) for Cons invoices only
                                db.ExecuteCommand(CommandText, SelectedSupplierNumber, GitemChanged.PartNumber, Deldate, current.Supplier);
                            }
                        }
                    }

                    // Header fields are changed on the tracked entity and saved with SubmitChanges
                    // before the raw updates, which run as separate commands.
                    GVR.SupplierNumber = SelectedSupplierNumber;
                    GVR.SupplierName = SupDetails.SupplierName;
                    GVR.Address1 = SupDetails.Address1;
                    GVR.Address2 = SupDetails.Address2;
                    GVR.Address3 = SupDetails.Address3;
                    GVR.Address4 = SupDetails.Address4;
                    GVR.AddressCode = SupDetails.AddressCode;
                    db.SubmitChanges();

                    db.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber  = {0} WHERE GRVNumber  = {1}", SelectedSupplierNumber, GVR.GRVNumber);
                    // The journal update targets the statement entry's JournalKey, so it repeats
                    // for each note with the same effect.
                    db.ExecuteCommand("UPDATE SupplierJournal SET Supplier  = {0} WHERE JournalKey  = {1}", SelectedSupplierNumber, current.JournalKey.ToString());
                }
            }
        }
        /// <summary>
        /// Copies the new supplier's name and address onto each order header, then moves payables
        /// that carry that order number.
        /// </summary>
        private static void ChangePOSupplier(string SelectedSupplierNumber, History.SuppStatement current, List<POListSuppChange> POList)
        {
            //Get Selected supplier details
            MelvinixPrinting.Classes.GenPrinting.ReportSupplier SupDetails = new MelvinixPrinting.Classes.GenPrinting.ReportSupplier();
            SupDetails = GenPrinting.GetReportSupplier(SelectedSupplierNumber);

            foreach (POListSuppChange item in POList)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    OrderHeader IPO = db.OrderHeaders.Where(x => x.ID == item.ID).FirstOrDefault();

                    IPO.SupplierNumber = SelectedSupplierNumber;
                    IPO.SupplierName = SupDetails.SupplierName;
                    IPO.Address1 = SupDetails.Address1;
                    IPO.Address2 = SupDetails.Address2;
                    IPO.Address3 = SupDetails.Address3;
                    IPO.Address4 = SupDetails.Address4;
                    IPO.AddressCode = SupDetails.AddressCode;
                    db.SubmitChanges();

                    db.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber  = {0} WHERE PONumber  = {1}", SelectedSupplierNumber, IPO.OrderNumber);
                }
            }
        }
        /// <summary>
        /// For each non-null consignment invoice, moves its Consignments row, the PAYMENT rows that
        /// point at it, its payable (stored under GRVNumber) and its Consignment Invoice journal
        /// entry. All four updates are keyed only by the invoice number, not the old supplier.
        /// </summary>
        private static void ChangeCONSSupplier(string SelectedSupplierNumber, History.SuppStatement current, List<ConsListSuppChange> CLIst)
        {
            foreach (ConsListSuppChange item in CLIst)
            {
                if (item != null)
                {
                    using (MelvinixDataContext db = new MelvinixDataContext())
                    {
                        //Do invoices
                        db.ExecuteCommand("UPDATE Consignments set SupplierNumber  = {0} WHERE DocumentNo = {1}", SelectedSupplierNumber, item.ConsInvNumber);
                        //Do Consignments
                        db.ExecuteCommand("UPDATE Consignments set SupplierNumber  = {0} WHERE DocType = 'PAYMENT' AND ConsInvNo = {1}", SelectedSupplierNumber, item.ConsInvNumber);
                        //Update AP
                        db.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber  = {0} WHERE GRVNumber  = {1}", SelectedSupplierNumber, item.ConsInvNumber);
                        db.ExecuteCommand("UPDATE SupplierJournal SET Supplier  = {0} WHERE Reference  = {1} AND JournalDesc = 'Consignment Invoice'", SelectedSupplierNumber, item.ConsInvNumber);
                    }
                }
            }
        }
        /// <summary>
        /// Moves each listed disbursement by ID, plus every journal entry whose Reference is the
        /// disbursement number. Several remittances on one disbursement repeat the same updates
        /// with the same result.
        /// </summary>
        private static void ChangePMTSupplier(string SelectedSupplierNumber, History.SuppStatement current, List<PMTListSuppChange> PMTLIst)
        {
            foreach (PMTListSuppChange item in PMTLIst)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    db.ExecuteCommand("UPDATE CashDisb SET SupplierNumber  = {0} WHERE ID  = {1}", SelectedSupplierNumber, item.DisbID);
                    db.ExecuteCommand("UPDATE SupplierJournal SET Supplier  = {0} WHERE Reference  = {1}", SelectedSupplierNumber, item.DisbNumber);
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// One row per unpaid invoice, as filled by GetPayableInvoices. Amounts mix decimal and
        /// double as copied from the payable row.
        /// </summary>
        public class SuppInvoice
        {
            public int ID { get; set; }
            public string SupplierNumber { get; set; }
            public string PONumber { get; set; }
            public string GRVNumber { get; set; }
            public string SupInvNo { get; set; }
            public decimal SupInvTotal { get; set; }
            public decimal Balance { get; set; }
            public DateTime SupInvDate { get; set; }
            public double SumOfAmountPaid { get; set; }
            public decimal OtherDebit { get; set; }
            public decimal OtherCredit { get; set; }
            public double InternationalCost { get; set; }
            public double ExchRate { get; set; }
            /// <summary>
            /// Holds the smaller of the two ageing values from FinancialDLLinq.
            /// </summary>
            public int AgeingPeriod { get; set; }
            public int AgeingPeriodDueDate { get; set; }
            public double CODDiscount { get; set; }
            public bool Discountable { get; set; }
            /// <summary>
            /// COD discount amount in currency; it is 0 unless Discountable is true.
            /// </summary>
            public double Discount { get; set; }
            public double PaymentTerms { get; set; }
            public bool IsInternational { get; set; }
            /// <summary>
            /// "R" for domestic rows, a single space otherwise.
            /// </summary>
            public string SCurrency { get; set; }
        }
        /// <summary>
        /// Supplier terms as doubles; null discounts read as 0.
        /// </summary>
        public class SuppTermsDisc
        {
            public double SettlementTerms { get; set; }
            public double PaymentTerms { get; set; }
            public double TradeDiscount{ get; set; }
            public double CODDiscount { get; set; }
        }
        public class GRVProcessing
        {
            public string GRVNumber { get; set; }
            public DateTime SupInvDate { get; set; }
        }
        /// <summary>
        /// Wraps the supplier's Notes text.
        /// </summary>
        public class SupplierNote
        {
            public string Note { get; set; }
        }
        /// <summary>
        /// One goods-received note to move; ID is its GRVID, which ChangeGRVSupplier loads by.
        /// </summary>
        public class GRVListSuppChange
        {
            public int ID { get; set; }
            public string GRVNumber { get; set; }
            public bool IsCons { get; set; }
        }
        /// <summary>
        /// ID is the order header's ID, used by ChangePOSupplier to load it.
        /// </summary>
        public class POListSuppChange
        {
            public int ID { get; set; }
            public string PONumber { get; set; }
            public bool IsCons { get; set; }
        }
        /// <summary>
        /// One remittance against a moved payable. DisbID is the CashDisb row that
        /// ChangePMTSupplier updates, and DisbNumber is the reference it moves in the journal.
        /// </summary>
        public class PMTListSuppChange
        {
            public int DisbID { get; set; }
            public string SupInvNumber { get; set; }
            public string DisbNumber { get; set; }
            public double AmountPaid { get; set; }
            public double DisbTotalAmount { get; set; }
            public bool PaidInFull { get; set; }
        }
        /// <summary>
        /// One CONSINV row; RecordID is its consignment table ID.
        /// </summary>
        public class ConsListSuppChange
        {
            public int RecordID { get; set; }
            public string ConsInvNumber { get; set; }
            public double ConsAmount { get; set; }
            public bool Paid { get; set; }
        }
        #endregion
    }
}
