/*
 * Shows one supplier's communication history in a grid and reopens a chosen SMS or mail record in
 * its sending form. LoadHist must run first: it stores the supplier number and binds that
 * supplier's records to the grid's binding source, newest first. The focus and click handlers keep
 * SelectedRow at the last touched row handle. The row button reads ID, TypeSMS and TypeMAIL from
 * that row to pick the form.
 */
using DevExpress.XtraEditors;
using MiraLin.Classes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlSupplierHistoryComms : DevExpress.XtraEditors.XtraUserControl
    {
        public string SupplierNumber;
        int LastIndex = 0;
        HistoryDCDataContext db = new HistoryDCDataContext();
        private int SelectedRow;

        public ctrlSupplierHistoryComms()
        {
            InitializeComponent();
        }

        public void LoadHist(string _SupplierNumber)
        {
            SupplierNumber = _SupplierNumber;
            // Both sides are upper-cased, so "ab12" matches "AB12". ToList runs the query once, so
            // the grid keeps this snapshot until LoadHist is called again.
            bsSupplierCommunicationHist.DataSource = db.SupplierCommunicationHists.Where(x => x.SupplierNumber.ToUpper() == SupplierNumber.ToUpper()).OrderByDescending(x => x.CommDate).ToList();
        }

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
            // Shows an error box and stops, opening no preview, when grid printing is unavailable.
            if (!gdHistory.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }
            gdHistory.ShowPrintPreview();
        }

        private void gvHistory_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvHistory_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvHistory_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void rbtnComms_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Values come from the row held in SelectedRow, not from the button's own row.
            object MessageNumber = gvHistory.GetRowCellValue(SelectedRow, "ID");
            object IsSMS = gvHistory.GetRowCellValue(SelectedRow, "TypeSMS");
            object IsMail = gvHistory.GetRowCellValue(SelectedRow, "TypeMAIL");
            // The two flags are tested separately, so a row with both set opens the modal SMS
            // dialog first and then the mail form after it closes.
            if ((bool)IsSMS)
            {
                frmSendSMSC sms = new frmSendSMSC();
                sms.IsFromHist = true;
                sms.IsSupplier = true;
                sms.iMessageID = Convert.ToInt32(MessageNumber);
                sms.CustNumber = SupplierNumber;
                sms.ShowDialog();
                sms.Dispose();
            }

            if ((bool)IsMail)
            {
                frmSendMailOnly mail = new frmSendMailOnly();
                mail.MTypeNumber = SupplierNumber;
                mail.IsNew = false;
                mail.iCommID = Convert.ToInt32(MessageNumber);
                mail.MType = eNums.MailType.Supplier;
                mail.iSubject = "";
                mail.Show();
            }
        }
    }
}
