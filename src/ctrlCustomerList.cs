/*
 * The list half of customer maintenance (frmMaintain docks it beside ctrlCustomerDetail). It lists
 * the customers from the database in lstCustomers, whose value is the customer number, with a
 * search box that narrows the list by name, number, ID number or cell number (OptionIndex picks
 * which). The host listens to lstCustomers.SelectedIndexChanged and to the buttons; IsFiltering is
 * true while the list is being rebound, so the host can skip the selection changes that causes.
 * After a check for an existing customer the host sets CustNumber and IsFromCheck and calls
 * FilterList, which brings that customer into view and selects it. A customer just added
 * (IsNewCustomer with NewCustNumber) is selected when the list reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlCustomerList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One customer of the list; Display is what the list shows.
        /// </summary>
        public class CustomerListRow
        {
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string IDNumber { get; set; }
            public string CellNumber { get; set; }
            public string Display { get; set; }
        }

        public bool IsFiltering;
        public bool IsFromCheck;
        public bool IsNewCustomer;
        public string NewCustNumber = string.Empty;
        public string CustNumber = string.Empty;
        /// <summary>
        /// Index of the search option: 0 name, 1 customer number, 2 ID number, 3 cell number.
        /// </summary>
        public int OptionIndex;
        private bool selectRequired;

        List<CustomerListRow> CustList = new List<CustomerListRow>();

        private IContainer components = null;
        private PanelControl pnlSearch;
        private PanelControl pnlButtons;
        public TextEdit txtSearch;
        public RadioGroup rgOptions;
        public ListBoxControl lstCustomers;
        public SimpleButton btnAdd;
        public SimpleButton btnCancelAdd;
        public SimpleButton btnSelectCust;
        public SimpleButton btnCloseCustForm;

        public ctrlCustomerList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the host opened maintenance to pick a customer: the Select button shows.
        /// </summary>
        public bool SelectRequired
        {
            get { return selectRequired; }
            set
            {
                selectRequired = value;
                btnSelectCust.Visible = value;
            }
        }

        private void ctrlCustomerList_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            LoadCustList();
        }

        /// <summary>
        /// Reads the customers again and shows them through the current search. A customer just
        /// added is selected and the new-customer flag cleared.
        /// </summary>
        public void LoadCustList()
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    CustList = db.Customers
                        .OrderBy(x => x.CustomerName)
                        .Select(x => new CustomerListRow
                        {
                            CustomerNumber = x.CustomerNumber,
                            CustomerName = x.CustomerName,
                            IDNumber = x.IdCoNo,
                            CellNumber = x.TelCellNumber
                        })
                        .ToList();
                }
                foreach (CustomerListRow row in CustList)
                {
                    row.CustomerNumber = (row.CustomerNumber ?? string.Empty).Trim();
                    row.CustomerName = (row.CustomerName ?? string.Empty).Trim();
                    row.Display = row.CustomerName + " (" + row.CustomerNumber + ")";
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The customer list could not be loaded - " + ex.Message,
                    "Customers",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            if (IsNewCustomer && !string.IsNullOrEmpty(NewCustNumber))
            {
                CustNumber = NewCustNumber.Trim();
                txtSearch.EditValue = string.Empty;
                IsNewCustomer = false;
            }
            FilterList(OptionIndex);
        }

        /// <summary>
        /// Shows the customers whose field picked by the option holds the search text (any case)
        /// and selects CustNumber when it is among them. While a checked customer is being shown
        /// (IsFromCheck) the search is cleared so that customer is always in the list.
        /// </summary>
        public void FilterList(int OptionIndex)
        {
            this.OptionIndex = OptionIndex;
            if (IsFromCheck)
            {
                txtSearch.EditValue = string.Empty;
            }
            string search = Convert.ToString(txtSearch.EditValue).Trim().ToUpperInvariant();

            IsFiltering = true;
            try
            {
                List<CustomerListRow> shown = CustList.Where(x => search.Length == 0 || Field(x, OptionIndex).ToUpperInvariant().Contains(search)).ToList();
                lstCustomers.DataSource = shown;
                int index = shown.FindIndex(x => string.Equals(x.CustomerNumber, (CustNumber ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
                // Nothing is selected when CustNumber is not shown, so a click on any customer,
                // the first one included, is a selection change the host sees.
                lstCustomers.SelectedIndex = index;
                if (index >= 0)
                {
                    lstCustomers.TopIndex = index;
                }
            }
            finally
            {
                IsFiltering = false;
            }
        }

        private static string Field(CustomerListRow row, int option)
        {
            switch (option)
            {
                case 1:
                    return row.CustomerNumber ?? string.Empty;
                case 2:
                    return row.IDNumber ?? string.Empty;
                case 3:
                    return row.CellNumber ?? string.Empty;
                default:
                    return row.CustomerName ?? string.Empty;
            }
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            FilterList(OptionIndex);
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterList(rgOptions.SelectedIndex < 0 ? 0 : rgOptions.SelectedIndex);
        }

        /// <summary>
        /// Remembers the customer picked by the user, so a later filter keeps it selected.
        /// </summary>
        private void lstCustomers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFiltering && lstCustomers.SelectedValue != null)
            {
                CustNumber = lstCustomers.SelectedValue.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlSearch = new PanelControl();
            this.txtSearch = new TextEdit();
            this.rgOptions = new RadioGroup();
            this.lstCustomers = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            this.btnAdd = new SimpleButton();
            this.btnCancelAdd = new SimpleButton();
            this.btnSelectCust = new SimpleButton();
            this.btnCloseCustForm = new SimpleButton();
            ((ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstCustomers)).BeginInit();
            ((ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = DockStyle.Top;
            this.txtSearch.EditValue = "";
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabIndex = 0;
            this.txtSearch.EditValueChanged += new EventHandler(this.txtSearch_EditValueChanged);
            // 
            // rgOptions
            // 
            this.rgOptions.Dock = DockStyle.Bottom;
            this.rgOptions.EditValue = 0;
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Columns = 4;
            this.rgOptions.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "Name"),
                new RadioGroupItem(1, "Number"),
                new RadioGroupItem(2, "ID No"),
                new RadioGroupItem(3, "Cell")});
            this.rgOptions.Size = new Size(262, 24);
            this.rgOptions.TabIndex = 1;
            this.rgOptions.SelectedIndexChanged += new EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.rgOptions);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Padding = new Padding(2);
            this.pnlSearch.Size = new Size(266, 52);
            this.pnlSearch.TabIndex = 0;
            // 
            // lstCustomers
            // 
            this.lstCustomers.DisplayMember = "Display";
            this.lstCustomers.Dock = DockStyle.Fill;
            this.lstCustomers.Name = "lstCustomers";
            this.lstCustomers.TabIndex = 1;
            this.lstCustomers.ValueMember = "CustomerNumber";
            this.lstCustomers.SelectedIndexChanged += new EventHandler(this.lstCustomers_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(4, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(125, 24);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add Customer";
            // 
            // btnCancelAdd
            // 
            this.btnCancelAdd.Location = new Point(4, 4);
            this.btnCancelAdd.Name = "btnCancelAdd";
            this.btnCancelAdd.Size = new Size(125, 24);
            this.btnCancelAdd.TabIndex = 1;
            this.btnCancelAdd.Text = "Cancel Add";
            this.btnCancelAdd.Visible = false;
            // 
            // btnSelectCust
            // 
            this.btnSelectCust.Location = new Point(135, 4);
            this.btnSelectCust.Name = "btnSelectCust";
            this.btnSelectCust.Size = new Size(125, 24);
            this.btnSelectCust.TabIndex = 2;
            this.btnSelectCust.Text = "Select Customer";
            this.btnSelectCust.Visible = false;
            // 
            // btnCloseCustForm
            // 
            this.btnCloseCustForm.Location = new Point(135, 32);
            this.btnCloseCustForm.Name = "btnCloseCustForm";
            this.btnCloseCustForm.Size = new Size(125, 24);
            this.btnCloseCustForm.TabIndex = 3;
            this.btnCloseCustForm.Text = "Close";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnCancelAdd);
            this.pnlButtons.Controls.Add(this.btnSelectCust);
            this.pnlButtons.Controls.Add(this.btnCloseCustForm);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(266, 60);
            this.pnlButtons.TabIndex = 2;
            // 
            // ctrlCustomerList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lstCustomers);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlSearch);
            this.Name = "ctrlCustomerList";
            this.Size = new Size(266, 577);
            this.Load += new EventHandler(this.ctrlCustomerList_Load);
            ((ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            ((ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((ISupportInitialize)(this.lstCustomers)).EndInit();
            ((ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
