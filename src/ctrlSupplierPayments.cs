/*
 * Handles the tab, grid, text-box and button events of the supplier payment control. Selecting
 * invoices in gvUPInvoices and then opening the "GRV Items" tab builds GRVIProcessList on the UI
 * thread. bgwGRVItems then fills GRVItems in the background, and its completion handler binds and
 * totals those items. The CCV and PO buttons later read the edited items back from bsGRVListItem.
 * The payment button uses the discount fields that CalcDiscount and the total-discount handler
 * keep in step, draws payment and disbursement numbers from NumberPool, walks the selected rows
 * twice to net credits and then allocate the payment, writes the records and reloads the invoices.
 * Both grids share SelectedRow, so the cell-button handlers act on whichever grid last set it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MelvinixDataLib;
using MiraLin.Classes;
using static MiraLin.Classes.eNums;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.LookAndFeel;
using DevExpress.XtraTab;

namespace MiraLin
{
    public partial class ctrlSupplierPayments : DevExpress.XtraEditors.XtraUserControl
    {
        private TextEdit txtTotalOrders;

        #region Event Handlers

        /// <summary>
        /// Changing tabs drives the GRV item load. Visiting "Payment Processing" clears
        /// SelectionChanged, so a later return to "GRV Items" rebuilds the list only if something
        /// sets the flag again.
        /// </summary>
        private void xtPayments_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            string selected_page = xtPayments.SelectedTabPage.Text;

            // The cases match the tab caption text, so renaming a tab page stops its case from
            // running.
            switch (selected_page)
            {
                case "Payment Processing":
                    SelectionChanged = false;
                    break;
                case "GRV Items":
                    {
                        if (SelectionChanged)
                        {
                            var get_rows = gvUPInvoices.GetSelectedRows();

                            // A fresh list is built on each load, so GRVs from an earlier
                            // selection are not carried into the new load.
                            GRVIProcessList = new List<Classes.clsSupplierPayments.GRVProcessing>();

                            foreach (var irow in get_rows)
                            {
                                Classes.clsSupplierPayments.GRVProcessing grv_i = new Classes.clsSupplierPayments.GRVProcessing();

                                // Each cell is converted with ToString, so a null GRVNumber or
                                // PONumber cell throws here and stops the tab change from loading
                                // anything.
                                string grv_number = gvUPInvoices.GetRowCellValue(irow, "GRVNumber").ToString();
                                string pur_order = gvUPInvoices.GetRowCellValue(irow, "PONumber").ToString();
                                DateTime sup_inv_date = Convert.ToDateTime(gvUPInvoices.GetRowCellValue(irow, "SupInvDate"));

                                // A row is queued only if its GRV number exists in FDB.GRVHeaders
                                // and its PO number does not contain "CCV". Each check is one
                                // query per selected row, run on the UI thread.
                                if (FDB.GRVHeaders.Any(x => x.GRVNumber == grv_number))
                                {
                                    if (!pur_order.Contains("CCV"))
                                    {
                                        grv_i.GRVNumber = grv_number;
                                        grv_i.SupInvDate = sup_inv_date;

                                        GRVIProcessList.Add(grv_i);
                                    }
                                }
                            }

                            // The worker starts whenever any row is selected, even if the filter
                            // above queued nothing; it then yields an empty GRVItems list. If the
                            // worker is still busy, this request is skipped.
                            if (get_rows.Length > 0)
                            {
                                if (!bgwGRVItems.IsBusy)
                                {
                                    pgpGRV.Visible = true;

                                    bgwGRVItems.RunWorkerAsync();
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The value stored in e.Result is not read by the completion
        /// handler.
        /// </summary>
        private void bgwGRVItems_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessGRVs(worker, e);
        }

        /// <summary>
        /// Cancellation is checked only once, before the loop, so a cancel request made during the
        /// per-GRV lookups does not stop them.
        /// </summary>
        private long ProcessGRVs(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long processed = 0;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                // GRVItems is replaced before the loop and read by the completion handler. Each
                // queued GRV's items come from GetGVRItemsList using its invoice date and number,
                // and are appended in GRVIProcessList order.
                GRVItems = new List<Classes.clsSupplierPayments.GRVListItem>();
                foreach (var grv_li in GRVIProcessList)
                {
                    List<Classes.clsSupplierPayments.GRVListItem> grvlic = new List<Classes.clsSupplierPayments.GRVListItem>();

                    grvlic = Classes.clsSupplierPayments.GetGVRItemsList(grv_li.SupInvDate, grv_li.GRVNumber);

                    GRVItems.AddRange(grvlic);
                }
            }

            return processed;
        }

        /// <summary>
        /// Runs back on the UI thread after the worker finishes, so it can touch the grid binding
        /// and text boxes directly.
        /// </summary>
        private void bgwGRVItems_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpGRV.Visible = false;

            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "GRV Items", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bsGRVListItem.Clear();
            bsGRVListItem.DataSource = GRVItems;

            // Each total is cost times suggested quantity over the flagged items. For example, two
            // DoCCV items at 12.50 × 4 and 3.00 × 10 give 80.00. An item flagged both DoCCV and
            // DoPO counts in both totals.
            double total_ccv = GRVItems.Where(x => x.DoCCV).Sum(x => x.Cost * x.SuggestedQty);
            double total_orders = GRVItems.Where(x => x.DoPO).Sum(x => x.Cost * x.SuggestedQty);

            txtTotalCCV.Text = Math.Round(total_ccv, 2).ToString("N2");
            txtTotalOrders.Text = Math.Round(total_orders, 2).ToString("N2");
        }

        private void gvGRVItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // SelectedRow is shared with gvUPInvoices. Whichever grid last raised a focus or click
            // event decides the row handle the button handlers use.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvGRVItems_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvGRVItems_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnGrvItemCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reads ItemCode from gvGRVItems at its own focused row. An empty cell opens nothing.
            string item_code = Convert.ToString(gvGRVItems.GetRowCellValue(gvGRVItems.FocusedRowHandle, "ItemCode"));

            if (string.IsNullOrEmpty(item_code))
            {
                return;
            }

            clsFormView.ViewInventory(item_code);
        }


        /// <summary>
        /// Sets the shared SelectedRow that bbtnGRV_ButtonClick reads from this grid.
        /// </summary>
        private void gvUPInvoices_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvUPInvoices_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvUPInvoices_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Opens the GRV form non-modally in view mode (IsNewGRV false) for the invoice row at
        /// SelectedRow, so several forms can be open at once.
        /// </summary>
        private void bbtnGRV_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string grv_number = gvUPInvoices.GetRowCellValue(SelectedRow, "GRVNumber").ToString();

            frmGRVN f = new frmGRVN();
            f.IsNewGRV = false;
            f.GRVNum = grv_number.ToString();
            f.GType = GRVType.SUPPLIER;

            f.Show();
        }

        /// <summary>
        /// Key value 13 is Enter, so the percentage is applied only on Enter. Any exception from
        /// CalcDiscount, such as non-numeric text, is swallowed and leaves the fields unchanged.
        /// </summary>
        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    CalcDiscount();

                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The percentage is taken of txtDiscountableAmount but subtracted from txtPayable, so the
        /// two bases can differ. For example, payable 1,000.00, discountable 800.00 and 2.5% give a
        /// discount of 20.00 and an amount paid of 980.00. A zero percentage clears the discount
        /// and pays the full payable.
        /// </summary>
        private void CalcDiscount()
        {
            // This parse sits outside the inner try, so non-numeric discount text throws to the
            // caller instead of zeroing the fields.
            if (Convert.ToDouble(txtDiscount.Text) != 0)
            {
                try
                {
                    txtTotalDiscount.Text = "0.00";
                    txtAmountPaid.Text = "0.00";

                    double dPrecentage = Math.Round(Convert.ToDouble(txtDiscount.Text), 2);
                    double dDiscountableAmount = Math.Round(Convert.ToDouble(txtDiscountableAmount.Text), 2);
                    double dDiscount = Math.Round((dDiscountableAmount * dPrecentage) / 100, 2);

                    txtTotalDiscount.Text = Math.Round(dDiscount, 2).ToString("N2");
                    txtAmountPaid.Text = Math.Round((Convert.ToDouble(txtPayable.Text) - Convert.ToDouble(txtTotalDiscount.Text)), 2).ToString("N2");

                }
                catch (Exception)
                {
                    txtTotalDiscount.Text = "0.00";
                    txtAmountPaid.Text = "0.00";

                }
            }
            else
            {
                txtTotalDiscount.Text = "0.00";
                txtAmountPaid.Text = Math.Round(Convert.ToDouble(txtPayable.Text), 2).ToString("N2");
            }
        }

        /// <summary>
        /// Works in the reverse direction to CalcDiscount. The user types a money discount, and the
        /// percentage is derived against txtPayable with six decimals so the payment code can reuse
        /// it. For example, payable 980.00 and discount 49.00 give an amount paid of 931.00 and
        /// 5.000000%.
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
                    txtDiscount.Text = Math.Round(((Convert.ToDouble(txtTotalDiscount.Text) / Convert.ToDouble(txtPayable.Text)) * 100), 6).ToString("N6");

                }
                catch (Exception)
                {
                    txtAmountPaid.Text = "0.00";
                    txtDiscount.Text = "0.00";
                }

            }
        }

        /// <summary>
        /// Requires at least one selected row, a reference, a bank account and a confirmation. All
        /// posting runs in one try, so an exception stops the remaining rows and reports its
        /// message.
        /// </summary>
        private void btnProcessPayment_Click(object sender, EventArgs e)
        {
            var get_rows = gvUPInvoices.GetSelectedRows();

            if (get_rows.Length > 0)
            {
                if (txtRef.Text != "" && leBankAccount.Text != "")
                {
                    if (XtraMessageBox.Show("Continue to pay this supplier?", "Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try
                        {
                            string bank_number = leBankAccount.Text;
                            DateTime payment_date = Convert.ToDateTime(dePaymentDate.EditValue);

                            // payable is the net cash paid. gross_total adds the discount back and
                            // is the pool that the row loop draws down. For example, an amount
                            // paid of 931.00 with a 49.00 discount gives gross_total 980.00.
                            double payable = Math.Round(Convert.ToDouble(txtAmountPaid.Text.Trim()), 2);
                            double gross_total = Math.Round(Convert.ToDouble(txtAmountPaid.Text.Trim()) + Convert.ToDouble(txtTotalDiscount.Text.Trim()), 2);
                            string ref_text = txtRef.Text.Trim();

                            bool pmeft = false;
                            bool pmcheq = false;
                            bool pmcash = false;
                            bool pmjp = false;

                            double LeftOverPayment = 0;
                            double TotalDiscount = Math.Round(Convert.ToDouble(txtTotalDiscount.Text.Trim()), 2);
                            double Disc = Math.Round(Convert.ToDouble(txtDiscount.Text.Trim()), 6);

                            // Turns PM, set by rgPaymentOption, into four flags with at most one
                            // true. They are passed to UpdateAccPayablePayments as 0/1 values.
                            switch (PM)
                            {
                                case PaymentMethod.EFT:
                                    pmeft = true;
                                    pmcash = false;
                                    pmcheq = false;
                                    pmjp = false;
                                    break;
                                case PaymentMethod.CASH:
                                    pmeft = false;
                                    pmcash = true;
                                    pmcheq = false;
                                    pmjp = false;
                                    break;
                                case PaymentMethod.CHECQUE:
                                    pmeft = false;
                                    pmcash = false;
                                    pmcheq = true;
                                    pmjp = false;
                                    break;
                                case PaymentMethod.JP:
                                    pmeft = false;
                                    pmcash = false;
                                    pmcheq = false;
                                    pmjp = true;
                                    break;
                            }

                            // Journal payments (JP) take no pool numbers. Other methods draw a
                            // payment number and a disbursement number here, and mark them used
                            // only after every row is posted.
                            if (!pmjp)
                            {
                                NumberPool.CheckPool(NumberPool.PrefixField.PaymentNumPrefix, NumberPool.NumberField.PaymentPrefixField, NumberPool.NumberType.DISBURSEMENT);

                                PaymentNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.DISBURSEMENT);

                                // The returned text holds the number and its pool entry separated
                                // by a comma. The pool entry is kept for SetAsUsedPoolNumber. Text
                                // without a comma makes paymentPool[1] throw.
                                var paymentPool = PaymentNumber.Split(',');
                                PaymentNumber = paymentPool[0];
                                PaymentPoolField = Convert.ToInt32(paymentPool[1]);

                                NumberPool.CheckPool(NumberPool.PrefixField.DisbursementNumPrefix, NumberPool.NumberField.DisbursementPrefixField, NumberPool.NumberType.CashDisbursement);

                                DisbursementNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.CashDisbursement);

                                var disbursementPool = DisbursementNumber.Split(',');
                                DisbursementNumber = disbursementPool[0];
                                DisbPoolField = Convert.ToInt32(disbursementPool[1]);
                            }

                            // The first pass sums OtherDebit over credit-type rows into
                            // TotalPenny. These are rows with zero balance and total, GRV "CCV",
                            // or a GRV containing "OverPaid". The second pass uses TotalPenny to
                            // offset invoice balances.
                            double TotalPenny = 0;

                            foreach (var irowpr in get_rows)
                            {
                                double dBalance0 = 0;
                                double dTotal0 = 0;
                                string PO_Number0;

                                string grv_number = gvUPInvoices.GetRowCellValue(irowpr, "GRVNumber").ToString();
                                PO_Number0 = gvUPInvoices.GetRowCellValue(irowpr, "PONumber").ToString();

                                dTotal0 = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irowpr, "SupInvTotal"));
                                double balance = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irowpr, "Balance"));
                                dBalance0 = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irowpr, "OtherDebit"));

                                if ((balance == 0 && dTotal0 == 0) || (grv_number == "CCV") || grv_number.Contains("OverPaid"))
                                {
                                    TotalPenny += dBalance0;
                                }
                            }

                            // The second pass runs in the grid's selection order. TotalPenny and
                            // gross_total are consumed row by row, so that order decides which
                            // invoices get paid.
                            foreach (var irow in get_rows)
                            {
                                double d_balance = 0;
                                double d_diff = 0;
                                double d_credit = 0;
                                double to_pay = 0;
                                double os_balance = 0;
                                double left_over_payment = 0;

                                bool IsPaid = false;

                                string supplier_number;
                                string pur_order;
                                string grv_number;

                                int id = (int)gvUPInvoices.GetRowCellValue(irow, "ID");
                                pur_order = gvUPInvoices.GetRowCellValue(irow, "PONumber").ToString();
                                grv_number = grv_number = gvUPInvoices.GetRowCellValue(irow, "GRVNumber").ToString();
                                supplier_number = gvUPInvoices.GetRowCellValue(irow, "SupInvNo").ToString();
                                double total = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "SupInvTotal"));
                                DateTime inv_date = DateTime.Now;
                                d_balance = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "Balance"));
                                inv_date = Convert.ToDateTime(gvUPInvoices.GetRowCellValue(irow, "SupInvDate"));
                                d_diff = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "OtherDebit"));
                                d_credit = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "OtherCredit"));
                                double IntCost = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "InternationalCost"));
                                double ExchRate = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "ExchRate"));

                                if (!pmjp)
                                {
                                    // Credit-type rows are closed outright: marked paid in full by
                                    // PO, ID and GRV, their order closed, and ageing reduced by
                                    // their total. to_pay stays 0, so they take nothing from
                                    // gross_total.
                                    if ((d_balance == 0 && total == 0) || (grv_number == "CCV") || grv_number.Contains("OverPaid"))
                                    {
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullPO(pur_order, true);
                                        FinancialDLLinq.UpdateAccPayablePaidInFull(id);
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullGRV(grv_number, true);
                                        FinancialDLLinq.UpdateOrderClosed(pur_order);
                                        FinancialDLLinq.UpdateSupplierAgeing(SupplierNumber, Math.Round(total, 2), "-", inv_date);
                                    }
                                    else
                                    {
                                        // Outstanding equals balance minus OtherDebit plus
                                        // OtherCredit minus the remaining credit. For example,
                                        // balance 500, OtherDebit 20 and TotalPenny 100 give 380,
                                        // which is positive, so the credit is used up. A
                                        // TotalPenny of 600 would give −120, so this row owes 0
                                        // and 120 carries to the next row.
                                        os_balance = Math.Round((d_balance - d_diff) + d_credit - TotalPenny, 2);
                                        if (os_balance > 0)
                                        {
                                            TotalPenny = 0;
                                        }

                                        if (os_balance <= 0)
                                        {
                                            TotalPenny = Math.Round(os_balance * -1, 2);
                                            os_balance = 0;
                                        }

                                        double dDiscAmount = 0;
                                        double dPayAfterDisount = 0;

                                        // The percentage applies to the row's raw balance, not
                                        // os_balance. For example, balance 500 at 5% gives a
                                        // discount of 25.00 and pay-after-discount of 355.00 on an
                                        // outstanding 380.
                                        if (Disc > 0)
                                        {
                                            dDiscAmount = Math.Round((d_balance * Disc) / 100, 2);
                                            dPayAfterDisount = Math.Round((os_balance - dDiscAmount), 2);
                                        }

                                        // If the remaining pool covers the outstanding amount, the
                                        // row is paid in full. Otherwise the whole remaining pool
                                        // is applied and the rest is recorded as left over; for
                                        // example, outstanding 380 with a pool of 300 pays 300 and
                                        // leaves 80. Later rows then see a pool of 0 and record no
                                        // payment.
                                        if (Math.Round(os_balance, 2) <= Math.Round(gross_total, 2))
                                        {
                                            to_pay = os_balance;
                                            IsPaid = true;
                                            left_over_payment = 0;
                                        }
                                        else
                                        {
                                            to_pay = gross_total;
                                            IsPaid = false;
                                            left_over_payment = os_balance - gross_total;
                                        }

                                        if (Disc > 0)
                                        {
                                            dPayAfterDisount = Math.Round(Math.Min(dPayAfterDisount, Math.Max(0, to_pay - dDiscAmount)), 2);
                                        }

                                        int isPaidInt = Convert.ToInt32(IsPaid);
                                        int ischequeInt = Convert.ToInt32(pmcheq);
                                        int iscashInt = Convert.ToInt32(pmcash);
                                        int iseftInt = Convert.ToInt32(pmeft);

                                        // Consignment invoices are referenced as their GRV number
                                        // plus " CONSINV" on the disbursement line. Other invoices
                                        // use the supplier invoice number.
                                        string cons_number = supplier_number.Contains("CONSINV") ? grv_number + " CONSINV" : supplier_number;

                                        // Local disbursement lines reference the invoice.
                                        // International ones reference the purchase order.
                                        if (!IsInternational)
                                        {
                                            // With a discount, dPayAfterDisount is recorded
                                            // instead of to_pay, and dDiscAmount is passed to
                                            // UpdateAccPayableOtherDebit for the same row ID.
                                            if (Disc > 0)
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(payment_date, ref_text, Math.Round(dPayAfterDisount, 2), isPaidInt, ischequeInt, iscashInt, iseftInt, Math.Round(left_over_payment, 2), id);
                                                FinancialDL.InsertCashDisbPaysLocal(DisbursementNumber, cons_number, Math.Round(dPayAfterDisount, 2));
                                                FinancialDLLinq.UpdateAccPayableOtherDebit(id, Math.Round(dDiscAmount, 2));
                                            }
                                            else
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(payment_date, ref_text, Math.Round(to_pay, 2), isPaidInt, ischequeInt, iscashInt, iseftInt, Math.Round(left_over_payment, 2), id);
                                                FinancialDL.InsertCashDisbPaysLocal(DisbursementNumber, cons_number, Math.Round(to_pay, 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Disc > 0)
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(payment_date, ref_text, Math.Round(dPayAfterDisount, 2), isPaidInt, ischequeInt, iscashInt, iseftInt, Math.Round(left_over_payment, 2), id);
                                                FinancialDL.InsertCashDisbPaysInt(DisbursementNumber, pur_order, Math.Round(dPayAfterDisount, 2));
                                                FinancialDLLinq.UpdateAccPayableOtherDebit(id, Math.Round(dDiscAmount, 2));
                                            }
                                            else
                                            {
                                                FinancialDLLinq.UpdateAccPayablePayments(payment_date, ref_text, Math.Round(to_pay, 2), isPaidInt, ischequeInt, iscashInt, iseftInt, Math.Round(left_over_payment, 2), id);
                                                FinancialDL.InsertCashDisbPaysInt(DisbursementNumber, pur_order, Math.Round(to_pay, 2));
                                            }
                                        }

                                        // The PO and GRV paid-in-full flags follow IsPaid. The
                                        // order is closed either way, and ageing is reduced by
                                        // to_pay, the amount before the per-row discount.
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullPO(pur_order, Convert.ToBoolean(isPaidInt));
                                        FinancialDLLinq.UpdateSupplierJournalPaidInFullGRV(grv_number, Convert.ToBoolean(isPaidInt));
                                        FinancialDLLinq.UpdateOrderClosed(pur_order);
                                        FinancialDLLinq.UpdateSupplierAgeing(SupplierNumber, Math.Round(to_pay, 2), "-", inv_date);
                                    }

                                    // Covers both branches above. A paid consignment invoice is
                                    // flagged, and a Payment consignment record for to_pay is
                                    // written under PaymentNumber even when the row is only part
                                    // paid.
                                    if (supplier_number.Contains("CONSINV"))
                                    {
                                        if (IsPaid)
                                        {
                                            Consignment.UpdateConsignmentInvoicePaid(pur_order);
                                        }

                                        Consignment.InsertConsignments(PaymentNumber, Consignment.DocType.Payment, "", 0, 0, Math.Round(to_pay, 2), "", SupplierNumber, "NONE", 0, pur_order);
                                    }

                                    // Draws the pool down by this row's allocation. Credit-type
                                    // rows leave it unchanged because their to_pay is 0.
                                    gross_total = Math.Round(gross_total, 2) - Math.Round(to_pay, 2);
                                }
                                else
                                {
                                    if (grv_number == "Not Available")
                                    {
                                        grv_number = "";
                                    }

                                    // Journal payment rows are recorded as fully paid for their
                                    // whole SupInvTotal, with no method flags and no left over.
                                    // Ageing is reduced by the same total, and no disbursement or
                                    // journal entry is written.
                                    FinancialDLLinq.UpdateAccPayablePayments(payment_date, ref_text, total, 1, 0, 0, 0, 0, id);
                                    FinancialDLLinq.UpdateSupplierAgeing(SupplierNumber, total, "-", inv_date);
                                }
                            }

                            if (!pmjp)
                            {
                                // Writes one disbursement header for the net payable, linking the
                                // two numbers. The discount entry, labelled with the percentage
                                // rounded to two places (e.g. "5% Discount"), is written before
                                // the payment entry, and both use the payment date.
                                FinancialDL.InsertCashDisb(DisbursementNumber, PaymentNumber, SupplierNumber, Math.Round(payable, 2), payment_date);

                                if (Disc > 0)
                                {
                                    FinancialDLLinq.InsertSupplierJournal(SupplierNumber, Math.Round(Disc, 2).ToString() + "% Discount", DisbursementNumber, Math.Round(TotalDiscount, 2), DisbursementNumber, payment_date, false, "Supplier Payment", "Discount", 0, melvinix.PubClass.PUserName);
                                }

                                FinancialDLLinq.InsertSupplierJournal(SupplierNumber, "Payment", DisbursementNumber, Math.Round(payable, 2), ref_text, payment_date, false, "Supplier Payment", bank_number, 0, melvinix.PubClass.PUserName);

                                // Pool numbers are marked used only here, after every row has been
                                // posted. An exception earlier leaves them unmarked.
                                NumberPool.SetAsUsedPoolNumber(PaymentPoolField, NumberPool.NumberType.DISBURSEMENT);
                                NumberPool.SetAsUsedPoolNumber(DisbPoolField, NumberPool.NumberType.CashDisbursement);

                                // Refreshes the supplier's ageing totals once, after all the
                                // per-row ageing reductions.
                                FinancialDLLinq.RefreshSupplierAgeing(SupplierNumber);

                                IsPaid = true;
                            }

                            XtraMessageBox.Show("Payment Processed", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Only the percentage is reset here. LoadSupplierInvoices then rebinds
                            // the grid so paid rows reflect their new state.
                            txtDiscount.Text = "0.00";

                            LoadSupplierInvoices(SupplierNumber);
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message.ToString(), "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("Please enter a Reference and/or a Bank Account for this payment!", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                XtraMessageBox.Show("Please select an invoice/s for  payment!", "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The radio index order maps to EFT, cash, cheque and JP. Any other index leaves PM
        /// unchanged.
        /// </summary>
        private void rgPaymentOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            var radioGroup = sender as DevExpress.XtraEditors.RadioGroup;
            if (radioGroup != null)
            {
                switch (radioGroup.SelectedIndex)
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
        /// The dialog is modal, so the reload starts only after it closes, and only if bgLoadData
        /// is idle.
        /// </summary>
        private void btnUpdateTDs_Click(object sender, EventArgs e)
        {
            frmUpdateSupplierTDs f = new frmUpdateSupplierTDs();
            f.SupplierNumber = this.SupplierNumber;

            f.ShowDialog();

            if (!bgLoadData.IsBusy)
            {
                pgpLoading.Visible = true;

                bgLoadData.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Re-rates the selected foreign invoices. SupInvTotal becomes InternationalCost times the
        /// new rate, and Balance is scaled by new rate over old rate. For example, a balance of
        /// 1,500 at 15.00 re-rated to 16.00 becomes 1,600. The rate is rounded to two places before
        /// use.
        /// </summary>
        private void btnAdjustExchRate_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to adjust the exchange rate?", "Exchange Rate", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                var get_rows = gvUPInvoices.GetSelectedRows();

                double new_exch_rate = Math.Round(Convert.ToDouble(txtAdjustExchRate.Text), 2);

                double old_balances = 0;
                double new_balances = 0;

                foreach (var irow in get_rows)
                {
                    double gross_total = 0;
                    double d_balance = 0;
                    double d_diff = 0;
                    double international_cost = 0;
                    double old_exch_rate = 0;

                    int id = (int)gvUPInvoices.GetRowCellValue(irow, "ID");
                    string pur_order = gvUPInvoices.GetRowCellValue(irow, "PONumber").ToString();

                    double total = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "SupInvTotal"));
                    d_balance = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "Balance"));
                    d_diff = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "OtherDebit"));
                    international_cost = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "InternationalCost"));
                    old_exch_rate = Convert.ToDouble(gvUPInvoices.GetRowCellValue(irow, "ExchRate"));

                    gross_total = international_cost * new_exch_rate;
                    double gross_balance = (d_balance / old_exch_rate) * new_exch_rate;

                    new_balances += gross_balance;
                    old_balances += d_balance;

                    // Each row gets its own data context. ExecuteCommand runs the updates at once
                    // and passes the {n} values as parameters, so the header and payable rows are
                    // changed outside any SubmitChanges.
                    using (MelvinixDataContext context = new MelvinixDataContext())
                    {
                        context.ExecuteCommand(@"Update OrderHeader set ExchRate  = {0} WHERE OrderNumber = {1}", new_exch_rate, pur_order);
                        context.ExecuteCommand(@"Update AccountsPayable set ExchRate  = {0}, Balance = {1}, SupInvTotal = {2}  WHERE ID = {3}", new_exch_rate, gross_balance, gross_total, id);
                    }
                }

                // The difference is old minus new, so it is negative when the rate rises: −100 in
                // the example above. It is posted as one "EXRA" journal entry for all selected
                // rows.
                double other_debit = old_balances - new_balances;

                FinancialDLLinq.InsertSupplierJournal(SupplierNumber, "Exch Rate Adjustment", "EXRA", Math.Round(other_debit, 2), "EXRA", DateTime.Now, false, "Exch Rate Adjustment", "ExchangeRate", 0, melvinix.PubClass.PUserName);

                LoadSupplierInvoices(SupplierNumber);
            }
        }


        private void btnAnaliseBalances_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// EndEdit commits the grid's pending cell edit to the bound item, so a DoCCV box ticked
        /// just before the click is included. The flagged items are handed to a new, non-modal CCV
        /// form.
        /// </summary>
        private void btnCreateCCV_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to create a new CCV?", "CCV", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                bsGRVListItem.EndEdit();

                GRVCCVItems = new List<Classes.clsSupplierPayments.GRVListItem>();
                GRVCCVItems = bsGRVListItem.List.OfType<Classes.clsSupplierPayments.GRVListItem>().Where(x => x.DoCCV).ToList();

                frmCCVN frmCCVN = new frmCCVN();
                frmCCVN.GRVCCVItems = GRVCCVItems;
                frmCCVN.IsFromSupplierPayments = true;
                frmCCVN.IsFromSupplier = true;
                frmCCVN.SupplierNumber = SupplierNumber;
                frmCCVN.IsNewCCV = true;

                frmCCVN.Show();
            }
        }

        private void btnCreatePO_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to create a new purchase order?", "PO", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Commits the pending edit so a just-ticked DoPO box counts. The flagged items go
                // to a new, non-modal purchase order form for this supplier.
                bsGRVListItem.EndEdit();

                GRVPOItems = new List<Classes.clsSupplierPayments.GRVListItem>();
                GRVPOItems = bsGRVListItem.List.OfType<Classes.clsSupplierPayments.GRVListItem>().Where(x => x.DoPO).ToList();

                frmPurchaseOrders frmPurchaseOrders = new frmPurchaseOrders();
                frmPurchaseOrders.GRVPOItems = GRVPOItems;
                frmPurchaseOrders.IsFromSupplierPayments = true;
                frmPurchaseOrders.IsFromSupplier = true;
                frmPurchaseOrders.SupplierNumber = SupplierNumber;
                frmPurchaseOrders.IsNewPO = true;

                frmPurchaseOrders.Show();
            }
        }
        #endregion
    }
}
