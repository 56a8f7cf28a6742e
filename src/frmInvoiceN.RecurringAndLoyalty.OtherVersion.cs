/*
 * Fills the current invoice's lines from three sources: backorder lines that were received but not
 * yet invoiced, an earlier invoice of the same customer (whose header is also copied), and the
 * LALineList entries. It also picks the gift card lines out of a line list and loads loyalty
 * points after a sale. Each loader calls AddNew on bsInvoiceLine, points INVLine at the new
 * current row, fills it and stamps it with IVH.InvoiceNumber, so the header must already have its
 * number before any loader runs. Prices and totals on loaded lines are rounded to two decimals.
 * ProcessLoyalty reads the rows back through ISAnyMegBonus and IsAnyLoyaltyDiscount to choose
 * between promotion handling and a plain points accrual, and keeps the points gained in Units and
 * Rands for the SMS.
 */
using System;
using System.Windows.Forms;
using AccImportExport;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraBars;
using System.Linq;
using FeroxGC;
using FeroxReports;
using System.Collections.Generic;
using FeroxAccount.Classes;
using FeroxAccount.Classes.TaxTypes;
using DevExpress.XtraGrid.Views.Grid;
using AccImportExport.Classes;
using DevExpress.XtraEditors.Repository;
using FeroxDataLib;
using FeroxDataLib.Classes.System;
using FeroxInterBranch;
using FeroxInvMan;
using FeroxPrinting;
using FeroxDataLib.Classes;
using FeroxDataLib.Classes.Invoice;
using FeroxDataLib.Classes.Reports;
using FeroxDataLib.Classes.UserProfile;
using FeroxDataLib.Classes.Barcode;
using FeroxDataLib.Classes.BIDV;
using System.Security.Cryptography.X509Certificates;
using FAC;
using FeroxDataLib.Classes.SQL;
using FeroxDataLib.Classes.Softron;
using FeroxDataLib.Classes.Inventory;
using DevExpress.Data.XtraUnbound;
using DevExpress.XtraReports.UI;
using FeroxReports.Finance;
using FeroxBackorder;
using FeroxGC.GC;
using DevExpress.XtraReports.Printing;
using System.Data.SqlClient;
using EASendMail;
using FeroxBackorder.Classes;
using MiraLin.Forms.Invoicing;
using MiraLin.Reports.XRForms.Invoice.WarrantyCard;
using SigPlusNET;
using FeroxLayBy;
using FeroxMyBonus;
using FeroxSMS.Classes;
using FeroxVouchers;
using ExchangeRates = FeroxDataLib.Classes.Finance.ExchangeRates;
using FeroxLegallyArmed;
using FeroxTasks.Classes;
using FeroxDataLib.Classes.Logging;
using FeroxFinance;
using FC;
using FeroxLabel;
using FeroxLabel.Classes;
using FDL = FeroxDataLib;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Adds one invoice line for each line of the given backorder that has been received
        /// (GRVed) and still has received quantity not yet invoiced. Lines with nothing outstanding
        /// are skipped, and a backorder number with no matching lines adds nothing.
        /// </summary>
        private void LoadBackorderTransactions(string BONumber)
        {
            List<InventoryBackOrderLine> bo = new List<InventoryBackOrderLine>();
            // The outstanding quantity is ReceivedQty minus InvoiceQty, and only strictly positive
            // values pass. For example, received 10 and invoiced 4 leaves 6, while received 10 and
            // invoiced 10 is filtered out.
            bo = db.InventoryBackOrderLines.Where(x => x.BONumber == BONumber && x.GRVed == true && x.ReceivedQty - x.InvoiceQty > 0).ToList();

            foreach (InventoryBackOrderLine b in bo)
            {
                INVLine = new InvoiceLine();
                // AddNew appends a new row to the binding source and makes it Current. The cast on
                // the next line returns the object bound to the grid, so every assignment below
                // edits that row directly.
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = b.PartNumber;
                INVLine.Description = b.Description;
                // Only the part not yet invoiced is billed, so a backorder can be invoiced in
                // several steps as goods arrive.
                INVLine.Quantity = b.ReceivedQty - b.InvoiceQty;
                // Prices are rounded to 2 decimals here. Totals are worked out for the outstanding
                // quantity, keeping the backorder's discount in the same proportion.
                INVLine.UnitPrice = Math.Round((double)b.UnitPrice, 2);
                INVLine.Total = Math.Round((double)INVLine.UnitPrice * (double)INVLine.Quantity, 2);
                INVLine.Discount = b.Discount;
                // Example: a backorder Total of 500 and a DiscountedTotal of 450, with 6
                // outstanding at 50, gives a Total of 300 and a Discounted_Total of 300 × 450 /
                // 500 = 270. When the backorder Total is zero, the ratio can't be formed, so the
                // undiscounted line total is used and no division by zero happens.
                INVLine.Discounted_Total = (double)b.Total == 0 ? (double)INVLine.Total : Math.Round((double)INVLine.Total * (double)b.DiscountedTotal / (double)b.Total, 2);
                // Cost is read from the item's current standard cost, not from the backorder line.
                INVLine.CostPrice =  InventoryDL.GetInventoryStandardCost(b.PartNumber);
                INVLine.LastReceivedCost = INVLine.LastReceivedCost;
                // The warehouse comes from the item's own setting rather than the user's default,
                // and the two stock checks below are made against it.
                INVLine.Warehouse = InventoryDLLINQ.GetItemWarehouse(b.PartNumber);
                INVLine.CreditQty = 0;
                INVLine.Serialnumber ="";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;

                bool IsConsignment = false;
                double QtyOH = InventoryDL.GetInventoryWHOHQty(b.PartNumber, INVLine.Warehouse);
                double QtyOHCons = InventoryDL.GetInventoryWHOHQtyCons(b.PartNumber, INVLine.Warehouse);
                // A line is flagged as consignment only when the warehouse has no regular stock
                // (zero or negative) but does have consignment stock. For example, on hand 0 with
                // consignment 3 sets the flag, while on hand 2 with consignment 3 does not.
                if (QtyOH <= 0 && QtyOHCons > 0)
                {
                    IsConsignment = true;
                }

                INVLine.IsConsignment = IsConsignment;
                // Backorder lines are billed per single unit: InvQty, UnitQty and Units are fixed
                // at 1, and PriceByUnit equals the rounded unit price.
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                INVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(b.PartNumber, TaxTypeList);
                INVLine.PriceByUnit = Math.Round((double)b.UnitPrice, 2);
                INVLine.UnitQty = 1;
                INVLine.Units = 1;
                INVLine.IsAlias = b.IsAlias;
                INVLine.Colour = b.Colour;
                INVLine.Size = b.Size;
                INVLine.AliasItemcode = b.AliasItemcode;
                // As created, these lines carry no promotion percentage and no loyalty discount,
                // so on their own they don't make IsAnyLoyaltyDiscount return true.
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;
                INVLine.AccrualPomotionId = "NA";

                //for serial items
                if (InventoryDLLINQ.IsSerialInvItem(b.PartNumber))
                {
                    INVLine.Serialnumber = "REQUIRED                                          ";
                }
            }
        }

        /// <summary>
        /// Copies the header and lines of an earlier invoice onto the current invoice. The source
        /// is looked up by number and by the current customer. If nothing matches, nothing is
        /// copied.
        /// </summary>
        private void LoadRecurringInvoiceTransactions(string RecurringInvoiceNumber)
        {
            // A fresh data context is created on each call and kept in FDB, and the header and
            // line queries below read through it rather than through db.
            FDB = new FeroxDataContext();
            RecurringIVH = new InvoiceHeader();
            RecurringINVLines = new List<InvoiceLine>();

            // The lookup matches on both the invoice number and sCustomerNumber, so an invoice
            // that belongs to another customer is not found. In that case the method returns with
            // the current header and lines untouched.
            RecurringIVH = FDB.InvoiceHeaders.Where(x => x.InvoiceNumber == RecurringInvoiceNumber && x.CustomerNumber == sCustomerNumber).FirstOrDefault();
            if (RecurringIVH == null)
            {
                return;
            }

            // Customer, address, totals and tax flags are copied from the source invoice. Notes,
            // payment, posting, cancellation, deposit and commission fields are reset, so the copy
            // starts as an open, unpaid invoice dated now.
            IVH.CustomerNumber = RecurringIVH.CustomerNumber; 
            IVH.CustomerName = RecurringIVH.CustomerName; 
            IVH.AccountNumber = RecurringIVH.AccountNumber; 
            IVH.Address1 = RecurringIVH.Address1; 
            IVH.Address2 = RecurringIVH.Address2; 
            IVH.Address3 = RecurringIVH.Address3; 
            IVH.Address4 = RecurringIVH.Address4; 
            IVH.AddressCode = RecurringIVH.AddressCode;
            IVH.SubTotal = RecurringIVH.SubTotal; 
            IVH.Discount = RecurringIVH.Discount;
            IVH.Exclusive = RecurringIVH.Exclusive; 
            IVH.VAT = RecurringIVH.VAT; 
            IVH.Inclusive = RecurringIVH.Inclusive;
            IVH.Notes = ""; 
            IVH.TransactionClosed = false; 
            // The warehouse and salesman are taken from the current user, not from the source
            // invoice.
            IVH.Warehouse = UserDefaultWH; 
            IVH.Salesman = ferox.PubClass.PUserName; 
            IVH.NoVat = RecurringIVH.NoVat;
            IVH.Printed = false; 
            IVH.Reference = "NA";
            IVH.DeliveryDate = DateTime.Now;
            IVH.ReferenceDate = ""; 
            IVH.DNPrinted = false; 
            IVH.UsrLck = ""; 
            IVH.IsWholesale = RecurringIVH.IsWholesale;
            IVH.ClosedDate = DateTime.Now; 
            IVH.VATNumber = RecurringIVH.VATNumber; 
            IVH.Posted = false; 
            // Batched is the inverse of TaxInclusiveRetail: false when retail is tax-inclusive and
            // true otherwise.
            IVH.Batched = TaxInclusiveRetail == true ? false : true; 
            IVH.Paid = false; 
            IVH.Cancelled = false;
            IVH.CancelledBy = ""; 
            IVH.CommPaid = false; 
            IVH.CommPaidFull = false; 
            IVH.CommAmount1 = 0; 
            IVH.CommAmount2 = 0;
            IVH.CommAmount3 = 0; 
            IVH.CommAmount4 = 0; 
            IVH.CommAmount5 = 0; 
            IVH.CommPayable = 0; 
            IVH.Comm1Date = DateTime.Now;
            IVH.Comm2Date = DateTime.Now; 
            IVH.Comm3Date = DateTime.Now; 
            IVH.Comm4Date = DateTime.Now; 
            IVH.Comm5Date = DateTime.Now; 
            IVH.CommCredits = 0; 
            IVH.CustPaidInFull = 0;
            IVH.AmountPaid = 0; 
            IVH.Balance = 0; 
            IVH.IsInternational = RecurringIVH.IsInternational;
            // The currency is set to the fixed value "R" with an exchange rate of 1, while the Int
            // totals below are copied from the source unchanged.
            IVH.Currency = "R"; 
            IVH.ExchangeRate = 1;
            IVH.IntSubTotal = RecurringIVH.IntSubTotal; 
            IVH.IntDiscount = RecurringIVH.IntDiscount; 
            IVH.IntExclusive = RecurringIVH.IntExclusive; 
            IVH.IntVAT = RecurringIVH.IntVAT; 
            IVH.IntInclusive = RecurringIVH.IntInclusive;
            IVH.UseAddr2 =  RecurringIVH.UseAddr2; 
            IVH.DiscountPerc = RecurringIVH.DiscountPerc; 
            IVH.Rounding = RecurringIVH.Rounding;
            IVH.DepositPaid = false;
            IVH.Deposit = 0;

            //load all the lines
            RecurringINVLines = FDB.InvoiceLines.Where(x => x.InvoiceNumber == RecurringInvoiceNumber).ToList();

            foreach (InvoiceLine b in RecurringINVLines)
            {
                INVLine = new InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = b.PartNumber;
                INVLine.Description = b.Description;
                // Quantity, Total and Discounted_Total are copied (rounded to two decimals) rather
                // than recomputed, so the copy keeps the source's amounts even if the item's price
                // has since changed.
                INVLine.Quantity = b.Quantity;
                INVLine.UnitPrice = Math.Round((double)b.UnitPrice, 2);
                INVLine.Total = Math.Round((double)b.Total, 2);
                INVLine.Discount = b.Discount;
                INVLine.Discounted_Total = Math.Round((double)b.Discounted_Total, 2);
                // The cost price comes from the item's current standard cost, while
                // LastReceivedCost is taken over from the source line.
                INVLine.CostPrice = InventoryDL.GetInventoryStandardCost(b.PartNumber);
                INVLine.LastReceivedCost = b.LastReceivedCost;
                INVLine.Warehouse = InventoryDLLINQ.GetItemWarehouse(b.PartNumber);
                INVLine.CreditQty = 0;
                // Serial numbers are not copied. Serial items get the placeholder below, and other
                // items stay empty.
                INVLine.Serialnumber = "";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;

                bool IsConsignment = false;
                double QtyOH = InventoryDL.GetInventoryWHOHQty(b.PartNumber, INVLine.Warehouse);
                double QtyOHCons = InventoryDL.GetInventoryWHOHQtyCons(b.PartNumber, INVLine.Warehouse);
                if (QtyOH <= 0 && QtyOHCons > 0)
                {
                    IsConsignment = true;
                }

                INVLine.IsConsignment = IsConsignment;
                INVLine.InvQty = 1;
                INVLine.ConsQty = 0;
                INVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(b.PartNumber, TaxTypeList);
                INVLine.PriceByUnit = Math.Round((double)b.UnitPrice, 2);
                // Unlike the backorder loader, UnitQty and Units come from the source line, so
                // pack-based lines keep their unit breakdown.
                INVLine.UnitQty = b.UnitQty;
                INVLine.Units = b.Units;
                INVLine.IsAlias = b.IsAlias;
                INVLine.Colour = b.Colour;
                INVLine.Size = b.Size;
                INVLine.AliasItemcode = b.AliasItemcode;
                // Promotion and loyalty-discount settings are cleared, so a copied line doesn't
                // carry over the earlier invoice's promotion or loyalty discount.
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;
                INVLine.AccrualPomotionId = "NA";

                //for serial items
                if (InventoryDLLINQ.IsSerialInvItem(b.PartNumber))
                {
                    INVLine.Serialnumber = "REQUIRED                                          ";
                }
            }
        }

        /// <summary>
        /// Turns each entry of LALineList into one invoice line on the shared "LEGALLY ARMED" item,
        /// with a quantity of 1 and no discount. An empty list adds nothing. Like the other
        /// loaders, the lines take IVH.InvoiceNumber.
        /// </summary>
        private void LoadLATransactions()
        {
            foreach(LegallyArmedLine b in LALineList)
            {
                INVLine = new InvoiceLine();
                bsInvoiceLine.AddNew();
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.InvoiceNumber = IVH.InvoiceNumber;
                INVLine.PartNumber = "LEGALLY ARMED";
                // Every line shares the same part number, so the description joins the entry's
                // Description and FAType with " - " to tell the lines apart.
                INVLine.Description = b.Description + " - " + b.FAType;
                INVLine.Quantity = 1;
                INVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage("LEGALLY ARMED", TaxTypeList);
                // The unit price, total and discounted total all equal the entry's Total rounded
                // to two decimals. For example, 1234.567 becomes 1234.57 in all three.
                INVLine.UnitPrice = Math.Round(b.Total,2);
                INVLine.Total = Math.Round(b.Total,2);
                INVLine.Discount = 0;
                INVLine.Discounted_Total = Math.Round(b.Total,2);
                INVLine.CostPrice = InventoryDL.GetInventoryStandardCost("LEGALLY ARMED");
                INVLine.LastReceivedCost = InventoryDL.GetInventoryStandardCost("LEGALLY ARMED"); ;
                // The warehouse is the fixed value "LEGALLY ARMED" rather than an item lookup.
                // InvQty is 0 here, where the other loaders use 1, and no consignment check is
                // made.
                INVLine.Warehouse = "LEGALLY ARMED";
                INVLine.CreditQty = 0;
                INVLine.Serialnumber = "";
                INVLine.IntUnitPrice = 0;
                INVLine.IntTotal = 0;
                INVLine.IntDiscountedTotal = 0;
                INVLine.IsConsignment = false;
                INVLine.InvQty = 0;
                INVLine.ConsQty = 0;
                INVLine.Units = 1;
                // Units is set to 1 on the line above, so PriceByUnit comes out equal to
                // UnitPrice.
                INVLine.PriceByUnit = Math.Round(((double)INVLine.UnitPrice)/INVLine.Units, 2);
                INVLine.UnitQty = 1;
                INVLine.IsAlias = false;
                INVLine.Colour = "NA";
                INVLine.Size = "NA";
                INVLine.AliasItemcode = "NA";
                INVLine.IsPromotion = false;
                INVLine.PromPerc = 0;
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;
                INVLine.AccrualPomotionId = "NA";
            }
        }

        private void ProcessGcsold(string InvoiceNumber)
        {
        }

        /// <summary>
        /// Returns one entry for each invoice line whose item code type is exactly "GIFT CARD",
        /// using an ordinal, case-sensitive comparison. The selling value is the discounted total
        /// of that line. Any exception is reported to the user, and the caller then receives only
        /// the cards collected up to the failure, or an empty list.
        /// </summary>
        public static List<FeroxGC.GC.GCLists> GetListGiftCardsInvoiceLine(string invoiceNumber, string custName, string custCell, string email, List<InvoiceLine> ILines)
        {
            List<FeroxGC.GC.GCLists> l = new List<FeroxGC.GC.GCLists>();

            try
            {
                foreach (InvoiceLine ln in ILines)
                {
                    if (string.Compare(InventoryDLLINQ.GetItemCodeType(ln.PartNumber), "GIFT CARD", StringComparison.Ordinal) == 0)
                    {
                        // The same customer name, cell number and email go into every entry, so
                        // all cards found on the invoice are tied to that one customer.
                        l.Add(new GCLists
                        {
                            PartNumber = ln.PartNumber,
                            Selling = (double)ln.Discounted_Total,
                            CustContact = custCell,
                            CustName = custName,
                            CustMail = email
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Gift Cards", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return l;
        }


        /// <summary>
        /// Loads loyalty points for the finished invoice. Only the payment types "Cash" and
        /// "Account" are handled (exact, case-sensitive match), and any other type does nothing. In
        /// both cases, nothing happens unless MyBonusM is on, the invoice is not discounted and no
        /// selling price has changed. Promotion lines are routed to ProcessMegaBonus and
        /// loyalty-discount lines to LoadLoyaltyDiscount instead of the plain accrual.
        /// </summary>
        private void ProcessLoyalty()
        {
            if (IVH.PaymentType == "Cash")
            {
                double[] ResultsBefore = { 0, 0 };
                double[] ResultsAfter = { 0, 0 };

                if (ferox.PubClass.MyBonusM && IsDiscounted == false && HasSellingPriceChanged() == false)
                {
                    // A cash sale gets its card in one of three ways: the loyalty payment path,
                    // where the number is already held in LoyaltyCardNumber; the customer's stored
                    // card, when automation is on; or asking the cashier to scan one.
                    if (PaymentLoyaltyPayment == true)
                    {
                        LoyaltyCardNumber = FDL.General.CleanNumber(LoyaltyCardNumber);
                        // If any line qualifies for a promotion or carries a loyalty discount,
                        // promotion processing runs instead of the normal points accrual. When
                        // both apply, LoadBonusNOTMega runs once.
                        if (ISAnyMegBonus() || IsAnyLoyaltyDiscount())
                        {
                            if (ISAnyMegBonus()==true)
                            {
                                ProcessMegaBonus(LoyaltyCardNumber);
                                LoadBonusNOTMega(LoyaltyCardNumber);
                            }
                            if (IsAnyLoyaltyDiscount() ==true)
                            {
                                if (!ISAnyMegBonus())
                                    LoadBonusNOTMega(LoyaltyCardNumber);
                                LoadLoyaltyDiscount(LoyaltyCardNumber);
                            }
                        }
                        else
                        {
                            // Balances are read before and after the accrual so that the points
                            // gained can be worked out from the difference.
                            ResultsBefore = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

                            //load the points
                            string[] ret = clsLoadTransaction.CreateAccrualTransactionFromInvoiceAfterRedemption(InvoiceNumber,
                                IVH.CustomerNumber, LoyaltyCardNumber, MembershipNumber, Convert.ToDouble(RedemptionAmount), Comm);

                            // Success means only an "OK" in the first element of the result.
                            // Otherwise nothing is shown or sent, and Units and Rands keep their
                            // earlier values.
                            if (ret[0] == "OK")
                            {
                                XtraMessageBox.Show("Loyalty Points Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                ResultsAfter = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

                                // Units is the gain in the first balance, and Rands is the new
                                // value of the second. For example, a first balance of 120 before
                                // and 150 after gives Units = 30.
                                Units = ResultsAfter[0] - ResultsBefore[0];
                                Rands = ResultsAfter[1];

                                if (clsLoadTransaction.AllowLoyaltySMS() == true)
                                {
                                    // SMSText receives the customer's title and names, the units
                                    // gained, and Rands formatted with two decimals, as arguments
                                    // 0, 1 and 2 of string.Format.
                                    string sSMS = string.Format(SMSText, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, Units.ToString(), Rands.ToString("0.00"));

                                    clsAuthenticate.QuickSend(sSMS, FDL.General.FormatMobileNumber(ThisCust.TelCellNumber), ferox.PubClass.PUserName);
                                }
                            }
                        }
                    }
                    else
                    {
                        // When automation is on and the customer has a card on record, the stored
                        // card is used without asking. Otherwise the cashier is asked.
                        if (clsLoadTransaction.AutomateLoyaltyPoints() &&
                            FDL.Customers.CustomerHasLoyaltyCard(IVH.CustomerNumber))
                        {
                            LoyaltyCardNumber = FDL.Customers.GetLoyaltyCardNumber(IVH.CustomerNumber);
                            LoyaltyCardNumber = FDL.General.CleanNumber(LoyaltyCardNumber);

                            if (ISAnyMegBonus()|| IsAnyLoyaltyDiscount())
                            {
                                if(ISAnyMegBonus() == true)
                                {
                                    ProcessMegaBonus(LoyaltyCardNumber);
                                    LoadBonusNOTMega(LoyaltyCardNumber);
                                }
                                if (IsAnyLoyaltyDiscount() == true)
                                {
                                    if (!ISAnyMegBonus())
                                        LoadBonusNOTMega(LoyaltyCardNumber);
                                    LoadLoyaltyDiscount(LoyaltyCardNumber);
                                }
                            }
                            else
                            {
                                string sCom = FDL.Customers.GetLoyaltyCommunity(IVH.CustomerNumber);
                                // Only "Wildman" and "MyBonus" set Comm. Any other community value
                                // leaves Comm as it was before this call.
                                switch (sCom)
                                {
                                    case "Wildman":
                                        Comm = clsLoadTransaction.Community.Wildman;
                                        break;
                                    case "MyBonus":
                                        Comm = clsLoadTransaction.Community.MyBonus;
                                        break;
                                }
                                
                                ResultsBefore = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

                                // This accrual shows no message box on success, unlike the other
                                // two accrual paths. Only the SMS may be sent.
                                string[] ret = clsLoadTransaction.CreateAccrualTransactionFromInvoice(InvoiceNumber, IVH.CustomerNumber, LoyaltyCardNumber, "", Comm);

                                if (ret[0] == "OK")
                                {
                                    ResultsAfter = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

                                    Units = ResultsAfter[0] - ResultsBefore[0];
                                    Rands = ResultsAfter[1];

                                    if (clsLoadTransaction.AllowLoyaltySMS() == true)
                                    {
                                        string sSMS = string.Format(SMSText, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, Units.ToString(), Rands.ToString("0.00"));

                                        clsAuthenticate.QuickSend(sSMS, FDL.General.FormatMobileNumber(ThisCust.TelCellNumber), ferox.PubClass.PUserName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any answer other than Yes ends processing with no points loaded.
                            DialogResult result = XtraMessageBox.Show("Does Client have a Loyalty Card??", "MyBonus", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                frmScanLoyaltyCard CL = new frmScanLoyaltyCard();
                                CL.ShowDialog();
                                if (CL.DialogResult == DialogResult.OK)
                                {
                                    // Comm and the card barcode come from the scan dialog. If the
                                    // dialog is not closed with OK, nothing is loaded, and the
                                    // dialog is disposed either way.
                                    Comm = CL.Comm;
                                    LoyaltyCardNumber = CL.LBarcode;
                                    LoyaltyCardNumber = FDL.General.CleanNumber(LoyaltyCardNumber);

                                    // Here the checks form an else-if chain. When a promotion line
                                    // exists, LoadLoyaltyDiscount is not called even if
                                    // loyalty-discount lines are present, whereas the two paths
                                    // above run both.
                                    if (ISAnyMegBonus())
                                    {
                                        ProcessMegaBonus(LoyaltyCardNumber);
                                        LoadBonusNOTMega(LoyaltyCardNumber);
                                    }
                                    else if (IsAnyLoyaltyDiscount())
                                    {
                                        LoadBonusNOTMega(LoyaltyCardNumber);
                                        LoadLoyaltyDiscount(LoyaltyCardNumber);
                                    }
                                    else
                                    {
                                        ResultsBefore = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

                                        string[] ret = clsLoadTransaction.CreateAccrualTransactionFromInvoice(InvoiceNumber, IVH.CustomerNumber, LoyaltyCardNumber, "", Comm);

                                        if (ret[0] == "OK")
                                        {
                                            ResultsAfter = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

                                            XtraMessageBox.Show("Loyalty Points Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            
                                            Units = ResultsAfter[0] - ResultsBefore[0];
                                            Rands = ResultsAfter[1];

                                            if (clsLoadTransaction.AllowLoyaltySMS() == true)
                                            {
                                                string sSMS = string.Format(SMSText, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, Units.ToString(), Rands.ToString("0.00"));

                                                clsAuthenticate.QuickSend(sSMS, FDL.General.FormatMobileNumber(ThisCust.TelCellNumber), ferox.PubClass.PUserName);
                                            }
                                        }
                                    }
                                }
                                CL.Dispose();
                            }
                        }
                    }
                }
            }
            else if (IVH.PaymentType == "Account")
            {
                //for account payments
                if (ferox.PubClass.MyBonusM && IsDiscounted == false && HasSellingPriceChanged() == false)
                {
                    // Account sales use only the customer's stored card, and the cashier is never
                    // prompted. Only promotion and loyalty-discount processing run here, with no
                    // LoadBonusNOTMega and no plain accrual, so a sale with neither kind of line
                    // adds no points.
                    if (clsLoadTransaction.AutomateLoyaltyPoints() && FDL.Customers.CustomerHasLoyaltyCard(IVH.CustomerNumber))
                    {
                        string sLCardNumber = FDL.Customers.GetLoyaltyCardNumber(IVH.CustomerNumber);
                        LoyaltyCardNumber = FDL.General.CleanNumber(sLCardNumber);

                        if (ISAnyMegBonus())
                        {
                            ProcessMegaBonus(LoyaltyCardNumber);
                        }
                        if (IsAnyLoyaltyDiscount())
                        {
                            LoadLoyaltyDiscount(LoyaltyCardNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when at least one line with a zero discount is reported as a promotion by
        /// clsPromotions.CheckItemIsPromotion, checked by part number and alias code, and stops at
        /// the first match. Discounted lines are never considered. Each call re-reads the rows and
        /// repeats the lookups, and ProcessLoyalty may call it up to three times in one pass.
        /// </summary>
        private bool ISAnyMegBonus()
        {
            bool Ret = false;
            List<InvoiceLine> Lines = new List<InvoiceLine>();
            // OfType keeps only the entries of the binding source's list that are InvoiceLine
            // objects.
            Lines = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

            foreach (InvoiceLine line in Lines.Where(x=> x.Discount == 0))
            {
                if (FeroxMyBonus.clsPromotions.CheckItemIsPromotion(line.PartNumber, line.AliasItemcode))
                {
                    Ret = true;
                    break;
                }
            }
            return Ret;
        }

        /// <summary>
        /// Returns true when any current row in bsInvoiceLine has IsLoyaltyDiscount set, and false
        /// for an empty list. The rows are read afresh on each call.
        /// </summary>
        private bool IsAnyLoyaltyDiscount()
        {
            bool Ret = false;
            List<InvoiceLine> Lines = new List<InvoiceLine>();
            Lines = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

            if (Lines.Any(x => x.IsLoyaltyDiscount))
            {
                Ret = true;
            }
            return Ret;
        }
    }
}
