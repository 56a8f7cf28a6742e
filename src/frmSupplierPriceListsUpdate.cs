/*
 * Supplier price-list update: a supplier's price list (a CSV file: item code, cost, optionally a
 * description) is read and matched to the stock items; the preview shows each item's current and
 * new cost, and Update writes the new costs (StandardCost) of the items found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmSupplierPriceListsUpdate : XtraForm
    {
        /// <summary>
        /// One price-list line matched to a stock item.
        /// </summary>
        public class PriceListLine
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double CurrentCost { get; set; }
            public double NewCost { get; set; }
            /// <summary>
            /// Lines left with Found false keep CurrentCost 0 and the description from the file,
            /// and ApplyPriceList skips them.
            /// </summary>
            public bool Found { get; set; }
        }

        /// <summary>
        /// Shared by the preview and by Update; each successful open replaces the list.
        /// </summary>
        private List<PriceListLine> Lines = new List<PriceListLine>();
        private TextEdit txtFile;
        private SimpleButton btnOpen;
        private GridControl gcLines;
        private LabelControl lblInfo;
        private SimpleButton btnUpdate;

        public frmSupplierPriceListsUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the price list (comma or semicolon separated; a first line that has no number
        /// in the cost column is taken as headings) and matches it to the stock items.
        /// </summary>
        public static List<PriceListLine> ReadPriceList(string FileName)
        {
            List<PriceListLine> lines = new List<PriceListLine>();
            foreach (string raw in File.ReadAllLines(FileName))
            {
                // The separator is chosen per line: a line containing ';' anywhere is split on
                // ';', otherwise on ','. Each field is trimmed and has its outer quotes removed,
                // e.g. "A100;12.5;Bolt" gives A100, 12.5, Bolt.
                string[] f = raw.Split(raw.Contains(';') ? ';' : ',').Select(x => x.Trim().Trim('"')).ToArray();
                double cost;
                // A line with fewer than two fields, an empty code or a cost that does not parse
                // is skipped, which is how a heading line drops out. Invariant culture makes '.'
                // the decimal point.
                if (f.Length < 2 || f[0].Length == 0 || !double.TryParse(f[1], NumberStyles.Any, CultureInfo.InvariantCulture, out cost))
                {
                    continue;
                }
                // The cost is rounded to two decimals, e.g. 9.999 becomes 10. The description from
                // the file is kept only when the item is not found.
                lines.Add(new PriceListLine { ItemCode = f[0], NewCost = Math.Round(cost, 2), Description = f.Length > 2 ? f[2] : "" });
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Codes are de-duplicated before the Contains query, so each code is looked up
                // once in a single query.
                List<string> codes = lines.Select(x => x.ItemCode).Distinct().ToList();
                // Grouping by PartNumber and taking the first row keeps the dictionary from
                // failing when several inventory rows share a code. Lookup is then an exact,
                // case-sensitive match on the trimmed file code.
                Dictionary<string, Inventory> items = db.GetTable<Inventory>().Where(x => codes.Contains(x.PartNumber)).ToList()
                    .GroupBy(x => x.PartNumber).ToDictionary(g => g.Key, g => g.First());
                foreach (PriceListLine l in lines)
                {
                    Inventory item;
                    if (items.TryGetValue(l.ItemCode, out item))
                    {
                        l.Found = true;
                        // A null StandardCost counts as 0, and the stock description replaces the
                        // one from the file.
                        l.CurrentCost = item.StandardCost ?? 0;
                        l.Description = item.Description;
                    }
                }
            }
            return lines;
        }

        /// <summary>
        /// Writes the new cost of every found line; returns how many items changed.
        /// </summary>
        public static int ApplyPriceList(List<PriceListLine> Lines)
        {
            int changed = 0;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Only found lines whose cost, rounded to two decimals, differs are written. For
                // example, a current 10.004 rounds to 10.00 and is skipped for a new cost of
                // 10.00.
                foreach (PriceListLine l in Lines.Where(x => x.Found && Math.Round(x.CurrentCost, 2) != x.NewCost))
                {
                    // The {0} and {1} placeholders are sent as parameters. The result is the
                    // number of rows affected, so the count can exceed one per code when rows
                    // share a PartNumber.
                    changed += db.ExecuteCommand("UPDATE Inventory SET StandardCost = {0} WHERE PartNumber = {1}", l.NewCost, l.ItemCode);
                    // Updated in place so the refreshed grid shows the new cost and a second
                    // Update skips these lines.
                    l.CurrentCost = l.NewCost;
                }
            }
            return changed;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Price list (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                txtFile.Text = dlg.FileName;
            }
            try
            {
                // If reading fails, the message is shown and the previous Lines and grid are left
                // as they were.
                Lines = ReadPriceList(txtFile.Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Price List", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            gcLines.DataSource = Lines;
            lblInfo.Text = Lines.Count + " lines, " + Lines.Count(x => x.Found) + " items found, " + Lines.Count(x => !x.Found) + " not found.";
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Update needs at least one found line; otherwise it stops before asking for
            // confirmation.
            if (Lines.Count(x => x.Found) == 0)
            {
                XtraMessageBox.Show("Open a price list with items that exist first.", "Price List", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (XtraMessageBox.Show("Update the cost of the items found?", "Price List", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            int changed = ApplyPriceList(Lines);
            // The list objects were changed in place, so the grid is refreshed to show the new
            // CurrentCost values.
            gcLines.RefreshDataSource();
            XtraMessageBox.Show(changed + " items updated.", "Price List", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// gcLines is added first so that it is docked last and fills the space between the top
        /// panel and the info label.
        /// </summary>
        private void InitializeComponent()
        {
            PanelControl pnlTop = new PanelControl();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 40;
            this.txtFile = new TextEdit();
            this.txtFile.Location = new Point(10, 10);
            this.txtFile.Width = 480;
            this.txtFile.Properties.ReadOnly = true;
            this.btnOpen = new SimpleButton();
            this.btnOpen.Text = "Open...";
            this.btnOpen.Location = new Point(500, 8);
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnUpdate = new SimpleButton();
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Location = new Point(590, 8);
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            pnlTop.Controls.Add(this.txtFile);
            pnlTop.Controls.Add(this.btnOpen);
            pnlTop.Controls.Add(this.btnUpdate);
            this.gcLines = new GridControl();
            this.gcLines.Dock = DockStyle.Fill;
            this.lblInfo = new LabelControl();
            this.lblInfo.Dock = DockStyle.Bottom;
            this.Controls.Add(this.gcLines);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(pnlTop);
            this.ClientSize = new Size(720, 420);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmSupplierPriceListsUpdate";
            this.Text = "Supplier Price List Update";
        }
    }
}
