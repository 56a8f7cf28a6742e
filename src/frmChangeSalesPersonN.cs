/*
 * Changes the salesman of one invoice (IsInvoice) or credit note. Lists the sales staff from the
 * Users table, shows the current salesman and writes the chosen one to the document's header.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class frmChangeSalesPersonN : XtraForm
    {
        public string CurrentSalesPerson { get; set; } = string.Empty;
        public string TransactionNumber { get; set; } = string.Empty;
        /// <summary>
        /// False, the default, makes the form read and write a credit note header instead of an
        /// invoice header.
        /// </summary>
        public bool IsInvoice { get; set; }

        private LabelControl lblDocument;
        private LabelControl lblCurrent;
        private TextEdit txtCurrent;
        private LabelControl lblNew;
        private LookUpEdit lueSalesPerson;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public frmChangeSalesPersonN()
        {
            InitializeComponent();
        }

        private void frmChangeSalesPersonN_Load(object sender, EventArgs e)
        {
            // With IsInvoice true and TransactionNumber " INV100 ", the label reads "Invoice
            // INV100".
            lblDocument.Text = (IsInvoice ? "Invoice " : "Credit Note ") + (TransactionNumber ?? string.Empty).Trim();
            txtCurrent.Text = (CurrentSalesPerson ?? string.Empty).Trim();
            lueSalesPerson.Properties.DataSource = Users.GetUserList(true, true);
            // Display and value members are both Username, so EditValue is the username string
            // that gets compared and saved.
            lueSalesPerson.Properties.DisplayMember = "Username";
            lueSalesPerson.Properties.ValueMember = "Username";
            // Preselects the current salesman, so pressing Save without picking anyone else takes
            // the unchanged path in btnSave_Click.
            lueSalesPerson.EditValue = txtCurrent.Text;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string NewSalesPerson = lueSalesPerson.EditValue == null ? string.Empty : lueSalesPerson.EditValue.ToString().Trim();
            if (NewSalesPerson == string.Empty)
            {
                XtraMessageBox.Show("Please select a salesperson.", "Change Salesperson", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Picking the current salesman again closes with Cancel and writes nothing. The
            // comparison is case-sensitive against the trimmed current name, so "john" and "John"
            // count as different.
            if (NewSalesPerson == txtCurrent.Text)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            // A false result means the UPDATE matched no header row; the message is shown and the
            // dialog stays open for another try.
            if (!SaveSalesPerson(NewSalesPerson))
            {
                XtraMessageBox.Show("The document " + TransactionNumber + " was not found.", "Change Salesperson", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Writes the salesman to the invoice or credit note header; false when no document has
        /// TransactionNumber. On success CurrentSalesPerson becomes the new salesman.
        /// </summary>
        public bool SaveSalesPerson(string NewSalesPerson)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // IsInvoice chooses the table and its key column, and the untrimmed
                // TransactionNumber is the key that must match.
                int rows = IsInvoice
                    ? db.ExecuteCommand("UPDATE InvoiceHeader SET Salesman = {0} WHERE InvoiceNumber = {1}", NewSalesPerson, TransactionNumber)
                    : db.ExecuteCommand("UPDATE CreditNoteHeader SET Salesman = {0} WHERE CreditNoteNumber = {1}", NewSalesPerson, TransactionNumber);
                if (rows == 0)
                {
                    return false;
                }
            }
            // Set only after the update matched a row, so the property still holds the old name
            // whenever the save fails.
            CurrentSalesPerson = NewSalesPerson;
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblDocument = new LabelControl();
            this.lblCurrent = new LabelControl();
            this.txtCurrent = new TextEdit();
            this.lblNew = new LabelControl();
            this.lueSalesPerson = new LookUpEdit();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblDocument.Location = new System.Drawing.Point(12, 12);
            this.lblDocument.Name = "lblDocument";
            this.lblCurrent.Location = new System.Drawing.Point(12, 44);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Text = "Current salesperson";
            this.txtCurrent.Location = new System.Drawing.Point(140, 41);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.Properties.ReadOnly = true;
            this.txtCurrent.Size = new System.Drawing.Size(180, 22);
            this.lblNew.Location = new System.Drawing.Point(12, 76);
            this.lblNew.Name = "lblNew";
            this.lblNew.Text = "New salesperson";
            this.lueSalesPerson.Location = new System.Drawing.Point(140, 73);
            this.lueSalesPerson.Name = "lueSalesPerson";
            this.lueSalesPerson.Size = new System.Drawing.Size(180, 22);
            this.btnSave.Location = new System.Drawing.Point(140, 110);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(233, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(340, 152);
            this.Controls.Add(this.lblDocument);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lueSalesPerson);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeSalesPersonN";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Salesperson";
            this.Load += new EventHandler(this.frmChangeSalesPersonN_Load);
            this.ResumeLayout(false);
        }
    }
}
