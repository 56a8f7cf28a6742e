/*
 * Import costs of an international GRV: the clearing, freight and duty invoices of other
 * suppliers (agents) that land the goods. Add mode (isNew) books each line as an import-cost
 * invoice on the creditors' book, on the agent's account (journal, balance, ageing) in one
 * transaction, and marks the GRV's import costs done; view mode lists what was booked. The GRV
 * screen passes the GRV and order numbers, GRV date and total, the order's exchange rate and the
 * transport already on the GRV.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace melvinix
{
    public class frmImportCost : XtraForm
    {
        /// <summary>
        /// Read in Load to choose add or view mode; a successful save sets it back to false.
        /// </summary>
        public bool isNew { get; set; }
        /// <summary>
        /// When null, the rate is taken as 1, both in the header and on every invoice the save
        /// books.
        /// </summary>
        public double? iExchangeRate { get; set; }
        /// <summary>
        /// Only shown in the header; the totals below leave it out.
        /// </summary>
        public double iIntTransport { get; set; }
        public string iGRVNumber { get; set; } = "";
        public string iPONumber { get; set; } = "";
        /// <summary>
        /// Kept as text. The save parses it and uses today when it does not parse.
        /// </summary>
        public string iGRVDate { get; set; } = "";
        /// <summary>
        /// The base of the landed cost. When it is 0, the factor shows as 0 instead of dividing by
        /// zero.
        /// </summary>
        public double iGRVTotal { get; set; }

        internal readonly Label lblGRV = new Label();
        public readonly DataGridView gridCosts = new DataGridView();
        internal readonly Label lblTotals = new Label();
        public readonly Button btnSave = new Button();
        internal readonly Button btnClose = new Button();
        /// <summary>
        /// The cell value is the trimmed SupplierNumber while the name is shown. View mode adds
        /// trimmed numbers so they match the list values.
        /// </summary>
        private readonly DataGridViewComboBoxColumn colSupplier = new DataGridViewComboBoxColumn();

        public frmImportCost()
        {
            Text = "Import Costs";
            ClientSize = new Size(820, 420);

            lblGRV.SetBounds(12, 10, 796, 36);
            MiraLin.ListDialogParts.ListGrid(gridCosts, "gridCosts", 12, 50, 796, 290);
            colSupplier.Name = "colSupplier";
            colSupplier.HeaderText = "Supplier";
            colSupplier.Width = 200;
            colSupplier.DisplayMember = "SupplierName";
            colSupplier.ValueMember = "SupplierNumber";
            gridCosts.Columns.Add(colSupplier);
            gridCosts.Columns.Add(new DataGridViewTextBoxColumn { Name = "colInvNo", HeaderText = "Invoice No", Width = 100 });
            gridCosts.Columns.Add(new DataGridViewTextBoxColumn { Name = "colInvDate", HeaderText = "Invoice Date", Width = 90, ValueType = typeof(DateTime) });
            gridCosts.Columns.Add(new DataGridViewTextBoxColumn { Name = "colDueDate", HeaderText = "Due Date", Width = 90, ValueType = typeof(DateTime) });
            gridCosts.Columns.Add(new DataGridViewTextBoxColumn { Name = "colExcl", HeaderText = "Exclusive", Width = 90, ValueType = typeof(double) });
            gridCosts.Columns.Add(new DataGridViewTextBoxColumn { Name = "colVAT", HeaderText = "VAT", Width = 80, ValueType = typeof(double) });
            gridCosts.Columns.Add(new DataGridViewTextBoxColumn { Name = "colTotal", HeaderText = "Total", Width = 90, ReadOnly = true, ValueType = typeof(double) });
            // New rows get today's dates and zero amounts, so Num and the save always find usable
            // values.
            gridCosts.DefaultValuesNeeded += (s, e) =>
            {
                e.Row.Cells["colInvDate"].Value = DateTime.Today;
                e.Row.Cells["colDueDate"].Value = DateTime.Today;
                e.Row.Cells["colExcl"].Value = 0d;
                e.Row.Cells["colVAT"].Value = 0d;
            };
            // Any edit, including a change to colTotal itself, reruns CalcTotals. CalcTotals
            // writes colTotal only when it differs, which stops the repeat.
            gridCosts.CellValueChanged += (s, e) => CalcTotals();
            // Turns off the grid's exception for input that does not fit a column's type or the
            // supplier list.
            gridCosts.DataError += (s, e) => { e.ThrowException = false; };

            lblTotals.SetBounds(12, 348, 600, 60);
            lblTotals.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            MiraLin.ListDialogParts.CornerButton(this, btnSave, "Save", 646, 380, 78, btnSave_Click);
            MiraLin.ListDialogParts.CornerButton(this, btnClose, "Close", 730, 380, 78, (s, e) => Close());

            Controls.AddRange(new Control[] { lblGRV, gridCosts, lblTotals, btnSave, btnClose });
            Load += frmImportCost_Load;
        }

        private void frmImportCost_Load(object sender, EventArgs e)
        {
            // The rate is shown with up to four decimals, so 18.25 shows as "18.25".
            lblGRV.Text = "GRV " + iGRVNumber + "  of " + iGRVDate + "   Order " + iPONumber + "   GRV total " + iGRVTotal.ToString("N2")
                + "\r\nExchange rate " + (iExchangeRate ?? 1).ToString("0.####") + "   Transport on the GRV " + iIntTransport.ToString("N2");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                colSupplier.DataSource = db.Suppliers.Select(x => new { SupplierNumber = x.SupplierNumber.Trim(), SupplierName = x.SupplierName.Trim() })
                    .OrderBy(x => x.SupplierName).ToList();
                if (!isNew)
                {
                    // Booked invoices are listed in booking order. A missing due date shows the
                    // invoice date, and the values follow the column order.
                    foreach (AccountsPayable ap in ImportCosts(db, iGRVNumber))
                    {
                        gridCosts.Rows.Add((ap.SupplierNumber ?? "").Trim(), ap.SupInvNo, ap.SupInvDate, ap.InvDueDate ?? ap.SupInvDate, (double)ap.SupInvExl, (double)ap.SupInvVAT, (double)ap.SupInvTotal);
                    }
                }
            }
            // View mode is read-only: no new row and no Save button.
            gridCosts.ReadOnly = !isNew;
            gridCosts.AllowUserToAddRows = isNew;
            btnSave.Visible = isNew;
            Text = isNew ? "Add Import Costs" : "View Import Costs";
            CalcTotals();
        }

        /// <summary>The import-cost invoices booked against a GRV.</summary>
        public static List<AccountsPayable> ImportCosts(MelvinixDataContext db, string GRVNumber)
        {
            // IsImportCost keeps these invoices apart from other payables on the same GRV.
            return db.AccountsPayables.Where(x => x.GRVNumber == GRVNumber && x.IsImportCost).OrderBy(x => x.ID).ToList();
        }

        /// <summary>
        /// Null or text that does not parse counts as 0. The parse uses the value's ToString and
        /// the current culture.
        /// </summary>
        private static double Num(object v)
        {
            double d;
            return v != null && double.TryParse(v.ToString(), out d) ? d : 0;
        }

        private void CalcTotals()
        {
            double excl = 0;
            foreach (DataGridViewRow r in gridCosts.Rows)
            {
                // Skips the empty placeholder row that AllowUserToAddRows keeps at the bottom.
                if (r.IsNewRow) continue;
                // The line total is exclusive plus VAT to two decimals; for example, 1000 plus 150
                // gives 1150.
                double total = Math.Round(Num(r.Cells["colExcl"].Value) + Num(r.Cells["colVAT"].Value), 2);
                if (Num(r.Cells["colTotal"].Value) != total) r.Cells["colTotal"].Value = total;
                excl += Num(r.Cells["colExcl"].Value);
            }
            // Only exclusive amounts are added, so VAT stays out of the landed cost. For example,
            // a GRV of 10000 with 1500 of import costs gives 11500 and factor 1.1500.
            double factor = iGRVTotal == 0 ? 0 : (iGRVTotal + excl) / iGRVTotal;
            lblTotals.Text = "Import costs (exclusive): " + excl.ToString("N2") + "\r\nLanded cost: " + (iGRVTotal + excl).ToString("N2")
                + "   (factor " + factor.ToString("0.0000") + " on the GRV's cost)";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being typed, so its value is checked and saved.
            gridCosts.EndEdit();
            List<DataGridViewRow> rows = gridCosts.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            if (rows.Count == 0)
            {
                XtraMessageBox.Show("Enter the import cost invoices first.", "Import Costs", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (DataGridViewRow r in rows)
            {
                // Each line needs a supplier, an invoice number and an exclusive amount above 0;
                // VAT may be 0. The first failing line gets focus, and nothing is booked.
                if (r.Cells["colSupplier"].Value == null || string.IsNullOrWhiteSpace(Convert.ToString(r.Cells["colInvNo"].Value)) || Num(r.Cells["colExcl"].Value) <= 0)
                {
                    XtraMessageBox.Show("Each line needs a supplier, an invoice number and an amount.", "Import Costs", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    gridCosts.CurrentCell = r.Cells[0];
                    return;
                }
            }
            DateTime grvDate;
            if (!DateTime.TryParse(iGRVDate, out grvDate)) grvDate = DateTime.Today;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The order date comes from the order header. When no order matches iPONumber,
                    // the GRV date is used.
                    DateTime poDate = db.OrderHeaders.Where(x => x.OrderNumber == iPONumber).Select(x => (DateTime?)x.OrderDate).FirstOrDefault() ?? grvDate;
                    // Every line and the GRV flag are written inside this call. An exception from
                    // any of them reaches the catch below.
                    SharedTransaction.Run(db, conn =>
                    {
                        foreach (DataGridViewRow r in rows)
                        {
                            string supp = r.Cells["colSupplier"].Value.ToString();
                            string invNo = Convert.ToString(r.Cells["colInvNo"].Value).Trim();
                            // A cell that does not hold a DateTime falls back: the invoice date to
                            // today and the due date to the invoice date.
                            DateTime invDate = r.Cells["colInvDate"].Value is DateTime ? (DateTime)r.Cells["colInvDate"].Value : DateTime.Today;
                            DateTime dueDate = r.Cells["colDueDate"].Value is DateTime ? (DateTime)r.Cells["colDueDate"].Value : invDate;
                            // Amounts are rounded to cents before booking, and the total is
                            // recomputed from the rounded parts.
                            double excl = Math.Round(Num(r.Cells["colExcl"].Value), 2);
                            double vat = Math.Round(Num(r.Cells["colVAT"].Value), 2);
                            double total = Math.Round(excl + vat, 2);

                            // The rounded total is passed both as a double and, later, as a
                            // decimal. The due date is passed twice and the invoice date again
                            // after them.
                            FinancialDLLinq.InsertAccPayable(supp, iPONumber, poDate, iGRVNumber, grvDate, invNo, invDate, excl, vat, total, dueDate, dueDate, invDate,
                                "", false, false, false, 0, (decimal)total, false, 0, 0, false, 0, iExchangeRate ?? 1, 0, 0, true, conn);
                            // The journal and the purchases balance take the total as negative,
                            // while the ageing call takes it as positive with "+".
                            FinancialDLLinq.InsertSupplierJournal(supp, "Import Cost", iGRVNumber, -total, invNo, invDate, false, "Supplier Invoice", "Import Cost", 0,
                                PubClass.PUserName, false, conn);
                            FinancialDLLinq.UpdateSupplierBalancePurchases(supp, -total, invDate);
                            FinancialDLLinq.UpdateSupplierAgeing(supp, total, "+", invDate);
                        }
                        // The {0} placeholder makes ExecuteCommand send the GRV number as a
                        // parameter.
                        db.ExecuteCommand("UPDATE GRVHeader SET ImportCostsDone = 1 WHERE GRVNumber = {0}", iGRVNumber);
                    });
                }
            }
            catch (Exception ex)
            {
                // On failure the form stays open in add mode with its lines, so the user can try
                // again.
                XtraMessageBox.Show("The import costs were not saved:\r\n" + ex.Message, "Import Costs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XtraMessageBox.Show("Import costs saved for GRV " + iGRVNumber + ".", "Import Costs", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // isNew is cleared and DialogResult is set to OK so the opener can tell the costs were
            // booked.
            isNew = false;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
