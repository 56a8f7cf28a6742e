/*
 * Builds the invoice form's controls, binds the line-item grid to InvoiceLine records and wires
 * their event handlers, then continues setup in three further initializer methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;

namespace MiraLin
{
    public partial class frmInvoiceN : XtraForm
    {
        #region Code Behind

        /// <summary>
        /// A format rule fills a line's row red only when its Serialnumber equals "REQUIRED" with
        /// the exact trailing spaces, so an unpadded "REQUIRED" is not highlighted.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceN));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colSerialnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnInventoryView = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.pnlPUContainer = new DevExpress.XtraEditors.PanelControl();
            this.lblRands = new DevExpress.XtraEditors.LabelControl();
            this.lblMoolhas = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnMail = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.rrgPeriods = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.bbtnPrintSAPS = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnEMailSAPS = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnPreviewSAPS271 = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnGiveLoyaltyDiscount = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnRemoveLoyalty = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnViewLoyalty = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnLateLoyaltyDiscount = new DevExpress.XtraBars.BarButtonItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsInvoiceLine = new System.Windows.Forms.BindingSource(this.components);
            this.gVLineItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colILineID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceByUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscounted_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntDiscountedTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastReceivedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsConsignment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsProm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbProm = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.PromItem = new DevExpress.Utils.ImageCollection(this.components);
            this.colPromPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.flyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtDeposit = new DevExpress.XtraEditors.TextEdit();
            this.bsInvoiceHeader = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.grpInternational = new DevExpress.XtraEditors.PanelControl();
            this.txtIntRounding = new DevExpress.XtraEditors.TextEdit();
            this.txtIntInclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtIntVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtIntExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtIntDiscount = new DevExpress.XtraEditors.TextEdit();
            this.txtIntDiscPerc = new DevExpress.XtraEditors.TextEdit();
            this.txtIntSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.lblDeposit = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pnlScanLine = new DevExpress.XtraEditors.PanelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.chkAddress2 = new DevExpress.XtraEditors.CheckEdit();
            this.grpLocal = new DevExpress.XtraEditors.PanelControl();
            this.txtRounding = new DevExpress.XtraEditors.TextEdit();
            this.txtInclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtDiscount = new DevExpress.XtraEditors.TextEdit();
            this.txtDiscountPerc = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridCSerial = new DevExpress.XtraGrid.GridControl();
            this.bsInvoiceSerials = new System.Windows.Forms.BindingSource(this.components);
            this.gridVSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPartNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnFirearm = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colFARegID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDispatch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDispFirearm = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rbtnDispatch = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.btnFADocumentation = new DevExpress.XtraEditors.DropDownButton();
            this.pumPrintMail = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnPrintSerCustInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btnDispatchAll = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bsCostingList = new System.Windows.Forms.BindingSource(this.components);
            this.gvCosting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalSelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGPP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMUP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintCosting = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.gridCPayment = new DevExpress.XtraGrid.GridControl();
            this.gridVPayment = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.btnPayment = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtDatePaid5 = new DevExpress.XtraEditors.TextEdit();
            this.txtDatePaid4 = new DevExpress.XtraEditors.TextEdit();
            this.txtDatePaid3 = new DevExpress.XtraEditors.TextEdit();
            this.txtDatePaid2 = new DevExpress.XtraEditors.TextEdit();
            this.txtDatePaid1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCreditNotes = new DevExpress.XtraEditors.TextEdit();
            this.txtAmtPaid5 = new DevExpress.XtraEditors.TextEdit();
            this.txtAmtPaid4 = new DevExpress.XtraEditors.TextEdit();
            this.txtAmtPaid3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAmtPaid2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAmtPaid1 = new DevExpress.XtraEditors.TextEdit();
            this.txtAmtPayable = new DevExpress.XtraEditors.TextEdit();
            this.chkCommPaidFull = new DevExpress.XtraEditors.CheckEdit();
            this.chkCommPaid = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnLayBy = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeliveryNote = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinanceQuote = new DevExpress.XtraEditors.SimpleButton();
            this.lblSaved = new DevExpress.XtraEditors.LabelControl();
            this.btnDeposit = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinance = new DevExpress.XtraEditors.SimpleButton();
            this.btnReprintReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.btnMail = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnTestAPIWA = new DevExpress.XtraEditors.SimpleButton();
            this.chkIsConsignment = new DevExpress.XtraEditors.CheckEdit();
            this.btnChangeInvoiceDate = new DevExpress.XtraEditors.SimpleButton();
            this.txtBalanceOutstanding = new DevExpress.XtraEditors.TextEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.tsTAX = new DevExpress.XtraEditors.ToggleSwitch();
            this.btnUpdateVATNumber = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateOrderNumber = new DevExpress.XtraEditors.SimpleButton();
            this.lblVAT = new DevExpress.XtraEditors.LabelControl();
            this.lblDispatched = new DevExpress.XtraEditors.LabelControl();
            this.txtAddCode = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.grpCurrency = new DevExpress.XtraEditors.PanelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tgSwitchCurrency = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtExchangeR = new DevExpress.XtraEditors.TextEdit();
            this.txtCurrency = new DevExpress.XtraEditors.TextEdit();
            this.txtCustName = new DevExpress.XtraEditors.TextEdit();
            this.btnOpenJob = new DevExpress.XtraEditors.SimpleButton();
            this.txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            this.btnContactCust = new DevExpress.XtraEditors.SimpleButton();
            this.lblBalance = new DevExpress.XtraEditors.LabelControl();
            this.btnSupervisor = new DevExpress.XtraEditors.SimpleButton();
            this.txtCreditLimit = new DevExpress.XtraEditors.TextEdit();
            this.btnChangeSalesman = new DevExpress.XtraEditors.SimpleButton();
            this.txtVATNo = new DevExpress.XtraEditors.TextEdit();
            this.txtOrderNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblOpen = new DevExpress.XtraEditors.LabelControl();
            this.lblRetail = new DevExpress.XtraEditors.LabelControl();
            this.txtJobNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtClosedDate = new DevExpress.XtraEditors.TextEdit();
            this.txtInvoiceDate = new DevExpress.XtraEditors.TextEdit();
            this.lblCredLimit = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cmbPaymentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.btnSearchCust = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.btnSendSMS = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtPaymentType = new DevExpress.XtraEditors.TextEdit();
            this.cmbSalesman = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSalesman = new DevExpress.XtraEditors.TextEdit();
            this.scMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlExtra = new DevExpress.XtraEditors.PanelControl();
            this.bgwSendFATriggerMail = new System.ComponentModel.BackgroundWorker();
            this.pumGiveLoyaltyDiscount = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventoryView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.popupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPUContainer)).BeginInit();
            this.pnlPUContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrgPeriods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVLineItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).BeginInit();
            this.flyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeposit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInternational)).BeginInit();
            this.grpInternational.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntRounding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntInclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntDiscPerc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocal)).BeginInit();
            this.grpLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRounding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPerc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceSerials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnFirearm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDispFirearm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDispatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pumPrintMail)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCosting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPayable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommPaidFull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommPaid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsConsignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalanceOutstanding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsTAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrency)).BeginInit();
            this.grpCurrency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgSwitchCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVATNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClosedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSalesman.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesman.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumGiveLoyaltyDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // colSerialnumber
            // 
            this.colSerialnumber.FieldName = "Serialnumber";
            this.colSerialnumber.Name = "colSerialnumber";
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.ColumnEdit = this.bbtnInventoryView;
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowMove = false;
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 1;
            this.colPartNumber.Width = 120;
            // 
            // bbtnInventoryView
            // 
            this.bbtnInventoryView.AutoHeight = false;
            this.bbtnInventoryView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnInventoryView.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnInventoryView.Name = "bbtnInventoryView";
            this.bbtnInventoryView.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnInventoryView_ButtonClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1013, 641);
            this.panelControl1.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 160);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1009, 453);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.popupControlContainer1);
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Controls.Add(this.panelControl4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1005, 429);
            this.xtraTabPage1.Text = "Line Items";
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this.pnlPUContainer);
            this.popupControlContainer1.Location = new System.Drawing.Point(739, 23);
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(195, 118);
            this.popupControlContainer1.TabIndex = 6;
            this.popupControlContainer1.Visible = false;
            // 
            // pnlPUContainer
            // 
            this.pnlPUContainer.Controls.Add(this.lblRands);
            this.pnlPUContainer.Controls.Add(this.lblMoolhas);
            this.pnlPUContainer.Controls.Add(this.labelControl36);
            this.pnlPUContainer.Controls.Add(this.labelControl35);
            this.pnlPUContainer.Controls.Add(this.labelControl34);
            this.pnlPUContainer.Controls.Add(this.labelControl15);
            this.pnlPUContainer.Controls.Add(this.labelControl14);
            this.pnlPUContainer.Controls.Add(this.pictureEdit1);
            this.pnlPUContainer.Location = new System.Drawing.Point(3, 2);
            this.pnlPUContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlPUContainer.Name = "pnlPUContainer";
            this.pnlPUContainer.Size = new System.Drawing.Size(189, 113);
            this.pnlPUContainer.TabIndex = 0;
            // 
            // lblRands
            // 
            this.lblRands.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblRands.Location = new System.Drawing.Point(57, 70);
            this.lblRands.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblRands.Name = "lblRands";
            this.lblRands.Size = new System.Drawing.Size(7, 14);
            this.lblRands.TabIndex = 7;
            this.lblRands.Text = "0";
            // 
            // lblMoolhas
            // 
            this.lblMoolhas.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblMoolhas.Location = new System.Drawing.Point(57, 52);
            this.lblMoolhas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblMoolhas.Name = "lblMoolhas";
            this.lblMoolhas.Size = new System.Drawing.Size(7, 14);
            this.lblMoolhas.TabIndex = 6;
            this.lblMoolhas.Text = "0";
            // 
            // labelControl36
            // 
            this.labelControl36.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl36.Location = new System.Drawing.Point(4, 89);
            this.labelControl36.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(161, 13);
            this.labelControl36.TabIndex = 5;
            this.labelControl36.Text = "ONLY valid if no discount is given.";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(15, 72);
            this.labelControl35.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(36, 13);
            this.labelControl35.TabIndex = 4;
            this.labelControl35.Text = "Rand\'s:";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(4, 54);
            this.labelControl34.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(45, 13);
            this.labelControl34.TabIndex = 3;
            this.labelControl34.Text = "Moolha\'s:";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(4, 36);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(86, 13);
            this.labelControl15.TabIndex = 2;
            this.labelControl15.Text = "Client will recieve:";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl14.Location = new System.Drawing.Point(37, 14);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(88, 16);
            this.labelControl14.TabIndex = 1;
            this.labelControl14.Text = "Promotion Item";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
            this.pictureEdit1.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureEdit1.MenuManager = this.barManager1;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(32, 31);
            this.pictureEdit1.TabIndex = 0;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnPrint,
            this.bbtnMail,
            this.barEditItem1,
            this.bbtnPrintSAPS,
            this.bbtnEMailSAPS,
            this.bbtnPreviewSAPS271,
            this.bbtnGiveLoyaltyDiscount,
            this.bbtnRemoveLoyalty,
            this.bbtnViewLoyalty,
            this.bbtnLateLoyaltyDiscount});
            this.barManager1.MaxItemId = 10;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rrgPeriods});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1013, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 641);
            this.barDockControlBottom.Size = new System.Drawing.Size(1013, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 641);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1013, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 641);
            // 
            // bbtnPrint
            // 
            this.bbtnPrint.Caption = "Print";
            this.bbtnPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnPrint.Glyph")));
            this.bbtnPrint.Id = 0;
            this.bbtnPrint.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnPrint.LargeGlyph")));
            this.bbtnPrint.Name = "bbtnPrint";
            // 
            // bbtnMail
            // 
            this.bbtnMail.Caption = "e-Mail";
            this.bbtnMail.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnMail.Glyph")));
            this.bbtnMail.Id = 1;
            this.bbtnMail.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnMail.LargeGlyph")));
            this.bbtnMail.Name = "bbtnMail";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.rrgPeriods;
            this.barEditItem1.Id = 2;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // rrgPeriods
            // 
            this.rrgPeriods.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Current"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "30 Days"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "60 Days"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "90 Days"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "120 Days"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All")});
            this.rrgPeriods.Name = "rrgPeriods";
            // 
            // bbtnPrintSAPS
            // 
            this.bbtnPrintSAPS.Caption = "Print";
            this.bbtnPrintSAPS.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnPrintSAPS.Glyph")));
            this.bbtnPrintSAPS.Id = 3;
            this.bbtnPrintSAPS.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnPrintSAPS.LargeGlyph")));
            this.bbtnPrintSAPS.Name = "bbtnPrintSAPS";
            this.bbtnPrintSAPS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnPrintSAPS_ItemClick);
            // 
            // bbtnEMailSAPS
            // 
            this.bbtnEMailSAPS.Caption = "eMail";
            this.bbtnEMailSAPS.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnEMailSAPS.Glyph")));
            this.bbtnEMailSAPS.Id = 4;
            this.bbtnEMailSAPS.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnEMailSAPS.LargeGlyph")));
            this.bbtnEMailSAPS.Name = "bbtnEMailSAPS";
            this.bbtnEMailSAPS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnEMailSAPS_ItemClick);
            // 
            // bbtnPreviewSAPS271
            // 
            this.bbtnPreviewSAPS271.Caption = "Preview";
            this.bbtnPreviewSAPS271.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnPreviewSAPS271.Glyph")));
            this.bbtnPreviewSAPS271.Id = 5;
            this.bbtnPreviewSAPS271.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnPreviewSAPS271.LargeGlyph")));
            this.bbtnPreviewSAPS271.Name = "bbtnPreviewSAPS271";
            this.bbtnPreviewSAPS271.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnPreviewSAPS271_ItemClick);
            // 
            // bbtnGiveLoyaltyDiscount
            // 
            this.bbtnGiveLoyaltyDiscount.Caption = "Give Loyalty Discount";
            this.bbtnGiveLoyaltyDiscount.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnGiveLoyaltyDiscount.Glyph")));
            this.bbtnGiveLoyaltyDiscount.Id = 6;
            this.bbtnGiveLoyaltyDiscount.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnGiveLoyaltyDiscount.LargeGlyph")));
            this.bbtnGiveLoyaltyDiscount.Name = "bbtnGiveLoyaltyDiscount";
            this.bbtnGiveLoyaltyDiscount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnGiveLoyaltyDiscount_ItemClick);
            // 
            // bbtnRemoveLoyalty
            // 
            this.bbtnRemoveLoyalty.Caption = "Remove Loyalty";
            this.bbtnRemoveLoyalty.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnRemoveLoyalty.Glyph")));
            this.bbtnRemoveLoyalty.Id = 7;
            this.bbtnRemoveLoyalty.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnRemoveLoyalty.LargeGlyph")));
            this.bbtnRemoveLoyalty.Name = "bbtnRemoveLoyalty";
            this.bbtnRemoveLoyalty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRemoveLoyalty_ItemClick);
            // 
            // bbtnViewLoyalty
            // 
            this.bbtnViewLoyalty.Caption = "View Loyalty";
            this.bbtnViewLoyalty.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewLoyalty.Glyph")));
            this.bbtnViewLoyalty.Id = 8;
            this.bbtnViewLoyalty.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewLoyalty.LargeGlyph")));
            this.bbtnViewLoyalty.Name = "bbtnViewLoyalty";
            this.bbtnViewLoyalty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnViewLoyalty_ItemClick);
            // 
            // bbtnLateLoyaltyDiscount
            // 
            this.bbtnLateLoyaltyDiscount.Caption = "Late Loyalty Discount";
            this.bbtnLateLoyaltyDiscount.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnLateLoyaltyDiscount.Glyph")));
            this.bbtnLateLoyaltyDiscount.Id = 9;
            this.bbtnLateLoyaltyDiscount.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnLateLoyaltyDiscount.LargeGlyph")));
            this.bbtnLateLoyaltyDiscount.Name = "bbtnLateLoyaltyDiscount";
            this.bbtnLateLoyaltyDiscount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnLateLoyaltyDiscount_ItemClick);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsInvoiceLine;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gVLineItems;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDelete,
            this.bbtnInventoryView,
            this.cmbProm});
            this.gridControl1.Size = new System.Drawing.Size(1005, 274);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVLineItems});
            // 
            // bsInvoiceLine
            // 
            this.bsInvoiceLine.DataSource = typeof(MelvinixDataLib.InvoiceLine);
            // 
            // gVLineItems
            // 
            this.gVLineItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDelete,
            this.colILineID,
            this.colInvoiceNumber,
            this.colPartNumber,
            this.colColour,
            this.colSize,
            this.colDescription,
            this.colQuantity,
            this.colUnitPrice,
            this.colUnitQty,
            this.colPriceByUnit,
            this.colIntUnitPrice,
            this.colTotal,
            this.colIntTotal,
            this.colDiscount,
            this.colDiscounted_Total,
            this.colIntDiscountedTotal,
            this.colCostPrice,
            this.colLastReceivedCost,
            this.colWarehouse,
            this.colCreditQty,
            this.colSerialnumber,
            this.colIsConsignment,
            this.colInvQty,
            this.colConsQty,
            this.colTAX,
            this.colUnits,
            this.colIsAlias,
            this.colAliasItemcode,
            this.colIsProm,
            this.colPromPerc});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colSerialnumber;
            gridFormatRule1.ColumnApplyTo = this.colPartNumber;
            gridFormatRule1.Name = "QuoteSerialLine";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Expression = "[Serialnumber] = \'REQUIRED                                          \'";
            formatConditionRuleValue1.PredefinedName = "Red Fill";
            formatConditionRuleValue1.Value1 = "REQUIRED                                          ";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gVLineItems.FormatRules.Add(gridFormatRule1);
            this.gVLineItems.GridControl = this.gridControl1;
            this.gVLineItems.Name = "gVLineItems";
            this.gVLineItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gVLineItems.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gVLineItems.OptionsView.EnableAppearanceEvenRow = true;
            this.gVLineItems.OptionsView.EnableAppearanceOddRow = true;
            this.gVLineItems.OptionsView.ShowFooter = true;
            this.gVLineItems.OptionsView.ShowGroupPanel = false;
            this.gVLineItems.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gVLineItems_RowClick);
            this.gVLineItems.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gVLineItems_RowCellClick);
            this.gVLineItems.ShownEditor += new System.EventHandler(this.gVLineItems_ShownEditor);
            this.gVLineItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gVLineItems_FocusedRowChanged);
            this.gVLineItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gVLineItems_CellValueChanged);
            this.gVLineItems.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gVLineItems_CellValueChanging);
            this.gVLineItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gVLineItems_MouseUp);
            // 
            // colDelete
            // 
            this.colDelete.ColumnEdit = this.bbtnDelete;
            this.colDelete.FieldName = "colDelete";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowSize = false;
            this.colDelete.OptionsColumn.FixedWidth = true;
            this.colDelete.OptionsColumn.ShowCaption = false;
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.ToolTip = "Remove Selected Record";
            this.colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 0;
            this.colDelete.Width = 31;
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.AutoHeight = false;
            this.bbtnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDelete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnDelete_ButtonClick);
            // 
            // colILineID
            // 
            this.colILineID.FieldName = "ILineID";
            this.colILineID.Name = "colILineID";
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.OptionsColumn.AllowEdit = false;
            this.colColour.OptionsColumn.AllowFocus = false;
            this.colColour.OptionsColumn.AllowSize = false;
            this.colColour.OptionsColumn.FixedWidth = true;
            this.colColour.OptionsColumn.ReadOnly = true;
            this.colColour.Visible = true;
            this.colColour.VisibleIndex = 2;
            this.colColour.Width = 59;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.AllowFocus = false;
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 3;
            this.colSize.Width = 46;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowSize = false;
            this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDescription.OptionsColumn.FixedWidth = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 289;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Qty";
            this.colQuantity.DisplayFormat.FormatString = "{0:N2}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowMove = false;
            this.colQuantity.OptionsColumn.AllowSize = false;
            this.colQuantity.OptionsColumn.FixedWidth = true;
            this.colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:N2}")});
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 5;
            this.colQuantity.Width = 45;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Caption = "Incl Unit Price";
            this.colUnitPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowMove = false;
            this.colUnitPrice.OptionsColumn.AllowSize = false;
            this.colUnitPrice.OptionsColumn.FixedWidth = true;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 6;
            this.colUnitPrice.Width = 65;
            //
            // colUnitQty
            // 
            this.colUnitQty.Caption = "Unit Qty";
            this.colUnitQty.DisplayFormat.FormatString = "{0:N0}";
            this.colUnitQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitQty.FieldName = "UnitQty";
            this.colUnitQty.Name = "colUnitQty";
            this.colUnitQty.OptionsColumn.FixedWidth = true;
            this.colUnitQty.Visible = true;
            this.colUnitQty.VisibleIndex = 7;
            this.colUnitQty.Width = 45;
            // 
            // colPriceByUnit
            // 
            this.colPriceByUnit.Caption = "Price / Unit";
            this.colPriceByUnit.DisplayFormat.FormatString = "{0:N2}";
            this.colPriceByUnit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceByUnit.FieldName = "PriceByUnit";
            this.colPriceByUnit.Name = "colPriceByUnit";
            this.colPriceByUnit.OptionsColumn.FixedWidth = true;
            this.colPriceByUnit.Visible = true;
            this.colPriceByUnit.VisibleIndex = 8;
            this.colPriceByUnit.Width = 60;
            // 
            // colIntUnitPrice
            // 
            this.colIntUnitPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colIntUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIntUnitPrice.FieldName = "IntUnitPrice";
            this.colIntUnitPrice.Name = "colIntUnitPrice";
            this.colIntUnitPrice.OptionsColumn.AllowMove = false;
            this.colIntUnitPrice.OptionsColumn.AllowSize = false;
            this.colIntUnitPrice.OptionsColumn.FixedWidth = true;
            this.colIntUnitPrice.Width = 80;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "Incl Total ";
            this.colTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.OptionsColumn.AllowFocus = false;
            this.colTotal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTotal.OptionsColumn.AllowMove = false;
            this.colTotal.OptionsColumn.AllowSize = false;
            this.colTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotal.OptionsColumn.FixedWidth = true;
            this.colTotal.OptionsColumn.ReadOnly = true;
            this.colTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 9;
            // 
            // colIntTotal
            // 
            this.colIntTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colIntTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIntTotal.FieldName = "IntTotal";
            this.colIntTotal.Name = "colIntTotal";
            this.colIntTotal.OptionsColumn.AllowEdit = false;
            this.colIntTotal.OptionsColumn.AllowFocus = false;
            this.colIntTotal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colIntTotal.OptionsColumn.AllowMove = false;
            this.colIntTotal.OptionsColumn.AllowSize = false;
            this.colIntTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIntTotal.OptionsColumn.FixedWidth = true;
            this.colIntTotal.OptionsColumn.ReadOnly = true;
            this.colIntTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IntTotal", "{0:N2}")});
            this.colIntTotal.Width = 90;
            // 
            // colDiscount
            // 
            this.colDiscount.Caption = "Disc%";
            this.colDiscount.DisplayFormat.FormatString = "{0:N2}";
            this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.OptionsColumn.AllowMove = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
        #endregion
    }
}
