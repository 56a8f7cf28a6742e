/*
 * Prepares the invoice form for the kind of invoice it was opened for. ConfigIType branches on
 * IType. Most branches set the IsNewInvoice, LoadCust and IsSaved flags and call NewInvoice, which
 * draws a number from the pool and builds a blank header in bsInvoiceHeader. They then write
 * order, notes or salesman fields on IVH, load a customer and pull in source transactions.
 * ExistingInvoice instead reads a saved header, its lines and its serials from a fresh data
 * context, and LoadScanLine hosts the shared ISL control in pnlScanLine. NewInvoice and
 * ExistingInvoice show any exception in a message box and return normally, so ConfigIType carries
 * on from whatever state was reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        #region ConfigIType
        /// <summary>
        /// Relies on IType and the source fields (sCustomerNumber, JobNumber, QuoteNumber,
        /// EcommOrderNumber and others) being set beforehand. Training, hospitality, transport and
        /// unmatched types do nothing, leaving no header and no scan line.
        /// </summary>
        private void ConfigIType()
        {
            switch (IType)
            {
                case InvoiceType.CashInvoice:
                    //Cash Invoice
                    IsNewInvoice = true;
                    LoadCust = true;
                    IsSaved = false;
                    // Because IType is CashInvoice, NewInvoice also fetches the cash-account
                    // customer and fills the header and ThisCust from it.
                    NewInvoice();
                    PT = PaymentType.Cash;
                    LoadScanLine();
                    break;

                case InvoiceType.AccountInvoice:
                    //Account Invoice
                    IsNewInvoice = true;
                    LoadCust = true;
                    IsSaved = false;
                    NewInvoice();
                    // NewInvoice leaves the customer fields empty and the header PaymentType as
                    // "Cash" here; only the form's PT records Account.
                    PT = PaymentType.Account;
                    LoadScanLine();
                    break;

                case InvoiceType.InvoiceFromCustProfile:
                    //New Invoice from Customer profile
                    IsNewInvoice = true;
                    LoadCust = true;
                    IsSaved = false;
                    NewInvoice();
                    // The customer is loaded after NewInvoice so that it lands on the header just
                    // created rather than on a previous one.
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();

                    // A line for "MOOLAHMCC" is added only when all three settings hold and no
                    // bound invoice line already carries that part number.
                    if (ferox.PubClass.MyBonusM)
                    {
                        if (FeroxDataLib.Customers.CustomerHasLoyaltyCard(sCustomerNumber))
                        {
                            if (FeroxDataLib.FinancialDLLinq.GetMoolahMemberfeeEnable())
                            {

                                object FI = new object();

                                // Find yields null when no line has the part number, and the check
                                // below treats a pos of -1 as not yet on the invoice.
                                FI = bsInvoiceLine.List.OfType<FeroxDataLib.InvoiceLine>().ToList().Find(f => f.PartNumber == "MOOLAHMCC");

                                int pos = bsInvoiceLine.IndexOf(FI);

                                if (pos == -1)
                                {
                                    // Feeds the code through the scan line's own Enter handler, so
                                    // the item is added exactly as a typed entry would be; the
                                    // sender passed is null.
                                    ISL.txtScanLine.Focus();
                                    ISL.txtScanLine.Text = "MOOLAHMCC";
                                    KeyEventArgs e = new KeyEventArgs(Keys.Enter);
                                    ISL.txtScanLine_KeyDown(null, e);
                                }
                            }
                        }
                    }

                    break;

                case InvoiceType.ExistingInvoice:
                    //Load existing invoice
                    IsNewInvoice = false;
                    LoadCust = true;
                    IsSaved = true;
                    // No number is drawn from the pool here; IVH becomes the stored header, or
                    // stays as ExistingInvoice left it if none is found.
                    ExistingInvoice(InvoiceNumber);
                    break;

                case InvoiceType.JobCardInvoice:
                    //Add new invoice from Jobcard
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    LoadScanLine();
                    NewInvoice();
                    // Written after NewInvoice, which blanks JobNumber and Notes, so these values
                    // survive.
                    IVH.JobNumber = JobNumber;
                    IVH.Notes = JobNotes;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    LoadJobcardTransactions(JobNumber);
                    break;

                case InvoiceType.QuoteInvoice:
                    //Add new invoice from Quotation
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    // Quote and back-order invoices both use QuoteNumber as the header's order
                    // number and as the source of their transactions.
                    IVH.OrderNumber = QuoteNumber;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    LoadQuotationTransactions(QuoteNumber);
                    break;

                case InvoiceType.BackOrderInvoice:
                    //Add new invoice from Backorder
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    IVH.OrderNumber = QuoteNumber;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    LoadBackorderTransactions(QuoteNumber);
                    break;

                case InvoiceType.eCommInvoice:
                    //Add new invoice from eCommerce order
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    // Overrides the empty order number from NewInvoice; NewInvoice already chose
                    // "WEBAccount" as the payment type for this kind.
                    IVH.OrderNumber = EcommOrderNumber;
                    IVH.Warehouse = UserDefaultWH;
                    lblOrderNumber.Text = "eComm Order";
                    IVH.Notes = "eCommerce - Invoice:" + EcommOrderNumber + ", Payment Method:" + EcommPaymentMethod;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    // No scan line is loaded for eCommerce orders. Convert.ToInt32 throws on a
                    // non-numeric order number, and ConfigIType has no catch of its own.
                    LoadeCommTransactions(Convert.ToInt32(EcommOrderNumber));
                    break;

                case InvoiceType.CreditExchangeInvoice:
                    //Add new invoice from Credit Exchange
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    IVH.OrderNumber = CreditExchangeNumber;
                    lblOrderNumber.Text = "Credit Exchange";
                    IVH.Notes = "Credit Exchange - Invoice:" + CreditExchangeInvoiceNumber + ", Payment Method:" + CreditExchangeInvoicePaymentMethod;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    // Replaces the default salesman, the logged-in user, that NewInvoice set.
                    IVH.Salesman = CreditExchangeSalesPerson;
                    LoadCreditExchangeTransactions(CreditExchangeNumber);
                    break;

                case InvoiceType.LegalyArmedInvoice:
                    //Add new invoice from Legal & Law
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    IVH.OrderNumber = LANumber;
                    lblOrderNumber.Text = "Legal & Law";
                    IVH.Notes = "Legal & Law - Invoice";
                    // As with credit exchange, the opener of the record replaces the default
                    // salesman.
                    IVH.Salesman = LAOpendBy;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    LoadLATransactions();
                    break;

                case InvoiceType.TrainingInvoice:
                    break;

                case InvoiceType.HospitalityInvoice:
                    break;

                case InvoiceType.TransportInvoice:
                    break;

                case InvoiceType.TempCustInvoice:
                    //Temporary customer invoice
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    // IType is not CashInvoice, so NewInvoice skips the cash-account lookup and
                    // the customer fields stay empty.
                    PT = PaymentType.Cash;
                    LoadScanLine();
                    break;

                case InvoiceType.RecurringInvoice:
                    //Add new invoice from Recurring Invoice
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    // No scan line is shown for recurring invoices; the order number is the
                    // literal "NA".
                    IVH.OrderNumber = "NA";
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadRecurringInvoiceTransactions(RecurringInvoiceNumber);
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region LoadScanLine
        /// <summary>
        /// ISL is a single control reused across calls, so each call re-docks it, refreshes its
        /// wholesale flag from the form and adds it back to the panel.
        /// </summary>
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            for (int i = 0; i < pnlScanLine.Controls.Count; i++)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }
            ISL.Dock = System.Windows.Forms.DockStyle.Fill;
            // Copies the form's IsWholesale as it is at call time; in the cash branch NewInvoice
            // has already set it from the cash customer.
            ISL.IsWholesale = IsWholesale;
            pnlScanLine.Controls.Add(ISL);
            ISL.txtScanLine.Focus();
        }
        #endregion

        #region GetInvoiceNumber
        private void GetInvoiceNumber()
        {
            // Example: a returned "1234,5" becomes InvoiceNumber "1234" and PoolField 5.
            InvoiceNumber = FeroxDataLib.NumberpoolDLLinq.GetNextItemNumber(FeroxDataLib.NumberpoolDLLinq.NumberType.ClosedInvoice);
            // The number pool returns "number,poolfield"; a value with no comma makes tmpstr[1]
            // throw, which the catch in NewInvoice reports before a data context or header
            // exists.
            string[] tmpstr = InvoiceNumber.Split(new char[] { ',' });
            InvoiceNumber = tmpstr[0].ToString();
            // Convert.ToInt32 throws on a non-numeric second part, which NewInvoice's catch also
            // reports.
            PoolField = Convert.ToInt32(tmpstr[1].ToString());
        }
        #endregion

        #region NewInvoice
        /// <summary>
        /// Order matters: the number is drawn first, then a new data context and header, then
        /// defaults, then the cash-customer step. Finally the form-level flags are copied from the
        /// header.
        /// </summary>
        private void NewInvoice()
        {
            try
            {
                UsedFACode = FeroxDataLib.FirearmsDL.GetUsedFirearmsItemcode();
                // If this throws, db and IVH keep their previous values, and the callers still go
                // on to write fields on IVH.
                GetInvoiceNumber();
                db = new FeroxDataLib.FeroxDataContext();
                IVH = new FeroxDataLib.InvoiceHeader();
                // AddNew creates the bound item; IVH is reassigned to Current so the defaults
                // below go to the object the form shows, and the one constructed above is dropped.
                bsInvoiceHeader.AddNew();
                IVH = (FeroxDataLib.InvoiceHeader)bsInvoiceHeader.Current;
                IVH.InvoiceNumber = InvoiceNumber;
                IVH.OrderNumber = string.Empty;
                IVH.JobNumber = string.Empty;
                IVH.User = ferox.PubClass.PUserName;
                IVH.InvoiceDate = DateTime.Now;

                // Every type except eCommerce, account invoices included, starts with "Cash".
                if (IType == InvoiceType.eCommInvoice)
                {
                    IVH.PaymentType = "WEBAccount";
                }
                else
                {
                    IVH.PaymentType = "Cash";
                }

                IVH.CustomerNumber = string.Empty;
                IVH.CustomerName = string.Empty;
                IVH.AccountNumber = string.Empty;
                IVH.Address1 = string.Empty;
                IVH.Address2 = string.Empty;
                IVH.Address3 = string.Empty;
                IVH.Address4 = string.Empty;
                IVH.AddressCode = string.Empty;
                IVH.SubTotal = 0;
                IVH.Discount = 0;
                IVH.Exclusive = 0;
                IVH.VAT = 0;
                IVH.Inclusive = 0;
                IVH.Notes = string.Empty;
                IVH.TransactionClosed = false;
                IVH.Warehouse = UserDefaultWH; //Save visible warehouse
                IVH.Salesman = ferox.PubClass.PUserName;
                // VATable copies NoVat directly further down, so this default shows the label as
                // "VAT".
                IVH.NoVat = true;
                IVH.Printed = false;
                IVH.Reference = "NA";
                IVH.DeliveryDate = DateTime.Now;
                IVH.ReferenceDate = string.Empty;
                IVH.DNPrinted = false;
                IVH.UsrLck = string.Empty;
                IVH.IsWholesale = false;
                IVH.ClosedDate = DateTime.Now;
                IVH.VATNumber = string.Empty;
                IVH.Posted = false;
                // Batched is the inverse of TaxInclusiveRetail.
                IVH.Batched = TaxInclusiveRetail ? false : true;

                IVH.Paid = false;
                IVH.Cancelled = false;
                IVH.CancelledBy = string.Empty;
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
                IVH.IsInternational = false;
                IVH.Currency = "R";
                IVH.ExchangeRate = 1;
                IVH.IntSubTotal = 0;
                IVH.IntDiscount = 0;
                IVH.IntExclusive = 0;
                IVH.IntVAT = 0;
                IVH.IntInclusive = 0;
                IVH.UseAddr2 = false;//default false
                IVH.DiscountPerc = 0;
                IVH.Rounding = 0;
                IVH.DepositPaid = false;
                IVH.Deposit = 0;
                IVH.IsConsignment = false;

                // With branches enabled, UseAddr2 takes the form's UseAddress2; otherwise it keeps
                // the false default.
                if (FeroxDataLib.InventoryDLLINQ.IsBranchesEnabled())
                {
                    IVH.UseAddr2 = UseAddress2;
                }
                if (IType == InvoiceType.CashInvoice)
                {
                    ThisCust = new FeroxDataLib.Customer();
                    string cashaccount = string.Empty;
                    // UseAddress2 picks which cash account is used when branches are enabled;
                    // without branches the standard one is always used.
                    if (FeroxDataLib.InventoryDLLINQ.IsBranchesEnabled())
                    {
                        IVH.UseAddr2 = UseAddress2;

                        if (UseAddress2 == false)
                            cashaccount = FeroxDataLib.Customers.GetCashAccountCust();

                        if (UseAddress2 == true)
                            cashaccount = FeroxDataLib.Customers.GetCashAccountCustAddr2();
                        

                    }
                    else
                    {
                        cashaccount = FeroxDataLib.Customers.GetCashAccountCust();
                    }

                    chkIsConsignment.Visible = false;
                    ThisCust = FeroxDataLib.Customers.GetCustomer(cashaccount);
                    IVH.CustomerNumber = cashaccount;
                    // Joins title, initial and name with single spaces, so empty parts leave extra
                    // spaces.
                    IVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                    // These flags are read with .Value, which throws when a flag is null; the
                    // catch below reports it and the header stays partly set.
                    IVH.IsWholesale = ThisCust.IsWholesale.Value;
                    IVH.IsInternational = ThisCust.IsInternational.Value;
                    IVH.NoVat = ThisCust.Vatable.Value;
                    AccountCust = false;
                    btnSave.Enabled = true;
                    ISL.IsWholesale = IVH.IsWholesale;
                }
                // Runs for every type, so non-cash invoices pick up the false and true defaults
                // set above.
                IsWholesale = IVH.IsWholesale;
                // A true NoVat gives VATable true and the label "VAT".
                VATable = IVH.NoVat;
                lblVAT.Text = VATable ? "VAT" : "No VAT";
                IsInternational = IVH.IsInternational.Value;
                TransClosed = IVH.TransactionClosed;
            }
            catch (Exception ex)
            {
                // The exception is shown and swallowed; callers get no signal that setup failed.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region ExistingInvoice
        /// <summary>
        /// The parameter shadows the form's InvoiceNumber field, and every query here uses the
        /// parameter.
        /// </summary>
        private void ExistingInvoice(string InvoiceNumber)
        {
            try
            {
                UserID = ferox.PubClass.PUserID;
                db = new FeroxDataLib.FeroxDataContext();
                IVH = new FeroxDataLib.InvoiceHeader();
                // FirstOrDefault gives null when no header matches, which leads to the not-found
                // branch.
                IVH = db.InvoiceHeaders.Where(T => T.InvoiceNumber == InvoiceNumber).FirstOrDefault();

                if (IVH != null)
                {
                    AccountCust = FeroxDataLib.Customers.IsCustAccount(IVH.CustomerNumber);
                    // The stored header is bound directly rather than through AddNew, so edits to
                    // it are tracked by this data context.
                    bsInvoiceHeader.DataSource = IVH;
                    // The form's wholesale flag follows the header, as ISL.IsWholesale does below.
                    IsWholesale = IVH.IsWholesale;
                    // Only "Account" maps to Account; any other value, including "WEBAccount",
                    // becomes Cash.
                    PT = IVH.PaymentType == "Cash" ? PaymentType.Cash : IVH.PaymentType == "Account" ? PaymentType.Account : PaymentType.Cash;
                    VATable = IVH.NoVat;
                    lblVAT.Text = VATable ? "VAT" : "No VAT";
                    // A null IsInternational is treated as false.
                    IsInternational = IVH.IsInternational == null ? false : IVH.IsInternational.Value;
                    TransClosed = IVH.TransactionClosed;
                    // A closed invoice opens as an internal reprint, and the scan line is hosted
                    // only for open invoices.
                    InternalReprint = TransClosed;
                    IsSaved = true;
                    if (!TransClosed)
                    {
                        LoadScanLine();
                    }

                    // Closed invoices show the update buttons and make the VAT and order number
                    // editable; open ones keep both fields read-only.
                    btnUpdateOrderNumber.Visible = TransClosed;
                    btnUpdateVATNumber.Visible = TransClosed;
                    txtVATNo.Properties.ReadOnly = TransClosed ? false : true;
                    txtOrderNumber.Properties.ReadOnly = TransClosed ? false : true;

                    //For Invoicelines
                    INVLines = new List<FeroxDataLib.InvoiceLine>();

                    // Lines and serials are read through the same context as the header and bound
                    // as plain lists.
                    INVLines = db.InvoiceLines.Where(x => x.InvoiceNumber == InvoiceNumber).ToList<FeroxDataLib.InvoiceLine>();
                    bsInvoiceLine.DataSource = INVLines;

                    //For Serials
                    SerLines = new List<FeroxDataLib.InvoiceSerial>();
                    SerLines = db.InvoiceSerials.Where(x => x.InvoiceNumber == InvoiceNumber).ToList<FeroxDataLib.InvoiceSerial>();
                    bsInvoiceSerials.DataSource = SerLines;

                    // isFirearm turns true when any serial's part falls in the firearms inventory
                    // group, compared ordinally. It is never set false here, so otherwise it keeps
                    // its earlier value.
                    foreach (FeroxDataLib.InvoiceSerial FL in SerLines)
                    {
                        SerLine = new FeroxDataLib.InvoiceSerial();
                        // After the loop SerLine holds the last serial in the list.
                        SerLine = FL;
                        if (string.Compare(FeroxDataLib.FirearmsDL.GetFirearmsInventoryGroup(), FeroxDataLib.InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                        {
                            isFirearm = true;
                        }
                    }

                    ISL.IsWholesale = IVH.IsWholesale;

                    // Notes are cleaned, pending binding edits are committed with EndEdit, and
                    // only then are changes submitted through this context.
                    CleanupNotes();

                    bsInvoiceHeader.EndEdit();
                    db.SubmitChanges();

                    #region check deposit required?
                    // Uses the form's DepositPaid field, not a header value. DepositIsRequired is
                    // only ever set true here, never cleared.
                    if(!DepositPaid)
                    {
                        RequiredDeposit = CalculateMinimumDeposit();

                        if ((RequiredDeposit > 0))
                        {
                            DepositIsRequired = true;
                        }
                    }
                    #endregion

                    // Runs only when a header was found, after the header, lines, serials and
                    // deposit state are in place.
                    UserRights();
                    SetUpGrid();
                    SetStatus();
                    ButtonSetup();

                }
                else
                {
                    // Flags the miss so the rest of the form can react; no binding source is
                    // changed on this path.
                    InvoiceNotFound = true;
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invoice Not Found!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion


    }
}
