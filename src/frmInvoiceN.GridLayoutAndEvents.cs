/*
 * Lays out the invoice screen's line-item grid and status panel and handles the smaller events
 * around them. SetUpGrid orders the columns for a foreign-currency invoice (IVH.IsInternational)
 * or a local one, and inserts colour and size columns when aliases are enabled. It then locks or
 * unlocks editing from TransClosed, IsNewInvoice and IsSaved and picks tax-inclusive or
 * tax-exclusive captions; tgSwitchCurrency_Toggled later re-lays the same columns. SetStatus
 * derives InvSt and chooses between editable combos and read-only text for payment type and
 * salesman. The invoice-discount keys push one percentage to every line and to IVH, and the
 * Costing tab rebuilds a cost and margin list that gvCosting_CustomSummaryCalculate totals.
 * Several handlers share form state such as IVH, TransClosed, SelectedRow and PriceBeforeOverride.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using EASendMail;
using MelvinixAccount;
using MiraLin.Classes;
using MelvinixDataLib;
using MelvinixDMS;
using MelvinixGC;
using MelvinixPrinting;
using MelvinixSMS.Classes;
using Microsoft.VisualBasic;
using Ninject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Net.Mail;
using System.Transactions;
using System.Windows.Forms;
using static MiraLin.Classes.InvoiceClass;
using System.Net.Http;
using Newtonsoft.Json;

#pragma warning disable IDE1006 // Naming Styles

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm
    {
        /// <summary>
        /// Sets up the grid.
        /// </summary>
        private void SetUpGrid()
        {
            // Foreign-currency invoices show the Int* price and total columns, and local invoices
            // show the local price columns plus colUnitQty and colPriceByUnit. Both branches lay
            // out quantity, colour and size the same way.
            if (IVH.IsInternational.GetValueOrDefault())
            {
                this.colQuantity.Visible = true;

                // With aliases enabled, colour and size take positions 3 and 4 and quantity moves
                // to 5. Every later column then sits two places further right, so colIntUnitPrice
                // goes to 6 instead of 4.
                if (InventoryDLLINQ.IsAliasesEnabled())
                {
                    this.colColour.Visible = true;
                    this.colSize.Visible = true;
                    this.colColour.VisibleIndex = 3;
                    this.colSize.VisibleIndex = 4;
                    this.colQuantity.VisibleIndex = 5;
                }
                else
                {
                    this.colColour.Visible = false;
                    this.colSize.Visible = false;
                    this.colQuantity.VisibleIndex = 3;
                }

                // Every price column is first taken out with VisibleIndex -1. The indexes set
                // below then build a fresh order from whatever layout was showing before, instead
                // of shifting columns that are still placed.
                this.colUnitPrice.VisibleIndex = -1;
                this.colIntUnitPrice.VisibleIndex = -1;
                this.colTotal.VisibleIndex = -1;
                this.colIntTotal.VisibleIndex = -1;
                this.colDiscount.VisibleIndex = -1;
                this.colDiscounted_Total.VisibleIndex = -1;
                this.colIntDiscountedTotal.VisibleIndex = -1;
                this.colTAX.VisibleIndex = -1;

                // Positions follow straight after quantity: 6 to 10 after quantity at 5, or 4 to 8
                // after quantity at 3.
                if (InventoryDLLINQ.IsAliasesEnabled())
                {
                    this.colIntUnitPrice.VisibleIndex = 6;
                    this.colIntTotal.VisibleIndex = 7;
                    this.colDiscount.VisibleIndex = 8;
                    this.colIntDiscountedTotal.VisibleIndex = 9;
                    this.colTAX.VisibleIndex = 10;
                }
                else
                {
                    this.colIntUnitPrice.VisibleIndex = 4;
                    this.colIntTotal.VisibleIndex = 5;
                    this.colDiscount.VisibleIndex = 6;
                    this.colIntDiscountedTotal.VisibleIndex = 7;
                    this.colTAX.VisibleIndex = 8;
                }

                this.grpInternational.Visible = true;
                this.grpLocal.Visible = false;
                this.grpCurrency.Visible = true;
                this.chkAddress2.Visible = false;

                // The off side of the currency toggle carries the invoice's currency code, the
                // same label tgSwitchCurrency_Toggled sets when the toggle is switched back off.
                this.tgSwitchCurrency.Properties.OffText = IVH.Currency;
            }
            else
            {
                this.colQuantity.Visible = true;

                if (InventoryDLLINQ.IsAliasesEnabled())
                {
                    this.colColour.Visible = true;
                    this.colSize.Visible = true;
                    this.colColour.VisibleIndex = 3;
                    this.colSize.VisibleIndex = 4;
                    this.colQuantity.VisibleIndex = 5;
                }
                else
                {
                    this.colColour.Visible = false;
                    this.colSize.Visible = false;
                    this.colQuantity.VisibleIndex = 3;
                }

                this.colUnitPrice.VisibleIndex = -1;
                this.colIntUnitPrice.VisibleIndex = -1;
                this.colTotal.VisibleIndex = -1;
                this.colIntTotal.VisibleIndex = -1;
                this.colDiscount.VisibleIndex = -1;
                this.colDiscounted_Total.VisibleIndex = -1;
                this.colIntDiscountedTotal.VisibleIndex = -1;
                this.colTAX.VisibleIndex = -1;

                // colUnitQty and colPriceByUnit sit between unit price and total, so total,
                // discount, discounted total and TAX each land two places further right than in
                // the foreign layout.
                if (InventoryDLLINQ.IsAliasesEnabled())
                {
                    this.colUnitPrice.VisibleIndex = 6;
                    this.colUnitQty.VisibleIndex = 7;
                    this.colPriceByUnit.VisibleIndex = 8;
                    this.colTotal.VisibleIndex = 9;
                    this.colDiscount.VisibleIndex = 10;
                    this.colDiscounted_Total.VisibleIndex = 11;
                    this.colTAX.VisibleIndex = 12;
                }
                else
                {
                    this.colUnitPrice.VisibleIndex = 4;
                    this.colUnitQty.VisibleIndex = 5;
                    this.colPriceByUnit.VisibleIndex = 6;
                    this.colTotal.VisibleIndex = 7;
                    this.colDiscount.VisibleIndex = 8;
                    this.colDiscounted_Total.VisibleIndex = 9;
                    this.colTAX.VisibleIndex = 10;
                }

                this.grpInternational.Visible = false;
                this.grpLocal.Visible = true;
                this.grpCurrency.Visible = false;
            }

            // An existing invoice that is closed has its description, quantity, price, total and
            // discount columns locked. A new invoice is never locked here, even if TransClosed is
            // set.
            if (TransClosed && !IsNewInvoice)
            {
                this.colDescription.OptionsColumn.AllowEdit = false;
                this.colQuantity.OptionsColumn.AllowEdit = false;
                this.colUnitPrice.OptionsColumn.AllowEdit = false;
                this.colUnitQty.OptionsColumn.AllowEdit = false;
                this.colPriceByUnit.OptionsColumn.AllowEdit = false;
                this.colTotal.OptionsColumn.AllowEdit = false;
                this.colDiscounted_Total.OptionsColumn.AllowEdit = false;
                this.colIntUnitPrice.OptionsColumn.AllowEdit = false;
                this.colIntTotal.OptionsColumn.AllowEdit = false;
                this.colIntDiscountedTotal.OptionsColumn.AllowEdit = false;
                this.colDiscount.OptionsColumn.AllowEdit = false;
            }

            // A saved invoice that is still open is unlocked. When neither condition holds, as on
            // a new unsaved invoice, the columns keep the AllowEdit state they already had.
            if (!TransClosed && IsSaved)
            {
                this.colDescription.OptionsColumn.AllowEdit = true;
                this.colQuantity.OptionsColumn.AllowEdit = true;
                this.colUnitPrice.OptionsColumn.AllowEdit = true;
                this.colUnitQty.OptionsColumn.AllowEdit = true;
                this.colPriceByUnit.OptionsColumn.AllowEdit = true;
                this.colTotal.OptionsColumn.AllowEdit = true;
                this.colDiscounted_Total.OptionsColumn.AllowEdit = true;
                this.colIntUnitPrice.OptionsColumn.AllowEdit = true;
                this.colIntTotal.OptionsColumn.AllowEdit = true;
                this.colIntDiscountedTotal.OptionsColumn.AllowEdit = true;
                this.colDiscount.OptionsColumn.AllowEdit = true;
            }

            // Captions read "Incl" only for a retail invoice with TaxInclusiveRetail on, and
            // wholesale invoices always read "Excl". The Costing tab follows the same rule when it
            // removes tax from totals.
            if (!TaxInclusiveRetail)
            {
                colUnitPrice.Caption = "Excl Unit Price";
                colTotal.Caption = "Excl Total ";
                colDiscounted_Total.Caption = "Excl Disc Total";
            }
            else
            {
                if (IsWholesale)
                {
                    colUnitPrice.Caption = "Excl Unit Price";
                    colTotal.Caption = "Excl Total ";
                    colDiscounted_Total.Caption = "Excl Disc Total";
                }
                else
                {
                    colUnitPrice.Caption = "Incl Unit Price";
                    colTotal.Caption = "Incl Total ";
                    colDiscounted_Total.Caption = "Incl Disc Total";
                }
            }

            // The promotion column is shown only when the MyBonusM flag is on.
            colIsProm.Visible = melvinix.PubClass.MyBonusM ? true : false;
        }

        /// <summary>
        /// Sets the status.
        /// </summary>
        private void SetStatus()
        {
            // Check Invoice ://
            this.lblRetail.Visible = true;
            this.lblOpen.Visible = true;
            // The label reads RETAIL or WHOLESALE from the header's IsWholesale flag.
            this.lblRetail.Text = !IVH.IsWholesale ? "RETAIL" : "WHOLESALE";

            // Check Open, Closed or Cancelled

            this.InvSt = !IVH.Cancelled.GetValueOrDefault() ? !TransClosed ? InvStatus.Open : InvStatus.Closed : InvStatus.Cancelled;

            // InvSt, set just above, gives Cancelled priority over everything else, and only then
            // does TransClosed decide between Closed and Open. For example, Cancelled = true with
            // TransClosed = false still gives Cancelled.
            switch (InvSt)
            {
                case InvStatus.Open:
                    {
                        this.lblOpen.Text = "OPEN";
                        this.lblOpen.Appearance.ForeColor = Color.Maroon;
                        break;
                    }

                case InvStatus.Closed:
                    {
                        this.lblOpen.Text = "CLOSED";
                        this.lblOpen.Appearance.ForeColor = Color.DarkGreen;
                        break;
                    }

                // Cancelled uses the same dark green as Closed, so only the text tells the two
                // states apart.
                case InvStatus.Cancelled:
                    {
                        this.lblOpen.Text = "CANCELLED";
                        this.lblOpen.Appearance.ForeColor = Color.DarkGreen;
                        break;
                    }
            }

            // The grid is read-only only for an existing invoice that is closed. A new invoice is
            // always editable here.
            this.gVLineItems.OptionsBehavior.ReadOnly = !IsNewInvoice ? TransClosed : false;
            // Closed and saved hides the delete column, and open and saved shows it. Otherwise it
            // is shown only for a new invoice, so a new unsaved invoice shows it even if
            // TransClosed is true.
            this.colDelete.Visible = (TransClosed && IsSaved) ? false : (!TransClosed && IsSaved) ? true : IsNewInvoice ? true : false;

            // PT fixes the combo index (0 for Cash, 1 for Account), and PaymentOverride decides
            // whether the editable combo or the read-only text is visible. Any other PaymentType
            // value leaves these controls as they were.
            switch (this.PT)
            {
                case PaymentType.Cash:
                    {
                        // For Cash, the combo is offered only to an account customer, because
                        // switching a cash sale to Account needs AccountCust as well as
                        // PaymentOverride.
                        if (this.AccountCust && melvinix.PubClass.PaymentOverride)
                        {
                            this.cmbPaymentType.SelectedIndex = 0;
                            this.cmbPaymentType.Visible = true;
                            this.txtPaymentType.Text = "Cash";
                            this.txtPaymentType.Visible = false;
                        }
                        else
                        {
                            this.cmbPaymentType.SelectedIndex = 0;
                            this.cmbPaymentType.Visible = false;
                            this.txtPaymentType.Text = "Cash";
                            this.txtPaymentType.Visible = true;
                        }

                        break;
                    }

                case PaymentType.Account:
                    {
                        // For Account, PaymentOverride alone decides whether the type can be
                        // changed back.
                        if (melvinix.PubClass.PaymentOverride)
                        {
                            this.cmbPaymentType.SelectedIndex = 1;
                            this.cmbPaymentType.Visible = true;
                            this.txtPaymentType.Text = "Account";
                            this.txtPaymentType.Visible = false;
                        }
                        else
                        {
                            this.cmbPaymentType.SelectedIndex = 1;
                            this.cmbPaymentType.Visible = false;
                            this.txtPaymentType.Text = "Account";
                            this.txtPaymentType.Visible = true;
                        }

                        break;
                    }
            }

            // When the salesperson can be changed the combo is shown, otherwise the read-only
            // text. cmbSalesman_Closed copies the chosen name into txtSalesman so both controls
            // agree.
            if (this.AllowSalesPersonChange)
            {
                this.cmbSalesman.Visible = true;
                this.txtSalesman.Visible = false;
            }
            else
            {
                this.cmbSalesman.Visible = false;
                this.txtSalesman.Visible = true;
            }
        }

        /// <summary>
        /// Grids the v serial custom unbound column data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs"/> instance containing the event data.</param>
        private void gridVSerial_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                // iDispatch counts the invoice's serials whose register record is not yet
                // dispatched, so the visibility set below reflects the whole invoice.
                List<int> SerialRegIDs = bsInvoiceSerials.List.OfType<InvoiceSerial>().Select(x => x.FARegID).ToList();
                int iDispatch = db.FIREARMSALLs.Count(x => SerialRegIDs.Contains(x.ID) && x.Dispatched == false);
                {
                    // Only the get-data pass for the unbound colDispatch column reads its row's flag.
                    if (e.Column.FieldName == "colDispatch" && e.IsGetData)
                    {
                        int FARegID = ((InvoiceSerial)e.Row).FARegID;
                        // Reads the Dispatched flag of the register record whose ID equals the
                        // row's FARegID. If no record exists or the flag is null, .Value throws,
                        // the empty catch takes it, and the controls below stay unchanged.
                        this.FADispatched = db.FIREARMSALLs.Where(x => x.ID == FARegID).Select(x => x.Dispatched).FirstOrDefault().Value;
                    }
                }

                // While something is undispatched, the dispatched label is shown, Dispatch All
                // appears only on wholesale invoices, and printing the serial customer info is
                // hidden. Once nothing is pending, only the print button is shown.
                if (iDispatch > 0)
                {
                    this.lblDispatched.Visible = true;
                    this.btnDispatchAll.Visible = IVH.IsWholesale ? true : false;
                    this.btnPrintSerCustInfo.Visible = false;
                }
                else
                {
                    this.lblDispatched.Visible = false;
                    this.btnDispatchAll.Visible = false;
                    this.btnPrintSerCustInfo.Visible = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The Dispatch column's editor is shared by all serial rows, so it is refused here for the
        /// focused row once that row's item is dispatched.
        /// </summary>
        private void gridVSerial_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gridVSerial.FocusedColumn.FieldName == "colDispatch")
            {
                int FARegID = ((InvoiceSerial)gridVSerial.GetFocusedRow()).FARegID;
                e.Cancel = db.FIREARMSALLs.Any(x => x.ID == FARegID && x.Dispatched == true);
            }
        }

        /// <summary>
        /// Grids the v serial focused row changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs"/> instance containing the event data.</param>
        private void gridVSerial_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // SelectedRow is shared state. gVLineItems_CellValueChanging also reads it as a row
            // handle when it fetches the unit price.
            this.SelectedRow = e.FocusedRowHandle;
        }

        /// <summary>
        /// Grids the v serial row cell click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs"/> instance containing the event data.</param>
        private void gridVSerial_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // A cell click records the clicked row's handle in the same SelectedRow field.
            this.SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Grids the v serial row click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Grid.RowClickEventArgs"/> instance containing the event data.</param>
        private void gridVSerial_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // A row click records the row handle in SelectedRow.
            this.SelectedRow = e.RowHandle;
        }


        /// <summary>
        /// Handles the DoWork event of the bgwSendFATriggerMail worker.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void bgwSendFATriggerMail_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Whatever SendTriggerMail returns becomes e.Result for the
            // completed handler.
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = SendTriggerMail(worker, e);

        }


        /// <summary>
        /// Sends the trigger mail.
        /// </summary>
        /// <param name="worker">The worker.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        private long SendTriggerMail(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // result is 0 on every path, so the value returned carries no information; only the
            // mail call matters.
            long result = 0L;
            // Cancellation is checked once before sending. After the send starts it runs to the
            // end.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // sCustomerNumber is read from the worker thread, so it should not change
                    // while the mail is being sent.
                    MelvinixFAC.Classes.clsFATriggerMail.SendTriggerMail(sCustomerNumber, "", "");
                }
                catch (Exception ex)
                {
                    // A rethrown exception on a BackgroundWorker is caught by the worker and
                    // passed to RunWorkerCompleted as e.Error, not raised on the UI thread.
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// Bgws the send fa trigger mail run worker completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void bgwSendFATriggerMail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Close is enabled again after every outcome, because this handler does not look at
            // e.Error or e.Cancelled.
            this.btnClose.Enabled = true;
        }

        /// <summary>
        /// Gets the deposit.
        /// </summary>
        /// <returns></returns>
        private bool GetDeposit()
        {
            // Opens the payment dialog in deposit mode for this invoice and customer. It returns
            // true only when the amount paid covers RequiredDeposit.
            bool result = false;
            using (var paymentForm = new frmPaymentN())
            {
                paymentForm.PaymentFrom = clsPaymentProcessing.PaymentFrom.PAY;
                paymentForm.IsCreditExchange = IsCreditExchange;
                paymentForm.CreditExchangeInvoiceNumber = CreditExchangeInvoiceNumber;
                paymentForm.CreditExchangeInvoicePaymentMethod = CreditExchangeInvoicePaymentMethod;
                paymentForm.CreditExchangeNumber = CreditExchangeNumber;
                paymentForm.InvoiceNumber = IVH.InvoiceNumber;
                paymentForm.CustomerNumber = IVH.CustomerNumber;
                // Maps the header's payment type text to the payment enum. "Cash", "Account" and
                // "Terms" map directly, and any other text, including null, falls back to CASH.
                paymentForm.InvoicePaymentType = IVH.PaymentType == "Cash" ? clsPaymentProcessing.InvoiceTypePayment.Cash : (IVH.PaymentType == "Account" ? clsPaymentProcessing.InvoiceTypePayment.Account : (IVH.PaymentType == "Terms" ? clsPaymentProcessing.InvoiceTypePayment.Terms : clsPaymentProcessing.InvoiceTypePayment.Cash));
                paymentForm.PType = clsPaymentProcessing.PaymentTypePayment.FOLLOWINVOICE;
                paymentForm.IsDeposit = true;
                paymentForm.RequiredDeposit = RequiredDeposit;
                // ShowDialog blocks until the dialog closes, so RequiredDepositPaid is read only
                // afterwards. Paying exactly the required amount counts: with 500 required, 500
                // paid returns true and 499.99 returns false.
                paymentForm.ShowDialog();

                if (paymentForm.RequiredDepositPaid >= RequiredDeposit)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Ensures the preview show beak form.
        /// </summary>
        private void EnsurePreviewShowBeakForm()
        {
            // The flyout is shown only if it is not already open, so a second click does not
            // reopen it. The three Ensure methods differ only in which button they anchor to.
            if (this.flyoutPanel.FlyoutPanelState.IsActive)
                return;
            this.flyoutPanel.ShowBeakForm(GetPreviewHotPoint());
        }

        /// <summary>
        /// Ensures the print show beak form.
        /// </summary>
        private void EnsurePrintShowBeakForm()
        {
            if (this.flyoutPanel.FlyoutPanelState.IsActive)
                return;
            this.flyoutPanel.ShowBeakForm(GetPrintHotPoint());
        }

        /// <summary>
        /// Ensures the e mail show beak form.
        /// </summary>
        private void EnsureEMailShowBeakForm()
        {
            if (this.flyoutPanel.FlyoutPanelState.IsActive)
                return;
            this.flyoutPanel.ShowBeakForm(GetEMailHotPoint());
        }

        /// <summary>
        /// Gets the preview hot point.
        /// </summary>
        /// <returns></returns>
        private Point GetPreviewHotPoint()
        {
            // The point is the top-centre of the button in client coordinates, converted to screen
            // coordinates for ShowBeakForm. A 120-pixel-wide button gives client point (60, 0).
            Point hotPoint = new Point(this.btnPreview.Width / 2, 0);
            return this.btnPreview.PointToScreen(hotPoint);
        }

        /// <summary>
        /// Gets the print hot point.
        /// </summary>
        /// <returns></returns>
        private Point GetPrintHotPoint()
        {
            Point hotPoint = new Point(this.btnPrint.Width / 2, 0);
            return this.btnPrint.PointToScreen(hotPoint);
        }

        /// <summary>
        /// Gets the e mail hot point.
        /// </summary>
        /// <returns></returns>
        private Point GetEMailHotPoint()
        {
            Point hotPoint = new Point(this.btnMail.Width / 2, 0);
            return this.btnMail.PointToScreen(hotPoint);
        }

        /// <summary>
        /// Handles the KeyDown event of the txtDiscountPerc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtDiscountPerc_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter, so the discount is applied only when the user confirms the
            // value.
            if (e.KeyValue == 13)
            {
                try
                {
                    // Any line with a loyalty discount blocks the invoice-wide discount. The box
                    // is reset to 0.00 and no line is changed.
                    if (bsInvoiceLine.List.OfType<InvoiceLine>().ToList().Any(x => x.IsLoyaltyDiscount == true))
                    {
                        XtraMessageBox.Show("There are items that has a Special Loyalty Discount selected. Invoice Discount not allowed unless you clear all Loyalty Discounts ", "Discount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtDiscountPerc.Text = 0.ToString("N2");
                        return;
                    }

                    double eanDisc = Convert.ToDouble(txtDiscountPerc.Text);
                    // The percentage is capped at iInvoiceMax. With a maximum of 10, typing 15
                    // applies 10 and the box shows "10.00".
                    if (eanDisc > iInvoiceMax)
                    {
                        eanDisc = iInvoiceMax;
                        txtDiscountPerc.Text = iInvoiceMax.ToString("N2");
                    }

                    // Only a new or open invoice gets the discount. On a closed existing invoice
                    // the box may show the capped value, but lines and header stay as they were.
                    if (IsNewInvoice || !TransClosed)
                    {
                        // Loop through each row in the grid
                        foreach (var item in bsInvoiceLine.List.OfType<InvoiceLine>().ToList())
                        {
                            // The same percentage overwrites each line's own discount, replacing
                            // any per-line discount entered before.
                            item.Discount = eanDisc;
                        }

                        gVLineItems.RefreshData();
                        // RefreshData redraws the grid with the new discounts, and the header
                        // keeps the percentage alongside the lines.
                        IVH.DiscountPerc = eanDisc;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Txtints the disc perc key down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtIntDiscPerc_KeyDown(object sender, KeyEventArgs e)
        {
            // Follows the same steps as txtDiscountPerc_KeyDown: loyalty check, cap at
            // iInvoiceMax, and the same write to every line and to IVH.DiscountPerc.
            if (e.KeyValue == 13)
            {
                try
                {
                    if (bsInvoiceLine.List.OfType<InvoiceLine>().ToList().Any(x => x.IsLoyaltyDiscount == true))
                    {
                        XtraMessageBox.Show("There are items that has a Special Loyalty Discount selected. Invoice Discount not allowed unless you clear all Loyalty Discounts ", "Discount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtIntDiscPerc.Text = 0.ToString("N2");
                        return;
                    }

                    double ointDisc = Convert.ToDouble(txtIntDiscPerc.Text);
                    if (ointDisc > iInvoiceMax)
                    {
                        ointDisc = iInvoiceMax;
                        txtIntDiscPerc.Text = iInvoiceMax.ToString("N2");
                    }

                    if (IsNewInvoice || !TransClosed)
                    {
                        // Loop through each row in the grid
                        foreach (var item in bsInvoiceLine.List.OfType<InvoiceLine>().ToList())
                        {
                            item.Discount = ointDisc;
                        }

                        gVLineItems.RefreshData();
                        IVH.DiscountPerc = ointDisc;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Handles the SelectedPageChanged event of the xtraTabControl1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTab.TabPageChangedEventArgs"/> instance containing the event data.</param>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The switch matches on the tab's caption text, so renaming a tab page stops its case
            // from running.
            string sPageText = xtraTabControl1.SelectedTabPage.Text;
            switch (sPageText)
            {
                case "Line Items":
                    {
                        break;
                    }

                case "Serial Numbers":
                    {
                        // The serial controls are shown whenever there is at least one serial
                        // line. gridVSerial_CustomUnboundColumnData then adjusts them as rows are
                        // drawn.
                        var serList = bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList();
                        if (serList.Count == 0)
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
                    }

                case "Costing":
                    {
                        {
                            // APPLY COSTING //
                            List<CostingList> costingList = new List<CostingList>();

                            // The costing list is rebuilt from the current line items each time
                            // the tab opens, so it always reflects the latest edits.
                            bsCostingList.Clear();
                            foreach (var item in bsInvoiceLine.List.OfType<InvoiceLine>().ToList())
                            {
                                CostingList nCosting = new CostingList();

                                nCosting.Itemcode = item.PartNumber;
                                nCosting.Description = item.Description;
                                // TotalSelling is kept tax-exclusive. Wholesale and tax-exclusive
                                // retail use the discounted total as it stands, while
                                // tax-inclusive retail with TAX > 0 divides by 1 + TAX/100, so 115
                                // at 15% becomes 100.
                                nCosting.TotalSelling = IVH.IsWholesale == true || TaxInclusiveRetail == false ? (double)item.Discounted_Total : item.TAX > 0 ? (double)item.Discounted_Total / ((double)item.TAX / 100.0d + 1d) : (double)item.Discounted_Total;
                                // Cost is quantity times CostPrice, so 2 × 30 gives 60.
                                nCosting.TotalCost = (double)item.Quantity * (double)item.CostPrice;
                                nCosting.GP = nCosting.TotalSelling - nCosting.TotalCost;
                                // GPP is margin on selling and MUP is markup on cost. Selling 100
                                // and cost 60 give GP 40, GPP 40.00 and MUP 66.67; a zero selling
                                // or cost divides a double by zero and yields infinity or NaN
                                // instead of throwing.
                                nCosting.GPP = Math.Round((nCosting.TotalSelling - nCosting.TotalCost) / nCosting.TotalSelling * 100.0, 2);
                                nCosting.MUP = Math.Round((nCosting.TotalSelling - nCosting.TotalCost) / nCosting.TotalCost * 100.0, 2);

                                costingList.Add(nCosting);
                            }

                            // The list is bound as a new DataSource after Clear, so rows from an
                            // earlier visit do not remain.
                            bsCostingList.DataSource = costingList;
                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Handles the Closed event of the cmbSalesman control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ClosedEventArgs"/> instance containing the event data.</param>
        private void cmbSalesman_Closed(object sender, ClosedEventArgs e)
        {
            // Copies the chosen salesperson into the read-only text box, the control SetStatus
            // shows when changes are not allowed.
            txtSalesman.Text = cmbSalesman.Text;
        }

        /// <summary>
        /// Handles the Toggled event of the tsTAX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsTAX_Toggled(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Toggled event of the tgSwitchCurrency control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tgSwitchCurrency_Toggled(object sender, EventArgs e)
        {
            // On shows the local price columns, off shows the foreign Int* columns. Both use fixed
            // positions with quantity at 3 and prices at 4 to 8, whatever SetUpGrid chose for
            // aliases.
            if (tgSwitchCurrency.IsOn)
            {
                this.colQuantity.Visible = true;
                this.colQuantity.VisibleIndex = 3;
                this.colUnitPrice.VisibleIndex = -1;
                this.colIntUnitPrice.VisibleIndex = -1;
                this.colTotal.VisibleIndex = -1;
                this.colIntTotal.VisibleIndex = -1;
                this.colDiscount.VisibleIndex = -1;
                this.colDiscounted_Total.VisibleIndex = -1;
                this.colIntDiscountedTotal.VisibleIndex = -1;
                this.colTAX.VisibleIndex = -1;

                this.colUnitPrice.VisibleIndex = 4;
                this.colTotal.VisibleIndex = 5;
                this.colDiscount.VisibleIndex = 6;
                this.colDiscounted_Total.VisibleIndex = 7;
                this.colTAX.VisibleIndex = 8;
                this.grpInternational.Visible = false;
                this.grpLocal.Visible = true;
                this.grpCurrency.Visible = true;
                this.chkAddress2.Visible = false;
                tgSwitchCurrency.Properties.OnText = "R";
                // ChangedByLocal records that the grid is currently showing local-currency
                // columns.
                ChangedByLocal = true;
            }
            else
            {
                this.colQuantity.Visible = true;
                this.colQuantity.VisibleIndex = 3;
                this.colUnitPrice.VisibleIndex = -1;
                this.colIntUnitPrice.VisibleIndex = -1;
                this.colTotal.VisibleIndex = -1;
                this.colIntTotal.VisibleIndex = -1;
                this.colDiscount.VisibleIndex = -1;
                this.colDiscounted_Total.VisibleIndex = -1;
                this.colIntDiscountedTotal.VisibleIndex = -1;
                this.colTAX.VisibleIndex = -1;

                this.colIntUnitPrice.VisibleIndex = 4;
                this.colIntTotal.VisibleIndex = 5;
                this.colDiscount.VisibleIndex = 6;
                this.colIntDiscountedTotal.VisibleIndex = 7;
                this.colTAX.VisibleIndex = 8;
                this.grpInternational.Visible = true;
                this.grpLocal.Visible = false;
                this.grpCurrency.Visible = true;
                this.chkAddress2.Visible = false;
                tgSwitchCurrency.Properties.OffText = IVH.Currency;
                // Switching back clears the flag and labels the off side with the invoice currency
                // again.
                ChangedByLocal = false;
            }
        }

        /// <summary>
        /// Handles the CellValueChanging event of the gVLineItems control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs"/> instance containing the event data.</param>
        private void gVLineItems_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // CellChanging stores the handle of the column being edited, and handles 5, 14 and 22
            // are the ones that capture a price before override.
            CellChanging = e.Column.ColumnHandle;
            // The price is read from SelectedRow, not e.RowHandle, so it depends on SelectedRow
            // holding the row being edited.
            PriceCellValueOrig = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "UnitPrice"));

            if (CellChanging == 5 || CellChanging == 14 || CellChanging == 22)
            {
                var inv = gVLineItems.GetRow(SelectedRow) as InvoiceLine;
                // Only the first pre-edit price of each line object is kept. Later edits to the
                // same line do not overwrite the stored value.
                if (inv != null && !PriceBeforeOverride.ContainsKey(inv))
                    PriceBeforeOverride[inv] = PriceCellValueOrig;
            }

            // The zero check runs after the price is stored, so PriceBeforeOverride keeps a real 0
            // while PriceCellValueOrig is never 0 after this handler. A free item stores 0 and
            // leaves PriceCellValueOrig at 1.
            PriceCellValueOrig = PriceCellValueOrig == 0d ? 1d : PriceCellValueOrig;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the rgOptions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 sets ByQty and index 1 clears it. Any other index, such as -1 when nothing
            // is selected, leaves ByQty unchanged.
            if (sender is RadioGroup)
            {
                switch (((RadioGroup)sender).SelectedIndex)
                {
                    case 0:
                        {
                            ByQty = true;
                            break;
                        }

                    case 1:
                        {
                            ByQty = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Gvs the costing custom summary calculate.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.Data.CustomSummaryEventArgs"/> instance containing the event data.</param>
        private void gvCosting_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            GridView summary = sender as GridView;
            // The summary item's Tag chooses which pair of running totals is used. A null Tag
            // converts to 0, which matches no case.
            int tag = Convert.ToInt32((e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag);

            // Start clears all four running totals before any rows are added.
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
            {
                TotalCost = 0.00d;
                TotalSelling = 0.00d;
                TotalCostM = 0.00d;
                TotalSellingM = 0.00d;
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
            {

                switch (tag)
                {
                    // Tag 1 sums selling and cost for gross margin on selling, and tag 2 sums the
                    // same fields for markup on cost.
                    case 1:
                        {
                            TotalSelling += Convert.ToDouble(summary.GetRowCellValue(e.RowHandle, "TotalSelling"));
                            TotalCost += Convert.ToDouble(summary.GetRowCellValue(e.RowHandle, "TotalCost"));
                            break;
                        }

                    case 2:
                        {
                            TotalSellingM += Convert.ToDouble(summary.GetRowCellValue(e.RowHandle, "TotalSelling"));
                            TotalCostM += Convert.ToDouble(summary.GetRowCellValue(e.RowHandle, "TotalCost"));
                            break;
                        }
                }
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                switch (tag)
                {
                    case 1:
                        {
                            // Rows selling 100 and 200 against costs 60 and 150 give (300 − 210) /
                            // 300 = 30.00 for tag 1. A zero selling total gives NaN or infinity.
                            e.TotalValue = Math.Round((TotalSelling - TotalCost) / TotalSelling * 100.0, 2);
                            break;
                        }

                    case 2:
                        {
                            // The same rows give (300 − 210) / 210 = 42.86 for tag 2. A zero cost
                            // total gives infinity.
                            e.TotalValue = Math.Round((TotalSellingM - TotalCostM) / TotalCostM * 100.0, 2);
                            break;
                        }
                }
            }
        }

        private async void btnTestAPIWA_Click(object sender, EventArgs e)
        {
            List<InvoiceLine> InvLines = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
            double MBUnits = 0;
            double MBRands = 0;
            double TotalSelling = 0;

            if (Customers.CustomerHasLoyaltyCard(IVH.CustomerNumber))
            {
                // Only lines sold at the stock selling price count toward loyalty. Alias lines
                // must also carry no line discount. Non-alias lines are compared on unit price
                // alone.
                foreach (InvoiceLine ILine in InvLines)
                {
                    if (ILine.IsAlias)
                    {
                        double[] CostAndSelling = InventoryDLLINQ.GetAliasCostAndSelling(ILine.AliasItemcode);
                        double SellingPrice = CostAndSelling[1];
                        if (ILine.UnitPrice == SellingPrice && ILine.Discount == 0)
                        {
                            TotalSelling = TotalSelling + (double)ILine.Discounted_Total;
                        }
                    }
                    else
                    {
                        double InvSelling = InventoryDLLINQ.GetSellingPriceInventory(ILine.PartNumber);

                        if (ILine.UnitPrice == InvSelling)
                        {
                            TotalSelling = TotalSelling + (double)ILine.Discounted_Total;
                        }
                    }
                }

                // Loyalty units are half the qualifying selling total, and the currency value is
                // 6% of those units. For example, 1000.00 gives 500 units and 30.00. Math.Round
                // with no mode rounds halves to even, so 1001.00 gives 500 units, not 501.
                MBUnits = Math.Round(TotalSelling / 2);
                MBRands = Math.Round(MBUnits * 0.06, 2);

                // A failure in the loyalty API call is swallowed, so the invoice screen carries on
                // without any message.
                try
                {
                    await MelvinixChatBot.clsBenAPI.HandleInvoiceClosureAsync(IVH, MBUnits, MBRands);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
