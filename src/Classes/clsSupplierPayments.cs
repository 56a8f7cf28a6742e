using MelvinixDataLib;
using MelvinixReports;
using MelvinixTransfers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MiraLin.Classes
{
    public static class clsSupplierPayments
    {
        /// <summary>
        /// Suppliers are filtered by both flags and sorted by name for display.
        /// </summary>
        public static List<SupplierPayable> GetSuppliersPayable(bool IsInternational, bool NonStock)
        {
            List<SupplierPayable> ReturnList = new List<SupplierPayable>();
            
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                ReturnList = context.SupplierPayables.Where(x => x.IsInternational == IsInternational && x.NonStockSupplier == NonStock).OrderBy(x => x.SupplierName).ToList();
            }

            return ReturnList;
        }
        public static SuppTermsDisc GetSupplierTermsDisc(string SupplierNumber)
        {
            SuppTermsDisc ReturnTerms = new SuppTermsDisc();


            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                Supplier ThisSupplier = new Supplier();
                
                ThisSupplier= context.Suppliers.Where(x=> x.SupplierNumber == SupplierNumber).FirstOrDefault();
                

                // PaymentTerms and SettlementTerms are read with .Value and throw when null, as
                // does an unknown supplier number, because FirstOrDefault then returns null. The
                // two discounts fall back to 0.
                ReturnTerms.PaymentTerms = ThisSupplier.PaymentTerms.Value;
                ReturnTerms.SettlementTerms = ThisSupplier.SettlementTerms.Value;
                ReturnTerms.CODDiscount = ThisSupplier.CODDiscount == null ? 0 : ThisSupplier.CODDiscount.Value; 
                ReturnTerms.TradeDiscount = ThisSupplier.TradeDiscount == null ? 0 : ThisSupplier.TradeDiscount.Value;
            }
            return ReturnTerms;
        }
        /// <summary>
        /// Returns null when the supplier number is not found.
        /// </summary>
        public static SupplierNote GetSupplierNotes(string SupplierNumber)
        {
            SupplierNote ReturnNote = new SupplierNote();

            
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                ReturnNote = context.Suppliers.Where(S => S.SupplierNumber == SupplierNumber).Select(S => new SupplierNote
                {
                    Note = S.Notes
                }).FirstOrDefault();
            }

            return ReturnNote;
        }
        public static List<SuppInvoice> GetPayableInvoices(string SupplierNumber, bool IsInternational)
        {
            List<SuppInvoice> ReturnList = new List<SuppInvoice>();

            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                SuppTermsDisc Suppterms = new SuppTermsDisc();


               
                // Terms are read once per supplier, not per invoice, and opened in a separate data
                // context from the one used for the invoice query.
                Suppterms = GetSupplierTermsDisc(SupplierNumber);

                List<AccountsPayable> ObjectAPList = new List<AccountsPayable>();

                // Only invoices not paid in full, oldest first, so the list reads in ageing order.
                ObjectAPList = context.AccountsPayables.Where(x => x.SupplierNumber == SupplierNumber && x.PaidInFull == false).OrderBy(x => x.SupInvDate).ToList();


                foreach (AccountsPayable objectAP in ObjectAPList)
                {
                    SuppInvoice ObjectReturn = new SuppInvoice();

                    ObjectReturn.ID = objectAP.ID;
                    ObjectReturn.SupplierNumber = objectAP.SupplierNumber;
                    ObjectReturn.PONumber = objectAP.PONumber;
                    ObjectReturn.GRVNumber = objectAP.GRVNumber;
                    ObjectReturn.SupInvNo = objectAP.SupInvNo;
                    ObjectReturn.SupInvTotal = objectAP.SupInvTotal;
                    // Balance, AmountPaid, OtherDebit, OtherCredit and InvDueDate are read with
                    // .Value, so a null in any of them throws; IntTotal and ExchRate fall back to
                    // 0 instead.
                    ObjectReturn.Balance = objectAP.Balance.Value;
                    ObjectReturn.SupInvDate = objectAP.SupInvDate;
                    ObjectReturn.SumOfAmountPaid = (double)objectAP.AmountPaid.Value;
                    ObjectReturn.OtherDebit = objectAP.OtherDebit.Value;
                    ObjectReturn.OtherCredit = objectAP.OtherCredit.Value;
                    ObjectReturn.InternationalCost = objectAP.IntTotal == null ? 0 : (double)objectAP.IntTotal.Value;
                    ObjectReturn.ExchRate = objectAP.ExchRate == null ? 0 : (double)objectAP.ExchRate.Value;
                    ObjectReturn.AgeingPeriod = FinancialDLLinq.GetSupplierAgeingPeriodDays(SupplierNumber, objectAP.SupInvDate);

                    ObjectReturn.AgeingPeriodDueDate =   
                        FinancialDLLinq.GetSupplierAgeingPeriodDueDays(SupplierNumber, objectAP.SupInvDate, objectAP.InvDueDate.Value, Suppterms.PaymentTerms);

                    ObjectReturn.CODDiscount = Suppterms.CODDiscount;
                    ObjectReturn.PaymentTerms = Suppterms.PaymentTerms;

                    ObjectReturn.IsInternational = IsInternational;

                    // Local invoices carry "R" as the currency marker; international ones carry a
                    // single space, not an empty string.
                    ObjectReturn.SCurrency = objectAP.IsInternational ? " " : "R";

                    // Take the smaller of the ageing from the invoice date and the ageing from the
                    // due date, so an invoice whose due date lies later counts as younger when the
                    // discount rule below is applied.
                    if (ObjectReturn.AgeingPeriodDueDate < ObjectReturn.AgeingPeriod)
                    {
                        ObjectReturn.AgeingPeriod = ObjectReturn.AgeingPeriodDueDate;
                    }

                    // Early-payment discount only when the invoice age in periods, times 30 days,
                    // is within the supplier's payment terms and a COD discount exists. Example:
                    // AgeingPeriod 1, PaymentTerms 30, CODDiscount 2.5 gives 30 <= 30, so an
                    // invoice of 1000 gets a discount of 1000 * 0.025 = 25.
                    if(ObjectReturn.AgeingPeriod*30 <= Suppterms.PaymentTerms && Suppterms.CODDiscount > 0)
                    {
                        ObjectReturn.Discountable = true;
                        ObjectReturn.Discount = (double)(double)objectAP.SupInvTotal * ( Suppterms.CODDiscount / 100);
                    }
                    else
                    {
                        ObjectReturn.Discountable = false;
                        ObjectReturn.Discount = 0;
                        // CODDiscount is cleared on rows that do not qualify, so the grid shows a
                        // rate only where a discount is actually offered.
                        ObjectReturn.CODDiscount = 0;
                    }

                    ReturnList.Add(ObjectReturn);
                }

                
            }
            return ReturnList;
        }
        public static List<GRVListItem> GetGVRItemsList(DateTime GRVDate, string GRVNumber)
        {
            List<GRVListItem> ReturnList = new List<GRVListItem>();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                GRVHeader ObjectGRV = context.GRVHeaders.Where(x => x.GRVNumber == GRVNumber).FirstOrDefault();

                // The GRVDate argument is always overwritten with the header's delivery date, and
                // it throws if the GRV number is not found.
                GRVDate = Convert.ToDateTime(ObjectGRV.DeliveryDate);

                // AsEnumerable switches to in-memory evaluation, since each row calls helper
                // methods that cannot be translated to SQL. Each of those helpers queries the
                // database per line.
                ReturnList = context.GRVLines.Where(GL => GL.GRVNumber == GRVNumber).AsEnumerable().Select(GL => new GRVListItem
                {
                    GRVNumber = GRVNumber,
                    ItemCode = GL.PartNumber,
                    Description = GL.Description,
                    Cost = (double)GL.Price.Value,
                    GRVQty = (double)(double)GL.Qty.Value,
                    GRVOH = GL.CurrentOnHand,
                    GRVQtyAfter = GetGRVOH((GRVDate.AddDays(1)), GL.PartNumber),
                    CurrentOH = InventoryDL.GetInventoryWHOHQty(GL.PartNumber, GL.Warehouse, null),
                    LastSellingDate = InventoryDLLINQ.GetSellingDateInventory(GL.PartNumber),
                    NoOfDays = clsReports.GetNoOfWorkingDays(GRVDate, DateTime.Now),
                    Sold = GetItemSalesAfter(GRVDate, GL.PartNumber),
                    AvgDailySales = 0,
                    SuggestedQty = 0,
                    OnOrder = InventoryDLLINQ.UpdateOnOrderQty(GL.PartNumber),
                    Warehouse = GL.Warehouse,
                    InventoryType = GL.InventoryType,
                    AliasItemcode = GL.AliasItemcode,
                    Colour = GL.Colour,
                    IsAlias = GL.IsAlias,
                    Size = GL.Size

                }).ToList();

                
                foreach(var item in ReturnList)
                {
                    // Alias lines replace the per-item figures with totals for the whole alias
                    // code, because stock and sales are tracked across all variants of that alias.
                    if(item.IsAlias)
                    {
                        var Transactions = InventoryDLLINQ.GetTransactionQuantities(GRVDate.AddDays(1), "", true, item.AliasItemcode, false, "", false);
                        item.OnOrder = InventoryDLLINQ.UpdateAliasOnOrderQty(item.AliasItemcode);
                        item.CurrentOH = Inventories.GetAliasInventoryWHOnHand(item.AliasItemcode, item.Warehouse);
                        item.Sold = GetAliasItemSalesAfter(GRVDate, item.AliasItemcode);
                        // Index 2 of the returned quantity array is treated as the on-hand figure
                        // as of the day after delivery; GetGRVOH reads the same slot.
                        item.GRVQtyAfter = Transactions[2];
                    }

                    // Sold is divided by working days from the delivery date to now. On the day of
                    // delivery that count may be zero, so at least one day is used.
                    item.AvgDailySales = Math.Round(item.Sold / Math.Max(1, clsReports.GetNoOfWorkingDays(GRVDate, DateTime.Now)), 3);

                    // Days of cover is stock on hand divided by average daily sales. With zero
                    // sales it becomes double infinity, or NaN when stock is also zero, and NaN
                    // fails every comparison, so it lands in the reorder branch.
                    var SuggestedQty = item.CurrentOH / item.AvgDailySales;
                    // More than 60 days of cover suggests returning stock down to a 45-day level,
                    // less anything already on order. Example: OH 100, avg 1.0, on order 10 gives
                    // 100 - 45 - 10 = 45, then minus 1 = 44 to return.
                    if (SuggestedQty > 60)
                    {
                        item.SuggestedQty = item.CurrentOH - Math.Round(item.AvgDailySales * 45, 0) - item.OnOrder;
                        item.SuggestedQty = item.SuggestedQty <= 0 ? 0 : item.SuggestedQty - 1;
                        item.DoCCV = item.SuggestedQty > 0 ? true : false;
                    }
                    else if(SuggestedQty >= 45 && SuggestedQty <= 60)
                    {
                        item.SuggestedQty = 0;
                    }
                    else
                    {
                        // Under 45 days of cover, suggest ordering up to a 45-day level. Example:
                        // avg 2.0, OH 30, on order 20 gives 90 - 30 - 20 = 40 to order.
                        item.SuggestedQty = Math.Round(item.AvgDailySales * 45, 0) - item.CurrentOH - item.OnOrder;
                        item.SuggestedQty = item.SuggestedQty <= 0 ? 0 : item.SuggestedQty;
                        item.DoPO = item.SuggestedQty > 0 ? true : false;
                    }
                }
            }
            return ReturnList;
        }
        private static double GetGRVOH(DateTime GRVDate, string Itemcode)
        {
            var Quantities = InventoryDLLINQ.GetTransactionQuantities(GRVDate, Itemcode, false, "", false, "", false);

            return Quantities[2];
        }
        /// <summary>
        /// Net quantity sold since the date: closed, non-cancelled invoice lines minus credit note
        /// lines, so the result can be negative. Credit notes are filtered only by date, not by
        /// whether they are closed or cancelled.
        /// </summary>
        public static double GetItemSalesAfter(DateTime GRVDate, string PartNumber)
        {
            double Sales = 0;

            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                List<InvoiceLine> ObjectIlines = new List<InvoiceLine>();

                // Invoice lines are joined to headers because the date and status filters live on
                // the header.
                ObjectIlines = context.InvoiceLines.Where(x => x.PartNumber == PartNumber)
                    .Join(context.InvoiceHeaders.Where(x => x.ClosedDate >= GRVDate && x.TransactionClosed == true && x.Cancelled == false),
                    IL => IL.InvoiceNumber, IH => IH.InvoiceNumber, (IL, IH) => IL).OrderBy(x => x.ILineID).ToList();

                if (ObjectIlines.Count > 0)
                {
                    Sales = ObjectIlines.Sum(x => (double)x.Quantity.Value);
                }

                List<CreditNoteLine> ObjectCNLines = new List<CreditNoteLine>();

                ObjectCNLines = context.CreditNoteLines.Where(x => x.PartNumber == PartNumber)
                    .Join(context.CreditNoteHeaders.Where(x => x.CreditNoteDate >= GRVDate),
                    IL => IL.CreditNoteNumber, IH => IH.CreditNoteNumber, (IL, IH) => IL).OrderBy(x => x.CNLineID).ToList();

                if (ObjectCNLines.Count > 0)
                {
                    Sales -= ObjectCNLines.Sum(x => (double)(double)x.CreditQty.Value);
                }
            }

            return Sales;
        }
        /// <summary>
        /// Same net sales as GetItemSalesAfter, but it matches on the alias code, not the part
        /// number.
        /// </summary>
        public static double GetAliasItemSalesAfter(DateTime GRVDate, string AliasItemcode)
        {
            double Sales = 0;

            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                List<InvoiceLine> ObjectIlines = new List<InvoiceLine>();

                ObjectIlines = context.InvoiceLines.Where(x => x.AliasItemcode == AliasItemcode)
                    .Join(context.InvoiceHeaders.Where(x => x.ClosedDate >= GRVDate && x.TransactionClosed == true && x.Cancelled == false),
                    IL => IL.InvoiceNumber, IH => IH.InvoiceNumber, (IL, IH) => IL).OrderBy(x => x.ILineID).ToList();

                if (ObjectIlines.Count > 0)
                {
                    Sales = ObjectIlines.Sum(x => (double)x.Quantity.Value);
                }

                List<CreditNoteLine> ObjectCNLines = new List<CreditNoteLine>();

                ObjectCNLines = context.CreditNoteLines.Where(x => x.AliasItemcode == AliasItemcode)
                    .Join(context.CreditNoteHeaders.Where(x => x.CreditNoteDate >= GRVDate),
                    IL => IL.CreditNoteNumber, IH => IH.CreditNoteNumber, (IL, IH) => IL).OrderBy(x => x.CNLineID).ToList();

                if (ObjectCNLines.Count > 0)
                {
                    Sales -= ObjectCNLines.Sum(x => (double)(double)x.CreditQty.Value);
                }
            }

            return Sales;
        }
        /// <summary>
        /// When the GRV has an order number, every GRV received against that order is returned;
        /// otherwise only the GRV named by the statement reference. PONumber is handed back so the
        /// caller can load the order itself.
        /// </summary>
        public static List<GRVListSuppChange> GetGRVList(History.SuppStatement current, out string PONumber)
        {
            List<GRVListSuppChange> ReturnList = new List<GRVListSuppChange>();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                string PONum = context.GRVHeaders.Where(x => x.GRVNumber == current.Reference).Select(x => x.OrderNumber).FirstOrDefault();

                PONumber = PONum;

                if(PONumber == null || PONumber == "")
                {
                    ReturnList = context.GRVHeaders.Where(x => x.GRVNumber == current.Reference).Select(x => new GRVListSuppChange()
                    {
                        ID = x.GRVID,
                        GRVNumber = x.GRVNumber,
                        IsCons = (bool)x.IsConsignment
                    }).ToList();
                }
                else
                {
                    ReturnList = context.GRVHeaders.Where(x => x.OrderNumber == PONum).Select(x => new GRVListSuppChange()
                    {
                        ID = x.GRVID,
                        GRVNumber = x.GRVNumber,
                        IsCons = (bool)x.IsConsignment
                    }).ToList();
                }
            }
            return ReturnList;
        }
        /// <summary>
        /// For each consignment GRV line, this finds consignment INVOICE rows for the same supplier
        /// and part dated after delivery. It then loads the matching CONSINV document. A list entry
        /// is null when no CONSINV row exists, so callers must check for null.
        /// </summary>
        public static List<ConsListSuppChange> GetConsList(History.SuppStatement current, List<GRVListSuppChange> GLIst)
        {
            List<ConsListSuppChange> ReturnList = new List<ConsListSuppChange>();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                List<string> ConsignmentStrings = new List<string>();
                foreach (GRVListSuppChange Gitem in GLIst)
                {
                    if (Gitem.IsCons)
                    {
                        GRVHeader GRV = new MelvinixDataLib.GRVHeader();

                        GRV = context.GRVHeaders.Where(x => x.GRVID == Gitem.ID).FirstOrDefault();


                        foreach (GRVLine GRVitem in GRV.GRVLines)
                        {
                            List<string> ConsignmentString = new List<string>();
                            List<MelvinixDataLib.ConsignmentTable> ConsList = new List<ConsignmentTable>();

                            // Throws if the GRV ID no longer exists, since GRV is dereferenced
                            // without a check.
                            ConsList = context.ConsignmentTables.Where(x => x.SupplierNumber == current.Supplier && x.PartNumber == GRVitem.PartNumber && x.DocType == "INVOICE" && x.TransDate > GRV.DeliveryDate).ToList();

                            ConsignmentString = ConsList.Select(x => x.ConsInvNo).Distinct().ToList();

                            ConsignmentStrings.AddRange(ConsignmentString);
                        }
                    }
                }

                // The same consignment invoice can be reached through several parts or GRVs;
                // deduplicating stops it being listed twice.
                ConsignmentStrings = ConsignmentStrings.Distinct().ToList();

                foreach(string item in ConsignmentStrings)
                {
                    ConsListSuppChange ConsItem = new ConsListSuppChange();

                    ConsItem = context.ConsignmentTables.Where(x => x.DocType == "CONSINV" && x.DocumentNo == item && x.SupplierNumber == current.Supplier).Select(x => new ConsListSuppChange()
                    {
                        ConsAmount = x.TransTotal,
                        ConsInvNumber = x.DocumentNo,
                        Paid = x.Paid,
                        RecordID = x.ID
                    }).FirstOrDefault();

                    ReturnList.Add(ConsItem);
                }

            }
            return ReturnList;
        }
        public static List<POListSuppChange> GetPOList(string PONumber)
        {
            List<POListSuppChange> POList = new List<POListSuppChange>();

            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                POList = context.OrderHeaders.Where(x =>x.OrderNumber ==  PONumber).Select(x => new POListSuppChange()
                {
                    ID = x.ID,
                    PONumber = x.OrderNumber,
                    IsCons = (bool)x.IsConsignment
                }).ToList();
            }

            return POList;
        }
        /// <summary>
        /// Payments are found through AccountsPayable rows already paid in part or full. GRV rows
        /// link to payments by supplier invoice number; consignment rows link by the consignment
        /// number with the " CONSINV" suffix.
        /// </summary>
        public static List<PMTListSuppChange> GetPMTList(List<GRVListSuppChange> GRVList, List<ConsListSuppChange> CList, History.SuppStatement current)
        {
            List<PMTListSuppChange> PMTList = new List<PMTListSuppChange>();

            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                foreach (GRVListSuppChange GRVitem in GRVList)
                {
                    MelvinixDataLib.AccountsPayable AC = new AccountsPayable();

                    // The GRV number is trimmed and upper-cased on both sides so stored padding or
                    // case differences still match.
                    AC = context.AccountsPayables.Where(x => x.SupplierNumber == current.Supplier && x.GRVNumber.ToUpper().Trim() == GRVitem.GRVNumber.ToUpper().Trim()).FirstOrDefault();

                    if (AC != null && AC.AmountPaid > 0)
                    {
                        List<CashDisbPay> CDPList = new List<CashDisbPay>();

                        CDPList = context.CashDisbPays.Where(x => x.SupInvNo == AC.SupInvNo).ToList();

                        foreach (CashDisbPay CDPitem in CDPList)
                        {
                            // A payment is only listed when its disbursement belongs to the
                            // current supplier.
                            var PayableItem = context.CashDisbs.Where(x=> x.DisbursementNo == CDPitem.DisbursementNo && x.SupplierNumber == current.Supplier).FirstOrDefault();

                            if (PayableItem != null)
                            {
                                PMTListSuppChange ItemAdd = new PMTListSuppChange();

                                ItemAdd.DisbNumber = CDPitem.DisbursementNo;
                                ItemAdd.PaidInFull = AC.PaidInFull;
                                ItemAdd.SupInvNumber = CDPitem.SupInvNo;
                                ItemAdd.AmountPaid = (double)CDPitem.RemitAmount.Value;
                                ItemAdd.DisbID = PayableItem.ID;
                                ItemAdd.DisbTotalAmount = (double)PayableItem.DisbAmount.Value;

                                PMTList.Add(ItemAdd);
                            }
                        }
                    }
                }

                foreach (ConsListSuppChange Consitem in CList)
                {
                    if (Consitem != null)
                    {
                        MelvinixDataLib.AccountsPayable AC = new AccountsPayable();

                        AC = context.AccountsPayables.Where(x => x.SupplierNumber == current.Supplier && x.GRVNumber.ToUpper().Trim() == Consitem.ConsInvNumber.ToUpper().Trim()).FirstOrDefault();

                        if (AC != null && AC.AmountPaid > 0)
                        {
                            List<CashDisbPay> CDPList = new List<CashDisbPay>();

                            CDPList = context.CashDisbPays.Where(x => x.SupInvNo == Consitem.ConsInvNumber + " CONSINV").ToList();

                            foreach (CashDisbPay CDPitem in CDPList)
                            {
                                var PayableItem = context.CashDisbs.Where(x => x.DisbursementNo == CDPitem.DisbursementNo && x.SupplierNumber == current.Supplier).FirstOrDefault();

                                if (PayableItem != null)
                                {
                                    PMTListSuppChange ItemAdd = new PMTListSuppChange();

                                    ItemAdd.DisbNumber = CDPitem.DisbursementNo;
                                    ItemAdd.PaidInFull = AC.PaidInFull;
                                    ItemAdd.SupInvNumber = CDPitem.SupInvNo;
                                    ItemAdd.AmountPaid = (double)CDPitem.RemitAmount.Value;
                                    ItemAdd.DisbID = PayableItem.ID;
                                    ItemAdd.DisbTotalAmount = (double)PayableItem.DisbAmount.Value;

                                    PMTList.Add(ItemAdd);
                                }
                            }
                        }
                    }
                }
            }

            return PMTList;
        }
        public static void ChangeSupplierNumber(string SelectedSupplierNumber, History.SuppStatement current, List<GRVListSuppChange> GRVList, List<ConsListSuppChange> CLIst, List<POListSuppChange> POList, List<PMTListSuppChange> PLIst, bool UpdateInvSuppler, bool MovePayments)
        {
            // The journal description picks the action. Any text containing "CCV" or "Discount"
            // collapses to that one type; every other description is matched exactly. Only invoice
            // types currently move anything, and unmatched types do nothing.
            var Transtype = current.JournalDesc.Contains("CCV") ? "CCV" :
                current.JournalDesc.Contains("Discount") ? "Discount" : current.JournalDesc;

            switch (Transtype)
            {
                case "Invoice":
                    ChangeInvoiceOption(SelectedSupplierNumber, current, GRVList, CLIst, POList, PLIst, UpdateInvSuppler, MovePayments);
                    break;
                case "Payment":
                    break;
                case "Non Stock Invoice":
                    break;
                case "Non Stock Debit Note":
                    break;
                case "Invoice Consignment":
                    ChangeInvoiceOption(SelectedSupplierNumber, current, GRVList, CLIst, POList, PLIst, UpdateInvSuppler, MovePayments);
                    break;
                case "CCV":
                    break;
                case "Discount":
                    break;
            }
        }
        /// <summary>
        /// The order is GRVs, then consignments, then orders, then payments. Each step opens its
        /// own contexts and there is no shared transaction, so a failure partway leaves earlier
        /// steps committed.
        /// </summary>
        private static void ChangeInvoiceOption(string SelectedSupplierNumber, History.SuppStatement current, List<GRVListSuppChange> GRVList, List<ConsListSuppChange> CLIst, List<POListSuppChange> POList, List<PMTListSuppChange> PMTLIst, bool UpdateInvSuppler, bool MovePayments)
        {
            if (GRVList.Count > 0)
            {
                ChangeGRVSupplier(SelectedSupplierNumber, current, GRVList, UpdateInvSuppler);
            }

            if (CLIst.Count > 0)
            {
                ChangeCONSSupplier(SelectedSupplierNumber, current, CLIst);
            }

            if (POList.Count > 0)
            {
                ChangePOSupplier(SelectedSupplierNumber, current, POList);
            }

            // The single & evaluates both sides, which is harmless here because both are plain
            // values.
            if (PMTLIst.Count > 0 & MovePayments)
            {
                ChangePMTSupplier(SelectedSupplierNumber, current, PMTLIst);
            }
        }
        /// <summary>
        /// Each GRV gets its own context. Supplier name and address are copied onto the header so
        /// printed documents show the new supplier.
        /// </summary>
        private static void ChangeGRVSupplier(string SelectedSupplierNumber, History.SuppStatement current, List<GRVListSuppChange> GRVList, bool UpdateInvSuppler)
        {
            MelvinixPrinting.Classes.GenPrinting.ReportSupplier objSupp = new MelvinixPrinting.Classes.GenPrinting.ReportSupplier();

            objSupp = MelvinixPrinting.Classes.GenPrinting.GetReportSupplier(SelectedSupplierNumber);

            foreach (GRVListSuppChange item in GRVList)
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    GRVHeader GRV = new MelvinixDataLib.GRVHeader();

                    GRV = context.GRVHeaders.Where(x => x.GRVID == item.ID).FirstOrDefault();

                    // IsConsignment.Value throws if null. Consignment GRVs also move the matching
                    // consignment document.
                    if (GRV.IsConsignment.Value)
                    {
                        context.ExecuteCommand("UPDATE Consignments set SupplierNumber  = {0} WHERE DocumentNo = {1}", SelectedSupplierNumber, GRV.GRVNumber);
                    }

                    if (UpdateInvSuppler)
                    {
                        foreach (GRVLine GRVLineitem in GRV.GRVLines)
                        {
                            // This re-points the inventory item's default supplier for every item
                            // on the GRV, affecting all stock of that part, not only this receipt.
                            context.ExecuteCommand("UPDATE Inventory set Supplier  = {0} WHERE PartNumber = {1}", SelectedSupplierNumber, GRVLineitem.PartNumber);

                            if (GRV.IsConsignment.Value)
                            {
                                // Consignment invoice rows for each part from the delivery date
                                // onward move too. The date is passed as yyyy-MM-dd text and
                                // relies on the server to convert it.
                                string GRVDate = Convert.ToDateTime(GRV.DeliveryDate).ToString("yyyy-MM-dd");

                                string CommandText = "UPDATE Consignments set SupplierNumber  = {0} WHERE PartNumber = {1} AND DocType = 'INVOICE' AND TransDate >= {2} AND SupplierNumber = {3}";
                                context.ExecuteCommand(CommandText, SelectedSupplierNumber, GRVLineitem.PartNumber, GRVDate, current.Supplier);
                            }
                        }
                    }

                    GRV.SupplierNumber = SelectedSupplierNumber;
                    GRV.SupplierName = objSupp.SupplierName;
                    GRV.Address1 = objSupp.Address1;
                    GRV.Address2 = objSupp.Address2;
                    GRV.Address3 = objSupp.Address3;
                    GRV.Address4 = objSupp.Address4;
                    GRV.AddressCode = objSupp.AddressCode;

                    // Header edits are submitted before the raw SQL so both changes commit from
                    // the same context. The ExecuteCommand calls are parameterised, not
                    // concatenated.
                    context.SubmitChanges();
                    context.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber  = {0} WHERE GRVNumber  = {1}", SelectedSupplierNumber, GRV.GRVNumber);
                    // Only the one journal entry being corrected moves, identified by its key.
                    context.ExecuteCommand("UPDATE SupplierJournal SET Supplier  = {0} WHERE JournalKey  = {1}", SelectedSupplierNumber, current.JournalKey);
                }
            }
        }
        private static void ChangePOSupplier(string SelectedSupplierNumber, History.SuppStatement current, List<POListSuppChange> POList)
        {
            MelvinixPrinting.Classes.GenPrinting.ReportSupplier objSupp = new MelvinixPrinting.Classes.GenPrinting.ReportSupplier();

            objSupp = MelvinixPrinting.Classes.GenPrinting.GetReportSupplier(SelectedSupplierNumber);

            foreach (POListSuppChange item in POList)
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    OrderHeader ObjectPO = new OrderHeader();

                    ObjectPO = context.OrderHeaders.Where(x => x.ID == item.ID).FirstOrDefault();


                    ObjectPO.SupplierNumber = SelectedSupplierNumber;
                    ObjectPO.SupplierName = objSupp.SupplierName;
                    ObjectPO.Address1 = objSupp.Address1;
                    ObjectPO.Address2 = objSupp.Address2;
                    ObjectPO.Address3 = objSupp.Address3;
                    ObjectPO.Address4 = objSupp.Address4;
                    ObjectPO.AddressCode = objSupp.AddressCode;

                    context.SubmitChanges();
                    // All payable rows raised against this order number move with the order.
                    context.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber  = {0} WHERE PONumber  = {1}", SelectedSupplierNumber, ObjectPO.OrderNumber);
                }
            }
        }
        /// <summary>
        /// Null entries from GetConsList are skipped. The document, its PAYMENT rows, the payable
        /// and the journal line all move together.
        /// </summary>
        private static void ChangeCONSSupplier(string SelectedSupplierNumber, History.SuppStatement current, List<ConsListSuppChange> CLIst)
        {
            foreach (ConsListSuppChange Consitem in CLIst)
            {
                if (Consitem != null)
                {
                    using (MelvinixDataContext context = new MelvinixDataContext())
                    {
                        context.ExecuteCommand("UPDATE Consignments set SupplierNumber  = {0} WHERE DocumentNo = {1}", SelectedSupplierNumber, Consitem.ConsInvNumber);
                        context.ExecuteCommand("UPDATE Consignments set SupplierNumber  = {0} WHERE DocType = 'PAYMENT' AND ConsInvNo = {1}", SelectedSupplierNumber, Consitem.ConsInvNumber);
                        context.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber  = {0} WHERE GRVNumber  = {1}", SelectedSupplierNumber, Consitem.ConsInvNumber);
                        context.ExecuteCommand("UPDATE SupplierJournal SET Supplier  = {0} WHERE Reference  = {1} AND JournalDesc = 'Consignment Invoice'", SelectedSupplierNumber, Consitem.ConsInvNumber);
                    }
                }
            }
        }
        private static void ChangePMTSupplier(string SelectedSupplierNumber, History.SuppStatement current, List<PMTListSuppChange> PMTLIst)
        {
            foreach (PMTListSuppChange Pitem in PMTLIst)
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    context.ExecuteCommand("UPDATE CashDisb SET SupplierNumber  = {0} WHERE ID  = {1}", SelectedSupplierNumber, Pitem.DisbID);
                    // Every journal line whose reference equals the disbursement number moves,
                    // whatever its description.
                    context.ExecuteCommand("UPDATE SupplierJournal SET Supplier  = {0} WHERE Reference  = {1}", SelectedSupplierNumber, Pitem.DisbNumber);
                }
            }
        }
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
            public int AgeingPeriod { get; set; }
            public int AgeingPeriodDueDate { get; set; }
            public double CODDiscount { get; set; }
            public bool Discountable { get; set; }
            public double Discount { get; set; }
            public double PaymentTerms { get; set; }
            public bool IsInternational { get; set; }
            public string SCurrency { get; set; }
        }
        public class SuppTermsDisc
        {
            public double SettlementTerms { get; set; }
            public double PaymentTerms { get; set; }
            public double TradeDiscount { get; set; }
            public double CODDiscount { get; set; }
        }
        public class GRVListItem
        {
            public string GRVNumber { get; set; }
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double Cost { get; set; }
            public double GRVQty { get; set; }
            public double GRVQtyAfter { get; set; }
            public double GRVOH { get; set; }
            public double CurrentOH { get; set; }
            public double OnOrder { get; set; }
            public DateTime LastSellingDate { get; set; }
            public double Sold { get; set; }
            public int NoOfDays { get; set; }
            public bool DoCCV { get; set; }
            public bool DoPO { get; set; }
            public double SuggestedQty { get; set; }
            public double AvgDailySales { get; set; }
            public string Warehouse { get; set; }
            public string InventoryType { get; set; }
            public bool IsAlias { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public string AliasItemcode { get; set; }
        }
        public class GRVProcessing
        {
            public string GRVNumber { get; set; }
            public DateTime SupInvDate { get; set; }
        }
        public class SupplierNote
        {
            public string Note { get; set; }
        }
        public class GRVListSuppChange
        {
            public int ID { get; set; }
            public string GRVNumber { get; set; }
            public bool IsCons { get; set; }
        }
        public class POListSuppChange
        {
            public int ID { get; set; }
            public string PONumber { get; set; }
            public bool IsCons { get; set; }
        }
        public class PMTListSuppChange
        {
            public int DisbID { get; set; }
            public string SupInvNumber { get; set; }
            public string DisbNumber { get; set; }
            public double AmountPaid { get; set; }
            public double DisbTotalAmount { get; set; }
            public bool PaidInFull { get; set; }
        }
        public class ConsListSuppChange
        {
            public int RecordID { get; set; }
            public string ConsInvNumber { get; set; }
            public double ConsAmount { get; set; }
            public bool Paid { get; set; }
        }
    }
}
