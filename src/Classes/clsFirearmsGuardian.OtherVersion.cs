/*
 * Builds a customer's report as an .mht file in a Temp folder beside the executable, then opens a
 * mail dialog with that file, the customer's address and a configured copy address. A record is
 * saved under the current user only if the dialog reports success. Any exception along the way is
 * swallowed, so a failure ends the process silently.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using MelvinixDataLib;
using eFunc = melvinix.PubClass;

namespace MiraLin.Classes
{
    public static class clsFirearmsGuardian
    {

        public static void EMailFirearmsGuardian(string CustNumber)
        {

            string FilePath = Path.GetDirectoryName(Application.ExecutablePath);
            FilePath += @"\Temp\";
            try
            {

                string CCStr = clsFirearmsGuardian.GetFAGEmail();

                MelvinixPrinting.Classes.GenPrinting.ReportParameters repParam = new MelvinixPrinting.Classes.GenPrinting.ReportParameters();
                repParam = MelvinixPrinting.Classes.GenPrinting.GetReportParameters(false);

                MelvinixPrinting.Classes.GenPrinting.ReportCustomer repCust = new MelvinixPrinting.Classes.GenPrinting.ReportCustomer();
                repCust = MelvinixPrinting.Classes.GenPrinting.GetReportCustomer(CustNumber);

                MelvinixPrinting.Reports.rptFAGuardian frmPrint = new MelvinixPrinting.Reports.rptFAGuardian();
                try
                {
                    frmPrint.bsReportParameters.DataSource = repParam;
                    frmPrint.bsCustomer.DataSource = repCust;

                    // Sets the report's first parameter to the current user name, so this depends on
                    // that parameter's position in the report.
                    frmPrint.Parameters[0].Value = eFunc.PUserName;

                    frmPrint.ExportToMht(FilePath + "Firearms Guardian" + CustNumber.Trim() + ".mht");
                }
                finally
                {
                    frmPrint.Dispose();
                }

                frmSendMailOnly frmEmail = new frmSendMailOnly();

                frmEmail.MTypeNumber = CustNumber.Trim();
                frmEmail.IsNew = true;
                frmEmail.MType = eNums.MailType.FAGuardian;
                // For customer "123" the subject starts "C123/FAGUARD/".
                frmEmail.iSubject = "C" + CustNumber.Trim() + "/FAGUARD/";
                frmEmail.SendTo = repCust.EMail;
                frmEmail.CC = CCStr;
                frmEmail.Document = FilePath + "Firearms Guardian" + CustNumber.Trim() + ".mht";
                bool mailSuccess;
                try
                {
                    frmEmail.ShowDialog();
                    mailSuccess = frmEmail.MailSuccess;
                }
                finally
                {
                    frmEmail.Dispose();
                }

                // ShowDialog blocks until the form closes, so MailSuccess holds the final outcome;
                // a cancelled or failed send saves nothing.
                if (mailSuccess)
                {

                    //SAve a record that an email was sent...

                    using (MelvinixDataContext ddm = new MelvinixDataContext())
                    {

                        // Only the sending is recorded: no option chosen ("NA") and no policy
                        // accepted yet.
                        FAGuardian newRec = new FAGuardian
                        {
                            CommID = 0,
                            CreateDate = DateTime.Now,
                            CustomerNumber = CustNumber.Trim(),
                            MailSent = true,
                            OptionSelected = "NA",
                            PolicyAccepted = false,
                            Salesman = eFunc.PUserName,
                        };
                        
                        ddm.FAGuardians.InsertOnSubmit(newRec);
                        ddm.SubmitChanges();
                        
                    }

                }

            }
            catch (Exception)
            {
                //Do nothing... because it is not vital.. if the internet down and email can't be sent
                //no mail headache...          
            }

        }

        public static string GetFAGEmail()
        {            
            string fagCC = string.Empty;
            using (MelvinixDataContext ddm = new MelvinixDataContext())
            {

                // With no configuration row this returns null, which becomes the copy address;
                // with several rows the unordered query picks any one.
                fagCC = ddm.FAGuardianConfs.Select(x => x.FAG_Emailaddress).FirstOrDefault();
                
            }
            return fagCC;
        }

    }
}
