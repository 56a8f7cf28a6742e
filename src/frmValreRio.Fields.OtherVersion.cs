/*
 * Holds form state: a per-instance user info list that starts null, and one UserPrinters object
 * shared by all instances.
 */
using System.Collections.Generic;

using System.Data.Linq;
using System.Xml.Serialization;


using DevExpress.XtraEditors;
using MelvinixDataLib.FinancialDLLinq;
using MelvinixDataLib.UserInfo;


namespace MiraLin
{
    public partial class frmValreRio : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays null until assigned, so readers must check for null first.
        /// </summary>
        private List<ValreRioUserInfo> UserInfo = null;
        public static UserPrinters UserPrintersL = new UserPrinters();
    }
}
