/*
 * Declares one static audit trail object, created once and shared by every frmGRVN instance
 * through the class rather than through any form.
 */
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraRichEdit;
using System.Net.Mail;
using FAC = NorsaBex.Instance.FinancialsLib;
using MiraLin.Reporting;
using DevExpress.XtraPrinting;

namespace MiraLin
{
    public partial class frmGRVN : XtraForm
    {
        public static AuditTrail Loging = new AuditTrail();
    }
}
