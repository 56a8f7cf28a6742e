using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Data.SqlClient;
using MelvinixDataLib;
using melvinix;
using MelvinixPrinting.Classes;
using MelvinixPrinting.Reports;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data.Linq;

namespace MiraLin.Classes
{
    public static class clsFirearmsGuardian
    {
        public static void EMailFirearmsGuardian(string CustNumber)
        {
            string pPath = Path.GetDirectoryName(Application.ExecutablePath);
            pPath = pPath + "\\Temp\\";

            // Any failure in export, mail or database write is reported to the user here, and no
            // record is saved.
            try
            {
                // Read before the report is built; if the config table has no rows this is null
                // and the copy address stays empty.
                string CCMail = GetFAGEmail();
                GenPrinting.ReportParameters RepParam = new GenPrinting.ReportParameters();
                RepParam = GenPrinting.GetReportParameters(false);
                GenPrinting.ReportCustomer RepCust = new GenPrinting.ReportCustomer();
                RepCust = GenPrinting.GetReportCustomer(CustNumber);
                rptFAGuardian rep = new rptFAGuardian();
                rep.bsCustomer.DataSource = RepCust;
                rep.bsReportParameters.DataSource = RepParam;
                rep.Parameters[0].Value = melvinix.PubClass.PUserName;
                // The file name is rebuilt identically on line 53, so the mail dialog attaches
                // exactly the file exported here; change both together.
                rep.ExportToMht(pPath + "Firearms Guardian" + CustNumber.Trim() + ".mht");
                rep.Dispose();

                frmSendMailOnly f = new frmSendMailOnly();
                f.MTypeNumber = CustNumber.Trim();
                f.IsNew = true;
                f.MType = eNums.MailType.FirearmsGuardian;
                f.iSubject = "C" + CustNumber.Trim() + "/FAGUARD/";
                f.SendTo = RepCust.EMail;
                f.CC = CCMail;
                f.Document = pPath + "Firearms Guardian" + CustNumber.Trim() + ".mht";
                // Blocks until the user closes the dialog; the record below is written only when
                // that dialog reports a successful send.
                f.ShowDialog();

                if (f.MailSuccess)
                {
                    using (MelvinixDataContext dc = new MelvinixDataContext())
                    {
                        FAGuardian fag = new FAGuardian();
                        fag.CommID = 0;
                        fag.CreateDate = System.DateTime.Now;
                        fag.CustomerNumber = CustNumber.Trim();
                        fag.MailSent = true;
                        // A fresh record starts with no option chosen and the policy not accepted;
                        // only the sending is recorded.
                        fag.OptionSelected = "NA";
                        fag.PolicyAccepted = false;
                        fag.Salesman = melvinix.PubClass.PUserName;

                        dc.FAGuardians.InsertOnSubmit(fag);
                        dc.SubmitChanges();
                    }
                }
                f.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Firearms Guardian", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static string GetFAGEmail()
        {
            string pCCMail = string.Empty;

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // Only the first configured row is used.
                pCCMail = dc.FAGuardianConfs.Select(x => x.FAG_Emailaddress).FirstOrDefault();
            }

            return pCCMail;
        }
    }
}
