using MelvinixShared;

namespace MelvinixJC
{
    /// <summary>Base of the job card module's forms: licensed by PubClass.JobCardM.</summary>
    public class JobCardForm : LicensedModuleForm
    {
        public string sJobNumber { get; set; }

        public JobCardForm(string caption) : base("Job Card", () => global::melvinix.PubClass.JobCardM, caption)
        {
        }
    }

    /// <summary>An existing job card (sJobNumber).</summary>
    public partial class frmJobCardN : JobCardForm
    {
        public frmJobCardN() : base("Job Card") { }
    }

    /// <summary>A new job card for a customer, from the profile or an invoice.</summary>
    public partial class frmNewJobCardN : JobCardForm
    {
        public string CustomerNumber { get; set; }
        public string iCustomerNumber { get; set; }
        public string IDNumber { get; set; }
        public string iInvoiceNumber { get; set; }
        public string InvoiceNotes { get; set; }
        public bool IsFromCustomerProfile { get; set; }
        public bool IsFromInvoice { get; set; }
        public bool IsSaved { get; set; }

        public frmNewJobCardN() : base("New Job Card") { }
    }
}
