/*
 * Lays out part of the invoice form: document buttons, a costing grid with summed footers, hidden
 * payment and commission tabs, and the header and bottom button panels.
 */
namespace MiraLin
{
    using System.ComponentModel;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmInvoiceN
    {
        /// <summary>
        /// GPP and MUP footers use custom summaries, computed in gvCosting_CustomSummaryCalculate
        /// and told apart by tags 1 and 2.
        /// </summary>
        private void InitializeComponentPart3()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmInvoiceN));

            this.btnFADocumentation.DropDownControl = this.pumPrintMail;
            this.btnFADocumentation.Image = ((Image)(resources.GetObject("btnFADocumentation.Image")));
            this.btnFADocumentation.Location = new Point(738, 2);
            this.btnFADocumentation.Name = "btnFADocumentation";
            this.btnFADocumentation.Padding = new Padding(2);
            this.btnFADocumentation.Size = new Size(175, 22);
            this.btnFADocumentation.TabIndex = 58;
            this.btnFADocumentation.Text = "Print SAPS Documents";
            this.btnFADocumentation.Click += new EventHandler(this.ddbtnPrintMail_Click);

            this.pumPrintMail.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.bbtnPreviewSAPS271), new LinkPersistInfo(this.bbtnPrintSAPS), new LinkPersistInfo(this.bbtnEMailSAPS) });
            this.pumPrintMail.Manager = this.barManager1;
            this.pumPrintMail.Name = "pumPrintMail";

            this.btnPrintSerCustInfo.Dock = DockStyle.Left;
            this.btnPrintSerCustInfo.Image = ((Image)(resources.GetObject("btnPrintSerCustInfo.Image")));
            this.btnPrintSerCustInfo.Location = new Point(2, 2);
            this.btnPrintSerCustInfo.Name = "btnPrintSerCustInfo";
            this.btnPrintSerCustInfo.Size = new Size(191, 22);
            this.btnPrintSerCustInfo.TabIndex = 56;
            this.btnPrintSerCustInfo.Text = "Print Serial Item Customer Info";
            this.btnPrintSerCustInfo.Click += new EventHandler(this.btnPrintSerCustInfo_Click);

            this.btnDispatchAll.Dock = DockStyle.Right;
            this.btnDispatchAll.Image = ((Image)(resources.GetObject("btnDispatchAll.Image")));
            this.btnDispatchAll.Location = new Point(913, 2);
            this.btnDispatchAll.Name = "btnDispatchAll";
            this.btnDispatchAll.Size = new Size(88, 22);
            this.btnDispatchAll.TabIndex = 55;
            this.btnDispatchAll.Text = "Dispatch All";
            this.btnDispatchAll.Click += new EventHandler(this.btnDispatchAll_Click);

            this.xtraTabPage3.Controls.Add(this.gridControl2);
            this.xtraTabPage3.Controls.Add(this.panelControl9);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new Size(1003, 425);
            this.xtraTabPage3.Text = "Costing";

            this.gridControl2.DataSource = this.bsCostingList;
            this.gridControl2.Dock = DockStyle.Fill;
            this.gridControl2.Location = new Point(0, 0);
            this.gridControl2.MainView = this.gvCosting;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new Size(1003, 399);
            this.gridControl2.TabIndex = 2;
            this.gridControl2.ViewCollection.AddRange(new BaseView[] { this.gvCosting });

            this.bsCostingList.DataSource = typeof(Classes.InvoiceClass.CostingList);

            this.gvCosting.Columns.AddRange(new GridColumn[] { this.colItemcode, this.colDescription1, this.colTotalSelling, this.colTotalCost, this.colGP, this.colGPP, this.colMUP });
            this.gvCosting.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            this.gvCosting.GridControl = this.gridControl2;
            this.gvCosting.Name = "gvCosting";
            this.gvCosting.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvCosting.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvCosting.OptionsView.EnableAppearanceEvenRow = true;
            this.gvCosting.OptionsView.EnableAppearanceOddRow = true;
            this.gvCosting.OptionsView.ShowFooter = true;
            this.gvCosting.OptionsView.ShowGroupPanel = false;
            this.gvCosting.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvCosting_CustomSummaryCalculate);

            this.colItemcode.FieldName = "Itemcode";
            this.colItemcode.Name = "colItemcode";
            this.colItemcode.OptionsColumn.AllowEdit = false;
            this.colItemcode.OptionsColumn.AllowFocus = false;
            this.colItemcode.OptionsColumn.AllowMove = false;
            this.colItemcode.OptionsColumn.ReadOnly = true;
            this.colItemcode.Visible = true;
            this.colItemcode.VisibleIndex = 0;
            this.colItemcode.Width = 179;

            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.OptionsColumn.AllowFocus = false;
            this.colDescription1.OptionsColumn.AllowMove = false;
            this.colDescription1.OptionsColumn.ReadOnly = true;
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 1;
            this.colDescription1.Width = 180;

            this.colTotalSelling.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalSelling.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTotalSelling.FieldName = "TotalSelling";
            this.colTotalSelling.Name = "colTotalSelling";
            this.colTotalSelling.OptionsColumn.AllowEdit = false;
            this.colTotalSelling.OptionsColumn.AllowFocus = false;
            this.colTotalSelling.OptionsColumn.AllowMove = false;
            this.colTotalSelling.OptionsColumn.AllowSize = false;
            this.colTotalSelling.OptionsColumn.FixedWidth = true;
            this.colTotalSelling.OptionsColumn.ReadOnly = true;
            this.colTotalSelling.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalSelling", "{0:N2}") });
            this.colTotalSelling.Visible = true;
            this.colTotalSelling.VisibleIndex = 2;
            this.colTotalSelling.Width = 90;

            this.colTotalCost.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalCost.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.OptionsColumn.AllowFocus = false;
            this.colTotalCost.OptionsColumn.AllowMove = false;
            this.colTotalCost.OptionsColumn.AllowSize = false;
            this.colTotalCost.OptionsColumn.FixedWidth = true;
            this.colTotalCost.OptionsColumn.ReadOnly = true;
            this.colTotalCost.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCost", "{0:N2}") });
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 3;
            this.colTotalCost.Width = 90;

            this.colGP.DisplayFormat.FormatString = "{0:N2}";
            this.colGP.DisplayFormat.FormatType = FormatType.Numeric;
            this.colGP.FieldName = "GP";
            this.colGP.Name = "colGP";
            this.colGP.OptionsColumn.AllowEdit = false;
            this.colGP.OptionsColumn.AllowMove = false;
            this.colGP.OptionsColumn.AllowSize = false;
            this.colGP.OptionsColumn.FixedWidth = true;
            this.colGP.OptionsColumn.ReadOnly = true;
            this.colGP.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GP", "{0:N2}") });
            this.colGP.Visible = true;
            this.colGP.VisibleIndex = 4;
            this.colGP.Width = 90;

            this.colGPP.DisplayFormat.FormatString = "{0:N2}";
            this.colGPP.DisplayFormat.FormatType = FormatType.Numeric;
            this.colGPP.FieldName = "GPP";
            this.colGPP.Name = "colGPP";
            this.colGPP.OptionsColumn.AllowEdit = false;
            this.colGPP.OptionsColumn.AllowFocus = false;
            this.colGPP.OptionsColumn.AllowMove = false;
            this.colGPP.OptionsColumn.AllowSize = false;
            this.colGPP.OptionsColumn.FixedWidth = true;
            this.colGPP.OptionsColumn.ReadOnly = true;
            this.colGPP.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "GPP", "{0:N2}", 1) });
            this.colGPP.Visible = true;
            this.colGPP.VisibleIndex = 5;
            this.colGPP.Width = 50;

            this.colMUP.DisplayFormat.FormatString = "{0:N2}";
            this.colMUP.DisplayFormat.FormatType = FormatType.Numeric;
            this.colMUP.FieldName = "MUP";
            this.colMUP.Name = "colMUP";
            this.colMUP.OptionsColumn.AllowEdit = false;
            this.colMUP.OptionsColumn.AllowFocus = false;
            this.colMUP.OptionsColumn.AllowMove = false;
            this.colMUP.OptionsColumn.AllowSize = false;
            this.colMUP.OptionsColumn.FixedWidth = true;
            this.colMUP.OptionsColumn.ReadOnly = true;
            this.colMUP.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "MUP", "{0:N2}", 2) });
            this.colMUP.Visible = true;
            this.colMUP.VisibleIndex = 6;
            this.colMUP.Width = 50;

            this.panelControl9.Controls.Add(this.btnPrintCosting);
            this.panelControl9.Dock = DockStyle.Bottom;
            this.panelControl9.Location = new Point(0, 399);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new Size(1003, 26);
            this.panelControl9.TabIndex = 1;

            this.btnPrintCosting.Dock = DockStyle.Right;
            this.btnPrintCosting.Image = ((Image)(resources.GetObject("btnPrintCosting.Image")));
            this.btnPrintCosting.Location = new Point(937, 2);
            this.btnPrintCosting.Name = "btnPrintCosting";
            this.btnPrintCosting.Size = new Size(64, 22);
            this.btnPrintCosting.TabIndex = 55;
            this.btnPrintCosting.Text = "Print";
            this.btnPrintCosting.Click += new EventHandler(this.btnPrintCosting_Click);

            this.xtraTabPage4.Controls.Add(this.gridCPayment);
            this.xtraTabPage4.Controls.Add(this.panelControl10);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.PageVisible = false;
            this.xtraTabPage4.Size = new Size(1003, 425);
            this.xtraTabPage4.Text = "Payment";

            this.gridCPayment.Location = new Point(3, 3);
            this.gridCPayment.MainView = this.gridVPayment;
            this.gridCPayment.Name = "gridCPayment";
            this.gridCPayment.Size = new Size(608, 374);
            this.gridCPayment.TabIndex = 1;
            this.gridCPayment.ViewCollection.AddRange(new BaseView[] { this.gridVPayment });

            this.gridVPayment.GridControl = this.gridCPayment;
            this.gridVPayment.Name = "gridVPayment";
            this.gridVPayment.OptionsView.ShowGroupPanel = false;
            this.panelControl10.Controls.Add(this.btnPayment);
            this.panelControl10.Controls.Add(this.labelControl4);
            this.panelControl10.Dock = DockStyle.Bottom;
            this.panelControl10.Location = new Point(0, 390);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new Size(1003, 35);
            this.panelControl10.TabIndex = 0;

            this.btnPayment.Image = ((Image)(resources.GetObject("btnPayment.Image")));
            this.btnPayment.Location = new Point(691, 5);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new Size(75, 23);
            this.btnPayment.TabIndex = 2;
            this.btnPayment.Text = "Payment";

            this.labelControl4.Location = new Point(9, 10);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(99, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Balance Outstanding";

            this.xtraTabPage5.Controls.Add(this.panelControl11);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.PageVisible = false;
            this.xtraTabPage5.Size = new Size(1003, 425);
            this.xtraTabPage5.Text = "Sales Comm";

            this.panelControl11.Controls.Add(this.labelControl33);
            this.panelControl11.Controls.Add(this.labelControl32);
            this.panelControl11.Controls.Add(this.labelControl31);
            this.panelControl11.Controls.Add(this.labelControl30);
            this.panelControl11.Controls.Add(this.labelControl29);
            this.panelControl11.Controls.Add(this.labelControl28);
            this.panelControl11.Controls.Add(this.labelControl27);
            this.panelControl11.Controls.Add(this.labelControl26);
            this.panelControl11.Controls.Add(this.labelControl16);
            this.panelControl11.Controls.Add(this.labelControl6);
            this.panelControl11.Controls.Add(this.labelControl25);
            this.panelControl11.Controls.Add(this.labelControl5);
            this.panelControl11.Controls.Add(this.txtDatePaid5);
            this.panelControl11.Controls.Add(this.txtDatePaid4);
            this.panelControl11.Controls.Add(this.txtDatePaid3);
            this.panelControl11.Controls.Add(this.txtDatePaid2);
            this.panelControl11.Controls.Add(this.txtDatePaid1);
            this.panelControl11.Controls.Add(this.txtCreditNotes);
            this.panelControl11.Controls.Add(this.txtAmtPaid5);
            this.panelControl11.Controls.Add(this.txtAmtPaid4);
            this.panelControl11.Controls.Add(this.txtAmtPaid3);
            this.panelControl11.Controls.Add(this.txtAmtPaid2);
            this.panelControl11.Controls.Add(this.txtAmtPaid1);
            this.panelControl11.Controls.Add(this.txtAmtPayable);
            this.panelControl11.Controls.Add(this.chkCommPaidFull);
            this.panelControl11.Controls.Add(this.chkCommPaid);
            this.panelControl11.Location = new Point(5, 4);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new Size(373, 410);
            this.panelControl11.TabIndex = 0;

            this.labelControl33.Location = new Point(210, 190);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new Size(46, 13);
            this.labelControl33.TabIndex = 37;
            this.labelControl33.Text = "Date Paid";

            this.labelControl32.Location = new Point(210, 167);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new Size(46, 13);
            this.labelControl32.TabIndex = 36;
            this.labelControl32.Text = "Date Paid";

            this.labelControl31.Location = new Point(210, 144);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new Size(46, 13);
            this.labelControl31.TabIndex = 35;
            this.labelControl31.Text = "Date Paid";

            this.labelControl30.Location = new Point(210, 121);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new Size(46, 13);
            this.labelControl30.TabIndex = 34;
            this.labelControl30.Text = "Date Paid";

            this.labelControl29.Location = new Point(210, 98);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new Size(46, 13);
            this.labelControl29.TabIndex = 33;
            this.labelControl29.Text = "Date Paid";

            this.labelControl28.Location = new Point(195, 75);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new Size(60, 13);
            this.labelControl28.TabIndex = 32;
            this.labelControl28.Text = "Credit Notes";

            this.labelControl27.Location = new Point(22, 190);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new Size(69, 13);
            this.labelControl27.TabIndex = 31;
            this.labelControl27.Text = "Amount Paid 5";

            this.labelControl26.Location = new Point(22, 167);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new Size(69, 13);
            this.labelControl26.TabIndex = 30;
            this.labelControl26.Text = "Amount Paid 4";

            this.labelControl16.Location = new Point(22, 121);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new Size(69, 13);
            this.labelControl16.TabIndex = 29;
            this.labelControl16.Text = "Amount Paid 2";

            this.labelControl6.Location = new Point(22, 98);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(69, 13);
            this.labelControl6.TabIndex = 28;
            this.labelControl6.Text = "Amount Paid 1";

            this.labelControl25.Location = new Point(22, 144);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new Size(69, 13);
            this.labelControl25.TabIndex = 27;
            this.labelControl25.Text = "Amount Paid 3";

            this.labelControl5.Location = new Point(13, 75);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(78, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "Amount Payable";

            this.txtDatePaid5.Location = new Point(262, 187);
            this.txtDatePaid5.MaximumSize = new Size(173, 17);
            this.txtDatePaid5.Name = "txtDatePaid5";
            this.txtDatePaid5.Size = new Size(92, 20);
            this.txtDatePaid5.TabIndex = 24;

            this.txtDatePaid4.Location = new Point(262, 164);
            this.txtDatePaid4.MaximumSize = new Size(173, 17);
            this.txtDatePaid4.Name = "txtDatePaid4";
            this.txtDatePaid4.Size = new Size(92, 20);
            this.txtDatePaid4.TabIndex = 23;

            this.txtDatePaid3.Location = new Point(262, 141);
            this.txtDatePaid3.MaximumSize = new Size(173, 17);
            this.txtDatePaid3.Name = "txtDatePaid3";
            this.txtDatePaid3.Size = new Size(92, 20);
            this.txtDatePaid3.TabIndex = 22;

            this.txtDatePaid2.Location = new Point(262, 118);
            this.txtDatePaid2.MaximumSize = new Size(173, 17);
            this.txtDatePaid2.Name = "txtDatePaid2";
            this.txtDatePaid2.Size = new Size(92, 20);
            this.txtDatePaid2.TabIndex = 21;

            this.txtDatePaid1.Location = new Point(262, 95);
            this.txtDatePaid1.MaximumSize = new Size(173, 17);
            this.txtDatePaid1.Name = "txtDatePaid1";
            this.txtDatePaid1.Size = new Size(92, 20);
            this.txtDatePaid1.TabIndex = 20;

            this.txtCreditNotes.EditValue = "0.00";
            this.txtCreditNotes.Location = new Point(262, 72);
            this.txtCreditNotes.MaximumSize = new Size(173, 17);
            this.txtCreditNotes.Name = "txtCreditNotes";
            this.txtCreditNotes.Size = new Size(92, 20);
            this.txtCreditNotes.TabIndex = 19;

            this.txtAmtPaid5.EditValue = "0.00";
            this.txtAmtPaid5.Location = new Point(97, 187);
            this.txtAmtPaid5.MaximumSize = new Size(173, 17);
            this.txtAmtPaid5.Name = "txtAmtPaid5";
            this.txtAmtPaid5.Size = new Size(92, 20);
            this.txtAmtPaid5.TabIndex = 18;

            this.txtAmtPaid4.EditValue = "0.00";
            this.txtAmtPaid4.Location = new Point(97, 164);
            this.txtAmtPaid4.MaximumSize = new Size(173, 17);
            this.txtAmtPaid4.Name = "txtAmtPaid4";
            this.txtAmtPaid4.Size = new Size(92, 20);
            this.txtAmtPaid4.TabIndex = 17;

            this.txtAmtPaid3.EditValue = "0.00";
            this.txtAmtPaid3.Location = new Point(97, 141);
            this.txtAmtPaid3.MaximumSize = new Size(173, 17);
            this.txtAmtPaid3.Name = "txtAmtPaid3";
            this.txtAmtPaid3.Size = new Size(92, 20);
            this.txtAmtPaid3.TabIndex = 16;

            this.txtAmtPaid2.EditValue = "0.00";
            this.txtAmtPaid2.Location = new Point(97, 118);
            this.txtAmtPaid2.MaximumSize = new Size(173, 17);
            this.txtAmtPaid2.Name = "txtAmtPaid2";
            this.txtAmtPaid2.Size = new Size(92, 20);
            this.txtAmtPaid2.TabIndex = 15;

            this.txtAmtPaid1.EditValue = "0.00";
            this.txtAmtPaid1.Location = new Point(97, 95);
            this.txtAmtPaid1.MaximumSize = new Size(173, 17);
            this.txtAmtPaid1.Name = "txtAmtPaid1";
            this.txtAmtPaid1.Size = new Size(92, 20);
            this.txtAmtPaid1.TabIndex = 14;

            this.txtAmtPayable.EditValue = "0.00";
            this.txtAmtPayable.Location = new Point(97, 72);
            this.txtAmtPayable.MaximumSize = new Size(173, 17);
            this.txtAmtPayable.Name = "txtAmtPayable";
            this.txtAmtPayable.Size = new Size(92, 20);
            this.txtAmtPayable.TabIndex = 13;

            this.chkCommPaidFull.Location = new Point(6, 31);
            this.chkCommPaidFull.Name = "chkCommPaidFull";
            this.chkCommPaidFull.Properties.Caption = "Commission Paid - Full";
            this.chkCommPaidFull.Size = new Size(128, 19);
            this.chkCommPaidFull.TabIndex = 1;

            this.chkCommPaid.Location = new Point(6, 6);
            this.chkCommPaid.Name = "chkCommPaid";
            this.chkCommPaid.Properties.Caption = "Commission Paid";
            this.chkCommPaid.Size = new Size(106, 19);
            this.chkCommPaid.TabIndex = 0;

            this.panelControl3.Controls.Add(this.btnLayBy);
            this.panelControl3.Controls.Add(this.btnDeliveryNote);
            this.panelControl3.Controls.Add(this.btnFinanceQuote);
            this.panelControl3.Controls.Add(this.lblSaved);
            this.panelControl3.Controls.Add(this.btnDeposit);
            this.panelControl3.Controls.Add(this.btnFinance);
            this.panelControl3.Controls.Add(this.btnReprintReceipt);
            this.panelControl3.Controls.Add(this.btnMail);
            this.panelControl3.Controls.Add(this.btnCancelInvoice);
            this.panelControl3.Controls.Add(this.btnNewTask);
            this.panelControl3.Controls.Add(this.btnPreview);
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Controls.Add(this.btnClose);
            this.panelControl3.Dock = DockStyle.Bottom;
            this.panelControl3.Location = new Point(2, 613);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new Size(1009, 26);
            this.panelControl3.TabIndex = 1;

            this.btnLayBy.Dock = DockStyle.Left;
            this.btnLayBy.Image = ((Image)(resources.GetObject("btnLayBy.Image")));
            this.btnLayBy.Location = new Point(434, 2);
            this.btnLayBy.Name = "btnLayBy";
            this.btnLayBy.Size = new Size(63, 22);
            this.btnLayBy.TabIndex = 61;
            this.btnLayBy.Text = "LayBy";
            this.btnLayBy.Visible = false;
            this.btnLayBy.Click += new EventHandler(this.btnLayBy_Click);

            this.btnDeliveryNote.Dock = DockStyle.Right;
            this.btnDeliveryNote.Image = ((Image)(resources.GetObject("btnDeliveryNote.Image")));
            this.btnDeliveryNote.Location = new Point(564, 2);
            this.btnDeliveryNote.Name = "btnDeliveryNote";
            this.btnDeliveryNote.Size = new Size(98, 22);
            this.btnDeliveryNote.TabIndex = 60;
            this.btnDeliveryNote.Text = "Delivery Note";
            this.btnDeliveryNote.Visible = false;
            this.btnDeliveryNote.Click += new EventHandler(this.btnDeliveryNote_Click);

            this.btnFinanceQuote.Dock = DockStyle.Left;
            this.btnFinanceQuote.Image = ((Image)(resources.GetObject("btnFinanceQuote.Image")));
            this.btnFinanceQuote.Location = new Point(336, 2);
            this.btnFinanceQuote.Name = "btnFinanceQuote";
            this.btnFinanceQuote.Size = new Size(98, 22);
            this.btnFinanceQuote.TabIndex = 59;
            this.btnFinanceQuote.Text = "Finance Quote";
            this.btnFinanceQuote.Visible = false;
            this.btnFinanceQuote.Click += new EventHandler(this.btnFinanceQuote_Click);

            this.lblSaved.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.lblSaved.Appearance.ForeColor = Color.Green;
            this.lblSaved.Location = new Point(502, 3);
            this.lblSaved.Name = "lblSaved";
            this.lblSaved.Size = new Size(55, 19);
            this.lblSaved.TabIndex = 58;
            this.lblSaved.Text = "SAVED";
            this.lblSaved.Visible = false;

            this.btnDeposit.Dock = DockStyle.Left;
            this.btnDeposit.Image = ((Image)(resources.GetObject("btnDeposit.Image")));
            this.btnDeposit.Location = new Point(272, 2);
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new Size(64, 22);
            this.btnDeposit.TabIndex = 57;
            this.btnDeposit.Text = "Deposit";
            this.btnDeposit.Visible = false;
            this.btnDeposit.Click += new EventHandler(this.btnDeposit_Click);

            this.btnFinance.Dock = DockStyle.Left;
            this.btnFinance.Image = ((Image)(resources.GetObject("btnFinance.Image")));
            this.btnFinance.Location = new Point(203, 2);
            this.btnFinance.Name = "btnFinance";
            this.btnFinance.Size = new Size(69, 22);
            this.btnFinance.TabIndex = 56;
            this.btnFinance.Text = "Finance";
            this.btnFinance.Visible = false;
            this.btnFinance.Click += new EventHandler(this.btnFinance_Click);

            this.btnReprintReceipt.Dock = DockStyle.Right;
            this.btnReprintReceipt.Image = ((Image)(resources.GetObject("btnReprintReceipt.Image")));
            this.btnReprintReceipt.Location = new Point(662, 2);
            this.btnReprintReceipt.Name = "btnReprintReceipt";
            this.btnReprintReceipt.Size = new Size(105, 22);
            this.btnReprintReceipt.TabIndex = 51;
            this.btnReprintReceipt.Text = "Reprint Receipt";
            this.btnReprintReceipt.Click += new EventHandler(this.btnReprintReceipt_Click);

            this.btnMail.Dock = DockStyle.Right;
            this.btnMail.Image = ((Image)(resources.GetObject("btnMail.Image")));
            this.btnMail.Location = new Point(767, 2);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new Size(63, 22);
            this.btnMail.TabIndex = 55;
            this.btnMail.Text = "e-Mail";
            this.btnMail.Click += new EventHandler(this.btnMail_Click);
            this.btnMail.MouseEnter += new EventHandler(this.btnMail_MouseEnter);

            this.btnCancelInvoice.Dock = DockStyle.Left;
            this.btnCancelInvoice.Image = ((Image)(resources.GetObject("btnCancelInvoice.Image")));
            this.btnCancelInvoice.Location = new Point(143, 2);
            this.btnCancelInvoice.Name = "btnCancelInvoice";
            this.btnCancelInvoice.Size = new Size(60, 22);
            this.btnCancelInvoice.TabIndex = 54;
            this.btnCancelInvoice.Text = "Cancel";
            this.btnCancelInvoice.Click += new EventHandler(this.btnCancelInvoice_Click);

            this.btnNewTask.Dock = DockStyle.Left;
            this.btnNewTask.Image = ((Image)(resources.GetObject("btnNewTask.Image")));
            this.btnNewTask.Location = new Point(66, 2);
            this.btnNewTask.Name = "btnNewTask";
            this.btnNewTask.Size = new Size(77, 22);
            this.btnNewTask.TabIndex = 52;
            this.btnNewTask.Text = "New Task";
            this.btnNewTask.Click += new EventHandler(this.btnNewTask_Click);

            this.btnPreview.Dock = DockStyle.Right;
            this.btnPreview.Image = ((Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new Point(830, 2);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(69, 22);
            this.btnPreview.TabIndex = 50;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.btnPreview.MouseEnter += new EventHandler(this.btnPreview_MouseEnter);

            this.btnPrint.Dock = DockStyle.Right;
            this.btnPrint.Image = ((Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new Point(899, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(54, 22);
            this.btnPrint.TabIndex = 49;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseEnter += new EventHandler(this.btnPrint_MouseEnter);

            this.btnSave.Dock = DockStyle.Right;
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(953, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(54, 22);
            this.btnSave.TabIndex = 48;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.btnClose.Dock = DockStyle.Left;
            this.btnClose.Image = ((Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(64, 22);
            this.btnClose.TabIndex = 47;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.panelControl2.Appearance.BackColor = Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.btnTestAPIWA);
            this.panelControl2.Controls.Add(this.chkIsConsignment);
            this.panelControl2.Controls.Add(this.btnChangeInvoiceDate);
            this.panelControl2.Controls.Add(this.txtBalanceOutstanding);
            this.panelControl2.Controls.Add(this.btnHelp);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.tsTAX);
            this.panelControl2.Controls.Add(this.btnUpdateVATNumber);
            this.panelControl2.Controls.Add(this.btnUpdateOrderNumber);
            this.panelControl2.Controls.Add(this.lblVAT);
            this.panelControl2.Controls.Add(this.lblDispatched);
            this.panelControl2.Controls.Add(this.txtAddCode);
            this.panelControl2.Controls.Add(this.txtAdd4);
            this.panelControl2.Controls.Add(this.txtAdd3);
            this.panelControl2.Controls.Add(this.txtAdd2);
            this.panelControl2.Controls.Add(this.txtAdd1);
            this.panelControl2.Controls.Add(this.grpCurrency);
            this.panelControl2.Controls.Add(this.txtCustName);
            this.panelControl2.Controls.Add(this.btnOpenJob);
            this.panelControl2.Controls.Add(this.txtInvoiceNumber);
            this.panelControl2.Controls.Add(this.btnContactCust);
            this.panelControl2.Controls.Add(this.lblBalance);
            this.panelControl2.Controls.Add(this.btnSupervisor);
            this.panelControl2.Controls.Add(this.txtCreditLimit);
            this.panelControl2.Controls.Add(this.btnChangeSalesman);
            this.panelControl2.Controls.Add(this.txtVATNo);
            this.panelControl2.Controls.Add(this.txtOrderNumber);
            this.panelControl2.Controls.Add(this.lblOpen);
            this.panelControl2.Controls.Add(this.lblRetail);
            this.panelControl2.Controls.Add(this.txtJobNumber);
            this.panelControl2.Controls.Add(this.txtClosedDate);
            this.panelControl2.Controls.Add(this.txtInvoiceDate);
            this.panelControl2.Controls.Add(this.lblCredLimit);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.cmbPaymentType);
            this.panelControl2.Controls.Add(this.lblOrderNumber);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.btnSearchCust);
            this.panelControl2.Controls.Add(this.labelControl9);
            this.panelControl2.Controls.Add(this.btnSendSMS);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.labelControl7);
            this.panelControl2.Controls.Add(this.txtPaymentType);
            this.panelControl2.Controls.Add(this.cmbSalesman);
            this.panelControl2.Controls.Add(this.txtSalesman);
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Location = new Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(1009, 158);
            this.panelControl2.TabIndex = 0;

            this.btnTestAPIWA.Location = new Point(653, 122);
            this.btnTestAPIWA.Name = "btnTestAPIWA";
            this.btnTestAPIWA.Size = new Size(75, 23);
            this.btnTestAPIWA.TabIndex = 71;
            this.btnTestAPIWA.Text = "Test API WA";
            this.btnTestAPIWA.Visible = false;
            this.btnTestAPIWA.Click += new EventHandler(this.btnTestAPIWA_Click);

            this.chkIsConsignment.DataBindings.Add(new Binding("EditValue", this.bsInvoiceHeader, "IsConsignment", true));
            this.chkIsConsignment.Location = new Point(543, 24);
            this.chkIsConsignment.Name = "chkIsConsignment";
            this.chkIsConsignment.Properties.Caption = "Is Consignment";
            this.chkIsConsignment.Size = new Size(102, 19);
            this.chkIsConsignment.TabIndex = 70;

            this.btnChangeInvoiceDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnChangeInvoiceDate.Location = new Point(970, 45);
            this.btnChangeInvoiceDate.Name = "btnChangeInvoiceDate";
            this.btnChangeInvoiceDate.Size = new Size(27, 20);
            this.btnChangeInvoiceDate.TabIndex = 69;
            this.btnChangeInvoiceDate.Text = "...";
            this.btnChangeInvoiceDate.Visible = false;
            this.btnChangeInvoiceDate.Click += new EventHandler(this.btnChangeInvoiceDate_Click);

            this.txtBalanceOutstanding.EditValue = "0.00";
            this.txtBalanceOutstanding.Location = new Point(940, 130);
            this.txtBalanceOutstanding.Name = "txtBalanceOutstanding";
            this.txtBalanceOutstanding.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.txtBalanceOutstanding.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtBalanceOutstanding.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtBalanceOutstanding.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtBalanceOutstanding.Properties.ReadOnly = true;
            this.txtBalanceOutstanding.Size = new Size(59, 20);
            this.txtBalanceOutstanding.TabIndex = 68;

            this.btnHelp.Image = ((Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new Point(977, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(22, 23);
            this.btnHelp.TabIndex = 67;
            this.btnHelp.ToolTip = "Get Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);

            this.labelControl11.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.labelControl11.Appearance.ForeColor = Color.DarkGreen;
            this.labelControl11.Location = new Point(5, 135);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new Size(27, 16);
            this.labelControl11.TabIndex = 66;
            this.labelControl11.Text = "TAX";
            this.labelControl11.Visible = false;

            this.tsTAX.Location = new Point(35, 132);
            this.tsTAX.Name = "tsTAX";
            this.tsTAX.Properties.AutoWidth = true;
            this.tsTAX.Properties.FullFocusRect = true;
            this.tsTAX.Properties.OffText = "Excl";
            this.tsTAX.Properties.OnText = "Incl";
            this.tsTAX.Size = new Size(92, 24);
            this.tsTAX.TabIndex = 65;
            this.tsTAX.Visible = false;
            this.tsTAX.Toggled += new EventHandler(this.tsTAX_Toggled);

            this.btnUpdateVATNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpdateVATNumber.Location = new Point(971, 109);
            this.btnUpdateVATNumber.Name = "btnUpdateVATNumber";
            this.btnUpdateVATNumber.Size = new Size(27, 20);
            this.btnUpdateVATNumber.TabIndex = 64;
            this.btnUpdateVATNumber.Text = "...";
            this.btnUpdateVATNumber.ToolTip = "Update VAT Number";
            this.btnUpdateVATNumber.Visible = false;
            this.btnUpdateVATNumber.Click += new EventHandler(this.btnUpdateVATNumber_Click);

            this.btnUpdateOrderNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpdateOrderNumber.Location = new Point(971, 88);
            this.btnUpdateOrderNumber.Name = "btnUpdateOrderNumber";
            this.btnUpdateOrderNumber.Size = new Size(27, 20);
            this.btnUpdateOrderNumber.TabIndex = 63;
            this.btnUpdateOrderNumber.Text = "...";
            this.btnUpdateOrderNumber.ToolTip = "Update Order Number";
            this.btnUpdateOrderNumber.Visible = false;
            this.btnUpdateOrderNumber.Click += new EventHandler(this.btnUpdateOrderNumber_Click);

            this.lblVAT.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.lblVAT.Appearance.ForeColor = Color.DarkGreen;
            this.lblVAT.Location = new Point(214, 26);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new Size(61, 19);
            this.lblVAT.TabIndex = 60;
            this.lblVAT.Text = "No VAT";

            this.lblDispatched.Appearance.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.lblDispatched.Appearance.ForeColor = Color.FromArgb(((Int32)(((Byte)(192)))), ((Int32)(((Byte)(0)))), ((Int32)(((Byte)(0)))));
            this.lblDispatched.Location = new Point(327, 47);
            this.lblDispatched.Name = "lblDispatched";
            this.lblDispatched.Size = new Size(182, 18);
            this.lblDispatched.TabIndex = 51;
            this.lblDispatched.Text = "Firearms not Dispatched";
            this.lblDispatched.Visible = false;

            this.txtAddCode.DataBindings.Add(new Binding("EditValue", this.bsInvoiceHeader, "AddressCode", true));
            this.txtAddCode.Location = new Point(5, 109);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.txtAddCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAddCode.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAddCode.Properties.ReadOnly = true;
            this.txtAddCode.Size = new Size(122, 20);
            this.txtAddCode.TabIndex = 50;

            this.txtAdd4.DataBindings.Add(new Binding("EditValue", this.bsInvoiceHeader, "Address4", true));
            this.txtAdd4.Location = new Point(5, 88);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.txtAdd4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd4.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd4.Properties.ReadOnly = true;
            this.txtAdd4.Size = new Size(203, 20);
        }
    }
}
