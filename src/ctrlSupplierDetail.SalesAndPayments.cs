/*
 * Event handlers for a supplier detail control, grouped into supplier sales, unpaid invoices with
 * their GRV items, and items supplied. Each long load runs on a BackgroundWorker: the DoWork side
 * fills a field (SalesBySupplierInfoList, ACCPayableList or GRVItems) and the matching
 * RunWorkerCompleted handler, back on the UI thread, hides the progress panel and binds that field
 * to a binding source. The filter fields Tpe, Brn and Grp, and the row handle SelectedRow, are
 * shared by several combos and grids, so whichever control was used last sets their value. GRV
 * items are only reloaded when the invoice selection has changed and the user then opens the GRV
 * Items tab. The CCV and purchase order buttons take the rows ticked in that list and hand them to
 * a new form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using MelvinixDataLib;
using MelvinixReports;
using MelvinixReports.Reports;
using MelvinixReports.RepRestClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlSupplierDetail : DevExpress.XtraEditors.XtraUserControl
    {
        #region SalesBySupplier
        /// <summary>
        /// A click while the worker is still running is ignored. Otherwise the print button is
        /// disabled and the old rows are cleared before the new load starts.
        /// </summary>
        private void btnLoadSalesBySupplier_Click(object sender, EventArgs e)
        {
            if (!bgwSalesBySupplier.IsBusy)
            {
                simpleButton4.Enabled = false;
                bsSalesBySupplierInfo.Clear();
                ppSupplierSales.Visible = true;
                bgwSalesBySupplier.RunWorkerAsync();
            }
        }

        private void cmbTypes_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Both combos are read together because the type and brand combos share the Tpe and
            // Brn fields with the items supplied combos.
            Tpe = cmbTypes.SelectedText;
            Brn = cmbBrands.SelectedText;

            // "*" and an empty selection both mean no type filter, so the brand list is filled
            // with every brand instead of the brands of one type.
            if (Tpe == "*" || Tpe == "")
            {
                ListAllBrands();
            }
            else
            {
                ListBrandsByType(Tpe);
            }
        }

        private void cmbBrands_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            Tpe = cmbTypes.SelectedText;
            Brn = cmbBrands.SelectedText;
        }

        private void bgwSalesBySupplier_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadSupplierSales(worker, e);
        }
        /// <summary>
        /// Runs on the worker thread. The returned value is always 0; the loaded rows reach the UI
        /// through the SalesBySupplierInfoList field, which the completion handler binds.
        /// </summary>
        private long LoadSupplierSales(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                SalesBySupplierInfoList = new List<SalesBySupplierInfo> { };
                // The supplier's sales are fetched for the current date range and the Tpe and Brn
                // filters, with "*" passed for the third filter argument.
                SalesBySupplierInfoList = clsReports.GetSalesBySupplier(DateFrom, DateTo, _SupplierNum, "*", Tpe, Brn, false, clsReports.SBSSOOrALL.So, "NA", false);
            }
            return result;
        }

        private void bgwSalesBySupplier_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ppSupplierSales.Visible = false;
            // On an error the print button stays disabled, so the report cannot be built from a
            // list that did not load.
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Sales by Supplier", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            simpleButton4.Enabled = true;
            bsSalesBySupplierInfo.DataSource = SalesBySupplierInfoList;
        }

        private void barBtnShowItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // SelectedRow here is the handle that grvItems_MouseDown stored when the row indicator
            // was right-clicked.
            var ItemCode = grvItems.GetRowCellValue(SelectedRow, "ItemCode");
            clsFormView.ViewInventory(ItemCode.ToString());
        }

        private void grvItems_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grvItems.CalcHitInfo(e.Location);
                // Only a right-click on the row indicator records the row and opens the popup
                // menu. Right-clicks on cells are ignored.
                if (info.HitTest == GridHitTest.RowIndicator)
                {
                    SelectedRow = info.RowHandle;
                    popupMenu1.ShowPopup(MousePosition);
                }
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // The report is bound to the list from the last completed load, so it prints what the
            // grid shows.
            rptSalesbySupplier i = new rptSalesbySupplier();

            i.DataSource = SalesBySupplierInfoList;
            i.Parameters["InvType"].Value = Tpe;
            i.Parameters["InvBrand"].Value = Brn;
            i.Parameters["DateFrom"].Value = DateFrom;
            // The printed end date is one day before the DateTo used for the query. For example, a
            // DateTo of day 11 prints as day 10.
            i.Parameters["DateTo"].Value = DateTo.AddDays(-1);
            i.Parameters["NoOfWorkingDays"].Value = NoOfWorkingDays;

            ReportPrintTool printTool = new ReportPrintTool(i);
            printTool.PreviewForm.TopMost = false;
            printTool.ShowPreview();
        }

        #endregion

        #region SalesPayments

        private void bgLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadData(worker, e);
        }

        /// <summary>
        /// Runs on the worker thread and returns 0. The invoices are handed over through
        /// ACCPayableList, and the supplier's IsInternational flag is passed to the query.
        /// </summary>
        private long LoadData(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // If the call throws, the exception is passed on to RunWorkerCompleted, which
                    // reports it instead of binding the list.
                    ACCPayableList = new List<Classes.clsSupplierPayments.SuppInvoice> { };
                    ACCPayableList = Classes.clsSupplierPayments.GetPayableInvoices(_SupplierNum, ThisSupplier.IsInternational);
                }
                catch (Exception)
                {
                    throw;
                }

            }
            return result;
        }

        private void bgLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpLoading.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Unpaid Invoices", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bsSupplierPayableInvoice.DataSource = ACCPayableList;
        }

        private void xtPayments_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The tab is chosen by its caption text, so renaming a tab page changes which case
            // runs.
            switch (xtPayments.SelectedTabPage.Text)
            {
                case "Unpaid Invoices":
                    // Opening the unpaid invoices page clears the flag. Only a selection change
                    // made after that, through gvUPInvoices_SelectionChanged, causes a reload when
                    // the GRV Items page is opened.
                    SelectionChanged = false;
                    break;
                case "GRV Items":
                    if (SelectionChanged == true)
                    {
                        // A handle is collected for each selected invoice row, in the order the
                        // grid returns them.
                        int[] RowHandles = gvUPInvoices.GetSelectedRows();
                        GRVIProcessList = new List<Classes.clsSupplierPayments.GRVProcessing> { };

                        foreach (var item in RowHandles)
                        {
                            Classes.clsSupplierPayments.GRVProcessing GRVProcess = new Classes.clsSupplierPayments.GRVProcessing { };
                            string GRVNumber = gvUPInvoices.GetRowCellValue(item, "GRVNumber").ToString();
                            string PONumber = gvUPInvoices.GetRowCellValue(item, "PONumber").ToString();
                            DateTime SupInvDate = (DateTime)gvUPInvoices.GetRowCellValue(item, "SupInvDate");


                            // A row is queued only when its GRV number exists in FDB.GRVHeaders
                            // and its PO number does not contain "CCV". For example, a PO number
                            // ending in "CCV12" is skipped even if its GRV exists.
                            if (FDB.GRVHeaders.Any(x => x.GRVNumber == GRVNumber))
                            {
                                if (!PONumber.Contains("CCV"))
                                {
                                    GRVProcess.GRVNumber = GRVNumber;
                                    GRVProcess.SupInvDate = SupInvDate;

                                    GRVIProcessList.Add(GRVProcess);
                                }
                            }
                        }

                        // The worker starts whenever any row is selected, even if every row was
                        // filtered out; in that case GRVItems ends up empty. SelectionChanged is
                        // not cleared here, so if the worker was busy the next visit to this page
                        // tries again.
                        if (RowHandles.Length > 0)
                        {
                            if (!bgwGRVItems.IsBusy)
                            {
                                pgpGRV.Visible = true;
                                bgwGRVItems.RunWorkerAsync();
                            }

                        }
                    }   
                    break;
                default:
                    break;
            }
        }

        private void bgwGRVItems_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessGRVs(worker, e);
        }

        /// <summary>
        /// Runs on the worker thread and returns 0. It makes one GetGVRItemsList call for each
        /// queued GRV and appends the results in queue order into a fresh GRVItems list.
        /// </summary>
        private long ProcessGRVs(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                GRVItems = new List<Classes.clsSupplierPayments.GRVListItem> { };

                foreach (var item in GRVIProcessList)
                {
                    List<Classes.clsSupplierPayments.GRVListItem> GRVItemList = new List<Classes.clsSupplierPayments.GRVListItem> { };
                    GRVItemList = Classes.clsSupplierPayments.GetGVRItemsList(item.SupInvDate, item.GRVNumber);
                    GRVItems.AddRange(GRVItemList);
                }


            }

            return result;
        }

        private void bgwGRVItems_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpGRV.Visible = false;
            bsGRVListItem.Clear();
            // Clearing first drops the rows of the previous load before the new list is bound.
            bsGRVListItem.DataSource = GRVItems;

            // Each total is the sum of Cost times SuggestedQty over the rows flagged for that
            // action. For example, rows with 2.50 × 4 and 1.00 × 3, both flagged DoCCV, give
            // 13.00.
            var Ccv = GRVItems.Where(x => x.DoCCV == true).Sum(x => x.Cost * x.SuggestedQty);
            var PO = GRVItems.Where(x => x.DoPO == true).Sum(x => x.Cost * x.SuggestedQty);


            // Math.Round keeps two decimals, and "N2" adds group separators, so 1234.567 shows as
            // 1,234.57 in a culture that uses commas.
            txtTotalCCV.Text = (Math.Round(Ccv, 2)).ToString("N2");
            txtTotalOrders.Text = (Math.Round(PO, 2)).ToString("N2");
        }

        private void gvUPInvoices_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SelectionChanged = true;
        }

        private void btnCreateCCV_Click(object sender, EventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to create a new CCV?", "CCV", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                // EndEdit commits a checkbox change still pending in the current row, so that
                // row's DoCCV value is included in the filter below.
                bsGRVListItem.EndEdit();
                GRVCCVItems = new List<Classes.clsSupplierPayments.GRVListItem> { };
                // The list is read from the binding source, so it holds the DoCCV values as edited
                // in the grid, not as first loaded.
                GRVCCVItems = bsGRVListItem.List.OfType<Classes.clsSupplierPayments.GRVListItem>().Where(x => x.DoCCV == true).ToList();

                frmCCVN frmCCVN = new frmCCVN();
                // The new form gets only the ticked rows, together with the supplier number and
                // flags that mark it as a new CCV started from supplier payments.
                frmCCVN.GRVCCVItems = GRVCCVItems;
                frmCCVN.IsFromSupplierPayments = true;
                frmCCVN.IsFromSupplier = true;
                frmCCVN.SupplierNumber = _SupplierNum;
                frmCCVN.IsNewCCV = true;
                frmCCVN.Show();
            }
        }

        private void btnCreatePO_Click(object sender, EventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to create a new purchase order?", "PO", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                // As with the CCV button, pending grid edits are committed first so the DoPO ticks
                // of the current row count.
                bsGRVListItem.EndEdit();
                GRVPOItems = new List<Classes.clsSupplierPayments.GRVListItem> { };
                GRVPOItems = bsGRVListItem.List.OfType<Classes.clsSupplierPayments.GRVListItem>().Where(x => x.DoPO == true).ToList();

                frmPurchaseOrders frmPurchaseOrders = new frmPurchaseOrders();
                frmPurchaseOrders.GRVPOItems = GRVPOItems;
                frmPurchaseOrders.IsFromSupplierPayments = true;
                frmPurchaseOrders.IsFromSupplier = true;
                frmPurchaseOrders.SupplierNumber = _SupplierNum;
                frmPurchaseOrders.IsNewPO = true;
                frmPurchaseOrders.Show();
            }
        }

        private void bbtnGRV_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // SelectedRow is shared by several grids and holds the handle from whichever one last
            // set it, so the focused row of the unpaid invoice view is read instead.
            var GRVNumber = gvUPInvoices.GetRowCellValue(gvUPInvoices.FocusedRowHandle, "GRVNumber").ToString();
            frmGRVN frmGRVN = new frmGRVN();
            frmGRVN.IsNewGRV = false;
            frmGRVN.GRVNum = GRVNumber.ToString();
            frmGRVN.GType = Classes.eNums.GRVType.Existing;
            frmGRVN.Show();
        }

        /// <summary>
        /// Keeps SelectedRow following the focused invoice row. The GRV items view and the gcIP
        /// view write the same field.
        /// </summary>
        private void gvUPInvoices_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void bbtnGrvItemCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // This reads the focused row of the GRV items view.
            var ItemCode = gvGRVItems.GetRowCellValue(gvGRVItems.FocusedRowHandle, "ItemCode").ToString();
            clsFormView.ViewInventory(ItemCode);
        }

        private void gvGRVItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }
        #endregion

        #region ItemsSupplied

        private void btnRefreshItemsSupplied_Click(object sender, EventArgs e)
        {
            // The refresh runs on the UI thread, so the control is unresponsive until
            // UpdateInventorySupplierItems returns.
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to create a refesh items supplied?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dr == DialogResult.Yes)
            {
                // Only the date part of the date edit is passed, so any time of day is dropped.
                SupplierLINQ.UpdateInventorySupplierItems(_SupplierNum, deDateFromToUpdateSupplierItems.DateTime.Date);              
            }
        }


        private void cmbGroupsIS_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            Grp = cmbGroupsIS.SelectedText;
            // Changing the group resets the type and brand filters to "*", since types and brands
            // from the old group may not belong to the new one.
            Tpe = "*";
            Brn = "*";
            // Only "*" lists every group. An empty selection, unlike in the type combos, goes to
            // ListTypesByGroup.
            if (Grp == "*")
            {
                ListAllGroups();
            }
            else
            {
                ListTypesByGroup(Grp);
            }
        }
        private void cmbTypesIS_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // These combos write the same Tpe and Brn fields as cmbTypes and cmbBrands, so the
            // last combo closed on either tab sets the filter for both loads.
            Tpe = cmbTypesIS.SelectedText;
            Brn = cmbBrandsIS.SelectedText;
            if (Tpe == "*" || Tpe == "")
            {
                ListAllBrands();
            }
            else
            {
                ListBrandsByType(Tpe);
            }
        }

        private void cmbBrandsIS_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            Tpe = cmbTypesIS.SelectedText;
            Brn = cmbBrandsIS.SelectedText;
        }

        private void btnLoadItemsSupplied_Click(object sender, EventArgs e)
        {
            // The progress panel is shown only when a new load actually starts; a click during a
            // running load does nothing.
            if (!bgwItemsSupplied.IsBusy)
            {
                ppItemsSupplied.Visible = true;
                bgwItemsSupplied.RunWorkerAsync();
            }
        }


        private void chkAnySupplier_CheckedChanged(object sender, EventArgs e)
        {
            // This only stores the check state in AnySupplier.
            AnySupplier = chkAnySupplier.Checked;
        }


        private void btnAnalizeCons_Click(object sender, EventArgs e)
        {
            frmAnalizeConsignment frmAnalizeConsignment = new frmAnalizeConsignment();
            frmAnalizeConsignment.SupplierNumber = _SupplierNum;
            frmAnalizeConsignment.Show();
        }


        /// <summary>
        /// Focus changes, cell clicks and row clicks all update SelectedRow, so clicking a row that
        /// already has focus still records it.
        /// </summary>
        private void gcIP_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gcIP_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gcIP_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnViewIP_Click(object sender, EventArgs e)
        {
            // The ID is read from SelectedRow, which may have been set by another grid.
            // Convert.ToInt32 turns a null cell value into 0.
            int intId = Convert.ToInt32(gcIP.GetRowCellValue(SelectedRow, "ID"));
            frmSuppIP f = new frmSuppIP();
            f.DocNumber = intId;
            f.SupplierNumber = _SupplierNum;
            f.Show();
        }
        #endregion

        /// <summary>
        /// The designer components are disposed only on an explicit dispose (disposing is true),
        /// and base.Dispose is always called after them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
