/*
 * Loads one supplier's transactions on a background worker into the binding source that feeds the
 * grid, and shows the last row's balance in the balance box. The radio group picks statement or
 * ledger rows, and LoadHist sets the supplier and starts the first load. Every action that may
 * change the data re-runs the same worker: journal entry, payments, removing a journal, changing
 * supplier and switching mode. The shared SelectedRow field tracks the row that the reference
 * button and right-click menu act on. Both decide what to open or offer by matching the row's
 * JournalDesc text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MiraLin.Classes;
using static MiraLin.Classes.eNums;
using static MiraLin.Classes.History;
using MiraLin.SupplierDocuments;
using MelvinixPrinting.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlSupplierStatement : DevExpress.XtraEditors.XtraUserControl
    {

        #region Private Variables

        /// <summary>
        /// Set only by LoadHist, and passed to every query, dialog and print call afterwards.
        /// </summary>
        string _SupplierNumber;
        /// <summary>
        /// Selects which history query LoadC runs; Journal is the radio group's second item,
        /// captioned "Ledger".
        /// </summary>
        enum StatementType
        {
            Statement,
            Journal
        }
        /// <summary>
        /// Grid row handle used by the reference button and the right-click menu. It is kept
        /// current by focus changes, row and cell clicks and the right-click hit test.
        /// </summary>
        int SelectedRow;
        bool _IsInternational;
        /// <summary>
        /// Rows from the latest load. LoadC replaces the whole list on the worker thread, and
        /// RunWorkerCompleted binds it. Printing uses whichever mode was loaded last.
        /// </summary>
        List<SuppStatement> List = new List<SuppStatement>();
        /// <summary>
        /// Read by LoadC on the worker thread, so every caller sets it before calling
        /// RunWorkerAsync.
        /// </summary>
        StatementType ST;
        /// <summary>
        /// JournalDesc of the last right-clicked ledger row.
        /// </summary>
        String JDescription = String.Empty;
        bool _ReloadPending;

        #endregion

        public ctrlSupplierStatement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point for showing a supplier. It always resets to statement mode, hides the
        /// ledger-only columns, then starts a load.
        /// </summary>
        public void LoadHist(String SupplierNumber, bool IsInternational)
        {
            // The journal entry button appears only when PubClass.AllowAccountJournals is set.
            btnJournalEntry.Visible = melvinix.PubClass.AllowAccountJournals;

            _SupplierNumber = SupplierNumber;
            _IsInternational = IsInternational;

            //don't show these columns until after we've made a selection from the radiogroup
            colRefInv.Visible = false;
            colReason.Visible = false;
            colJournalType.Visible = false;
            colPosted.Visible = false;

            ST = StatementType.Statement;
            rGroupStatements.SelectedIndex = 0;

            // RunWorkerAsync throws if the worker is already running, so StartLoad marks a
            // request made during a load and runs it when that load completes. Every reload in
            // this control goes through StartLoad.
            StartLoad();
        }

        #region Thread Tasks

        /// <summary>
        /// Starts a load, or marks one to run when the current load completes.
        /// </summary>
        private void StartLoad()
        {
            if (!bgwLoad.IsBusy)
                bgwLoad.RunWorkerAsync();
            else
                _ReloadPending = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so LoadC must not touch controls; binding happens in
        /// RunWorkerCompleted.
        /// </summary>
        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadC(worker, e);
        }

        /// <summary>
        /// Runs the query chosen by ST and replaces List with its result. If the query throws, List
        /// keeps its old rows, and BackgroundWorker passes the exception to RunWorkerCompleted in
        /// e.Error.
        /// </summary>
        private long LoadC(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long RecordCount = 0;
            // Cancellation is checked once, before the query starts; a query already running is
            // not interrupted.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
                return RecordCount;
            }
            else
            {
                try
                {
                    switch (ST)
            {
                case StatementType.Statement:
                    List = History.GetSuppStatement(_SupplierNumber);
                    break;
                case StatementType.Journal:
                    List = History.GetSuppLedger(_SupplierNumber);
                    break;
            }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return RecordCount;
        }

        /// <summary>
        /// Runs back on the UI thread, where rebinding the grid is allowed.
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

                if (e.Error != null)
                {
                    List = new List<SuppStatement>();
                    bsSuppStatement.DataSource = List;
                    txtBalance.Text = String.Empty;
                    XtraMessageBox.Show(e.Error.Message, "Supplier", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                bsSuppStatement.DataSource = List;

                // With an empty list, the balance box is cleared.
                if (List.Count > 0)
                {
                    // Each row carries a running balance, so the last row holds the closing
                    // figure. For example, a last Balance of 1234.5 shows as "1,234.50" under an
                    // en-US culture.
                    bsSuppStatement.MoveLast();
                    SuppStatement current = (SuppStatement)bsSuppStatement.Current;

                    txtBalance.Text = current.Balance.ToString("N2");
                }
                else
                    txtBalance.Text = String.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Xtra Controls Events

        /// <summary>
        /// ShowDialog blocks until the journal form closes, so the reload that follows picks up any
        /// journal saved there.
        /// </summary>
        private void btnJournalEntry_Click(object sender, EventArgs e)
        {
            frmSupplierJournal journ = new frmSupplierJournal();
            journ.SupplierNumber = _SupplierNumber;
            journ.IsInternational = _IsInternational;
            journ.ShowDialog();
            journ.Dispose();

            StartLoad();
        }

        /// <summary>
        /// Switching to Statement hides all four ledger-only columns. Ledger shows only RefInv, so
        /// Reason, JournalType and Posted stay hidden. The reload runs even if the sender is not a
        /// RadioGroup.
        /// </summary>
        private void rGroupStatements_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup item = sender as RadioGroup;

            if (item != null)
            {
                switch (item.SelectedIndex)
                {
                    case 0: //Statement
                    ST = StatementType.Statement;
                    colRefInv.Visible = false;
                    colReason.Visible = false;
                    colJournalType.Visible = false;
                    colPosted.Visible = false;
                    break;
                    case 1: //Journal
                    ST = StatementType.Journal;
                    colRefInv.Visible = true;
                    break;
                }
            }

            StartLoad();
        }

        /// <summary>
        /// Reloads once the payments view call returns, so changes made there can show in the grid.
        /// </summary>
        private void btnPayments_Click(object sender, EventArgs e)
        {
            clsFormView.ViewSupplierPayments(_SupplierNumber, _IsInternational);

            StartLoad();
        }

        /// <summary>
        /// The Yes/No answer is passed as the last argument, true for Yes, together with the
        /// currently loaded rows.
        /// </summary>
        private void btnPrintStatement_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Preview this statement?", "Supplier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                SupplierStatement.PrintStatement(_SupplierNumber, List, true);
            else
                SupplierStatement.PrintStatement(_SupplierNumber, List, false);
        }

        /// <summary>
        /// Opens the source document of SelectedRow, chosen by its JournalDesc. The mode switch
        /// handles invoices only: statement mode opens the supplier invoice info form, and ledger
        /// mode opens the GRV form. The later checks run in both modes. A description can match
        /// more than one check, and then several forms open.
        /// </summary>
        private void btnRef_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var rref = gvStatement.GetRowCellValue(SelectedRow, "JournalDesc");

            switch (ST)
            {
                case StatementType.Statement:
                    if (rref.ToString() == "Invoice")
                    {
                        var inv = gvStatement.GetRowCellValue(SelectedRow, "Reference");

                        // The form comes from calling the delegate returned by AppForms.Require
                        // for this key, with the supplier number and reference. It is then shown
                        // non-modally as a centred fixed dialog.
                        Form frmOrder = AppForms.Require<Func<string, string, Form>>(AppForms.SupplierJSInvInfo, "Supplier Invoice Info")(_SupplierNumber, inv.ToString());
                        frmOrder.TopMost = false;
                        frmOrder.StartPosition = FormStartPosition.CenterScreen;
                        frmOrder.FormBorderStyle = FormBorderStyle.FixedDialog;
                        frmOrder.BringToFront();
                        frmOrder.Show();
                    }
                    break;
                case StatementType.Journal:
                    if (rref.ToString() == "Invoice" || rref.ToString() == "Invoice Consignment")
                    {
                        var inv = gvStatement.GetRowCellValue(SelectedRow, "Reference");

                        // Opens the existing GRV for this reference as an invoice rather than
                        // creating a new one.
                        frmGRVN TGRV = new frmGRVN();
                        TGRV.IsNewGRV = false;
                        TGRV.GRVNum = inv.ToString();
                        TGRV.GType = GRVType.Invoice;
                        TGRV.Show();
                    }
                    break;
            }

            // Contains rather than equality, so any description holding "CCV" opens the CCV form,
            // with no supplier number set.
            if (rref.ToString().Contains("CCV"))
            {
                var inv = gvStatement.GetRowCellValue(SelectedRow, "Reference");

                frmCCVN ccv = new frmCCVN();
                ccv.CCVNum = inv.ToString();
                ccv.IsFromSupplier = false;
                ccv.IsNewCCV = false;
                ccv.SupplierNumber = "";
                ccv.Show();
            }
            // "Payment" and "Contra Payment" open the same cash disbursement payments form, keyed
            // by the row's reference.
            if (rref.ToString() == "Payment")
            {
                var inv = gvStatement.GetRowCellValue(SelectedRow, "Reference");

                Form frmPayment = AppForms.Require<Func<string, Form>>(AppForms.CashDisbPays, "Cash Disbursement Payments")(inv.ToString());
                frmPayment.TopMost = false;
                frmPayment.StartPosition = FormStartPosition.CenterScreen;
                frmPayment.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmPayment.BringToFront();
                frmPayment.Show();
            }
            if (rref.ToString() == "Contra Payment")
            {
                var inv = gvStatement.GetRowCellValue(SelectedRow, "Reference");

                Form frmPayment = AppForms.Require<Func<string, Form>>(AppForms.CashDisbPays, "Cash Disbursement Payments")(inv.ToString());
                frmPayment.TopMost = false;
                frmPayment.StartPosition = FormStartPosition.CenterScreen;
                frmPayment.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmPayment.BringToFront();
                frmPayment.Show();
            }
            // Contains rather than equality, so descriptions that extend "Non Stock Invoice" also
            // open the supplier invoice capture form for an existing invoice.
            if (rref.ToString().Contains("Non Stock Invoice"))
            {
                var inv = gvStatement.GetRowCellValue(SelectedRow, "Reference");

                var frmInv = new frmCaptureSupplierInvoice() { IsNew = false, SupplierNumber = _SupplierNumber, SupplierInvoiceNumber = inv.ToString() };
                frmInv.Show();
            }

            // Uses the RefInv column, not Reference, as the register id. Convert.ToInt32 gives 0
            // for a null value and throws FormatException for non-numeric text.
            if (rref.ToString().Contains("FA Purchase"))
            {
                var inv = gvStatement.GetRowCellValue(SelectedRow, "Reference");
                var inv2 = gvStatement.GetRowCellValue(SelectedRow, "RefInv");

                MelvinixFAC.frmFirearmRegisterN frmFR = new MelvinixFAC.frmFirearmRegisterN() { ViewRegisterOnly = true, FARegID = Convert.ToInt32(inv2), IsFromInvoice = false };
                frmFR.Show();
            }
        }

        /// <summary>
        /// This handler and the two click handlers below keep SelectedRow on the row the user last
        /// focused or clicked.
        /// </summary>
        private void gvStatement_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvStatement_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
        private void gvStatement_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Both menu items are hidden first, so each right-click starts from nothing and shows only
        /// what this row qualifies for.
        /// </summary>
        private void gvStatement_MouseUp(object sender, MouseEventArgs e)
        {
            bbtnRemoveJournal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bbtnChangeSupplier.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            if (e.Button == MouseButtons.Right)
            {
                GridHitInfo info = gvStatement.CalcHitInfo(e.Location);
                if (info.HitTest == GridHitTest.Row)
                {
                    SelectedRow = info.RowHandle;

                    bool DisPop = false;
                    // Statement rows never get the menu. With accounting on, a message points the
                    // user to the Ledger option instead.
                    if (ST == StatementType.Statement)
                    {
                        if (melvinix.PubClass.Accounting)
                            DevExpress.XtraEditors.XtraMessageBox.Show("To Remove a Journal or change a supplier select the Ledger option.", "Supplier", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }

                    JDescription = gvStatement.GetRowCellValue(SelectedRow, "JournalDesc").ToString();

                    // Journal types that may be removed, plus any description containing
                    // "Discount".
                    if (JDescription.ToString() == "Debit Adjustment Inclusive" ||
                        JDescription.ToString() == "Credit Adjustment Inclusive" ||
                        JDescription.ToString() == "Credit Adjustment Exclusive" ||
                        JDescription.ToString() == "Debit Adjustment Exclusive" ||
                        JDescription.ToString() == "Over Payment" ||
                        JDescription.ToString() == "Supplier Discount" ||
                        JDescription.ToString() == "Supplier Credit" ||
                        JDescription.ToString() == "Under Payment" ||
                        JDescription.ToString() == "Handling Fee" ||
                        JDescription.ToString() == "VAT Debit" ||
                        JDescription.ToString() == "VAT Credit" ||
                        JDescription.ToString() == "Rebate" ||
                        JDescription.Contains("Discount")
                        )
                    {
                        if (melvinix.PubClass.Accounting)
                        {
                            bbtnRemoveJournal.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                            DisPop = true;
                        }
                        else
                        {
                            bbtnRemoveJournal.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                            DisPop = false;
                        }
                    }

                    // Document types that may be moved to another supplier. A description
                    // containing "Discount" matches both lists. For example, "Supplier Discount"
                    // shows both Remove Journal and Change Supplier.
                    if (JDescription.ToString() == "Invoice" ||
                        JDescription.ToString() == "Payment" ||
                        JDescription.ToString() == "Contra Payment" ||
                        JDescription.ToString().Contains("CCV") ||
                        JDescription.ToString() == "Non Stock Invoice" ||
                        JDescription.ToString() == "Non Stock Debit Note" ||
                        JDescription.ToString() == "Invoice Consignment" ||
                        JDescription.Contains("Discount")
                        )
                    {
                        if (melvinix.PubClass.Accounting)
                        {
                            bbtnChangeSupplier.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                            DisPop = true;
                        }
                        else
                        {
                            bbtnChangeSupplier.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                            DisPop = false;
                        }
                    }

                    // DisPop stays false when the row matches neither list or accounting is off,
                    // so no empty menu appears. MousePosition is in screen coordinates, which
                    // ShowPopup expects.
                    if (DisPop)
                        pumSuppSatement.ShowPopup(MousePosition);
                }
            }
        }
        #endregion

        /// <summary>
        /// After confirmation, removes the right-clicked row's item through
        /// SupplierClass.RemoveSupplierJournal, then reloads so the grid and balance reflect the
        /// removal.
        /// </summary>
        private void bbtnRemoveJournal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Remove selected journal?", "Supplier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SuppStatement s = (SuppStatement)gvStatement.GetRow(SelectedRow);
                SupplierClass.RemoveSupplierJournal(s);

                StartLoad();
            }
        }

        /// <summary>
        /// After confirmation, passes the right-clicked row's item to a modal dialog. The grid
        /// reloads after the dialog closes, whether or not anything changed.
        /// </summary>
        private void bbtnChangeSupplier_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("Continue to change selected transaction to another supplier?", "Supplier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SuppStatement s = (SuppStatement)gvStatement.GetRow(SelectedRow);

                frmChangeSupplierDoc cs = new frmChangeSupplierDoc();
                cs.current = s;
                cs.ShowDialog();
                cs.Dispose();

                StartLoad();
            }
        }

    }
}
