/*
 * Shows a refund dialog for one of three sources (a credit exchange, a customer statement or a
 * credit note) and posts the refund to the customer ledger. The caller sets the public flags and
 * values before showing the form; the Load handler copies them into the matching group box and
 * reads the user's printers. The Refund button writes a negative customer payment, a journal entry
 * and an ageing update for each flag that is set, using the method picked in the radio group, then
 * marks the form posted. After posting, Close stays disabled until Print has sent a slip to the
 * printer chosen in the flyout panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using melvinix;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class frmRefund : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Source flags, read by the Load and Refund handlers, which show the matching group box
        /// and post its block for each flag set to true, so the caller must set them before the
        /// form is shown.
        /// </summary>
        public bool IsCreditExchange = false;
        public bool IsFromCust = false;
        public bool IsFromCredit = false;
        public string InvoiceNumber = "NONE";
        public string CreditNoteNumber = "NONE";

        public string CustNumber = "";
        public string CustName = "";
        public string TillName = "";
        public string UserName = "";
        public string CashDrawer = "";


        /// <summary>
        /// Payment method and numbers passed in by the caller, shown read-only or written into the
        /// journal and the printed slip.
        /// </summary>
        public string CreditExchangeInvoicePaymentMethod = "CASH";
        public string CreditInvoicePaymentMethod = "CASH";
        public string CreditExchangeInvoiceNumber = "NONE";
        public string CreditExchangeNumber = "NONE";


        /// <summary>
        /// Prefilled into the amount boxes on load and overwritten with the posted amount on
        /// refund, so the printed slip carries what was posted.
        /// </summary>
        public double RefundAmount = 0;

        /// <summary>
        /// Set after a refund is posted; until then Close asks for confirmation before discarding
        /// the dialog.
        /// </summary>
        bool Posted = false;

        public static MelvinixDataLib.UserInfo.UserPrinters UserPrintersL = new MelvinixDataLib.UserInfo.UserPrinters();
        /// <summary>
        /// Holds the value the ledger calls and the report choice compare against; the radio group
        /// handler maps its index to one of four strings, and it starts as "Cash" before any
        /// change.
        /// </summary>
        string RefundMethod = "Cash";
        string RefundType = "";
        string DefaultPrinter = "";
        /// <summary>
        /// Receipt and A4 printer names are read once on load; SelectedPrinter starts at the
        /// receipt printer and the printer flyout switches it.
        /// </summary>
        string ReceiptPrinter = "";
        string SelectedPrinter = "";
        Boolean PrintA4 = true;
        String processorId = "";
        /// <summary>
        /// Passed to every payment insert; remains "NA" unless branches are enabled when the form
        /// loads.
        /// </summary>
        String BranchCode = "NA";

        public frmRefund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Before posting, closing needs a Yes in the warning prompt; after posting it closes
        /// straight away, though this button stays disabled from posting until Print is clicked.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (Posted == false)
            {
                DialogResult result;
                result = XtraMessageBox.Show("Refund Not Posted! Do you want to Close without saving?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    this.Dispose();
                    this.Close();
                }
            }
            else
            {
                this.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// Fills the visible group boxes from the caller's values and fixes RefundType for the
        /// slip; if more than one flag is set, the last block that runs decides RefundType.
        /// </summary>
        private void frmRefund_Load(object sender, EventArgs e)
        {
            // Branch code comes from the default warehouse only when branches are switched on.
            if (InventoryDLLINQ.IsBranchesEnabled())
            {
                BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(PubClass.PMyDefaultWH);
            }

            grpFromPayment.Visible = IsCreditExchange;
            grpFromCust.Visible = IsFromCust;
            grpCreditNote.Visible = IsFromCredit;

            if (IsCreditExchange == true)
            {
                txtExchangeInvNumber.Text = CreditExchangeInvoiceNumber;
                txtInvoiceNumber.Text = InvoiceNumber;
                txtRefundAmountPayment.Text = RefundAmount.ToString("N2");
                txtPaymentMethod.Text = CreditExchangeInvoicePaymentMethod;
                RefundType = "Credit Exchange";
            }

            if (IsFromCust == true)
            {
                txtInvoicenumberCust.Text = InvoiceNumber;
                txtRefundAmountCust.Text = RefundAmount.ToString("N2");
                RefundType = "Customer Statement";
            }

            if (IsFromCredit == true)
            {
                txtCreditNoteNumber.Text = CreditNoteNumber;
                txtCreditInvoiceNumber.Text = InvoiceNumber;
                txtPaymentMethodCredit.Text = CreditInvoicePaymentMethod;
                txtCreditAmount.Text = RefundAmount.ToString("N2");
                RefundType = "Credit Note";
                    
            }

            // Both printers are looked up for the logged-in user name from PubClass, not for the
            // UserName field passed by the caller.
            DefaultPrinter = UserInfo.GetUserA4Printer(melvinix.PubClass.PUserName);
            ReceiptPrinter = UserInfo.GetUserRecieptPrinter(melvinix.PubClass.PUserName);
            SelectedPrinter = ReceiptPrinter;
        }

        /// <summary>
        /// Only the customer amount box is editable, so only its text is checked with TryParse
        /// before the confirmation prompt; a failed parse stops here with nothing posted.
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            double parsedCustAmt;
            if (IsFromCust == true && !double.TryParse(txtRefundAmountCust.Text, out parsedCustAmt))
            {
                XtraMessageBox.Show("Please enter a valid refund amount.", "Refund", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult result;
            result = XtraMessageBox.Show("Continue to Refund?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                #region Credit Exchange
                // Each source block posts in the same order: payment row, journal entry, ageing
                // update.
                if (IsCreditExchange)
                {

                    // Reads the amount back from the read-only box, e.g. "150.00" becomes 150, and
                    // stores it in RefundAmount for the slip.
                    double RefundAmt = Convert.ToDouble(txtRefundAmountPayment.Text);
                    RefundAmount = RefundAmt;
                    // The negated amount always goes in the eighth argument and also in one method
                    // slot: ninth for Cash, eleventh for Credit Card, twelfth for Gift Card,
                    // thirteenth for Bank Transfer; e.g. a 150 cash refund passes -150 in the
                    // eighth and ninth places and 0.00 in the rest. A RefundMethod matching no
                    // case posts no payment row, but the journal and ageing calls below still run.
                    switch (RefundMethod)
                    {
                        case "Cash":
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                           UserName, -RefundAmt, -RefundAmt, 0.00, 0.00, 0.00, 0.00, 0.00, InvoiceNumber,
                        0, "EXCH REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                        case "Credit Card":
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                         UserName,-RefundAmt, 0.00, 0.00, -RefundAmt, 0.00, 0.00, 0.00, InvoiceNumber,
                        0, "EXCH REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                        case "Bank Transfer":
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                         UserName, -RefundAmt, 0.00, 0.00, 0.00, 0.00, -RefundAmt, 0.00, InvoiceNumber,
                        0, "EXCH REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                        case "Gift Card":
                            // The gift card dialog opens and closes modally before the payment row
                            // is written.
                            ProcessGcsold(RefundAmt);
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                         UserName, -RefundAmt, 0.00, 0.00, 0.00, -RefundAmt, 0.00, 0.00, InvoiceNumber,
                        0, "EXCH REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                        break;
                            
                    }

                    // The exchange journal entry is referenced by CreditExchangeNumber, while the
                    // payment row above used InvoiceNumber.
                    FinancialDLLinq.InsertCustJournal(CustNumber, DateTime.Now, "Refund", CreditExchangeNumber,
                                  RefundAmt, "Refund " + RefundMethod, "", 0.00, PubClass.PUserName, false);
                    // Adds the positive refund amount to the customer's ageing period "01".
                    FinancialDL.UpdateCustAgeingPeriod(CustNumber, RefundAmt, "+", "01");
                }
                #endregion

                #region From Cust
                if (IsFromCust == true)
                {

                    // This box is the user-edited amount, already checked by TryParse at the top
                    // of the handler.
                    double RefundAmt = Convert.ToDouble(txtRefundAmountCust.Text);
                    RefundAmount = RefundAmt;
                    switch (RefundMethod)
                    {
                        case "Cash":
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                   UserName, -RefundAmt, -RefundAmt, 0.00, 0.00, 0.00, 0.00, 0.00, InvoiceNumber, 0,
                                   "REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "",BranchCode);
                            break;
                        case "Credit Card":
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                   UserName, -RefundAmt, 0.00, 0.00, -RefundAmt, 0.00, 0.00, 0.00, InvoiceNumber, 0,
                                   "REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "",BranchCode);
                            break;
                        case "Bank Transfer":
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                   UserName, -RefundAmt, 0.00, 0.00, 0.00, 0.00, -RefundAmt, 0.00, InvoiceNumber, 0,
                                   "REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "",BranchCode);
                            break;
                        case "Gift Card":
                            ProcessGcsold(RefundAmt);
                            FinancialDLLinq.InsertCustPayment(InvoiceNumber, DateTime.Now, CustNumber, CustName, "", "",
                                   UserName, -RefundAmt, 0.00, 0.00, 0.00, -RefundAmt, 0.00, 0.00, InvoiceNumber, 0,
                                   "REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                    }

                    // Statement refunds reference the invoice number in the journal.
                    FinancialDLLinq.InsertCustJournal(CustNumber, DateTime.Now, "Refund", InvoiceNumber,
                                  RefundAmt, "Refund " + RefundMethod, "", 0.00, PubClass.PUserName, false);
                    FinancialDL.UpdateCustAgeingPeriod(CustNumber, RefundAmt, "+", "01");
                }
                #endregion

                #region From Credit Note
                if (IsFromCredit == true)
                {

                    double RefundAmt = Convert.ToDouble(txtCreditAmount.Text);
                    RefundAmount = RefundAmt;
                    switch (RefundMethod)
                    {
                        case "Cash":
                             // Credit note refunds key the payment row by CreditNoteNumber and
                             // pass InvoiceNumber in the fifteenth argument as the other two
                             // sources do.
                             FinancialDLLinq.InsertCustPayment(CreditNoteNumber, DateTime.Now, CustNumber, CustName, "", "",
                                 UserName, -RefundAmt, -RefundAmt, 0.00, 0.00, 0.00, 0.00, 0.00, InvoiceNumber, 0,
                                   "CREDIT REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                        case "Credit Card":
                            FinancialDLLinq.InsertCustPayment(CreditNoteNumber, DateTime.Now, CustNumber, CustName, "", "",
                                 UserName, -RefundAmt, 0.00, 0.00, -RefundAmt, 0.00, 0.00, 0.00, InvoiceNumber, 0,
                                   "CREDIT REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                        case "Bank Transfer":
                            FinancialDLLinq.InsertCustPayment(CreditNoteNumber, DateTime.Now, CustNumber, CustName, "", "",
                                 UserName, -RefundAmt, 0.00, 0.00, 0.00, 0.00, -RefundAmt, 0.00, InvoiceNumber, 0,
                                   "CREDIT REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                        case "Gift Card":
                            ProcessGcsold(RefundAmt);
                            FinancialDLLinq.InsertCustPayment(CreditNoteNumber, DateTime.Now, CustNumber, CustName, "", "",
                                 UserName, -RefundAmt, 0.00, 0.00, 0.00, -RefundAmt, 0.00, 0.00, InvoiceNumber, 0,
                                   "CREDIT REFUND", 0.00, TillName, CashDrawer, "0", 0.00, "", BranchCode);
                            break;
                    }

                    // The journal entry for a credit note refund references the credit note
                    // number.
                    FinancialDLLinq.InsertCustJournal(CustNumber, DateTime.Now, "Refund", CreditNoteNumber,
                                  RefundAmt, "Refund " + RefundMethod, "", 0.00, PubClass.PUserName, false);
                    FinancialDL.UpdateCustAgeingPeriod(CustNumber, RefundAmt, "+", "01");
                }
                #endregion

                // Runs after any confirmed post, even if no flag was set; it locks Refund and
                // Close so the user must print next.
                Posted = true;
                btnPrint.Visible = true;
                btnClose.Enabled = false;
                btnRefund.Enabled = false;
            }

        }

        /// <summary>
        /// Builds a one-record data source from the form's fields and prints it without preview to
        /// SelectedPrinter; the timestamp is the print time, not the posting time.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            FinancialDLLinq.RefundReportInfo refundreport = new FinancialDLLinq.RefundReportInfo();

            refundreport.CashDrawer = CashDrawer;
            refundreport.CreditExchangeNumber = CreditExchangeNumber;
            refundreport.CreditNoteNumber = CreditNoteNumber;
            refundreport.CustName = CustName;
            refundreport.CustNumber = CustNumber;
            refundreport.InvoiceNumber = InvoiceNumber;
            refundreport.RefundAmount = RefundAmount;
            refundreport.RefundDate = DateTime.Now;
            refundreport.RefundMethod = RefundMethod;
            refundreport.RefundType = RefundType;
            refundreport.TillName = TillName;
            refundreport.UserName = UserName;

            // Both reports bind to the same BindingSource, whose designer type matches
            // RefundReportInfo.
            bsReport.DataSource = refundreport;
            // Bank transfers use their own small report; every other method uses the standard one.
            // Both set the Company parameter to the trading name.
            if(RefundMethod == "Bank Transfer")
            {
                MiraLin.Reports.rptRefundSmallBT PrintrptBT = new MiraLin.Reports.rptRefundSmallBT();
                PrintrptBT.DataSource = bsReport;
                PrintrptBT.Parameters["Company"].Value = FinancialDLLinq.GetTradingName();
                DevExpress.XtraReports.UI.ReportPrintTool tool7 = new DevExpress.XtraReports.UI.ReportPrintTool(PrintrptBT);
                tool7.Print(SelectedPrinter);
            }
            else
            {
                MiraLin.Reports.rptRefundSmall Printrpt = new MiraLin.Reports.rptRefundSmall();
                Printrpt.DataSource = bsReport;
                Printrpt.Parameters["Company"].Value = FinancialDLLinq.GetTradingName();
                DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(Printrpt);
                tool.Print(SelectedPrinter);
            }
            // Printing re-enables Close, completing the Refund, Print, Close order; Print stays
            // visible, so another copy can be printed.
            btnRefund.Enabled = false;
            btnClose.Enabled = true;
        }

        /// <summary>
        /// Indexes follow the item order in the designer: Cash, Credit Card Reversal, Bank
        /// Transfer, Gift Card Load. The strings set here must match the case labels in the refund
        /// handler and the Bank Transfer check in the print handler.
        /// </summary>
        private void rgRefundMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        RefundMethod = "Cash";
                        break;
                    case 1:
                        RefundMethod = "Credit Card";
                        break;
                    case 2:
                        RefundMethod = "Bank Transfer";
                        break;
                    case 3:
                        RefundMethod = "Gift Card";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the refund amount as the selling value of a single unnamed card line, with the
        /// customer's e-mail and cell number, and opens the card purchase dialog modally; the
        /// posting that follows waits until that dialog closes.
        /// </summary>
        private void ProcessGcsold(double AmountOut)
        {
            string custmail = CustomerCommDL.GetCustEMail(CustNumber);
            string custcell = CustomerCommDL.GetCustCell(CustNumber);

            List<MelvinixGC.GC.GCLists> temp = new List<MelvinixGC.GC.GCLists>();

            temp.Add(new MelvinixGC.GC.GCLists()
            {
                PartNumber = "",
                Selling = AmountOut,
                CustContact = custcell,
                CustName = CustName,
                CustMail = custmail
            }
            );

            if (temp.Count > 0)
            {
                MelvinixGC.frmCardPurchase formrefundgc = new MelvinixGC.frmCardPurchase();
                // The dialog's own list is cleared and then replaced by the one-item list built
                // here.
                formrefundgc.GCList.Clear();
                formrefundgc.GCList = temp;
                formrefundgc.TopMost = false;
                formrefundgc.ShowDialog();
                formrefundgc.Dispose();
            }
        }

        /// <summary>
        /// Hovering over Print opens the printer-choice flyout, so the printer can be switched
        /// before clicking.
        /// </summary>
        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            EnsureShowBeakForm();
        }

        /// <summary>
        /// Anchors the flyout beak at the top centre of the Print button, converted to screen
        /// coordinates, e.g. a 75-pixel button gives client point (37, 0).
        /// </summary>
        private Point GetHotPoint()
        {
            var p = new Point(btnPrint.Width / 2, 0);
            return btnPrint.PointToScreen(p);
        }

        void EnsureShowBeakForm()
        {
            // Skipped while the flyout is already open, so repeated mouse-enter events don't
            // reopen it.
            if (flyoutPanel.FlyoutPanelState.IsActive) return;

            flyoutPanel.ShowBeakForm(GetHotPoint());
        }

        /// <summary>
        /// Index 0 (Receipt) picks the receipt printer and index 1 (A4) picks the A4 printer read
        /// on load; any other index leaves the current choice.
        /// </summary>
        private void rgPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        SelectedPrinter = ReceiptPrinter;
                        break;
                    case 1:
                        SelectedPrinter = DefaultPrinter;
                        break;
                    default:
                        break;
                }
            }
        }


    }
}
