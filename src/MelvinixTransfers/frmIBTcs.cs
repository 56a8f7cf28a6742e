using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MelvinixTransfers
{
    /// <summary>
    /// An inter-branch (consignment) transfer: stock sent to a customer or branch account. IsNew starts
    /// one; otherwise IWTNumber opens the stored transfer. Save writes TransfersIBTHeader and its
    /// TransfersIBTLines; a new transfer is numbered "IBT" and its ID, e.g. IBT000007. A processed or
    /// cancelled transfer opens read-only.
    /// </summary>
    public partial class frmIBTcs : XtraForm
    {
        public bool IsNew { get; set; }
        public string IWTNumber { get; set; } = "";
        public string CustomerNumber { get; set; } = "";

        private MelvinixDataContext db;
        private TransfersIBTHeader header;
        private readonly BindingList<TransfersIBTLine> lines = new BindingList<TransfersIBTLine>();

        internal readonly TextBox txtIBTNumber = new TextBox { ReadOnly = true };
        internal readonly TextBox txtCustomerNumber = new TextBox();
        internal readonly Label lblCustomerName = new Label();
        internal readonly TextBox txtWarehouse = new TextBox();
        internal readonly DataGridView gridLines = new DataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false };
        internal readonly Button btnAddLine = new Button { Text = "Add line" };
        internal readonly Button btnSave = new Button { Text = "Save" };
        internal readonly Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };

        public frmIBTcs()
        {
            Text = "Inter-Branch Transfer";
            ClientSize = new Size(640, 420);
            AddRow("Transfer", txtIBTNumber, 12);
            AddRow("Customer", txtCustomerNumber, 40);
            lblCustomerName.SetBounds(240, 43, 380, 18);
            AddRow("Warehouse", txtWarehouse, 68);
            gridLines.SetBounds(12, 100, 616, 270);
            gridLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AddColumn("PartNumber", "Item code", false);
            AddColumn("Description", "Description", false);
            AddColumn("OHTransQty", "Qty", false);
            AddColumn("UnitCost", "Unit cost", false);
            AddColumn("Total", "Total", true);
            gridLines.DataSource = lines;
            gridLines.CellEndEdit += (s, e) => LineChanged(e.RowIndex);
            gridLines.UserDeletingRow += (s, e) =>
            {
                TransfersIBTLine l = e.Row.DataBoundItem as TransfersIBTLine;
                if (l != null && l.ID != 0) db.TransfersIBTLines.DeleteOnSubmit(l);
            };
            btnAddLine.SetBounds(12, 382, 75, 26);
            btnAddLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddLine.Click += (s, e) => AddLine();
            btnSave.SetBounds(472, 382, 75, 26);
            btnClose.SetBounds(553, 382, 75, 26);
            btnSave.Anchor = btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Click += (s, e) => Save();
            CancelButton = btnClose;
            txtCustomerNumber.Leave += (s, e) => ShowCustomer();
            Controls.AddRange(new Control[] { btnAddLine, lblCustomerName, gridLines, btnSave, btnClose });
        }

        private void AddRow(string caption, TextBox box, int top)
        {
            Label l = new Label { Text = caption };
            l.SetBounds(12, top + 3, 90, 18);
            box.SetBounds(104, top, 130, 21);
            Controls.Add(l);
            Controls.Add(box);
        }

        private void AddColumn(string property, string caption, bool readOnly)
        {
            gridLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = caption, ReadOnly = readOnly, Width = property == "Description" ? 220 : 90 });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            db = new MelvinixDataContext();
            if (IsNew || string.IsNullOrWhiteSpace(IWTNumber))
            {
                header = new TransfersIBTHeader { CustomerNumber = (CustomerNumber ?? "").Trim(), IBTDate = DateTime.Now, UserName = melvinix.PubClass.PUserName };
                txtWarehouse.Text = melvinix.PubClass.PMyDefaultWH ?? "";
            }
            else
            {
                header = db.TransfersIBTHeaders.FirstOrDefault(x => x.IBTNumber == IWTNumber.Trim());
                if (header == null)
                {
                    XtraMessageBox.Show("Transfer " + IWTNumber + " was not found.", "Inter-Branch Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                foreach (TransfersIBTLine l in db.TransfersIBTLines.Where(x => x.IBTNumber == header.IBTNumber).OrderBy(x => x.ID))
                    lines.Add(l);
                txtWarehouse.Text = lines.Select(l => l.Warehouse).FirstOrDefault() ?? "";
            }
            txtIBTNumber.Text = header.IBTNumber ?? "";
            txtCustomerNumber.Text = header.CustomerNumber ?? "";
            bool locked = header.Processed || header.TransactionCancelled || header.TransactionClosed;
            txtCustomerNumber.ReadOnly = txtWarehouse.ReadOnly = gridLines.ReadOnly = locked;
            gridLines.AllowUserToDeleteRows = btnAddLine.Enabled = !locked;
            btnSave.Enabled = !locked;
            ShowCustomer();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (db != null) db.Dispose();
            base.OnFormClosed(e);
        }

        private void ShowCustomer()
        {
            string number = txtCustomerNumber.Text.Trim();
            Customer c = number.Length == 0 ? null : db.Customers.FirstOrDefault(x => x.CustomerNumber == number);
            lblCustomerName.Text = c != null ? c.CustomerName : (number.Length == 0 ? "" : "Unknown customer");
        }

        /// <summary>Adds an empty line and puts the cursor in its item code.</summary>
        public TransfersIBTLine AddLine()
        {
            TransfersIBTLine l = new TransfersIBTLine();
            lines.Add(l);
            if (gridLines.Rows.Count > 0)
                gridLines.CurrentCell = gridLines.Rows[gridLines.Rows.Count - 1].Cells[0];
            return l;
        }

        /// <summary>An entered item code brings its description and cost; the total follows qty and cost.</summary>
        private void LineChanged(int row)
        {
            if (row < 0 || row >= lines.Count) return;
            TransfersIBTLine l = lines[row];
            if (!string.IsNullOrWhiteSpace(l.PartNumber) && string.IsNullOrWhiteSpace(l.Description))
            {
                Inventory item = db.Inventories.FirstOrDefault(x => x.PartNumber == l.PartNumber.Trim());
                if (item != null)
                {
                    l.Description = item.Description;
                    if (l.UnitCost == 0) l.UnitCost = item.StandardCost ?? 0;
                }
            }
            l.Total = (l.OHTransQty ?? 0) * l.UnitCost;
            lines.ResetItem(row);
        }

        /// <summary>Stores the transfer and its lines; returns false when something is missing.</summary>
        public bool Save()
        {
            gridLines.EndEdit();
            string number = txtCustomerNumber.Text.Trim();
            Customer c = db.Customers.FirstOrDefault(x => x.CustomerNumber == number);
            if (c == null)
            {
                XtraMessageBox.Show("Enter the number of an existing customer.", "Inter-Branch Transfer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (!lines.Any(l => !string.IsNullOrWhiteSpace(l.PartNumber) && (l.OHTransQty ?? 0) > 0))
            {
                XtraMessageBox.Show("Add at least one item with a quantity.", "Inter-Branch Transfer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            header.CustomerNumber = c.CustomerNumber;
            header.CustomerName = c.CustomerName;
            header.AddressCode = c.AddressCode;
            header.Address1 = c.Address1;
            header.Address2 = c.Address2;
            header.Address3 = c.Address3;
            header.Address4 = c.Address4;
            header.Vatable = c.Vatable ?? true;
            if (header.ID == 0)
            {
                db.TransfersIBTHeaders.InsertOnSubmit(header);
                db.SubmitChanges();
                header.IBTNumber = "IBT" + header.ID.ToString("D6");
            }
            foreach (TransfersIBTLine l in lines.Where(l => !string.IsNullOrWhiteSpace(l.PartNumber)))
            {
                l.IBTNumber = header.IBTNumber;
                l.PartNumber = l.PartNumber.Trim();
                l.Warehouse = txtWarehouse.Text.Trim();
                if (l.ID == 0) db.TransfersIBTLines.InsertOnSubmit(l);
            }
            db.SubmitChanges();
            IWTNumber = txtIBTNumber.Text = header.IBTNumber;
            IsNew = false;
            return true;
        }
    }
}
