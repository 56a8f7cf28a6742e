/*
 * Lists, adds and deletes the e-mail contacts stored for one customer. The caller sets CustNumber
 * before the form loads. Load trims it, titles the form and fills the grid through GetContacts.
 * Add and Delete each open a short-lived data context and commit at once. They then reload the
 * grid from the database, so it shows what was saved rather than the objects that were edited.
 * AddContact and GetContacts are public and read CustNumber as it stands, so it is trimmed only
 * once Load has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin.Classes;

namespace MiraLin
{
    /// <summary>
    /// The contacts of a customer (CustNumber): the people and the e-mail addresses kept for it in
    /// CustomerEmailAddress. A contact is added with its designation and address (which must be a valid address) or
    /// deleted; each change is saved to the database at once.
    /// </summary>
    public class frmCustContacts : XtraForm
    {
        /// <summary>
        /// Set by the caller before the form is shown; Load turns null into "" before any query
        /// uses it.
        /// </summary>
        public string CustNumber;

        private GridControl gdContacts;
        private GridView gvContacts;
        private PanelControl pnlEdit;
        private LabelControl lblDesignation;
        private LabelControl lblEmail;
        private TextEdit txtDesignation;
        private TextEdit txtEmail;
        private SimpleButton btnAdd;
        private SimpleButton btnDelete;
        private SimpleButton btnClose;

        public frmCustContacts()
        {
            InitializeComponent();
        }

        private void frmCustContacts_Load(object sender, EventArgs e)
        {
            // Trimmed because GetContacts and AddContact compare and store it exactly: " C001"
            // would match no row stored as "C001".
            CustNumber = (CustNumber ?? "").Trim();
            Text = "Contacts of customer " + CustNumber;
            LoadContacts();
        }

        private void LoadContacts()
        {
            // Binds a new list on each call, so rows deleted or added since the last load are
            // reflected.
            gdContacts.DataSource = GetContacts();
        }

        /// <summary>The customer's contacts, by name.</summary>
        public List<CustomerEmailAddress> GetContacts()
        {
            using (LINQDataContext db = new LINQDataContext())
            {
                // ToList runs the query while the context is still open; a lazy query returned
                // past the using block could not be enumerated after disposal.
                return db.CustomerEmailAddresses.Where(x => x.CustomerNumber == CustNumber).OrderBy(x => x.Designation).ToList();
            }
        }

        /// <summary>Saves a new contact; false (and nothing saved) without a name or with an address that is not valid.</summary>
        public bool AddContact(string designation, string email)
        {
            designation = (designation ?? "").Trim();
            email = (email ?? "").Trim();
            // Both values are trimmed first, so a name of only spaces counts as empty; the address
            // test is left to SendMail.IsValidEmail.
            if (designation.Length == 0 || !SendMail.IsValidEmail(email))
            {
                return false;
            }
            using (LINQDataContext db = new LINQDataContext())
            {
                // ID is left unset here, while deletion later finds rows by ID.
                db.CustomerEmailAddresses.InsertOnSubmit(new CustomerEmailAddress { CustomerNumber = CustNumber, Designation = designation, EmailAddres = email });
                db.SubmitChanges();
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // False means nothing was saved, so the boxes keep their text for correction.
            if (!AddContact(txtDesignation.Text, txtEmail.Text))
            {
                XtraMessageBox.Show("Enter the contact's name or designation and a valid e-mail address.", "Contacts", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            txtDesignation.Text = "";
            txtEmail.Text = "";
            LoadContacts();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Null when no row is focused, for example in an empty grid; then nothing happens.
            CustomerEmailAddress contact = gvContacts.GetFocusedRow() as CustomerEmailAddress;
            if (contact == null)
            {
                return;
            }
            if (XtraMessageBox.Show("Delete the contact " + contact.Designation + " (" + contact.EmailAddres + ")?", "Contacts", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            using (LINQDataContext db = new LINQDataContext())
            {
                // The focused object came from the context that loaded the grid, which is already
                // disposed, so the row is read again by ID in this context; if it is no longer
                // there, nothing is deleted and the grid just reloads.
                CustomerEmailAddress row = db.CustomerEmailAddresses.FirstOrDefault(x => x.ID == contact.ID);
                if (row != null)
                {
                    db.CustomerEmailAddresses.DeleteOnSubmit(row);
                    db.SubmitChanges();
                }
            }
            LoadContacts();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.gdContacts = new GridControl();
            this.gvContacts = new GridView();
            this.pnlEdit = new PanelControl();
            this.lblDesignation = new LabelControl();
            this.lblEmail = new LabelControl();
            this.txtDesignation = new TextEdit();
            this.txtEmail = new TextEdit();
            this.btnAdd = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.btnClose = new SimpleButton();

            this.gdContacts.Dock = DockStyle.Fill;
            this.gdContacts.MainView = this.gvContacts;
            this.gdContacts.Name = "gdContacts";
            this.gdContacts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvContacts });
            this.gvContacts.GridControl = this.gdContacts;
            this.gvContacts.OptionsBehavior.Editable = false;

            this.pnlEdit.Dock = DockStyle.Bottom;
            this.pnlEdit.Height = 70;
            this.pnlEdit.Controls.AddRange(new Control[] { this.lblDesignation, this.txtDesignation, this.lblEmail, this.txtEmail, this.btnAdd, this.btnDelete, this.btnClose });
            this.lblDesignation.Location = new System.Drawing.Point(8, 11);
            this.lblDesignation.Text = "Name / designation:";
            this.txtDesignation.Location = new System.Drawing.Point(120, 8);
            this.txtDesignation.Size = new System.Drawing.Size(200, 20);
            this.txtDesignation.Name = "txtDesignation";
            this.lblEmail.Location = new System.Drawing.Point(8, 39);
            this.lblEmail.Text = "E-mail address:";
            this.txtEmail.Location = new System.Drawing.Point(120, 36);
            this.txtEmail.Size = new System.Drawing.Size(200, 20);
            this.txtEmail.Name = "txtEmail";
            this.btnAdd.Location = new System.Drawing.Point(330, 8);
            this.btnAdd.Size = new System.Drawing.Size(80, 48);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new System.Drawing.Point(416, 8);
            this.btnDelete.Size = new System.Drawing.Size(80, 22);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Location = new System.Drawing.Point(416, 34);
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.Controls.Add(this.gdContacts);
            this.Controls.Add(this.pnlEdit);
            this.ClientSize = new System.Drawing.Size(510, 330);
            this.Name = "frmCustContacts";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Customer Contacts";
            this.Load += new EventHandler(this.frmCustContacts_Load);
        }
    }
}
