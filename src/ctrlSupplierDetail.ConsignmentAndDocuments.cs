/*
 * Drives the supplier screen's consignment tab and its document list. Radio groups and date
 * editors set COptions, ConsPaid, SuppConsPaid and the DateFrom/DateTo window, and each change
 * calls FilterConsignment, which reloads ConsList for that view, binds it to the grid and sums the
 * grid totals. Separately, a BackgroundWorker sums all of the supplier's consignment rows into
 * shared total fields on a worker thread, and its completion handler copies them to the text
 * boxes. Grid focus, click and mouse events store a row handle in SelectedRow, which the cell
 * buttons of both grids read to pick the record to open, view or delete.
 */
using System.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using MelvinixReports;
using DevExpress.Utils;
using MelvinixDataLib;
using MelvinixGC;
using MelvinixMyBonus;
using System.Configuration;
using DevExpress.XtraSpreadsheet;
using System.Net.Mail;
using System.IO;
using System.Resources;
using MiraLin.Classes;
using static MiraLin.Classes.eNums;
using SendGrid;
using SendGrid.Helpers.Mail;
using System.Security.Cryptography.X509Certificates;
using Microsoft.SqlServer.Server;
using DevExpress.Spreadsheet;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using MelvinixDMS.Classes;
using DevExpress.XtraReports.UI;
using MelvinixDMS;
using Color = System.Drawing.Color;
using DevExpress.XtraTabbedMdi;
using MiraLin.SupplierDocuments;
using Ninject;
using melvinix;
using System.Management;
using DevExpress.XtraGrid.Menu;
using System.Diagnostics.Eventing.Reader;
using MelvinixDMS.WinForms;
using MelvinixBackorder;

namespace MiraLin
{
    public partial class ctrlSupplierDetail : DevExpress.XtraEditors.XtraUserControl
    {
        #region Consignment

        /// <summary>
        /// Puts the consignment tab into its starting state: the current calendar month as the date
        /// range, every total box showing 0.00, and the labels for the GRV view. It ends by
        /// starting the background summary, so the header boxes fill in later, when the worker
        /// completes.
        /// </summary>
        private void SetupCons()
        {
            dtpDateFrom.EditValue = General.GetFirstDayOfMonth(DateTime.Now);
            dtpDateTo.EditValue = General.GetTheLastDayOfMonth(DateTime.Now);

            // The "N2" format gives two decimals with group separators, the same format the
            // worker's completion handler and the grid totals write later, so the boxes keep one
            // look.
            txtConsTotalReceived.Text = 0.ToString("N2");
            txtConsTotalReturned.Text = 0.ToString("N2");
            txtConsTotalInvoiced.Text = 0.ToString("N2");
            txtConsTotalTransfered.Text = 0.ToString("N2");
            txtConsUnpaid.Text = 0.ToString("N2");
            txtConsPaid.Text = 0.ToString("N2");
            txtConsCurrentValue.Text = 0.ToString("N2");
            txtConsBalance.Text = 0.ToString("N2");
            txtConsGridRecInv.Text = 0.ToString("N2");
            txtConsGridCost.Text = 0.ToString("N2");

            lblCost.Visible = false;
            lblInvoiced.Visible = false;

            lblReceived.Visible = true;

            txtConsGridCost.Visible = false;
            CalcConsTotals();
        }

