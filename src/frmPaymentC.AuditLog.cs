/*
 * The member of the older cashier tender screen that its pieces use but none declares: the audit
 * log that LogPayment writes each accepted payment and tender to.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class frmPaymentC : XtraForm
    {
        public static AuditTrail Loging = new AuditTrail();
    }
}
