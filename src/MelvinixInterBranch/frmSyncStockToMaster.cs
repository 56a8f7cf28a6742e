/*
 * Copies the items of one goods received voucher from the local database into the master branch's
 * inventory. On load the form shows the voucher's lines. The Synchronise button, or a direct call,
 * reads the same lines again, groups them by part number and writes one inventory row per item
 * through a second data context opened on the master's connection string. Nothing is written when
 * that connection string is missing or blank.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MelvinixInterBranch
{
    /// <summary>
    /// Sends the items of a GRV (GRVNumber) to the master branch: for each item the master's
    /// inventory gets the description, the received cost and the selling price of this branch, and
    /// an item the master lacks is added. The master's database is the connection string
    /// "MasterBranchConnectionString" in App.config.
    /// </summary>
    public class frmSyncStockToMaster : XtraForm
    {
        public const string MasterConnectionName = "MasterBranchConnectionString";

        public string GRVNumber { get; set; } = "";

        internal readonly DataGridView gridItems = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        internal readonly Button btnSync = new Button { Text = "Synchronise" };
        internal readonly Label lblStatus = new Label();

        public frmSyncStockToMaster()
        {
            Text = "Synchronise Stock to Master Branch";
            ClientSize = new Size(600, 360);
            gridItems.SetBounds(12, 12, 576, 290);
            lblStatus.SetBounds(12, 318, 450, 30);
            btnSync.SetBounds(488, 318, 100, 26);
            // The count Synchronise returns is dropped here; lblStatus shows the outcome instead.
            btnSync.Click += (s, e) => Synchronise();
            Controls.AddRange(new Control[] { gridItems, lblStatus, btnSync });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // One grid row per GRV line, so an item received on two lines shows twice here but is
            // sent once.
            using (MelvinixDataContext db = new MelvinixDataContext())
                gridItems.DataSource = db.GRVLines.Where(l => l.GRVNumber == GRVNumber)
                    .Select(l => new { l.PartNumber, l.Description, Cost = l.Price, Selling = l.CurrentSelling }).ToList();
            lblStatus.Text = "GRV " + GRVNumber;
        }

        /// <summary>Returns the number of items sent, or -1 when no master branch is configured.</summary>
        public int Synchronise()
        {
            ConnectionStringSettings master = ConfigurationManager.ConnectionStrings[MasterConnectionName];
            // With no usable master connection the user is told, -1 is returned and neither
            // database is opened.
            if (master == null || string.IsNullOrWhiteSpace(master.ConnectionString))
            {
                XtraMessageBox.Show("No master branch is configured (connection string " + MasterConnectionName + ").", "Synchronise", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            int count = 0;
            using (MelvinixDataContext db = new MelvinixDataContext())
            using (MelvinixDataContext mdb = new MelvinixDataContext(master.ConnectionString))
            {
                // Lines are loaded into memory and grouped by trimmed part number, so "AB1 " and
                // "AB1" count as one item; the trimmed key is also what both inventory lookups
                // use.
                foreach (var grp in db.GRVLines.Where(l => l.GRVNumber == GRVNumber).ToList().GroupBy(l => l.PartNumber.Trim()))
                {
                    // Of repeated lines, the last one in the order the query returned them
                    // supplies the cost and the fallback values.
                    GRVLine line = grp.Last();
                    Inventory local = db.Inventories.FirstOrDefault(x => x.PartNumber == grp.Key);
                    Inventory target = mdb.Inventories.FirstOrDefault(x => x.PartNumber == grp.Key);
                    if (target == null)
                    {
                        target = new Inventory { PartNumber = grp.Key };
                        mdb.Inventories.InsertOnSubmit(target);
                    }
                    // The local item's description and selling price win over the GRV line's; the
                    // cost always comes from the GRV line.
                    target.Description = local != null ? local.Description : line.Description;
                    target.LastReceivedCost = line.Price;
                    target.UnitPrice = local != null ? local.UnitPrice : line.CurrentSelling;
                    count++;
                }
                // One submit writes every item to the master; only the master context is
                // submitted, so the local database is only read.
                mdb.SubmitChanges();
            }
            lblStatus.Text = count + " item(s) sent to the master branch.";
            return count;
        }
    }
}