        /// <summary>
        /// Rebuilds the grid for the view chosen in COptions over the DateFrom/DateTo window and
        /// then refreshes the grid footer totals. Only the Invoiced view passes the ConsPaid flag
        /// and only the supplier-invoice view passes SuppConsPaid; the GRV and Payments views
        /// always pass false. Each view also shows only the paid/unpaid radio group that applies to
        /// it.
        /// </summary>
        private void FilterConsignment()
        {
            ConsList.Clear();

            // Read straight from the editors, not from the values that the date handlers stored,
            // so both bounds are current even if neither date handler has run.
            DateFrom = this.dtpDateFrom.DateTime;
            DateTo = this.dtpDateTo.DateTime;
            // Moves the end bound one day past the chosen date, e.g. a chosen 31 March becomes 1
            // April 00:00, so rows stamped during 31 March still lie before the bound.
            DateTo = DateTo.AddDays(1);


            switch (COptions)
            {
                case ConsOptions.ConsGRV:
                    grpPaid.Visible = false;
                    ConsList = Consignment.GetConsignmentInfo(DateFrom, DateTo, _SupplierNum, Consignment.DocType.GRV, false);
                    grpSuppInvPaid.Visible = false;
                    break;

                case ConsOptions.ConsInvoiced:
                    grpPaid.Visible = true;
                    ConsList = Consignment.GetConsignmentInfo(DateFrom, DateTo, _SupplierNum, Consignment.DocType.Invoice, ConsPaid);
                    grpSuppInvPaid.Visible = false;

                    // Credit notes come back with positive amounts. Flipping the sign of price,
                    // total, quantity and invoice cost lets the grid totals net them off, e.g. an
                    // invoice of 100 and a credit of 30 give a cost total of 70. The change is
                    // made on the list items after loading, so it applies only to this view.
                    foreach (ConsignmentTable cons in ConsList)
                    {
                        if (cons.DocType == "CREDIT")
                        {
                            cons.UnitCostPrice = cons.UnitCostPrice * -1; ;
                            cons.TransTotal  = cons.TransTotal * -1;
                            cons.TransQty  = cons.TransQty * -1;
                            cons.InvCost = cons.InvCost * -1;
                        }
                    }
                    break;

                case ConsOptions.SuppInvoices:
                    grpPaid.Visible = false;
                    ConsList = Consignment.GetConsignmentInfo(DateFrom, DateTo, _SupplierNum, Consignment.DocType.SuppInvoice, SuppConsPaid);
                    grpSuppInvPaid.Visible = true;
                    break;

                case ConsOptions.Payments:
                    grpPaid.Visible = false;
                    ConsList = Consignment.GetConsignmentInfo(DateFrom, DateTo, _SupplierNum, Consignment.DocType.Payment, false);
                    grpSuppInvPaid.Visible = false;
                    break;
            }

            // Binding through the BindingSource is what refreshes the grid. The totals below are
            // summed from ConsList, not from the grid rows, so they ignore any grid-side filter.
            bsConsignment.DataSource = ConsList;

            CalcConsGridTotals();
        }

        /// <summary>
        /// Starts the summary worker only when it is idle. A call that comes while a run is still
        /// going is dropped, not queued, so that call's results come only from the run already
        /// under way.
        /// </summary>
        private void CalcConsTotals()
        {
            if (bgwCons.IsBusy != true)
            {
                bgwCons.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Sums TransTotal and InvCost over the rows now in ConsList into the two footer boxes.
        /// With credits already negated in the Invoiced view, rows of 100 and −30 give 70.00. An
        /// empty list leaves both at 0.00.
        /// </summary>
        private void CalcConsGridTotals()
        {
            double TReceived = 0;
            double TInvoiced = 0;
            double iReceived;
            double iInvoiced;

            foreach (ConsignmentTable cons in ConsList)
            {
                iReceived = Convert.ToDouble(cons.TransTotal);
                iInvoiced = Convert.ToDouble(cons.InvCost);

                TReceived = TReceived + iReceived;
                TInvoiced = TInvoiced + iInvoiced;
            }

            txtConsGridRecInv.Text = TReceived.ToString("N2");
            txtConsGridCost.Text = TInvoiced.ToString("N2");
        }

        /// <summary>
        /// Maps the radio index to a view: 0 is GRV, 1 is Invoiced and 2 is Payments. Only the
        /// first two switch the received/cost labels. Payments keeps whatever labels were showing
        /// before. The reload runs even when the sender is not a RadioGroup, and then it uses the
        /// current COptions.
        /// </summary>
        private void rGroupConsItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        COptions = ConsOptions.ConsGRV;

                        lblCost.Visible = false;
                        lblInvoiced.Visible = false;
                        lblReceived.Visible = true;
                        txtConsGridCost.Visible = false;
                        break;
                    case 1:
                        COptions = ConsOptions.ConsInvoiced;

                        lblCost.Visible = true;
                        lblInvoiced.Visible = true;
                        lblReceived.Visible = false;
                        txtConsGridCost.Visible = true;
                        break;
                    case 2:
                        COptions = ConsOptions.Payments;
                        break;
                }
            }

