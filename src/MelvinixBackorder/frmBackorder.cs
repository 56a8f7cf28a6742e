using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MelvinixBackorder
{
    /// <summary>
    /// A customer's back order: the items a customer waits for. IsNewBO with CustomerNumber starts a
    /// new one (from the customer profile, IsFromCust); otherwise BONumber opens a stored one. Save
    /// writes the header (InventoryBackOrder) and its lines (InventoryBackOrderLine); a new back
    /// order is numbered "BO" and its ID, e.g. BO000012.
    /// </summary>
    public partial class frmBackorder : XtraForm
    {
        public string BONumber { get; set; } = "";
        public string CustomerNumber { get; set; } = "";
        public bool IsFromCust { get; set; }
        public bool IsNewBO { get; set; }

        private MelvinixDataContext db;
        private InventoryBackOrder header;
        private readonly BindingList<InventoryBackOrderLine> lines = new BindingList<InventoryBackOrderLine>();

        internal readonly TextBox txtBONumber = new TextBox { ReadOnly = true };
        internal readonly TextBox txtCustomerNumber = new TextBox();
        internal readonly Label lblCustomerName = new Label();
        internal readonly TextBox txtOrderNumber = new TextBox();
        internal readonly CheckBox chkCancelled = new CheckBox { Text = "Cancelled" };
        internal readonly DataGridView gridLines = new DataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false };
        internal readonly Button btnAddLine = new Button { Text = "Add line" };
        internal readonly Button btnSave = new Button { Text = "Save" };
        internal readonly Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };

        public frmBackorder()
        {
            Text = "Back Order";
            ClientSize = new Size(640, 420);
            AddRow("Back order", txtBONumber, 12);
            AddRow("Customer", txtCustomerNumber, 40);
            lblCustomerName.SetBounds(240, 43, 380, 18);
            AddRow("Order number", txtOrderNumber, 68);
            chkCancelled.SetBounds(240, 68, 120, 21);
            gridLines.SetBounds(12, 100, 616, 270);
            gridLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AddColumn("PartNumber", "Item code", false);
            AddColumn("Description", "Description", false);
            AddColumn("RequiredQty", "Qty", false);
            AddColumn("UnitPrice", "Unit price", false);
            AddColumn("Total", "Total", true);
            gridLines.DataSource = lines;
            gridLines.CellEndEdit += (s, e) => LineChanged(e.RowIndex);
            gridLines.UserDeletingRow += (s, e) =>
            {
                InventoryBackOrderLine l = e.Row.DataBoundItem as InventoryBackOrderLine;
                if (l != null && l.ID != 0) db.InventoryBackOrderLines.DeleteOnSubmit(l);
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
            Controls.AddRange(new Control[] { btnAddLine, lblCustomerName, chkCancelled, gridLines, btnSave, btnClose });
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
            if (IsNewBO || string.IsNullOrWhiteSpace(BONumber))
            {
                header = new InventoryBackOrder { CustomerNumber = (CustomerNumber ?? "").Trim(), BODate = DateTime.Today, User = melvinix.PubClass.PUserName, Warehouse = melvinix.PubClass.PMyDefaultWH };
            }
            else
            {
                header = db.InventoryBackOrders.FirstOrDefault(x => x.BONumber == BONumber.Trim());
                if (header == null)
                {
                    XtraMessageBox.Show("Back order " + BONumber + " was not found.", "Back Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                foreach (InventoryBackOrderLine l in db.InventoryBackOrderLines.Where(x => x.BONumber == header.BONumber).OrderBy(x => x.ID))
                    lines.Add(l);
            }
            txtBONumber.Text = header.BONumber ?? "";
            txtCustomerNumber.Text = header.CustomerNumber ?? "";
            txtCustomerNumber.ReadOnly = IsFromCust;
            txtOrderNumber.Text = header.OrderNumber ?? "";
            chkCancelled.Checked = header.Cancelled;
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
        public InventoryBackOrderLine AddLine()
        {
            InventoryBackOrderLine l = new InventoryBackOrderLine();
            lines.Add(l);
            if (gridLines.Rows.Count > 0)
                gridLines.CurrentCell = gridLines.Rows[gridLines.Rows.Count - 1].Cells[0];
            return l;
        }

        /// <summary>An entered item code brings its description and price; the total follows qty and price.</summary>
        private void LineChanged(int row)
        {
            if (row < 0 || row >= lines.Count) return;
            InventoryBackOrderLine l = lines[row];
            if (!string.IsNullOrWhiteSpace(l.PartNumber) && string.IsNullOrWhiteSpace(l.Description))
            {
                Inventory item = db.Inventories.FirstOrDefault(x => x.PartNumber == l.PartNumber.Trim());
                if (item != null)
                {
                    l.Description = item.Description;
                    if (l.UnitPrice == null) l.UnitPrice = item.UnitPrice;
                }
            }
            l.Total = (l.RequiredQty ?? 0) * (l.UnitPrice ?? 0);
            l.DiscountedTotal = l.Total;
            lines.ResetItem(row);
        }

        /// <summary>Stores the back order and its lines; returns false when something is missing.</summary>
        public bool Save()
        {
            gridLines.EndEdit();
            string number = txtCustomerNumber.Text.Trim();
            Customer c = db.Customers.FirstOrDefault(x => x.CustomerNumber == number);
            if (c == null)
            {
                XtraMessageBox.Show("Enter the number of an existing customer.", "Back Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (!lines.Any(l => !string.IsNullOrWhiteSpace(l.PartNumber) && (l.RequiredQty ?? 0) > 0))
            {
                XtraMessageBox.Show("Add at least one item with a quantity.", "Back Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            header.CustomerNumber = c.CustomerNumber;
            header.CustomerName = c.CustomerName;
            header.OrderNumber = txtOrderNumber.Text.Trim();
            header.Cancelled = chkCancelled.Checked;
            if (header.ID == 0)
            {
                db.InventoryBackOrders.InsertOnSubmit(header);
                db.SubmitChanges();
                header.BONumber = "BO" + header.ID.ToString("D6");
            }
            foreach (InventoryBackOrderLine l in lines.Where(l => !string.IsNullOrWhiteSpace(l.PartNumber)))
            {
                l.BONumber = header.BONumber;
                l.PartNumber = l.PartNumber.Trim();
                if (l.ID == 0) db.InventoryBackOrderLines.InsertOnSubmit(l);
            }
            db.SubmitChanges();
            BONumber = txtBONumber.Text = header.BONumber;
            IsNewBO = false;
            return true;
        }
    }
}
