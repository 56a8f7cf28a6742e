/*
 * Copies each selected line's suggested retail price, rounded to two places, into the inventory
 * item's selling price. For alias lines it also copies it into the alias record's alternative
 * selling price. This happens after one confirmation.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnUpdateSelling_Click(object sender, System.EventArgs e)
        {
            MelvinixDataLib.GRVLine l;

            string strmsg = "Continue to Update Current Selling to Suggested Selling?";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(strmsg, "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                int[] selectedRowHandles = gvGRVLines.GetSelectedRows();

                if (selectedRowHandles.Length > 0)
                {
                    for (int i = 0; i < selectedRowHandles.Length; i++)
                    {
                        int selectedRowHandle = selectedRowHandles[i];

                        l = (MelvinixDataLib.GRVLine)gvGRVLines.GetRow(selectedRowHandle);
                        // A fresh data context, separate from the form's FDB, is opened and
                        // disposed for each row, so each row's updates apply on their own. An
                        // exception partway leaves earlier rows already changed and skips the
                        // success message.
                        using (var FDB = new MelvinixDataLib.MelvinixDataContext())
                        {
                            // ExecuteCommand sends the {0} and {1} placeholders as command
                            // parameters; a SuggestedRetail of 49.996 is stored as 50.
                            FDB.ExecuteCommand("UPDATE Inventory Set UnitPrice = {0} WHERE PartNumber = {1}", Math.Round(l.SuggestedRetail, 2), l.PartNumber);

                            if (l.IsAlias)
                            {
                                FDB.ExecuteCommand("UPDATE InventoryAlias Set AltSelling = {0} WHERE Alias = {1}", Math.Round(l.SuggestedRetail, 2), l.AliasItemcode);
                            }
                        }
                    }

                    DevExpress.XtraEditors.XtraMessageBox.Show("Suggested Selling Price Updated.", "Update", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("No items selected.Please select items by checkbox at the left.", "Update", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

    }
}