            FilterConsignment();
        }

        /// <summary>
        /// Checking the box switches to supplier invoices with the received-style labels. Clearing
        /// it goes back to the GRV view, with the cost and invoiced labels shown. Both paths reload
        /// the grid.
        /// </summary>
        private void rdbSuppInvoices_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSuppInvoices.Checked)
            {
                lblCost.Visible = false;
                lblInvoiced.Visible = false;
                lblReceived.Visible = true;
                txtConsGridCost.Visible = false;

                COptions = ConsOptions.SuppInvoices;
                FilterConsignment();
            }
            else
            {
                lblCost.Visible = true;
                lblInvoiced.Visible = true;
                lblReceived.Visible = false;
                txtConsGridCost.Visible = true;

                COptions = ConsOptions.ConsGRV;
                FilterConsignment();
            }
        }

        /// <summary>
        /// Index 0 lists unpaid consignment invoices and index 1 lists paid ones. The flag is only
        /// read by FilterConsignment in the Invoiced view.
        /// </summary>
        private void grpPaid_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        ConsPaid = false;
                        break;
                    case 1:
                        ConsPaid = true;
                        break;
                }
            }

            FilterConsignment();
        }

        /// <summary>
        /// Same mapping as grpPaid, but it feeds SuppConsPaid, which only the supplier-invoice view
        /// reads.
        /// </summary>
        private void grpSuppInvPaid_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        SuppConsPaid = false;
                        break;
                    case 1:
                        SuppConsPaid = true;
                        break;
                }
            }

            FilterConsignment();
        }

        private void btnCreateUsageReport_Click(object sender, EventArgs e)
        {
            frmConsignmentInvoiceC frmCap = new frmConsignmentInvoiceC();
            frmCap.SuppNum = _SupplierNum;
            // fAction picks the form's mode. 0 is the usage-report mode here, and 1 is used below
            // to view an existing capture.
            frmCap.fAction = 0; //GRV Usage
            frmCap.ShowDialog();
            frmCap.Dispose();
        }

        /// <summary>
        /// Picking a start date also resets the end date to the last day of that month, e.g. 15 Feb
        /// gives a window up to the last day of February. The stored bounds are then recomputed as
        /// whole days, with the end made exclusive by adding one day, before the grid reloads.
        /// </summary>
        private void dtpDateFrom_DateTimeChanged(object sender, EventArgs e)
        {
            dtpDateTo.EditValue = General.GetTheLastDayOfMonth(dtpDateFrom.DateTime);

            // Going through EditValue.ToString() and .Date drops any time part, so the window
            // starts at midnight.
            DateFrom = Convert.ToDateTime(dtpDateFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(dtpDateTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1);

            FilterConsignment();
        }

        /// <summary>
        /// Changing only the end keeps the stored start. The end is again pushed one day forward so
        /// the chosen day is fully inside the window.
        /// </summary>
        private void dtpDateTo_DateTimeChanged(object sender, EventArgs e)
        {
            DateTo = Convert.ToDateTime(dtpDateTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1);

            FilterConsignment();
        }

        /// <summary>
        /// SelectedRow is shared with the documents grid below, so it holds whichever grid row was
        /// touched last. The cell buttons of each grid read it as their current row.
        /// </summary>
        private void gridVConsItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gridVConsItems_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gridVConsItems_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Opens the inventory view for the part number on the stored row. If the row handle has no
        /// value, GetRowCellValue returns null and nothing opens.
        /// </summary>
        private void bbtnConsPartnumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Object Partnumber = gridVConsItems.GetRowCellValue(SelectedRow, "PartNumber");

            if (Partnumber != null)
            {
                clsFormView.ViewInventory(Partnumber.ToString());
            }
        }

        /// <summary>
        /// What opens depends on the current view: a GRV form for GRVs, an invoice or a consignment
        /// usage capture for invoiced rows, and the capture form in view mode for supplier
        /// invoices. Payments rows open nothing.
        /// </summary>
        private void bbtnDocument_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Object DocumentNo = gridVConsItems.GetRowCellValue(SelectedRow, "DocumentNo");

            if (DocumentNo != null)
            {
                switch (COptions)
                {
                    case ConsOptions.ConsGRV:
                        frmGRVN frmGRV = new frmGRVN();
                        frmGRV.IsNewGRV = false;
                        frmGRV.GRVNum = DocumentNo.ToString();
                        frmGRV.GType = GRVType.Existing;
                        frmGRV.Show();
                        break;

                    case ConsOptions.ConsInvoiced:
                        {
                            // A document number is looked up first as a normal invoice and then as
                            // a consignment usage invoice. If it matches neither table, no form
                            // opens.
                            if (FDB.InvoiceHeaders.Any(x => x.InvoiceNumber == DocumentNo.ToString()))
                            {
                                clsFormView.ViewInvoice(DocumentNo.ToString());
                            }
                            else if (FDB.InvoiceHeaderCons.Any(x => x.ConsInvoiceNumber == DocumentNo.ToString()))
                            {
                                // An empty customer number with IsNewCons false puts the usage
                                // form into view mode for the given consignment invoice.
                                var frm1 = new frmCaptureConsUsage();
                                frm1.sCustomerNumber = "";
                                frm1.IsNewCons = false;
                                frm1.ConsInvoiceNumber = DocumentNo.ToString();
                                frm1.ShowDialog();
                                frm1.Dispose();
                            }
                            break;
                        } 

                    case ConsOptions.SuppInvoices:
                        frmConsignmentInvoiceC frmCap = new frmConsignmentInvoiceC();
                        frmCap.SuppNum = _SupplierNum;
                        frmCap.ConsNum = DocumentNo.ToString();
                        frmCap.fAction = 1; //ViewCapture;
                        frmCap.ShowDialog();
                        frmCap.Dispose();
                        break;

                    case ConsOptions.Payments:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. LoadCons writes its results into the form's total fields,
        /// not into e.Result, and the completion handler reads them back on the UI thread.
        /// </summary>
        private void bgwCons_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadCons(worker, e);
        }

        /// <summary>
        /// Loads every consignment row of the supplier, with no date filter, and adds each row into
        /// the total for its document type. GRV, CCV and TRANSFER add TransTotal. INVOICE adds
        /// InvCost and splits it into paid and unpaid. Other types are ignored. It then values the
        /// consignment stock on hand as on-hand quantity times last received cost. The return value
        /// is 0 on every path.
        /// </summary>
        private long LoadCons(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // do the actual work
            long result = 0;

            String sDocType;
            Double dTransTotal;
            Double dInvTotal;
            Boolean bPaid;

            Double quantity;
            Double conlastrecipt;

            // Cancellation is checked only once, before any work starts. After that point the loop
            // runs to the end.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                ConsT = DB.ConsignmentTables.Where(x => x.SupplierNumber == _SupplierNum).ToList();

                // The totals are reset on each run because they are fields that earlier runs have
                // already filled.
                TotalReceived = 0;
                TotalValue = 0;
                CurrentValue = 0;
                TotalInvoiced = 0;
                TotalTransfered = 0;
                TotalReturned = 0;
                Unpaid = 0;
                Paid = 0;

                foreach (ConsignmentTable cons in ConsT)
                {
                    sDocType = cons.DocType;
                    dTransTotal = Convert.ToDouble(cons.TransTotal);
                    dInvTotal = Convert.ToDouble(cons.InvCost);
                    // Convert.ToBoolean treats a null Paid value as false, so such invoices are
                    // counted as unpaid.
                    bPaid = Convert.ToBoolean(cons.Paid);

                    if (sDocType == "GRV")
                    {
                        TotalReceived = TotalReceived + dTransTotal;
                    }

                    else if (sDocType == "CCV")
                    {
                        TotalReturned = TotalReturned + dTransTotal;
                    }

                    else if (sDocType == "TRANSFER")
                    {
                        TotalTransfered = TotalTransfered + dTransTotal;
                    }

                    else if (sDocType == "INVOICE")
                    {
                        TotalInvoiced = TotalInvoiced + dInvTotal;

                        if (bPaid != true)
                        {
                            Unpaid = Unpaid + dInvTotal;
                        }

                        else
                        {
                            Paid = Paid + dInvTotal;
                        }
                    }
                }

                // Each part's value is its on-hand quantity times its last received cost, e.g. 4
                // units at 25.00 add 100.00 to CurrentValue.
                ConsP = Consignment.GetConsignmentTotals(_SupplierNum);

                foreach (Consignment.ConsPN cons in ConsP)
                {
                    quantity = Convert.ToDouble(cons.ConsOHQty);
                    conlastrecipt = Convert.ToDouble(cons.LastReceivedCost);

                    CurrentValue = CurrentValue + (quantity * conlastrecipt);
                }
            }
            return result;
        }

        /// <summary>
        /// Runs on the UI thread once LoadCons has finished, so it can write to the controls
        /// safely. It copies the field totals into the boxes in the same N2 format.
        /// </summary>
        private void bgwCons_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            txtConsTotalReceived.Text = TotalReceived.ToString("N2");
            txtConsTotalReturned.Text = TotalReturned.ToString("N2");
            txtConsTotalInvoiced.Text = TotalInvoiced.ToString("N2");
            txtConsTotalTransfered.Text = TotalTransfered.ToString("N2");
            txtConsUnpaid.Text = Unpaid.ToString("N2");
            txtConsPaid.Text = Paid.ToString("N2");

            txtConsCurrentValue.Text = CurrentValue.ToString("N2");
            // The balance is stock value minus received plus returned, invoiced and transferred.
            // For example, 1,000 − 5,000 + 500 + 3,000 + 200 shows −300.00.
            txtConsBalance.Text = (CurrentValue - TotalReceived + TotalReturned + TotalInvoiced + TotalTransfered).ToString("N2");
        }

        /// <summary>
        /// Print preview needs the DevExpress printing library. Without it, a message is shown and
        /// nothing is printed.
        /// </summary>
        private void btnPrintConsGrid_Click(object sender, EventArgs e)
        {
            if (!this.gridCConsItems.IsPrintingAvailable)
            {
                XtraMessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }
            gridVConsItems.ShowPrintPreview();
        }
        #endregion

        private void btnCaptureSuppInvoice_Click(object sender, EventArgs e)
        {
            frmCaptureSupplierInvoice frm = new frmCaptureSupplierInvoice();
            frm.IsNew = true;
            frm.SupplierNumber = _SupplierNum;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnChangeCustNumber_Click(object sender, EventArgs e)
        {
            frmChangeCustNumber frm = new frmChangeCustNumber();
            frm.SuppNumber = _SupplierNum;
            frm.SC = frmChangeCustNumber.SuppOrCust.Supp;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Opens the document loader filed under the "Suppliers" category for this supplier.
        /// LoadDocuments runs after the modal form closes, so the list shows any file that was
        /// added.
        /// </summary>
        private void btnLoadDocument_Click(object sender, EventArgs e)
        {
            MelvinixDMS.frmLoadDocuments frm = new MelvinixDMS.frmLoadDocuments();
            frm.IsFromExternal = true;
            frm.DocCat = "Suppliers";
            frm.DocType = "X";
            frm.EntityNumber = _SupplierNum;
            frm.ShowDialog();
            frm.Dispose();
            LoadDocuments();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The scan form is resolved through the Ninject kernel's form factory rather than
            // built with new, so its dependencies come from the container.
            IFormFactory FormFactory = DI.KernelManager.Kernel.Get<IFormFactory>();
            frmScan frm = FormFactory.Create<frmScan>();
            frm.IsFromExternal = true;
            frm.DocCat = "Suppliers";
            frm.DocType = "X";
            frm.EntityNumber = _SupplierNum;
            frm.ShowDialog();
            frm.Dispose();
            LoadDocuments();
        }

        private void btnConsStockAdjustment_Click(object sender, EventArgs e)
        {
            frmConsignmentStockAdjustment frm = new frmConsignmentStockAdjustment();
            frm.SupplierNumber = _SupplierNum;
            frm.Show();
        }

        private void btnSendMail_Click(object sender, EventArgs e)
        {
            frmSendMailOnly frm = new frmSendMailOnly();
            frm.MTypeNumber = _SupplierNum;
            frm.IsNew = true;
            frm.iCommID = 0;
            frm.MType = MiraLin.Classes.eNums.MailType.Supplier;
            // The subject starts with "S/" plus the supplier number.
            frm.iSubject = "S/" + _SupplierNum;
            frm.Show();
        }

        #region Documents

        /// <summary>
        /// Parses the Id cell of the stored row as a Guid and opens the file for any non-empty id.
        /// An Id whose text is not a Guid makes Guid.Parse throw.
        /// </summary>
        private void bbtnView_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Guid ID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());

            if (ID != Guid.Empty)
            {
                MelvinixDMS.Classes.DMS.ViewFile(ID);
            }
        }

        private void gvDocuments_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvDocuments_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvDocuments_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Deletes the selected file only after a Yes confirmation. The metadata rows are removed
        /// first, through the default connection of the data context. If the DMS database is
        /// enabled, the connection string is then switched before the Files row is removed, so the
        /// two deletes can reach different databases. The list is reloaded even when the id was
        /// empty.
        /// </summary>
        private void bbtnDelete_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DialogResult dialog = XtraMessageBox.Show("Continue to Delete this file?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialog == DialogResult.Yes)
            {
                Guid ID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());

                if (ID != Guid.Empty)
                {
                    string fid = ID.ToString();

                    using (MelvinixDMSDataContext FDMS = new MelvinixDMSDataContext())
                    {
                        // LINQ to SQL sends the {0} value as a command parameter, not as spliced
                        // text.
                        FDMS.ExecuteCommand("DELETE from FileMetaData where FileID = {0}", fid);

                        if (MelvinixDMS.Classes.DMS.IsDMSDatabaseEnabled())
                        {
                            FDMS.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
                        }

                        FDMS.ExecuteCommand("DELETE from Files where Id = {0}", fid);
                    }
                }
                LoadDocuments();
            }
        }

        /// <summary>
        /// A press on a data cell selects that row and loads its metadata, sorted by key, into the
        /// popup grid's binding source, then shows the popup at the cursor. Presses on headers or
        /// empty space do nothing.
        /// </summary>
        private void gvDocuments_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;

            info = gvDocuments.CalcHitInfo(e.Location);

            if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
            {
                SelectedRow = info.RowHandle;

                Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());

                if (DocID != Guid.Empty)
                {
                    using (MelvinixDMSDataContext FDMS = new MelvinixDMSDataContext())
                    {
                        // ToList runs the query while the data context is still open, so the bound
                        // list stays usable after the using block disposes it.
                        bsFileMetaData.DataSource = FDMS.FileMetaDatas.Where(x => x.FileID == DocID).OrderBy(x => x.KeyValue).ToList<MelvinixDMS.FileMetaData>();
                    }

                    // Control.MousePosition is in screen coordinates, which the popup expects,
                    // whereas e.Location is relative to the grid.
                    ShowPopupControlContainer(Control.MousePosition);
                }
            }
        }

        private void ShowPopupControlContainer(Point pt)
        {
            popupControlContainer1.ShowPopup(pt);
        }

        /// <summary>
        /// Fills the unbound "colValue" column from whichever typed field ValueType names: 0 short
        /// text, 1 long text, 2 date, 3 integer, 4 float, 5 boolean. Any other ValueType leaves the
        /// cell empty. Every value is shown as its ToString text.
        /// </summary>
        private void gvIndex_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "colValue")
            {
                if (e.IsGetData)
                {
                    switch (Convert.ToInt32(gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "ValueType")))
                    {
                        case 0:
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "ShortText").ToString();
                            break;
                        case 1:
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "LongText").ToString();
                            break;
                        case 2:
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "DateTimeValue").ToString();
                            break;
                        case 3:
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "IntegerValue").ToString();
                            break;
                        case 4:
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "FloatValue").ToString();
                            break;
                        case 5:
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "Boolean").ToString();
                            break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// After a Yes confirmation, pushes this supplier's name, address and licence into the
        /// firearm register entries that match the trimmed supplier number.
        /// </summary>
        private void btnUpdateFARegLicense_Click(object sender, EventArgs e)
        {
            DialogResult dialog = XtraMessageBox.Show("Continue to update Firearm Register Dealer Information?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialog == DialogResult.Yes)
            {
                // Each address part is trimmed and a null becomes empty text, so the joined
                // address always has five comma-separated slots, e.g. "A,,C,,D".
                string Address1 = ThisSupplier.Address1 == null ? "" : ThisSupplier.Address1.Trim();
                string Address2 = ThisSupplier.Address2 == null ? "" : ThisSupplier.Address2.Trim();
                string Address3 = ThisSupplier.Address3 == null ? "" : ThisSupplier.Address3.Trim();
                string Address4 = ThisSupplier.Address4 == null ? "" : ThisSupplier.Address4.Trim();
                string Address5 = ThisSupplier.AddressCode == null ? "" : ThisSupplier.AddressCode.Trim();
                string SuppAddress = Address1 + "," + Address2 + "," + Address3 + "," + Address4 + "," + Address5;

                FirearmsLINQ.UpdateFirearmRegisterSupplierInfoBySupplerNumber(ThisSupplier.SupplierName.Trim(), SuppAddress, ThisSupplier.FARLicense, ThisSupplier.SupplierNumber.Trim());
            }
        }

        private void btnUpdateSupplierPriceList_Click(object sender, EventArgs e)
        {
            frmSupplierPriceListsUpdate frm = new frmSupplierPriceListsUpdate();
            frm.Show();
        }

        #region Supplier Alert

        /// <summary>
        /// One checkbox shows or hides both the alert picture and the alert group together.
        /// </summary>
        private void chkAlert_CheckedChanged(object sender, EventArgs e)
        {
            if(chkAlert.Checked)
            {
                picAlert.Visible = true;
                picAlert.Visible = true;
                grpAlert.Visible = true;
            }
            else
            {
                picAlert.Visible = false;
                picAlert.Visible = false;
                grpAlert.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Same month-end rule as the consignment start date, but for the report date editors.
        /// These handlers write the same DateFrom/DateTo fields that the consignment handlers use,
        /// so whichever was set last wins. The working-day count is taken over the half-open
        /// window.
        /// </summary>
        private void deFrom_DateTimeChanged(object sender, EventArgs e)
        {
            deTo.DateTime = ReportsClass.GetTheLastDayOfMonth(deFrom.DateTime);

            DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1);

            NoOfWorkingDays = clsReports.GetNoOfWorkingDays(DateFrom, DateTo);
        }

        /// <summary>
        /// Keeps the stored start and recomputes the exclusive end and the working days.
        /// </summary>
        private void deTo_DateTimeChanged(object sender, EventArgs e)
        {
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1);

            NoOfWorkingDays = clsReports.GetNoOfWorkingDays(DateFrom, DateTo);
        }

        private void ListAllGroups()
        {
            lstGroups = InventoryDLLINQ.GetAllGroups();
        }

        /// <summary>
        /// Each combo gets a leading "*" entry before the loaded names, and that entry starts
        /// selected.
        /// </summary>
        private void LoadGroupsComboIS()
        {
            cmbGroupsIS.Properties.Items.Clear();
            cmbGroupsIS.Properties.Items.Add("*");

            foreach (InventoryDLLINQ.GroupList i in lstGroups)
            {
                cmbGroupsIS.Properties.Items.Add(i.InventoryGroup);
            }

            cmbGroupsIS.SelectedIndex = 0;
        }

        private void LoadTypesComboIS()
        {
            cmbTypesIS.Properties.Items.Clear();
            cmbTypesIS.Properties.Items.Add("*");

            foreach (InventoryDLLINQ.TypeList i in lstTypes)
            {
                cmbTypesIS.Properties.Items.Add(i.InventoryType);
            }

            cmbTypesIS.SelectedIndex = 0;
        }

        private void LoadTypesCombo()
        {
            cmbTypes.Properties.Items.Clear();
            cmbTypes.Properties.Items.Add("*");

            foreach (InventoryDLLINQ.TypeList i in lstTypes)
            {
                cmbTypes.Properties.Items.Add(i.InventoryType);
            }

            cmbTypes.SelectedIndex = 0;
        }

        private void LoadBrandsCombo()
        {
            cmbBrands.Properties.Items.Clear();
            cmbBrands.Properties.Items.Add("*");

            foreach (InventoryDLLINQ.BrandList i in lstBrands)
            {
                cmbBrands.Properties.Items.Add(i.InventoryCategory);
            }

            cmbBrands.SelectedIndex = 0;
        }

        private void LoadBrandsComboIS()
        {
            cmbBrandsIS.Properties.Items.Clear();
            cmbBrandsIS.Properties.Items.Add("*");

            foreach (InventoryDLLINQ.BrandList i in lstBrands)
            {
                cmbBrandsIS.Properties.Items.Add(i.InventoryCategory);
            }

            cmbBrandsIS.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads the type list for a group and refills either the "IS" combo set or the plain
        /// one, depending on IsItemsSupplied.
        /// </summary>
        private void ListTypesByGroup(string Type)
        {
            lstTypes = InventoryDLLINQ.GetTypesByGroup(Type);
            if (IsItemsSupplied)
                LoadTypesComboIS();
            else
                LoadTypesCombo();
        }

        private void ListTypesByBrand(string Brand)
        {
            lstTypes = InventoryDLLINQ.GetTypesByBrand(Brand);
            if (IsItemsSupplied)
                LoadTypesComboIS();
            else
                LoadTypesCombo();
        }

        /// <summary>
        /// Reloads the brand list for a type and refills the brand combo that matches the
        /// IsItemsSupplied mode.
        /// </summary>
        private void ListBrandsByType(string Type)
        {
            lstBrands = InventoryDLLINQ.GetBrandsByType(Type);
            if (IsItemsSupplied)
                LoadBrandsComboIS();
            else
                LoadBrandsCombo();
        }

        /// <summary>
        /// Loads every brand and fills the matching brand combo, which starts with the "*" entry
        /// selected.
        /// </summary>
        private void ListAllBrands()
        {
            lstBrands = InventoryDLLINQ.GetAllBrands();
            if (IsItemsSupplied)
                LoadBrandsComboIS();
            else
                LoadBrandsCombo();
        }
    }
}
