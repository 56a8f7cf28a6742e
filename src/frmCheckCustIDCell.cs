/*
 * Looks up local customers by an exact ID or cell number before a new customer is created, and
 * reports the outcome through public fields the caller reads after the dialog closes. Check
 * validates the input and fills the grid through FindCustomers. It then either closes at once with
 * OK when nothing matches or enables the two choice buttons. Open selected and Add new anyway both
 * close with OK and differ only in NotCleared and FoundCustomerNumber, while Cancel closes with
 * Cancel and clears Checked. FindCustomers is static and opens its own data context, so it can run
 * without the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin
{
    /// <summary>
    /// Asked before a new customer is added: the user types an ID number or a cell number (IsCellNumber) and the form
    /// lists the customers that already carry it. With no match the new customer is cleared (Checked, not NotCleared)
    /// and starts with the number checked (NumberChecked); with matches the user either opens the chosen existing
    /// customer (NotCleared, FoundCustomerNumber) or adds the new one anyway. MasterCustSelected and SelectCustomer
    /// carry a customer taken from the master branch's list; this form finds customers in the local book only.
    /// </summary>
    public class frmCheckCustIDCell : XtraForm
    {
        public bool Checked;
        public bool NotCleared;
        public string FoundCustomerNumber;
        public bool IsCellNumber;
        public string NumberChecked;
        public bool MasterCustSelected;
        public MelvinixInvMan.InvRestClasses.MelvinixCustomer SelectCustomer;

        private LabelControl lblNumber;
        private RadioGroup rgNumberType;
        private LabelControl lblResult;
        private TextEdit txtNumber;
        private SimpleButton btnCheck;
        private SimpleButton btnOpenSelected;
        private SimpleButton btnAddNew;
        private SimpleButton btnCancel;
        private GridControl gdFound;
        private GridView gvFound;
        private PanelControl pnlTop;

        public frmCheckCustIDCell()
        {
            InitializeComponent();
        }

        public class FoundCustomer
        {
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string FirstName { get; set; }
            public string IDNumber { get; set; }
            public string CellNumber { get; set; }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Item 1 of the radio group is "Cell number", so any other index is treated as an ID
            // number.
            IsCellNumber = rgNumberType.SelectedIndex == 1;
            NumberChecked = txtNumber.Text.Trim();
            string id = IsCellNumber ? "" : NumberChecked;
            if (NumberChecked.Length == 0)
            {
                XtraMessageBox.Show("Enter an ID number or a cell number to check.", "Check Customer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only an ID number exactly 13 characters long is validated: "12345" goes straight to
            // the search, and cell numbers skip this check because id is empty for them.
            if (id.Length == 13 && !IdValidationService.IsValid(id).IsValid)
            {
                XtraMessageBox.Show("The ID number " + id + " is not a valid ID number.", "Check Customer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<FoundCustomer> found = FindCustomers(NumberChecked, IsCellNumber);
            gdFound.DataSource = found;
            // Set once any search has run, whether or not it found anyone; only Cancel sets it
            // back to false.
            Checked = true;

            // With no match the dialog closes with OK straight away, so the two choice buttons are
            // never offered.
            if (found.Count == 0)
            {
                NotCleared = false;
                FoundCustomerNumber = null;
                XtraMessageBox.Show("No customer has this ID or cell number. The new customer can be added.", "Check Customer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            lblResult.Text = found.Count + " customer(s) already have this ID or cell number.";
            // Both buttons start disabled in the designer and are enabled only after a search
            // finds at least one customer.
            btnOpenSelected.Enabled = true;
            btnAddNew.Enabled = true;
        }

        /// <summary>The customers whose ID number (or, with isCellNumber, cell number) is the number given.</summary>
        public static List<FoundCustomer> FindCustomers(string number, bool isCellNumber)
        {
            // Matching is exact equality on the trimmed number with no other normalising, so a
            // stored "082 123 4567" does not match a typed "0821234567".
            string n = (number ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Customers
                    .Where(x => isCellNumber ? x.TelCellNumber == n : x.IdCoNo == n)
                    .Select(x => new FoundCustomer
                    {
                        CustomerNumber = x.CustomerNumber,
                        CustomerName = x.CustomerName,
                        FirstName = x.CustomertFirstName,
                        IDNumber = x.IdCoNo,
                        CellNumber = x.TelCellNumber
                    }).ToList();
            }
        }

        private void btnOpenSelected_Click(object sender, EventArgs e)
        {
            // Null when the grid has no focused row, in which case the click does nothing and the
            // dialog stays open.
            FoundCustomer cust = gvFound.GetFocusedRow() as FoundCustomer;
            if (cust == null)
            {
                return;
            }
            NotCleared = true;
            FoundCustomerNumber = cust.CustomerNumber;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // Answering No keeps the dialog open with the matches still listed, so the user can
            // still pick Open selected or Cancel.
            if (XtraMessageBox.Show("Add a new customer even though this ID or cell number is in use?", "Check Customer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            NotCleared = false;
            FoundCustomerNumber = null;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Checked = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.pnlTop = new PanelControl();
            this.lblNumber = new LabelControl();
            this.rgNumberType = new RadioGroup();
            this.lblResult = new LabelControl();
            this.txtNumber = new TextEdit();
            this.btnCheck = new SimpleButton();
            this.btnOpenSelected = new SimpleButton();
            this.btnAddNew = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.gdFound = new GridControl();
            this.gvFound = new GridView();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 110;
            this.pnlTop.Controls.AddRange(new Control[] { this.rgNumberType, this.lblNumber, this.txtNumber, this.btnCheck,
                this.lblResult, this.btnOpenSelected, this.btnAddNew, this.btnCancel });
            this.rgNumberType.Location = new System.Drawing.Point(8, 6);
            this.rgNumberType.Size = new System.Drawing.Size(242, 24);
            this.rgNumberType.Name = "rgNumberType";
            this.rgNumberType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "ID number"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Cell number") });
            this.rgNumberType.SelectedIndex = 0;
            this.lblNumber.Location = new System.Drawing.Point(8, 37);
            this.lblNumber.Text = "Number:";
            this.txtNumber.Location = new System.Drawing.Point(90, 34);
            this.txtNumber.Size = new System.Drawing.Size(160, 20);
            this.txtNumber.Name = "txtNumber";
            this.btnCheck.Location = new System.Drawing.Point(260, 8);
            this.btnCheck.Size = new System.Drawing.Size(90, 46);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Text = "Check";
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            this.lblResult.Location = new System.Drawing.Point(8, 64);
            this.lblResult.Name = "lblResult";
            this.btnOpenSelected.Location = new System.Drawing.Point(8, 80);
            this.btnOpenSelected.Size = new System.Drawing.Size(130, 24);
            this.btnOpenSelected.Name = "btnOpenSelected";
            this.btnOpenSelected.Text = "Open selected";
            this.btnOpenSelected.Enabled = false;
            this.btnOpenSelected.Click += new EventHandler(this.btnOpenSelected_Click);
            this.btnAddNew.Location = new System.Drawing.Point(144, 80);
            this.btnAddNew.Size = new System.Drawing.Size(130, 24);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Text = "Add new anyway";
            this.btnAddNew.Enabled = false;
            this.btnAddNew.Click += new EventHandler(this.btnAddNew_Click);
            this.btnCancel.Location = new System.Drawing.Point(280, 80);
            this.btnCancel.Size = new System.Drawing.Size(70, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.gdFound.Dock = DockStyle.Fill;
            this.gdFound.MainView = this.gvFound;
            this.gdFound.Name = "gdFound";
            this.gdFound.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvFound });
            this.gvFound.GridControl = this.gdFound;
            this.gvFound.OptionsBehavior.Editable = false;

            this.Controls.Add(this.gdFound);
            this.Controls.Add(this.pnlTop);
            this.ClientSize = new System.Drawing.Size(560, 320);
            this.Name = "frmCheckCustIDCell";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Check for an existing customer";
        }
    }
}
