/*
 * Shows a customer's LegalyArmedHistory records in a grid. LoadHist fetches the records for one
 * customer number and binds them through the binding source. An unbound image column marks each
 * row from its Closed flag and TargetDate. The ellipsis buttons in the case and invoice cells act
 * on the row held in SelectedRow, which the focus and click handlers keep current.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace MiraLin.UserControls.History
{
    public partial class ctrlCustLA : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the most recently loaded records; each LoadHist call replaces it.
        /// </summary>
        List<MiraLin.Classes.History.LegalyArmedHistory> List = new List<MiraLin.Classes.History.LegalyArmedHistory>();
        /// <summary>
        /// Grid row handle read by both button handlers; it starts at 0, the first data row.
        /// </summary>
        int SelectedRow = 0;

        public ctrlCustLA()
        {
            InitializeComponent();
        }

        public void LoadHist( string CustNumber )
        {
            List = Classes.History.GetCustLAHistList(CustNumber);
            bsLegalyArmedHistory.DataSource = List;
        }

        private void bbtnCaseNumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens frmLA modally as an existing, saved case for the case number in the tracked
            // row.
            object CaseNumber = gvLA.GetRowCellValue(SelectedRow, "CaseNumber");
            MelvinixLegallyArmed.frmLA frm = new MelvinixLegallyArmed.frmLA();
            frm.IsNew = false;
            frm.bSaved = true;
            frm._CaseNumber = CaseNumber.ToString();
            frm.ShowDialog();
        }

        private void gvLA_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvLA_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvLA_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnInvoiceNumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            object InvoiceNumber = gvLA.GetRowCellValue(SelectedRow, "InvoiceNumber");
            // An invoice value of "NONE" or an empty string means there is nothing to show, so no
            // view opens.
            if (InvoiceNumber.ToString() != "NONE" && InvoiceNumber.ToString() != string.Empty)
            {
                MiraLin.clsFormView.ViewInvoice(InvoiceNumber.ToString());
            }
        }
        private void gvLA_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Only the "colImage" column is computed here; its integer selects the combo item: 0
            // Completed, 1 TimesUp, 2 Warning.
            if (e.Column.FieldName == "colImage" && e.IsGetData)
            {
                int img = 0;
                bool Closed = ((Classes.History.LegalyArmedHistory)e.Row).Closed;
                if (Closed == true)
                {
                    // A closed row gets 0 whatever its target date.
                    img = 0;
                }
                else
                {
                    DateTime TargetDate = ((Classes.History.LegalyArmedHistory)e.Row).TargetDate;
                    // Both checks run on purpose: when now equals the target exactly, the second
                    // check wins and the value is 1. Later than the target gives 1 ("TimesUp"),
                    // earlier gives 2 ("Warning").
                    if (DateTime.Now <= TargetDate)
                    {
                        img = 2;
                    }
                    if (DateTime.Now >= TargetDate)
                    {
                        img = 1;
                    }
                }
                e.Value = img;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Print preview needs the printing library; without it, an error message shows
            // instead.
            if( !dgLA.IsPrintingAvailable ) 
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
            else
                dgLA.ShowPrintPreview();
        }
    }
}
