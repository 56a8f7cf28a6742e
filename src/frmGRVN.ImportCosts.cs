/*
 * Opens the import cost form for this GRV, seeded with the transport already on its lines, the
 * order's exchange rate and the GRV totals.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnImportCosts_Click(object sender, System.EventArgs e)
        {
            // Sums Total over lines whose part number is TRANSPORT, ignoring case and surrounding
            // spaces: lines of 100 and 50 give 150.
            IntTransport = GRVLines.Where(x => x.PartNumber.ToUpper().Trim() == "TRANSPORT").Sum(x => (double)x.Total);

            OH = new MelvinixDataLib.OrderHeader();
            // No matching order gives an empty order header, and so an exchange rate of 1.
            OH = (from a in FDB.OrderHeaders where a.OrderNumber == GVH.OrderNumber select a).FirstOrDefault() ?? new MelvinixDataLib.OrderHeader();

            btnImportCosts.Visible = true;

            if (ImportCostsDone)
            {
                btnImportCosts.Text = "View Import Cost";
            }
            else
            {
                btnImportCosts.Text = "Add Import Cost";
            }

            // The first argument is true only while ImportCostsDone is false, which matches the
            // Add or View button text set above.
            var frm = AppForms.Require<AppForms.ImportCostFactory>(AppForms.ImportCost, "Import Cost").Invoke(!ImportCostsDone, OH.ExchRate ?? 1, IntTransport, GVH.GRVNumber.Trim(), GVH.OrderNumber.Trim(), GVH.DeliveryDate.Value.ToShortDateString(), Convert.ToDouble(GVH.SubTotal));

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.BringToFront();
            frm.Show();
        }

    }
}
