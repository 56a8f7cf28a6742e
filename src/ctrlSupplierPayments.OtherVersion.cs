/*
 * Lets the user pay a supplier's selected unpaid invoices and look up the goods-received items
 * behind them. Opening the "GRV Items" tab after the invoice selection changes builds a list of
 * GRV numbers and dates and hands it to a background worker, whose completion handler binds the
 * fetched items and totals their costs. The discount fields recalculate each other when Enter is
 * pressed. A payment draws payment and disbursement numbers from the number pool (except for JP),
 * walks the selected rows twice to carry other debits and split the settled amount across invoices
 * in grid order, and then writes ledger, journal and ageing updates. The handlers share class
 * fields such as SelectionChanged, SelectedRow, PM, GRVIProcessList, GRVItems and the pool
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MiraLin.Classes;
using MelvinixDataLib;
using melvinix;

namespace MiraLin
{
    public partial class ctrlSupplierPayments : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Items are fetched only when the "GRV Items" tab opens while SelectionChanged is true.
        /// Moving back to "Payment Processing" clears the flag.
        /// </summary>
        private void xtPayments_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            switch (xtPayments.SelectedTabPage.Text)
            {
                case "Payment Processing":

                    // With the flag cleared, reopening "GRV Items" without a new selection keeps
                    // the item list already bound instead of fetching it again.
                    SelectionChanged = false;
                    break;
                case "GRV Items":

                    if (SelectionChanged)
                    {
                        var selectedRows = gvUPInvoices.GetSelectedRows();

                        // The list is rebuilt from scratch, so rows that were deselected drop out.
                        // The worker reads this field on its own thread, so the list must be
                        // complete before RunWorkerAsync is called below.
                        GRVIProcessList = new List<clsSupplierPayments.GRVProcessing>();

                        foreach (int row in selectedRows)
                        {
                            clsSupplierPayments.GRVProcessing GrvProcess = new clsSupplierPayments.GRVProcessing();

                            // GetRowCellValue returns object, so a null cell makes ToString throw,
                            // and the DateTime cast below also throws on null.
                            string GRVNumber = gvUPInvoices.GetRowCellValue(row, "GRVNumber").ToString();
                            string PONumber = gvUPInvoices.GetRowCellValue(row, "PONumber").ToString();
                            DateTime SupInvDate = (DateTime)gvUPInvoices.GetRowCellValue(row, "SupInvDate");

                            // Only GRV numbers that already have a GRV header are queued. The
                            // check is a query through the FDB data context and runs on the UI
                            // thread once per selected row.
                            bool result = FDB.GRVHeaders.Any(x => x.GRVNumber == GRVNumber);

                            if (result)
                            {
                                // Rows whose PO number contains "CCV" anywhere, such as "CCV12",
                                // add no items.
                                if (!PONumber.Contains("CCV"))
                                {
                                    GrvProcess.GRVNumber = GRVNumber;
                                    GrvProcess.SupInvDate = SupInvDate;
                                    GRVIProcessList.Add(GrvProcess);
                                }
                            }
                        }

                        // The worker starts whenever any row is selected, even if the filters
                        // above left the list empty. In that case the grid shows no items and both
                        // totals show 0.00.
                        if (selectedRows.Length != 0)
                        {
                            // A fetch that is still running is not restarted. The progress panel
                            // is shown only when a new run starts, and the completion handler
                            // hides it.
                            if (!bgwGRVItems.IsBusy)
                            {
                                pgpGRV.Visible = true;
                                bgwGRVItems.RunWorkerAsync();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on a worker thread. The value put in e.Result is handed to
        /// bgwGRVItems_RunWorkerCompleted.
        /// </summary>
        private void bgwGRVItems_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessGRVs(worker, e);
        }

        /// <summary>
        /// Concatenates, in list order, the items that clsSupplierPayments.GetGVRItemsList returns
        /// for each queued GRV and its supplier invoice date. Cancellation is checked once, before
        /// the loop. The method returns 0, and the items reach the UI through the GRVItems field.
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
                // A fresh list replaces the field, so the completion handler binds only the items
                // from this run.
                GRVItems = new List<clsSupplierPayments.GRVListItem>();

                foreach (clsSupplierPayments.GRVProcessing grv in GRVIProcessList)
                {
                    List<clsSupplierPayments.GRVListItem> ItemList = new List<clsSupplierPayments.GRVListItem>();

                    ItemList = clsSupplierPayments.GetGVRItemsList(grv.SupInvDate, grv.GRVNumber);

                    GRVItems.AddRange(ItemList);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes. The progress panel is hidden first, so
        /// it is also hidden when the worker threw. On error, the message is shown and the earlier
        /// binding and totals stay as they were.
        /// </summary>
        private void bgwGRVItems_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpGRV.Visible = false;

            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "GRV Items", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Clearing the binding source and then pointing it at the new list makes the grid show
            // only this run's items.
            bsGRVListItem.Clear();
            bsGRVListItem.DataSource = GRVItems;

            // Each total is the sum of Cost times SuggestedQty over the flagged items. For
            // example, an item costing 10.50 with a quantity of 4 flagged DoCCV and an item
            // costing 2.25 with a quantity of 10 flagged DoPO give a CCV total of 42.00 and an
            // orders total of 22.50. An item carrying both flags counts in both totals.
            double TotalCCV = GRVItems.Where(x => x.DoCCV == true).Sum(x => x.Cost * x.SuggestedQty);
            double TotalOrders = GRVItems.Where(x => x.DoPO == true).Sum(x => x.Cost * x.SuggestedQty);

            // Math.Round without a mode rounds halves to even, and "N2" adds group separators for
            // the current culture, so 1234.5 is shown as "1,234.50".
            txtTotalCCV.Text = Math.Round(TotalCCV, 2).ToString("N2");
            txtTotalOrders.Text = Math.Round(TotalOrders, 2).ToString("N2");
        }

        /// <summary>
        /// SelectedRow is a single field. The focus and click handlers of both grids write to it,
        /// so it holds the row handle from whichever grid was touched last.
        /// </summary>
        private void gvGRVItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvGRVItems_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvGRVItems_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnGrvItemCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The focused row of this grid is used, since SelectedRow is shared with the invoice
            // grid.
            var ItemCode = gvGRVItems.GetRowCellValue(gvGRVItems.FocusedRowHandle, "ItemCode").ToString();

            clsFormView.ViewInventory(ItemCode);
        }

        /// <summary>
        /// bbtnGRV_ButtonClick reads the handle that these three invoice-grid handlers store in
        /// SelectedRow.
        /// </summary>
        private void gvUPInvoices_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvUPInvoices_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvUPInvoices_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Opens the GRV form, without blocking, on the existing GRV of the invoice row held in
        /// SelectedRow. Show returns immediately, so several forms can be open at once.
        /// </summary>
        private void bbtnGRV_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var GRVNumber = gvUPInvoices.GetRowCellValue(SelectedRow, "GRVNumber").ToString();

            frmGRVN view = new frmGRVN();

            view.IsNewGRV = false;
            view.GRVNum = GRVNumber.ToString();
            view.GType = MiraLin.Classes.eNums.GRVType.Existing;
            view.Show();
        }

        /// <summary>
        /// Key value 13 is Enter. Any exception from CalcDiscount is caught here and dropped, so
        /// text that does not parse leaves the total-discount and amount-paid fields as they were.
        /// </summary>
        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    CalcDiscount();
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Treats txtDiscount as a percentage of txtDiscountableAmount and subtracts the resulting
        /// amount from txtPayable. For example, 2.5 percent of a discountable 1,000 with a payable
        /// of 1,200 gives a total discount of 25.00 and an amount paid of 1,175.00.
        /// </summary>
        private void CalcDiscount()
        {
            // This parse sits outside the try, so text that is not a number throws to the caller.
            if (Convert.ToDouble(txtDiscount.Text) != 0)
            {
                try
                {
                    txtTotalDiscount.Text = "0.00";
                    txtAmountPaid.Text = "0.00";

                    double Discount = Math.Round(Convert.ToDouble(txtDiscount.Text), 2);
                    double DiscountableAmount = Math.Round(Convert.ToDouble(txtDiscountableAmount.Text), 2);

                    txtTotalDiscount.Text = (Math.Round((DiscountableAmount * Discount) / 100, 2)).ToString("N2");

                    txtAmountPaid.Text = Math.Round(((Convert.ToDouble(txtPayable.Text)) - (Convert.ToDouble(txtTotalDiscount.Text))), 2).ToString("N2");
                }
                catch (Exception ex)
                {
                    txtTotalDiscount.Text = "0.00";

                    txtAmountPaid.Text = "0.00";
                }
            }
            else
            {
                // With a zero percentage, the amount paid is simply the payable amount rounded to
                // cents.
                txtTotalDiscount.Text = "0.00";

                txtAmountPaid.Text = Math.Round(Convert.ToDouble(txtPayable.Text), 2).ToString("N2");
            }
        }

        /// <summary>
        /// Works the opposite way from CalcDiscount: the user types a discount amount, the amount
        /// paid becomes payable minus that amount, and the percentage becomes amount divided by
        /// payable, times 100, to six places. For example, a payable of 1,200 with a discount of 30
        /// gives 1,170.00 and 2.500000. This percentage is taken relative to txtPayable, while
        /// CalcDiscount applies its percentage to txtDiscountableAmount.
        /// </summary>
        private void txtTotalDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    txtAmountPaid.Text = "0.00";
                    txtDiscount.Text = "0.00";

                    txtAmountPaid.Text = Math.Round((Convert.ToDouble(txtPayable.Text) - Convert.ToDouble(txtTotalDiscount.Text)), 2).ToString("N2");

                    txtDiscount.Text = (Math.Round((((Convert.ToDouble(txtTotalDiscount.Text)) / (Convert.ToDouble(txtPayable.Text))) * 100), 6)).ToString("N6");
                }
                catch (Exception ex)
                {
                    txtAmountPaid.Text = "0.00";

                    txtDiscount.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// This button not only processes the payment, but, also incorporates
        /// the lines that do the following:
        /// 
        /// - Creating the payment number
        /// </summary>
        private void btnProcessPayment_Click(object sender, EventArgs e)
        {
            // Rows are handled in the order GetSelectedRows returns them. That order decides which
            // invoices the amount settles first and which absorb the carried other debits.
            var selectedRows = gvUPInvoices.GetSelectedRows();

            if (selectedRows.Length != 0)
            {
                // Only a reference and a bank account are required. The payment method is not
                // checked here; PM keeps the value rgPaymentOption last set.
                if (txtRef.Text != "" && leBankAccount.Text != "")
                {
                    DialogResult result = XtraMessageBox.Show("Continue to pay this supplier?", "Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            string BankAccNo = leBankAccount.Text;

                            DateTime PaymentDate = (DateTime)dePaymentDate.EditValue;

                            // PaymentTotal is the cash leaving the bank. AmountPaid adds back the
                            // discount, because invoices are settled for cash plus discount: for
                            // example, 1,175.00 paid plus 25.00 discount gives 1,200.00 to
                            // allocate.
                            double PaymentTotal = Math.Round(Convert.ToDouble(txtAmountPaid.Text.Trim()), 2);
                            double AmountPaid = Math.Round(((Convert.ToDouble(txtAmountPaid.Text.Trim())) + (Convert.ToDouble(txtTotalDiscount.Text.Trim()))), 2);

                            // AmountLeftOver shrinks as each regular invoice takes its share of
                            // the amount being settled.
                            double AmountLeftOver = AmountPaid;

                            string CBDesc = txtRef.Text.Trim();

                            bool Cheque = false;
                            bool EFT = false;
                            bool Cash = false;
                            bool JP = false;

                            double CurrentPayment = 0;

                            double DiscountTotal = Math.Round(Convert.ToDouble(txtTotalDiscount.Text.Trim()), 2);
                            // The percentage keeps six places to match the "N6" value that
                            // txtTotalDiscount_KeyDown writes.
                            double DiscountPerc = Math.Round(Convert.ToDouble(txtDiscount.Text.Trim()), 6);

                            //cash,eft,cheque
                            switch (PM)
                           {
                                // Each known method sets exactly one of the four flags. Any other
                                // PM value leaves all four false, and the payment then follows the
                                // non-JP path with no method flag set.
                                case ctrlSupplierPayments.PaymentMethod.EFT:

                                    EFT = true;
                                    Cash = false;
                                    Cheque = false;
                                    JP = false;

                                    break;
                                case ctrlSupplierPayments.PaymentMethod.CASH:

                                    EFT = false;
                                    Cash = true;
                                    Cheque = false;
                                    JP = false;

                                    break;
                                case ctrlSupplierPayments.PaymentMethod.CHECQUE:

                                    EFT = false;
                                    Cash = false;
                                    Cheque = true;
                                    JP = false;

                                    break;
                                case ctrlSupplierPayments.PaymentMethod.JP:

                                    EFT = false;
                                    Cash = false;
                                    Cheque = false;
                                    JP = true;

                                    break;
                            }

                            if (!JP)  //only numbers a payment if it is not a JP
                            {
                                // GetNextItemNumber returns a comma-separated pair. The part
                                // before the comma becomes the document number, and the integer
                                // after it identifies the pool entry that is marked used once all
                                // writes succeed.
                                NumberPool.CheckPool(NumberPool.PrefixField.PaymentPrefix, NumberPool.NumberField.PaymentNum, NumberPool.NumberType.PaymentNum);
                                PaymentNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.PaymentNum, null); //getting the pool number (PaymentNumber in this case is payment number)
                                string[] pn = PaymentNumber.Split(',');
                                PaymentNumber = pn[0].ToString();
                                // A returned value without a comma makes pn[1] throw. The outer
                                // catch then reports it before any ledger row is written.
                                PaymentPoolField = Convert.ToInt32(pn[1].ToString());

                                NumberPool.CheckPool(NumberPool.PrefixField.DisbursementPrefix, NumberPool.NumberField.DisbursementNum, NumberPool.NumberType.DisbursementNum);
                                DisbursementNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.DisbursementNum, null); //getting the pool number (DisbursementNumber in this case is disbursement number)
                                string[] dn = DisbursementNumber.Split(',');
                                DisbursementNumber = dn[0].ToString();
                                DisbPoolField = Convert.ToInt32(dn[1].ToString());
                            }

                            // The first pass adds up the other debits of the special rows: those
                            // with no balance and no invoice total, a GRV of exactly "CCV", or a
                            // GRV containing "OverPaid". The second pass deducts this total from
                            // the regular invoices. Rows containing "Interest" are closed as
                            // special in the second pass, but their debits are not included here.
                            double TotalOtherDebit = 0;

                            foreach (int row in selectedRows)
                            {
                                double Balance = 0;
                                double OtherDebit = 0;
                                double SupInvTotal = 0;

                                string GRVNumber = gvUPInvoices.GetRowCellValue(row, "GRVNumber").ToString();
                                string OrderNumber = gvUPInvoices.GetRowCellValue(row, "PONumber").ToString();

                                SupInvTotal = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "SupInvTotal")); // purchase total
                                Balance = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "Balance")); // balance from accounts payable
                                OtherDebit = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "OtherDebit")); // add on debits

                                if ((Balance == 0 && SupInvTotal == 0) || GRVNumber == "CCV" || GRVNumber.Contains("OverPaid"))
                                {
                                    TotalOtherDebit += OtherDebit; // total this for jp amount
                                }
                            }

                            foreach (int row in selectedRows)
                            {
                                double Balance = 0;
                                double OtherDebit = 0;
                                double OtherCredit = 0;
                                double SupInvTotal = 0;
                                CurrentPayment = 0;
                                double TotalToPay = 0;
                                double InternationalCost = 0;
                                double ExchRate = 0;
                                double AmountOutstanding = 0;
                                bool InvoicePaid = false;
                                string SupInvNo = "";

                                int ID = (int)gvUPInvoices.GetRowCellValue(row, "ID");
                                string OrderNumber = gvUPInvoices.GetRowCellValue(row, "PONumber").ToString();
                                string GRVNumber = gvUPInvoices.GetRowCellValue(row, "GRVNumber").ToString();
                                SupInvNo = gvUPInvoices.GetRowCellValue(row, "SupInvNo").ToString();

                                SupInvTotal = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "SupInvTotal")); // purchase total
                                Balance = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "Balance")); // balance from accounts payable
                                DateTime SupInvDate = (DateTime)gvUPInvoices.GetRowCellValue(row, "SupInvDate");
                                OtherDebit = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "OtherDebit")); // add on debits
                                OtherCredit = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "OtherCredit")); // add on credits
                                InternationalCost = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "InternationalCost")); // international costs on a po
                                ExchRate = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "ExchRate")); // borrowed exch rate

                                if (!JP)
                                {
                                    // Special rows are closed outright. They are marked paid in
                                    // full by PO, payable ID and GRV, their order is closed,
                                    // ageing drops by SupInvTotal, and the current balance is
                                    // recalculated. CurrentPayment stays 0 for these rows, so they
                                    // use none of AmountLeftOver.
                                    if ((Balance == 0 && SupInvTotal == 0) || GRVNumber == "CCV" || GRVNumber.Contains("OverPaid") || GRVNumber.Contains("Interest"))
                                    {
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullPO(OrderNumber, true);
                                        FinancialDLLinq.UpdateAccPayablePaidInFull(ID);
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullGRV(GRVNumber, true);
                                        FinancialDLLinq.UpdateOrderClosed(OrderNumber);
                                        FinancialDLLinq.UpdateSupplierAgeing(SupplierNumber, Math.Round(SupInvTotal, 2), "-", SupInvDate);
                                        FinancialDL.UpdateSuppCurrentBalance(SupplierNumber);
                                    }
                                    else
                                    {
                                        // ----------------------------------------
                                        // payments
                                        // ----------------------------------------
                                        TotalToPay = Math.Round((Balance - OtherDebit + OtherCredit) - TotalOtherDebit, 2);

                                        // TotalToPay is the balance less other debits, plus other
                                        // credits, less the carried debit total. A positive result
                                        // uses up the carry. A negative one carries the excess to
                                        // the next row and pays nothing on this one. For example,
                                        // with a carry of 150 and a balance of 100, the result is
                                        // -50, the carry becomes 50 and the invoice pays 0. A next
                                        // balance of 300 then gives 250 and a carry of 0.
                                        if (TotalToPay > 0)
                                        {
                                            TotalOtherDebit = 0;
                                        }
                                        if (TotalToPay <= 0)
                                        {
                                            TotalOtherDebit = Math.Round((TotalToPay * -1), 2);
                                            TotalToPay = 0;
                                        }

                                        double OtherDebitPayment = 0;
                                        double BalanceToPay = 0;

                                        // If the remaining amount covers the invoice, it is paid
                                        // in full and marked paid. Otherwise it gets whatever is
                                        // left and the shortfall is recorded as outstanding. For
                                        // example, with 1,200 to allocate and invoices of 800 and
                                        // 600, the first is paid, the second gets 400 with 200
                                        // outstanding, and later invoices get 0. An invoice whose
                                        // TotalToPay is 0 still counts as paid, because 0 ≤ 0.
                                        if (Math.Round(TotalToPay, 2) <= Math.Round(AmountLeftOver, 2))
                                        {
                                            CurrentPayment = TotalToPay;
                                            InvoicePaid = true;
                                            AmountOutstanding = 0;
                                        }
                                        else
                                        {
                                            CurrentPayment = AmountLeftOver;
                                            InvoicePaid = false;
                                            AmountOutstanding = TotalToPay - AmountLeftOver;
                                        }

                                        //calc discount amount
                                        if (DiscountPerc > 0)
                                        {
                                            // The discount share is the percentage of the balance,
                                            // scaled by the fraction of TotalToPay paid now, and
                                            // the rest is cash. For example, 2.5 percent of a
                                            // balance of 1,000 fully paid gives 25.00 discount and
                                            // 975.00 cash, and a payment of 500 gives 12.50 and
                                            // 487.50. The ternary skips the division when
                                            // TotalToPay is 0.
                                            OtherDebitPayment = TotalToPay > 0 ? Math.Round(((Balance * DiscountPerc) / 100) * (CurrentPayment / TotalToPay), 2) : 0;
                                            BalanceToPay = Math.Round((CurrentPayment - OtherDebitPayment), 2);
                                        }

                                        int IsPaid01 = Convert.ToInt32(InvoicePaid);
                                        int Cheque01 = Convert.ToInt32(Cheque);
                                        int Eft01 = Convert.ToInt32(EFT);
                                        int Cash01 = Convert.ToInt32(Cash);

                                        // In the disbursement line, consignment invoices are
                                        // referenced by their GRV number followed by " CONSINV"
                                        // instead of the invoice number.
                                        string checkerSI = SupInvNo.Contains("CONSINV") ? GRVNumber + " CONSINV" : SupInvNo;

                                        // IsInternational is a single field for the whole control,
                                        // so every selected row takes the same branch. Local lines
                                        // are keyed by invoice reference and international lines
                                        // by order number. With a discount, the payable row
                                        // records the cash part as a payment and the discount part
                                        // as an other debit.
                                        if (!IsInternational) //pay local invoices only
                                        {
                                            if (DiscountPerc > 0)
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(PaymentDate, CBDesc, Math.Round(BalanceToPay, 2), IsPaid01, Cheque01, Cash01, Eft01, Math.Round(AmountOutstanding, 2), ID);
                                                FinancialDL.InsertCashDisbPaysLocal(DisbursementNumber, checkerSI, Math.Round(BalanceToPay, 2));
                                                FinancialDLLinq.UpdateAccPayableOtherDebit(ID, Math.Round(OtherDebitPayment, 2));
                                            }
                                            else
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(PaymentDate, CBDesc, Math.Round(CurrentPayment, 2), IsPaid01, Cheque01, Cash01, Eft01, Math.Round(AmountOutstanding, 2), ID);
                                                FinancialDL.InsertCashDisbPaysLocal(DisbursementNumber, checkerSI, Math.Round(CurrentPayment, 2));
                                            }
                                        }
                                        else
                                        {
                                            if (DiscountPerc > 0)
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(PaymentDate, CBDesc, Math.Round(BalanceToPay, 2), IsPaid01, Cheque01, Cash01, Eft01, Math.Round(AmountOutstanding, 2), ID);
                                                FinancialDL.InsertCashDisbPaysInt(DisbursementNumber, OrderNumber, Math.Round(BalanceToPay, 2));
                                                FinancialDLLinq.UpdateAccPayableOtherDebit(ID, Math.Round(OtherDebitPayment, 2));
                                            }
                                            else
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(PaymentDate, CBDesc, Math.Round(CurrentPayment, 2), IsPaid01, Cheque01, Cash01, Eft01, Math.Round(AmountOutstanding, 2), ID);
                                                FinancialDL.InsertCashDisbPaysInt(DisbursementNumber, OrderNumber, Math.Round(CurrentPayment, 2));
                                            }
                                        }

                                        // These updates follow both branches. Balance and ageing
                                        // are reduced by CurrentPayment, cash plus discount, so
                                        // the supplier's balance drops by the full amount settled.
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullPO(OrderNumber, Convert.ToBoolean(IsPaid01)); //setting payable to paid
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullGRV(GRVNumber, Convert.ToBoolean(IsPaid01)); //setting payable to paid
                                        FinancialDLLinq.UpdateOrderClosed(OrderNumber);
                                        FinancialDLLinq.UpdateSupplierBalancePurchases(SupplierNumber, Math.Round(CurrentPayment, 2), SupInvDate);
                                        FinancialDLLinq.UpdateSupplierAgeing(SupplierNumber, Math.Round(CurrentPayment, 2), "-", SupInvDate);
                                        FinancialDL.UpdateSuppCurrentBalance(SupplierNumber);
                                    }

                                    // This check sits outside the special/regular split. A special
                                    // consignment row therefore also gets a payment record under
                                    // PaymentNumber, with an amount of 0, while the invoice itself
                                    // is marked paid only when InvoicePaid is true.
                                    if (SupInvNo.Contains("CONSINV"))
                                    {
                                        if (InvoicePaid)
                                        {
                                            Consignment.UpdateConsignmentInvoicePaid(OrderNumber);
                                        }

                                        Consignment.InsertConsignments(PaymentNumber, Consignment.DocType.PAYMENT, "", 0, 0, Math.Round(CurrentPayment, 2), "", SupplierNumber, "NONE", 0.0, OrderNumber, false, "NA", "NA", "NA", null);
                                    }

                                    // Both sides are rounded to cents, so the comparison with
                                    // TotalToPay on the next row is not thrown off by leftover
                                    // floating-point fractions.
                                    AmountLeftOver = Math.Round(AmountLeftOver, 2) - Math.Round(CurrentPayment, 2);
                                }
                                else
                                {
                                    // In JP mode, every selected row, special rows included, is
                                    // marked fully paid at its SupInvTotal with no method flags
                                    // and nothing outstanding, and ageing drops by SupInvTotal. No
                                    // numbers, disbursement or journal entries are created.
                                    FinancialDLLinq.UpdateAccPayablePayments(PaymentDate, CBDesc, SupInvTotal, 1, 0, 0, 0, 0, ID);
                                    FinancialDLLinq.UpdateSupplierAgeing(SupplierNumber, SupInvTotal, "-", SupInvDate);
                                    FinancialDL.UpdateSuppCurrentBalance(SupplierNumber);
                                }
                            }

                            if (!JP)
                            {
                                // One disbursement header for the whole cash amount ties together
                                // the per-invoice lines already written under the same
                                // DisbursementNumber.
                                FinancialDL.InsertCashDisb(DisbursementNumber, PaymentNumber, SupplierNumber, Math.Round(PaymentTotal, 2), PaymentDate);

                                if (DiscountPerc > 0)
                                {
                                    // The narration shows the percentage rounded to two places, so
                                    // 2.500000 reads "2.5% Discount". The amount comes from the
                                    // total-discount field, not from the per-invoice discount
                                    // shares.
                                    FinancialDLLinq.InsertSupplierJournal(SupplierNumber, (Math.Round(DiscountPerc, 2) + "% Discount"), DisbursementNumber, Math.Round(DiscountTotal, 2), DisbursementNumber, PaymentDate, false, "Supplier Payment", "Discount", 0, PubClass.PUserName, false);
                                }

                                FinancialDLLinq.InsertSupplierJournal(SupplierNumber, "Payment", DisbursementNumber, Math.Round(PaymentTotal, 2), CBDesc, PaymentDate, false, "Supplier Payment", BankAccNo, 0, PubClass.PUserName, false);

                                // The drawn pool numbers are marked used only when every earlier
                                // write has finished without throwing.
                                NumberPool.SetAsUsedPoolNumber(PaymentPoolField, NumberPool.NumberType.PaymentNum); //sets the numbertype system number (payment number in this case) back to used
                                NumberPool.SetAsUsedPoolNumber(DisbPoolField, NumberPool.NumberType.DisbursementNum); //sets the numbertype system number (disbursement number in this case) back to used

                                FinancialDLLinq.RefreshSupplierAgeing(SupplierNumber);
                                IsPaid = true;
                            }

                            XtraMessageBox.Show("Payment Processed", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // Only the percentage field is reset here. Reloading the invoices
                            // afterwards refreshes the grid that the next payment reads.
                            txtDiscount.Text = "0.00";

                            LoadSupplierInvoices(SupplierNumber);
                        }

                        catch (Exception ex)
                        {
                            // Each ledger call is separate, so nothing here undoes the writes that
                            // finished before the exception.
                            XtraMessageBox.Show(ex.Message.ToString(), "Payment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("Please enter a Reference and/or a Bank Account for this payment!", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                XtraMessageBox.Show("Please select an invoice/s for  payment!", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The radio group's index order maps to the methods: 0 is EFT, 1 is cash, 2 is cheque and
        /// 3 is JP. Any other index, including -1 when nothing is chosen, leaves PM unchanged.
        /// </summary>
        private void rgPaymentOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            var rg = sender as RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        PM = PaymentMethod.EFT;
                        break;
                    case 1:
                        PM = PaymentMethod.CASH;
                        break;
                    case 2:
                        PM = PaymentMethod.CHECQUE;
                        break;
                    case 3:
                        PM = PaymentMethod.JP;
                        break;
                }
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the background reload starts only after
        /// any changes there are made, and only if no load is already running.
        /// </summary>
        private void btnUpdateTDs_Click(object sender, EventArgs e)
        {
            var update = new frmUpdateSupplierTDs();
            update.SupplierNumber = SupplierNumber;
            update.ShowDialog();

            if (!bgLoadData.IsBusy)
            {
                pgpLoading.Visible = true;
                bgLoadData.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Revalues the selected invoices at the new rate, rounded to two places. The balance is
        /// converted back to foreign currency at the row's old rate and forward at the new one, and
        /// SupInvTotal is recalculated from InternationalCost. For example, a balance of 1,500 at a
        /// rate of 15 is 100 in foreign currency, which becomes 1,600 at a rate of 16.
        /// </summary>
        private void btnAdjustExchRate_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to adjust the exchange rate?", "Exchange Rate", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                var selectedRows = gvUPInvoices.GetSelectedRows();
                double NewExchRate = Math.Round(Convert.ToDouble(txtAdjustExchRate.Text), 2);

                double OrigAmountPaid = 0;
                double NewAmountPaid = 0;

                foreach (int row in selectedRows)
                {
                    double Balance = 0;
                    double OtherDebit = 0;
                    double InternationalCost = 0;
                    double SupInvTotal = 0;
                    double ExchRate = 0;

                    int ID = (int)gvUPInvoices.GetRowCellValue(row, "ID");
                    string OrderNumber = gvUPInvoices.GetRowCellValue(row, "PONumber").ToString();

                    SupInvTotal = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "SupInvTotal")); // purchase total
                    Balance = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "Balance")); // balance from accounts payable
                    OtherDebit = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "OtherDebit")); // add on debits
                    InternationalCost = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "InternationalCost")); // international costs on a po
                    ExchRate = Convert.ToDouble(gvUPInvoices.GetRowCellValue(row, "ExchRate")); // borrowed exch rate

                    double NewSupInvTotal = 0;

                    NewSupInvTotal = InternationalCost * NewExchRate;

                    double NewBalance = 0;

                    NewBalance = (Balance / ExchRate) * NewExchRate;

                    // ----------------------------------------------------
                    // this is for when the program does the journal amount
                    // operation on the update process

                    NewAmountPaid += NewBalance;
                    // Running totals of old and new balances across all rows feed the single
                    // adjustment journal written after the loop.
                    OrigAmountPaid += Balance;

                    // ----------------------------------------------------

                    using (MelvinixDataContext FDB = new MelvinixDataContext())
                    {
                        // ExecuteCommand sends the {n} placeholders as SQL parameters. A new
                        // context is opened for each row. The order header is updated once per
                        // row, so several rows on one order write the same rate again. The new
                        // balance is stored unrounded.
                        FDB.ExecuteCommand("Update OrderHeader set ExchRate  = {0} WHERE OrderNumber = {1}", NewExchRate, OrderNumber);
                        FDB.ExecuteCommand("Update AccountsPayable set ExchRate  = {0}, Balance = {1}, SupInvTotal = {2}  WHERE ID = {3}", NewExchRate, NewBalance, NewSupInvTotal, ID);
                    }
                }

                double amountPaidToPass;

                // The journal amount is old minus new, so in the example above 1,500 - 1,600 gives
                // -100: a higher rate produces a negative adjustment. One entry covers all rows
                // and is dated with the current time.
                amountPaidToPass = OrigAmountPaid - NewAmountPaid;
                
                FinancialDLLinq.InsertSupplierJournal(SupplierNumber, "Exch Rate Adjustment", "EXRA", Math.Round(amountPaidToPass, 2), "EXRA", DateTime.Now, false, "Exch Rate Adjustment", "ExchangeRate", 0, PubClass.PUserName, false);
                
                LoadSupplierInvoices(SupplierNumber);
            }
        }

        private void btnAnaliseBalances_Click(object sender, EventArgs e)
        {
        }
    }
}
