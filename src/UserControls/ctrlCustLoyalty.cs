/*
 * Shows one customer's loyalty transactions in a grid bound through bsMBTransaction and opens
 * follow-up actions on a chosen row: a balance check, a member statement, a resubmit of a failed
 * accrual and, for accounting users, a Deduct Points menu. LoadTransactions must run first, since
 * it fills the grid and sets _CustNumber, which the statement button reads. The grid's focus,
 * click and right-click handlers keep SelectedRow current, and the button handlers read their cell
 * values from that row handle. A right-click also stores the row's transaction in mbTransaction,
 * which the Deduct Points item later hands to its form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using melvinix;
using DevExpress.XtraGrid.Views.Base;
namespace MiraLin.UserControls
{
    public partial class ctrlCustLoyalty : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until LoadTransactions runs.
        /// </summary>
        public string _CustNumber;
        public ctrlCustLoyalty()
        {
            InitializeComponent();
        }

        List<MelvinixMyBonus.MBTransaction> TList = new List<MelvinixMyBonus.MBTransaction>();
        /// <summary>
        /// Reassigned only in bbtnReSubmit_ButtonClick, so a community code outside its switch
        /// reuses whatever value this field already holds.
        /// </summary>
        MelvinixMyBonus.clsLoadTransaction.Community Comm = new MelvinixMyBonus.clsLoadTransaction.Community();
        /// <summary>
        /// Never reassigned here; every resubmit passes this default-constructed value.
        /// </summary>
        MelvinixMyBonus.LoadTransactionsService.transactionTypes TransType = new MelvinixMyBonus.LoadTransactionsService.transactionTypes();
        private void ctrlCustLoyalty_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the customer number for the statement form and rebinds the grid to this customer's
        /// transactions. Any exception clears the bound list and shows a message.
        /// </summary>
        public void LoadTransactions(string CustNumber)
        {
            try
            {
                _CustNumber = CustNumber;
                TList = MelvinixMyBonus.clsLoadTransaction.GetCustomerTransactions(CustNumber);
                bsMBTransaction.DataSource = TList;
            }
            catch (Exception ex)
            {
                // A failed load leaves TList holding the previous customer's rows, so binding a
                // fresh empty list keeps the grid from showing them under the new _CustNumber.
                TList = new List<MelvinixMyBonus.MBTransaction>();
                bsMBTransaction.DataSource = TList;
                XtraMessageBox.Show("Could not load transactions: " + ex.Message, "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }





        private void gvLoyalty_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Only the unbound resubmit column is gated. Response0 "OK" gives retry false and
            // cancels the editor, so its button cannot be pressed, while any other value, null
            // included, lets the editor open.
            if (view.FocusedColumn.FieldName == "colReSubmit")
            {
                string response = ((MelvinixMyBonus.MBTransaction)view.GetFocusedRow()).Response0;
                Boolean retry = response == "OK"?false:true;
                // The repository item is shared by every row, so the focused row's resubmit
                // button is refused here rather than by disabling the item.
                e.Cancel = !retry;
            
            }
        }

        private void bbtnBalance_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // SelectedRow is 0 until a row is focused or clicked, which reads the first row's
            // card.
            string loyaltyCardNumber = (string)gvLoyalty.GetRowCellValue(SelectedRow, "CardNumber");


            MelvinixMyBonus.frmMBBalanceCheck frmBalanceCheck = new MelvinixMyBonus.frmMBBalanceCheck();
            frmBalanceCheck.AutoCheck = true;
            frmBalanceCheck.LoyaltyCardNumber = loyaltyCardNumber;
            frmBalanceCheck.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmBalanceCheck.Dispose();
        }

        /// <summary>
        /// Row handle shared by every row-based action; focus changes, cell clicks, row clicks and
        /// right-clicks all overwrite it.
        /// </summary>
        int SelectedRow;
        private void gvLoyalty_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvLoyalty_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvLoyalty_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void btnGetStatement_Click(object sender, EventArgs e)
        {
            string LoyaltyCardNo = (string)gvLoyalty.GetRowCellValue(SelectedRow, "CardNumber");


            MelvinixMyBonus.frmMemberStatement frmSt = new MelvinixMyBonus.frmMemberStatement();
            // A value of 18 or more characters keeps only the nine characters from index 9 through
            // 17. For example, a 20-character value yields the characters at indexes 9 through 17,
            // and a shorter one is only trimmed.
            LoyaltyCardNo = LoyaltyCardNo.Length >= 18 ? LoyaltyCardNo.Substring(9, 9) : LoyaltyCardNo.Trim();
            frmSt.LoyaltyCardNumber = LoyaltyCardNo;
            frmSt.CustomerName = MelvinixDataLib.Customers.GetCustName(_CustNumber);
            frmSt.ShowDialog();

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        private void btnManualRedemption_Click(object sender, EventArgs e)
        {

        }

        private void bbtnReSubmit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DialogResult res = XtraMessageBox.Show("Continue to Resubmit this transaction?", "MyBonus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (res == DialogResult.Yes)
            {
                // Cell values are read only after the user confirms, from the row in SelectedRow
                // at that moment.
                string InvoiceNumber = (string)gvLoyalty.GetRowCellValue(SelectedRow, "InvoiceNumber");
                string LoyaltyCardNumber = (string)gvLoyalty.GetRowCellValue(SelectedRow, "CardNumber");
                string LoyaltyCode = (string)gvLoyalty.GetRowCellValue(SelectedRow, "CommunityID");
                string TransactionType = (string)gvLoyalty.GetRowCellValue(SelectedRow, "TransactionType");

                // Non-accrual rows return silently, with no message, even after the user chose
                // Yes.
                if (TransactionType != "Accrual")
                {
                    return;
                }
               
                    switch (LoyaltyCode)
                    {
                        case "WMAN":
                            Comm = MelvinixMyBonus.clsLoadTransaction.Community.WMan;
                            break;
                        case "MYBO":
                            Comm = MelvinixMyBonus.clsLoadTransaction.Community.MyBonus;
                            break;
                        case "AGRI":
                            Comm = MelvinixMyBonus.clsLoadTransaction.Community.Torvito;
                            break;
                    }
                


                
                int opId = (int)gvLoyalty.GetRowCellValue(SelectedRow, "ID");

                // result[0] equal to "OK" means success; for any other value, result[1] is
                // appended to the failure message.
                string[] result = MelvinixMyBonus.clsLoadTransaction.ResubmitTransaction(InvoiceNumber, LoyaltyCardNumber, opId, TransType, Comm);

                if (result[0] == "OK")
                {
                    XtraMessageBox.Show("Transaction Resubmitted Successfully", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("Transaction Resubmission Failed " + result[1], "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        MelvinixMyBonus.MBTransaction mbTransaction = new MelvinixMyBonus.MBTransaction();

        private void gvLoyalty_MouseUp(object sender, MouseEventArgs e)
        {
            // Without the Accounting flag, right-clicks do nothing and the Deduct Points menu
            // never appears.
            if (melvinix.PubClass.Accounting)
            {
                if (e.Button == MouseButtons.Right)
                {

                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
                    info = gvLoyalty.CalcHitInfo(e.Location);

                    // Only a hit on a row cell opens the menu; headers and empty grid space are
                    // ignored.
                    if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                    {
                        SelectedRow = info.RowHandle;

                        mbTransaction = new MelvinixMyBonus.MBTransaction();
                        // This reads the transaction of the right-clicked row at SelectedRow.
                        mbTransaction = (MelvinixMyBonus.MBTransaction)gvLoyalty.GetRow(SelectedRow);
                        // The item shows only for a successful accrual. TransactionType "Accrual"
                        // with Response0 "OK" gives Always, while a failed accrual or any other
                        // type hides it.
                        bbtnDeductPoints.Visibility = mbTransaction.TransactionType == "Accrual" && mbTransaction.Response0 == "OK" ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                        // Control.MousePosition is in screen coordinates, which ShowPopup takes
                        // here.
                        puMenu.ShowPopup(Control.MousePosition);
                    }
                }
            }
        }
        
        private void bbtnDeductPoints_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MelvinixMyBonus.frmRefundPoints frmReturnPoints = new MelvinixMyBonus.frmRefundPoints();
            // Passes the transaction captured at the last right-click. The form is shown
            // modelessly, so this handler returns at once.
            frmReturnPoints.transaction = mbTransaction;
            frmReturnPoints.IsFromCustomer = true;
            frmReturnPoints.Show();
        }


        
    }
}
