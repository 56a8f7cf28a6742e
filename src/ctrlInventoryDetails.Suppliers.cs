/*
 * Event handlers for the stock-item details control: three supplier buttons and a labour-category
 * radio group. Each supplier button returns at once unless CanEditSuppliers is set. Pending
 * supplier grid edits go through SaveItemSupplierEdits before any preferred change or removal, and
 * the action stops if that save returns false. A successful change is written through
 * InventorySupplierDL and audit-logged with Loging.Log, and then the view is refreshed. The labour
 * handler copies the IsMetal, IsWood and IsOther flags onto whichever item is being edited or
 * added.
 */
using System;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using melvinix;
using System.Net.Mail;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Linq.Expressions;
using System.Transactions;


using System.Windows.Forms.Layout;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using EASendMail;
using DevExpress;
using DevExpress.XtraBars;
using System.Security.Policy;
using DevExpress.XtraCharts;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection.Emit;
using DevExpress.Utils;
namespace MiraLin
{
    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        private void btnSetPreferredSupplier_Click(object sender, EventArgs e)
        {
            if (!CanEditSuppliers) return;

            MelvinixDataLib.InventorySupplierRow row = SelectedItemSupplier();
            if (row == null || row.IsPreferred) return;    
            // A preferred change is refused while the item has other unsaved changes, so the user
            // must update those first.
            if (ItemChanged)                              
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Update the item's other changes first.", "Suppliers",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The supplier grid edits are saved before the confirmation prompt; a failed save ends
            // the click without asking.
            if (!SaveItemSupplierEdits()) return;          

            // An empty SupplierName falls back to the number, e.g. name "" and number "S01" show
            // "Make S01 …".
            string name = row.SupplierName != "" ? row.SupplierName : row.SupplierNumber;
            if (DevExpress.XtraEditors.XtraMessageBox.Show(
                "Make " + name + " this item's preferred supplier?\n\nOrders and reports use the preferred supplier.",
                "Suppliers", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                // The old supplier is read before SetPreferred so the audit entry pairs the old
                // and new values; it is empty when CurrentItem is null.
                string oldSupplier = Convert.ToString(CurrentItem != null ? CurrentItem.Supplier : "");
                InventorySupplierDL.SetPreferred(_Partnumber, row.SupplierNumber);
                Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.INV,
                    AuditTrail.ActionType.UPDATE, _Partnumber, AuditTrail.ObjectType.INVENTORY,
                    _Partnumber, oldSupplier, row.SupplierNumber, "Preferred Supplier");
                
                // Reached only after both the update and the log entry complete; an exception from
                // either skips this step and shows the message instead.
                AfterPreferredChanged();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "The preferred supplier was not changed.\n\n" + ex.Message, "Suppliers",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRemoveItemSupplier_Click(object sender, EventArgs e)
        {
            if (!CanEditSuppliers) return;

            MelvinixDataLib.InventorySupplierRow row = SelectedItemSupplier();
            if (row == null) return;
            // Only removing the preferred supplier is blocked by unsaved item changes; other
            // suppliers can be removed at any time.
            if (row.IsPreferred && ItemChanged) 
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Update the item's other changes first.", "Suppliers",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string name = row.SupplierName != "" ? row.SupplierName : row.SupplierNumber;
            // The preferred-supplier warning line is added to the prompt only when the selected
            // row is preferred.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(
                "Remove " + name + " from this item's suppliers?"
                + (row.IsPreferred ? "\n\nIt is the preferred supplier; the most recently used other supplier becomes preferred." : "")
                + "\n\nTo keep its history but stop ordering from it, untick Active instead.",
                "Suppliers", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            try
            {
                // Unlike the preferred-supplier button, this save runs after the user confirms; if
                // it fails, the click returns without removing anything.
                if (!SaveItemSupplierEdits()) return;      

                InventorySupplierDL.RemoveSupplier(_Partnumber, row.ID);
                // The removed supplier's number is logged as the old value, with an empty new
                // value.
                Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.INV,
                    AuditTrail.ActionType.UPDATE, _Partnumber, AuditTrail.ObjectType.INVENTORY,
                    _Partnumber, row.SupplierNumber, "", "Remove Item Supplier");

                // Removing the preferred supplier takes the same refresh path as a preferred
                // change; any other removal only reloads the supplier list.
                if (row.IsPreferred)
                    AfterPreferredChanged();      
                else
                    LoadItemSuppliers();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "The supplier was not removed.\n\n" + ex.Message, "Suppliers",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnSaveItemSuppliers_Click(object sender, EventArgs e)
        {
            if (!CanEditSuppliers) return;         
            // The list is reloaded only when the save reports success, so failed edits stay on
            // screen.
            if (SaveItemSupplierEdits())
                LoadItemSuppliers();               
        }


        private void rGroupLabourCheck_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The existing handler runs first, before the flags are read below.
            rGroupLabourCheck_SelectedIndexChanged(sender, e);

            // IsNew decides the target: NewItem while adding, CurrentItem while editing.
            Inventory target = IsNew ? NewItem : CurrentItem;   // the item being edited/added
            // SelectedIndex is -1 when no option is chosen; then, as when the target is null, no
            // flags are written.
            if (target != null && rGroupLabourCheck.SelectedIndex >= 0)
            {
                target.Metal = IsMetal;
                target.Wood = IsWood;
                target.Other = IsOther;
            }
        }

        /// <summary>Releases the resources used by the control.</summary>
        /// <param name="disposing">Set to true to release both managed and unmanaged resources; false
        /// to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is checked before
            // being disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
