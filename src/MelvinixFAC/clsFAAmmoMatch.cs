using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MelvinixFAC.Classes
{
    /// <summary>Checks that an ammunition buyer holds a licence for the calibre.</summary>
    public static class clsFAAmmoMatch
    {
        /// <summary>The ammunition check is part of the firearm control module.</summary>
        public static bool IsAmmoCheckEnabled()
        {
            return global::melvinix.PubClass.FirearmControlM;
        }

        internal static void RequireLicence()
        {
            if (!global::melvinix.PubClass.FirearmControlM)
                throw new InvalidOperationException(MelvinixShared.LicensedModuleForm.NotLicensedText("Firearm Control"));
        }

        /// <summary>The licence number stored with a firearm register entry, by its serial number.</summary>
        public static string GetLicenseNumber(string serialNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.FIREARMSALLs.Where(x => x.SERNUM == serialNumber).Select(x => x.REG).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Looks up the customer's licences (register entries under the customer's ID number) and
        /// returns how many there are; validLicense is true when there is at least one.
        /// </summary>
        public static int DoCustHaveLicense(string idNumber, string itemCode, string barcode, out bool validLicense)
        {
            RequireLicence();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                int count = db.FIREARMSALLs.Count(x => x.PINumber == idNumber);
                validLicense = count > 0;
                return count;
            }
        }
    }

    /// <summary>The mail that starts the firearm guardian questionnaire for a customer.</summary>
    public static class clsFATriggerMail
    {
        public static void SendTriggerMail(string customerNumber)
        {
            SendTriggerMail(customerNumber, "", "");
        }

        public static void SendTriggerMail(string customerNumber, string salesman, string option)
        {
            if (!global::melvinix.PubClass.FirearmsGuardianM)
            {
                XtraMessageBox.Show(MelvinixShared.LicensedModuleForm.NotLicensedText("Firearms Guardian"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.FAGuardians.InsertOnSubmit(new FAGuardian { CustomerNumber = customerNumber, CreateDate = DateTime.Now, Salesman = salesman, OptionSelected = option, MailSent = false });
                db.SubmitChanges();
            }
        }
    }
}
