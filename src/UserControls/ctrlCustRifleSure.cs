/*
 * Lists a customer's applications in a grid and opens the application form to view one or add one.
 * A caller must run LoadTransactions first; it stores the customer number and binds the matching
 * records to the grid's binding source. Focus changes, clicks and right-clicks all write the one
 * SelectedRow handle, which the popup menu's view item reads to find the record's ID. Both dialogs
 * receive the stored customer number and open modally.
 */
using DevExpress.XtraEditors;
using MelvinixRifleSure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Management;




namespace MiraLin.UserControls
{
    public partial class ctrlCustRifleSure : DevExpress.XtraEditors.XtraUserControl
    {
        public ctrlCustRifleSure()
        {
            InitializeComponent();
           
            
        }
        /// <summary>
        /// Set only by LoadTransactions, and both form-opening handlers pass it on, so they depend
        /// on that call having run.
        /// </summary>
        public string _CustNumber;
        /// <summary>
        /// A grid row handle, not a list index; whichever of the focus, click or right-click
        /// handlers fired last decides its value.
        /// </summary>
        private int SelectedRow;
        private List<RSApplication> RSApp = new List<RSApplication>();
        /// <summary>
        /// One data context is kept for the control's lifetime and reused by every load.
        /// </summary>
        RifleSureDataContext RDB = new RifleSureDataContext();
        

        public void LoadTransactions(string CustNumber)
        {

            try
            {
              

                _CustNumber=CustNumber;
                // ToList runs the query at once, so the grid binds to a fixed list; no matches
                // just gives an empty grid.
                RSApp = RDB.RSApplications.Where(X => X.CustomerNumber == CustNumber).ToList();

                
                bsRSApplication.DataSource = RSApp;
                
            }
            catch(Exception _Ex)
            {
                // On failure the earlier rows stay bound, though _CustNumber already holds the new
                // number.
                XtraMessageBox.Show(_Ex.Message);
            }
        }
      
        

        private void gridControl1_Click(object sender, EventArgs e)
        {

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            
        }

        private void ctrlCustRifleSure_Load(object sender, EventArgs e)
        {
            
        }

        private void gvInsureance_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
           
        }

        private void gvInsureance_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
          
        }

        private void gvInsureance_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            
        }

        private void gvInsureance_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
            info = gvInsureance.CalcHitInfo(e.Location);

            // Right-clicks on headers or empty space fall through, so the menu opens only over a
            // row and SelectedRow points at that row.
            if (info.InRowCell || info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Row)
            {
                SelectedRow = info.RowHandle;

                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void bbtnView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Object _ID = gvInsureance.GetRowCellValue(SelectedRow, "ID");

            frmApplication frmApp = new frmApplication();
            frmApp.CustomerNumber = _CustNumber;
            // The ID comes from the chosen row, and IsNew false makes the form open that existing
            // application.
            frmApp.AppID = Convert.ToInt32(_ID);
            frmApp.IsNew = false;
            frmApp.ShowDialog();
        }

        private void btnAddInsurance_Click(object sender, EventArgs e)
        {
            frmApplication frmApp = new frmApplication();
            frmApp.CustomerNumber = _CustNumber;
            frmApp.IsNew = true;
            frmApp.ShowDialog();
        }
    }
}
