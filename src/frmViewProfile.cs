/*
 * Shows one of several detail user controls inside pnlProfile and passes results back to the code
 * that opened the form. Before the form loads, the caller sets the public flags IsCustomer,
 * IsSupport, IsSupplier, IsInventory and IsSupplierPayment, together with the matching key fields.
 * frmViewProfile_Load then docks the chosen control, copies options into it and has it load by
 * customer, supplier or item number. On closing, whether by the Close button or otherwise, values
 * from the inventory and supplier-payment controls are copied into AddNewCancelled, Itemcode and
 * IsPaid for the caller to read afterwards. The flags are tested one after another, not as
 * alternatives.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using MiraLin.UserControls.History;

namespace MiraLin
{
    public partial class frmViewProfile : XtraForm
    {


        /// <summary>
        /// Copied into the inventory control on load; they change nothing for the other profile
        /// kinds.
        /// </summary>
        public bool InventoryByBarcode = false, ViewOnly = false;
        /// <summary>
        /// AddNewCancelled is an output, overwritten from the inventory control whenever the form
        /// closes with IsInventory set.
        /// </summary>
        public bool ProfileAddNewAllowed = false, ProfileAddNewDuplicateAllowed = false, AddNewCancelled = false;
        public bool IsInventory, IsCustomer, IsSupplier, IsSupport, IsSupplierPayment;
        public String CustNumber;
        public String SupplierNumber;
        /// <summary>
        /// Itemcode is both input and output: on load it names the item to open or duplicate, and
        /// on close it receives the control's part number, or the text "CANCELLED" when adding was
        /// cancelled.
        /// </summary>
        public String Itemcode;
        public String Barcode;
        /// <summary>
        /// These four start as "*" and reach the inventory control only when ProfileAddNewAllowed
        /// is set.
        /// </summary>
        public String Division= "*", IGroup = "*", IType = "*", IBrand = "*";
        public Boolean IsInternational= false, IsPaid= false;

        /// <summary>
        /// All five controls are created with the form whatever profile is shown, so the closing
        /// code can read the inventory and payment controls even when they were never placed on the
        /// panel.
        /// </summary>
        ctrlCustomerDetail CustDetailCTL = new ctrlCustomerDetail();
        ctrlCustHistComm CommHist = new ctrlCustHistComm();

        ctrlSupplierDetail SuppDetailCTL = new ctrlSupplierDetail();

        ctrlInventoryDetails InvDetailCTL = new ctrlInventoryDetails();


        ctrlSupplierPayments SuppPayments = new ctrlSupplierPayments();

        public frmViewProfile()
        {
            InitializeComponent();
            // Subscribed here so that results are captured on every kind of close, including the
            // window's own close box.
            this.FormClosing += frmViewProfile_FormClosing;
        }

        private void frmViewProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsInventory)
            {
                AddNewCancelled = InvDetailCTL.AddNewCancelled;
                // The same capture as the Close button, so the caller gets identical Itemcode and
                // AddNewCancelled values however the form closes.
                Itemcode = AddNewCancelled ? "CANCELLED" : InvDetailCTL._Partnumber;
            }
            if (IsSupplierPayment)
            {
                IsPaid = SuppPayments.IsPaid;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if(IsInventory)
            {
                AddNewCancelled = InvDetailCTL.AddNewCancelled;
                if(AddNewCancelled)
                {
                    Itemcode = "CANCELLED";
                }
                else
                {
                    Itemcode = InvDetailCTL._Partnumber;
                }
            }
            if(IsSupplierPayment)
            {
                IsPaid = SuppPayments.IsPaid;
            }
            this.Dispose();
            this.Close();
        }

        private void frmViewProfile_Load(object sender, EventArgs e)
        {
            if (IsCustomer)
            {
                this.Text = "Customer Profile";
                for (int i = 0; i < pnlProfile.Controls.Count; i++)
                {
                    pnlProfile.Controls.RemoveAt(i);
                }
                CustDetailCTL.Dock = DockStyle.Fill;
                pnlProfile.Controls.Add(CustDetailCTL);
                // The control is docked and added before LoadCust runs, so it loads while already
                // on the form.
                CustDetailCTL.LoadCust(CustNumber);
            }
            if (IsSupport)
            {
                this.Text = "Melvinix Support Request History";
                for (int i = 0; i < pnlProfile.Controls.Count; i++)
                {
                    pnlProfile.Controls.RemoveAt(i);
                }
                CommHist.Dock = DockStyle.Fill;
                pnlProfile.Controls.Add(CommHist);
                // The support history uses CustNumber, the same key as the customer profile.
                CommHist.LoadHist(CustNumber);
            }
            if (IsSupplier)
            {
                this.Text = "Supplier Profile";
                for (int i = 0; i < pnlProfile.Controls.Count; i++)
                {
                    pnlProfile.Controls.RemoveAt(i);
                }
                SuppDetailCTL.Dock = DockStyle.Fill;
                pnlProfile.Controls.Add(SuppDetailCTL);
                SuppDetailCTL.LoadSupplier(SupplierNumber);
            }
            if(IsInventory)
            {
                this.Text = "Inventory Profile";
                //Clear profile panel
                for (int i = 0; i < pnlProfile.Controls.Count; i++)
                {
                    pnlProfile.Controls.RemoveAt(i);
                }
                //Initialise
                InvDetailCTL.Dock = DockStyle.Fill;
                pnlProfile.Controls.Add(InvDetailCTL);
                // Options are copied before the add or load calls below, so the control already
                // holds them when those calls run.
                InvDetailCTL.ViewOnly = ViewOnly;
                InvDetailCTL.InventoryByBarcode = InventoryByBarcode;
                InvDetailCTL.ProfileAddNewAllowed = ProfileAddNewAllowed;
                InvDetailCTL.ProfileAddNewDuplicateAllowed = ProfileAddNewDuplicateAllowed;

                if (ProfileAddNewAllowed)
                {
                    InvDetailCTL.IGroup = IGroup;
                    InvDetailCTL.IType = IType;
                    InvDetailCTL.IBrand = IBrand;
                    InvDetailCTL.Division = this.Division;
                    InvDetailCTL.Itemcode = Itemcode;

                    // Without duplicate permission AddNewItem starts a new item; with it, the item
                    // named by Itemcode is loaded first and then copied as a new one.
                    if (!ProfileAddNewDuplicateAllowed)
                    {
                        InvDetailCTL.AddNewItem();
                    }
                    else
                    {
                        InvDetailCTL.LoadInvDetail(Itemcode);
                        // Blocks the UI thread for half a second between loading the source item
                        // and duplicating it.
                        Thread.Sleep(500);
                        InvDetailCTL.AddDuplicateItem();

                    }
                }
                else
                {
                    if (InventoryByBarcode)
                    {
                        // Barcode is given to the control before LoadInvDetail; both branches
                        // still pass Itemcode as the load argument.
                        InvDetailCTL.Barcode = Barcode;
                        InvDetailCTL.LoadInvDetail(Itemcode);
                    }
                    else
                    {
                        InvDetailCTL.LoadInvDetail(Itemcode);
                    }
                }
            }
            if(IsSupplierPayment)
            {
                //Text Display
                this.Text = "Supplier Payments";
                //Clear profile panel
                for (int i = 0; i < pnlProfile.Controls.Count; i++)
                {
                    pnlProfile.Controls.RemoveAt(i);
                }
                //Maximize
                this.ControlBox = true;
                // Only this profile kind turns on the control box and opens maximised.
                this.WindowState = FormWindowState.Maximized;
                //Initialise
                SuppPayments.Dock = DockStyle.Fill;
                pnlProfile.Controls.Add(SuppPayments);
                // IsInternational is set before LoadSupplierInvoices, so the control already holds
                // it when the invoices load.
                SuppPayments.IsInternational = IsInternational;
                SuppPayments.LoadSupplierInvoices(SupplierNumber);
            }
            
        }

    }
}
