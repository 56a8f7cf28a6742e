/*
 * Button and menu handlers on the invoice form that act on the loaded invoice header IVH, the
 * invoice lines in bsInvoiceLine and the serial list SerLines. Most handlers read IVH, open a
 * modal form (dispatch, quote, payment, lay-by, job card, date picker, discount) and then call
 * ExistingInvoice with the same invoice number once that form closes. Several handlers write
 * straight to the database with parameterised SQL rather than through IVH. Module flags and user
 * rights in melvinix.PubClass gate the firearm, financing, lay-by, job card and date actions. The
 * SAPS271 print, preview and e-mail items share the IsPrint flag and the caption of
 * btnFADocumentation, so the main documentation button repeats whichever action was chosen last,
 * and the lay-by check stores RequiredDeposit, which the deposit button later passes to the
 * payment form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using MelvinixDataLib;
using MelvinixFAC;
using MelvinixFinance;
using MelvinixLayBy;
using MelvinixPrinting;
using MelvinixPrinting.Classes;
using MelvinixShared;
using MiraLin.Classes;
using melvinix;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm
    {
        /// <summary>
        /// Dispatches the firearm on the selected serial row once it is confirmed not yet
        /// dispatched and finance or lay-by terms let it leave. A row already marked dispatched
        /// does nothing, and any exception ends the handler without a message because the catch is
        /// empty.
        /// </summary>
        private void bbtnDispFirearm_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                try
                {
                    // FARegID links the serial grid row to FIREARMSALL.ID; SelectedRow is the grid
                    // row handle used for both cells read in this handler.
                    int FARegID = Convert.ToInt32(gridVSerial.GetRowCellValue(SelectedRow, "FARegID"));

                    if (!db.FIREARMSALLs.Where(x => x.ID == FARegID).Select(x => x.Dispatched).FirstOrDefault().Value)
                    {
                        FirearmsDL.GetFARegNum(gridVSerial.GetRowCellValue(SelectedRow, "SerialNumber").ToString(), FARegID);
                        // Dispatch is allowed by default and stays allowed when the financing
                        // module is off or the invoice has neither a live finance contract nor a
                        // lay-by agreement.
                        bool AllowdDispatch = true;

                        if (melvinix.PubClass.MelvinixFinancingM)
                        {
                            // A live (not cancelled) finance contract decides first: dispatch then
                            // depends only on the AllowItemRelease flag of the first live PFFinances
                            // row for the invoice.
                            if (db.PFFinances.Any(x => x.InvoiceNumber == IVH.InvoiceNumber && x.ContractCancelled == false))
                            {
                                if (db.PFFinances.Where(x => x.InvoiceNumber == IVH.InvoiceNumber && x.ContractCancelled == false).Select(x => x.AllowItemRelease).First())
                                {
                                    AllowdDispatch = true;
                                }
                                else
                                {
                                    AllowdDispatch = false;
                                }
                            }
                            else
                            {
                                // The lay-by check runs only when there is no live finance
                                // contract, and only inside the financing-module branch. The
                                // stored invoice number is trimmed before comparing, so padded
                                // values still match.
                                if (db.LayByAgreements.Any(x => x.InvoiceNumber.Trim() == IVH.InvoiceNumber))
                                {
                                    // Dispatch is permitted when every lay-by is cancelled or
                                    // has its item released; any active, unreleased lay-by
                                    // blocks it.
                                    if (!db.LayByAgreements.Any(x => x.InvoiceNumber.Trim() == IVH.InvoiceNumber && x.TransCancelled == false))
                                    {
                                        AllowdDispatch = true;
                                    }
                                    else if (!db.LayByAgreements.Any(x => x.InvoiceNumber.Trim() == IVH.InvoiceNumber && x.TransCancelled == false && x.TransItemReleased == false))
                                    {
                                        AllowdDispatch = true;
                                    }
                                    else
                                    {
                                        AllowdDispatch = false;
                                    }
                                }
                            }
                        }

                        if (AllowdDispatch)
                        {
                            if (XtraMessageBox.Show("Continue to Dispatch this Firearm?", "Dispatch", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                // The dispatch form is given the invoice dispatch type and opened
                                // modally, so the handler waits for it to close.
                                var DspForm = new frmFirearmDispatchN();
                                DspForm.FaRegId = FARegID;
                                DspForm.IsDispatched = false;
                                DspForm.IsFromInvoice = true;
                                DspForm.FADT = clsFA.FirearmDispatchType.Invoice;
                                DspForm.ShowDialog();
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show("This item is financed or on Lay-By. You are not allowed to dispatch it!", "Dispatch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        }
                    }
                }
                catch (Exception) { }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #region Initial Methods
        private void btnPrintSerCustInfo_Click(object sender, EventArgs e)
        {
            // Label printing runs only when the invoice has at least one serial line.
            if (SerLines.Count > 0)
            {
                PrintSerialInfoLabel();
            }
        }
        private void btnChangeSalesman_Click(object sender, EventArgs e)
        {
            var frm = new frmChangeSalesPersonN();
            frm.CurrentSalesPerson = IVH.Salesman;
            frm.TransactionNumber = IVH.InvoiceNumber;
            frm.IsInvoice = true;
            frm.ShowDialog();

            // ExistingInvoice runs for the same invoice after the dialog closes, whatever the
            // dialog did.
            ExistingInvoice(IVH.InvoiceNumber);
        }
        private void btnDispatchAll_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                // Batch dispatch needs a firearm invoice that is also wholesale; any other invoice
                // ends the click with no message.
                if (isFirearm && IVH.IsWholesale)
                {
                    if (XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        var frm = new frmDispatchInvoiceFirearms();
                        frm.InvoiceNumber = IVH.InvoiceNumber;
                        // The date handed over is ClosedDate, which btnChangeInvoiceDate_Click
                        // also rewrites, so a changed invoice date reaches this form too.
                        frm.InvoiceDate = Convert.ToDateTime(IVH.ClosedDate);
                        frm.CustomerNumber = IVH.CustomerNumber;
                        frm.ShowDialog();
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void btnUpdateOrderNumber_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Update Order Number?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                using (var FDB = new MelvinixDataContext())
                {
                    // ExecuteCommand sends {0} and {1} as SQL parameters. Only the database row is
                    // written: IVH is not touched and the invoice is not reloaded here. The WHERE
                    // compares against the trimmed invoice number.
                    FDB.ExecuteCommand("UPDATE InvoiceHeader set OrderNumber = {0} WHERE InvoiceNumber = {1}", txtOrderNumber.Text.Trim(), IVH.InvoiceNumber.Trim());
                }
            }
        }
        private void btnUpdateVATNumber_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Update VAT Number?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                using (var FDB = new MelvinixDataContext())
                {
                    // Same pattern as the order number update: trimmed text, parameterised
                    // command, IVH left unchanged.
                    FDB.ExecuteCommand("UPDATE InvoiceHeader set VATNumber = {0} WHERE InvoiceNumber = {1}", txtVATNo.Text.Trim(), IVH.InvoiceNumber.Trim());
                }
            }
        }
        /// <summary>
        /// Opens finance for the invoice: an accepted live quote is shown, otherwise a new quote
        /// may start once the deposit and processing-fee rules pass. Both client checks run first
        /// and each returns with its own message.
        /// </summary>
        private void btnFinance_Click(object sender, EventArgs e)
        {
            if (!InvoiceClass.CheckClientDetailForFinance(IVH.CustomerNumber))
            {
                XtraMessageBox.Show("Your client detail is not complete!!.\n\nPlease make sure that ALL physical address fields, Name, Surname, Initials, ID number, Cell number and Email address details are available.", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (!InvoiceClass.IsClientIDValid(IVH.CustomerNumber))
            {
                XtraMessageBox.Show("Client ID number is not a valid ID Number! Please verify the ID number", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            PFFinance pf = new PFFinance();
            var db = new MelvinixDataContext();
            // A quote counts only when it is accepted and its contract is not cancelled; the first
            // such row is the one shown.
            if (db.PFFinances.Any(x => x.ContractCancelled == false && x.QuoteAccepted == true && x.InvoiceNumber == IVH.InvoiceNumber))
            {
                pf = db.PFFinances.Where(x => x.ContractCancelled == false && x.QuoteAccepted == true && x.InvoiceNumber == IVH.InvoiceNumber).FirstOrDefault();
                var frm = new frmViewQuote();
                frm.QuoteId = pf.ID;
                frm.LoanApplicationId = pf.LoanApplicationID;
                frm.PF = pf;
                frm.CustomerNumber = IVH.CustomerNumber;
                frm.ShowDialog();
            }
            else
            {
                // New finance quotes are offered only when the lay-by module is not licensed; with
                // it licensed and no accepted quote, the click does nothing.
                if (!melvinix.PubClass.LayByM)
                {
                    var List = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

                    // A line with part number PFProcFee shows that the processing fee is already
                    // on this invoice.
                    var isFinanced = List.Any(x => x.PartNumber == "PFProcFee");

                    var DepPers = clsPFGeneral.GetDepositPercentages();
                    var ProcPers = clsPFGeneral.GetProcessingPercentages();
                    var ProcOps = clsPFGeneral.GetProcessingFeeOptions();
                    // The minimum deposit is the deposit percentage (second element of DepPers) of
                    // the invoice total. When the fee line is already present, the second fee
                    // option is on and the fee percentage (first element of ProcPers) is above
                    // zero, that percentage is first taken off the total. Example: total 10,000,
                    // fee 5, deposit 10 gives (10,000 − 500) × 0.10 = 950.00; without the fee line
                    // the same figures give 1,000.00.
                    var MinDeposit = Math.Round(((double)(isFinanced && ProcOps[1] && ProcPers[0] > 0 ? IVH.Inclusive.Value - ((IVH.Inclusive.Value) * (decimal)(ProcPers[0] / 100)) : IVH.Inclusive.Value) * (DepPers[1] / 100)), 2);
                    if (IVH.Deposit < MinDeposit)
                    {
                        XtraMessageBox.Show("Minimum Deposit Required is - R " + MinDeposit.ToString("N2") + ". Please make sure Client pays the minimum Required Deposit before Finance can continue. ", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // When the fee applies but is not yet on the invoice, the user must accept it
                    // first; answering No opens no quote.
                    if (!isFinanced && (ProcOps[1] && ProcPers[0] > 0))
                    {
                        if (XtraMessageBox.Show("PLEASE NOTE: A " + ProcPers[0].ToString() + "% Processing Fee will be added to the invoice! Do you want to continue?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // The fee line is inserted and ExistingInvoice runs before the quote's
                            // deposit and amount are read from IVH, so the quote receives them
                            // after the insert.
                            clsTransactions.InsertPFProcessingFeeInInvoice(IVH.InvoiceNumber);
                            ExistingInvoice(IVH.InvoiceNumber);

                            var Quote = new frmQuote();
                            Quote.Deposit = IVH.Deposit;
                            Quote.InvoiceAmount = IVH.Inclusive.Value;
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
                        // Reached when the fee is already on the invoice or no fee is configured;
                        // the quote opens directly with the current deposit and total.
                        var Quote = new frmQuote();
                        Quote.Deposit = IVH.Deposit;
                        Quote.InvoiceAmount = IVH.Inclusive.Value;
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
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            var frm = new frmPaymentN();
            frm.PaymentFrom = clsPaymentProcessing.PaymentFrom.InvoiceCash;
            frm.IsCreditExchange = IsCreditExchange;
            frm.CreditExchangeInvoiceNumber = CreditExchangeInvoiceNumber;
            frm.CreditExchangeInvoicePaymentMethod = CreditExchangeInvoicePaymentMethod;
            frm.CreditExchangeNumber = CreditExchangeNumber;
            frm.InvoiceNumber = IVH.InvoiceNumber;
            frm.CustomerNumber = IVH.CustomerNumber;
            // Maps the header's payment type text: "Cash", "Account" and "Terms" map to their enum
            // values, and any other text, null included, falls back to Cash.
            frm.InvoicePaymentType = IVH.PaymentType == "Cash" ? clsPaymentProcessing.InvoiceTypePayment.Cash : (IVH.PaymentType == "Account" ? clsPaymentProcessing.InvoiceTypePayment.Account : (IVH.PaymentType == "Terms" ? clsPaymentProcessing.InvoiceTypePayment.Terms : clsPaymentProcessing.InvoiceTypePayment.Cash));
            frm.PType = clsPaymentProcessing.PaymentTypePayment.Deposit;
            frm.IsDeposit = true;
            // RequiredDeposit holds whatever the last lay-by deposit check on this form stored; if
            // that check has not run, it keeps its earlier value.
            frm.RequiredDeposit = RequiredDeposit;
            frm.ShowDialog();
            frm.Dispose();

            ExistingInvoice(IVH.InvoiceNumber);
        }
        #endregion

        #region Print, Email and Process Methods
        private void btnFinanceQuote_Click(object sender, EventArgs e)
        {
            // The item description comes from the first invoice line; an invoice with no lines
            // yet opens the quote with an empty description.
            var InvList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
            var frm = new frmQuote();
            frm.Deposit = IVH.Deposit;
            frm.InvoiceAmount = IVH.Inclusive.Value;
            frm.Invoicenumber = IVH.InvoiceNumber;
            frm.ItemDescription = InvList.Count > 0 ? InvList[0].Description : string.Empty;
            frm.CustomerNumber = IVH.CustomerNumber;
            frm.IsFromInvoice = true;
            frm.ISFromClient = true;
            frm.QuoteOnly = true;
            frm.ShowDialog();

        }
        /// <summary>
        /// Repeats the last SAPS271 action picked from the drop-down: IsPrint true prints, false
        /// e-mails.
        /// </summary>
        private void ddbtnPrintMail_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                if (IsPrint)
                {
                    // More than two serial lines go through the batch form; two or fewer go
                    // through the preview handler, called with null sender and arguments.
                    if (SerLines.Count > 2)
                    {
                        var SAPSBatch = new frmSAPS271Batch();
                        SAPSBatch.INVH = IVH;
                        SAPSBatch.ShowDialog();
                    }
                    else
                    {
                        bbtnPreviewSAPS271_ItemClick(null, null);
                    }

                    // Logs the print in the customer's notes as "<time>: <user> : SAPS271 printed
                    // for Invoice - <number>", with vbCrLf in front so the entry starts on a new
                    // line.
                    string strNotes = string.Empty;
                    strNotes = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 printed for Invoice - " + IVH.InvoiceNumber;
                    strNotes = Globals.vbCrLf + strNotes;
                    CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, strNotes);
                }
                else
                {
                    bbtnEMailSAPS_ItemClick(null, null);
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void bbtnPrintSAPS_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Choosing this item sets the caption and IsPrint, so later clicks of the main button
            // print again. PrintSAPSDocuments gets false here and true from the preview handler.
            btnFADocumentation.Text = "Print SAPS Documents";
            IsPrint = true;
            clsSAPS271.PrintSAPSDocuments(IVH.InvoiceNumber, false);
            string strNotes = string.Empty;
            strNotes = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 printed for Invoice - " + IVH.InvoiceNumber;
            strNotes = Globals.vbCrLf + strNotes;
            CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, strNotes);

            // GetTotalMemory(true) forces a garbage collection before returning; the returned size
            // is not used.
            GC.GetTotalMemory(true);
        }

        private void bbtnEMailSAPS_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Choosing e-mail sets IsPrint to false, so the main button e-mails until a print item
            // is chosen again.
            btnFADocumentation.Text = "e-Mail  SAPS Documents";
            IsPrint = false;
            clsSAPS271.EMailSAPSDocuments(IVH.InvoiceNumber, IVH.CustomerNumber);
            string strNotes = string.Empty;
            strNotes = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 email sent for Invoice - " + IVH.InvoiceNumber;
            strNotes = Globals.vbCrLf + strNotes;
            CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, strNotes);

  
            GC.GetTotalMemory(true);
        }
       
        private void btnOpenJob_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.JobCardM)
            {
                // A non-empty JobNumber opens that job card without blocking the invoice form;
                // otherwise a new job card can be created from the invoice.
                if (IVH.JobNumber != string.Empty)
                {
                    var open = AppNavigation.CreateJobCard();
                    open.sJobNumber = IVH.JobNumber;
                    open.Show();
                }
                else
                {
                    if (XtraMessageBox.Show("Continue to create a new Jobcard from this invoice?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // CheckM21Status runs before the new job card form is created.
                        JobCardLinksDL.CheckM21Status();
                        var open = AppNavigation.CreateNewJobCard();
                        open.IsFromInvoice = true;
                        open.iInvoiceNumber = IVH.InvoiceNumber;
                        open.iCustomerNumber = IVH.CustomerNumber;
                        open.InvoiceNotes = IVH.Notes;
                        open.ShowDialog();

                        // The job number is written to both IVH and the InvoiceHeader row only
                        // when the job card reports it was saved; closing it unsaved leaves the
                        // invoice unlinked.
                        if (open.IsSaved)
                        {
                            IVH.JobNumber = open.sJobNumber;
                            FDB.ExecuteCommand("UPDATE InvoiceHeader set JobNumber  = {0} WHERE InvoiceNumber  = {1}", open.sJobNumber, IVH.InvoiceNumber);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Jobcard Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void btnPrintCosting_Click(object sender, EventArgs e)
        {

        }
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
        private void btnDeliveryNote_Click(object sender, EventArgs e)
        {
            CustomerInvoice.PrintDeliveryNote(IVH.InvoiceNumber, false);
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Cash invoices open the cash invoice help topic; every other invoice type falls to
            // the account invoice topic. The help file path is built from the executable's folder.
            switch (IType)
            {
                case InvoiceType.CashInvoice:
                    {
                        string CurrentPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                        Help.ShowHelp(this, "file://" + CurrentPath + "\\MELVINIX USER MANUAL.chm", HelpNavigator.Topic, "2222CashInvoice.htm");
                        break;
                    }
                default:
                    {
                        string CurrentPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                        Help.ShowHelp(this, "file://" + CurrentPath + "\\MELVINIX USER MANUAL.chm", HelpNavigator.Topic, "2221AccountInvoice.htm");
                        break;
                    }
            }
        }
        /// <summary>
        /// Serves both its own menu item and ddbtnPrintMail_Click, which passes null for sender and
        /// arguments.
        /// </summary>
        private void bbtnPreviewSAPS271_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnFADocumentation.Text = "Print SAPS Documents";
            IsPrint = true;
            if (SerLines.Count > 2)
            {
                var SAPSBatch = new frmSAPS271Batch();
                SAPSBatch.INVH = IVH;
                SAPSBatch.ShowDialog();
            }
            else
            {
                clsSAPS271.PrintSAPSDocuments(IVH.InvoiceNumber, true);
            }
            string strNotes = string.Empty;
            strNotes = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : SAPS271 printed for Invoice - " + IVH.InvoiceNumber;
            strNotes = Globals.vbCrLf + strNotes;
            CustomerCommDL.UpdateCustNotes(IVH.CustomerNumber, strNotes);
            GC.GetTotalMemory(true);
            
        }
        #endregion

        #region Open Transaction Methods
        /// <summary>
        /// Views an active lay-by for the invoice or, after the deposit check, starts a new
        /// agreement. The client detail and ID checks are the same ones the finance button runs.
        /// </summary>
        private void btnLayBy_Click(object sender, EventArgs e)
        {
            if (!InvoiceClass.CheckClientDetailForFinance(IVH.CustomerNumber))
            {
                XtraMessageBox.Show("Your client detail is not complete!!.\n\nPlease make sure that ALL physical address fields, Name, Surname, Initials, ID number, Cell number and Email address details are available.", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (!InvoiceClass.IsClientIDValid(IVH.CustomerNumber))
            {
                XtraMessageBox.Show("Client ID number is not a valid ID Number! Please verify the ID number", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MelvinixDataContext db = new MelvinixDataContext();
            LayByAgreement LB;
            // An existing agreement counts only when it is not cancelled and its LayById is
            // non-zero. It opens modelessly, unlike the new-agreement form.
            if (db.LayByAgreements.Any(x => x.InvoiceNumber == IVH.InvoiceNumber && x.TransCancelled == false && x.LayById != 0))
            {
                LB = new LayByAgreement();
                LB = db.LayByAgreements.Where(x => x.InvoiceNumber == IVH.InvoiceNumber && x.TransCancelled == false && x.LayById != 0).FirstOrDefault();
                var frm = new MelvinixLayBy.frmViewAgreement();
                frm.LayById = LB.LayById;
                frm.Show();
            }
            else
            {
                var DepPers = clsLBGeneral.GetDepositPercentages();
                double InvoiceAmmount = (double)IVH.Inclusive.Value;
                // The required deposit is the lay-by deposit percentage of the invoice total,
                // rounded to 2 decimals; e.g. a 4,000 invoice at 20 gives 800.00. It is stored in
                // the RequiredDeposit field, which the deposit button passes to the payment form.
                RequiredDeposit = Math.Round((Convert.ToDouble(InvoiceAmmount) * (DepPers / 100)), 2);
                if (IVH.Deposit < RequiredDeposit)
                {
                    XtraMessageBox.Show("Minimum Deposit Required is - R " + RequiredDeposit.ToString("N2") + ". Please make sure Client pays the minimum Required Deposit before LayBy can continue. ", "LayBy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    var LayBy = new MelvinixLayBy.frmLayByAgreement();
                    LayBy.INV = IVH;
                    LayBy.ShowDialog();
                }
            }
        }
        #endregion

        /// <summary>
        /// Re-dates the invoice, its payments and its invoice journal rows to a chosen date,
        /// subject to a user right, a date check and the posting check.
        /// </summary>
        private void btnChangeInvoiceDate_Click(object sender, EventArgs e)
        {
            if (!melvinix.PubClass.ChangeInvoiceDate)
            {
                XtraMessageBox.Show("You do not have the right to change invoice dates. Ask an administrator to add it to one of your rights groups.", "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (XtraMessageBox.Show("Continue to Change Invoice Date?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                using (var FUDB = new MelvinixDataContext())
                {
                    DateTime SelectedDate;
                    string invoiceNumber;
                    string customerNumber;

                    var frm = new frmSelectDate();
                    frm.ShowDialog();
                    SelectedDate = frm.DateFrom.Date;
                    // An unset DateFrom stops the change before any database work.
                    if (frm.DateFrom == default(DateTime)) { return; }

                    // Today is allowed and any later date is refused; SelectedDate has no time
                    // part, so only calendar days are compared.
                    if (SelectedDate > DateTime.Today)
                    {
                        XtraMessageBox.Show("An invoice cannot be dated in the future.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    invoiceNumber = IVH.InvoiceNumber.Trim();
                    customerNumber = IVH.CustomerNumber;

                    // The query returns 1 only when the AccPostedDocument table exists and holds
                    // an InvoiceHeader row keyed by this invoice number; a posted invoice keeps
                    // its date.
                    var accountingPostedCount = FUDB.ExecuteQuery<int>(
                        @"SELECT CASE WHEN OBJECT_ID('dbo.AccPostedDocument') IS NOT NULL
                            AND EXISTS (SELECT 1 FROM dbo.AccPostedDocument WHERE DocType = 'InvoiceHeader' AND DocKey = {0}) THEN 1 ELSE 0 END",
                        invoiceNumber).Single();
                    if (accountingPostedCount == 1)
                    {
                        XtraMessageBox.Show("This invoice is already posted to the general ledger, so its date can no longer be changed.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // The payment, journal and header updates are passed together to
                    // SharedTransaction.Run, each matching invoice and customer number. Journal
                    // rows are limited to JournalDesc 'Invoice', and the header gets both
                    // InvoiceDate and ClosedDate.
                    SharedTransaction.Run(FUDB, conn =>
                    {
                        FUDB.ExecuteCommand("UPDATE Payment SET PaymentDate = {0} WHERE InvoiceNumber = {1} AND CustomerNumber = {2}", SelectedDate, invoiceNumber, customerNumber);
                        FUDB.ExecuteCommand("UPDATE Journal SET JournalDate = {0} WHERE RefInv = {1} AND Client = {2} AND JournalDesc = 'Invoice'", SelectedDate, invoiceNumber, customerNumber);
                        FUDB.ExecuteCommand("UPDATE InvoiceHeader SET InvoiceDate = {0}, ClosedDate = {0} WHERE InvoiceNumber = {1} AND CustomerNumber = {2}", SelectedDate, invoiceNumber, customerNumber);
                    }, 120);

                    // The audit entry records the new date in yyyy-MM-dd form against the trimmed
                    // invoice number.
                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Record, AuditTrail.ActionType.Change, IVH.InvoiceNumber.Trim(), AuditTrail.ObjectType.Invoice, "", "", "Invoice date changed to " + SelectedDate.ToString("yyyy-MM-dd"), "Invoice");
                }

                // ExistingInvoice runs after the data context above has been disposed.
                ExistingInvoice(IVH.InvoiceNumber.Trim());
            }
        }

        private void bbtnGiveLoyaltyDiscount_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The discount applies to the line current in bsInvoiceLine; the changes below stay on
            // that in-memory line and nothing is saved here.
            var LineObject = (InvoiceLine)bsInvoiceLine.Current;

            var frm = new frmSpecialDiscount();
            frm.INVLine = LineObject;
            frm.IsViewOnly = false;
            frm.InvoiceNumber = IVH.InvoiceNumber;
            frm.CustomerNumber = IVH.CustomerNumber;
            frm.LoyaltyCardNumber = LoyaltyCardNumber;
            frm.iInvoiceMax = iInvoiceMax;
            // IsNew is false only when TransactionClosed is exactly true; false and null both give
            // true.
            frm.IsNew = (IVH.TransactionClosed == true ? false : true);
            frm.ShowDialog();

            // The line is marked only when the discount form returns OK; cancelling leaves it
            // untouched.
            if (frm.DialogResult == DialogResult.OK)
            {
                LineObject.AccrualPomotionId = "WGIF";
                LineObject.IsLoyaltyDiscount = true;
                LineObject.LoyaltyDiscountAmount = frm.DiscountAmount;
            }
        }
        private void bbtnRemoveLoyalty_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Remove Loyalty Discount?", "remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The current line is stored in the INVLine field, unlike the give-discount
                // handler, which keeps it in a local; the promotion id goes back to "NA" and the
                // amount to zero.
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.AccrualPomotionId = "NA";
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0.00;
            }
        }
    }
}
