/*
 * Handles the invoice form's action buttons: cancelling an invoice, opening firearm register and
 * dispatch screens, finance quotes and deposits, job cards, help, and printing or e-mailing
 * firearm documents. Most handlers read the bound invoice header IVH, pass its invoice and
 * customer numbers to another module's form, then call ExistingInvoice to reload the invoice from
 * the database. Module flags on melvinix.PubClass (FirearmControlM, MelvinixFinancingM, LayByM,
 * JobCardM) decide which paths run. The IsPrint field is shared: the print and e-mail menu items
 * set it, and the drop-down button's own click repeats whichever was chosen last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using SigPlusNET;

namespace MiraLin
{
    public partial class frmInvoiceN : XtraForm
    {
        /// <summary>
        /// Cancels the invoice only after a Yes answer and only when the Notes box holds text,
        /// which serves as the reason. Serial stock is reversed first, then the header is flagged
        /// and saved, an audit entry is written, and the invoice is reloaded. The four setup calls
        /// at the end run after any Yes answer, including when notes are missing or an exception
        /// was shown, so the buttons and grid always reflect the current state.
        /// </summary>
        private void btnCancelInvoice_Click(object sender, EventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to cancel this Invoice?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                if (txtNotes.Text != string.Empty)
                {
                    try
                    {
                        // EndEdit commits any grid edit still pending, so the line list read next
                        // includes it.
                        bsInvoiceLine.EndEdit();
                        List<InvoiceLine> List = (bsInvoiceLine.List.OfType<InvoiceLine>()).ToList();
                        foreach (InvoiceLine lin in List)
                        {
                            // Non-stock items carry no serials, so they are skipped entirely.
                            if (MelvinixDataLib.InventoryDL.GetInventoryNonStock(lin.PartNumber, null) == false)
                            {
                                // SerialNumber starts at "NONE" and is replaced by the lookup;
                                // only a result that is neither "NONE" nor empty leads to any
                                // reversal.
                                string SerialNumber = "NONE";
                                SerialNumber = MelvinixDataLib.InvoiceDL.GetInvoiceSerialItemNumber(IVH.InvoiceNumber, lin.PartNumber);
                                // Lines with zero or negative quantity are left alone, so no
                                // serial reversal is done for them.
                                if (lin.Quantity > 0)
                                {
                                    if ((SerialNumber != "NONE" && SerialNumber != string.Empty))
                                    {
                                        // Commits pending serial-grid edits before the serial list
                                        // is copied into Serlist.
                                        bsInvoiceSerials.EndEdit();
                                        List<InvoiceSerial> Serlist = (bsInvoiceSerials.List.OfType<InvoiceSerial>()).ToList();
                                        // For each entry in the serial grid, the firearm register
                                        // is cleared when a register ID is present, a reversal
                                        // transaction is recorded, and the serial row for this
                                        // line's part and SerialNumber is deleted from the
                                        // invoice.
                                        foreach (InvoiceSerial Ser in Serlist)
                                        {
                                            if (!Ser.FARegID.Equals(null))
                                            {
                                                //Update the firearm register if the item is firearm
                                                if (Ser.FARegID != 0)
                                                {
                                                    // These three calls blank the invoice number held
                                                    // for this register ID in the firearm tables and in
                                                    // the serial inventory record, so the firearm is no
                                                    // longer tied to the cancelled invoice.
                                                    MelvinixDataLib.FirearmsDL.UpdateInvNoAndDateFALL(string.Empty, DateTime.Now, SerialNumber, Ser.FARegID);
                                                    MelvinixDataLib.FirearmsDL.UpdateInvNoAndDateFARetFA(string.Empty, DateTime.Now, Ser.FARegID);
                                                    InventoryDL.UpdateInvSerialNumObjectTypeFA(string.Empty, InventoryDL.ObjectType.Firearm, Ser.FARegID);
                                                }
                                            }
                                            // Writes the reversing serial transaction against the
                                            // line's warehouse. The reference text is "CANCEL "
                                            // plus the invoice number, so invoice INV100 gives
                                            // "CANCEL INV100".
                                            MelvinixDataLib.InvoiceDL.SerialTransactionInsert(lin.Warehouse, SerialNumber, InvoiceDL.TransType.ReversalReverseTransferIn, lin.PartNumber, melvinix.PubClass.PUserName, "CANCEL " + IVH.InvoiceNumber);
                                            MelvinixDataLib.InvoiceDL.InvoiceSerialDelete(IVH.InvoiceNumber, lin.PartNumber, SerialNumber);
                                        }
                                    }
                                }
                            }
                        }
                        // Validate and EndEdit push any pending header edits into the bound object
                        // before it is re-read from Current and flagged. Without them, unsaved
                        // header changes would be lost or overwritten by SubmitChanges.
                        this.Validate();
                        bsInvoiceHeader.EndEdit();
                        IVH = bsInvoiceHeader.Current as InvoiceHeader;
                        // The cancel flag and the user name are set on the tracked entity, and
                        // SubmitChanges writes them to the database in one step.
                        IVH.Cancelled = true;
                        IVH.CancelledBy = melvinix.PubClass.PUserName;
                        db.SubmitChanges();
                        db.GetChangeSet();

                        //create audit entry
                        if (IVH.PaymentType == "Account")
                            Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Invoicing, AuditTrail.ActionType.DocumentCancelled202, IVH.InvoiceNumber, AuditTrail.ObjectType.SalesCreditInvoice, string.Empty, string.Empty, string.Empty, "Invoice");
                        // Only "Account" and "Cash" invoices get an audit entry. Each uses its own
                        // action and object type. Any other payment type is cancelled without an
                        // audit log.
                        if (IVH.PaymentType == "Cash")
                            Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Invoicing, AuditTrail.ActionType.DocumentCancelled212, IVH.InvoiceNumber, AuditTrail.ObjectType.SalesCashInvoice, string.Empty, string.Empty, string.Empty, "Invoice");

                        // Reloads the invoice so the form shows the saved cancelled state.
                        ExistingInvoice(IVH.InvoiceNumber);
                        DevExpress.XtraEditors.XtraMessageBox.Show("Invoice Cancelled", "Invoice Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the steps above is shown as the full exception text.
                        // Steps already done before the failure, such as serial deletions, are not
                        // undone here.
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Invoice Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please enter a reason in the Notes area.", "Invoice Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                UserRights();
                SetUpGrid();
                SetStatus();
                ButtonSetup();
            }
        }

        /// <summary>
        /// Opens the firearm register entry for the selected serial row, in view-only mode. This
        /// happens only when the firearm module is licensed, a row is selected (SelectedRow &gt;=
        /// 0), and the row's part belongs to the firearms inventory group.
        /// </summary>
        private void bbtnFirearm_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                if (SelectedRow >= 0)
                {
                    string ItemGroup = InventoryDL.GetInventoryItemGroup(gridVSerial.GetRowCellValue(SelectedRow, "PartNumber").ToString());
                    string FAGroup = MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup();
                    // The groups are compared case-insensitively through ToUpper, so "Firearms"
                    // and "FIREARMS" match. A non-firearm part does nothing and shows no message.
                    if (ItemGroup.ToUpper() == FAGroup.ToUpper())
                    {
                        string InvcNo = IVH.InvoiceNumber;
                        string SerNo = gridVSerial.GetRowCellValue(SelectedRow, "SerialNumber").ToString();
                        // Convert.ToInt32 on a null cell value returns 0, so a row without a
                        // register ID opens the register with ID 0.
                        int FARegID = Convert.ToInt32(gridVSerial.GetRowCellValue(SelectedRow, "FARegID"));

                        MelvinixFAC.frmFirearmRegisterN fa = new MelvinixFAC.frmFirearmRegisterN();
                        fa.ViewRegisterOnly = true;
                        fa.FARegID = FARegID;
                        fa.IsFromInvoice = true;
                        fa.InvoiceNumber = IVH.InvoiceNumber;
                        fa.ShowDialog();
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the dispatch form for the selected serial's firearm, but only when it is not
        /// already dispatched and is not held back by finance or lay-by. The empty catch means any
        /// exception, including a missing register row, ends the handler without a message.
        /// </summary>
        private void bbtnDispFirearm_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                try
                {
                    int FARegID = Convert.ToInt32(gridVSerial.GetRowCellValue(SelectedRow, "FARegID"));
                    // Reads the Dispatched flag of the register row with this ID. If there is no
                    // row, or the flag is null, .Value throws, and the catch below swallows it, so
                    // nothing happens.
                    bool dispatched = (db.FIREARMSALLs.Where(x => x.ID == FARegID).Select(x => x.Dispatched)).FirstOrDefault().Value;

                    if (dispatched == false)
                    {
                        string SerNo = gridVSerial.GetRowCellValue(SelectedRow, "SerialNumber").ToString();
                        string RegNo = MelvinixDataLib.FirearmsDL.GetFARegNum(SerNo, FARegID);

                        // PaidForCondition starts as true. It can only become false when the
                        // financing module is licensed; without that module, every undispatched
                        // firearm may be dispatched.
                        bool PaidForCondition = true;
                        if (melvinix.PubClass.MelvinixFinancingM)
                        {
                            bool ReleasedByFinance = false;

                            // A live finance contract decides release on its own, and lay-by is
                            // only checked when there is none. AllowItemRelease is then read from
                            // the first live finance row for the invoice.
                            if (db.PFFinances.Any(x => x.InvoiceNumber == IVH.InvoiceNumber && x.ContractCancelled == false))
                            {
                                ReleasedByFinance = db.PFFinances.Where(x => x.InvoiceNumber == IVH.InvoiceNumber && x.ContractCancelled == false).Select(x => x.AllowItemRelease).First();
                                if (ReleasedByFinance)
                                {
                                    PaidForCondition = true;
                                }
                                else { PaidForCondition = false; }
                            }
                            else
                            {
                                // Lay-by rows are matched on the trimmed stored invoice number
                                // against IVH.InvoiceNumber as it stands. With no lay-by rows at
                                // all, PaidForCondition stays true.
                                if (db.LayByAgreements.Any(x => x.InvoiceNumber.Trim() == IVH.InvoiceNumber))
                                {
                                    bool CancelledByLayBy = !db.LayByAgreements.Any(x => x.InvoiceNumber.Trim() == IVH.InvoiceNumber && x.TransCancelled == false);
                                    // A cancelled lay-by no longer holds the goods, so the firearm
                                    // may go out once every lay-by is cancelled; an active one
                                    // holds them until its items are released.
                                    if (CancelledByLayBy)
                                    {
                                        PaidForCondition = true;
                                    }
                                    else
                                    {
                                        // The item counts as released when no lay-by row is both
                                        // active and unreleased. For example, with two active
                                        // lay-bys where one has TransItemReleased false, the
                                        // result is false and dispatch is refused.
                                        bool ReleasedByLayBy = !db.LayByAgreements.Any(x => x.InvoiceNumber.Trim() == IVH.InvoiceNumber && x.TransCancelled == false && x.TransItemReleased == false);
                                        if (ReleasedByLayBy)
                                        {
                                            PaidForCondition = true;
                                        }
                                        else { PaidForCondition = false; }
                                    }
                                }
                            }
                        }

                        // When release is allowed, the user still confirms before the dispatch
                        // form opens. It opens with IsDispatched false, the register ID and no
                        // dispatch type.
                        if (PaidForCondition)
                        {
                            DialogResult Dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Dispatch this Firearm?", "Dispatch", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (Dr == DialogResult.Yes)
                            {
                                MelvinixFAC.frmFirearmDispatchN frmFAD = new MelvinixFAC.frmFirearmDispatchN();
                                frmFAD.FaRegId = FARegID;
                                frmFAD.IsDispatched = false;
                                frmFAD.IsFromInvoice = true;
                                frmFAD.FADT = MelvinixFAC.clsFA.FirearmDispatchType.None;
                                frmFAD.ShowDialog();
                            }
                        }
                        else
                        {
                            // One message covers both refusal cases: finance without item release,
                            // and an active lay-by whose items are not released.
                            DevExpress.XtraEditors.XtraMessageBox.Show("This item is financed or on Lay-By. You are not allowed to dispatch it!", "Dispatch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the serial and customer information label only when the invoice has serial lines.
        /// With none, the click does nothing.
        /// </summary>
        private void btnPrintSerCustInfo_Click(object sender, EventArgs e)
        {
            if (SerLines.Count > 0)
            {
                PrintSerialInfoLabel();
            }
        }

        /// <summary>
        /// Lets the user choose a new salesperson for this invoice in a separate dialog. The
        /// invoice is reloaded afterwards whatever the dialog did.
        /// </summary>
        private void btnChangeSalesman_Click(object sender, EventArgs e)
        {
            frmChangeSalesPersonN CSP = new frmChangeSalesPersonN();
            CSP.CurrentSalesPerson = IVH.Salesman;
            CSP.TransactionNumber = IVH.InvoiceNumber;
            CSP.IsInvoice = true;
            CSP.ShowDialog();

            ExistingInvoice(IVH.InvoiceNumber); //Refresh the Information
        }

        /// <summary>
        /// Dispatches every firearm on the invoice through one form. It runs only when the firearm
        /// module is licensed, the invoice holds firearms (isFirearm) and it is wholesale. For
        /// other invoices the click does nothing and shows no message.
        /// </summary>
        private void btnDispatchAll_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                if (isFirearm && IVH.IsWholesale == true)
                {
                    DialogResult DR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (DR == DialogResult.Yes)
                    {
                        MelvinixFAC.frmDispatchInvoiceFirearms frm = new MelvinixFAC.frmDispatchInvoiceFirearms();
                        frm.InvoiceNumber = IVH.InvoiceNumber;
                        // The invoice date passed on is the header's ClosedDate.
                        // Convert.ToDateTime on a null value gives DateTime.MinValue.
                        frm.InvoiceDate = Convert.ToDateTime(IVH.ClosedDate);
                        frm.CustomerNumber = IVH.CustomerNumber;
                        frm.ShowDialog();
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the Order Number text box straight to the database after confirmation. It uses a
        /// new short-lived data context, which hides the form's db field inside the using block.
        /// </summary>
        private void btnUpdateOrderNumber_Click(object sender, EventArgs e)
        {
            DialogResult DR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Update Order Number?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (DR == DialogResult.Yes)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // ExecuteCommand turns {0} and {1} into SQL parameters. Both values are
                    // trimmed, and the row is matched on the trimmed invoice number. The bound
                    // header is not reloaded, so IVH keeps its old OrderNumber until the invoice
                    // is next loaded.
                    db.ExecuteCommand("UPDATE InvoiceHeader set OrderNumber = {0} WHERE InvoiceNumber = {1}", txtOrderNumber.Text.Trim(), IVH.InvoiceNumber.Trim());
                }
            }
        }

        /// <summary>
        /// Works the same way as the order number update, but for the VAT number field, taken from
        /// txtVATNo.
        /// </summary>
        private void btnUpdateVATNumber_Click(object sender, EventArgs e)
        {
            DialogResult DR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Update VAT Number?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (DR == DialogResult.Yes)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    db.ExecuteCommand("UPDATE InvoiceHeader set VATNumber = {0} WHERE InvoiceNumber = {1}", txtVATNo.Text.Trim(), IVH.InvoiceNumber.Trim());
                }
            }
        }

        /// <summary>
        /// Starts or shows finance for the invoice. The client's details must be complete and the
        /// ID number valid. If an accepted quote on a live contract already exists, that quote is
        /// shown. Otherwise the deposit is checked and a new quote form is opened, adding a
        /// processing fee line first when one is required.
        /// </summary>
        private void btnFinance_Click(object sender, EventArgs e)
        {
            if (!MiraLin.Classes.InvoiceClass.CheckClientDetailForFinance(IVH.CustomerNumber))
            {
                XtraMessageBox.Show("Your client detail is not complete!!.\n\nPlease make sure that ALL physical address fields, Name, Surname, Initials, ID number, Cell number and Email address details are available.", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (!MiraLin.Classes.InvoiceClass.IsClientIDValid(IVH.CustomerNumber))
                {
                    XtraMessageBox.Show("Client ID number is not a valid ID Number! Please verify the ID number", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    PFFinance pf = new PFFinance();
                    MelvinixDataContext fdb = new MelvinixDataContext();
                    // An existing non-cancelled, accepted quote takes priority. Its first matching
                    // row supplies the quote and loan application IDs for the view form.
                    if (fdb.PFFinances.Any(x => x.ContractCancelled == false && x.QuoteAccepted == true && x.InvoiceNumber == IVH.InvoiceNumber))
                    {
                        pf = fdb.PFFinances.Where(x => x.ContractCancelled == false && x.QuoteAccepted == true && x.InvoiceNumber == IVH.InvoiceNumber).FirstOrDefault();

                        MelvinixFinance.frmViewQuote frm = new MelvinixFinance.frmViewQuote();
                        frm.QuoteId = pf.ID;
                        frm.LoanApplicationId = pf.LoanApplicationID;
                        frm.PF = pf;
                        frm.CustomerNumber = IVH.CustomerNumber;
                        frm.ShowDialog();
                    }
                    else
                    {
                        //check if the deposit is paid
                        if (!melvinix.PubClass.LayByM)
                        {
                            List<InvoiceLine> List = (bsInvoiceLine.List.OfType<InvoiceLine>()).ToList();
                            // A line with part number "PFProcFee" means the processing fee is
                            // already on the invoice.
                            bool ProcFeeItemAvailable = List.Any(x => x.PartNumber == "PFProcFee");
                            double[] DepPercentages = MelvinixFinance.clsPFGeneral.GetDepositPercentages();
                            double[] ProcPercentages = MelvinixFinance.clsPFGeneral.GetProcessingPercentages();
                            bool[] ProcessingFeeOptions = MelvinixFinance.clsPFGeneral.GetProcessingFeeOptions();

                            // When the fee line is present, fee option [1] is set and fee
                            // percentage [0] is above zero, the fee share is taken off the
                            // inclusive total before the deposit is worked out. For example,
                            // inclusive 1000 at 5% gives 1000 - 50 = 950. In every other case the
                            // full inclusive total is used.
                            double UserProcAmount = (ProcFeeItemAvailable && ProcessingFeeOptions[1] && ProcPercentages[0] > 0) ? (double)((double)IVH.Inclusive.Value) - ((double)((double)IVH.Inclusive.Value) * (ProcPercentages[0] / 100)) : (double)IVH.Inclusive.Value;

                            // The minimum deposit is deposit percentage [1] of that amount,
                            // rounded to cents. For example, 950 at 10% gives 95.00, so a deposit
                            // of 90 is refused.
                            double MinimumDeposit = Math.Round(UserProcAmount * DepPercentages[1] / 100, 2);

                            double TotalPaid = IVH.Deposit;
                            if (TotalPaid < MinimumDeposit)
                            {
                                XtraMessageBox.Show("Minimum Deposit Required is - R " + MinimumDeposit.ToString("N2") + ". Please make sure Client pays the minimum Required Deposit before Finance can continue. ", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // When the fee applies but no fee line exists yet, the user must
                                // accept the fee percentage. The fee line is then inserted and the
                                // invoice reloaded, so the quote sees the new inclusive total.
                                // Answering No opens no quote.
                                if (!ProcFeeItemAvailable && ProcessingFeeOptions[1] == true && ProcPercentages[0] > 0)
                                {
                                    DialogResult DRP = XtraMessageBox.Show("PLEASE NOTE: A " + ProcPercentages[0].ToString() + "% Processing Fee will be added to the invoice! Do you want to continue?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    if (DRP == DialogResult.Yes)
                                    {
                                        MelvinixFinance.clsTransactions.InsertPFProcessingFeeInInvoice(IVH.InvoiceNumber); //Insert the Processing Fee

                                        ExistingInvoice(IVH.InvoiceNumber);

                                        // Both branches open the same quote form with QuoteOnly
                                        // false, passing the header itself as INV. The invoice is
                                        // reloaded after the quote form closes.
                                        MelvinixFinance.frmQuote Quote = new MelvinixFinance.frmQuote();
                                        Quote.Deposit = IVH.Deposit;
                                        Quote.InvoiceAmount = (double)IVH.Inclusive;
                                        Quote.Invoicenumber = IVH.InvoiceNumber;
                                        Quote.CustomerNumber = IVH.CustomerNumber;
                                        Quote.INV = IVH;
                                        Quote.IsFromInvoice = true;
                                        Quote.ISFromClient = true;
                                        Quote.QuoteOnly = false;
                                        Quote.ShowDialog();
                                        ExistingInvoice(IVH.InvoiceNumber);
                                    }
                                }
                                else
                                {
                                    MelvinixFinance.frmQuote Quote = new MelvinixFinance.frmQuote();
                                    Quote.Deposit = IVH.Deposit;
                                    Quote.InvoiceAmount = (double)IVH.Inclusive;
                                    Quote.Invoicenumber = IVH.InvoiceNumber;
                                    Quote.CustomerNumber = IVH.CustomerNumber;
                                    Quote.INV = IVH;
                                    Quote.IsFromInvoice = true;
                                    Quote.ISFromClient = true;
                                    Quote.QuoteOnly = false;
                                    Quote.ShowDialog();
                                    ExistingInvoice(IVH.InvoiceNumber);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the payment form in deposit mode for this invoice, passing on the credit-exchange
        /// fields already held by the form and RequiredDeposit. The invoice is reloaded afterwards
        /// so the new deposit shows.
        /// </summary>
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            //Pass the invoice to the payment form
            frmPaymentC Pay = new frmPaymentC();
            Pay.PaymentFrom = clsPaymentProcessing.PaymentFrom.Invoice;
            Pay.IsCreditExchange = IsCreditExchange;
            Pay.CreditExchangeInvoiceNumber = CreditExchangeInvoiceNumber;
            Pay.CreditExchangeInvoicePaymentMethod = CreditExchangeInvoicePaymentMethod;
            Pay.CreditExchangeNumber = CreditExchangeNumber;
            Pay.InvoiceNumber = IVH.InvoiceNumber;
            Pay.CustomerNumber = IVH.CustomerNumber;
            // Maps the header's payment type text to the payment form's enum. "Cash" and "Account"
            // map to Cash and CreditAccount, "Terms" maps to Terms, and any other text, such as
            // "COD", falls back to Cash.
            Pay.InvoicePaymentType = (IVH.PaymentType == "Cash") ? clsPaymentProcessing.InvoiceTypePayment.Cash : (IVH.PaymentType == "Account") ? clsPaymentProcessing.InvoiceTypePayment.CreditAccount : (IVH.PaymentType == "Terms") ? clsPaymentProcessing.InvoiceTypePayment.Terms : clsPaymentProcessing.InvoiceTypePayment.Cash;
            Pay.PType = clsPaymentProcessing.PaymentTypePayment.AccPayment;
            Pay.IsDeposit = true;
            Pay.RequiredDeposit = RequiredDeposit;
            Pay.ShowDialog(); //Show the Payment Form

            ExistingInvoice(IVH.InvoiceNumber);
        }

        /// <summary>
        /// Opens a quote in quote-only mode (QuoteOnly true), which the full finance path above
        /// does not do. No client-detail or deposit checks run first, and the invoice is not
        /// reloaded afterwards.
        /// </summary>
        private void btnFinanceQuote_Click(object sender, EventArgs e)
        {
            List<InvoiceLine> List = (bsInvoiceLine.List.OfType<InvoiceLine>()).ToList(); //Get the invoice line data to pass on.
            MelvinixFinance.frmQuote Quote = new MelvinixFinance.frmQuote();
            Quote.Deposit = IVH.Deposit;
            Quote.InvoiceAmount = (double)IVH.Inclusive;
            Quote.Invoicenumber = IVH.InvoiceNumber;
            // The first line's description is used; an invoice with no lines gets an empty one.
            Quote.ItemDescription = List.Count > 0 ? List[0].Description : string.Empty;
            Quote.CustomerNumber = IVH.CustomerNumber;
            Quote.IsFromInvoice = true;
            Quote.ISFromClient = true;
            Quote.QuoteOnly = true;
            Quote.ShowDialog();
        }

        /// <summary>
        /// Repeats the firearm-document action last chosen from the drop-down, which needs the
        /// firearm module licence. IsPrint true prints and adds a customer note; false sends the
        /// documents by e-mail.
        /// </summary>
        private void ddbtnPrintMail_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                if (IsPrint)
                {
                    string Notes;
                    // With more than two serial lines the batch form handles the documents. Two or
                    // fewer go through the preview handler.
                    if (SerLines.Count > 2)
                    {
                        MelvinixFAC.frmSAPS271Batch frmBatch = new MelvinixFAC.frmSAPS271Batch();
                        frmBatch.INVH = IVH;
                        frmBatch.ShowDialog();
                    }
                    else
                    {
                        bbtnPreviewSAPS271_ItemClick(null, null);
                    }
                    Notes = string.Empty;
                    // The note has the form "<now>: <user> : SAPS271 printed for Invoice -
                    // <number>". It is prefixed with "\r\n" before UpdateCustNotes stores it
                    // against the customer.
                    Notes = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 printed for Invoice - " + IVH.InvoiceNumber;
                    Notes = "\r\n" + Notes;
                    MelvinixDataLib.CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, Notes);
                }
                else
                {
                    //Send by e-Mail
                    bbtnEMailSAPS_ItemClick(null, null);
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chosen from the drop-down menu. It sets the button caption and IsPrint, so later clicks
        /// on the drop-down button print again. It then prints the documents with false as the
        /// second argument and adds a printed note to the customer.
        /// </summary>
        private void bbtnPrintSAPS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnFADocumentation.Text = "Print SAPS Documents";
            IsPrint = true;

            MelvinixFAC.clsSAPS271.PrintSAPSDocuments(IVH.InvoiceNumber, false);

            //Update the customer comments/notes
            string Notes = string.Empty;
            Notes = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 printed for Invoice - " + IVH.InvoiceNumber;
            Notes = "\r\n" + Notes;
            MelvinixDataLib.CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, Notes);
            // GetTotalMemory(true) waits for a garbage collection before returning. Its result is
            // not used.
            GC.GetTotalMemory(true);
        }

        /// <summary>
        /// Works like the print item, but sets IsPrint false, e-mails the documents to the
        /// invoice's customer and records an "email sent" note instead.
        /// </summary>
        private void bbtnEMailSAPS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnFADocumentation.Text = "e-Mail  SAPS Documents";
            IsPrint = false;

            MelvinixFAC.clsSAPS271.EMailSAPSDocuments(IVH.InvoiceNumber, IVH.CustomerNumber);

            //Update the customer comments/notes
            string Notes = string.Empty;
            Notes = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 email sent for Invoice - " + IVH.InvoiceNumber;
            Notes = "\r\n" + Notes;
            MelvinixDataLib.CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, Notes);
            GC.GetTotalMemory(true);
        }

        /// <summary>
        /// Needs the job card module licence. If the invoice already has a job number, that job
        /// card opens non-modally. Otherwise, after confirmation, a new job card is created from
        /// the invoice's number, customer and notes.
        /// </summary>
        private void btnOpenJob_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.JobCardM)
            {
                if (IVH.JobNumber != string.Empty)
                {
                    MelvinixJC.frmJobCardN JC = new MelvinixJC.frmJobCardN();
                    JC.sJobNumber = IVH.JobNumber;
                    JC.Show();
                }
                else
                {
                    DialogResult DR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to create a new Jobcard from this invoice?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (DR == DialogResult.Yes)
                    {
                        MelvinixJC.JCClass.CheckM21Status();
                        MelvinixJC.frmNewJobCardN JCN = new MelvinixJC.frmNewJobCardN();
                        JCN.IsFromInvoice = true;
                        JCN.iInvoiceNumber = IVH.InvoiceNumber;
                        JCN.iCustomerNumber = IVH.CustomerNumber;
                        JCN.InvoiceNotes = IVH.Notes;
                        JCN.ShowDialog();
                        // Only a saved job card links back. The job number is set on IVH and
                        // written directly to the header row through FDB, so the link holds even
                        // if the header is never submitted.
                        if (JCN.IsSaved == true)
                        {
                            IVH.JobNumber = JCN.sJobNumber;
                            FDB.ExecuteCommand("UPDATE InvoiceHeader set JobNumber  = {0} WHERE InvoiceNumber  = {1}", JCN.sJobNumber, IVH.InvoiceNumber);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Jobcard Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrintCosting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These three handlers each prepare a beak form for their button when the mouse enters it.
        /// </summary>
        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            EnsurePrintShowBeakForm();
        }

        private void btnPreview_MouseEnter(object sender, EventArgs e)
        {
            EnsurePreviewShowBeakForm();
        }

        private void btnMail_MouseEnter(object sender, EventArgs e)
        {
            EnsureEMailShowBeakForm();
        }

        /// <summary>
        /// Prints the delivery note for the current invoice number, with false as the second
        /// argument, as in the print menu item.
        /// </summary>
        private void btnDeliveryNote_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.CustomerInvoice.PrintDeliveryNote(IVH.InvoiceNumber, false);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            //Open help chm file for Sales and Sales - Credit
            if (IType == InvoiceType.CashInvoice)
            {
                string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                Help.ShowHelp(this, "file://" + path + "\\MELVINIX USER MANUAL.chm", HelpNavigator.Topic, "2222CashInvoice.htm");
            }
            else
            {
                string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                Help.ShowHelp(this, "file://" + path + "\\MELVINIX USER MANUAL.chm", HelpNavigator.Topic, "2221AccountInvoice.htm");
            }
        }

        /// <summary>
        /// Sets the same caption and IsPrint as the print item. More than two serial lines go to
        /// the batch form; otherwise the documents are printed with true as the second argument. In
        /// both cases a printed note is added to the customer.
        /// </summary>
        private void bbtnPreviewSAPS271_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnFADocumentation.Text = "Print SAPS Documents";
            IsPrint = true;
            if (SerLines.Count > 2)
            {
                MelvinixFAC.frmSAPS271Batch frmBatch = new MelvinixFAC.frmSAPS271Batch();
                frmBatch.INVH = IVH;
                frmBatch.ShowDialog();
            }
            else
            {
                MelvinixFAC.clsSAPS271.PrintSAPSDocuments(IVH.InvoiceNumber, true);
            }

            //Update the customer comments/notes
            string Notes = string.Empty;
            Notes = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 printed for Invoice - " + IVH.InvoiceNumber;
            Notes = "\r\n" + Notes;
            MelvinixDataLib.CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, Notes);
            GC.GetTotalMemory(true);
        }
    }
}
