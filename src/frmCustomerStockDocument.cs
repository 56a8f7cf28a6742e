using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// Base of the customer stock documents (MelvinixBackorder.frmBackorder,
    /// MelvinixTransfers.frmIBTcs): a header of a number, a customer (its name shown beside it) and
    /// one more field, and a grid of item lines (item code, description, qty, price or cost, total).
    /// An entered item code brings the item's description; the document checks the customer and
    /// the lines before it saves. Each document gives its tables, its fields and its numbering.
    /// </summary>
    public abstract class frmCustomerStockDocument<THeader, TLine> : XtraForm
        where THeader : class
        where TLine : class, new()
    {
        public string CustomerNumber { get; set; } = "";

        protected MelvinixDataContext db;
        protected THeader header;
        protected readonly BindingList<TLine> lines = new BindingList<TLine>();
        private readonly string Caption;

        internal readonly TextBox txtNumber = new TextBox { ReadOnly = true };
        internal readonly TextBox txtCustomerNumber = new TextBox();
        internal readonly Label lblCustomerName = new Label();
        internal readonly TextBox txtExtra = new TextBox();
        internal readonly DataGridView gridLines = new DataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false };
        internal readonly Button btnAddLine = new Button { Text = "Add line" };
        internal readonly Button btnSave = new Button { Text = "Save" };
        internal readonly Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// Caption is the form's title and its message boxes' caption; NumberCaption and ExtraCaption
        /// label the number and the extra field; the qty and price columns show QtyField and PriceField.
        /// </summary>
        protected frmCustomerStockDocument(string Caption, string NumberCaption, string ExtraCaption, string QtyField, string PriceField, string PriceCaption)
        {
            this.Caption = Caption;
            Text = Caption;
            ClientSize = new Size(640, 420);
            AddRow(NumberCaption, txtNumber, 12);
            AddRow("Customer", txtCustomerNumber, 40);
            lblCustomerName.SetBounds(240, 43, 380, 18);
            AddRow(ExtraCaption, txtExtra, 68);
            gridLines.SetBounds(12, 100, 616, 270);
            gridLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AddColumn("PartNumber", "Item code", false);
            AddColumn("Description", "Description", false);
            AddColumn(QtyField, "Qty", false);
            AddColumn(PriceField, PriceCaption, false);
            AddColumn("Total", "Total", true);
            gridLines.DataSource = lines;
            gridLines.CellEndEdit += (s, e) => LineChanged(e.RowIndex);
            gridLines.UserDeletingRow += (s, e) =>
            {
                TLine l = e.Row.DataBoundItem as TLine;
                if (l != null && LineID(l) != 0) db.GetTable<TLine>().DeleteOnSubmit(l);
            };
            btnAddLine.SetBounds(12, 382, 75, 26);
            btnAddLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddLine.Click += (s, e) => AddLine();
            btnSave.SetBounds(472, 382, 75, 26);
            btnClose.SetBounds(553, 382, 75, 26);
            btnSave.Anchor = btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Click += (s, e) => Save();
            btnClose.Click += (s, e) => Close();
            CancelButton = btnClose;
            txtCustomerNumber.Leave += (s, e) => ShowCustomer();
            Controls.AddRange(new Control[] { btnAddLine, lblCustomerName });
            Controls.AddRange(ExtraControls);
            Controls.AddRange(new Control[] { gridLines, btnSave, btnClose });
        }

        /// <summary>Controls of the document beside the header rows (placed by the document).</summary>
        protected virtual Control[] ExtraControls => new Control[0];

        /// <summary>Whether the form starts a new document rather than opening DocumentName's.</summary>
        protected abstract bool IsNewDocument { get; }
        protected abstract string DocumentName { get; }
        protected abstract THeader NewHeader();
        protected abstract THeader FindHeader();
        protected abstract IQueryable<TLine> FindLines();
        /// <summary>Shows the header read (or made) in the fields.</summary>
        protected abstract void ShowHeader();
        protected abstract int LineID(TLine l);
        /// <summary>Fills in an edited line: the item's description and price, the total.</summary>
        protected abstract void FillLine(TLine l);
        public abstract bool Save();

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
            if (IsNewDocument)
            {
                header = NewHeader();
            }
            else
            {
                header = FindHeader();
                if (header == null)
                {
                    XtraMessageBox.Show(DocumentName + " was not found.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                foreach (TLine l in FindLines())
                    lines.Add(l);
            }
            ShowHeader();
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
        public TLine AddLine()
        {
            TLine l = new TLine();
            lines.Add(l);
            if (gridLines.Rows.Count > 0)
                gridLines.CurrentCell = gridLines.Rows[gridLines.Rows.Count - 1].Cells[0];
            return l;
        }

        private void LineChanged(int row)
        {
            if (row < 0 || row >= lines.Count) return;
            FillLine(lines[row]);
            lines.ResetItem(row);
        }

        /// <summary>The item of an entered code whose line has no description yet, else null.</summary>
        protected Inventory NewItem(string PartNumber, string Description)
        {
            if (string.IsNullOrWhiteSpace(PartNumber) || !string.IsNullOrWhiteSpace(Description)) return null;
            return db.Inventories.FirstOrDefault(x => x.PartNumber == PartNumber.Trim());
        }

        /// <summary>
        /// Ends the grid's edit and returns the customer entered, or null (with a message) when it is
        /// not an existing customer or no line has an item (HasItem) with a quantity.
        /// </summary>
        protected Customer CheckDocument(Func<TLine, bool> HasItemAndQty)
        {
            gridLines.EndEdit();
            string number = txtCustomerNumber.Text.Trim();
            Customer c = db.Customers.FirstOrDefault(x => x.CustomerNumber == number);
            if (c == null)
            {
                XtraMessageBox.Show("Enter the number of an existing customer.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            if (!lines.Any(HasItemAndQty))
            {
                XtraMessageBox.Show("Add at least one item with a quantity.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return c;
        }
    }
}
