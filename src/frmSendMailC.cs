using System;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// Mails a customer document (a statement or a stored document of the profile) to the customer: the mail form of
    /// frmSendMailOnly, which sends through SendMail and keeps the sent mail, opened with the document
    /// (MailAttachment, else PDFFile) attached and the customer's e-mail address (MTypeNumber) as the recipient.
    /// </summary>
    public class frmSendMailC : frmSendMailOnly
    {
        public string MailAttachment;
        public string PDFFile;

        protected override void OnLoad(EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Document))
            {
                Document = !string.IsNullOrWhiteSpace(MailAttachment) ? MailAttachment : PDFFile;
            }
            if (IsNew && string.IsNullOrWhiteSpace(SendTo) && !string.IsNullOrWhiteSpace(MTypeNumber))
            {
                SendTo = CustomerCommDL.GetCustEMail(MTypeNumber.Trim());
            }
            base.OnLoad(e);
        }
    }
}
