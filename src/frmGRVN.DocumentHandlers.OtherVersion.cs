/*
 * Handles the buttons, key presses and grid events of the goods-received form, mainly against the
 * header GVH, the line list behind bsGRVLine and the data context FDB. The two discount routines
 * keep the discount, percentage, exclusive, VAT and inclusive figures in step on both the text
 * boxes and GVH, and DiscountByAmount records which of them the user applied last. The firearm
 * document buttons all look up one stored file by GRVNum and a fixed document type, and each
 * action that may add or remove that file ends by calling SetFAButtons to re-sync the buttons.
 * Changing the supplier runs direct SQL updates across stock, firearm, journal and payables
 * tables, edits the linked order header, and then reloads the GRV.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MelvinixDMS.Classes;
using MelvinixDMS;
using Ninject;
using MelvinixDMS.WinForms;
using melvinix;

namespace MiraLin
{
    public partial class frmGRVN : XtraForm
    {
        /// <summary>
        /// Opens the import cost form for the current GRV, passing it the order's exchange rate,
        /// header totals and the transport cost taken from the lines.
        /// </summary>
        private void btnImportCosts_Click(object sender, EventArgs e)
        {
            // Local transport cost is the sum of Total over lines whose part number is "TRANSPORT"
            // after upper-casing and trimming, so " transport " also counts; with no such lines
            // the sum is 0.
            IntTransport = GRVLines.Where(x => x.PartNumber.ToUpper().Trim() == "TRANSPORT").Sum(x => (double)x.Total.Value);

            OH = new MelvinixDataLib.OrderHeader();
            // OH is replaced by the query result. If no order matches, an empty order header is
            // used so the property reads below take its default values.
            OH = FDB.OrderHeaders.Where(x => x.OrderNumber == GVH.OrderNumber).FirstOrDefault() ?? new MelvinixDataLib.OrderHeader();

            // The form is declared as a plain Form, so each value below is set through a cast to
            // its concrete type.
            Form fImp = new melvinix.frmImportCost();
            btnImportCosts.Visible = true;
            // ImportCostsDone decides both the caption and isNew, so the dialog opens either to
            // view existing costs or to add new ones.
            if (ImportCostsDone)
            {
                btnImportCosts.Text = "View Import Cost";
                ((melvinix.frmImportCost)fImp).isNew = false;
            }
            else
            {
                btnImportCosts.Text = "Add Import Cost";
                ((melvinix.frmImportCost)fImp).isNew = true;
            }
            ((melvinix.frmImportCost)fImp).iExchangeRate = OH.ExchRate;
            ((melvinix.frmImportCost)fImp).iIntTransport = IntTransport;
            ((melvinix.frmImportCost)fImp).iGRVNumber = GVH.GRVNumber.Trim();
            ((melvinix.frmImportCost)fImp).iPONumber  = GVH.OrderNumber.Trim();
            ((melvinix.frmImportCost)fImp).iGRVDate   = ((DateTime)GVH.DeliveryDate).ToShortDateString();
            ((melvinix.frmImportCost)fImp).iGRVTotal  = Convert.ToDouble(GVH.SubTotal);
            fImp.StartPosition = FormStartPosition.CenterScreen;
            fImp.FormBorderStyle = FormBorderStyle.FixedDialog;
            fImp.BringToFront();
            // Show is modeless, so this handler returns at once and reads nothing back from the
            // import cost form.
            fImp.Show();
        }

        private void txtDiscountPerc_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key (key value 13) recalculates, so typing in the box changes no
            // totals until Enter is pressed.
            if (e.KeyValue == 13)
            {
                CalculateDiscountPerc();
                // Cleared after the recalculation to record that the percentage, not the amount,
                // was the discount entered last.
                DiscountByAmount = false;
            }
        }

        /// <summary>
        /// Starts from the percentage and derives the amount. All three boxes are parsed before
        /// anything is assigned, so text that fails to parse throws into the empty catch and leaves
        /// every field unchanged.
        /// </summary>
        private void CalculateDiscountPerc()
        {
            try
            {
                double iDis = Convert.ToDouble(txtDiscountPerc.Text);
                double iDiscount = Convert.ToDouble(txtDiscount.Text);
                double ISubTotal = Convert.ToDouble(txtSubTotal.Text);
                // Example: subtotal 1000 and 10 percent give a discount of 100 and a discounted
                // subtotal of 900.
                double IDiscountSubTotal = ISubTotal - (ISubTotal * iDis / 100);

                txtDiscountPerc.EditValue = Math.Round(iDis, 2);
                GVH.DiscountPerc = Math.Round(iDis, 2);
                txtDiscount.EditValue = Math.Round(((ISubTotal * iDis / 100)), 2);
                GVH.Discount = Math.Round(((ISubTotal * iDis / 100)), 2);
                // With NoVat set, VAT is charged on the discounted subtotal at the form's VAT
                // rate: 900 at a rate of 15 gives VAT 135 and inclusive 1035. VAT and inclusive
                // are not rounded here, while exclusive is rounded to 2 places.
                if (GVH.NoVat)
                {
                    double iVat = IDiscountSubTotal * (Convert.ToDouble(VAT) / 100);
                    txtVAT.EditValue = iVat;
                    GVH.VAT = iVat;
                    txtExclusive.EditValue = Math.Round(IDiscountSubTotal, 2);
                    GVH.Exclusive = Math.Round(IDiscountSubTotal, 2);
                    txtInclusive.EditValue = (Convert.ToDouble(IDiscountSubTotal)) + (Convert.ToDouble(iVat));
                    GVH.Inclusive = Convert.ToDouble(IDiscountSubTotal) + Convert.ToDouble(iVat);
                }
                else
                {
                    // In this branch VAT is zero, so exclusive and inclusive both equal the
                    // discounted subtotal.
                    txtExclusive.EditValue = Math.Round(IDiscountSubTotal, 2);
                    GVH.Exclusive = Math.Round(IDiscountSubTotal, 2);
                    txtVAT.EditValue = 0;
                    GVH.VAT = 0;
                    txtInclusive.EditValue = Convert.ToDouble(IDiscountSubTotal);
                    GVH.Inclusive = Convert.ToDouble(IDiscountSubTotal);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Mirror of CalculateDiscountPerc that starts from the amount and derives the percentage;
        /// parse failures are swallowed in the same way, before any field changes.
        /// </summary>
        private void CalculateDiscountByAmount()
        {
            try
            {
                double iDiscount = Convert.ToDouble(txtDiscount.Text);
                double ISubTotal = Convert.ToDouble(txtSubTotal.Text);
                double IDiscountSubTotal = ISubTotal - iDiscount;

                txtDiscount.EditValue = Math.Round(iDiscount, 2);
                GVH.Discount = Math.Round(iDiscount, 2);
                // Example: a discount of 50 on a subtotal of 200 gives 25 percent. A subtotal of 0
                // throws no exception here, because double division yields infinity or NaN.
                txtDiscountPerc.EditValue = Math.Round((Convert.ToDouble(iDiscount) / ISubTotal * 100), 2);
                GVH.DiscountPerc = Math.Round((Convert.ToDouble(iDiscount) / ISubTotal * 100), 2);

                // VAT and totals follow the same two branches as CalculateDiscountPerc, based on
                // the discounted subtotal.
                if (GVH.NoVat)
                {
                    double iVat = IDiscountSubTotal * (Convert.ToDouble(VAT) / 100);
                    txtVAT.EditValue = iVat;
                    GVH.VAT = iVat;
                    txtExclusive.EditValue = Math.Round(IDiscountSubTotal, 2);
                    GVH.Exclusive = Math.Round(IDiscountSubTotal, 2);
                    txtInclusive.EditValue = (Convert.ToDouble(IDiscountSubTotal)) + (Convert.ToDouble(iVat));
                    GVH.Inclusive = Convert.ToDouble(IDiscountSubTotal) + Convert.ToDouble(iVat);
                }
                else
                {
                    txtExclusive.EditValue = Math.Round(IDiscountSubTotal, 2);
                    GVH.Exclusive = Math.Round(IDiscountSubTotal, 2);
                    txtVAT.EditValue = 0;
                    GVH.VAT = 0;
                    txtInclusive.EditValue = Convert.ToDouble(IDiscountSubTotal);
                    GVH.Inclusive = Convert.ToDouble(IDiscountSubTotal);
                }
            }
            catch (Exception)
            { }
        }

        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                CalculateDiscountByAmount();
                // Set after the recalculation to record that the amount, not the percentage, was
                // the discount entered last.
                DiscountByAmount = true;
            }
        }

        /// <summary>
        /// Line removal is offered only while the GRV is new and only after a Yes answer.
        /// </summary>
        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (IsNewGRV)
            {
                DialogResult answer = XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (answer == DialogResult.Yes)
                {
                    GRVLine SelectedLine = (GRVLine)bsGRVLine.Current;
                    //Check for PO GRVLines
                    if (!(SelectedLine.IsFromPO))
                    {
                        bsGRVLine.RemoveCurrent();
                        // Totals are rebuilt because the line list has just changed.
                        CalculateLineTotals();
                    }
                }
            }
        }

        private void btnUpdateSelling_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to Update Current Selling to Suggested Selling?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // Works on the checked grid rows, not only the focused row.
                int[] selected = gvGRVLines.GetSelectedRows();
                if (selected.Length > 0)
                {
                    for (var i = 0; i < selected.Length; i++)
                    {
                        int iSel = selected[i];
                        
                        GRVLine GRVRow = (GRVLine)gvGRVLines.GetRow(iSel);
                        
                        // Each selected row opens its own data context. ExecuteCommand sends each
                        // statement to the database immediately, with the {0} and {1} values
                        // passed as parameters.
                        using (
                            MelvinixDataContext D = new MelvinixDataContext())
                        {
                            // The stock item's selling price is set to the line's suggested
                            // retail, rounded to 2 places.
                            D.ExecuteCommand("UPDATE Inventory Set UnitPrice = {0} WHERE PartNumber = {1}", Math.Round(GRVRow.SuggestedRetail, 2), GRVRow.PartNumber);
                            // For alias lines the alias's alternative selling price is updated as
                            // well, matched on AliasItemcode.
                            if (GRVRow.IsAlias)
                                D.ExecuteCommand("UPDATE InventoryAlias Set AltSelling = {0} WHERE Alias = {1}", Math.Round(GRVRow.SuggestedRetail, 2), GRVRow.AliasItemcode);
                        }
                    }
                    XtraMessageBox.Show("Suggested Selling Price Updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    XtraMessageBox.Show("No items selected.Please select items by checkbox at the left.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The second argument is false here, so the GRV prints directly; btnPreview passes
            // true for a preview.
            MelvinixPrinting.Classes.SupplierStatement.PrintGRV(GVH.GRVNumber, false, UseAddress2);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.SupplierStatement.PrintGRV(GVH.GRVNumber, true, UseAddress2);
        }
        
        private void bbtnSerialNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only available when the firearm control module flag is set; otherwise an error
            // message is shown.
            if (melvinix.PubClass.FirearmControlM)
            {
                // SelectedSerialRow comes from gvSerialItems_FocusedRowChanged, so this reads the
                // row the user last focused.
                string ThisSerial = gvSerialItems.GetRowCellValue(SelectedSerialRow, "SerialNumber").ToString();
                int FARegID = Convert.ToInt32(gvSerialItems.GetRowCellValue(SelectedSerialRow, "FARegID"));
                MelvinixFAC.frmFirearmRegisterN fFAReg = new MelvinixFAC.frmFirearmRegisterN();
                // Opens the register entry for viewing only, as a modal dialog.
                fFAReg.ViewRegisterOnly = true;
                fFAReg.FARegID = FARegID;
                fFAReg.IsFromInvoice = false;
                fFAReg.InvoiceNumber = "";
                fFAReg.ShowDialog();
            }
            else
            { DevExpress.XtraEditors.XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void gvSerialItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedSerialRow = e.FocusedRowHandle;
        }

        /// <summary>
        /// Loads a document for this GRV under the "Firearms" category and the fixed document type
        /// used by the other document buttons.
        /// </summary>
        private void btnLoadDocument_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                MelvinixDMS.frmLoadDocuments fLoad = new MelvinixDMS.frmLoadDocuments();

                fLoad.IsFromExternal = true;
                fLoad.DocCat = "Firearms";
                fLoad.DocType = "SUPPLIER SAPS350";
                fLoad.EntityNumber = GRVNum;
                fLoad.ShowDialog();

                // Runs after the modal dialog closes, so a document that has just been loaded
                // switches the buttons to view and remove.
                SetFAButtons();
            }
            else
            { DevExpress.XtraEditors.XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                // The scan form is built through the Ninject kernel's form factory instead of
                // being constructed directly.
                var factory = DI.KernelManager.Kernel.Get<IFormFactory>();
                var fScan = factory.Create<frmScan>();

                fScan.IsFromExternal = true;
                fScan.DocCat = "Firearms";
                fScan.DocType = "SUPPLIER SAPS350";
                fScan.EntityNumber = GRVNum;
                fScan.ShowDialog();

                // Runs after the scan dialog closes, so the buttons reflect whether a document now
                // exists.
                SetFAButtons();
            }
            else
            { DevExpress.XtraEditors.XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void btnViewDocument_Click(object sender, EventArgs e)
        {
            try
            {
                // Any error from the lookup or the viewer is shown to the user in a message box.
                Guid FID = DMS.GetFileGUIDByDocTypeANDEntityNumber(GRVNum, "SUPPLIER SAPS350");

                if (FID != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    DMS.ViewFile(Guid.Parse(FID.ToString()));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tabInv_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The tab is matched by its caption text, so renaming the "Serial Items" page would
            // stop the button refresh.
            switch (tabInv.SelectedTabPage.Text)
            {
                case "Serial Items":

                    SetFAButtons();

                    break;
            }
        }

        /// <summary>
        /// Shows exactly one pair of buttons: view and remove when the lookup returns a file id
        /// that differs from the compared GUID, load and scan otherwise. A lookup error is
        /// swallowed and leaves the current visibility as it was.
        /// </summary>
        private void SetFAButtons()
        {
            try
            {
                Guid FID = DMS.GetFileGUIDByDocTypeANDEntityNumber(GRVNum, "SUPPLIER SAPS350");

                if (FID != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    btnLoadDocument.Visible = false;
                    btnScan.Visible = false;
                    btnViewDocument.Visible = true;
                    btnRemoveDocument.Visible = true;
                }
                else
                {
                    btnLoadDocument.Visible = true;
                    btnScan.Visible = true;
                    btnViewDocument.Visible = false;
                    btnRemoveDocument.Visible = false;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Deletes the stored document only after a Yes answer, then refreshes the buttons even if
        /// nothing was found to delete.
        /// </summary>
        private void btnRemoveDocument_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to remove current document?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (answer == DialogResult.Yes)
            {
                Guid FID = DMS.GetFileGUIDByDocTypeANDEntityNumber(GRVNum, "SUPPLIER SAPS350");

                if (FID != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    string Id = FID.ToString();
                    using (MelvinixDMSDataContext D = new MelvinixDMSDataContext())
                    {
                        // The file row is deleted before its metadata rows, both matched on the id
                        // as a string, and each statement runs at once on its own context.
                        D.ExecuteCommand("DELETE from Files where Id = {0}", Id);
                        D.ExecuteCommand("DELETE from FileMetaData where FileID = {0}", Id);
                    }
                }
                SetFAButtons();
            }
        }

        private void pnlScanLine_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Moves the GRV to another supplier after confirmation, rewriting the supplier wherever
        /// this GRV's data refers to it.
        /// </summary>
        private void btnChangeSupplier_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to change Supplier?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (answer == DialogResult.Yes)
            {
                //Bring in Suppliers
                frmMaintain fSup = new frmMaintain();
                fSup.IsSupplier = true;
                fSup.SelectRequired = true;
                fSup.Text = "Maintain Suppliers";
                fSup.ShowDialog();

                // If the user closes the picker without choosing a supplier, nothing is updated,
                // but the GRV is still reloaded further down.
                if (fSup.ItemSelected)
                {
                    String SupNo = fSup.SupplierNumber;
                    ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
                    ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SupNo);
                    if (ThisSupp != null)
                    {
                        GVH.SupplierNumber = ThisSupp.SupplierNumber;
                        GVH.SupplierName = ThisSupp.SupplierName;
                        GVH.AccountNumber = ThisSupp.DefaultExpenseAccount;
                        GVH.Address1 = ThisSupp.Address1;
                        GVH.Address2 = ThisSupp.Address2;
                        GVH.Address3 = ThisSupp.Address3;
                        GVH.Address4 = ThisSupp.Address4;
                        GVH.AddressCode = ThisSupp.AddressCode;
                        // The supplier's Vatable value is copied into NoVat, and the discount
                        // routines above base the VAT branch on this value.
                        GVH.NoVat = ThisSupp.Vatable;
                        GVH.IsInternational = ThisSupp.IsInternational;

                        // Null address parts become empty strings, so the joined address always
                        // has five parts: "1 Main St", null, "Town", null and "0001" give "1 Main
                        // St,,Town,,0001".
                        String S1 = GVH.Address1 == null ? "" : GVH.Address1.Trim();
                        String S2 = GVH.Address2 == null ? "" : GVH.Address2.Trim();
                        String S3 = GVH.Address3 == null ? "" : GVH.Address3.Trim();
                        String S4 = GVH.Address4 == null ? "" : GVH.Address4.Trim();
                        String S5 = GVH.AddressCode == null ? "" : GVH.AddressCode.Trim();

                        string sAddress = S1 + "," + S2 + "," + S3 + "," + S4 + "," + S5;
                        var ddf = FirearmsDL.GetSupplierFARLicense(GVH.SupplierNumber.Trim());

                        // Without a firearm license the register rows get an empty ID number.
                        string SfaLicence = ddf ?? "";

                        // GRVLines is refreshed from the binding source first, so lines added or
                        // removed on the grid are included.
                        GRVLines = bsGRVLine.List.OfType<GRVLine>().ToList();
                        foreach (GRVLine gl in GRVLines)
                        {
                            // Each line's stock item is reassigned to the new supplier. These
                            // ExecuteCommand calls run immediately, not when SubmitChanges is
                            // called below.
                            FDB.ExecuteCommand("UPDATE Inventory set Supplier = {0} WHERE PartNumber = {1}", SupNo ?? "", gl.PartNumber);
                        }

                        foreach(InventorySerialNumber s in GRVSerialLines)
                        {
                            // Only serial items that carry a firearm register id are updated; a
                            // FARegID of 0 is skipped.
                            if (s.FARegID != 0)
                            {
                                FDB.ExecuteCommand("UPDATE FirearmsAll set Name = {0}, Address = {1}, IDNO = {2} WHERE ID = {3}", GVH.SupplierName ?? "", sAddress, SfaLicence, s.FARegID);
                            }
                        }

                        // Ammunition register rows are matched on this GRV's number as their
                        // transaction number.
                        FDB.ExecuteCommand("UPDATE AmmoRegister set Names = {0},CustNo = {1}, PhysicalAddress = {2}, IDOrReg = {3} WHERE TransactionNumber = {4}", GVH.SupplierName ?? "", SupNo ?? "", sAddress, SfaLicence, GVH.GRVNumber);

                        OH = new MelvinixDataLib.OrderHeader();
                        // OH is replaced by the order query result. If no order matches, an empty
                        // order header that is not tracked by FDB is used, so nothing is saved for it.
                        OH = FDB.OrderHeaders.Where(x => x.OrderNumber == GVH.OrderNumber).FirstOrDefault() ?? new MelvinixDataLib.OrderHeader();
                        // These assignments reach the database through FDB.SubmitChanges only when
                        // OH was loaded from FDB.
                        OH.SupplierNumber = ThisSupp.SupplierNumber;
                        OH.SupplierName = ThisSupp.SupplierName;
                        OH.AccountNumber = ThisSupp.DefaultExpenseAccount;
                        OH.Address1 = ThisSupp.Address1;
                        OH.Address2 = ThisSupp.Address2;
                        OH.Address3 = ThisSupp.Address3;
                        OH.Address4 = ThisSupp.Address4;
                        OH.AddressCode = ThisSupp.AddressCode;
                        OH.NoVat = ThisSupp.Vatable;
                        OH.IsInternational = ThisSupp.IsInternational;
                        // The form-level IsInternational flag is kept in step with the new
                        // supplier as well.
                        IsInternational = ThisSupp.IsInternational;
                        OH.SCurrency = ThisSupp.Currency;

                        // Journal and payables rows are matched on the GRV number and, like the
                        // commands above, run at once.
                        FDB.ExecuteCommand("UPDATE SupplierJournal set Supplier = {0} WHERE Reference = {1}", SupNo ?? "", GVH.GRVNumber);
                        FDB.ExecuteCommand("UPDATE AccountsPayable set SupplierNumber = {0} WHERE GRVNumber = {1}", SupNo ?? "", GVH.GRVNumber);

                        // Saves the tracked entity changes, including the order header when it
                        // came from FDB; the direct commands above have already been run.
                        FDB.SubmitChanges();
                    }
                }
                // Reloads the GRV from the database after any confirmed change attempt, so the
                // form shows the stored data.
                existingGRV(GVH.GRVNumber);
            }
        }


    }
}
