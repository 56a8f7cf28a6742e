/*
 * Event handlers for the customer detail control. They cover resending the loyalty electronic
 * card, opening firearm licence and tracking forms, browsing consignment records, and checking the
 * customer's email address and ID number. A radio group switches between two consignment tabs and
 * reloads that tab's grid from FDB on every switch. The grid event handlers on both grids write
 * their row handle into the shared SelectedRow field, which the usage invoice view button then
 * reads. Most handlers pass _CustNumber or ThisCust fields to another form or helper and show the
 * outcome in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiraLin.Classes;
using FeroxDataLib;
using FeroxFATracking;
using FeroxMyBonus;
using FeroxTransfers;


namespace MiraLin
{
    public partial class ctrlCustomerDetail :DevExpress.XtraEditors.XtraUserControl

    {
        private void btnResendCard_Click(object sender, EventArgs e)
        {
            // Nothing else in this handler runs unless the user answers Yes.
            DialogResult result =  DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Resend Electronic Card?", "Loyalty", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                // The electronic card can only be resent for clients registered on Talbetec. Others
                // get the registration steps instead.
                var ClientIsRegistered = clsClientRegistration.IsClientRegisteredOnTalbetec(_CustNumber);
                // Unregistered clients get the registration steps instead of a resend.
                if (ClientIsRegistered)
                {
                    string[] data = new string[2];
                    // The array returned by the resend call replaces the one allocated above, and
                    // only its second element is shown to the user.
                    data = clsElectronicCard.ResendElectronicCard(this.ThisCust.PINQuestion);
                    DevExpress.XtraEditors.XtraMessageBox.Show(data[1], "Loyalty", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("PLEASE NOTE: This client is not registered on the Talbetec Platform.\n\nThe electronic Loyalty Card is only available to Talbetec registered clients.\n\nPlease register your client:\n\n1.Replace the current loyalty card number with a '0' then click Update.\n\n2.Then click Register Online to register this client on the Talbetec Platform.\n"), "Electronic Loyalty Card", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }      
            }
        }

        /// <summary>
        /// Opens the licence form without blocking, so the user can keep working on this control
        /// while it is open.
        /// </summary>
        private void btnFirearmsList_Click(object sender, EventArgs e)
        {
            FeroxFAC.frmCustFALicence frmFALicence = new FeroxFAC.frmCustFALicence();
            frmFALicence.CustomerNumber = this._CustNumber;
            frmFALicence.IDNumber = ThisCust.IdCoNo;
            frmFALicence.Show();
        }

        /// <summary>
        /// The customer number is the only real argument; both remaining arguments are passed as
        /// empty strings.
        /// </summary>
        private void btnSendFATriggerMail_Click(object sender, EventArgs e)
        {
            FeroxFAC.Classes.clsFATriggerMail.SendTriggerMail(_CustNumber, "", "");
        }

      

        private void btnCreateUsageReport_Click(object sender, EventArgs e)
        {
            frmCaptureConsUsage frmUsage = new frmCaptureConsUsage();
            frmUsage.sCustomerNumber = this._CustNumber;
            // IsNewCons true makes the capture form start a new usage record for this customer
            // rather than loading an existing invoice number.
            frmUsage.IsNewCons = true;
            frmUsage.ShowDialog();  
        }


        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// The selected radio index picks the tab and re-queries that tab's data each time, so a
        /// switch always shows current database rows; LastIndex keeps the chosen index.
        /// </summary>
        private void rgConsignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup g = sender as DevExpress.XtraEditors.RadioGroup;
            if (g != null) LastIndex = g.SelectedIndex;

          
            switch (g.SelectedIndex)
            {
                case 0:
                    
                    xtConsignment.SelectedTabPage = tpConsInvoices;


                    consignments = new List<CustConsignment>();
                    // Consignment rows are filtered on _CustNumber and sorted by ID ascending.
                    consignments = (from x in FDB.CustConsignments where x.CustomerNumber == this._CustNumber orderby x.ID select x).ToList();
                    bsCustConsignment.DataSource = consignments;


                    // Balances are refreshed only when the consignment view is selected.
                    GetConsBalances();

                    break;


                case 1:
                   
                     xtConsignment.SelectedTabPage = tpUsageInvoices;


                    UsageInvoices = new List<InvoiceHeaderCon>();
                    // Usage invoices are filtered on ThisCust.CustomerNumber and listed newest
                    // first by InvoiceDate.
                    UsageInvoices = (from x in FDB.InvoiceHeaderCons orderby x.InvoiceDate descending where x.CustomerNumber == this.ThisCust.CustomerNumber select x).ToList();
                    bsInvoiceHeaderCon.DataSource = UsageInvoices;


                    break;
            

                // Any index other than 0 or 1 leaves the tab and grid data as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills three totals from one lookup, where index 0 is received, 1 is invoiced and 2 is
        /// current value. The N2 format uses two decimals and group separators, so 1234.5 shows as
        /// 1,234.50 under an English culture.
        /// </summary>
        private void GetConsBalances() 
        {
            double[] balances = new double[3];
            balances = CustConsignments.GetCustConsBalances(_CustNumber);

            txtConsTotalReceived.Text = balances[0].ToString("N2");
            txtConsTotalInvoiced.Text = balances[1].ToString("N2");
            txtConsCurrentValue.Text = balances[2].ToString("N2");
        }

        private void bbtnViewUsageInvoice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            // SelectedRow is written by both grids' handlers, so this reads whichever row handle
            // was reported last by either grid.
            string invoiceNo = gvUsageInvoice.GetRowCellValue(SelectedRow, "ConsInvoiceNumber").ToString();


            frmCaptureConsUsage frmUsage = new frmCaptureConsUsage();
            frmUsage.sCustomerNumber = this._CustNumber;
            // IsNewCons false with an invoice number makes the form open that existing usage
            // invoice.
            frmUsage.IsNewCons = false;
            frmUsage.ConsInvoiceNumber = invoiceNo;
            frmUsage.ShowDialog();  
        }

        /// <summary>
        /// This handler and the two below keep SelectedRow in line with focus changes and clicks on
        /// the usage invoice grid.
        /// </summary>
        private void gvUsageInvoice_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvUsageInvoice_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvUsageInvoice_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// These three handlers write the consignment grid's row handle into the same SelectedRow
        /// field.
        /// </summary>
        private void gvCustCons_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvCustCons_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvCustCons_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnConsReportViewDoc_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {


            
            // The row is read from this grid's own focused row handle.
            string documentNo = gvCustCons.GetRowCellValue(gvCustCons.FocusedRowHandle, "DocumentNo").ToString();
            string documentType = gvCustCons.GetRowCellValue(gvCustCons.FocusedRowHandle, "DocType").ToString();

            // DocType picks the viewer for the row. CREDIT opens without blocking, USAGEINVOICE
            // opens modally and is disposed on close, and both IBT types open the same transfer
            // form by number. Any other type does nothing.
            switch (documentType)
            {
                case "CONSINVOICE":
                    clsFormView.ViewInvoice(documentNo.ToString());
                    break;

                case "CREDIT":
                    frmCreditNoteN frmCredit = new frmCreditNoteN();
                    frmCredit.IsFromInvoice = false;
                    frmCredit.IsNew = false;
                    frmCredit.CreditNoteNumber = documentNo.ToString();
                    frmCredit.Show();
                    break;

                case "USAGEINVOICE":
                    frmCaptureConsUsage frmUsage = new frmCaptureConsUsage();
                    // The customer number is trimmed here, while the usage button above passes it
                    // unchanged.
                    frmUsage.sCustomerNumber = _CustNumber.Trim();
                    frmUsage.IsNewCons = false;
                    frmUsage.ConsInvoiceNumber = documentNo.ToString();
                    frmUsage.ShowDialog();  
                    frmUsage.Dispose();
                    break;

                    case "CONSIBT":
                    frmIBTcs frmIBT = new frmIBTcs();
                    frmIBT.IsNew = false;
                    frmIBT.IWTNumber = documentNo.ToString();
                    frmIBT.ShowDialog();
                    
                    break;

                    case "CONSIBTCANCEL":
                    frmIBTcs frmIBTCancel = new frmIBTcs();
                    frmIBTCancel.IsNew = false;
                    frmIBTCancel.IWTNumber = documentNo.ToString();
                    frmIBTCancel.ShowDialog();
                    
                    break;

                default:
                    break;
            }
        }

        private void btnPrintConsStockList_Click(object sender, EventArgs e)
        {
            // Prints the consignment stock list for the trimmed customer number.
            FeroxPrinting.clsCustConsignments.PrintCustConsignment(this._CustNumber.Trim());
        }

        /// <summary>
        /// The handler is async, so the validation and send calls are awaited without freezing the
        /// UI thread, and the user can still interact while they are pending.
        /// </summary>
        private async void btnValidate_Click(object sender, EventArgs e)
        {
            string email = txtEMailAddress.Text;
            SendGridEmailValidator.EmailValidationResult result = await SendGridEmailValidator.IsEmailValidAsync(email);

            if (result.IsValid)
            {
                // This box is shown before the send starts, and nothing further is shown after the
                // send completes.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Email is valid and deliverable. Sending email...",
                    "Mail Validation", MessageBoxButtons.OK, MessageBoxIcon.Information
                );
                // Send a test email

                var CompanyName = FeroxDataLib.Parameters.GetCompanyName();

                // {0} is filled with the company name from Parameters, so the greeting is signed
                // by the company.
                var MailText = "This is a test email and indicates that your email address is valid.\r\n\r\nKind Regards\r\n{0}";

                var MailMessage = string.Format(MailText, CompanyName);


                await SendGridEmailValidator.SendEmailAsync(
                    email,
                    "Test Email",
                    MailMessage
                   

                );
            }
            else
            {
                // An invalid or undeliverable result sends no email.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Email is invalid or not deliverable.",
                    "Mail Validation", MessageBoxButtons.OK, MessageBoxIcon.Error
                );
            }
        }





        private void btnCheckFALicenseApp_Click(object sender, EventArgs e)
        {
            
            // The tracking form is keyed only by the customer's ID number, not the customer
            // number.
            frmTrackFA frmTrackFA = new frmTrackFA();
            frmTrackFA.IdNumber = this.ThisCust.IdCoNo;
            frmTrackFA.Show();
        }


        private void btnValidateID_Click(object sender, EventArgs e)
        {
            // The validation result also supplies the date of birth, age and gender, which are
            // shown only when the number is valid.
            var result = IdValidationService.IsValid(ThisCust.IdCoNo); 
            
            // The date of birth is shown as yyyy-MM-dd, so a birth date of 5 March 1990 appears as
            // 1990-03-05.
            string message = result.IsValid
                ? $"ID number is Valid.\nDate of Birth: {result.DateOfBirth:yyyy-MM-dd}\nAge: {result.Age}\nGender: {result.Gender}"
                : "ID number is invalid.";

            MessageBoxIcon icon = result.IsValid ? MessageBoxIcon.Information : MessageBoxIcon.Error;

            DevExpress.XtraEditors.XtraMessageBox.Show(
                message,
                "ID Validation",
                MessageBoxButtons.OK,
                icon
            );
        }

        /// <summary>
        /// The components container is released only on an explicit dispose, and the base dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
