/*
 * Forms of the firearm control module, each tied to the module licence through FirearmForm and
 * each loading its grid data in LoadModuleData. The register, dispatch and licence forms look up
 * FirearmsAll entries through the shared Register helper, filtering on ID or PINumber. The
 * invoice, CCV, SAP and SAPS 271 forms query InvoiceSerials, CCVSerials or GRVLines by document
 * number instead. Every query reads the form's public properties when it runs, so callers must set
 * them before LoadModuleData is invoked.
 */
using System;
using System.Linq;
using MelvinixDataLib;
using MelvinixShared;

namespace MelvinixFAC
{
    /// <summary>Base of the firearm control module's forms: licensed by PubClass.FirearmControlM.</summary>
    public class FirearmForm : LicensedModuleForm
    {
        /// <summary>
        /// The licence flag is passed as a delegate, so LicensedModuleForm reads
        /// PubClass.FirearmControlM each time it invokes it, not a value captured at construction.
        /// </summary>
        public FirearmForm(string caption) : base("Firearm Control", () => global::melvinix.PubClass.FirearmControlM, caption)
        {
        }

        /// <summary>The register entries that match.</summary>
        protected static object Register(System.Linq.Expressions.Expression<Func<FIREARMSALL, bool>> filter)
        {
            // The filter is an expression tree, so the Where is translated to SQL against
            // FIREARMSALLs. ToList runs the query before the context is disposed; a deferred query
            // returned from the using block would run against a disposed context.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.FIREARMSALLs.Where(filter).ToList();
        }
    }

    /// <summary>One entry of the firearms register.</summary>
    public class frmFirearmRegisterN : FirearmForm
    {
        public int FARegID { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsFromInvoice { get; set; }
        public bool ViewRegisterOnly { get; set; }

        public frmFirearmRegisterN() : base("Firearm Register") { }

        protected override object LoadModuleData()
        {
            // Editability is set on each load, so a change to ViewRegisterOnly takes effect the
            // next time data is loaded.
            gridData.ReadOnly = ViewRegisterOnly;
            // FARegID defaults to 0, so a form opened without it set returns the entry with ID 0,
            // if there is one.
            return Register(x => x.ID == FARegID);
        }
    }

    /// <summary>Dispatch of one register entry.</summary>
    public class frmFirearmDispatchN : FirearmForm
    {
        public int FaRegId { get; set; }
        public bool IsDispatched { get; set; }
        public bool IsFromInvoice { get; set; }
        public clsFA.FirearmDispatchType FADT { get; set; }

        public frmFirearmDispatchN() : base("Firearm Dispatch") { }

        protected override object LoadModuleData()
        {
            return Register(x => x.ID == FaRegId);
        }
    }

    /// <summary>Dispatch of the firearms on an invoice.</summary>
    public class frmDispatchInvoiceFirearms : FirearmForm
    {
        public string InvoiceNumber { get; set; }
        public string CustomerNumber { get; set; }
        public DateTime InvoiceDate { get; set; }

        public frmDispatchInvoiceFirearms() : base("Dispatch Invoice Firearms") { }

        protected override object LoadModuleData()
        {
            // Loads every serial line whose InvoiceNumber matches, materialised before the context
            // closes.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.InvoiceSerials.Where(x => x.InvoiceNumber == InvoiceNumber).ToList();
        }
    }

    /// <summary>Dispatch of the firearms on a consignment (CCV) to a supplier.</summary>
    public class frmDispatchCCVFirearms : FirearmForm
    {
        public string CCVNumber { get; set; }
        public string SupplierNumber { get; set; }
        public DateTime CCVDate { get; set; }

        public frmDispatchCCVFirearms() : base("Dispatch CCV Firearms") { }

        protected override object LoadModuleData()
        {
            // Loads every serial line of the consignment whose CCVNumber matches, materialised
            // before the context closes.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.CCVSerials.Where(x => x.CCVNumber == CCVNumber).ToList();
        }
    }

    /// <summary>The customer's firearm licences (register entries under the ID number).</summary>
    public class frmCustFALicence : FirearmForm
    {
        public string CustomerNumber { get; set; }
        public string IDNumber { get; set; }

        public frmCustFALicence() : base("Firearm Licences") { }

        protected override object LoadModuleData()
        {
            // Licences are found by the customer's ID number in the register's PINumber column,
            // not by CustomerNumber.
            return Register(x => x.PINumber == IDNumber);
        }
    }

    /// <summary>The SAP 350 register report of a GRV or of a dispatch date.</summary>
    public class frmFirearmsSAPN : FirearmForm
    {
        public string GRVNumber { get; set; }
        public bool IsInvoice { get; set; }
        public bool IsGRV { get; set; }
        public bool IsByFARegID { get; set; }
        public bool IsByDate { get; set; }
        public bool IsUsedFA { get; set; }
        public DateTime DispatchDate { get; set; }
        public clsSAP350.SAPReportType SAPTYPE { get; set; }

        public frmFirearmsSAPN() : base("Firearms SAP 350") { }

        protected override object LoadModuleData()
        {
            // The lines come from GRVNumber alone; the report flags and DispatchDate do not enter
            // this query.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.GRVLines.Where(x => x.GRVNumber == GRVNumber).ToList();
        }
    }

    /// <summary>The SAPS 271 batch of an invoice.</summary>
    public class frmSAPS271Batch : FirearmForm
    {
        public InvoiceHeader INVH { get; set; }

        public frmSAPS271Batch() : base("SAPS 271 Batch") { }

        protected override object LoadModuleData()
        {
            // With no invoice header set, the form gets null rather than an empty list. Otherwise
            // it gets that invoice's serial lines.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return INVH == null ? null : db.InvoiceSerials.Where(x => x.InvoiceNumber == INVH.InvoiceNumber).ToList();
        }
    }
}
