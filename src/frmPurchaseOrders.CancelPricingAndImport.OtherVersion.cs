/*
 * Part of the purchase order form. It merges lines from an IBT import dialog, or from the
 * GRVPOItems collection, into the order lines bound through bsOrderLine: a line that matches an
 * existing one adds to its quantity, and a line with no match is appended as a new row. It also
 * swaps the order header's supplier and reloads the order, and it keeps form flags in step with a
 * checkbox and a radio group. The methods share the header OH, the scratch line OLine, PONumber
 * and the binding source. Each edit is made through bsOrderLine.Current, so the binding's position
 * must be set before any field is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraPrintingLinks;

using DevExpress.XtraEditors.Repository;
using MelvinixDataLib;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using MelvinixReports;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Paint;


namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm
    {
        #region 'Private Functions | Procedures'

        /// <summary>
        /// Shows the IBT import dialog modally and merges its lines only when it closes with OK.
        /// The IBT number is stored in the header's StockList.
        /// </summary>
        private void btnImportFromIBT_Click(object sender, EventArgs e)
        {
            SupplierDocuments.frmImportIBT frmIBT = new SupplierDocuments.frmImportIBT();

            frmIBT.ShowDialog();

            if (frmIBT.DialogResult == DialogResult.OK)
            {
                OH.StockList = frmIBT.IBTNumber;
                List<Inventories.IBTToPO> importedLines = new List<Inventories.IBTToPO>();
                importedLines = frmIBT.IBTToPOLines;

                foreach (var Line in importedLines)
                {
                    object o = new object();

                    // Alias items are matched on AliasItemcode and all other items on PartNumber
                    // against the local item code. Find returns the first matching order line.
                    if (Line.IsAlias == true)
                    {
                        o = bsOrderLine.List.OfType<MelvinixDataLib.OrderLine>().ToList().Find(f => f.AliasItemcode == Line.AliasItemcode);
                    }
                    else
                    {
                        o = bsOrderLine.List.OfType<MelvinixDataLib.OrderLine>().ToList().Find(f => f.PartNumber == Line.LocalItemCode);
                    }


                    // The index is needed so that Position can move Current onto the matched row,
                    // which is the object the edits below go through.
                    int theIndex = bsOrderLine.IndexOf(o);

                    if (theIndex > -1)
                    {
                        bsOrderLine.Position = theIndex;

                        OLine = new OrderLine();
                        OLine = (OrderLine)bsOrderLine.Current;
                        // The quantities are summed. Total is then recalculated from the imported
                        // Cost rather than from the line's existing Price. For example, 4 already
                        // on the order plus 6 imported at a cost of 2.345 gives a quantity of 10
                        // and a Total of 23.45.
                        OLine.Quantity += Line.Qty;
                        OLine.Total = Math.Round(Convert.ToDouble(Line.Cost * OLine.Quantity), 2);
                        // The international total is the local total divided by the header
                        // exchange rate.
                        OLine.IntTotal = OLine.Total / OH.ExchRate;
                    }
                    else
                    {
                        #region 'Add New Line'

                        OLine = new OrderLine();

                        // AddNew appends a row and makes it the current item, so the assignments
                        // that follow fill that new row.
                        bsOrderLine.AddNew();
                        OLine = (OrderLine)bsOrderLine.Current;
                        OLine.OrderNumber = PONumber;
                        OLine.PartNumber = Line.LocalItemCode;
                        OLine.Description = Line.Description;
                        OLine.Quantity = Line.Qty;
                        // Price is rounded, but Total uses the unrounded cost. For example, 3 at a
                        // cost of 10.004 gives a Price of 10.00 and a Total of 30.01.
                        OLine.Price = Math.Round(Line.Cost, 2);
                        OLine.Total = Math.Round((Line.Qty * Line.Cost), 2);
                        OLine.IntPrice = OLine.Price / OH.ExchRate;
                        OLine.IntTotal = OLine.Total / OH.ExchRate;
                        // A new line starts with no movement, goods-received or back-order
                        // quantities and with GRVComplete false.
                        OLine.MovementQty = 0;
                        OLine.Warehouse = Line.Warehouse;
                        OLine.GRVComplete = false;
                        OLine.GRVQty = 0;
                        OLine.InventoryType = Line.InvType;
                        OLine.BOQty = 0;
                        OLine.BONumber = "";
                        OLine.TAX = Convert.ToDouble(Line.TAX);
                        OLine.IsAlias = Line.IsAlias;
                        OLine.Colour = Line.Colour;
                        OLine.Size = Line.Size;
                        OLine.AliasItemcode = Line.AliasItemcode;

                        #endregion
                    }
                }
            }

            // The dialog is disposed whatever result it returned.
            frmIBT.Dispose();
        }

        /// <summary>
        /// Merges GRVPOItems into the order lines, using SuggestedQty as the quantity, with the
        /// same match-or-append logic as the IBT import.
        /// </summary>
        private void LoadFromPayments()
        {
            foreach (var Line in GRVPOItems)
            {
                object o = new object();

                if (Line.IsAlias == true)
                {
                    o = bsOrderLine.List.OfType<MelvinixDataLib.OrderLine>().ToList().Find(f => f.AliasItemcode == Line.AliasItemcode);
                }
                else
                {
                    // Non-alias items are matched on ItemCode here, not on a local item code.
                    o = bsOrderLine.List.OfType<MelvinixDataLib.OrderLine>().ToList().Find(f => f.PartNumber == Line.ItemCode);
                }

                int theIndex = bsOrderLine.IndexOf(o);

                if (theIndex > -1)
                {
                    bsOrderLine.Position = theIndex;

                    OLine = new OrderLine();
                    OLine = (OrderLine)bsOrderLine.Current;
                    // Adds the suggested quantity to the existing line, then recalculates Total
                    // from this item's Cost times the new combined quantity.
                    OLine.Quantity += Line.SuggestedQty;
                    OLine.Total = Math.Round(Convert.ToDouble(OLine.Quantity * Line.Cost), 2);
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                }
                else
                {
                    #region 'Add New Line'

                    OLine = new OrderLine();

                    bsOrderLine.AddNew();
                    OLine = (OrderLine)bsOrderLine.Current;
                    OLine.OrderNumber = PONumber;
                    OLine.PartNumber = Line.ItemCode;
                    OLine.Description = Line.Description;
                    OLine.Quantity = Line.SuggestedQty;
                    OLine.Price = Math.Round(Line.Cost, 2);
                    OLine.Total = Math.Round((Line.SuggestedQty * Line.Cost), 2);
                    OLine.IntPrice = OLine.Price / OH.ExchRate;
                    OLine.IntTotal = OLine.Total / OH.ExchRate;
                    OLine.MovementQty = 0;
                    OLine.Warehouse = Line.Warehouse;
                    OLine.GRVComplete = false;
                    OLine.GRVQty = 0;
                    OLine.InventoryType = Line.InventoryType;
                    OLine.BOQty = 0;
                    OLine.BONumber = "";
                    // Tax is always set to 15 for appended lines, and Colour, Size and
                    // AliasItemcode are set to "NA", because these items carry no such values
                    // here.
                    OLine.TAX = 15;
                    OLine.IsAlias = Line.IsAlias;
                    OLine.Colour = "NA";
                    OLine.Size = "NA";
                    OLine.AliasItemcode = "NA";

                    #endregion
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then opens the supplier maintenance form in selection mode. A
        /// chosen supplier's header details are copied onto the order header and submitted.
        /// </summary>
        private void btnChangeSupplier_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show("Continue to change Supplier?",
                             "Confirmation",
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Warning);

            if (dr == DialogResult.Yes)
            {
                frmMaintain f = new frmMaintain();
                f.IsSupplier = true;
                f.SelectRequired = true;
                f.Text = "Maintain Suppliers";
                f.ShowDialog();

                if (f.ItemSelected == true)
                {
                    string SupplierNumber = f.SupplierNumber;

                    // The new instance is replaced at once by the lookup result. The null check
                    // then skips the update when the lookup returns null.
                    ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
                    ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SupplierNumber);

                    if (ThisSupp != null)
                    {
                        OH.SupplierNumber = ThisSupp.SupplierNumber;
                        OH.SupplierName = ThisSupp.SupplierName;
                        OH.AccountNumber = ThisSupp.DefaultExpenseAccount; ;
                        OH.Address1 = ThisSupp.Address1;
                        OH.Address2 = ThisSupp.Address2;
                        OH.Address3 = ThisSupp.Address3;
                        OH.Address4 = ThisSupp.Address4;
                        OH.AddressCode = ThisSupp.AddressCode;
                        OH.NoVat = ThisSupp.Vatable;
                        OH.IsInternational = ThisSupp.IsInternational;
                        // The form-level IsInternational flag is kept in step with the header's
                        // copy.
                        IsInternational = ThisSupp.IsInternational;
                        OH.SCurrency = ThisSupp.Currency;

                        // The header changes are saved before ExistingOrder reloads the order.
                        FDB.SubmitChanges();
                    }
                }

                // This runs on every confirmed change, even when no supplier was selected.
                ExistingOrder(PONumber);
                f.Dispose();
            }
        }

        private void chkUpdateProductSupplier_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the checkbox into the UpdateProductSupplier field, which other code reads.
            UpdateProductSupplier = this.chkUpdateProductSupplier.Checked;
        }

        private void btnPreview_MouseEnter(object sender, EventArgs e)
        {
            EnsurePreviewShowBeakForm();
        }

        private void EnsurePreviewShowBeakForm()
        {
            // Returns early while the flyout is active, so hovering again does not reopen or move
            // the beak form.
            if (this.flyoutPanel.FlyoutPanelState.IsActive) return;
            this.flyoutPanel.ShowBeakForm(GetPreviewHotPoint());
        }

        private void EnsurePrintShowBeakForm()
        {
            if (this.flyoutPanel.FlyoutPanelState.IsActive) return;
            this.flyoutPanel.ShowBeakForm(GetPrintHotPoint());
        }

        private Point GetPreviewHotPoint()
        {
            // The top-centre of the button in client coordinates is converted to screen
            // coordinates so the beak points at it. For example, an 80-pixel-wide button gives the
            // client point (40, 0).
            Point topCenter = new Point(this.btnPreview.Width / 2, 0);
            return this.btnPreview.PointToScreen(topCenter);
        }

        private Point GetPrintHotPoint()
        {
            // Same calculation as the preview hot point, applied to the print button.
            Point topCenter = new Point(this.btnPrint.Width / 2, 0);
            return this.btnPrint.PointToScreen(topCenter);
        }

        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            EnsurePrintShowBeakForm();
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;

            if (rg != null)
            {
                // Index 0 clears ByGTB and index 1 sets it. Any other index, such as -1 when
                // nothing is selected, leaves the flag unchanged.
                switch (rg.SelectedIndex)
                {
                    case 0:
                        ByGTB = false;
                        break;
                    case 1:
                        ByGTB = true;
                        break;
                }
            }
        }


        #endregion

        /// <summary>
        /// Standard form disposal: the designer components container is released only on an
        /// explicit dispose, and then the base form cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
