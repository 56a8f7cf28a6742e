/*
 * Renames a customer or supplier number across every table that stores it, using a number drawn
 * from a shared pool. The caller sets SC and CustNumber or SuppNumber before the form loads; the
 * Load handler then reserves the next pool number and shows both numbers. The Change button either
 * applies that pool number or a typed one, rewrites all referencing rows, then marks the pool
 * entry used or cancels it. Closing without a successful change hands the reserved pool number
 * back through the Close button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using MelvinixDataLib;

using DevExpress.XtraEditors;


namespace MiraLin
{
    public partial class frmChangeCustNumber : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaced with a fresh context on each Change click, so the in-use check reads current
        /// rows rather than anything cached from an earlier attempt.
        /// </summary>
        private MelvinixDataLib.MelvinixDataContext DB = new MelvinixDataLib.MelvinixDataContext();

        /// <summary>
        /// Selects which entity and which pool every handler works on; each switch below has
        /// exactly these two branches.
        /// </summary>
        public enum SuppOrCust
        {
            Cust,
            Supp
        }

        public SuppOrCust SC = SuppOrCust.Cust;

        /// <summary>
        /// Must be set by the caller before Load runs, since Load copies it into the current-number
        /// box and the UPDATE statements use it as the old key.
        /// </summary>
        public string CustNumber = "";
        public string SuppNumber = "";

        private string NewCustNumber = "";
        /// <summary>
        /// Keeps the number the pool handed out even after NewCustNumber is overwritten by a typed
        /// number, so the correct pool entry can still be cancelled.
        /// </summary>
        private string MelvinixCustNumber = "";
        private string NewSuppNumber = "";
        private string MelvinixSuppNumber = "";

        /// <summary>
        /// Identifies the reserved pool entry; parsed in Load and passed back on every later use or
        /// cancel call.
        /// </summary>
        public int PoolField;
        /// <summary>
        /// Set only after a change has been written; while false, the Close button releases the
        /// reserved pool number.
        /// </summary>
        private bool Updateted = false;

        public frmChangeCustNumber()
        {
            InitializeComponent();
        }

        private void frmChangeCustNumber_Load(object sender, EventArgs e)
        {
            switch (SC)
            {
                case SuppOrCust.Cust:
                    // Runs the pool check before drawing a number, and the draw follows straight
                    // after, so the two calls stay in this order.
                    MelvinixDataLib.NumberPool.CheckPool(NumberPool.PrefixField.CUSTOMER, NumberPool.NumberField.CUSTOMERNUMBER, NumberPool.NumberType.CUSTOMERNUMBER);
                    NewCustNumber = MelvinixDataLib.NumberPool.GetNextItemNumber(NumberPool.NumberType.CUSTOMERNUMBER);
                    // The pool returns a comma-separated pair: the number to show and the pool
                    // entry key, e.g. "C100,42" gives NewCustNumber "C100" and PoolField 42. A
                    // reply with no comma makes index 1 throw.
                    string[] myCustNumbers = NewCustNumber.Split(',');
                    NewCustNumber = myCustNumbers[0].ToString();
                    MelvinixCustNumber = NewCustNumber;
                    PoolField = Convert.ToInt32(myCustNumbers[1].ToString());
                    txtNewNumber.EditValue = NewCustNumber;

                    // The current number is display only; the UPDATEs use the CustNumber field,
                    // not what is shown in this box.
                    txtCurrentCustNumber.EditValue = CustNumber;
                    break;
                case SuppOrCust.Supp:
                    MelvinixDataLib.NumberPool.CheckPool(NumberPool.PrefixField.SUPPLIER, NumberPool.NumberField.SUPPLIERNUMBER, NumberPool.NumberType.SUPPLIERNUMBER);
                    NewSuppNumber = MelvinixDataLib.NumberPool.GetNextItemNumber(NumberPool.NumberType.SUPPLIERNUMBER);
                    string[] myCustNumbers1 = NewSuppNumber.Split(',');
                    NewSuppNumber = myCustNumbers1[0].ToString();
                    MelvinixSuppNumber = NewSuppNumber;
                    PoolField = Convert.ToInt32(myCustNumbers1[1].ToString());
                    txtNewNumber.EditValue = NewSuppNumber;

                    txtCurrentCustNumber.EditValue = SuppNumber;
                    break;
            }
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            DB = new MelvinixDataLib.MelvinixDataContext();

            // With the box unchecked, the number reserved in Load is used and any edit to the text
            // box is ignored. When checked, both fields take the typed text, and only the one
            // matching SC is used below.
            if (chkOwnNumber.Checked == true)
            {
                NewCustNumber = txtNewNumber.Text;
                NewSuppNumber = txtNewNumber.Text;
            }

            switch (SC)
            {
                case SuppOrCust.Cust:
                    // Upper-casing and trimming both sides makes "ab12 " count as a clash with
                    // "AB12". An empty typed number passes unless some row has a blank number.
                    if (DB.Customers.Any(x => x.CustomerNumber.ToUpper().Trim() == NewCustNumber.ToUpper().Trim()))
                    {
                        XtraMessageBox.Show("Customer Number already in use! Please try another number.", "Change Number", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Leaves the switch only; the form stays open, Updateted stays false, and
                        // the pool number remains reserved until another attempt or Close.
                        break;
                    }

                    // Each ExecuteCommand sends its statement when called, with {0} and {1} sent
                    // as parameters; this method opens no transaction, so an exception partway
                    // leaves earlier tables renamed and skips the pool and close steps. This first
                    // statement also resets PrintProformaSerials to 0.
                    DB.ExecuteCommand("Update Customer set CustomerNumber = {0}, PrintProformaSerials = 0 WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update InvoiceHeader set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update CreditNoteHeader set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update CreditExchangeHeader set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update CustomerCommunication set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update CustomerEmailAddress set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update CreditExchangeHeader set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update JobCard set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update Journal set Client = {0} WHERE Client = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update JournalLegal set Client = {0} WHERE Client = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update LegalyArmed set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update Payment set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update QuoteHeader set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update InventoryBackOrder set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update Training set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update TransfersIBTHeader set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update CustFALicense set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update CustConsignments set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update ECOMClients set MelvinixCustomerNumber = {0} WHERE MelvinixCustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update GCHeader set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update MBTransactions set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update LBPayments set Client = {0} WHERE Client = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update LayByAgreement set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update PFFinance set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update PFPayments set Client = {0} WHERE Client = {1}", NewCustNumber, CustNumber);
                    DB.ExecuteCommand("Update InvoiceHeaderCons set CustomerNumber = {0} WHERE CustomerNumber = {1}", NewCustNumber, CustNumber);
                    // Task rows hold a prefixed key, so both the new and old numbers get "CUST/"
                    // added, e.g. "CUST/C100".
                    DB.ExecuteCommand("Update ToDoTable set CustSupNum = {0} WHERE CustSupNum = {1}", "CUST/" + NewCustNumber, "CUST/" + CustNumber);

                    // A typed number leaves the reserved pool number unused, so it is cancelled;
                    // otherwise the pool number was applied and is marked used.
                    if (chkOwnNumber.Checked == true)
                    {
                        MelvinixDataLib.NumberPool.CancelPoolNumber(MelvinixCustNumber, PoolField, NumberPool.NumberType.CUSTOMERNUMBER);
                    }
                    else
                    {
                        MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.CUSTOMERNUMBER);
                    }

                    // Set before closing so nothing later treats the reserved number as still
                    // pending.
                    Updateted = true;
                    this.Dispose();
                    this.Close();
                    break;
                case SuppOrCust.Supp:
                    // Same trimmed, case-insensitive clash test as for customers, run against
                    // supplier numbers.
                    if (DB.Suppliers.Any(x => x.SupplierNumber.ToUpper().Trim() == NewSuppNumber.ToUpper().Trim()))
                    {
                        XtraMessageBox.Show("Supplier Number already in use! Please try another number.", "Change Number", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }

                    // Alongside the rename, OpenItem on the supplier row is reset to 0.
                    DB.ExecuteCommand("Update Supplier set SupplierNumber = {0}, OpenItem = 0 WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update AccountsPayable set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update CashDisb set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update CCVHeader set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update Consignments set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update GRVHeader set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update OrderHeader set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update ServiceDocket set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update SupplierCommunication set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update SupplierInvoiceHeader set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update Supplier set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);

                    DB.ExecuteCommand("Update SupplierJournal set Supplier = {0} WHERE Supplier = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update Inventory set Supplier = {0} WHERE Supplier = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update TransferRequestHeader set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update SupplierDebitNoteHeader set SupplierNumber = {0} WHERE SupplierNumber = {1}", NewSuppNumber, SuppNumber);
                    DB.ExecuteCommand("Update PromotionSupplier set Supplier = {0} WHERE Supplier = {1}", NewSuppNumber, SuppNumber);

                    // Supplier task rows use the "SUP/" prefix rather than "CUST/".
                    DB.ExecuteCommand("Update ToDoTable set CustSupNum = {0} WHERE CustSupNum = {1}", "SUP/" + NewSuppNumber, "SUP/" + SuppNumber);

                    // Mirrors the customer branch: a typed number cancels the reserved pool entry,
                    // the pool number marks it used.
                    if (chkOwnNumber.Checked == true)
                    {
                        MelvinixDataLib.NumberPool.CancelPoolNumber(MelvinixSuppNumber, PoolField, NumberPool.NumberType.SUPPLIERNUMBER);
                    }
                    else
                    {
                        MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.SUPPLIERNUMBER);
                    }

                    Updateted = true;
                    this.Dispose();
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// The dialog has no control box, so this button is its own way to close; closing after a
        /// failed or skipped change cancels the pool number reserved in Load.
        /// </summary>
        private void btnCloseCustForm_Click(object sender, EventArgs e)
        {
            if (Updateted == false)
            {
                switch (SC)
                {
                    case SuppOrCust.Cust:
                        // Uses the number stored at load, not NewCustNumber, which may hold typed
                        // text by now.
                        MelvinixDataLib.NumberPool.CancelPoolNumber(MelvinixCustNumber, PoolField, NumberPool.NumberType.CUSTOMERNUMBER);
                        break;
                    case SuppOrCust.Supp:
                        MelvinixDataLib.NumberPool.CancelPoolNumber(MelvinixSuppNumber, PoolField, NumberPool.NumberType.SUPPLIERNUMBER);
                        break;
                }
            }

            // Reached whether or not a change was made; the pool cleanup above has already run
            // when needed.
            this.Dispose();
            this.Close();
        }
    }
}
