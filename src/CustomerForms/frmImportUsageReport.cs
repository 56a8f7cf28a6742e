/*
 * Import of a customer's consignment usage report (an XML file, as a data set: one row per item
 * used, with the item code and quantity; unit price, description and warehouse optional) into a
 * consignment usage invoice. Each row becomes an invoice line of the item: a missing price,
 * description or cost comes from the stock item, the tax from its tax type. Rows whose item does
 * not exist are listed and left out. OK hands the lines back in InvConsLines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelvinixDataLib;

namespace MiraLin.CustomerForms
{
    /// <summary>
    /// The caller sets ConsInvoiceNumber before showing the form as a dialog and takes InvConsLines
    /// after an OK result. Import stays disabled until a file has produced at least one line.
    /// </summary>
    public class frmImportUsageReport : XtraForm
    {
        public string ConsInvoiceNumber = "";
        public List<InvoiceLineCon> InvConsLines = new List<InvoiceLineCon>();

        private TextEdit txtFile;
        private SimpleButton btnBrowse;
        private GridControl gcLines;
        private LabelControl lblProblems;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmImportUsageReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tries the names in the given order and, for each, scans the columns case-insensitively.
        /// It returns the first value that is neither DBNull nor blank, or null when none
        /// qualifies. For a row with Qty blank and TransQty 5: Quantity has no column, Qty is
        /// skipped as blank, and 5 is returned.
        /// </summary>
        private static object Field(DataRow Row, params string[] Names)
        {
            foreach (string n in Names)
            {
                foreach (DataColumn c in Row.Table.Columns)
                {
                    if (string.Equals(c.ColumnName, n, StringComparison.OrdinalIgnoreCase) && Row[c] != DBNull.Value && Row[c].ToString().Trim().Length > 0)
                    {
                        return Row[c];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads a usage report. Rows that cannot be used are described in Problems.
        /// </summary>
        public static List<InvoiceLineCon> ReadUsageReport(string FileName, string ConsInvoiceNumber, List<string> Problems)
        {
            DataSet ds = new DataSet();
            // ReadXml infers the tables from the file, and only the first table is read. A read
            // failure propagates to the caller.
            ds.ReadXml(FileName);
            List<InvoiceLineCon> lines = new List<InvoiceLineCon>();
            if (ds.Tables.Count == 0)
            {
                Problems.Add("The file holds no rows.");
                return lines;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Tax types are loaded once and matched in memory, while each row's item is looked
                // up with its own query.
                List<TaxType> taxTypes = db.GetTable<TaxType>().ToList();
                int rowNo = 0;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    rowNo++;
                    object code = Field(r, "PartNumber", "ItemCode", "Itemcode", "Code");
                    object qty = Field(r, "Quantity", "Qty", "TransQty");
                    double quantity;
                    // The row is rejected if the code is missing, the quantity does not parse as a
                    // number in the current culture, or the quantity is zero or less.
                    if (code == null || qty == null || !double.TryParse(qty.ToString(), out quantity) || quantity <= 0)
                    {
                        Problems.Add("Row " + rowNo + ": no item code or quantity.");
                        continue;
                    }
                    string partNumber = code.ToString().Trim();
                    Inventory item = db.GetTable<Inventory>().Where(x => x.PartNumber == partNumber).FirstOrDefault();
                    if (item == null)
                    {
                        Problems.Add("Row " + rowNo + ": item " + partNumber + " does not exist.");
                        continue;
                    }
                    object price = Field(r, "UnitPrice", "Price", "ItemCost");
                    double unitPrice;
                    if (price == null || !double.TryParse(price.ToString(), out unitPrice))
                    {
                        // An absent or unparsable price falls back to the stock item's price, or
                        // to 0 when that is null. A price of 0 given in the file is kept.
                        unitPrice = item.UnitPrice ?? 0;
                    }
                    object desc = Field(r, "Description");
                    object wh = Field(r, "Warehouse");
                    TaxType tax = taxTypes.FirstOrDefault(x => x.TType == item.TaxType);
                    // The total is rounded from the unrounded price, so it need not equal Quantity
                    // × UnitPrice. Quantity 4 at 1.125 gives UnitPrice 1.12, because Math.Round
                    // rounds halves to even, but Total 4.50. An item with no matching tax type
                    // gets TAX 0. A warehouse from the file is trimmed and upper-cased; otherwise
                    // the default warehouse or an empty string is used.
                    lines.Add(new InvoiceLineCon
                    {
                        ConsInvoiceNumber = ConsInvoiceNumber,
                        PartNumber = item.PartNumber,
                        Description = desc == null ? item.Description ?? "" : desc.ToString().Trim(),
                        Quantity = quantity,
                        UnitPrice = Math.Round(unitPrice, 2),
                        Total = Math.Round(quantity * unitPrice, 2),
                        TAX = tax == null ? 0 : tax.Percentage,
                        LastReceivedCost = item.LastReceivedCost ?? 0,
                        Warehouse = wh == null ? (melvinix.PubClass.PMyDefaultWH ?? "") : wh.ToString().Trim().ToUpper(),
                        CreditQty = 0,
                        IsAlias = false,
                        Colour = "",
                        Size = "",
                        AliasItemcode = ""
                    });
                }
            }
            return lines;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Usage report (*.xml)|*.xml|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                txtFile.Text = dlg.FileName;
            }
            List<string> problems = new List<string>();
            try
            {
                // Every file read replaces the previous lines. On any exception the list is
                // emptied and the message is reported with the other problems.
                InvConsLines = ReadUsageReport(txtFile.Text, ConsInvoiceNumber, problems);
            }
            catch (Exception ex)
            {
                InvConsLines = new List<InvoiceLineCon>();
                problems.Add(ex.Message);
            }
            gcLines.DataSource = InvConsLines;
            // The line count is shown only when there were no problems; otherwise the problems are
            // joined with two spaces.
            lblProblems.Text = problems.Count == 0 ? InvConsLines.Count + " lines read." : string.Join("  ", problems);
            btnOK.Enabled = InvConsLines.Count > 0;
        }

        private void InitializeComponent()
        {
            PanelControl pnlTop = new PanelControl();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 40;
            this.txtFile = new TextEdit();
            this.txtFile.Location = new Point(10, 10);
            this.txtFile.Width = 500;
            this.txtFile.Properties.ReadOnly = true;
            this.btnBrowse = new SimpleButton();
            this.btnBrowse.Text = "Open...";
            this.btnBrowse.Location = new Point(520, 8);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            pnlTop.Controls.Add(this.txtFile);
            pnlTop.Controls.Add(this.btnBrowse);
            this.gcLines = new GridControl();
            this.gcLines.Dock = DockStyle.Fill;
            PanelControl pnlBottom = new PanelControl();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 60;
            this.lblProblems = new LabelControl();
            this.lblProblems.Location = new Point(10, 6);
            this.btnOK = new SimpleButton();
            this.btnOK.Text = "Import";
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(10, 28);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel = new SimpleButton();
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(100, 28);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.Add(this.lblProblems);
            pnlBottom.Controls.Add(this.btnOK);
            pnlBottom.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gcLines);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlTop);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(760, 420);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmImportUsageReport";
            this.Text = "Import Usage Report";
        }
    }
}
