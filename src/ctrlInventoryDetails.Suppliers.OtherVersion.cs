using FeroxDataLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using MiraLin.InventoryForms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        /* Function: btnAnailzeAlias_Click
         * Description: This button allows the user to analyze the selected Alias. */

        private void btnAnailzeAlias_Click(object sender, EventArgs e)
        {
            
            //Get the inventory record we're analyzing.
            var i = (Inventory)bsDetails.Current;
            

            //Get the reference to the alias list.
            var iAlias = (InventoryAlia)bsInventoryAlias.Current;
            if (iAlias == null) return;

            //Load up the alias analysis window
            frmInventoryItemAnalysis frm = new frmInventoryItemAnalysis();

            //Pass along alias and parent information to the new window.
            frm.ItemCode = i.PartNumber.Trim();
            // Each string is trimmed before being passed, which assumes the record fields are
            // never null.
            frm.Description = i.Description.Trim();
            frm.Alias = iAlias.Alias.Trim();
            frm.AliasColor = iAlias.Colour.Trim();
            frm.AliasSize = iAlias.Size.Trim();
            frm.CurrentConsOH = i.ConsOHQty;
            // The decimal quantities and costs are converted to double because the analysis form's
            // properties take double, so very large or very precise values may lose digits.
            frm.CurrentOH = (double)i.OnHandQty;
            frm.AliasCurrentConsOH = iAlias.ConsOnHandQty;
            frm.AliasCurrentOH = (double)iAlias.OnHandQty;
            frm.Units = (double)i.Units;
            // This flag tells the analysis form it is showing an alternate code rather than the
            // parent item.
            frm.IsAlias = true;
            frm.LRC = (double)i.LastReceivedCost;

            //Show the window.
            frm.Show();
        }

        
        #region Update Barcode
        private void btnUpdateBarcode_Click(object sender, EventArgs e)
        {
            //Load up the new window.
            var frm = new frmChangeBarcode();

            //Pass item number and current barcode
            frm.ItemCode = txtPartnumber.Text.Trim();
            // The current barcode is passed so the dialog can show what is being replaced.
            frm.CurrentBarcode = txtBarcode.Text.Trim();

            //Show the window as a dialog.
            frm.ShowDialog();

            //Check for OK
            if (frm.DialogResult == DialogResult.OK && frm.NewBarcode != "")
            {
                //Call the function that loads up the inventory record.
                LoadInvDetail(txtPartnumber.Text.Trim());
            }
            frm.Dispose();
        }
        #endregion

        #region Group/Labour

        private void rGroupLabourCheck_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is only disposed on an explicit dispose, not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must still run in every case so the control's own handles are
            // released.
            base.Dispose(disposing);
        }
    }
}
