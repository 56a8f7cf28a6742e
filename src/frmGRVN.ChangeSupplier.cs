/*
 * Switches the supplier of an existing GRV after confirmation and a supplier pick. The change is
 * carried into inventory, supplier receipt history, the firearm and ammunition registers, the
 * purchase order header, supplier journals and payables. Edits to GVH and the order header are
 * tracked by FDB and saved by SubmitChanges inside the same shared transaction as the raw updates.
 * On failure both entities are refreshed from the database to drop the in-memory edits. Once the
 * user has confirmed, the GRV is reloaded at the end in every case.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnChangeSupplier_Click(object sender, System.EventArgs e)
        {
            string strmsg = "Continue to change Supplier?";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(strmsg, "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                frmMaintain frm = new frmMaintain();
                frm.IsSupplier = true;
                frm.SelectRequired = true;
                frm.Text = "Maintain Suppliers";
                frm.ShowDialog();

                string SupplierName;
                string SuppAddress;
                string FARLicense;
                string GRVNumber;
                // When the picker closes without a selection nothing changes, but the GRV is still
                // reloaded below.
                if (frm.ItemSelected)
                {
                    string NewSupplierNumber = frm.SupplierNumber;
                    ThisSupp = new MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo();
                    ThisSupp = MelvinixDataLib.SupplierLINQ.GetSupplierHeaderInfo(NewSupplierNumber);

                    // If no header info comes back, the change is skipped without a message.
                    if ((ThisSupp != null))
                    {
                        GRVNumber = GVH.GRVNumber.Trim();
                        string AdCode = ThisSupp.AddressCode == null ? "" : ThisSupp.AddressCode.Trim();
                        // Null address parts become empty, so with only Address1 and AddressCode
                        // set the text is Address1,,,,AddressCode. This text feeds the firearm and
                        // ammunition registers.
                        SuppAddress = (ThisSupp.Address1 ?? "").Trim() + "," + (ThisSupp.Address2 ?? "").Trim() + "," + (ThisSupp.Address3 ?? "").Trim() + "," + (ThisSupp.Address4 ?? "").Trim() + "," + AdCode;

                        FARLicense = MelvinixDataLib.FirearmsDL.GetSupplierFARLicense(NewSupplierNumber.Trim());
                        SupplierName = ThisSupp.SupplierName;

                        GRVLines = bsGRVLine.List.OfType<MelvinixDataLib.GRVLine>().ToList();

                        try
                        {
                            MelvinixDataLib.SharedTransaction.Run(FDB, conn =>
                            {
                                GVH.SupplierNumber = ThisSupp.SupplierNumber;
                                GVH.SupplierName = ThisSupp.SupplierName;
                                GVH.AccountNumber = ThisSupp.DefaultExpenseAccount;
                                GVH.Address1 = ThisSupp.Address1;
                                GVH.Address2 = ThisSupp.Address2;
                                GVH.Address3 = ThisSupp.Address3;
                                GVH.Address4 = ThisSupp.Address4;
                                GVH.AddressCode = ThisSupp.AddressCode;
                                // GVH.NoVat takes the supplier's Vatable flag, which the discount
                                // calculations use to decide whether VAT is added.
                                GVH.NoVat = ThisSupp.Vatable;
                                GVH.IsInternational = ThisSupp.IsInternational;

                                foreach (MelvinixDataLib.GRVLine gl in GRVLines)
                                {
                                    FDB.ExecuteCommand("UPDATE Inventory set Supplier = {0} WHERE PartNumber = {1}", NewSupplierNumber, gl.PartNumber);

                                    //Ignore BreakDown
                                    if (IsFromTransferRequest == false)
                                    {
                                        if (gl.Qty is double qu && qu > 0)
                                        {
                                            MelvinixDataLib.InventorySupplierDL.RecordReceipt(gl.PartNumber, NewSupplierNumber, Convert.ToDouble(gl.DiscountedTotal) / Convert.ToDouble(gl.Qty), GVH.DeliveryDate ?? DateTime.Now, conn);
                                        }
                                    }
                                }

                                foreach (MelvinixDataLib.InventorySerialNumber sl in GRVSerialLines)
                                {
                                    // Only serial lines with a firearm register ID get the new
                                    // supplier's name, address and license number.
                                    if (sl.FARegID != 0)
                                    {
                                        FDB.ExecuteCommand("UPDATE FirearmsAll set Name = {0}, Address = {1}, IDNO = {2} WHERE ID = {3}", SupplierName, SuppAddress, FARLicense, sl.FARegID);
                                    }
                                }

                                // Ammunition register rows are matched by the GRV number used as
                                // the transaction number.
                                FDB.ExecuteCommand("UPDATE AmmoRegister set Names = {0}, CustNo = {1}, PhysicalAddress = {2}, IDOrReg = {3} WHERE TransactionNumber = {4}", SupplierName, NewSupplierNumber, SuppAddress, FARLicense, GRVNumber);

                                OH = (from a in FDB.OrderHeaders where a.OrderNumber == GVH.OrderNumber select a).FirstOrDefault();
                                if ((OH != null))
                                {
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
                                    OH.SCurrency = ThisSupp.Currency;
                                }

                                //For Submission later as not saved yet
                                FDB.ExecuteCommand("UPDATE SupplierJournal set Supplier = {0} WHERE Reference = {1}", NewSupplierNumber, GRVNumber);
                                FDB.ExecuteCommand("UPDATE AccountsPayable set SupplierNumber = {0} WHERE GRVNumber = {1}", NewSupplierNumber, GRVNumber);

                                // Saves the tracked GVH and order header edits; the raw commands
                                // above have already run on FDB.
                                FDB.SubmitChanges();
                            }, connTimeout: 120);

                            // The form's flag changes only after the transaction succeeds.
                            IsInternational = ThisSupp.IsInternational;
                        }
                        catch (Exception ex)
                        {
                            // OverwriteCurrentValues resets the tracked header to its database
                            // values, so the form does not keep the unsaved supplier.
                            FDB.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, GVH);
                            if (OH != null)
                            {
                                FDB.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, OH);
                            }

                            DevExpress.XtraEditors.XtraMessageBox.Show("The supplier was not changed, and nothing was saved.\r\n\r\n" + ex.Message, "Change Supplier", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }
                // Reloads the GRV so the form shows what is stored, whether the change succeeded,
                // failed or was skipped.
                existingGRV(GVH.GRVNumber);
            }
        }

    }
}
