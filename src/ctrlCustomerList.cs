/*
 * The list half of customer maintenance (frmMaintain docks it beside ctrlCustomerDetail). It lists
 * the customers from the database in lstCustomers, whose value is the customer number, with a
 * search box that narrows the list by name, number, ID number or cell number (OptionIndex picks
 * which). The host listens to lstCustomers.SelectedIndexChanged and to the buttons; IsFiltering is
 * true while the list is being rebound, so the host can skip the selection changes that causes.
 * After a check for an existing customer the host sets CustNumber and IsFromCheck and calls
 * FilterList, which brings that customer into view and selects it. A customer just added
 * (IsNewCustomer with NewCustNumber) is selected when the list reloads. The search panel, list and
 * button panel are ctrlMaintainList's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlCustomerList : ctrlMaintainList
    {
        /// <summary>
        /// One customer of the list (Number and Name are the customer's number and name).
        /// </summary>
        public class CustomerListRow : ListRow
        {
            public string IDNumber { get; set; }
            public string CellNumber { get; set; }
        }

        public bool IsFromCheck;
        public bool IsNewCustomer;
        public string NewCustNumber = string.Empty;
        public string CustNumber = string.Empty;
        /// <summary>
        /// Index of the search option: 0 name, 1 customer number, 2 ID number, 3 cell number.
        /// </summary>
        public int OptionIndex;

        List<CustomerListRow> CustList = new List<CustomerListRow>();

        public ListBoxControl lstCustomers { get { return lstRows; } }
        public SimpleButton btnAdd;
        public SimpleButton btnCancelAdd;
        public SimpleButton btnSelectCust;
        public SimpleButton btnCloseCustForm;

        public ctrlCustomerList()
            : base("customer", "Customers", "lstCustomers", 266, "rgOptions", DockStyle.Bottom, 262, "Name", "Number", "ID No", "Cell")
        {
            InitializeComponent();
        }

        protected override void LoadList()
        {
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
                    CustList = Tidy(db.Customers
                        .OrderBy(x => x.CustomerName)
                        .Select(x => new CustomerListRow
                        {
                            Number = x.CustomerNumber,
                            Name = x.CustomerName,
                            IDNumber = x.IdCoNo,
                            CellNumber = x.TelCellNumber
                        })
                        .ToList());
                }
            }
            catch (Exception ex)
            {
                ShowLoadError(ex.Message);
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
            string search = SearchText();
            // Nothing is selected when CustNumber is not shown, so a click on any customer,
            // the first one included, is a selection change the host sees.
            ShowRows(CustList.Where(x => Holds(Field(x, OptionIndex), search)).ToList(), CustNumber, false);
        }

        private static string Field(CustomerListRow row, int option)
        {
            switch (option)
            {
                case 1:
                    return row.Number ?? string.Empty;
                case 2:
                    return row.IDNumber ?? string.Empty;
                case 3:
                    return row.CellNumber ?? string.Empty;
                default:
                    return row.Name ?? string.Empty;
            }
        }

        protected override void Refilter()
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
        protected override void Picked(string Number)
        {
            CustNumber = Number;
        }

        private void InitializeComponent()
        {
            this.btnAdd = NewButton("btnAdd", "Add Customer", 4, 4, 0);
            this.btnCancelAdd = NewButton("btnCancelAdd", "Cancel Add", 4, 4, 1);
            this.btnSelectCust = NewButton("btnSelectCust", "Select Customer", 135, 4, 2);
            this.btnCloseCustForm = NewButton("btnCloseCustForm", "Close", 135, 32, 3);
            this.SuspendLayout();
            this.rgOptions.SelectedIndexChanged += new EventHandler(this.rgOptions_SelectedIndexChanged);
            this.btnCancelAdd.Visible = false;
            this.btnSelectCust.Visible = false;
            this.SelectButton = this.btnSelectCust;
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnAdd, this.btnCancelAdd, this.btnSelectCust, this.btnCloseCustForm });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ctrlCustomerList";
            this.ResumeLayout(false);
        }
    }
}
