/*
 * Shows a customer's lay-by agreements in a master grid with item and payment detail levels, and
 * opens the forms that take payments, show documents and file requests for them. Nothing is shown
 * until LoadTransactions fills the grid from the data context held by the control. Focus, click
 * and right-click handlers on the agreement view and on each payment detail view store the row
 * handle in SelectedRow, and for payments the view in DetailViewPayment. The button, menu and
 * editor-button handlers then read cell values through that row. Right-clicking an agreement also
 * sets PFLB and hides the menu requests that its flags rule out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;

namespace MiraLin.UserControls
{
    public partial class ctrlCustLayBy : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Agreements for the current customer in creation-date order; this is the list the binding
        /// source and grid display.
        /// </summary>
        List<LayByAgreement> PFLayBy = new List<LayByAgreement>();
        /// <summary>
        /// One data context kept for the control's lifetime, queried by LoadTransactions and by the
        /// refund check when a payment is viewed.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();
        /// <summary>
        /// Agreement whose flags drive the payment button and the context menu; replaced on focus
        /// change and on right-click.
        /// </summary>
        LayByAgreement PFLB = new LayByAgreement();

        public string _CustNumber;
        /// <summary>
        /// Row handle last stored by either the agreement view or a payment detail view, so which
        /// view it belongs to depends on the latest event. Agreement handlers read it from
        /// gvAgreement, payment handlers from DetailViewPayment.
        /// </summary>
        int SelectedRow;
        /// <summary>
        /// Invoice number of the focused agreement, "NA" until an agreement data row gains focus.
        /// </summary>
        string InvoiceNumber = "NA";

        public ctrlCustLayBy()
        {
            // Builds the grid and menus only; the grid stays empty until LoadTransactions is
            // called.
            InitializeComponent();
        }

        /// <summary>
        /// Loads every agreement for the given customer number and binds it to the grid. Any
        /// exception is swallowed, leaving an empty list shown.
        /// </summary>
        public void LoadTransactions(string CustNumber)
        {

            try
            {
                _CustNumber = CustNumber;

                // ToList fixes the result in memory, so later database changes appear only after
                // another call.
                PFLayBy = FDB.LayByAgreements.Where(x => x.CustomerNumber == _CustNumber).OrderBy(x => x.CreateDate).ToList();
                bsLayByAgreement.DataSource = PFLayBy;
            }
            catch (Exception)
            {
                // Rebinding an empty list also clears any agreements left from a previous
                // customer.
                PFLayBy = new List<LayByAgreement>();
                bsLayByAgreement.DataSource = PFLayBy;

            }
             

        }
        /// <summary>
        /// Opens the branch payment form in payment-only mode for the focused agreement.
        /// </summary>
        private void btnLayByPayment_Click(object sender, EventArgs e)
        {
            //full take on payment...
            //get info about what next
            object customerNumber;
            // Uses the focused row rather than SelectedRow, so the payment targets the agreement
            // highlighted in the master view even after a detail row was clicked.
            customerNumber = gvAgreement.GetRowCellValue(gvAgreement.FocusedRowHandle, "CustomerNumber");
            object layById;
            layById = gvAgreement.GetRowCellValue(gvAgreement.FocusedRowHandle, "LayById");
            //open pf payment for this customer
            MelvinixLayBy.frmBranchPayment frm = new MelvinixLayBy.frmBranchPayment();
            frm.CustomerNumber = customerNumber.ToString();
            frm.IsPaymentOnly = true;
            frm.IsFromCustProfile = true;
            // Convert.ToInt32 accepts any convertible numeric type, unlike the unboxing casts in
            // the request handlers.
            frm.LayByID = Convert.ToInt32(layById);

            // ShowDialog blocks until the payment form closes; this handler does not reload the
            // grid afterwards.
            frm.ShowDialog();
        }

        private void bbtnViewAgreement_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Relies on SelectedRow, which the focus and click handlers on gvAgreement set for the
            // row whose cell holds the button.
            int LayById = Convert.ToInt32(gvAgreement.GetRowCellValue(SelectedRow, "LayById").ToString());
            MelvinixLayBy.frmViewAgreement frm = new MelvinixLayBy.frmViewAgreement();
            frm.LayById = LayById;
            // Show rather than ShowDialog, so several agreement forms can stay open while this
            // control remains usable.
            frm.Show();
        }

        private void gvAgreement_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
            // Group rows and invalid handles, such as when the list is empty, are not data rows;
            // the payment button is disabled and PFLB is left unchanged.
            if (!gvAgreement.IsDataRow(SelectedRow))
            {
                btnLayByPayment.Enabled = false;
                return;
            }
            InvoiceNumber = gvAgreement.GetRowCellValue(SelectedRow, "InvoiceNumber").ToString();


            // The binding source's Current follows the grid's focused data row, so this is the
            // agreement just focused.
            PFLB = (LayByAgreement)bsLayByAgreement.Current;

            // Payment is allowed only while no flag is set; for example, TransSettled false and
            // TransCancelled true disables the button.
            btnLayByPayment.Enabled = PFLB.TransSettled || PFLB.TransCancelled || PFLB.TransItemReleased ? false : true;
            
        }

        private void gvAgreement_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;

        }

        private void gvAgreement_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;

        }

        private void bbtnViewInvoice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            object invoiceNumber;
            invoiceNumber = gvAgreement.GetRowCellValue(SelectedRow, "InvoiceNumber");


            // Invoice numbers "NONE" and "0" are skipped and open nothing.
            if (invoiceNumber.ToString() != "NONE" && invoiceNumber.ToString() != "0")
            {
                 

                clsFormView.ViewInvoice(invoiceNumber.ToString());

            }

        }

        private void gvPayments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
            // The sender is the payment detail view actually used, which is a separate instance
            // for each expanded agreement. It is stored so the payment handlers read from that
            // view, not from the gvPayments pattern.
            DetailViewPayment = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        private void gvPayments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            DetailViewPayment = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        private void gvPayments_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            DetailViewPayment = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        private void btnViewPayment_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Any exception, such as no payment view having been stored yet, is swallowed and
            // nothing opens.
            try
            {
                object journalType;
                journalType = DetailViewPayment.GetRowCellValue(SelectedRow, "JournalType");

                // Refund rows open nothing; the user is told to pick the payment row instead.
                if(journalType.ToString() == "Refund")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Select the Payment record to view Payment", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                object ReceiptNumber = DetailViewPayment.GetRowCellValue(SelectedRow, "ReceiptNumber");

                object LayByID = DetailViewPayment.GetRowCellValue(SelectedRow, "LayByID");

                // Searches the whole payment table for a refund with the same receipt number,
                // telling the payment form whether this receipt was already refunded.
                bool RefundDone = FDB.LBPayments.Any(x => x.JournalType == "Refund" && x.ReceiptNumber == ReceiptNumber.ToString());

 

                frmShowCustPayment frm = new frmShowCustPayment();

                frm.Receiptnumber = ReceiptNumber.ToString();
                frm.IsPFPayment = false;
                frm.IsLBPayment = true;
                frm.RefundDone = RefundDone;
                frm.LoanApplicationID = 0;
                frm.LayByID = Convert.ToInt32(LayByID.ToString());
                frm.JournalID = 0;
                frm.ShowDialog();
            }
            catch (Exception)
            {
                

            }
            

        }

        private void gvAgreement_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            // The hit test limits the menu to right-clicks on a data cell; headers, empty space
            // and other areas return early.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gvAgreement.CalcHitInfo(e.Location);

            if (hitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                return;

            // The menu handlers read the agreement through this handle.
            SelectedRow = hitInfo.RowHandle;

            // Read the right-clicked agreement, which may differ from the focused one.
            PFLB = (LayByAgreement)gvAgreement.GetRow(SelectedRow);

            // Example: a cancelled, unreleased agreement hides settlement and cancellation but
            // shows release; Request Statement is never hidden.
            bbtnRequestSettlement.Visibility = PFLB.TransSettled || PFLB.TransCancelled ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            bbtnRequestRelease.Visibility = PFLB.TransItemReleased ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            bbtnRequestCancellation.Visibility = PFLB.TransItemReleased || PFLB.TransCancelled ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;

            // MousePosition is in screen coordinates, as ShowPopup expects, whereas e.Location is
            // relative to the grid.
            pumLayBy.ShowPopup(MousePosition);
        }

        private void bbtnRequestRelease_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Request a Realse?", "Release", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                object customerNumber;
                customerNumber = gvAgreement.GetRowCellValue(SelectedRow, "CustomerNumber");
                object layById = gvAgreement.GetRowCellValue(SelectedRow, "LayById");


                MelvinixLayBy.frmRequestRelease frm = new MelvinixLayBy.frmRequestRelease();
                // The unboxing cast requires the LayById cell to hold an int; any other type or
                // null throws.
                frm.LayById = (int)layById;
                frm.CustomerNumber = customerNumber.ToString();
                frm.ShowDialog();


            }
        }

        private void bbtnRequestStatement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Request a Statement?", "Statement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                object layById = gvAgreement.GetRowCellValue(SelectedRow, "LayById");
 

                MelvinixLayBy.frmViewStatement frm = new MelvinixLayBy.frmViewStatement();
                // Same cast rule as the release request; the statement form needs no customer
                // number.
                frm.LayById = (int)layById;
                frm.ShowDialog();


            }
        }

        private void bbtnRequestCancellation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Request a Cancellation?", "Cancellation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // An empty reason, returned when the dialog is not confirmed, abandons the request
                // without opening the form.
                string cancelReason = GetCancelReason();
                if (cancelReason != "")
                {
                    object customerNumber;
                    customerNumber = gvAgreement.GetRowCellValue(SelectedRow, "CustomerNumber");
                    object layById = gvAgreement.GetRowCellValue(SelectedRow, "LayById");


                    MelvinixLayBy.frmRequestCancellation frm = new MelvinixLayBy.frmRequestCancellation();
                    frm.LayById = (int)layById;
                    frm.CustomerNumber = customerNumber.ToString();
                    frm.CancelReason = cancelReason;
                    frm.ShowDialog();


                }

            }
        }

        string GetCancelReason()
        {
            string cancelReason = "";
            // The PFCancel object is handed to the dialog control, and its CancelReason is read
            // back only after OK.
            PFCancel CA = new PFCancel();
            ctrlGetPFCancelReason frmCancel = new ctrlGetPFCancelReason(CA);
            DialogResult dr2 = DevExpress.XtraEditors.XtraDialog.Show(frmCancel, "Enter a reason for cancellation", MessageBoxButtons.OKCancel);
            if (dr2 == DialogResult.OK)
            {
                cancelReason = CA.CancelReason;
            }

            // Stays empty unless OK was pressed.
            return cancelReason;
        }

        private void bbtnRequestSettlement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Request a Settlement?", "Settlement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                object customerNumber;
                customerNumber = gvAgreement.GetRowCellValue(SelectedRow, "CustomerNumber");
                object layById = gvAgreement.GetRowCellValue(SelectedRow, "LayById");


                MelvinixLayBy.frmRequestSettlement frm = new MelvinixLayBy.frmRequestSettlement();
                frm.LayById = (int)layById;
                frm.CustomerNumber = customerNumber.ToString();
                frm.ShowDialog();


            }
        }

        private void gvPayments_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Uses sender because each expanded agreement has its own payment view; the gvPayments
            // field is only the pattern for them.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(e.Location);

            if (hitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                return;

            SelectedRow = hitInfo.RowHandle;
            DetailViewPayment = view;
            // The stored view and row are what the resubmit handler reads.
            pmPayments.ShowPopup(MousePosition);
        }

        private void bbtnResubmitPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Resubmit this Payment?", "Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // Reads from the view and row stored by gvPayments_MouseUp.
                int paymentId = (int)DetailViewPayment.GetRowCellValue(SelectedRow, "Id");
                object client = DetailViewPayment.GetRowCellValue(SelectedRow, "Client");
                object layById = DetailViewPayment.GetRowCellValue(SelectedRow, "LayById");
                object receiptNumber = DetailViewPayment.GetRowCellValue(SelectedRow, "ReceiptNumber");
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }
    }
}
