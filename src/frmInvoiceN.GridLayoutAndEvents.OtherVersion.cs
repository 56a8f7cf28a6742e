/*
 * Drives the invoice form's status display, its line-item, serial and costing grids, invoice-wide
 * discount entry, the currency view switch, the loyalty-discount popup menu and the deposit
 * dialog. SetStatus reads the invoice header together with the TransClosed, IsSaved, IsNewInvoice
 * and payment flags to set labels, the grid's read-only state and which control of each combo/text
 * pair is shown. Grid handlers keep form fields such as SelectedRow, CellChanging, ByQty and
 * ChangedByLocal current, and the costing summary accumulates into shared total fields between its
 * Start and Finalize passes. Discounts are written straight onto the InvoiceLine objects in
 * bsInvoiceLine, and the costing tab rebuilds bsCostingList from those lines each time it is
 * opened. The late loyalty path saves the line, posts an accrual transaction and then reloads the
 * invoice.
 */
using MelvinixAccount;
using MelvinixAccountHistory.Classes;
using MelvinixAccountHistoryUI.Classes;
using MelvinixAccountHistoryUI.Classes.DataLayer;
using MelvinixChatBot;
using MelvinixControls;
using MiraLin.Classes;
using MiraLin.Classes.InvoiceClass;
using MiraLin.Classes.SerialHandling;
using MelvinixDashboards.Classes;
using MelvinixDataLib;
using MelvinixDMS;
using MelvinixFAC;
using MelvinixFAC.Classes;
using MelvinixFATracking;
using MelvinixFATrackingClasses.Classes.DataLayerLookups;
using MelvinixFATrackingClasses.Classes.FASerials;
using MelvinixFATrackingClasses.Classes.FATrackingClasses;
using MelvinixGC;
using MelvinixInterBranch;
using MelvinixInvMan;
using MelvinixJC;
using MelvinixLabel;
using MelvinixLayBy;
using MelvinixLegallyArmed;
using MelvinixLEeComm;
using MelvinixMyBonus;
using MelvinixPrinting;
using MelvinixReports;
using MelvinixRifleSure;
using MelvinixTasks;
using MelvinixTransfers;
using MelvinixUISets;
using MelvinixVouchers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        private void SetStatus()
        {
            //Check if this is a Wholesale or Retial Invoice
            lblRetail.Visible = true;
            lblOpen.Visible = true;
            lblRetail.Text = IVH.IsWholesale ? "WHOLESALE" : "RETAIL";

            //Check Transactio Status
            InvSt = (InvStatus)((IVH.Cancelled == true) ? InvStatus.Cancelled : TransClosed ? InvStatus.Closed : InvStatus.Open);
            //Based on status change Labels
            switch (InvSt)
            {
                // InvSt is set just above with a fixed precedence: Cancelled wins over everything,
                // then TransClosed gives Closed, and anything else is Open, so a cancelled invoice
                // that is also closed shows CANCELLED.
                case InvStatus.Open:
                    lblOpen.Text = "OPEN";
                    lblOpen.Appearance.ForeColor = Color.Maroon;
                    break;

                case InvStatus.Closed:
                    lblOpen.Text = "CLOSED";
                    lblOpen.Appearance.ForeColor = Color.DarkGreen;
                    break;

                case InvStatus.Cancelled:
                    lblOpen.Text = "CANCELLED";
                    lblOpen.Appearance.ForeColor = Color.DarkGreen;
                    break;
            }
            //Set the Listing Grid to read only if it IT IS a closed Transaction
            gVLineItems.OptionsBehavior.ReadOnly = IsNewInvoice || !TransClosed ? false : true;
            // The grid is editable for a new invoice or any invoice not yet closed. The delete
            // column is hidden for a saved closed invoice, shown for a saved open one, and
            // otherwise shown only when IsNewInvoice is set; for example TransClosed true, IsSaved
            // false and IsNewInvoice false gives hidden.
            colDelete.Visible = TransClosed && IsSaved ? false : !TransClosed && IsSaved ? true : IsNewInvoice ? true : false;

            // Each payment mode shows either the editable combo or the read-only text box, never
            // both. The combo is offered only when PaymentOverride is on, and for cash also only
            // for an account customer. Index 0 is Cash and 1 is Account. Any other PT value leaves
            // these controls as they were.
            switch (PT)
            {
                case PaymentType.Cash:
                    if (AccountCust && melvinix.PubClass.PaymentOverride)
                    {
                        cmbPaymentType.SelectedIndex = 0;
                        cmbPaymentType.Visible = true;
                        txtPaymentType.Text = "Cash";
                        txtPaymentType.Visible = false;
                    }
                    else
                    {
                        cmbPaymentType.SelectedIndex = 0;
                        cmbPaymentType.Visible = false;
                        txtPaymentType.Text = "Cash";
                        txtPaymentType.Visible = true;
                    }
                    break;

                case PaymentType.Account:
                    if (!melvinix.PubClass.PaymentOverride)
                    {
                        cmbPaymentType.SelectedIndex = 1;
                        cmbPaymentType.Visible = false;
                        txtPaymentType.Text = "Account";
                        txtPaymentType.Visible = true;
                    }
                    else if (melvinix.PubClass.PaymentOverride == true)
                    {
                        {
                            cmbPaymentType.SelectedIndex = 1;
                            cmbPaymentType.Visible = true;
                            txtPaymentType.Text = "Account";
                            txtPaymentType.Visible = false;
                        }
                    }
                    break;
            }

            // The same pairing applies to the salesman: the combo is shown only when a change is
            // allowed, otherwise the text box that cmbSalesman_Closed keeps in step.
            if (!AllowSalesPersonChange)
            {
                cmbSalesman.Visible = false;
                txtSalesman.Visible = true;
            }
            else if (AllowSalesPersonChange == true)
            {
                cmbSalesman.Visible = true;
                txtSalesman.Visible = false;
            }
        }
        private void gridVSerial_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                // Collects the FARegID of every serial bound to the invoice so one count can tell
                // whether any of them is still waiting for dispatch. The count runs again on every
                // unbound cell request the grid makes.
                List<int> SerialRegIDs = bsInvoiceSerials.List.OfType<InvoiceSerial>().Select(x => x.FARegID).ToList();
                int Dispatches = db.FIREARMSALLs.Count(x => SerialRegIDs.Contains(x.ID) && x.Dispatched == false);
                if (e.Column.FieldName == "colDispatch" && e.IsGetData)
                {
                    // Only the colDispatch cell fetch reads that row's own Dispatched flag into
                    // FADispatched. If no record matches, or the flag is null, .Value throws and
                    // the catch ends the handler before the labels below are updated.
                    int FARegID = ((InvoiceSerial)e.Row).FARegID;
                    FADispatched = db.FIREARMSALLs.Where(x => x.ID == FARegID).Select(x => x.Dispatched).FirstOrDefault().Value;
                }

                // With at least one undispatched item, the dispatched label is shown, Dispatch All
                // is offered only on wholesale invoices and the customer-info print button is
                // hidden. Once all are dispatched, the reverse applies.
                if (Dispatches > 0)
                {
                    lblDispatched.Visible = true;
                    btnDispatchAll.Visible = IVH.IsWholesale ? true : false;
                    btnPrintSerCustInfo.Visible = false;
                }
                else
                {
                    lblDispatched.Visible = false;
                    btnDispatchAll.Visible = false;
                    btnPrintSerCustInfo.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }
        private void gridVSerial_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The editor is shared by all serial rows, so the focused row's Dispatch is refused
            // here once its item is dispatched.
            if (gridVSerial.FocusedColumn.FieldName == "colDispatch")
            {
                int FARegID = ((InvoiceSerial)gridVSerial.GetFocusedRow()).FARegID;
                // Any is false when no record has this ID, so the editor still opens for an
                // unknown registration.
                e.Cancel = db.FIREARMSALLs.Any(x => x.ID == FARegID && x.Dispatched == true);
            }
        }
        private void gridVSerial_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // SelectedRow is updated by focus change, cell click and row click alike, so it holds
            // the handle of whichever row was last touched by any of the three.
            SelectedRow = e.FocusedRowHandle;
        }
        private void gridVSerial_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
        private void gridVSerial_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
        private void bgwSendFATriggerMail_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; whatever SendTriggerMail returns becomes e.Result for the
            // completion handler.
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = SendTriggerMail(worker, e);
        }
        private long SendTriggerMail(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;
            // Cancellation is checked once, before sending. A cancel requested after the mail has
            // started does not stop it.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    clsFATriggerMail.SendTriggerMail(sCustomerNumber, "", "");
                }
                catch (Exception)
                {

                    // The rethrow lets BackgroundWorker capture the exception and report it
                    // through RunWorkerCompleted's e.Error instead of ending the send silently.
                    throw;
                }
            }
            // result is never reassigned, so the worker's result stays 0 whether the mail is sent
            // or cancelled.
            return result;
        }
        private void bgwSendFATriggerMail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after completion, cancellation or error alike, so btnClose is re-enabled in all
            // three cases.
            btnClose.Enabled = true;
        }
        private bool GetDeposit()
        {
            bool res = false;
            // Opens a modal payment dialog set up as a deposit against this invoice, passing on
            // any credit-exchange details the form holds.
            frmPaymentC Payment = new frmPaymentC();
            Payment.PaymentFrom = clsPaymentProcessing.PaymentFrom.Invoice;
            //Credit Exchange
            Payment.IsCreditExchange = IsCreditExchange;
            Payment.CreditExchangeInvoiceNumber = CreditExchangeInvoiceNumber;
            Payment.CreditExchangeInvoicePaymentMethod = CreditExchangeInvoicePaymentMethod;
            Payment.CreditExchangeNumber = CreditExchangeNumber;
            //End Credit Exchange
            Payment.InvoiceNumber = IVH.InvoiceNumber;
            Payment.CustomerNumber = IVH.CustomerNumber;
            // Maps the header's payment-type text to the dialog's enum. Any value other than
            // "Cash", "Account" or "Terms", including null, falls back to Cash.
            Payment.InvoicePaymentType = IVH.PaymentType == "Cash" ? clsPaymentProcessing.InvoiceTypePayment.Cash : IVH.PaymentType == "Account" ? clsPaymentProcessing.InvoiceTypePayment.Account : IVH.PaymentType == "Terms" ? clsPaymentProcessing.InvoiceTypePayment.Terms : clsPaymentProcessing.InvoiceTypePayment.Cash;
            Payment.PType = clsPaymentProcessing.PaymentTypePayment.AccPayment;
            Payment.IsDeposit = true;
            Payment.RequiredDeposit = RequiredDeposit;
            Payment.ShowDialog();
            // The paid amount is read before Dispose because the dialog object is not used after
            // that.
            double DepR = Payment.RequiredDepositPaid;
            Payment.Dispose();
            // A payment equal to the requirement counts as met: with RequiredDeposit 500, a paid
            // amount of 500 returns true and 499.99 returns false.
            if (DepR >= RequiredDeposit)
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }
        private void EnsurePreviewShowBeakForm()
        {
            // Returns early while the flyout is already showing, so a second click does not reopen
            // or move the beak form.
            if (this.flyoutPanel.FlyoutPanelState.IsActive)
                return;
            this.flyoutPanel.ShowBeakForm(GetPreviewHotPoint());
        }
        private void EnsurePrintShowBeakForm()
        {
            if (this.flyoutPanel.FlyoutPanelState.IsActive)
                return;
            this.flyoutPanel.ShowBeakForm(GetPrintHotPoint());
        }
        private void EnsureEMailShowBeakForm()
        {
            if (this.flyoutPanel.FlyoutPanelState.IsActive)
                return;
            this.flyoutPanel.ShowBeakForm(GetEMailHotPoint());
        }
        private Point GetPreviewHotPoint()
        {
            // The hot point is the top centre of the button, converted to screen coordinates for
            // the beak form; an 80-pixel-wide button gives (40, 0) before conversion.
            Point point = new Point(btnPreview.Width / 2, 0);
            return btnPreview.PointToScreen(point);
        }
        private Point GetPrintHotPoint()
        {
            Point point = new Point(btnPrint.Width / 2, 0);
            return btnPrint.PointToScreen(point);
        }
        private Point GetEMailHotPoint()
        {
            Point point = new Point(btnMail.Width / 2, 0);
            return btnMail.PointToScreen(point);
        }
        private void txtDiscountPerc_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on key value 13, the Enter key, so typing digits does not apply a discount
            // on every keystroke.
            if (e.KeyValue == 13)
            {
                try
                {
                    // An invoice-wide discount cannot be combined with any loyalty-discounted
                    // line. In that case the box is reset to 0.00 and no line changes.
                    List<InvoiceLine> tilList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
                    //Check if Loyalty Discounts has been selected on the line items if it has cancel
                    if (tilList.Any(x => x.IsLoyaltyDiscount == true))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are items that has a Special Loyalty Discount selected. Invoice Discount not allowed unless you clear all Loyalty Discounts ", "Discount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtDiscountPerc.Text = ((double)0).ToString("N2");
                    }
                    else
                    {
                        double disc = Convert.ToDouble(txtDiscountPerc.Text);
                        // Entries above iInvoiceMax are capped: with a maximum of 10, typing 15
                        // applies 10 and rewrites the box as 10.00.
                        if (disc > iInvoiceMax)
                        {
                            disc = iInvoiceMax;
                            txtDiscountPerc.Text = iInvoiceMax.ToString("N2");
                        }
                        // On a closed, non-new invoice the capped text stays in the box, but no
                        // line or header value is changed.
                        if (IsNewInvoice || !TransClosed)
                        {
                            List<InvoiceLine> ilList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

                            foreach (InvoiceLine item in ilList)
                            {
                                item.Discount = disc;
                            }
                            // The lines are changed directly on the bound objects, so the grid is
                            // refreshed to redraw their discounted totals.
                            gVLineItems.RefreshData();

                            IVH.DiscountPerc = disc;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        private void txtIntDiscPerc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    // Mirrors the local discount box for the international view, with the same
                    // loyalty check, cap and open-invoice condition. It writes the same Discount
                    // and DiscountPerc fields, so whichever box is confirmed last wins.
                    List<InvoiceLine> tilList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
                    //Check if Loyalty Discounts has been selected on the line items if it has cancel
                    if (tilList.Any(x => x.IsLoyaltyDiscount == true))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are items that has a Special Loyalty Discount selected. Invoice Discount not allowed unless you clear all Loyalty Discounts ", "Discount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtIntDiscPerc.Text = ((double)0).ToString("N2");
                    }
                    else
                    {
                        double disc = Convert.ToDouble(txtIntDiscPerc.Text);
                        if (disc > iInvoiceMax)
                        {
                            disc = iInvoiceMax;
                            txtIntDiscPerc.Text = iInvoiceMax.ToString("N2");
                        }
                        if (IsNewInvoice || !TransClosed)
                        {
                            List<InvoiceLine> ilList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

                            foreach (InvoiceLine item in ilList)
                            {
                                item.Discount = disc;
                            }
                            gVLineItems.RefreshData();

                            IVH.DiscountPerc = disc;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The handler matches on the tab page's caption text, so renaming a tab stops its
            // branch from running.
            switch (xtraTabControl1.SelectedTabPage.Text)
            {
                case "Line Items":
                    break;

                case "Serial Numbers":
                    // With no serials, all three dispatch controls are hidden. With any serials,
                    // all three are shown, and the unbound-column handler later narrows them by
                    // dispatch state.
                    List<InvoiceSerial> seriallist = bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList();
                    if (seriallist.Count == 0)
                    {
                        lblDispatched.Visible = false;
                        btnDispatchAll.Visible = false;
                        btnPrintSerCustInfo.Visible = false;
                    }
                    else
                    {
                        lblDispatched.Visible = true;
                        btnDispatchAll.Visible = true;
                        btnPrintSerCustInfo.Visible = true;
                    }
                    break;

                case "Costing":
                    List<CostingList> clList = new List<CostingList>();
                    // Costing is rebuilt from the current line items each time the tab is opened,
                    // so edits made on the line-items tab show up here.
                    bsCostingList.Clear();
                    List<InvoiceLine> ilList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

                    // For tax-inclusive retail lines with a positive TAX, the line total is
                    // divided by one plus the tax rate so selling excludes tax; wholesale and
                    // tax-exclusive totals are used as they are. For example, a selling total of
                    // 100 and 2 units at a cost of 40 give a cost of 80, GP 20, GPP 20 (20/100)
                    // and MUP 25 (20/80).
                    foreach (InvoiceLine invLine in ilList)
                    {
                        //Foreach invoice line add a costing item
                        CostingList cl = new CostingList();
                        //Get Itemcode
                        cl.Itemcode = invLine.PartNumber;
                        //Description
                        cl.Description = invLine.Description;
                        //Total Selling always relates to the Selling for the invoiced line
                        cl.TotalSelling = (IVH.IsWholesale || TaxInclusiveRetail == false) ? (double)invLine.Discounted_Total : invLine.TAX > 0 ? ((double)invLine.Discounted_Total / (((invLine.TAX / 100) + 1))) : ((double)invLine.Discounted_Total);
                        //TotalCost relates to the Landed Cost of an item
                        cl.TotalCost = (double)invLine.Quantity * (double)invLine.CostPrice;
                        //GrossProft
                        cl.GP = cl.TotalSelling - cl.TotalCost;
                        //GrossProfit Percentage
                        cl.GPP = Math.Round(((cl.TotalSelling - cl.TotalCost) / cl.TotalSelling) * 100, 2);
                        //Mark Up Percentage
                        cl.MUP = Math.Round(((cl.TotalSelling - cl.TotalCost) / cl.TotalCost) * 100, 2);
                        //Add to List
                        clList.Add(cl);
                    }

                    // The new list replaces the data source only after the loop, so the grid binds
                    // once to the finished set.
                    bsCostingList.DataSource = clList;
                    break;

                default:
                    break;
            }
        }
        private void cmbSalesman_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Keeps the read-only salesman box matching the combo choice, since SetStatus can swap
            // which of the two is visible.
            txtSalesman.Text = cmbSalesman.Text;
        }
        private void tsTAX_Toggled(object sender, EventArgs e)
        {
        }
        private void tgSwitchCurrency_Toggled(object sender, EventArgs e)
        {
            // Off shows the international price columns and on shows the local ones. Every price
            // column is first hidden with -1 so the new indexes 4 to 8 are laid out from a clean
            // order, with quantity kept at 3.
            if (tgSwitchCurrency.IsOn == false)
            {
                colQuantity.Visible = true;
                colQuantity.VisibleIndex = 3;
                colUnitPrice.VisibleIndex = -1;
                colIntUnitPrice.VisibleIndex = -1;
                colTotal.VisibleIndex = -1;
                colIntTotal.VisibleIndex = -1;
                colDiscount.VisibleIndex = -1;
                colDiscounted_Total.VisibleIndex = -1;
                colIntDiscountedTotal.VisibleIndex = -1;
                colTAX.VisibleIndex = -1;

                colIntUnitPrice.VisibleIndex = 4;
                colIntTotal.VisibleIndex = 5;
                colDiscount.VisibleIndex = 6;
                colIntDiscountedTotal.VisibleIndex = 7;
                colTAX.VisibleIndex = 8;

                grpInternational.Visible = true;
                grpLocal.Visible = false;
                grpCurrency.Visible = true;
                chkAddress2.Visible = false;
                // The off label shows the invoice's own currency code, and ChangedByLocal records
                // which view is now active.
                tgSwitchCurrency.Properties.OffText = IVH.Currency;
                ChangedByLocal = false;
            }
            else if (tgSwitchCurrency.IsOn == true)
            {
                colQuantity.Visible = true;
                colQuantity.VisibleIndex = 3;
                colUnitPrice.VisibleIndex = -1;
                colIntUnitPrice.VisibleIndex = -1;
                colTotal.VisibleIndex = -1;
                colIntTotal.VisibleIndex = -1;
                colDiscount.VisibleIndex = -1;
                colDiscounted_Total.VisibleIndex = -1;
                colIntDiscountedTotal.VisibleIndex = -1;
                colTAX.VisibleIndex = -1;

                colUnitPrice.VisibleIndex = 4;
                colTotal.VisibleIndex = 5;
                colDiscount.VisibleIndex = 6;
                colDiscounted_Total.VisibleIndex = 7;
                colTAX.VisibleIndex = 8;

                grpInternational.Visible = false;
                grpLocal.Visible = true;
                grpCurrency.Visible = true;
                chkAddress2.Visible = false;
                tgSwitchCurrency.Properties.OnText = "R";
                ChangedByLocal = true;
            }
        }
        private void gVLineItems_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Records the handle of the column being edited in CellChanging.
            CellChanging = e.Column.ColumnHandle;
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;
            if (rg != null)
            {
                // Index 0 sets ByQty and index 1 clears it. Any other index, such as -1 when
                // nothing is selected, leaves ByQty as it was.
                switch (rg.SelectedIndex)
                {
                    case 0:
                        ByQty = true;
                        break;

                    case 1:
                        ByQty = false;
                        break;
                }
            }
        }
        private void gvCosting_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            GridView view = sender as GridView;
            // The summary item's Tag holds the group number, so each footer summary chooses its
            // formula from its own tag.
            Summary_Group SGroup = (Summary_Group)Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            // Start clears all four shared totals before any rows are added.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                TotalCost = 0;
                TotalSelling = 0;
                TotalCostM = 0;
                TotalSellingM = 0;
            }
            // Each row adds its selling and cost values to the totals of its tagged group only.
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (SGroup)
                {
                    case Summary_Group.GroupA:
                        TotalSelling = TotalSelling + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalSelling"));
                        TotalCost = TotalCost + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalCost"));
                        break;

                    case Summary_Group.GroupM:
                        TotalSellingM = TotalSellingM + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalSelling"));
                        TotalCostM = TotalCostM + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalCost"));
                        break;
                }
            }
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (SGroup)
                {
                    case Summary_Group.GroupA:
                        // Group A gives gross profit as a percentage of selling. For rows of
                        // 100/80 and 50/30, the result is (150 - 110) / 150 × 100 = 26.67.
                        e.TotalValue = Math.Round(((TotalSelling - TotalCost) / TotalSelling) * 100, 2);
                        break;
                    case Summary_Group.GroupM:
                        // Group M gives markup as a percentage of cost. The same rows give 40 /
                        // 110 × 100 = 36.36.
                        e.TotalValue = Math.Round(((TotalSellingM - TotalCostM) / TotalCostM) * 100, 2);
                        break;
                }
            }
        }
        private void gVLineItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only a right-click that lands on a data cell opens the loyalty menu. Clicks on
                // headers or empty space are ignored.
                GridHitInfo info = gVLineItems.CalcHitInfo(e.Location);

                if (info.HitTest == GridHitTest.RowCell)
                {
                    // Works on the binding source's current line, not on the row found by the hit
                    // test.
                    InvoiceLine invl = (InvoiceLine)bsInvoiceLine.Current;
                    // The menu is offered only when MyBonusM is enabled and iInvoiceDiscount is
                    // set. The checks then run in order, and the first failure shows its message
                    // and stops: no loyalty card, an existing line discount, then a promotion
                    // item.
                    if (melvinix.PubClass.MyBonusM && iInvoiceDiscount)
                    {
                        if (!Customers.CustomerHasLoyaltyCard(IVH.CustomerNumber))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Client does not have a valid Loyalty number. Please check client's Loyalty satus.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else if (invl.Discount > 0)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("There is already discount given for this item. Loyalty discount is therefore not allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else if (invl.IsPromotion == true)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("This item is on promotion. Loyalty discount is therefore not allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Give is shown on a new or still-open invoice whose line has no loyalty
                        // discount yet. View is shown once a line has one, and Remove only while
                        // the invoice is still new. Late discount is limited to closed invoices,
                        // lines without a loyalty discount, and users who have both IsMaster and
                        // Accounting.
                        bbtnGiveLoyaltyDiscount.Visibility = IsNewInvoice && !invl.IsPromotion && !invl.IsLoyaltyDiscount ? BarItemVisibility.Always : !IVH.TransactionClosed && !invl.IsPromotion && !invl.IsLoyaltyDiscount ? BarItemVisibility.Always : BarItemVisibility.Never;
                        bbtnViewLoyalty.Visibility = !invl.IsPromotion && invl.IsLoyaltyDiscount ? BarItemVisibility.Always : BarItemVisibility.Never;
                        bbtnRemoveLoyalty.Visibility = IsNewInvoice && !invl.IsPromotion && invl.IsLoyaltyDiscount ? BarItemVisibility.Always : BarItemVisibility.Never;
                        bbtnLateLoyaltyDiscount.Visibility = IVH.TransactionClosed && !invl.IsPromotion && !invl.IsLoyaltyDiscount && melvinix.PubClass.IsMaster && melvinix.PubClass.Accounting ? BarItemVisibility.Always : BarItemVisibility.Never;

                        // MousePosition is in screen coordinates, which places the popup at the
                        // cursor.
                        pumGiveLoyaltyDiscount.ShowPopup(MousePosition);
                    }
                }
            }
        }
        private void bbtnLateLoyaltyDiscount_ItemClick(object sender, ItemClickEventArgs e)
        {
            InvoiceLine invl = (InvoiceLine)bsInvoiceLine.Current;

            // Opens the special discount dialog as a new, editable entry for the current line,
            // capped by the same iInvoiceMax as the invoice-wide discount.
            frmSpecialDiscount f = new frmSpecialDiscount();
            f.INVLine = invl;
            f.IsViewOnly = false;
            f.InvoiceNumber = IVH.InvoiceNumber;
            f.CustomerNumber = IVH.CustomerNumber;
            f.LoyaltyCardNumber = LoyaltyCardNumber;
            f.iInvoiceMax = iInvoiceMax;
            f.IsNew = true;
            f.ShowDialog();

            if (f.DialogResult == DialogResult.OK)
            {
                // Only an OK result marks the line as loyalty-discounted and stores the amount
                // from the dialog. Cancelling leaves the line unchanged.
                invl.AccrualPomotionId = "WGIF";
                invl.IsLoyaltyDiscount = true;
                invl.LoyaltyDiscountAmount = f.DiscountAmount;

                // EndEdit commits pending binding-source edits to the line object before
                // SubmitChanges runs.
                bsInvoiceLine.EndEdit();
                db.SubmitChanges();

                // The card number is fetched again and passed through CleanNumber before the
                // accrual is created; the dialog received the value held before this refresh.
                LoyaltyCardNumber = General.CleanNumber(Customers.GetLoyaltyCardNumber(IVH.CustomerNumber));

                List<InvoiceLine> InvLines = new List<InvoiceLine>();
                InvLines.Add(invl);

                Comm = MelvinixMyBonus.clsLoadTransaction.Community.None;
                // The accrual is built from a single-line list holding only this line, under the
                // invoice number with "6" appended as text.
                string[] res = MelvinixMyBonus.clsLoadTransaction.CreateAccrualTransactionFromInvoiceLoyaltyDiscount(InvoiceNumber + "6", IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, InvLines);

                // Reloads the invoice so the grids and totals reflect the saved discount.
                ExistingInvoice(InvoiceNumber);
            }
            // The dialog is disposed whether or not it returned OK.
            f.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose; base.Dispose runs
            // in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
