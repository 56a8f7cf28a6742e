/*
 * Loads a customer's finance records and shows them in a master grid, gvFinance, with two detail
 * levels bound through the "PFFinanceItems" and "PFPayments" relations. LoadTransactions fetches
 * the records and binds them to bsPFFinance. Row events on every view write one shared
 * SelectedRow. The detail handlers also keep the view instance that raised the event, so later
 * button handlers read cells from the view and row touched last. A right click on a master cell
 * opens the popup menu, and the View and Get Settlement actions reload the list once their dialogs
 * close.
 */
using MelvinixAccount;
using MiraLin;
using MelvinixFAC;
using MelvinixDataLib;
using DevExpress.XtraEditors;
using MelvinixFinance;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin.UserControls
{
    public partial class ctrlCustFinance : XtraUserControl
    {
        /// <summary>
        /// Customer number passed to the most recent LoadTransactions call.
        /// </summary>
        public string _CustNumber;
        /// <summary>
        /// Replaced as a whole on each load; the grid sees it only through bsPFFinance.
        /// </summary>
        List<PFFinance> PFFinance = new List<PFFinance>();
        /// <summary>
        /// Data context kept for the control's lifetime and used for the quote, refund and serial
        /// lookups below.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();
        PFFinance PFFin = new PFFinance();
        /// <summary>
        /// One row handle shared by the master view and both detail views. A handle is only
        /// meaningful in the view that produced it, so its meaning depends on which view raised the
        /// most recent row event.
        /// </summary>
        int SelectedRow;
        /// <summary>
        /// Stays "NA" until a master row gains focus. It then holds that row's invoice number,
        /// which bbtnViewFA_ButtonClick uses to limit its serial lookup.
        /// </summary>
        string InvoiceNumber = "NA";

        /// <summary>
        /// Null until a finance-item row event fires. Each event stores its sender, not gvFinItems,
        /// because the rows belong to the view instance that raised the event.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.GridView DetailViewFirearm;
        DevExpress.XtraGrid.Views.Grid.GridView DetailViewPayment;

        public ctrlCustFinance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception is swallowed. In that case the previously bound list stays on screen and
        /// _CustNumber already holds the new value.
        /// </summary>
        public void LoadTransactions(string CustNumber)
        {
            try
            {
                _CustNumber = CustNumber;
                PFFinance = MelvinixFinance.clsTransactions.GetFinanceRecords(MelvinixFinance.clsTransactions.TransactionClientFilter.byCustomerNumber, CustNumber);
                // Assigning a new list to the binding source rebinds the grid and its detail
                // relations.
                bsPFFinance.DataSource = PFFinance;
            }
            catch (Exception)
            {
            }

        }

        private void gridControl1_Click(object sender, EventArgs e)
        {

        }
        private void btnPrint_Click(object sender, EventArgs e)
        {

        }
        private void ctrlCustFinance_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also caches the focused row's invoice number, so a later firearm lookup uses the invoice
        /// of the last focused master row.
        /// </summary>
        private void gvFinance_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
            InvoiceNumber = gvFinance.GetRowCellValue(SelectedRow, "InvoiceNumber").ToString();
        }

        private void gvFinance_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvFinance_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Opens the invoice for the selected master row. The values "NONE" and "0" are treated as
        /// having no invoice, so nothing opens for them.
        /// </summary>
        private void bbtnInvoice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var InvNumber = gvFinance.GetRowCellValue(SelectedRow, "InvoiceNumber");
            if (InvNumber.ToString() != "NONE" && InvNumber.ToString() != "0")
            {
                clsFormView.ViewInvoice(InvNumber.ToString());
            }
        }

        /// <summary>
        /// Opens the settlement dialog modally for the row's customer and loan, then reloads by
        /// that row's customer number so the grid shows any changes.
        /// </summary>
        private void bbtnGetSettlement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var CustNumber = gvFinance.GetRowCellValue(SelectedRow, "CustomerNumber");
            var LoanAppId = gvFinance.GetRowCellValue(SelectedRow, "LoanApplicationID");

            frmRequestSettlement frm = new frmRequestSettlement();
            frm.CustomerNumber = CustNumber.ToString();
            frm.IsFromCustProfile = true;
            // Convert.ToInt32 accepts the boxed cell value whatever its numeric type.
            frm.LoanApplicationID = Convert.ToInt32(LoanAppId);
            frm.ShowDialog();

            LoadTransactions(CustNumber.ToString());
        }

        /// <summary>
        /// Only a right click on a data cell counts. SelectedRow is then set from the hit test, so
        /// the menu acts on the row under the pointer even if another row has focus.
        /// </summary>
        private void gvFinance_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gvFinance.CalcHitInfo(e.Location);
            if (hi.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell) return;

            SelectedRow = hi.RowHandle;
            // Control.MousePosition is in screen coordinates, which is what ShowPopup receives
            // here.
            popupMenu1.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// Reads the row's ID, customer number and loan id, and loads the matching PFFinance entity
        /// into PFFin. It hands these to frmViewQuote and reloads after the dialog closes.
        /// </summary>
        private void bbtnView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var CustNumber = gvFinance.GetRowCellValue(SelectedRow, "CustomerNumber");
            var InvNumber = gvFinance.GetRowCellValue(SelectedRow, "InvoiceNumber");
            var LoanAppId = gvFinance.GetRowCellValue(SelectedRow, "LoanApplicationID");
            var ID = gvFinance.GetRowCellValue(SelectedRow, "ID");

            PFFin = new PFFinance();
            // Unlike Convert.ToInt32 elsewhere, the (int) casts here and below need the cell value
            // to be boxed as int.
            PFFin = FDB.PFFinances.Where(x => x.ID == (int) ID).FirstOrDefault();

            frmViewQuote frm = new frmViewQuote();
            frm.QuoteId = (int)ID;
            frm.LoanApplicationId = (int)LoanAppId;
            frm.PF = PFFin;
            frm.CustomerNumber = CustNumber.ToString();
            frm.ShowDialog();

            LoadTransactions(CustNumber.ToString());
        }

        /// <summary>
        /// Asks for confirmation, then asks the finance layer to release the asset. A confirmation
        /// message appears only when that call returns true. The grid is not reloaded.
        /// </summary>
        private void bbtnAllowRelease_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to release the financed asset?",
                    "Release", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                var CustNumber = gvFinance.GetRowCellValue(SelectedRow, "CustomerNumber");
                var LoanAppId = gvFinance.GetRowCellValue(SelectedRow, "LoanApplicationID");

                bool IsReleased = MelvinixFinance.clsTransactions.ReleaseAsset(CustNumber.ToString(), Convert.ToInt32(LoanAppId));
                if (IsReleased)
                {
                    XtraMessageBox.Show("Financed Asset ready to be released",
                    "Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Requires both the Yes answer and a non-empty reason before CancelFinance runs. Closing
        /// the reason dialog with Cancel yields "", which shows the warning instead.
        /// </summary>
        private void bbtnCancelFinance_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to cancel this Loan Application?",
                    "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                var CustNumber = gvFinance.GetRowCellValue(SelectedRow, "CustomerNumber");
                var LoanAppId = gvFinance.GetRowCellValue(SelectedRow, "LoanApplicationID");
                var InvNumber = gvFinance.GetRowCellValue(SelectedRow, "InvoiceNumber");

                string cancelReason = GetCancelReason();
                if (cancelReason != "")
                {
                    bool IsCancelled = MelvinixFinance.clsTransactions.CancelFinance(CustNumber.ToString(), Convert.ToInt32(LoanAppId), InvNumber.ToString(), cancelReason);
                    if (IsCancelled)
                    {
                        XtraMessageBox.Show("Loan Application has been cancelled.",
                        "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }else
                {
                    XtraMessageBox.Show("Please enter a reason for cancellation!",
                    "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        /// <summary>
        /// Shows ctrlGetPFCancelReason over a fresh PFCancel and reads the reason back from that
        /// object after OK. Any other dialog result returns "".
        /// </summary>
        private string GetCancelReason()
        {
            string CancelReason = "";

            PFCancel pfc = new PFCancel();
            ctrlGetPFCancelReason ctrlcancel = new ctrlGetPFCancelReason(pfc);
            DialogResult dialogResult = XtraDialog.Show(ctrlcancel, "Enter a reason for cancellation", MessageBoxButtons.OKCancel);
            if (dialogResult == DialogResult.OK)
            {
                 CancelReason = pfc.CancelReason; 
            }

            return CancelReason;
        }

        /// <summary>
        /// Opens the same dialog as the settlement action but with IsPaymentOnly set. No reload
        /// follows.
        /// </summary>
        private void btnPeerFinPayment_Click(object sender, EventArgs e)
        {
            var CustNumber = gvFinance.GetRowCellValue(SelectedRow, "CustomerNumber");
            var LoanAppId = gvFinance.GetRowCellValue(SelectedRow, "LoanApplicationID");

            frmRequestSettlement frm = new frmRequestSettlement();
            frm.CustomerNumber = CustNumber.ToString();
            frm.IsPaymentOnly = true;
            frm.IsFromCustProfile = true;
            frm.LoanApplicationID = Convert.ToInt32(LoanAppId);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the payment behind the selected payment row. Refund rows are refused with a
        /// message. If no payment row has been touched yet, DetailViewPayment is null and the catch
        /// block silently ends the handler.
        /// </summary>
        private void btnViewPayment_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                var journalType = DetailViewPayment.GetRowCellValue(SelectedRow, "JournalType");
                if (journalType.ToString() == "Refund")
                {
                    XtraMessageBox.Show("Select the Payment record to view Payment", "Payment",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                var ReceiptNumber = DetailViewPayment.GetRowCellValue(SelectedRow, "ReceiptNumber");
                var LoanAppID = DetailViewPayment.GetRowCellValue(SelectedRow, "LoanAppID");

                // True when any refund journal in the database carries the same receipt number;
                // the payment form receives this as RefundDone.
                bool RefundDone = FDB.PFPayments.Any(x => x.JournalType == "Refund" && x.ReceiptNumber == ReceiptNumber.ToString());

                frmShowCustPayment frm = new frmShowCustPayment();
                frm.Receiptnumber = ReceiptNumber.ToString();
                frm.IsPFPayment = true;
                frm.RefundDone = RefundDone;
                frm.LoanApplicationID = Convert.ToInt32(LoanAppID.ToString());
                frm.JournalID = 0;
                frm.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each of the three payment-view handlers records both the row handle and the detail view
        /// instance, which btnViewPayment_ButtonClick needs together.
        /// </summary>
        private void gvPFPayments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
            DetailViewPayment = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        private void gvPFPayments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            DetailViewPayment = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        private void gvPFPayments_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            DetailViewPayment = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        /// <summary>
        /// These three handlers do the same for the finance-item detail view, feeding
        /// bbtnViewFA_ButtonClick.
        /// </summary>
        private void gvFinItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
            DetailViewFirearm = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        private void gvFinItems_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            DetailViewFirearm = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        private void gvFinItems_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            DetailViewFirearm = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        /// <summary>
        /// Reads the serial number outside the try block, so a missing detail view throws here and
        /// is not swallowed.
        /// </summary>
        private void bbtnViewFA_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var SerialNumber = DetailViewFirearm.GetRowCellValue(SelectedRow, "SerialNumber");

            try
            {
                // Both sides of the serial comparison are trimmed, so padding differences still
                // match. FirstOrDefault gives the default FARegID when no serial matches.
                var FARegID = FDB.InvoiceSerials.Where(x => x.InvoiceNumber == InvoiceNumber && 
                    x.SerialNumber.Trim() == SerialNumber.ToString().Trim()).Select(x => x.FARegID).FirstOrDefault();

                // Opens the register form in view-only mode for the FARegID found above.
                frmFirearmRegisterN frm = new frmFirearmRegisterN();
                frm.ViewRegisterOnly = true;
                frm.FARegID = FARegID;
                frm.IsFromInvoice = false;
                frm.InvoiceNumber = "";
                frm.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}
