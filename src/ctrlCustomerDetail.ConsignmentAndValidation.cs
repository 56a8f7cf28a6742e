/*
 * Handlers for the customer detail control's consignment tab and its validation buttons. A grid
 * button opens the document of the focused consignment row in a form chosen by its type. Other
 * buttons print the consignment stock list, check the email address through a validation service
 * and send a test mail, open firearm licence tracking for the customer's ID number, and check that
 * ID number locally. Dispose releases the designer's component container.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace MiraLin
{
    public partial class ctrlCustomerDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Reads the document number and type from the focused row of gvCustCons and opens a
        /// matching form. For example, a row of type CREDIT opens the credit note form on that
        /// number as an existing note. A type not listed below opens nothing.
        /// </summary>
        private void bbtnConsReportViewDoc_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string DocNo = gvCustCons.GetRowCellValue(gvCustCons.FocusedRowHandle, "DocumentNo").ToString();
            string DocType = gvCustCons.GetRowCellValue(gvCustCons.FocusedRowHandle, "DocType").ToString();

            switch (DocType)
            {
                case "CONSINVOICE":
                    clsFormView.ViewInvoice(DocNo.ToString());
                    break;
                case "CREDIT":
                    // The credit note form is shown modelessly, so this handler returns at once
                    // while the form stays open.
                    frmCreditNoteN f = new frmCreditNoteN();
                    f.IsFromInvoice = false;
                    f.IsNew = false;
                    f.CreditNoteNumber = DocNo.ToString();
                    f.Show();
                    break;
                case "USAGEINVOICE":
                    frmCaptureConsUsage f1 = new frmCaptureConsUsage();
                    f1.sCustomerNumber = _CustNumber.Trim();
                    f1.IsNewCons = false;
                    f1.ConsInvoiceNumber = DocNo.ToString();
                    // This form is shown modally, so Dispose runs only after the user closes it.
                    f1.ShowDialog();
                    f1.Dispose();
                    break;
                case "CONSIBT":
                    IIBTForm f2 = AppNavigation.CreateIBT();
                    f2.IsNew = false;
                    f2.IWTNumber = DocNo.ToString();
                    f2.ShowDialog();
                    break;
                // A cancelled IBT opens the same IBT form in the same way as CONSIBT, loaded by
                // its number.
                case "CONSIBTCANCEL":
                    IIBTForm f3 = AppNavigation.CreateIBT();
                    f3.IsNew = false;
                    f3.IWTNumber = DocNo.ToString();
                    f3.ShowDialog();
                    break;
            }
        }

        private void btnPrintConsStockList_Click(object sender, System.EventArgs e)
        {
            MelvinixPrinting.clsCustConsignments.PrintCustConsignment(_CustNumber.Trim());
        }

        /// <summary>
        /// Sends a mail only after the validator reports the address as deliverable. The test mail
        /// is signed with the company name from the parameters.
        /// </summary>
        private async void btnValidate_Click(object sender, System.EventArgs e)
        {
            string email = txtEMailAddress.Text;


            // Step 1: Validate the email
            var validationResult = await Classes.SendGridEmailValidator.IsEmailValidAsync(email);

            if (validationResult.IsValid)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Email is valid and deliverable. Sending email...",
                    "Mail Validation", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);

                // Step 2: Prepare and send the email
                string Company = MelvinixDataLib.Parameters.GetCompanyName();
                string subject = "Test Email";
                string body = $"This is a test email and indicates that your email address is valid.\r\n\r\nKind Regards\r\n{Company}";

                await Classes.SendGridEmailValidator.SendEmailAsync(email, subject, body);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Email is invalid or not deliverable.",
                    "Mail Validation", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);

                // An invalid address ends the handler here, so no mail is sent.
                return;
            }
        }

        /// <summary>
        /// Opens the tracking form modelessly, pre-filled with the customer's ID or company number.
        /// </summary>
        private void btnCheckFALicenseApp_Click(object sender, EventArgs e)
        {
            ((Form)new MelvinixFATracking.frmTrackFA() { IdNumber = ThisCust.IdCoNo }).Show();            
        }

        /// <summary>
        /// Date of birth, age and gender appear only when the ID is valid, with the date shown as
        /// yyyy-MM-dd. An invalid ID shows a short message with an error icon.
        /// </summary>
        private void btnValidateID_Click(object sender, EventArgs e)
        {
            var result = Classes.IdValidationService.IsValid(ThisCust.IdCoNo);

            string message = result.IsValid
                ? $"ID number is Valid.\nDate of Birth: {result.DateOfBirth:yyyy-MM-dd}\nAge: {result.Age}\nGender: {result.Gender}"
                : "ID number is invalid.";

            DevExpress.XtraEditors.XtraMessageBox.Show(
                message,
                "ID Validation",
                System.Windows.Forms.MessageBoxButtons.OK,
                result.IsValid ? System.Windows.Forms.MessageBoxIcon.Information : System.Windows.Forms.MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true. The base class always runs
            // last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
