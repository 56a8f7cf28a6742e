/*
 * Loads and shows a till cash-up: a summary of sales, payments and refunds, a payment list,
 * per-section totals and per-user totals. It can show either transactions not yet cashed up or a
 * date range, each optionally limited to branches. The Get Cash Up button stores the mode in
 * fields and starts a BackgroundWorker, which refills four shared fields by calling
 * FinancialDLLinq. The completion handler then binds those fields to the grids on the UI thread.
 * Print and Preview build an rptValreRio from the same fields, so they show whatever was loaded
 * last. Cash Up marks the loaded transactions as cashed up, and a right-click menu on the payment
 * grid opens the document or customer behind a row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using MelvinixDataLib;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MiraLin.Classes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace MiraLin
{
    public partial class frmValreRio : XtraForm
    {
        /// <summary>
        /// Static, so every instance of this form shares it; it holds the printer setup found for
        /// the current user and workstation key in the Load handler.
        /// </summary>
        public static UserInfo.UserPrinters UserPrintersL;
        /// <summary>
        /// The worker thread replaces this field and the three lists below it in GetValreRio, and the
        /// completion handler then binds them to the grids. Print and Preview pass the same
        /// references to the report, so a report always matches the last completed load.
        /// </summary>
        private FinancialDLLinq.ValreRioSummary CUSummary = new FinancialDLLinq.ValreRioSummary();
        private List<FinancialDLLinq.ValreRioPaymentInfo> PaymentList = new List<FinancialDLLinq.ValreRioPaymentInfo>();
        private List<FinancialDLLinq.ValreRioWarehouseInfo> WareHouseInfo = new List<FinancialDLLinq.ValreRioWarehouseInfo>();
        private List<FinancialDLLinq.ValreRioUserInfo> UserInfo = new List<FinancialDLLinq.ValreRioUserInfo>();
        private List<LookupLists.BranchList> Branches = new List<LookupLists.BranchList>();
        /// <summary>
        /// DateFrom is midnight of the From date. DateTo is set just before midnight at the end of
        /// the To date, so that a range query covers the whole last day.
        /// </summary>
        private DateTime DateFrom;
        private DateTime DateTo;
        /// <summary>
        /// Becomes true after the first load finishes; chkByDate_CheckedChanged only shows the Cash
        /// Up button again once data exists.
        /// </summary>
        private bool GotValreRio = false;
        /// <summary>
        /// A row handle in grvInvoiceList, set by row clicks and right-clicks; the popup menu
        /// actions read their cell values from this row.
        /// </summary>
        private int SelectedRow = 0;
        /// <summary>
        /// These three stay empty when no printer setup is found for the workstation. Printing
        /// sends the report to DefaultPrinter.
        /// </summary>
        string DefaultPrinter = "";
        string ReceiptPrinter = "";
        string SelectedPrinter = "";
        /// <summary>
        /// Set from chkByDate on the UI thread when Get Cash Up is clicked, so the worker reads a
        /// stable copy rather than the live checkbox.
        /// </summary>
        private bool ByDate = false;
        /// <summary>
        /// Set only in the Load handler, when branches are enabled; it makes GetValreRio call the
        /// branch-filtered queries.
        /// </summary>
        private bool ByBranch = false;
        private string processorId = "";
        public string TillName = "";
        public string UserName = "";
        /// <summary>
        /// Chooses which report section is visible: true shows ReportByDrawer and false shows
        /// ReportByPMT. rgOptions sets it.
        /// </summary>
        private bool ByDrawer = true;
        /// <summary>
        /// Passed to every branch-filtered query in GetValreRio. It starts as an empty array.
        /// </summary>
        private string[] SelectedBranches = new string[] { };

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtCashSalesCreditCard;
        private DevExpress.XtraEditors.TextEdit txtCashSalesCheque;
        private DevExpress.XtraEditors.TextEdit txtCashSalesCash;
        private DevExpress.XtraEditors.TextEdit txtCashSalesGiftCard;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtAccPaymentsBankTransfer;
        private DevExpress.XtraEditors.TextEdit txtAccPaymentsGiftCard;
        private DevExpress.XtraEditors.TextEdit txtAccPaymentsCreditCard;
        private DevExpress.XtraEditors.TextEdit txtAccPaymentsCheque;
        private DevExpress.XtraEditors.TextEdit txtAccPaymentsCash;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtCashSalesBankTransfer;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtTotalBankTransfer;
        private DevExpress.XtraEditors.TextEdit txtTotalGiftCard;
        private DevExpress.XtraEditors.TextEdit txtTotalCreditCard;
        private DevExpress.XtraEditors.TextEdit txtotalCheque;
        private DevExpress.XtraEditors.TextEdit txtTotalCash;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtRefundsBankTransfer;
        private DevExpress.XtraEditors.TextEdit txtRefundsGiftCard;
        private DevExpress.XtraEditors.TextEdit txtRefundsCreditCard;
        private DevExpress.XtraEditors.TextEdit txtRefundsCheque;
        private DevExpress.XtraEditors.TextEdit txtRefundsCash;
        private DevExpress.XtraEditors.TextEdit txtTotalTotals;
        private DevExpress.XtraEditors.TextEdit txtRefundsTotal;
        private DevExpress.XtraEditors.TextEdit txtAccPaymentsTotal;
        private DevExpress.XtraEditors.TextEdit txtCashSalesTotal;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtTotalTotal;
        private System.Windows.Forms.BindingSource bsValrerioSummary;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.DateEdit deFrom;
        private DevExpress.XtraEditors.DateEdit deTo;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit chkByDate;
        private DevExpress.XtraEditors.SimpleButton btnGetValreRio;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl grdInvoiceList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvInvoiceList;
        private System.Windows.Forms.BindingSource bsPayment;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountDue;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colTillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colCashDrawer;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit txtRefundsStatement;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtRefundsCN;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtRefundsCE;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtTotalCredits;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txtAccountCredits;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtCashCredits;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtRefundTotal;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit txtInternetPayments;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraGrid.GridControl grdDivision;
        private System.Windows.Forms.BindingSource bsValreRioWarehouseInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDivisions;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoices;
        private DevExpress.XtraGrid.Columns.GridColumn colExclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colVAT;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource bsValreRioUserInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colUser1;
        private DevExpress.XtraGrid.Columns.GridColumn colTill;
        private DevExpress.XtraGrid.Columns.GridColumn colCash;
        private DevExpress.XtraGrid.Columns.GridColumn colCheque;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditCard;
        private DevExpress.XtraGrid.Columns.GridColumn colGiftCard;
        private DevExpress.XtraGrid.Columns.GridColumn colBankTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraEditors.SimpleButton btnValreRio;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ripInvoiceNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ripCustomer;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgw;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem bbtnPaymenttype;
        private DevExpress.XtraBars.BarButtonItem bbtnShowCustomer;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.FlyoutPanel flyoutPanel;
        private DevExpress.XtraEditors.RadioGroup rgOptions;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnWarehouseInvoices;
        private DevExpress.XtraEditors.LabelControl lblBranch;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbBranch;
        private System.Windows.Forms.BindingSource bsBranchCodes;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.TextEdit textEdit20;
        private DevExpress.XtraEditors.TextEdit textEdit21;
        private DevExpress.XtraEditors.TextEdit textEdit22;
        private DevExpress.XtraEditors.TextEdit textEdit23;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.TextEdit textEdit26;
        private DevExpress.XtraEditors.TextEdit textEdit27;
        private DevExpress.XtraEditors.TextEdit textEdit28;
        private DevExpress.XtraEditors.TextEdit textEdit29;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit txtLoyaltyAcc;
        private DevExpress.XtraEditors.TextEdit txtLoyaltyCash;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit txtTotalLoyalty;
        private DevExpress.XtraGrid.Columns.GridColumn colLoyalty;

        public frmValreRio()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void frmValreRio_Load(object sender, EventArgs e)
        {

            // When branches are enabled, the branch picker is shown and bound to the branch list,
            // and later loads are filtered by branch. Otherwise the picker stays hidden and
            // ByBranch stays false.
            if (InventoryDLLINQ.IsBranchesEnabled() == true)//Check if branches are enabled on the system
            {
                ByBranch = true;
                lblBranch.Visible = true;
                cmbBranch.Visible = true;
                Branches = new List<LookupLists.BranchList>();
                Branches = LookupLists.GetBranchList();
                bsBranchCodes.DataSource = Branches;
            }
            else//If Branches are not Enabled - Hide Controls 
            {
                lblBranch.Visible = false;
                cmbBranch.Visible = false;
            }
          
            // The range defaults to the current month. DateTo is pushed to the last second of the
            // last day: for example, the 31st at 00:00 plus one day gives the 1st at 00:00, and
            // minus one second gives the 31st at 23:59:59.
            deFrom.DateTime = General.GetFirstDayOfMonth(DateTime.Now);
            deTo.DateTime = General.GetTheLastDayOfMonth(DateTime.Now);
            DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1);
            DateTo = DateTo.AddSeconds(-1);

            // The printer setup is looked up by user name and by a workstation key, which is the
            // trimmed processor ID with TillName appended. A till on a shared PC therefore gets
            // its own entry.
            string ProcessorID = PCIdent.GetProcessorID();

            UserPrintersL = MelvinixDataLib.UserInfo.GetUserPrinters(UserName, ProcessorID.Trim() + TillName);

            if (UserPrintersL != null)
            {
                DefaultPrinter = UserPrintersL.DefaultPrinter;
                ReceiptPrinter = UserPrintersL.ReceiptPrinter;
                // Receipt printing is the default choice, but btnPrint_Click prints to
                // DefaultPrinter.
                SelectedPrinter = ReceiptPrinter;
            }
            else
            {
                // The form stays open without printers; the printer fields keep their empty
                // values.
                XtraMessageBox.Show("Your printer for this workstation are not setup! Please setup your printers.", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void btnGetValreRio_Click(object sender, EventArgs e)
        {
           
            // A date-range view only reports, so Print and Preview come on when the load completes
            // and Cash Up is hidden.
            // The not-cashed-up view turns Print and Preview off until a cash-up is confirmed, so
            // the report is printed after the transactions have been marked.
            if (chkByDate.Checked == true)
            {
                ByDate = true;
                btnPrint.Enabled = false;
                btnPreview.Enabled = false;
                btnValreRio.Visible = false;
            }
            else 
            {
                ByDate = false;
                btnPrint.Enabled = false;
                btnPreview.Enabled = false;
                btnValreRio.Visible = true;
            }

            // A click while a load is already running starts nothing new. The mode and button
            // states above are still updated.
            if (bgw.IsBusy != true)
            {
                // Start the asynchronous operation.
                bgw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Changing the From date also rebuilds DateTo from the To editor. Here the end is one
        /// second before the next midnight, 23:59:59 on the To date, as the Load handler sets.
        /// </summary>
        private void deFrom_DateTimeChanged(object sender, EventArgs e)
        {
            DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1);
            DateTo = DateTo.AddSeconds(-1);
        }

        private void deTo_DateTimeChanged(object sender, EventArgs e)
        {
            // The same rule applies here: the To date at 00:00, plus one day, minus one second,
            // gives 23:59:59 on that day.
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1);
            DateTo = DateTo.AddSeconds(-1);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report is bound to the lists from the last completed load, not to a fresh query.
            // The company name is read from the database each time a report is built.
            Reports.rptValreRio RP = new Reports.rptValreRio();
            RP.bsValrerioSummary.DataSource = CUSummary;
            RP.bsValreRioUserInfo.DataSource = UserInfo;
            RP.bsValreRioWarehouseInfo.DataSource = WareHouseInfo;
            RP.bsPayment.DataSource = PaymentList;
            RP.Parameters["Company"].Value = FinancialDLLinq.GetTradingName();
            // Outside date mode there is no range, so both report dates show the current moment.
            if (ByDate == true)
            {
                RP.Parameters["DateFrom"].Value = DateFrom;
                RP.Parameters["DateTo"].Value = DateTo;
            }
            else 
            {
                RP.Parameters["DateFrom"].Value = DateTime.Now;
                RP.Parameters["DateTo"].Value = DateTime.Now;
            }
            // Only one of the two report sections prints, chosen by the layout option picked in
            // rgOptions.
            if (ByDrawer == true)
            {
                RP.ReportByDrawer.Visible = true;
                RP.ReportByPMT.Visible = false;
            }
            else
            {
                RP.ReportByDrawer.Visible = false;
                RP.ReportByPMT.Visible = true;
            }
            ReportPrintTool PT = new ReportPrintTool(RP);
            PT.Print(DefaultPrinter);
        }

        private void btnValreRio_Click(object sender, EventArgs e)
        {
            // The cash-up right is checked before any prompt. Without it the method returns, and
            // the transactions and buttons are left unchanged.
            if (melvinix.PubClass.ValreRio == false)
            {
                XtraMessageBox.Show("You do not have the right to cash up. Ask an administrator to add it to one of your rights groups.", "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult DR = XtraMessageBox.Show("Continue to Valrerio?", "Valrerio", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (DR == System.Windows.Forms.DialogResult.Yes)
            {
                // The loaded transactions, and only those, are marked as cashed up, and the number
                // pool is cleaned up after that. The loaded lists are not reloaded, so a print that
                // follows still shows the transactions that were just cashed up. Cash Up is then
                // disabled, so one load is cashed up only once from this screen.
                FinancialDLLinq.UpdateCashedUp(PaymentList);
                NumberpoolDLLinq.CleanUpNumberPool();
                btnPrint.Enabled = true;
                btnPreview.Enabled = true;
                btnValreRio.Enabled = false;

            }
        }

        private void chkByDate_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the checkbox brings Cash Up back only when a not-cashed-up load has already
            // completed.
            // Ticking it always hides Cash Up, because a date range is never cashed up from here.
            if (chkByDate.Checked == false)
            {
                if (GotValreRio == true && ByDate == false)
                {
                    btnValreRio.Visible = true;
                }
            }
            else
            {
                btnValreRio.Visible = false;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // This builds the same report as btnPrint_Click and opens it in a preview window
            // instead of sending it to a printer.
            Reports.rptValreRio RP = new Reports.rptValreRio();
            RP.bsValrerioSummary.DataSource = CUSummary;
            RP.bsValreRioUserInfo.DataSource = UserInfo;
            RP.bsValreRioWarehouseInfo.DataSource = WareHouseInfo;
            RP.bsPayment.DataSource = PaymentList;
            RP.Parameters["Company"].Value = FinancialDLLinq.GetTradingName();
            if (ByDate == true)
            {
                RP.Parameters["DateFrom"].Value = DateFrom;
                RP.Parameters["DateTo"].Value = DateTo;
            }
            else
            {
                RP.Parameters["DateFrom"].Value = DateTime.Now;
                RP.Parameters["DateTo"].Value = DateTime.Now;
            }
            if (ByDrawer == true)
            {
                RP.ReportByDrawer.Visible = true;
                RP.ReportByPMT.Visible = false;
            }
            else
            {
                RP.ReportByDrawer.Visible = false;
                RP.ReportByPMT.Visible = true;
            }
            ReportPrintTool PT = new ReportPrintTool(RP);
            PT.ShowPreview();
        }

        /// <summary>
        /// A row click and a cell click both record the row, so the menu actions below act on the
        /// last row the user touched.
        /// </summary>
        private void grvInvoiceList_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void grvInvoiceList_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void ripInvoiceNumber_Click(object sender, EventArgs e)
        {
        }

        void ShowInvoice(string TNumber)
        {
            // The document number goes to the shared invoice viewer.
            clsFormView.ViewInvoice(TNumber.ToString());
        }

        void ShowCreditNote(string TNumber)
        {
            // The credit note opens as an existing record, not a new one, and not as one created
            // from an invoice. The form is modeless, so the cash-up screen stays usable.
            frmCreditNoteN frmCrd = new frmCreditNoteN();
            frmCrd.IsFromInvoice = false;
            frmCrd.IsNew = false;
            frmCrd.CreditNoteNumber = TNumber.ToString();
            frmCrd.Show();
        }

        void ShowCreditExchange(string TNumber)
        {
        }

        /// <summary>
        /// The customer number is read from the row in SelectedRow, not from the event, so the row
        /// must be recorded before this runs.
        /// </summary>
        void ShowCustomer()
        {
            object CustNumber = grvInvoiceList.GetRowCellValue(SelectedRow, "CustomerNumber");
            frmViewProfile frmCust = new frmViewProfile();
            frmCust.IsCustomer = true;
            frmCust.CustNumber = CustNumber.ToString();
            frmCust.Show();
        }
        void ShowIBT(string TNumber)
        {
            // The transfer form comes from AppNavigation and opens modally on the given transfer
            // number. The cash-up screen waits until it is closed.
            IIBTForm frm = AppNavigation.CreateIBT();
            frm.IsNew = false;
            frm.IWTNumber = TNumber;
            frm.ShowDialog();
        }

        private void ripCustomer_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// This only sets visibility, so calls from the worker thread must be marshalled to the UI
        /// thread, as GetValreRio does.
        /// </summary>
        void ShowPP(bool show)
        {
            progressPanel1.Visible = show;
        }

        private void bgw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
             
        }

        private void bgw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread after the worker finishes, so the grids are bound here
            // rather than in GetValreRio. The new list objects are assigned to the binding sources,
            // which replaces what the grids showed.
            if (e.Error != null)
            {
                ShowPP(false);
                XtraMessageBox.Show("The cash up could not be loaded: " + e.Error.Message, "Valrerio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bsValrerioSummary.DataSource = CUSummary;
            bsPayment.DataSource = PaymentList;
            bsValreRioWarehouseInfo.DataSource = WareHouseInfo;
            bsValreRioUserInfo.DataSource = UserInfo;
            GotValreRio = true;
            if (ByDate == true)
            {
                btnPrint.Enabled = true;
                btnPreview.Enabled = true;
            }
            else
            {
                btnValreRio.Enabled = true;
            }
           
        }

        private void bgw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker is passed on so that GetValreRio can check for a cancellation request.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            e.Result = GetValreRio(worker, e);
            
        }

        private long GetValreRio(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            // The counter is never changed below, so the result stored in e.Result is 0.
            long transactions = 0;
            // Cancellation is checked only once, before any query. After this point, a request to
            // cancel does not stop the load.
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
                return transactions;
            }
            // GetValreRio runs on the worker thread, so the progress panel is shown through
            // BeginInvoke on the UI thread. BeginInvoke does not wait, so the queries start at
            // once.
            this.progressPanel1.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ShowPP(true);
            }));

            // ByDate and ByBranch select one of four query sets. Each set fills all four fields,
            // so the summary, payments, section totals and user totals always come from the same
            // filter. For example, with ByDate false and ByBranch true, only transactions in
            // SelectedBranches that are not yet cashed up are loaded.
            if (ByDate == true)
            {
                if (ByBranch)
                {

                    CUSummary = FinancialDLLinq.GetValreRioSummaryByDateByBranch(DateFrom, DateTo, SelectedBranches);
                    PaymentList = FinancialDLLinq.GetValreRioPaymentsByDateListByBranch(DateFrom, DateTo, SelectedBranches);
                    WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoByDateByBranch(DateFrom, DateTo, SelectedBranches);
                    UserInfo = FinancialDLLinq.GetValreRioUserInfoByDateByBranch(DateFrom, DateTo, SelectedBranches);
                }
                else
                { 
                   CUSummary  = FinancialDLLinq.GetValreRioSummaryByDate(DateFrom, DateTo);
                   PaymentList  = FinancialDLLinq.GetValreRioPaymentsByDateList(DateFrom, DateTo);
                   WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoByDate(DateFrom, DateTo);
                   UserInfo = FinancialDLLinq.GetValreRioUserInfoByDate(DateFrom, DateTo);
                }
            }
            else
            {
                if (ByBranch)
                {
                    
                    CUSummary =  FinancialDLLinq.GetValreRioSummaryNotCasshedUPByBranch(SelectedBranches);
                    PaymentList = FinancialDLLinq.GetValreRioPaymentsNotCashedUPListByBranch(SelectedBranches);
                    WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoNotCashedUpByBranch(SelectedBranches);
                    UserInfo = FinancialDLLinq.GetValreRioUserInfoNotCashedUpByBranch(SelectedBranches);
                }
                else
                {
                    CUSummary =  FinancialDLLinq.GetValreRioSummaryNotCasshedUP();
                    PaymentList =  FinancialDLLinq.GetValreRioPaymentsNotCashedUPList();
                    WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoNotCashedUp();
                    UserInfo = FinancialDLLinq.GetValreRioUserInfoNotCashedUp();
                }
            }

            // The panel is hidden the same way before the method returns. The completion handler
            // that binds the data runs after this.
            this.progressPanel1.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ShowPP(false);
            }));

            return transactions;
        }

        private void bbtnPaymenttype_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both values come from the row last clicked or right-clicked. The payment type text
            // decides which viewer opens.
            object objPayType = grvInvoiceList.GetRowCellValue(SelectedRow, "PaymentType");
            object objTNumber = grvInvoiceList.GetRowCellValue(SelectedRow, "InvoiceNumber");

            // Cash, account and web account sales open the invoice. The three credit-note types
            // open the credit note form, and account payments and deposits open the customer
            // rather than a document. A type that matches no case does nothing.
            switch (objPayType.ToString())
            {
                case "Cash":
                    ShowInvoice(objTNumber.ToString());
                    break;
                case "Account":
                    ShowInvoice(objTNumber.ToString());
                    break;
                case "WEBAccount":
                    ShowInvoice(objTNumber.ToString());
                    break;
                case "Acc Credit Note":
                    ShowCreditNote(objTNumber.ToString());
                    break;
                case "Credit Note":
                    ShowCreditNote(objTNumber.ToString());
                    break;
                case "CREDIT REFUND":
                    ShowCreditNote(objTNumber.ToString());
                    break;
                case "Crd Exch":
                    ShowCreditExchange(objTNumber.ToString());
                    break;
                case "EXCH REFUND":
                    ShowCreditExchange(objTNumber.ToString());
                    break;
                case "Acc Payment":
                    ShowCustomer();
                    break;
                case "Deposit":
                    ShowCustomer();
                    break;
                case "IBT":
                    ShowIBT(objTNumber.ToString());
                    break;
            }
        }

        private void bbtnShowCustomer_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This reads the customer number from the selected row and opens that customer's
            // profile, the same way ShowCustomer does.
            object objTNumber = grvInvoiceList.GetRowCellValue(SelectedRow, "CustomerNumber");
            frmViewProfile frmCust = new frmViewProfile();
            frmCust.IsCustomer = true;
            frmCust.CustNumber = objTNumber.ToString();
            frmCust.Show();
        }

        private void grvInvoiceList_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-click on a data cell opens the menu. Right-clicks on headers, on empty
            // space or with other buttons are ignored.
            if(e.Button!= MouseButtons.Right)
                return;
            GridHitInfo info = grvInvoiceList.CalcHitInfo(e.Location);
            if (info.HitTest != GridHitTest.RowCell) return;
            // The right-clicked row becomes the selected row before the menu appears, so the menu
            // acts on that row even if it was not left-clicked first.
            SelectedRow = info.RowHandle;
            popupMenu1.ShowPopup(Control.MousePosition);
        }

        private void btnPreview_MouseEnter(object sender, EventArgs e)
        {
            EnsurePreviewShowBeakForm();
        }
        
		System.Drawing.Point GetPreviewHotPoint()
        {
            // The anchor is the top centre of the button, in screen coordinates. For a button 100
            // pixels wide, the point (50, 0) relative to the button is turned into its position on
            // the screen.
            System.Drawing.Point r = new System.Drawing.Point(btnPreview.Width / 2, 0);
            return btnPreview.PointToScreen(r);

        }

        System.Drawing.Point GetPrintHotPoint()
        {
            System.Drawing.Point r = new System.Drawing.Point(btnPrint.Width / 2, 0);
            return btnPrint.PointToScreen(r);

        }

        void EnsurePreviewShowBeakForm()
        {
            // If the flyout is already open it stays where it is, so moving the mouse back over
            // the button does not reopen or move it.
            if (flyoutPanel.FlyoutPanelState.IsActive)
                return;
          
            flyoutPanel.ShowBeakForm(GetPreviewHotPoint());
          
            
        }

        void EnsurePrintShowBeakForm()
        {
            // The flyout is shared with the Preview button. If it is open from there, hovering
            // over Print does not move it.
            if (flyoutPanel.FlyoutPanelState.IsActive)
                return;
          
            flyoutPanel.ShowBeakForm(GetPrintHotPoint());
          
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;
            if (rg != null)
            {
                // Index 0 selects the cash-drawer layout and index 1 the payment-type layout. Any
                // other index, such as -1 when nothing is selected, leaves ByDrawer unchanged.
                switch (rg.SelectedIndex)
                {
                    case 0:
                        ByDrawer = true;
                        break;
                    case 1:
                        ByDrawer = false;
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            EnsurePrintShowBeakForm();
        }
    }
}
