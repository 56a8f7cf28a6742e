/*
 * Usage analysis of a supplier paid as its stock is used: for each item of the listed GRVs, what
 * was received, what has been used since (sold, sent on by IBT), what went back on a CCV and what
 * is left, with the cost of the used stock, which is what is due to the supplier. The GRV filter
 * panel sets SupplierNumber, SupplierName and exportList and shows the form; Print previews the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin.Reports;
using static MiraLin.Inventories;

namespace MiraLin.UserControls.Filters
{
    public class frmSupplierIncementalPaymentAnalysis : XtraForm
    {
        public string SupplierNumber { get; set; } = "";
        public string SupplierName { get; set; } = "";
        public List<GRVExportItem> exportList { get; set; } = new List<GRVExportItem>();

        internal readonly Label lblSupplier = new Label();
        internal readonly DataGridView gridUsage = new DataGridView();
        internal readonly Label lblTotals = new Label();
        internal readonly Button btnPrint = new Button();
        internal readonly Button btnClose = new Button();

        public frmSupplierIncementalPaymentAnalysis()
        {
            Text = "Supplier Incremental Payment Analysis";
            ClientSize = new Size(980, 520);
            StartPosition = FormStartPosition.CenterScreen;

            lblSupplier.SetBounds(12, 10, 900, 20);
            lblSupplier.Font = new Font(Font, FontStyle.Bold);

            // ReadOnly, with AllowUserToAddRows turned off, keeps the grid a view only, with no
            // blank new-row line at its end.
            ListDialogParts.ListGrid(gridUsage, "gridUsage", 12, 36, 956, 396);
            gridUsage.ReadOnly = true;
            gridUsage.AllowUserToAddRows = false;
            // With column generation off, only the thirteen columns added below appear, each bound
            // to a row property through DataPropertyName.
            gridUsage.AutoGenerateColumns = false;
            AddColumn("GRVDate", "GRV Date", 80, "yyyy/MM/dd");
            AddColumn("GRVNumber", "GRV", 80, null);
            AddColumn("ItemCode", "Item Code", 100, null);
            AddColumn("AliasItemCode", "Alias", 80, null);
            AddColumn("Description", "Description", 180, null);
            // The format "0.##" shows at most two decimals and drops trailing zeros, so 2.50 reads
            // 2.5 and 3 reads 3, while the money columns use "0.00" to always show two decimals.
            AddColumn("GRVQty", "GRV Qty", 60, "0.##");
            AddColumn("Cost", "Cost", 70, "0.00");
            AddColumn("SalesQty", "Sold", 50, "0.##");
            AddColumn("IBTQty", "IBT", 50, "0.##");
            AddColumn("CCVQty", "CCV", 50, "0.##");
            AddColumn("OnHandQty", "Left", 50, "0.##");
            AddColumn("TotalOut", "Used Cost", 80, "0.00");
            AddColumn("TotalReturnCost", "Left Cost", 80, "0.00");

            lblTotals.SetBounds(12, 440, 760, 60);
            // Anchoring to the bottom keeps the totals at the same distance from the lower edge
            // when the form is resized.
            lblTotals.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ListDialogParts.CornerButton(this, btnPrint, "Print", 806, 480, 78, btnPrint_Click);
            ListDialogParts.CornerButton(this, btnClose, "Close", 890, 480, 78, (s, e) => Close());

            Controls.AddRange(new Control[] { lblSupplier, gridUsage, lblTotals, btnPrint, btnClose });
            // Everything is read once in Load, so SupplierNumber, SupplierName and exportList must
            // be set before the form is shown; values set afterwards are not displayed.
            Load += frmSupplierIncementalPaymentAnalysis_Load;
        }

        private void AddColumn(string property, string header, int width, string format)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = width };
            if (format != null) c.DefaultCellStyle.Format = format;
            gridUsage.Columns.Add(c);
        }

        private void frmSupplierIncementalPaymentAnalysis_Load(object sender, EventArgs e)
        {
            // A null exportList shows an empty grid and zero totals rather than failing.
            List<GRVExportItem> rows = exportList ?? new List<GRVExportItem>();
            lblSupplier.Text = (SupplierNumber ?? "").Trim() + " " + (SupplierName ?? "").Trim();
            gridUsage.DataSource = rows;
            lblTotals.Text = TotalsText(rows);
        }

        /// <summary>Received, used (due), returned and left, in cost.</summary>
        public static string TotalsText(List<GRVExportItem> rows)
        {
            // Each total sums one property over all rows. The used cost is worked out here from
            // quantities rather than read from a stored total: 3 sold plus 1 sent on by IBT at a
            // cost of 10.00 gives 40.00. An empty list gives 0.00 for all four totals.
            double received = rows.Sum(x => x.GRVTotal);
            double used = rows.Sum(x => (x.SalesQty + x.IBTQty) * x.Cost);
            double returned = rows.Sum(x => x.CCVTotal);
            double left = rows.Sum(x => x.TotalReturnCost);
            // N2 adds group separators, so 12345.6 reads 12,345.60 in an English culture; the line
            // break puts the returned and left figures on the label's second line.
            return "Received: " + received.ToString("N2") + "    Used (due to supplier): " + used.ToString("N2")
                + "\r\nReturned (CCV): " + returned.ToString("N2") + "    Left on hand: " + left.ToString("N2");
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The export report's columns and date heading are reused, and DisplayName names the
            // preview document after this supplier.
            rptGRVListExport report = new rptGRVListExport();
            report.DataSource = exportList;
            report.DisplayName = "Incremental Payment Analysis - " + (SupplierName ?? "").Trim();
            // The printed period spans the earliest to the latest GRV date in the list; with no
            // rows, both ends are today.
            DateTime from = exportList.Count > 0 ? exportList.Min(x => x.GRVDate) : DateTime.Today;
            DateTime to = exportList.Count > 0 ? exportList.Max(x => x.GRVDate) : DateTime.Today;
            report.Parameters["DateFrom"].Value = from;
            report.Parameters["DateTo"].Value = to;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(report, false);
            printTool.ShowPreview();
        }
    }
}
