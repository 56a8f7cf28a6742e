/*
 * Lists a supplier's customer back-order lines that are not yet ordered, so that the purchase
 * order screen can put the ticked ones on the order. The caller sets BOLinesNO and SupplierName;
 * OK leaves the ticked lines in BOLinesToOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmSupplierBackorderItems : XtraForm
    {
        /// <summary>The lines offered: not ordered, not placed, for this supplier.</summary>
        public List<InventoryBackOrderLine> BOLinesNO { get; set; } = new List<InventoryBackOrderLine>();
        /// <summary>The lines ticked when OK was pressed.</summary>
        public List<InventoryBackOrderLine> BOLinesToOrder { get; set; } = new List<InventoryBackOrderLine>();
        public string SupplierName { get; set; } = "";

        internal readonly Label lblSupplier = new Label();
        public readonly DataGridView gridBOLines = new DataGridView();
        internal readonly CheckBox chkAll = new CheckBox();
        public readonly Button btnOK = new Button();
        internal readonly Button btnCancel = new Button();

        public frmSupplierBackorderItems()
        {
            Text = "Supplier Back Order Items";
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;

            lblSupplier.SetBounds(12, 12, 600, 20);
            lblSupplier.Font = new Font(Font, FontStyle.Bold);

            ListDialogParts.ListGrid(gridBOLines, "gridBOLines", 12, 38, 736, 330);
            gridBOLines.AllowUserToAddRows = false;
            gridBOLines.AllowUserToDeleteRows = false;
            gridBOLines.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The tick column is added first so that the value order in Rows.Add matches: false
            // goes to colOrder, then the text columns in the order they are added below.
            gridBOLines.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colOrder", HeaderText = "Order", Width = 50 });
            AddColumn("colBONumber", "Back Order", 90);
            AddColumn("colPartNumber", "Item Code", 110);
            AddColumn("colDescription", "Description", 220);
            AddColumn("colColour", "Colour", 70);
            AddColumn("colSize", "Size", 60);
            AddColumn("colRequiredQty", "Qty", 60);
            AddColumn("colExpectedDate", "Expected", 80);

            chkAll.Text = "Select all";
            chkAll.SetBounds(12, 380, 120, 24);
            chkAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // Sets every row's tick to the box's state, so unticking "Select all" also clears rows
            // that were ticked one by one.
            chkAll.CheckedChanged += (s, e) =>
            {
                foreach (DataGridViewRow row in gridBOLines.Rows)
                {
                    row.Cells["colOrder"].Value = chkAll.Checked;
                }
            };

            ListDialogParts.CornerButton(this, btnOK, "Add to Order", 560, 380, 100, btnOK_Click);
            ListDialogParts.CornerButton(this, btnCancel, "Cancel", 668, 380, 80, null);

            Controls.AddRange(new Control[] { lblSupplier, gridBOLines, chkAll, btnOK, btnCancel });
            Load += frmSupplierBackorderItems_Load;
        }

        /// <summary>
        /// Text columns are read-only, so the Order tick is the only cell the user can change.
        /// </summary>
        private void AddColumn(string name, string header, int width)
        {
            gridBOLines.Columns.Add(new DataGridViewTextBoxColumn { Name = name, HeaderText = header, Width = width, ReadOnly = true });
        }

        private void frmSupplierBackorderItems_Load(object sender, EventArgs e)
        {
            lblSupplier.Text = "Items on back order for " + (SupplierName ?? "").Trim();
            // Any existing rows are cleared before filling; a null BOLinesNO is treated as an
            // empty list.
            gridBOLines.Rows.Clear();
            foreach (InventoryBackOrderLine line in BOLinesNO ?? new List<InventoryBackOrderLine>())
            {
                // The values are positional and follow the column order: false, back order, item
                // code, description, colour, size, quantity, expected date.
                int i = gridBOLines.Rows.Add(false, line.BONumber, line.PartNumber, line.Description, line.Colour, line.Size, line.RequiredQty, line.ExpectedDate);
                // The Tag keeps the line object, so OK returns the same InventoryBackOrderLine
                // instances that were in BOLinesNO, not lines rebuilt from the cells.
                gridBOLines.Rows[i].Tag = line;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the tick cell that is being edited. Without this, a tick just clicked on the
            // current row may not yet be in its Value, and that line would be left out.
            gridBOLines.EndEdit();
            // Convert.ToBoolean gives false for a null cell value, so any row whose tick was never
            // set counts as unticked.
            BOLinesToOrder = gridBOLines.Rows.Cast<DataGridViewRow>()
                .Where(r => Convert.ToBoolean(r.Cells["colOrder"].Value))
                .Select(r => (InventoryBackOrderLine)r.Tag)
                .ToList();
            // With nothing ticked, BOLinesToOrder is already an empty list, but the dialog stays
            // open and no DialogResult is set.
            if (BOLinesToOrder.Count == 0)
            {
                XtraMessageBox.Show("Tick the back-order lines to add to the order.", "Back Order Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
