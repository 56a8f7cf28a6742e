/*
 * Loads cash-up totals, a payment list, per-warehouse and per-user figures on a background worker,
 * marks the loaded payments as cashed up, and prints or previews a report of them.
 * btnGetValreRio_Click fixes ByDate from the checkbox and starts the worker. bgw_DoWork then fills
 * the four data fields from one of four query sets, chosen by ByDate and ByBranch, and
 * bgw_RunWorkerCompleted rebinds the grids and enables the next step. A date-range load goes
 * straight to printing, while a not-yet-cashed-up load must first go through btnValreRio_Click,
 * which marks PaymentList and then enables printing. A right-click on a payment row records that
 * row and opens a menu that shows the related document or customer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelvinixDataLib;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;

namespace MiraLin
{
    public partial class frmValreRio : XtraForm
    {
        /// <summary>
        /// Results of the last load. Each load replaces these four objects rather than filling
        /// them, and the print and preview handlers bind the report to whatever they hold at the
        /// time of the click.
        /// </summary>
        FinancialDLLinq.ValreRioSummary CUSummary = new FinancialDLLinq.ValreRioSummary();
        /// <summary>
        /// The payment rows shown in the invoice grid; this same list is what the cash-up step
        /// passes to UpdateCashedUp.
        /// </summary>
        List<FinancialDLLinq.ValreRioPaymentInfo> PaymentList = new List<FinancialDLLinq.ValreRioPaymentInfo>();
        List<FinancialDLLinq.ValreRioWarehouseInfo> WareHouseInfo = new List<FinancialDLLinq.ValreRioWarehouseInfo>();
        List<FinancialDLLinq.ValreRioUserInfo> UserInfo = new List<FinancialDLLinq.ValreRioUserInfo>();
        List<Classes.LookupLists.BranchList> Branches = new List<Classes.LookupLists.BranchList>();

        /// <summary>
        /// Range used by date loads and by the report. DateTo is kept as one second before the
        /// midnight after the chosen to-date, so a to-date of the 31st is held as the 31st at
        /// 23:59:59.
        /// </summary>
        DateTime DateFrom;
        DateTime DateTo;
        string DefaultPrinter = "";
        string ReceiptPrinter = "";

        string SelectedPrinter = "";
        string processorId = "";
        public string TillName = "";
        public string UserName = "";

        /// <summary>
        /// Static, so it is shared by every instance of this form, and each form load overwrites it
        /// with that load's lookup result, which may be null.
        /// </summary>
        public static UserInfo.UserPrinters UserPrintersL;

        /// <summary>
        /// Grid row handle of the last clicked or right-clicked row. The context-menu actions read
        /// their cell values from this row, and it stays 0 until a row is clicked.
        /// </summary>
        int SelectedRow = 0;
        /// <summary>
        /// Set after the first load that completes without an error; nothing in this form sets it
        /// back to false.
        /// </summary>
        bool GotValreRio = false;

        /// <summary>
        /// Mode of the last started load, used by the worker, the completion handler and the report
        /// dates.
        /// </summary>
        bool ByDate = false;
        /// <summary>
        /// Report layout: true shows the drawer section, false shows the payment-type section;
        /// rgOptions sets it.
        /// </summary>
        bool ByDrawer = true;
        /// <summary>
        /// Set to true only in the load handler, when branches are enabled; it then selects the
        /// branch variants of every query.
        /// </summary>
        bool ByBranch = false;

        /// <summary>
        /// Passed to the branch query variants; it starts as an empty array.
        /// </summary>
        string[] SelectedBranches = new string[0];

        private System.ComponentModel.IContainer components = null;
        public DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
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
            // When branches are enabled, the branch picker is shown and its binding source is
            // filled from the branch lookup list; otherwise the picker stays hidden and ByBranch
            // keeps its false default.
            if (InventoryDLLINQ.IsBranchesEnabled() == true)
            {
                ByBranch = true;
                lblBranch.Visible = true;
                cmbBranch.Visible = true;
                Branches = new List<Classes.LookupLists.BranchList>();
                Branches = Classes.LookupLists.GetBranchList();
                bsBranchCodes.DataSource = Branches;
            }
            else
            {
                lblBranch.Visible = false;
                cmbBranch.Visible = false;
            }

            // The date editors start on the current month, and the fields are derived from them
            // the same way the change handlers do it.
            deFrom.DateTime = MelvinixDataLib.General.GetFirstDayOfMonth(DateTime.Now);
            deTo.DateTime = MelvinixDataLib.General.GetTheLastDayOfMonth(DateTime.Now);

            DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            // The to-date at 00:00, plus one day, minus one second, gives the last second of the
            // to-date, so records at any time on that day are inside the range.
            DateTo = DateTo.AddDays(1).Date;
            DateTo = DateTo.AddSeconds(-1);

            // The printer lookup key is the trimmed processor id with TillName appended, together
            // with UserName, so the caller must set TillName and UserName before the form loads.
            string pcIdent = Classes.PCIdent.GetProcessorID();

            UserPrintersL = MelvinixDataLib.UserInfo.GetUserPrinters(UserName, pcIdent.Trim() + TillName);

            if (UserPrintersL != null)
            {
                DefaultPrinter = UserPrintersL.DefaultPrinter;
                ReceiptPrinter = UserPrintersL.ReceiptPrinter;
                // SelectedPrinter takes the receipt printer, but printing below uses
                // DefaultPrinter.
                SelectedPrinter = ReceiptPrinter;
            }
            else
            {
                // Without a printer record, DefaultPrinter and ReceiptPrinter stay empty strings,
                // and the form still opens.
                DevExpress.XtraEditors.XtraMessageBox.Show("Your printer for this workstation are not setup! Please setup your printers.", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        private void btnGetValreRio_Click(object sender, EventArgs e)
        {
            // A date-range view can be printed once its load completes but cannot be cashed up.
            // Only the not-yet-cashed-up view offers the cash-up button.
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

            // If a load is already running, the mode and button changes above still happen, but no
            // second load starts.
            if (!bgw.IsBusy)
            {
                bgw.RunWorkerAsync();
            }
        }

        private void deFrom_DateTimeChanged(object sender, EventArgs e)
        {
            DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1).Date;
            // After a date is edited, the end of the range is one second before the next midnight.
            // With deTo on the 31st, DateTo is the 31st at 23:59:59, as set on load.
            DateTo = DateTo.AddSeconds(-1);
        }

        private void deTo_DateTimeChanged(object sender, EventArgs e)
        {
            // Only DateTo is recomputed here, with the same end-of-day rule as in the load
            // handler; DateFrom keeps its last value.
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            DateTo = DateTo.AddDays(1).Date;
            DateTo = DateTo.AddSeconds(-1);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report's binding sources are pointed at the same objects the form holds, so it
            // prints exactly the data of the last completed load.
            Reports.rptValreRio report = new Reports.rptValreRio();
            report.bsValrerioSummary.DataSource = CUSummary;
            report.bsValreRioUserInfo.DataSource = UserInfo;
            report.bsValreRioWarehouseInfo.DataSource = WareHouseInfo;
            report.bsPayment.DataSource = PaymentList;

            // The company name is fetched again on every print.
            report.Parameters["Company"].Value = FinancialDLLinq.GetTradingName();
            // This uses the ByDate value of the last load, not the checkbox as it is when
            // printing. Without a date range, both report dates are the time of printing.
            if (ByDate == true)	
            {
                report.Parameters["DateFrom"].Value = DateFrom;
                report.Parameters["DateTo"].Value = DateTo;
            }
            else
            {
                report.Parameters["DateFrom"].Value = DateTime.Now;
                report.Parameters["DateTo"].Value = DateTime.Now;
            }
            
            // Only one of the two report sections is visible at a time, chosen by the radio
            // group's last selection.
            if (ByDrawer == true)
            {
                report.ReportByDrawer.Visible = true;
                report.ReportByPMT.Visible = false;
            }
            else
            {
                report.ReportByDrawer.Visible = false;
                report.ReportByPMT.Visible = true;
            }            

            // The report goes straight to DefaultPrinter, with no preview.
            ReportPrintTool prnTool = new ReportPrintTool(report);
            prnTool.Print(DefaultPrinter);
        }

        private void btnValreRio_Click(object sender, EventArgs e)
        {
            // Nothing is marked unless the user answers Yes.
            DialogResult res = XtraMessageBox.Show("Continue to Valrerio?", "Valrerio", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning);
            if (res == DialogResult.Yes)
            {

                // Only the loaded payments, the rows shown in the grid, are marked. The number
                // pool is cleaned only after the payments have been marked.
                FinancialDLLinq.UpdateCashedUp(PaymentList);
                NumberpoolDLLinq.CleanUpNumberPool();

                // After a cash-up, ByDate is false, so a printed report carries the current time
                // as both dates. The cash-up button stays disabled until the next
                // not-yet-cashed-up load enables it again.
                btnPrint.Enabled = true;
                btnPreview.Enabled = true;
                btnValreRio.Enabled = false;
            }
            
        }

        private void chkByDate_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking shows the cash-up button only if a not-yet-cashed-up load has completed.
            // Checking always hides it, matching btnGetValreRio_Click.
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
            // Builds the same report, with the same data, dates and section choice as
            // btnPrint_Click, but opens a preview window instead of printing.
            Reports.rptValreRio report = new Reports.rptValreRio();
            report.bsValrerioSummary.DataSource = CUSummary;
            report.bsValreRioUserInfo.DataSource = UserInfo;
            report.bsValreRioWarehouseInfo.DataSource = WareHouseInfo;
            report.bsPayment.DataSource = PaymentList;

            report.Parameters["Company"].Value = FinancialDLLinq.GetTradingName();
            if (ByDate == true)
            {
                report.Parameters["DateFrom"].Value = DateFrom;
                report.Parameters["DateTo"].Value = DateTo;
            }
            else
            {
                report.Parameters["DateFrom"].Value = DateTime.Now;
                report.Parameters["DateTo"].Value = DateTime.Now;
            }
            
            if (ByDrawer == true)
            {
                report.ReportByDrawer.Visible = true;
                report.ReportByPMT.Visible = false;
            }
            else
            {
                report.ReportByDrawer.Visible = false;
                report.ReportByPMT.Visible = true;
            }            

            ReportPrintTool prnTool = new ReportPrintTool(report);
            prnTool.ShowPreview();
        }

        private void grvInvoiceList_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // RowClick and RowCellClick both record the handle, so the menu actions use the row
            // the user last clicked.
            SelectedRow = e.RowHandle;
        }

        private void grvInvoiceList_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;

        }

        private void ripInvoiceNumber_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the transaction number on to the shared invoice viewer.
        /// </summary>
        private void ShowInvoice(string TNumber)
        {
            clsFormView.ViewInvoice(TNumber.ToString());
        }

        private void ShowCreditNote(string TNumber)
        {
            // Opens an existing credit note by number, not a new one and not one raised from an
            // invoice; the form is shown non-modally.
            frmCreditNoteN credit = new frmCreditNoteN();
            credit.IsFromInvoice = false;
            credit.IsNew = false;
            credit.CreditNoteNumber = TNumber.ToString();
            credit.Show();
        }

        private void ShowCreditExchange(string TNumber)
        {
           
        }

        private void ShowCustomer()
        {
            // Reads the customer number from SelectedRow, not from a passed number, because
            // account payments and deposits are looked up by customer. bbtnShowCustomer_ItemClick
            // opens the same profile form in the same way.
            object objCustNo = grvInvoiceList.GetRowCellValue(SelectedRow, "CustomerNumber");

            frmViewProfile CustProfile = new frmViewProfile();
            CustProfile.IsCustomer = true;
            CustProfile.CustNumber = objCustNo.ToString();
            CustProfile.Show();
        }

        private void ShowIBT(string TNumber)
        {
            // Unlike the other viewers, the transfer form is shown modally, so this form waits
            // until it is closed.
            MelvinixTransfers.frmIBTcs ShowIBT = new MelvinixTransfers.frmIBTcs();
            ShowIBT.IsNew = false;
            ShowIBT.IWTNumber = TNumber;
            ShowIBT.ShowDialog();
        }

        private void ripCustomer_Click(object sender, EventArgs e)
        {

        }

        private void ShowPP(bool show)
        {
            // Only toggles visibility, so it must run on the UI thread; the worker reaches it
            // through BeginInvoke.
            progressPanel1.Visible = show;
        }

        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends. The binding sources must be pointed at the new
        /// instances, because GetValreRio replaced the objects they were bound to.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception in GetValreRio skips its own call that hides the panel, so the panel is
            // hidden here. The print buttons stay disabled, and the data fields keep whatever had
            // been assigned before the failure.
            if (e.Error != null)
            {
                ShowPP(false);
                btnPrint.Enabled = false;
                btnPreview.Enabled = false;
                XtraMessageBox.Show(e.Error.Message, "Valrerio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Rebinding here, on the UI thread, is what makes the grids show the new lists; the
            // worker itself never touches the binding sources.
            bsValrerioSummary.DataSource = CUSummary;
            bsPayment.DataSource = PaymentList;

            bsValreRioWarehouseInfo.DataSource = WareHouseInfo;
            bsValreRioUserInfo.DataSource = UserInfo;

            GotValreRio = true;
            // A date-range load enables printing at once. A not-yet-cashed-up load enables only
            // the cash-up button, and printing waits for btnValreRio_Click.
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

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The worker's result is not what carries the data; GetValreRio writes the four fields
            // directly, and the completion handler reads them after DoWork ends.
            e.Result = GetValreRio(worker, e);            
        }

        /// <summary>
        /// Runs on the worker thread. It reads ByDate, ByBranch, the dates and SelectedBranches as
        /// set before the worker started, and always returns 0.
        /// </summary>
        private long GetValreRio(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long temp = 0;
            if (worker.CancellationPending == true)
            {
                // With cancellation pending, no query runs, and the fields keep the previous
                // load's data.
                e.Cancel = true;
            }
            else
            {
                // Controls may only be touched from the UI thread, so showing the panel is queued
                // there with BeginInvoke, which does not wait. The queries run without waiting for
                // the panel to appear.
                progressPanel1.BeginInvoke(new MethodInvoker(() => ShowPP(true)));
                // ByDate picks the date-range queries or the not-yet-cashed-up queries, and
                // ByBranch picks the branch variants. Each route assigns all four fields, so the
                // summary, payments, warehouse and user figures always come from the same route.
                if (ByDate == true)
                {
                    if (ByBranch == true)
                    {
                        CUSummary = FinancialDLLinq.GetValreRioSummaryByDateByBranch(DateFrom, DateTo, SelectedBranches);
                        PaymentList = FinancialDLLinq.GetValreRioPaymentsByDateListByBranch(DateFrom, DateTo, SelectedBranches);
                        WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoByDateByBranch(DateFrom, DateTo, SelectedBranches);
                        UserInfo = FinancialDLLinq.GetValreRioUserInfoByDateByBranch(DateFrom, DateTo, SelectedBranches);
                    }
                    else
                    {
                        CUSummary = FinancialDLLinq.GetValreRioSummaryByDate(DateFrom, DateTo);
                        PaymentList = FinancialDLLinq.GetValreRioPaymentsByDateList(DateFrom, DateTo);
                        WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoByDate(DateFrom, DateTo);
                        UserInfo = FinancialDLLinq.GetValreRioUserInfoByDate(DateFrom, DateTo);
                    }
                }
                else
                {
                    if (ByBranch == true)
                    {
                        CUSummary = FinancialDLLinq.GetValreRioSummaryNotCasshedUPByBranch(SelectedBranches);
                        PaymentList = FinancialDLLinq.GetValreRioPaymentsNotCashedUPListByBranch(SelectedBranches);
                        WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoNotCashedUpByBranch(SelectedBranches);
                        UserInfo = FinancialDLLinq.GetValreRioUserInfoNotCashedUpByBranch(SelectedBranches);
                    }
                    else
                    {
                        CUSummary = FinancialDLLinq.GetValreRioSummaryNotCasshedUP();
                        PaymentList = FinancialDLLinq.GetValreRioPaymentsNotCashedUPList();
                        WareHouseInfo = FinancialDLLinq.GetValreRioWarehouseInfoNotCashedUp();
                        UserInfo = FinancialDLLinq.GetValreRioUserInfoNotCashedUp();
                    }
                }
                
                // Queued after the show call, so on success the panel is hidden before the
                // completion handler runs.
                progressPanel1.BeginInvoke(new MethodInvoker(() => ShowPP(false)));
            }
            return temp;
        }


        private void bbtnPaymenttype_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both values come from the recorded row. The payment type text picks the viewer, and
            // the match is exact and case-sensitive, so a type not listed below opens nothing.
            object objPaymentType = grvInvoiceList.GetRowCellValue(SelectedRow, "PaymentType");
            object objInvNumber = grvInvoiceList.GetRowCellValue(SelectedRow, "InvoiceNumber");
            switch (objPaymentType.ToString())
            {
                case "Cash":
                    ShowInvoice(objInvNumber.ToString());
                    break;
                case "Account":
                    ShowInvoice(objInvNumber.ToString());
                    break;
                case "WEBAccount":
                    ShowInvoice(objInvNumber.ToString());
                    break;
                case "Acc Credit Note":
                    ShowCreditNote(objInvNumber.ToString());
                    break;
                case "Credit Note":
                    ShowCreditNote(objInvNumber.ToString());
                    break;
                case "CREDIT REFUND":
                    ShowCreditNote(objInvNumber.ToString());
                    break;
                case "Crd Exch":
                    ShowCreditExchange(objInvNumber.ToString());
                    break;
                case "EXCH REFUND":
                    ShowCreditExchange(objInvNumber.ToString());
                    break;
                // Account payments and deposits open the row's customer profile, ignoring the
                // InvoiceNumber cell.
                case "Acc Payment":
                    ShowCustomer();
                    break;
                case "Deposit":
                    ShowCustomer();
                    break;
                case "IBT":
                    ShowIBT(objInvNumber.ToString());
                    break;
            }
        }

        private void bbtnShowCustomer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            object objCustNo = grvInvoiceList.GetRowCellValue(SelectedRow, "CustomerNumber");

            frmViewProfile CustProfile = new frmViewProfile();
            CustProfile.IsCustomer = true;
            CustProfile.CustNumber = objCustNo.ToString();
            CustProfile.Show();
        }

        private void grvInvoiceList_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-click on a data cell opens the menu; clicks on headers, empty space or
            // other buttons do nothing.
            if (e.Button != MouseButtons.Right) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo =
            grvInvoiceList.CalcHitInfo(e.Location);
            if (hitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell) return;
            // The clicked row is recorded before the menu opens, so the menu acts on the row under
            // the cursor, even when it differs from the last left-clicked row.
            SelectedRow = hitInfo.RowHandle;
            // Control.MousePosition is already in screen coordinates, as ShowPopup needs.
            popupMenu1.ShowPopup(Control.MousePosition);
        }

        private void btnPreview_MouseEnter(object sender, EventArgs e)
        {
            EnsurePreviewShowBeakForm();
        }

        private Point GetPreviewHotPoint()
        {
            // The hot point is the top centre of the button, converted to screen coordinates. For
            // a button 80 pixels wide, the client point (40, 0) is converted, so the flyout's beak
            // points at the middle of its top edge.
            Point point = new Point(btnPreview.Width / 2, 0);
            return btnPreview.PointToScreen(point);
        }
        private Point GetPrintHotPoint()
        {
            Point point = new Point(btnPrint.Width / 2, 0);
            return btnPrint.PointToScreen(point);
        }

        void EnsurePreviewShowBeakForm()
        {
            // While the flyout is open, it is not moved, so hovering from one button to the other
            // keeps it where it first opened.
            if (flyoutPanel.FlyoutPanelState.IsActive) return;
            flyoutPanel.ShowBeakForm(GetPreviewHotPoint());
        }

        void EnsurePrintShowBeakForm()
        {
            if (flyoutPanel.FlyoutPanelState.IsActive) return;
            flyoutPanel.ShowBeakForm(GetPrintHotPoint());
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup radio = sender as RadioGroup;
            if (radio != null)
            {
                // Index 0 picks the drawer layout and index 1 the payment-type layout; any other
                // index, or a sender that is not a RadioGroup, leaves ByDrawer as it was.
                switch (radio.SelectedIndex)
                {
                    case 0:
                        ByDrawer = true;
                        break;
                    case 1:
                        ByDrawer = false;                        
                        break;
                }
            }
            if (flyoutPanel.FlyoutPanelState.IsActive)
            {
            }
        }

        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            // Opens the same flyout as the preview button, pointed at the print button, so the
            // layout can be chosen before printing.
            EnsurePrintShowBeakForm();
        }
    }
}
