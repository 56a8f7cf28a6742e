/*
 * A Legally Armed case form, licensed through the base form by PubClass.LegalyArmedM, with
 * properties callers set for new or saved state, the customer and the case number.
 */
using MelvinixShared;

namespace MelvinixLegallyArmed
{
    /// <summary>A customer's legal-cover case; licensed by PubClass.LegalyArmedM.</summary>
    public partial class frmLA : LicensedModuleForm
    {
        public bool IsNew { get; set; }
        public bool bSaved { get; set; }
        public string CustNumber { get; set; }
        public bool IsFromCustomer { get; set; }
        public string _CaseNumber { get; set; }

        public frmLA() : base("Legally Armed", () => global::melvinix.PubClass.LegalyArmedM, "Legally Armed")
        {
        }
    }
}
