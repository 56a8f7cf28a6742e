/*
 * Handlers of ctrlInventoryDetails that its designer part wires.
 * The background load of the lookups, which Load starts through bgwGTB: groups, types, brands,
 * firearm types, calibres, models and actions are read off the UI thread into the lists the
 * control declares, then put in the combos when the worker completes. Cancel Add abandons a new
 * item the way CancelAddNewInventoryItem does and hides itself. Change Item Code (refused for
 * firearms, which move to a new code by serial transfer) reloads the item under its new code; the
 * FA integrity check sets the item's serials against its on-hand quantity.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class ctrlInventoryDetails
    {
        private void bgwGTB_DoWork(object sender, DoWorkEventArgs e)
        {
            lstGroups = Inventories.GetItemGroup();
            lstTypes = Inventories.GetItemType();
            lstBrands = Inventories.GetItemBrand();
            lstAltCalibres = Inventories.GetItemAltCal();
            lstAltModel = Inventories.GetItemAltModels();
            lstAltAction = Inventories.GetItemAltActions();
            lstAltFATypes = Inventories.GetItemFATypes();
        }

        private void bgwGTB_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("The item lookups could not be loaded: " + e.Error.Message, "Inventory");
                return;
            }
            cmbItemGroup.Properties.Items.Clear();
            lstGroups.ForEach(x => cmbItemGroup.Properties.Items.Add(x.Groups));
            cmbItemType.Properties.Items.Clear();
            lstTypes.ForEach(x => cmbItemType.Properties.Items.Add(x.Types));
            cmbItemBrand.Properties.Items.Clear();
            lstBrands.ForEach(x => cmbItemBrand.Properties.Items.Add(x.Brands));
            cmbItemModel.Properties.Items.Clear();
            lstAltModel.ForEach(x => cmbItemModel.Properties.Items.Add(x.Model));
            cmbItemAction.Properties.Items.Clear();
            lstAltAction.ForEach(x => cmbItemAction.Properties.Items.Add(x.Action));
            bsFAType.DataSource = lstAltFATypes;
            bsFACalibre.DataSource = lstAltCalibres;
        }

        private void btnCancelAdd_Click(object sender, System.EventArgs e)
        {
            AddNewCancelled = true;
            IsNew = false;
            CancelAddNewInventoryItem();
            btnCancelAdd.Visible = false;
        }

        private void btnChangeItemCode_Click(object sender, EventArgs e)
        {
            if (CurrentItem == null)
            {
                return;
            }
            if (string.Equals((FirearmsDL.GetFirearmsInventoryGroup() ?? "").Trim(), (CurrentItem.InventoryGroup ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
            {
                XtraMessageBox.Show("You are not allowed to change a Firearms Itemcode. Please add a new Itemcode and transfer a serialnumber to the new Itemcode.", "Edit Itemcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (frmChangeItemcode frm = new frmChangeItemcode())
            {
                frm.txtDescription.Text = txtDescription.Text.Trim();
                frm.CurrentDescription = txtDescription.Text.Trim();
                frm.txtPartnumber.Text = txtPartnumber.Text.Trim();
                frm.CurrentItemCode = txtPartnumber.Text.Trim();
                if (frm.ShowDialog() == DialogResult.OK && frm.NewItemCode != "")
                {
                    LoadInvDetail(frm.NewItemCode);
                }
            }
        }

        private void btnFAIntegrityCheck_Click(object sender, EventArgs e)
        {
            if (CurrentItem == null)
            {
                return;
            }
            using (melvinix.FrmInventoryFaCheck frm = new melvinix.FrmInventoryFaCheck())
            {
                frm.ItemCode = _Partnumber;
                frm.Description = CurrentItem.Description;
                frm.CurrentOh = Convert.ToInt32(CurrentItem.OnHandQty ?? 0);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }
    }
}
