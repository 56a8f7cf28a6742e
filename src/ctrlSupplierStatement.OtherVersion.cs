/*
 * Shows a supplier's statement or ledger in a grid, loading the rows on a background worker so the
 * UI stays responsive. LoadHist or the radio group sets the supplier and the mode (ST), then
 * starts bgwLoad; its DoWork calls LoadC, which fills the List field from the History query for
 * that mode. RunWorkerCompleted binds List to the grid and shows the last row's balance, or
 * replays a load that was requested while the worker was busy (_ReloadPending). SelectedRow is
 * shared state: the grid focus and click handlers set it, and the Reference button and popup menu
 * handlers read it to find their row. In ledger mode, right-clicking a row indicator offers
 * removing a journal or moving it to another supplier, depending on the row's description and the
 * Accounting flag.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI;
using MiraLin.SupplierDocuments;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlSupplierStatement : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// No data is loaded here; LoadHist must be called to set the supplier and start the first
        /// load.
        /// </summary>
        public ctrlSupplierStatement()
        {
            InitializeComponent();
        }

        #region Enums

        /// <summary>
        /// Statement loads through GetSuppStatement and Journal through GetSuppLedger; Journal
        /// corresponds to the "Ledger" radio item at index 1.
        /// </summary>
        private enum StatementType
        {
            Statement,
            Journal
        }

        #endregion

        #region Variables

        /// <summary>
        /// Set only by LoadHist. Every load, print and opened form uses the value from the most
        /// recent call.
        /// </summary>
        private string _SupplierNumber;

        /// <summary>
        /// Replaced as a whole by each load on the worker thread, then bound to bsSuppStatement and
        /// passed to printing as it stands.
        /// </summary>
        private List<MiraLin.Classes.History.SuppStatement> List = new List<Classes.History.SuppStatement>();
        private bool _IsInternational = false;
        /// <summary>
        /// Chooses which query LoadC runs. It is set by LoadHist and by the radio group, and read
        /// on the worker thread.
        /// </summary>
        private StatementType ST = StatementType.Statement;

        /// <summary>
        /// Grid row handle of the last focused, clicked or right-clicked row. The Reference button
        /// and the popup items act on this row, because their events carry no row of their own.
        /// </summary>
        int SelectedRow;

        /// <summary>
        /// JournalDesc of the row most recently right-clicked in ledger mode.
        /// </summary>
        private string JDescription = string.Empty;

        /// <summary>
        /// True when a load was requested while bgwLoad was busy. The completion handler clears it
        /// and starts one more load.
        /// </summary>
        private bool _ReloadPending = false;

        #endregion

        #region Procedures

        /// <summary>
        /// Resets the view to Statement mode and hides the four ledger-only columns before loading.
        /// The radio group's selection is left unchanged.
        /// </summary>
        public void LoadHist(string SupplierNumber, bool IsInternational)
        {
            // Visibility follows PubClass.AllowAccountJournals, which is read again on every call.
            btnJournalEntry.Visible = melvinix.PubClass.AllowAccountJournals;
            _SupplierNumber = SupplierNumber;
            _IsInternational = IsInternational;
            colRefInv.Visible = false;
            colReason.Visible = false;
            colJournalType.Visible = false;
            colPosted.Visible = false;
            ST = StatementType.Statement;
            // A request made while a load is running is queued and run once the current load
            // completes.
            if (!bgwLoad.IsBusy)
            {
                bgwLoad.RunWorkerAsync();
            }
            else
            {
                _ReloadPending = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread. The loaded rows reach the UI through the List field; e.Result
        /// is always 0.
        /// </summary>
        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadC(worker, e);
        }

        /// <summary>
        /// Checks for cancellation only once, before querying. A query exception is rethrown, so
        /// the BackgroundWorker hands it to RunWorkerCompleted as e.Error.
        /// </summary>
        private long LoadC(BackgroundWorker worker, DoWorkEventArgs e)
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
                    // An unknown mode leaves List as it was, so the previous rows are bound again.
                    switch (ST)
                    {
                        case StatementType.Statement:
                            List = Classes.History.GetSuppStatement(_SupplierNumber);
                            break;
                        case StatementType.Journal:
                            List = Classes.History.GetSuppLedger(_SupplierNumber);
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs on the UI thread. A pending reload is checked first: the worker is restarted and
        /// this result is neither bound nor reported, because the next load replaces it.
        /// </summary>
        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_ReloadPending)
                {
                    _ReloadPending = false;
                    bgwLoad.RunWorkerAsync();
                    return;
                }
                // On an error the grid and the balance keep their previous contents.
                if (e.Error != null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Error.Message, "Supplier", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                // Rebinding replaces every grid row with the new list.
                bsSuppStatement.DataSource = List;
                if (List.Count > 0)
                {
                    // The balance box shows the Balance of the last row, so the list is expected
                    // in posting order with a running balance; an empty list shows a zero
                    // balance.
                    bsSuppStatement.MoveLast();

                    Classes.History.SuppStatement current = (Classes.History.SuppStatement)bsSuppStatement.Current;
                    txtBalance.Text = current.Balance.ToString("N2");

                }
                else
                {
                    txtBalance.Text = 0.ToString("N2");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Opens the journal dialog modally and reloads once it closes. If a load is already
        /// running, no reload is queued here, unlike in LoadHist.
        /// </summary>
        private void btnJournalEntry_Click(object sender, EventArgs e)
        {
            frmSupplierJournal F = new frmSupplierJournal();
            F.SupplierNumber = _SupplierNumber;
            F.IsInternational = _IsInternational;
            F.ShowDialog();
            F.Dispose();
            if (!bgwLoad.IsBusy)
            {
                bgwLoad.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Index 0 hides the four ledger columns. Index 1 shows only RefInv; Reason, JournalType
        /// and Posted keep whatever visibility they had. A load is started or queued in every case,
        /// even if the sender is not a RadioGroup.
        /// </summary>
        private void rGroupStatements_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rGroup = sender as DevExpress.XtraEditors.RadioGroup;
            if (rGroup != null)
            {
                switch (rGroup.SelectedIndex)
                {
                    case 0:
                        ST = StatementType.Statement;
                        colRefInv.Visible = false;
                        colReason.Visible = false;
                        colJournalType.Visible = false;
                        colPosted.Visible = false;
                        break;
                    case 1:
                        ST = StatementType.Journal;
                        colRefInv.Visible = true;
                        break;
                    default:
                        break;
                }
            }

            if (!bgwLoad.IsBusy)
            {
                bgwLoad.RunWorkerAsync();
            }
            else
            {
                _ReloadPending = true;
            }
        }

        /// <summary>
        /// Reloads after ViewSupplierPayments returns, so any payment changes made there show up.
        /// If a load is running, the reload is skipped.
        /// </summary>
        private void btnPayments_Click(object sender, EventArgs e)
        {
            clsFormView.ViewSupplierPayments(_SupplierNumber, _IsInternational);
            if (!bgwLoad.IsBusy)
            {
                bgwLoad.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Answering Yes passes true; No passes false. Either way the list printed is whatever List
        /// held after the last load.
        /// </summary>
        private void btnPrintStatement_Click(object sender, EventArgs e)
        {
            DialogResult dRes = DevExpress.XtraEditors.XtraMessageBox.Show("Preview this statement?", "Supplier", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (dRes == DialogResult.Yes)
            {
                MelvinixPrinting.Classes.SupplierStatement.PrintStatement(_SupplierNumber, List, true);
            }
            else
            {
                MelvinixPrinting.Classes.SupplierStatement.PrintStatement(_SupplierNumber, List, false);
            }
        }

        /// <summary>
        /// Opens a form matching the selected row's JournalDesc. The mode switch handles invoices;
        /// the later checks are independent ifs that run in both modes. For example, an "Invoice"
        /// row opens frmSupplierJSInvInfo in Statement mode and frmGRVN in Ledger mode, while
        /// "Payment" opens frmCashDisbPays in either mode.
        /// </summary>
        private void btnRef_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Holds the description column, not the JournalType column.
            object JournalType = gvStatement.GetRowCellValue(SelectedRow, "JournalDesc");

            switch (ST)
            {
                case StatementType.Statement:
                    // In Statement mode only an exact "Invoice" opens a form; "Invoice
                    // Consignment" does not.
                    if (JournalType.ToString() == "Invoice")
                    {
                        object Reference = gvStatement.GetRowCellValue(SelectedRow, "Reference");
                        Form F = new melvinix.frmSupplierJSInvInfo();
                        (F as melvinix.frmSupplierJSInvInfo).SuppNumber = _SupplierNumber;
                        (F as melvinix.frmSupplierJSInvInfo).InvNo = Reference.ToString();
                        F.TopMost = false;
                        F.StartPosition = FormStartPosition.CenterScreen;
                        F.FormBorderStyle = FormBorderStyle.FixedDialog;
                        F.BringToFront();
                        F.Show();
                    }
                    break;
                case StatementType.Journal:
                    if (JournalType.ToString() == "Invoice" || JournalType.ToString() == "Invoice Consignment")
                    {
                        object Reference = gvStatement.GetRowCellValue(SelectedRow, "Reference");

                        frmGRVN F = new frmGRVN();
                        F.IsNewGRV = false;
                        F.GRVNum = Reference.ToString();
                        F.GType = Classes.eNums.GRVType.Existing;
                        F.Show();

                    }
                    break;
                default:
                    break;
            }

            // Substring match, so any description containing "CCV" opens the CCV form with an
            // empty supplier number.
            if (JournalType.ToString().Contains("CCV"))
            {
                object Reference = gvStatement.GetRowCellValue(SelectedRow, "Reference");
                frmCCVN F = new frmCCVN();
                F.CCVNum = Reference.ToString();
                F.IsFromSupplier = false;
                F.IsNewCCV = false;
                F.SupplierNumber = "";
                F.Show();
            }

            if (JournalType.ToString() == "Payment")
            {
                object Reference = gvStatement.GetRowCellValue(SelectedRow, "Reference");
                Form F = new melvinix.frmCashDisbPays();
                (F as melvinix.frmCashDisbPays).DisbNo = Reference.ToString();
                F.TopMost = false;
                F.StartPosition = FormStartPosition.CenterScreen;
                F.FormBorderStyle = FormBorderStyle.FixedDialog;
                F.BringToFront();
                F.Show();
            }

            if (JournalType.ToString() == "Contra Payment")
            {
                object Reference = gvStatement.GetRowCellValue(SelectedRow, "Reference");
                Form F = new melvinix.frmCashDisbPays();
                (F as melvinix.frmCashDisbPays).DisbNo = Reference.ToString();
                F.TopMost = false;
                F.StartPosition = FormStartPosition.CenterScreen;
                F.FormBorderStyle = FormBorderStyle.FixedDialog;
                F.BringToFront();
                F.Show();
            }

            // Substring match: a description such as "Non Stock Invoice Reversal" would also open
            // the invoice capture form.
            if (JournalType.ToString().Contains("Non Stock Invoice"))
            {
                object Reference = gvStatement.GetRowCellValue(SelectedRow, "Reference");
                frmCaptureSupplierInvoice F = new frmCaptureSupplierInvoice();
                F.IsNew = false;
                F.SupplierNumber = _SupplierNumber;
                F.SupplierInvoiceNumber = Reference.ToString();
                F.Show();
            }

            // The register id comes from the RefInv column converted to int, not from Reference,
            // which is read but not passed on.
            if (JournalType.ToString().Contains("FA Purchase"))
            {
                object Reference = gvStatement.GetRowCellValue(SelectedRow, "Reference");
                object RefInv = gvStatement.GetRowCellValue(SelectedRow, "RefInv");
                MelvinixFAC.frmFirearmRegisterN F = new MelvinixFAC.frmFirearmRegisterN();
                F.ViewRegisterOnly = true;
                F.FARegID = Convert.ToInt32(RefInv);
                F.IsFromInvoice = false;
                F.Show();
            }
        }

        /// <summary>
        /// This handler and the two click handlers below keep SelectedRow in step with the grid's
        /// focused or clicked row.
        /// </summary>
        private void gvStatement_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvStatement_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvStatement_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;

        }

        /// <summary>
        /// Both menu items are hidden first, so visibility left over from an earlier right-click
        /// does not carry over. Only a right-click on a row indicator goes further; it also moves
        /// SelectedRow to that row.
        /// </summary>
        private void gvStatement_MouseUp(object sender, MouseEventArgs e)
        {
            bbtnRemoveJournal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bbtnChangeSupplier.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            if (e.Button == MouseButtons.Right)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gvStatement.CalcHitInfo(e.Location);

                if (hit.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator)
                {
                    SelectedRow = hit.RowHandle;
                    bool Found = false;
                    if (ST == StatementType.Statement)
                    {
                        // In Statement mode no menu appears; Accounting users get a hint to switch
                        // to Ledger.
                        if (melvinix.PubClass.Accounting)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("To Remove a Journal or change a supplier select the Ledger option.",
                                "Supplier", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        JDescription = gvStatement.GetRowCellValue(SelectedRow, "JournalDesc").ToString();

                        // Any description containing "Discount" also matches the change-supplier
                        // list below. A "Supplier Discount" row therefore shows both items for
                        // Accounting users.
                        if (JDescription.ToString() == "Debit Adjustment Inclusive" || JDescription.ToString() == "Credit Adjustment Inclusive"
                            || JDescription.ToString() == "Credit Adjustment Exclusive" || JDescription.ToString() == "Debit Adjustment Exclusive"
                            || JDescription.ToString() == "Over Payment" || JDescription.ToString() == "Supplier Discount" || JDescription.ToString() == "Supplier Credit"
                            || JDescription.ToString() == "Under Payment" || JDescription.ToString() == "Handling Fee" || JDescription.ToString() == "VAT Debit" ||
                            JDescription.ToString() == "VAT Credit" || JDescription.ToString() == "Rebate" || JDescription.Contains("Discount"))
                        {
                            if (melvinix.PubClass.Accounting)
                            {
                                bbtnRemoveJournal.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                Found = true;
                            }
                            else
                            {
                                bbtnRemoveJournal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                Found = false;
                            }
                        }

                        if (JDescription.ToString() == "Invoice" || JDescription.ToString() == "Payment" || JDescription.ToString() == "Contra Payment" ||
                            JDescription.ToString().Contains("CCV") || JDescription.ToString() == "Non Stock Invoice" || JDescription.ToString() == "Non Stock Debit Note"
                            || JDescription.ToString() == "Invoice Consignment" || JDescription.ToString().Contains("Discount"))
                        {
                            // Accounting has the same value in both checks, so Found ends true
                            // only when Accounting is set and at least one list matched.
                            if (melvinix.PubClass.Accounting)
                            {
                                bbtnChangeSupplier.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                Found = true;
                            }
                            else
                            {
                                bbtnChangeSupplier.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                Found = false;
                            }
                        }

                        // The popup appears at the cursor only when at least one item was made
                        // visible.
                        if (Found)
                        {
                            pumSuppSatement.ShowPopup(Control.MousePosition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After the user confirms, removes the journal and then reloads, but only if the worker is
        /// idle; nothing is queued otherwise.
        /// </summary>
        private void bbtnRemoveJournal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dRes = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Remove selected journal?", "Supplier", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (dRes == DialogResult.Yes)
            {
                // The journal removed is the row at SelectedRow, which a right-click on the
                // indicator sets.
                Classes.History.SuppStatement current = (Classes.History.SuppStatement)gvStatement.GetRow(SelectedRow);
                MiraLin.Classes.SupplierClass.RemoveSupplierJournal(current);
                if (!bgwLoad.IsBusy)
                {
                    bgwLoad.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The change-supplier dialog is modal, so the reload runs only after the user closes it.
        /// As with removal, the reload is skipped if a load is running.
        /// </summary>
        private void bbtnChangeSupplier_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dRes = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to change selected transaction to another supplier?", "Supplier", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (dRes == DialogResult.Yes)
            {
                // As with removal, the transaction passed on is the row at SelectedRow.
                Classes.History.SuppStatement current = (Classes.History.SuppStatement)gvStatement.GetRow(SelectedRow);
                frmChangeSupplierDoc F = new frmChangeSupplierDoc();
                F.current = current;
                F.ShowDialog();
                F.Dispose();

                if (!bgwLoad.IsBusy)
                {
                    bgwLoad.RunWorkerAsync();
                }
            }
        }

        #endregion
    }
}
